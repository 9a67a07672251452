/*
 * Creates the task for the EDR carrier frequency and modulation test. The base constructor sets up
 * the instrument state, and then a BaseTask is built that pairs this script's ECM test with its
 * config form.
 */
namespace MT8852BPlugIn.TaskFactories.EnhancedDataRate
{
    using System;
    using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
    using MT8852BPlugIn.Standards;
    using MT8852BPlugIn.Standards.EnhancedDataRate;
    using MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod;

    [Serializable]
    public class CarrierFreqAndModTaskFactory : BaseTestTaskFactory
    {
        public CarrierFreqAndModTaskFactory()
        {
        }

        public CarrierFreqAndModTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory)
        {
            // This relies on the base constructor having set the instrument and the script number,
            // because it indexes this.mt8852b[this.scriptNumber].
            this.testTask = new BaseTask<ECMTest, ConfigForm>(this.mt8852b[this.scriptNumber].EnhancedDataRateTests[AbrivatedTestNames.ECM], this.mt8852b);
         }
    }
}
