/*
 * Stores the antenna switching pattern, a comma-separated list of integers, alongside a separate
 * parameter holding its entry count. The AntennaSwitchingPatternList setter checks the text with
 * IsInFormat and, only when it passes, updates both parameters so the count matches the list.
 * InstrumentSetCommands then sends the length, then the list, then an operation-complete query.
 */
using MT8852BPlugIn.TypesAndExtensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace MT8852BPlugIn.Standards.LowEnergy.TxPowerStability
{
    [Serializable]
    public class LEAntennaSwitchingPatternList
    {

        private StringParameter antennaSwitchingPatternList;
        private Number<int> lengthOfSwitchingPattern;

        public LEAntennaSwitchingPatternList()
        {
            Initialise();
        }

        public string AntennaSwitchingPatternList
        {
            get
            {
                return antennaSwitchingPatternList.Value;
            }
            set
            {
                // Accepts 2 to 75 entries, each from 0 to 255. For example, "1,2,3" passes and
                // sets the length to 3, while "5" has too few entries.
                int arrayMin = 2;
                int arrayMax = 75;
                int valueMin = 0;
                int valueMax = 255;
                int length = IsInFormat(value, arrayMin, arrayMax, valueMin, valueMax);
                if (0 != length)
                {
                    antennaSwitchingPatternList.Value = value;
                    LengthOfSwitchingPattern.Value = length;
                }
                else
                {
					string formatMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, "Value '{0}' is Illegal format. \nFormat: An {1} to {2} counts array from {3} to {4} value for separated by commas.", value, arrayMin, arrayMax, valueMin, valueMax);
					// The warning box appears before the exception is thrown, and neither stored
					// value changes on this path.
					DisplayOutOfRangeMessage(formatMessage, "Invalid Antenna Switching Pattern List");
                    throw new ArgumentOutOfRangeException(formatMessage);
                }

            }
        }

        private void DisplayOutOfRangeMessage(string rangeText, string title)
        {
            MessageBox.Show(rangeText, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns the entry count when the list passes and 0 otherwise; the setter's minimum count
        /// of 2 means 0 never stands for a valid list. A non-numeric entry makes int.Parse throw,
        /// so such input leaves through that exception instead of returning 0.
        /// </summary>
        public int IsInFormat(string value, int ArrayMin, int ArrayMax, int ValueMin, int ValueMax)
        {
            Func<string, int> f;
            string[] stringArray;
            int[] intArray;

            f = (string a) => int.Parse(a);
            stringArray = value.Split(new[] { ',' });
            intArray = stringArray.Select(f).ToArray();

            if ((intArray.Length < ArrayMin) || (ArrayMax < intArray.Length)) { return 0; }

            for (int i = 0; i < intArray.Length; i++)
            {
                if ((intArray[i] < ValueMin) || (ValueMax < intArray[i])) { return 0; }
            }

            return intArray.Length;
        }

        public Number<int> LengthOfSwitchingPattern
        {
            get
            {
                return lengthOfSwitchingPattern;
            }
            set
            {
                lengthOfSwitchingPattern = value;
            }
        }

        /// <summary>
        /// Initialses the parameters
        /// </summary>
        public void Initialise()
        {
            // Replaces both parameter objects directly, without the setter's check. The default
            // list "1,2" and the length 2 agree with each other.
            antennaSwitchingPatternList = new StringParameter("Antenna Switching Pattern", "ANTSWLIST", "1,2", 0x01, 0xE0);
            lengthOfSwitchingPattern = new Number<int>("Length of Swiching Pattern", "SWPATLEN", 2, 2, 75, "0", Units.Other.None());
        }

        /// <summary>
        /// Adds the commands that set the parameters on the instrument.
        /// </summary>
        public void InstrumentSetCommands(Collection<string> cmds, string header, bool locked)
        {
            // The length is sent before the list. The final "*OPC?" is the standard
            // operation-complete query and carries no header.
            cmds.Add(header + lengthOfSwitchingPattern.ToCommandString());
            cmds.Add(header + antennaSwitchingPatternList.ToCommandString());
            cmds.Add("*OPC?");
        }

        public override int GetHashCode()
        {
            return antennaSwitchingPatternList.GetHashCode() ^
                   lengthOfSwitchingPattern.GetHashCode();
        }
    }
}
