using System;

using MT8852BPlugIn.TaskFactories;
using MT8852BPlugIn.Standards.BasicRate;
using MT8852BPlugIn.Standards.BasicRate.ModIndex;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn.TaskFactories.BasicRate
{
    /// <summary>
    /// The Pluggable Task Factory used by the test factory to create instances of the 
    /// class.
    /// </summary>
    [Serializable]
    public class ModIndexTaskFactory : BaseTestTaskFactory
    {
        /// <summary>
        /// Constructor. Called by the test factory to create an instance of this class.
        /// </summary>
        public ModIndexTaskFactory() : base() { }

        /// <summary>
        /// Constructor. Called by the combitest to construct an instance of the class.
        /// </summary>
        /// <param name="pathname"></param>
        /// <param name="instr"></param>
        /// <param name="selectedTaskFactory"></param>
        public ModIndexTaskFactory(string pathname, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.Instrument instr, 
            Rendalor.SELNOVAN.CombiTest.PlugIn.Common.TaskFactory selectedTaskFactory) : 
                base(pathname, instr, selectedTaskFactory) 
        {
            // Selects the MI test from the BasicRate tests for the current script number. mt8852b
            // and scriptNumber come from the base constructor, which has already run.
            testTask = new BaseTask<MITest, ConfigForm>(this.mt8852b[scriptNumber].BasicRateTests[AbrivatedTestNames.MI], mt8852b);
        }
    }
}
