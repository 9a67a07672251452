/*
 * Task factory for the Low Energy standard bound to one script on an MT8852B instrument. The
 * constructor takes the script number from the task path and reuses the instrument of the selected
 * factory when that factory exposes one; otherwise it uses the plug-in's global instance, which it
 * then upgrades. Validation is delegated to the instrument, and Enable reads and writes the LE
 * enable flag of that script.
 */
using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using MT8852BPlugIn;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn.TaskFactories
{
    /// <summary>
    /// TaskFactory for BluetoothLowEnergy tasks (ContinuousTx, DebuggingTx, EnhancedPrbs9Tx, FreqLockTx,SingleTx, Sweep)
    /// </summary>
    [Serializable()]
    public class LowEnergyTaskFactory : TaskFactory, IMT8852BInstrument
    {
        private MT8852B mt8852b;
        int scriptNumber;

        /// <summary>
        /// Constructor
        /// </summary>
        public LowEnergyTaskFactory(string path, Instrument instr, TaskFactory selectedTaskFactory) :
            base(instr)
        {
            //Get the script number
            string[] str1 = path.Split('.');
            // The third dot-separated part must contain a space followed by the number; a shorter
            // path or non-numeric text throws here.
            string[] str2 = str1[2].Split(' ');
            // Converts from one-based to zero-based. For example, "A.B.Script 3" gives part
            // "Script 3", number 3 and index 2.
            this.scriptNumber = int.Parse(str2[1]) - 1;

            if (selectedTaskFactory != null)
            {
                IMT8852BInstrument mt8852 = selectedTaskFactory as IMT8852BInstrument;
                if (mt8852 != null)
                {
                    mt8852b = mt8852.MT8852BInstrument;
                }
            }

            if (mt8852b == null)
            {
                mt8852b = PlugInEntry.InstrumentInstance;
            }

            // Upgrade runs on whichever instrument was chosen, each time a factory is constructed.
            mt8852b.Upgrade();
        }

        public override bool CanValidate
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The instrument itself acts as the validation object for this factory.
        /// </summary>
        public override IValidate CreateValidationObject()
        {
            return mt8852b;
        }


        #region IMT8852BInstrument Members

        public MT8852B MT8852BInstrument
        {
            get { return mt8852b; }
        }

        #endregion

        public override bool Enable
        {
            // Indexes the instrument by the zero-based script number, which must be within its
            // script range.
            get { return mt8852b[scriptNumber].GetStandardEnable(Types.LowEnergy); }
            set { mt8852b[scriptNumber].SetStandardEnable(Types.LowEnergy, value); }
        }
    }
}
