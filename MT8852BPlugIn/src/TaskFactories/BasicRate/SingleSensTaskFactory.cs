using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using SSTest = MT8852BPlugIn.Standards.BasicRate.SSTest;
using GenConfigForm = MT8852BPlugIn.Standards.BasicRate.Sensitivity.Slot.Single.ConfigForm;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn.TaskFactories.BasicRate
{
    /// <summary>
    /// Single Sens class where create  instance of a single sens derived test task with the TaskFactory and Instrument parameters.
    /// </summary>
    [Serializable()]
    public class SingleSensTaskFactory : BaseTestTaskFactory
    {
        /// <summary>
        /// Empty Constructors
        /// </summary>
        public SingleSensTaskFactory()
        {
        }

        /// <summary>
        /// TaskFactory construct with script to use pathname, instrument  and taskfactory .
        /// </summary>
        /// <param name="pathname">file script pathname for GPIB or TCPIP connection</param>
        /// <param name="instr">current CBT intrument used</param>
        /// <param name="selectedTaskFactory">selected test type taksfactory</param>
        public SingleSensTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory)
        {
            // The task wraps the SS entry from the BasicRateTests of the current script, together
            // with the single-slot sensitivity ConfigForm. The mt8852b field and scriptNumber must
            // already be set by the base constructor.
            testTask = new BaseTask<SSTest, GenConfigForm>
                (mt8852b[scriptNumber].BasicRateTests[AbrivatedTestNames.SS], mt8852b);
        }
    }
}
