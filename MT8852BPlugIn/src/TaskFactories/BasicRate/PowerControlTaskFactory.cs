/*
 * Creates the task for the Basic Rate PC test. Once the base factory constructor has finished, the
 * PC entry is looked up in the current script's Basic Rate tests and paired with the power-control
 * configuration form in a BaseTask.
 */
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.BasicRate;

namespace MT8852BPlugIn.TaskFactories.BasicRate
{
    /// <remarks/>
    [System.Serializable]
    public class PowerControlTaskFactory : BaseTestTaskFactory
    {
        #region Constructors

        /// <summary>
        /// Builds no test task, so testTask keeps whatever state the base class gives it.
        /// </summary>
        public PowerControlTaskFactory() { }

        /// <summary>
        /// Initializes a new instance of the PowerControlTaskFactory class.
        /// </summary>
        /// <param name="pathname">Pathname.</param>
        /// <param name="instr">Instrument.</param>
        /// <param name="selectedTaskFactory">SelectedTaskFactory.</param>
        public PowerControlTaskFactory(string pathname, Instrument instr, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory)
        {
            // The lookup uses the key AbrivatedTestNames.PC, so the script's Basic Rate tests must
            // contain that entry.
            testTask = new BaseTask<PCTest, Standards.BasicRate.PowerControl.ConfigForm>(mt8852b[scriptNumber].BasicRateTests[AbrivatedTestNames.PC], mt8852b);
        }

        #endregion //Constructors
    }
}
