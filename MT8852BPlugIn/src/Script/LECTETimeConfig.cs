using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MT8852BPlugIn.Script
{
    /// <summary>Configuration of the LECTE time function.</summary>
    [Serializable]
    public class LECTETimeConfig
    {
        /// <summary>Script number: 0-9.</summary>
        private int scriptNumber;

        /// <summary>The LECTE time mode setting.</summary>
        private LECTETimeMode leCTETimeMode;

        /// <summary>A time in us when using LECTE mode.</summary>
        private Number<int> leCTETime;

        /// <summary>Initialises a new instance of the <see cref="LECTETimeConfig" /> class.</summary>
        /// <param name="scriptNumber">The script number 0-9.</param>
        public LECTETimeConfig(int scriptNumber)
        {
            // The script number goes into every command this object builds.
            this.scriptNumber = scriptNumber;

            Initialise();
        }

        /// <summary>
        /// Gets or sets the mode to determine whether the LECTE time is automatic or manual.
        /// </summary>
        public LECTETimeMode LECTETimeMode
        {
            get 
            {
                return this.leCTETimeMode;
            }

            set
            {
                this.leCTETimeMode = value;
            }
        }

        /// <summary>Gets the LECTE time.</summary>
        public Number<int> LECTETime
        {
            get
            {
                return this.leCTETime;
            }
        }

        /// <summary>Resets to default configuration settings.</summary>
        public void Initialise()
        {
            this.leCTETimeMode = LECTETimeMode.Auto;
            // A new Number is created on every reset, so a reference taken earlier keeps the old
            // value. The default of 20 sits at the top of the 2 to 20 range.
            this.leCTETime = new Number<int>("CTE Time", "LECTETIME", 20, 2, 20, "0", Units.Other.None());
        }

        /// <summary>Generates the SCPI command to send all of the settings.</summary>
        /// <returns>Collection of SCPI commands to send.</returns>
        public IEnumerable<string> InstrumentSetCommands()
        {
          IEnumerable<string> commands = new Collection<string>();
          Collection<string> lscommands = new Collection<string>();

          // The mode name is upper-cased to form the command argument, for example Auto becomes
          // "LECTETIMEMODE 0,AUTO" for script 0.
          lscommands.Add(@"LECTETIMEMODE " + scriptNumber.ToString() + "," + leCTETimeMode.ToString().ToUpper());

          // The time is sent only in manual mode; in automatic mode the instrument does not need
          // it.
          if(this.LECTETimeMode == LECTETimeMode.Manual)
          {
            lscommands.Add(@"LECTETIME " + scriptNumber.ToString() + "," + leCTETime.ToString());
          }

          // The instrument answers this query only once the preceding settings have been applied.
          lscommands.Add(@"*OPC?"); // wait for completion

          // Concat is lazy, so the list is read only when the caller enumerates the result.
          commands = commands.Concat(lscommands);

          return commands;
        }

        /// <summary>Gets a hash code for this object.</summary>
        /// <returns>
        /// This objects hash code.
        /// </returns>
        public override int GetHashCode()
        {
          // The script number is not part of the hash, so the same settings on different scripts
          // give the same hash.
          return this.leCTETimeMode.GetHashCode() ^ this.leCTETime.GetHashCode();
        }
    }
}
