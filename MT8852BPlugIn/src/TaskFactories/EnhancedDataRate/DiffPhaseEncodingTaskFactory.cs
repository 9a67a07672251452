/*
 * Creates the task for the enhanced-data-rate EDP test. It takes that test from the script
 * selected by scriptNumber and pairs it with the differential phase encoding ConfigForm, which the
 * using directives resolve.
 */
using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Instr = Rendalor.SELNOVAN.CombiTest.PlugIn.Common.Instrument;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding;

namespace MT8852BPlugIn.TaskFactories.EnhancedDataRate
{
    [Serializable]
    public class DiffPhaseEncodingTaskFactory : BaseTestTaskFactory
    {
        public DiffPhaseEncodingTaskFactory() { }
        
        /// <summary>
        /// Relies on the base constructor having set mt8852b and scriptNumber before the test
        /// lookup runs.
        /// </summary>
        public DiffPhaseEncodingTaskFactory(string pathname, Instr instr, TaskFactory selectedTaskFactory) : base(pathname, instr, selectedTaskFactory)
        {
            testTask = new BaseTask<EDPTest, ConfigForm>(mt8852b[scriptNumber].EnhancedDataRateTests[AbrivatedTestNames.EDP], mt8852b);
        }
    }
}
