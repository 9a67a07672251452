/*
 * Builds the task objects a test run asks for, all tied to one numbered script on an MT8852B
 * instrument. The constructor takes the script number from the path name. It uses the instrument
 * of the selected factory if that factory implements IMT8852BInstrument, and otherwise the
 * plug-in's shared instance. It wraps that script's Config in one Task, which serves initialise,
 * validate and configure. Execute gets its own ScriptRunTask instead. The diagnostics and progress
 * objects handed out are whichever of the two was assigned last, so they stay null until
 * CreateInitializeObject or CreateExecuteObject has run.
 */
using System;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using MT8852BPlugIn.Script;
using MT8852BPlugIn.TaskFactories;
using MT8852BPlugIn.Run;

namespace MT8852BPlugIn
{
    [Serializable]
    public class ScriptTaskFactory : TaskFactory, IMT8852BInstrument
    {
        /// <summary>
        /// Set by CreateInitializeObject and again by CreateExecuteObject; the later call wins.
        /// </summary>
        IDiagnostics diagnosticsInterface;
        IProgress progressInterface;
        Task scriptConfigTask;
        ScriptRunTask runTask;
        MT8852B mt8852b = null;
        int scriptNumber;

        public ScriptTaskFactory()
        {

        }
        /// <summary>
        /// With a null path or instrument the body is skipped, so scriptConfigTask and mt8852b stay
        /// null.
        /// </summary>
        public ScriptTaskFactory(string pathname, Instrument instr, TaskFactory selectedTaskFactory)
            : base(instr)
        {
            if (pathname != null && instr != null)
            {
                string[] split = pathname.Split('.');

                // The third dot-separated part must hold a word, a space and a 1-based number. For
                // example, "a.b.Script 3" gives "Script 3", then "3", so scriptNumber is 2.
                string[] scriptIdentifiers = split[2].Split(' ');
                scriptNumber = int.Parse(scriptIdentifiers[1]) - 1;

                if (selectedTaskFactory != null)
                {
                    IMT8852BInstrument mt8852bInstr = selectedTaskFactory as IMT8852BInstrument;
                    if (mt8852bInstr != null)
                    {
                        mt8852b = mt8852bInstr.MT8852BInstrument;
                    }
                }
                // Falls back to the shared instance when there is no selected factory or it is not
                // an MT8852B one.
                if (mt8852b == null)  
                {
                    mt8852b = PlugInEntry.InstrumentInstance;
                }
                mt8852b.Upgrade();
                // The same zero-based index is later used by the Script property and by
                // ScriptRunTask.
                scriptConfigTask = new Task(mt8852b[scriptNumber], mt8852b);
            }
        }

        public MT8852B MT8852BInstrument
        {
            get { return mt8852b; }
        }

        public int ScriptNumber
        {
            get { return scriptNumber; }
        }

        public Config Script
        {
            get { return mt8852b[scriptNumber]; }
        }

        public override bool CanInitialize
        {
            get { return true; }
        }

        public override IInitialize CreateInitializeObject()
        { 
            diagnosticsInterface = scriptConfigTask;
            progressInterface = scriptConfigTask;
            return scriptConfigTask;
        }

        public override bool CanValidate
        {
            get { return true; }
        }

        public override IValidate CreateValidationObject()
        {
            return scriptConfigTask;
        }

        public override bool CanConfigure
        {
            get
            {
                return true;
            }
        }

        public override IConfigure CreateConfigureObject()
        {
            return scriptConfigTask;
        }

        public override bool CanExecute
        {
            get { return true; }
        }

        /// <summary>
        /// Each call builds a new run task and points diagnostics and progress at it, replacing the
        /// config task.
        /// </summary>
        public override IExecute CreateExecuteObject()
        {
            runTask = new ScriptRunTask(mt8852b, scriptNumber);
            diagnosticsInterface = runTask;
            progressInterface = runTask;
            return runTask;
        }

        public override IDiagnostics CreateDiagnosticsObject()
        {
            return diagnosticsInterface;
        }

        public override IProgress CreateProgressObject()
        {
            return progressInterface;
        }

        public override bool ReturnsResults
        {
            get { return true; }
        }

        /// <summary>
        /// The config task's instrument results take priority whenever it exists.
        /// ScriptReportGenerator is used only for factories built without a path, and it gets null
        /// if result is not a ScriptResult.
        /// </summary>
        public override IResult CreateResultObject(object result)
        {
            if(scriptConfigTask != null)
            {
                return scriptConfigTask.CreateInstrumentResultsObject();
            }
            else if(result != null) 
            {
                return new ScriptReportGenerator(result as ScriptResult);
            }
            return null;
        }

        public override IExport CreateExportObject(object result)
        {
            return new ScriptResultExport(result);
        }
        /// <summary>
        /// Reads and writes go straight to the config task.
        /// </summary>
        public override bool Enable
        {
            get 
            { 
                return scriptConfigTask.Enable; 
            }
            set 
            {
                scriptConfigTask.Enable = value;
            }
        }
    }
}
