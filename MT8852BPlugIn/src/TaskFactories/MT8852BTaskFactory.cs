/*
 * Builds task objects for the MT8852B plug-in, and every role comes back as the one shared
 * instrument object from PlugInEntry. The constructor fetches that instance and upgrades it. After
 * that, the initialise, configure, diagnostics, preview and validation factories all return it, so
 * they share its state. The pathname and selectedTaskFactory arguments are not used.
 */
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;

namespace MT8852BPlugIn.TaskFactories
{
    [System.Serializable]
    public class MT8852BTaskFactory : TaskFactory, IMT8852BInstrument
    {
        private MT8852B mt8852b;
        public MT8852BTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(instr)
        {
            // Holds the plug-in-wide instance, not a new one, so every factory built here points
            // at the same object.
            mt8852b = PlugInEntry.InstrumentInstance;
            mt8852b.Upgrade();
        }

        public MT8852B MT8852BInstrument { get { return mt8852b; } }

        public override bool CanInitialize
        {
            get { return true; }
        }

        /// <summary>
        /// The configure, diagnostics, preview and validation factories return this same object
        /// too.
        /// </summary>
        public override IInitialize CreateInitializeObject()
        {
            return mt8852b;
        }

        public override bool CanConfigure
        {
            get { return true; }
        }

        public override IConfigure CreateConfigureObject()
        {
            return mt8852b;
        }

        public override IDiagnostics CreateDiagnosticsObject()
        {
            return mt8852b;
        }

        public override IPreview CreatePreviewObject()
        {
            return mt8852b;
        }

        public override bool Enable
        {
            get
            {
                return true;
            }
            // Assignments are discarded, so Enable always reads true.
            set
            {
            }
        }


        public override bool CanValidate
        {
            get { return true; }
        }

        public override IValidate CreateValidationObject()
        {
            return mt8852b;
        }
    }
}
