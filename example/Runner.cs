/*
 * Takes a plan through the host's order of calls. Run hands a tree of the enabled items under
 * Nodes[0] to the root's preview object, then validates each enabled item and logs every failure
 * before stopping. Execute walks the plan depth first, initialising and executing each item before
 * its children, and records each initialised item in started. Run finalises those items in reverse
 * order whether or not execution succeeded, and writes results and CSV exports only after a
 * successful execution. Watch attaches log handlers to each diagnostics and progress object once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Rendalor.SELNOVAN.CombiTest.PlugIn;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using Rendalor.SELNOVAN.CombiTest.ReportExport;

namespace MT8852BPlugIn.Example
{
    /// <summary>
    /// Runs a plan the way the host does: preview, validate, initialise and execute parents before
    /// children, then results, CSV export and finalise (children first). It only calls what the host
    /// calls; the work is the plug-in's.
    /// </summary>
    public class Runner
    {
        private readonly Plan plan;
        private readonly TextWriter log;
        /// <summary>
        /// Items whose Initialize was called, in call order; an item is added before the call, so
        /// one that fails or throws is still finalised.
        /// </summary>
        private readonly List<PlanNode> started = new List<PlanNode>();
        /// <summary>
        /// Pairs of a diagnostics or progress object with an event kind; tuple equality lets each
        /// kind of handler be attached to an object only once.
        /// </summary>
        private readonly HashSet<object> watched = new HashSet<object>();
        /// <summary>
        /// Incremented before each Execute call, so the first item executed gets 1; it keeps
        /// counting across runs of the same Runner.
        /// </summary>
        private int referenceId;

        public Runner(Plan plan, TextWriter log)
        {
            this.plan = plan;
            this.log = log;
        }

        /// <summary>The HTML reports written by the last run, one per item that returned one.</summary>
        public List<string> Reports { get; } = new List<string>();

        /// <summary>The CSV files written by the last run.</summary>
        public List<string> Exports { get; } = new List<string>();

        /// <summary>Runs the plan; false when preview, validation or an initialisation stops it, or
        /// when a plug-in call throws.</summary>
        public bool Run(string outputFolder, RunSettings runSettings)
        {
            // The first plan item is the root, so Run expects the plan to hold at least that item.
            PlanNode root = plan.Nodes[0];
            NodeTree<PreviewNode> tree = new NodeTree<PreviewNode>(new PreviewNode(root.Factory));
            // A disabled item is left out of the tree together with everything under it; the root
            // is included whatever its tick.
            AddPreviewNodes(root, tree);
            try
            {
                // A throw here stops the run before any Initialize, so nothing needs finalising.
                root.Factory.CreatePreviewObject().Preview(tree);
            }
            catch (Exception e)
            {
                log.WriteLine("Preview: " + e.Message);
                return false;
            }

            bool valid = true;
            foreach (PlanNode node in plan.Nodes)
            {
                if (!node.Factory.CanValidate || !Enabled(node))
                    continue;
                IValidate validator = node.Factory.CreateValidationObject();
                // A null validator counts as valid. The loop goes on after a failure so that every
                // invalid item is logged.
                if (validator != null && !validator.Validate())
                {
                    log.WriteLine("{0}: not valid: {1}", node.Path, validator.ValidationMessage);
                    valid = false;
                }
            }
            if (!valid)
                return false;

            Directory.CreateDirectory(outputFolder);
            // These are cleared only after preview and validation pass, so a run stopped earlier
            // leaves the previous run's lists in place.
            started.Clear();
            Reports.Clear();
            Exports.Clear();
            bool ran = Execute(root, runSettings);
            if (ran)
                ran = WriteResults(outputFolder);
            // Reverse order finalises children before parents: started [R, R.A, R.A.B] is
            // finalised as R.A.B, R.A, R. Finalize's return value is ignored; only a throw makes
            // Run return false, and the rest are still finalised.
            for (int i = started.Count - 1; i >= 0; i--)
            {
                PlanNode node = started[i];
                ran &= Try(node, () =>
                {
                    IInitialize initialize = node.Factory.CreateInitializeObject();
                    Watch(node);
                    initialize.Finalize();
                });
            }
            return ran;
        }

        private void AddPreviewNodes(PlanNode parent, NodeTree<PreviewNode> tree)
        {
            foreach (PlanNode child in plan.Children(parent))
                if (Enabled(child))
                    AddPreviewNodes(child, tree.Add(new PreviewNode(child.Factory)));
        }

        /// <summary>An item runs when it and every item above it are ticked.</summary>
        private bool Enabled(PlanNode node)
        {
            // Checks the item and each ancestor in the plan: for "R.A.B" these are R, R.A and
            // R.A.B. The added dot keeps "R.AB" from counting as a parent of "R.ABC".
            return plan.Nodes.Where(n => node.Path == n.Path || node.Path.StartsWith(n.Path + "."))
                             .All(n => n.Factory.Enable);
        }

        private bool Execute(PlanNode node, RunSettings runSettings)
        {
            TaskFactory factory = node.Factory;
            if (factory.CanInitialize)
            {
                // A factory may hand out its diagnostics and progress from the object it made last.
                IInitialize initialize = factory.CreateInitializeObject();
                Watch(node);
                started.Add(node);
                bool initialised = false;
                // A throw is logged by Try. A false return is logged below with the latest
                // diagnostics message, when there is one. Either case stops Execute, and the false
                // passes up through every caller.
                if (!Try(node, () => initialised = initialize.Initialize(runSettings)))
                    return false;
                if (!initialised)
                {
                    IDiagnostics diagnostics = factory.CreateDiagnosticsObject();
                    log.WriteLine("{0}: initialise failed{1}", node.Path,
                        diagnostics != null && diagnostics.LastMessage != null ? ": " + diagnostics.LastMessage.Message : "");
                    return false;
                }
            }
            if (factory.CanExecute)
            {
                IExecute execute = factory.CreateExecuteObject();
                Watch(node);
                bool done = false;
                // A false return from Execute does not stop the run. It is only printed when the
                // factory has no progress object; otherwise the progress status is printed.
                if (!Try(node, () => done = execute.Execute(++referenceId)))
                    return false;
                IProgress progress = factory.CreateProgressObject();
                log.WriteLine("{0}: {1}", node.Path, progress != null ? progress.Status.ToString() : done.ToString());
            }
            // Children run only after their parent, and the first failing child stops its
            // remaining siblings.
            foreach (PlanNode child in plan.Children(node))
                if (Enabled(child) && !Execute(child, runSettings))
                    return false;
            return true;
        }

        /// <summary>Prints the item's diagnostics messages, progress and status as they come.</summary>
        private void Watch(PlanNode node)
        {
            IDiagnostics diagnostics = node.Factory.CreateDiagnosticsObject();
            // HashSet.Add returns false for a pair already watched, so repeated calls add no
            // second handler.
            if (diagnostics != null && watched.Add(Tuple.Create(diagnostics, "messages")))
                diagnostics.MessageUpdated += (s, e) =>
                {
                    // The handler reads LastMessage when the event fires and skips a null message.
                    if (diagnostics.LastMessage != null)
                        log.WriteLine("{0}: {1}", node.Path, diagnostics.LastMessage.Message);
                };
            IProgress progress = node.Factory.CreateProgressObject();
            if (progress != null && watched.Add(Tuple.Create(progress, "progress")))
            {
                progress.ProgressMessageUpdated += (s, e) => log.WriteLine("{0}: {1}", node.Path, progress.ProgressMessage);
                progress.ExecutionStatusUpdated += (s, e) => log.WriteLine("{0}: status {1}", node.Path, progress.Status);
            }
        }

        /// <summary>
        /// Runs a plug-in call for the item; an exception it throws is shown against the item, which
        /// then counts as failed (false).
        /// </summary>
        private bool Try(PlanNode node, Action call)
        {
            try
            {
                call();
                return true;
            }
            catch (Exception e)
            {
                log.WriteLine("{0}: {1}", node.Path, e.Message);
                return false;
            }
        }

        /// <summary>Writes each item's results; false when one of them throws.</summary>
        private bool WriteResults(string outputFolder)
        {
            bool written = true;
            foreach (PlanNode node in plan.Nodes)
                if (node.Factory.ReturnsResults && Enabled(node))
                    written &= Try(node, () => WriteResult(node, outputFolder));
            return written;
        }

        private void WriteResult(PlanNode node, string outputFolder)
        {
            // A null result writes nothing and does not count as a failure.
            IResult result = node.Factory.CreateResultObject(null);
            if (result == null)
                return;
            if (result is IResultData data)
                log.WriteLine("{0}: result {1}", node.Path, data.Status);
            // Spaces become underscores, e.g. "R.Script 3.OP" gives R.Script_3.OP.html and
            // R.Script_3.OP.csv. An existing file with that name is overwritten.
            string name = node.Path.Replace(' ', '_');
            string html = result.GenerateReport(outputFolder, false);
            // An empty report writes no HTML file, but the CSV export is still tried.
            if (!string.IsNullOrEmpty(html))
            {
                string file = Path.Combine(outputFolder, name + ".html");
                File.WriteAllText(file, html);
                Reports.Add(file);
            }
            Export(node.Factory, result.Result, Path.Combine(outputFolder, name + ".csv"), outputFolder);
        }

        private void Export(TaskFactory factory, object result, string file, string outputFolder)
        {
            if (result == null)
                return;
            // The header comes from an export object made with a collection holding the result;
            // the row comes from one made with the bare result.
            IExport header = factory.CreateExportObject(new Collection<object> { result });
            // An item whose export object is missing, lacks CSV among its formats, or gives no
            // settings produces no CSV file and no failure.
            if (header == null || !header.ExportFormats.Contains(typeof(CSVReportExporter)))
                return;
            Type type = typeof(CSVReportExporter);
            CSVReportExporterConfiguration configuration = new CSVReportExporterConfiguration();
            IExportSettings settings = header.ExportSettings(false, type);
            if (settings == null)
                return;
            object headerText = header.ExportReportHeader(settings, outputFolder, false, type, default(ExportMethod), configuration);
            object row = factory.CreateExportObject(result).ExportReport(settings, outputFolder, false, type, default(ExportMethod), configuration);
            // The host writes the header line, then one line per result.
            File.WriteAllText(file, headerText + "\n" + row + "\n");
            Exports.Add(file);
        }
    }
}
