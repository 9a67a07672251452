using System;
using MT8852BPlugIn.Standards.LowEnergy;
using MT8852BPlugIn.Standards.LowEnergy.OutputPower;

namespace MT8852BPlugIn.TaskFactories.LowEnergy
{
    /// <summary>
    /// This factory builds the low-energy output power (LEOP) test of the given script.
    /// </summary>
    [Serializable]
    public class OutputPowerTaskFactory : BaseLowEnergyTestTaskFactory<LEOPTest, ConfigForm>
    {
        public OutputPowerTaskFactory()
            : base()
        { }

        public OutputPowerTaskFactory(string pathname, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.Instrument instr, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory, AbrivatedTestNames.LEOP)
        { }
    }
}
