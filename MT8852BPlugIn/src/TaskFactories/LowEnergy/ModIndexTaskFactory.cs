/*
 * Binds LEMITest to the ConfigForm from the ModIndex namespace through the shared Low Energy test
 * task factory base.
 */
namespace MT8852BPlugIn.TaskFactories.LowEnergy
{
    #region Using Directives

    using System;

    using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;

    using MT8852BPlugIn.Standards;
    using MT8852BPlugIn.Standards.LowEnergy;
    using MT8852BPlugIn.Standards.LowEnergy.ModIndex;

    #endregion

    [Serializable]
    public class ModIndexTaskFactory : BaseLowEnergyTestTaskFactory<LEMITest, ConfigForm>
    {
        public ModIndexTaskFactory()
            : base()
        {
        }

        /// <summary>
        /// Hands the path, instrument and selected factory to the base together with the LEMI test
        /// name.
        /// </summary>
        public ModIndexTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(pathname, instr, selectedTaskFactory, AbrivatedTestNames.LEMI)
        {
        }
    }
}
