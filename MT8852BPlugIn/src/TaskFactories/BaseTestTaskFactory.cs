/*
 * Abstract base for test task factories. It takes a zero-based script index from the path and
 * picks the instrument the same way BaseTaskFactory does. Subclasses assign testTask; the Create
 * methods and Enable all reach that one object through interface casts.
 */
using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using System.Xml.Serialization;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn.TaskFactories
{
    [Serializable]
    public abstract class BaseTestTaskFactory : TaskFactory, IMT8852BInstrument
    {
        protected IBaseTask testTask;
        protected int scriptNumber;
        protected MT8852B mt8852b;

        /// <summary>
        /// Passes a null instrument and leaves testTask unset.
        /// </summary>
        public BaseTestTaskFactory()
            : base(null)
        {
        }

        public BaseTestTaskFactory(string path, Instrument instr, TaskFactory selectedTaskFactory)
            : base(instr)
        {
            // The path needs at least three dot-separated parts, and the third needs a space. For
            // example, "A.B.Script 3" gives "3", so scriptNumber is 2. A shorter path throws
            // IndexOutOfRangeException, and a non-numeric token makes int.Parse throw.
            string[] parts1 = path.Split(new char[] { '.' });
            string[] parts2 = parts1[2].Split(new char[] { ' ' });
            scriptNumber = int.Parse(parts2[1]) - 1;

            if (selectedTaskFactory != null)
            {
                IMT8852BInstrument myInstrument = selectedTaskFactory as IMT8852BInstrument;
                if (myInstrument != null)
                {
                    mt8852b = myInstrument.MT8852BInstrument;
                }
            }

            if (mt8852b == null)
                mt8852b = PlugInEntry.InstrumentInstance;

            mt8852b.Upgrade();
        }

        public IBaseTask TestTask
        {
            get { return testTask; }
        }

        public MT8852B MT8852BInstrument
        {
            get { return mt8852b; }
        }

        public override bool CanExecute
        {
            get { return true; }
        }

        public override bool CanConfigure
        {
            get { return true; }
        }

        public override bool ReturnsResults
        {
            get { return true; }
        }

        public override Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces.IConfigure CreateConfigureObject()
        {
            // The "as" casts return null when testTask does not implement the interface.
            return testTask as IConfigure;
        }

        public override Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces.IExecute CreateExecuteObject()
        {
            return testTask as IExecute;
        }

        public override Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces.IResult CreateResultObject(object result)
        {
            if (testTask != null)
                return testTask as IResult;
            else
                return null;
        }

        public override Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces.IProgress CreateProgressObject()
        {
            return testTask as IProgress;
        }

        public override bool Enable
        {
            get
            {
                // Requires testTask to be set and to implement IConfigure; otherwise the cast or
                // the member access throws.
                return ((IConfigure)testTask).Enable;
            }
            set
            {
                ((IConfigure)testTask).Enable = value;
            }
        }
    }
}
