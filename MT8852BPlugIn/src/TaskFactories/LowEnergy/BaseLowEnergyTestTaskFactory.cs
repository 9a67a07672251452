/*
 * Generic low-energy test factory. It looks up the named test in the script's LowEnergyTests and
 * wraps it, together with the instrument, in a BaseTask bound to the given configuration form
 * type. Validation always returns a DummyValidator.
 */
using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn.TaskFactories.LowEnergy
{
    [Serializable]
    public class BaseLowEnergyTestTaskFactory<TTest, TConfigForm> : BaseTestTaskFactory
        where TTest : class, IBaseTest
        where TConfigForm : ITestConfigForm<TTest>, new()
    {
        public BaseLowEnergyTestTaskFactory()
        {
        }

        public BaseLowEnergyTestTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory, AbrivatedTestNames testName)
            : base(pathname, instr, selectedTaskFactory)
        {
            // scriptNumber is the zero-based index parsed from the path by the base constructor,
            // which also set mt8852b.
            testTask = new BaseTask<TTest, TConfigForm>(mt8852b[scriptNumber].LowEnergyTests[testName], mt8852b);
        }

        public override bool CanValidate
        {
            get { return true; }
        }

        public override Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces.IValidate CreateValidationObject()
        {
            return new DummyValidator();
        }
    }
}
