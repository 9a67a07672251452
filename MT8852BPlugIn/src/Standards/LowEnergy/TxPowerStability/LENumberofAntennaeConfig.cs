/*
 * LE antenna count setting made of a mode (Auto or Manual) and a count that is only sent in Manual
 * mode. Initialise, which the constructor calls, selects Auto and builds a new count object.
 * InstrumentSetCommands appends to the caller's collection instead of returning a new one, and it
 * ends with *OPC?.
 */
namespace MT8852BPlugIn.Standards.LowEnergy.TxPowerStability
{
    using System;
    using System.Collections.ObjectModel;

    [Serializable]
    public class LENumberofAntennaeConfig
    {
        private LENumberOfAntennaeMode numberOfAntennaeMode;
        private Number<int> numberOfAntennae;

        public LENumberofAntennaeConfig()
        {
            this.Initialise();
        }

        public LENumberOfAntennaeMode NumberOfAntennaeMode
        {
            get
            {
                return this.numberOfAntennaeMode;
            }

            set
            {
                this.numberOfAntennaeMode = value;
            }
        }

        public Number<int> NumberOfAntennae
        {
            get
            {
                return this.numberOfAntennae;
            }
        }

        public void Initialise()
        {
            this.numberOfAntennaeMode = LENumberOfAntennaeMode.Auto;
            // A new count object replaces the old one, so a reference taken earlier from
            // NumberOfAntennae no longer affects this config.
            this.numberOfAntennae = new Number<int>("Number of Antennae", "NUMANT", 2, 2, 75, "0", Units.Other.None());
        }

        public void InstrumentSetCommands(Collection<string> cmds, string header, bool locked)
        {
            // The mode name is upper-cased, so Manual is sent as the header plus
            // "NUMANTMODE,MANUAL".
            cmds.Add(header + "NUMANTMODE," + this.numberOfAntennaeMode.ToString().ToUpper());
            // The count is sent only in Manual mode, and in Auto mode the stored count is never
            // sent.
            if (this.numberOfAntennaeMode == LENumberOfAntennaeMode.Manual)
            {
                cmds.Add(header + "NUMANT," + this.numberOfAntennae.ToString());
            }

            cmds.Add("*OPC?");
        }

        public override int GetHashCode()
        {
            return this.numberOfAntennaeMode.GetHashCode() ^ this.numberOfAntennae.GetHashCode();
        }
    }
}
