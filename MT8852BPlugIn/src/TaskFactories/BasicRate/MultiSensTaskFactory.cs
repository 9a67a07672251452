using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using MSTest = MT8852BPlugIn.Standards.BasicRate.MSTest;
using GenConfigForm = MT8852BPlugIn.Standards.BasicRate.Sensitivity.Slot.Multi.ConfigForm;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn.TaskFactories.BasicRate
{
    /// <summary>
    /// Multi Sens class where create  instance of a multi sens derived test task with the TaskFactory and Instrument parameters.
    /// </summary>
    [Serializable()]
    public class MultiSensTaskFactory : BaseTestTaskFactory
    {
        /// <summary>
        /// Empty Constructors
        /// </summary>
        public MultiSensTaskFactory()
        {
        }

        /// <summary>
        /// TaskFactory construct with script to use pathname, instrument  and taskfactory .
        /// </summary>
        /// <param name="pathname">file script pathname for GPIB or TCPIP connection</param>
        /// <param name="instr">current CBT intrument used</param>
        /// <param name="selectedTaskFactory">selected test type taksfactory</param>
        public MultiSensTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory)
        {
            // The task wraps the MS entry from the BasicRateTests of the current script, together
            // with the multi-slot sensitivity ConfigForm.
            testTask = new BaseTask<MSTest, GenConfigForm>
                (mt8852b[scriptNumber].BasicRateTests[AbrivatedTestNames.MS], mt8852b);
        }
    }
}
