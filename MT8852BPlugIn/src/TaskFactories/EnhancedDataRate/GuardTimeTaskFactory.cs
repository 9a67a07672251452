using System;
using System.Windows.Forms;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime;

namespace MT8852BPlugIn.TaskFactories.EnhancedDataRate
{
    /// <summary>
    /// Serializable class that creates an instance of the GuardTimeTask
    /// </summary>
    [Serializable]
    public class GuardTimeTaskFactory : BaseTestTaskFactory
    {
        /// <summary>
        /// Constructor 
        /// </summary>
        public GuardTimeTaskFactory() :
            base()
        {
            // Do nothing; only added to ensure that Visual 
            // Studio recognizes the constructor as the default constructor
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pathname">Directory where file was saved</param>
        /// <param name="instr">PlugIn instrument instance</param>
        /// <param name="selectedTaskFactory">Selected TaskFactory object</param>
        public GuardTimeTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory) :
            base(pathname, instr, selectedTaskFactory)
        {
            // The task is built from the EGT entry of the current script's Enhanced Data Rate
            // tests, so mt8852b and scriptNumber must already be set by the base constructor
            // before this line runs.
            testTask = new BaseTask<EGTTest, ConfigForm>(mt8852b[scriptNumber].EnhancedDataRateTests[AbrivatedTestNames.EGT], mt8852b);
        }
    }
}
