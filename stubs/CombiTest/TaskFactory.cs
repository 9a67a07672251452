// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;

namespace Rendalor.SELNOVAN.CombiTest.PlugIn.Common
{
    /// <summary>
    /// Creates the objects the host uses for one plan item. Every member returns false / null unless overridden.
    /// </summary>
    [Serializable]
    public class TaskFactory
    {
        private bool enable;

        public TaskFactory()
        {
        }

        public TaskFactory(Instrument instr)
        {
        }

        public virtual bool Enable
        {
            get { return this.enable; }
            set { this.enable = value; }
        }

        public virtual bool CanConfigure
        {
            get { return false; }
        }

        public virtual bool CanInitialize
        {
            get { return false; }
        }

        public virtual bool CanExecute
        {
            get { return false; }
        }

        public virtual bool CanValidate
        {
            get { return false; }
        }

        public virtual bool ReturnsResults
        {
            get { return false; }
        }

        public virtual IConfigure CreateConfigureObject()
        {
            return null;
        }

        public virtual IInitialize CreateInitializeObject()
        {
            return null;
        }

        public virtual IExecute CreateExecuteObject()
        {
            return null;
        }

        public virtual IDiagnostics CreateDiagnosticsObject()
        {
            return null;
        }

        public virtual IProgress CreateProgressObject()
        {
            return null;
        }

        public virtual IValidate CreateValidationObject()
        {
            return null;
        }

        public virtual IPreview CreatePreviewObject()
        {
            return null;
        }

        public virtual IResult CreateResultObject(object result)
        {
            return null;
        }

        public virtual IExport CreateExportObject(object result)
        {
            return null;
        }
    }
}
