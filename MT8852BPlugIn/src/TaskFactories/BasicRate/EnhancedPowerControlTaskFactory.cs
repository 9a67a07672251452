using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using EPCTest = MT8852BPlugIn.Standards.BasicRate.EPCTest;
using EPCConfigForm = MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl.ConfigForm;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn.TaskFactories.BasicRate
{
    /// <summary>
    /// Enhanced Power Control class where create instance of an enhanced power control derived test task with the TaskFactory and Instrument parameters.
    /// </summary>
    [Serializable()]
    public class EnhancedPowerControlTaskFactory : BaseTestTaskFactory
    {
        /// <summary>
        /// Empty Constructors
        /// </summary>
        public EnhancedPowerControlTaskFactory()
        {
        }

        /// <summary>
        /// TaskFactory construct with script to use pathname, instrument and taskfactory.
        /// </summary>
        /// <param name="pathname">file script pathname for GPIB or TCPIP connection</param>
        /// <param name="instr">current CBT intrument used</param>
        /// <param name="selectedTaskFactory">selected test type taksfactory</param>
        public EnhancedPowerControlTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory)
        {
            // The task wraps the EPC entry from the BasicRateTests of the current script, together
            // with the enhanced power control ConfigForm. The mt8852b field and scriptNumber must
            // already be set by the base constructor.
            testTask = new BaseTask<EPCTest, EPCConfigForm>
                (mt8852b[scriptNumber].BasicRateTests[AbrivatedTestNames.EPC], mt8852b);
        }
    }
}
