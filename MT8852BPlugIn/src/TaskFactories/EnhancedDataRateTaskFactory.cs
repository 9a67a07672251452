using System;
using System.Linq;

using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;


namespace MT8852BPlugIn.TaskFactories
{
    /// <summary>Handles the MT8852Bs enhanced data rate task factory.</summary>
    [Serializable]
    public class EnhancedDataRateTaskFactory : TaskFactory, IMT8852BInstrument
    {
        private MT8852B mt8852b;
        private int scriptNumber;

        /// <summary>Initialises a new instance of the <see cref="EnhancedDataRateTaskFactory" /> class.</summary>
        public EnhancedDataRateTaskFactory()
        {       
        }

        /// <summary>Initialises a new instance of the <see cref="EnhancedDataRateTaskFactory" /> class.</summary>
        /// <param name="path">The path of the .inf file this task was sourced from.</param>
        /// <param name="instr">The instrument used for this task factory.</param>
        /// <param name="selectedTaskFactory">The selected task factory.</param>
        public EnhancedDataRateTaskFactory(string path, Instrument instr, TaskFactory selectedTaskFactory) : base(instr)
        {
            // The path must contain at least three dot-separated parts, and the third must have a
            // space followed by a 1-based number. For example, "a.b.Script 3" gives script index
            // 2.
            string[] pathParts = path.Split('.');
            string[] scriptParts = pathParts[2].Split(' ');
            // A missing part throws IndexOutOfRangeException, and a part that is not a number
            // throws FormatException.
            scriptNumber = int.Parse(scriptParts[1]) - 1;

            // Store reference to MT8852BInstrument to avoid deserialize on every get.
            if (selectedTaskFactory != null)
            {
                IMT8852BInstrument selectedMt8852 = selectedTaskFactory as IMT8852BInstrument;

                if (selectedMt8852 != null)
                {
                    this.mt8852b = selectedMt8852.MT8852BInstrument;
                }
            }

            // otherwise just pick up a ref to the plugin instrument instance.
            if (this.mt8852b == null)
            {
                // Falls back to the shared plug-in instance when the selected factory gives no
                // instrument.
                this.mt8852b = PlugInEntry.InstrumentInstance;
            }

            // Upgrade runs on the chosen instrument every time a factory is created.
            this.mt8852b.Upgrade();
        }

        /// <summary>Gets the MT8852B instrument instance.</summary>
        public MT8852B MT8852BInstrument 
        { 
            get 
            { 
                return this.mt8852b; 
            } 
        }

        #region TaskFactory Interface

        /// <summary>Gets or sets a value indicating whether this instance is enabled.</summary>
        /// <value>
        /// true if enable; otherwise, false.
        /// </value>
        public override bool Enable
        {
            get
            {
                // Enable reads and writes the enhanced data rate flag of this factory's own script
                // only.
                return this.mt8852b[scriptNumber].GetStandardEnable(Standards.Types.EnhancedDataRate);
            }

            set
            {
                this.mt8852b[scriptNumber].SetStandardEnable(Standards.Types.EnhancedDataRate, value);
            }
        }

        /// <summary>Gets a value indicating whether the MT8852B can be validated.</summary>
        /// <value>
        /// true if this instance can validated; otherwise, false.
        /// </value>
        public override bool CanValidate
        {
            get { return true; }
        }

        /// <summary>Creates the site validation object for this MT8852B instrument.</summary>
        /// <returns>
        /// Returns a <see cref="MT8852B">MT8852B</see> object is the MT8852B is selected, otherwise returns null.
        /// </returns>
        public override IValidate CreateValidationObject()
        {
            // Validation uses the whole instrument object rather than a per-task object.
            return this.mt8852b;
        }

        #endregion
    }
}
