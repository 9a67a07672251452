using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower;

namespace MT8852BPlugIn.TaskFactories.EnhancedDataRate
{
  /// <summary>
  /// Task Factory for Relative Transmit Power Tests.
  /// </summary>
  [Serializable()]
  public class RelativeTransmitPowerTaskFactory : BaseTestTaskFactory
  {
    /// <summary>
    /// Initializes a new instance of the RelativeTransmitPowerTaskFactory class
    /// </summary>
    public RelativeTransmitPowerTaskFactory()
    {
    }

    /// <summary>
    /// Initializes a new instance of the RelativeTransmitPowerTaskFactory class
    /// </summary>
    /// <param name="pathname">Path to the combitest file.</param>
    /// <param name="instr">The Instrument factory.</param>
    /// <param name="selectedTaskFactory">the selected Task factory from CombiTest.</param>
    public RelativeTransmitPowerTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
      : base(pathname, instr, selectedTaskFactory)
    {
      // The task is bound to this script's ERP test settings and to the shared instrument factory,
      // with the ERP config form as its editor.
      testTask = new BaseTask<ERPTest, global::MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower.ConfigForm>(mt8852b[scriptNumber].EnhancedDataRateTests[AbrivatedTestNames.ERP], mt8852b);
    }
  }
}
