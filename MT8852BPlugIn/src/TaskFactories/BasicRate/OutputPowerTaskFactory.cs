/*
 * Creates the task for the Basic Rate OP test. After the base factory has set up, the constructor
 * takes that test from the current script and wraps it, together with its output-power
 * configuration form, in a BaseTask.
 */
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.BasicRate;

namespace MT8852BPlugIn.TaskFactories.BasicRate
{
    /// <remarks/>
    [System.Serializable]
    public class OutputPowerTaskFactory : BaseTestTaskFactory
    {
        #region Constructors

        /// <summary>
        /// Builds no test task, so testTask keeps whatever state the base class gives it.
        /// </summary>
        public OutputPowerTaskFactory() { }

        /// <summary>
        /// Initializes a new instance of the OutputPowerTaskFactory class.
        /// </summary>
        /// <param name="pathname">Pathname.</param>
        /// <param name="instr">Instrument.</param>
        /// <param name="selectedTaskFactory">SelectedTaskFactory.</param>
        public OutputPowerTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory)
        {
            // mt8852b and scriptNumber are inherited and are read only after the base constructor
            // has run.
            testTask = new BaseTask<OPTest, Standards.BasicRate.OutputPower.ConfigForm>(mt8852b[scriptNumber].BasicRateTests[AbrivatedTestNames.OP], mt8852b);
        }

        #endregion //Constructors
    }
}
