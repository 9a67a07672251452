using System;
using MT8852BPlugIn.Standards.LowEnergy;
using MT8852BPlugIn.Standards.LowEnergy.CarrierDrift;

namespace MT8852BPlugIn.TaskFactories.LowEnergy
{
    /// <summary>
    /// This factory builds the low-energy initial carrier and drift (LEICD) test of the given
    /// script.
    /// </summary>
    [Serializable]
    public class CarrierDriftTaskFactory : BaseLowEnergyTestTaskFactory<LEICDTest, ConfigForm>
    {
        public CarrierDriftTaskFactory()
            : base()
        { }

        public CarrierDriftTaskFactory(string pathname, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.Instrument instr, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory, AbrivatedTestNames.LEICD)
        { }
    }
}
