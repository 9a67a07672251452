using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.BERFloor;

namespace MT8852BPlugIn.TaskFactories.EnhancedDataRate
{
  /// <summary>
  /// Task Factory for BER Floor Tests.
  /// </summary>
  [Serializable()]
  public class BERFloorTaskFactory : BaseTestTaskFactory
  {
    /// <summary>
    /// Initializes a new instance of the BERFloorTaskFactory class
    /// </summary>
    public BERFloorTaskFactory()
    {
    }

    /// <summary>
    /// Initializes a new instance of the BERFloorTaskFactory class
    /// </summary>
    /// <param name="pathname">Path to the combitest file.</param>
    /// <param name="instr">The Instrument factory.</param>
    /// <param name="selectedTaskFactory">the selected Task factory from CombiTest.</param>
    public BERFloorTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
      : base(pathname, instr, selectedTaskFactory)
    {
      // The task is bound to this script's EFS test settings and the shared instrument factory,
      // using the BER floor config form as its editor.
      testTask = new BaseTask<EFSTest, global::MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.BERFloor.ConfigForm>(mt8852b[scriptNumber].EnhancedDataRateTests[AbrivatedTestNames.EFS], mt8852b);
    }
  }
}
