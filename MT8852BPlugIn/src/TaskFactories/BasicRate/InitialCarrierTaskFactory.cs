/*
 * Creates the task for the basic-rate initial carrier test. It takes the IC test from the script
 * at scriptNumber and pairs it with the initial carrier ConfigForm, which the using directives
 * select.
 */
using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Instr = Rendalor.SELNOVAN.CombiTest.PlugIn.Common.Instrument;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.BasicRate;
using MT8852BPlugIn.Standards.BasicRate.InitialCarrier;

namespace MT8852BPlugIn.TaskFactories.BasicRate
{
    [Serializable]
    public class InitialCarrierTaskFactory : BaseTestTaskFactory
    {
        public InitialCarrierTaskFactory() { }
        
        /// <summary>
        /// The base constructor must run first, because mt8852b and scriptNumber are read here.
        /// </summary>
        public InitialCarrierTaskFactory(string pathname, Instr instr, TaskFactory selectedTaskFactory) : base(pathname, instr, selectedTaskFactory)
        {
            testTask = new BaseTask<ICTest, ConfigForm>(mt8852b[scriptNumber].BasicRateTests[AbrivatedTestNames.IC], mt8852b);
        }
    }
}
