/*
 * Binds LESSTest to the Sensitivity ConfigForm through the shared Low Energy test task factory
 * base; the parameterless constructor passes nothing on to it.
 */
namespace MT8852BPlugIn.TaskFactories.LowEnergy
{
    #region Using Directives

    using System;

    using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;

    using MT8852BPlugIn.Standards;
    using MT8852BPlugIn.Standards.LowEnergy;
    using MT8852BPlugIn.Standards.LowEnergy.Sensitivity;
    
    #endregion

    [Serializable]
    public class SensitivityTaskFactory : BaseLowEnergyTestTaskFactory<LESSTest, MT8852BPlugIn.Standards.LowEnergy.Sensitivity.Sensitivity.ConfigForm>
    {
        public SensitivityTaskFactory()
            : base()
        {
        }

        /// <summary>
        /// Hands the path, instrument and selected factory to the base together with the LESS test
        /// name.
        /// </summary>
        public SensitivityTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory, AbrivatedTestNames.LESS)
        {
        }
    }
}
