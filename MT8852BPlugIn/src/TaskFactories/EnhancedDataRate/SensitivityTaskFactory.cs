/*
 * Creates the task for the Enhanced Data Rate EBS test. After the base constructor runs, the EBS
 * entry is taken from the current script's Enhanced Data Rate tests and wrapped in a BaseTask with
 * the configuration form from the Threshold.Dirty namespace.
 */
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.Dirty;

namespace MT8852BPlugIn.TaskFactories.EnhancedDataRate
{
    /// <remarks/>
    [System.Serializable]
    public class SensitivityTaskFactory : BaseTestTaskFactory
    {
        #region Constructors

        /// <summary>
        /// Builds no test task, so testTask keeps whatever state the base class gives it.
        /// </summary>
        public SensitivityTaskFactory() { }

        /// <summary>
        /// Initializes a new instance of the SensitivityTaskFactory class.
        /// </summary>
        /// <param name="pathname">Pathname.</param>
        /// <param name="instr">Instrument.</param>
        /// <param name="selectedTaskFactory">SelectedTaskFactory.</param>
        public SensitivityTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory)
        {
            // The fully qualified name picks the Dirty ConfigForm. The test itself comes from
            // mt8852b[scriptNumber], which relies on fields the base constructor has already
            // handled.
            testTask = new BaseTask<EBSTest, Standards.EnhancedDataRate.Sensitivity.Threshold.Dirty.ConfigForm>(mt8852b[scriptNumber].EnhancedDataRateTests[AbrivatedTestNames.EBS], mt8852b);
        }

        #endregion //Constructors
    }
}
