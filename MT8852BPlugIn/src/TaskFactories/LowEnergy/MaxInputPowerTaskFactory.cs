/*
 * Binds the LEMP test to the MaxPower ConfigForm through the generic low-energy factory; no logic
 * of its own.
 */
using System;
using MT8852BPlugIn.Standards.LowEnergy;
using MT8852BPlugIn.Standards.LowEnergy.Sensitivity.MaxPower;

namespace MT8852BPlugIn.TaskFactories.LowEnergy
{
    [Serializable]
    public class MaxInputPowerTaskFactory : BaseLowEnergyTestTaskFactory<LEMPTest, ConfigForm>
    {
        public MaxInputPowerTaskFactory()
            : base()
        { }

        public MaxInputPowerTaskFactory(string pathname, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.Instrument instr, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory, AbrivatedTestNames.LEMP)
        { }
    }
}
