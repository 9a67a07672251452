namespace MT8852BPlugIn.TaskFactories.LowEnergy
{
    using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
    using MT8852BPlugIn.Standards.LowEnergy;
    using System;
    using MT8852BPlugIn.Standards.LowEnergy.TxPowerStability;

    /// <summary>
    /// Passive Task Factory for BLE Tx Power Stability Test that executes on a MT8852B.
    /// </summary>
    [Serializable]
    public class TxPowerStabilityTaskFactory : BaseLowEnergyTestTaskFactory<LEPSTest, ConfigForm>
    {
        #region Constructor

        /// <summary>
        /// Initialises a new instance of the <see cref="TxPowerStabilityTaskFactory"/> class.
        /// </summary>
        public TxPowerStabilityTaskFactory()
        {
            // Default constructor needed for serialisation.
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="TxPowerStabilityTaskFactory"/> class.
        /// </summary>
        /// <param name="pathname"> String used to describe the task factory. </param>
        /// <param name="instr"> Instrument on which this task factory should create tasks targeted for. </param>
        /// <param name="selectedTaskFactory"> Task factory selected in the context explorer when the add button was selected. </param>
        public TxPowerStabilityTaskFactory(string pathname, Rendalor.SELNOVAN.CombiTest.PlugIn.Common.Instrument instr, TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory, AbrivatedTestNames.LEPS)
        {
        }
        #endregion
    }
}
