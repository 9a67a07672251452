using System;

using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using MT8852BPlugIn.Standards.LowEnergy;
using MT8852BPlugIn.Standards.LowEnergy.PERIntegrity;

namespace MT8852BPlugIn.TaskFactories.LowEnergy
{
    /// <summary>
    /// A task factory for the LE PER Integrity test.
    /// </summary>
    [Serializable]
    public class PERIntegrityTaskFactory : BaseLowEnergyTestTaskFactory<LEPRITest, ConfigForm>
    {
        /// <summary>
        /// Initializes a new instance of the PERIntegrityTaskFactory class.
        /// </summary>
        public PERIntegrityTaskFactory()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PERIntegrityTaskFactory class.
        /// </summary>
        /// <param name="pathname">The path where the PlugIn is located.</param>
        /// <param name="instr">The current instrument instance.</param>
        /// <param name="selectedTaskFactory">The TaskFactory instance containing this task.</param>
        public PERIntegrityTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory) 
            : base(pathname, instr, selectedTaskFactory, AbrivatedTestNames.LEPRI)
        {
        }
    }
}
