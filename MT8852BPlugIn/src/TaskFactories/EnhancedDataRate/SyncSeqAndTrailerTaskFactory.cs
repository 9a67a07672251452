#region Using directives

using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using global::MT8852BPlugIn.Standards;
using global::MT8852BPlugIn.Standards.EnhancedDataRate;
using global::MT8852BPlugIn.TaskFactories;
using System;


#endregion

namespace MT8852BPlugIn.TaskFactories.EnhancedDataRate
{
    /// <summary>
    /// Task Factory to create a Sync Sequence And Trailer test
    /// </summary>
    [Serializable]
    public class SyncSeqAndTrailerTaskFactory : BaseTestTaskFactory
    {
        #region Constructors

        /// <summary>
        /// Default no arg constructor.
        /// </summary>
        public SyncSeqAndTrailerTaskFactory()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SyncSeqAndTrailerTaskFactory class, calling the base class.
        /// </summary>
        /// <param name="pathname">The pathname argument passed to the base class</param>
        /// <param name="instr">Specific Instrument class reference</param>
        /// <param name="selectedTaskFactory">The Test Plan selected task factory</param>
        public SyncSeqAndTrailerTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory)
        {
            // The task uses the EST test from the EnhancedDataRateTests of the current script on
            // the instrument set up by the base constructor.
            this.testTask = new BaseTask<ESSTTest, Standards.EnhancedDataRate.SyncSeqAndTrailer.ConfigForm>(mt8852b[scriptNumber].EnhancedDataRateTests[AbrivatedTestNames.EST], mt8852b);   
        }
        #endregion

    }
}
