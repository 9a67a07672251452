/*
 * Provides a task factory with an MT8852B instrument. It reuses the instrument of the selected
 * factory when that factory implements IMT8852BInstrument, and otherwise falls back to the
 * plug-in's shared instance. The parameterless constructor leaves the instrument null.
 */
using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using System.Xml.Serialization;

namespace MT8852BPlugIn.TaskFactories
{
    [Serializable]
    public class BaseTaskFactory : TaskFactory, IMT8852BInstrument
    {
        private MT8852B mt8852b;

        public BaseTaskFactory()
        {
        }

        public BaseTaskFactory(Instrument instr, TaskFactory selectedTaskFactory)
            : base(instr)
        {
            if (selectedTaskFactory != null)
            {
                IMT8852BInstrument selectedInstrument = selectedTaskFactory as IMT8852BInstrument;
                
                if (selectedInstrument != null)
                {
                    mt8852b = selectedInstrument.MT8852BInstrument;
                }
            }

            // Also covers a selected factory whose instrument property returns null.
            if (mt8852b == null)
                mt8852b = PlugInEntry.InstrumentInstance;

            // Upgrade runs on whichever instance was chosen, every time a factory is built.
            mt8852b.Upgrade();
        }

        public MT8852B MT8852BInstrument
        {
            get { return mt8852b; }
        }
    }
}
