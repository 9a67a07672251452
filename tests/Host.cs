using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MT8852BPlugIn.DutCtrl.Support;
using MT8852BPlugIn.DutCtrl.Support.DUT_Ctrl;
using MT8852BPlugIn.Example;
using MT8852BPlugIn.GPIBComms;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.TaskFactories;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using visa32cs;
using Xunit;

// The tests share the instrument stand-in, PlugInEntry.InstrumentInstance, the EUT settings file and
// one X display: none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MT8852BPlugIn.Tests
{
    /// <summary>
    /// The example host (example/Plan.cs, Runner.cs) joined to the plug-in, the instrument stand-in and
    /// the EUT-control stand-in, as the jobs run them.
    /// </summary>
    internal static class Host
    {
        public const string Script3 = "MT8852B.Bluetooth.Script 3";
        public const string DataVariable = MT8852BStandInData.FileVariable;

        /// <summary>One valid reply tail per test (V = TRUE, n = a number, P = PASS), by layout.</summary>
        private static readonly Dictionary<string, string> Layouts = new Dictionary<string, string>
        {
            { "OP", "VnnnnnnP" }, { "PC", "VnnnnnnP" }, { "EPC", "VnnnnnnnnnP" }, { "IC", "VnnnnnP" },
            { "CD", "VnnnnnPVnnnnnPVnnnnnP" }, { "MI", "VnnnnnnnnnP" }, { "SS", "VnnPnnnnnnn" },
            { "MS", "VnnPnnnnnnn" }, { "MP", "VnnPnnnnnnn" }, { "ERP", "VnnnPVnnnPnnnnnnnnnnnnnnnn" },
            { "ECM", "VnnnnnnnPVnnnnnnnPnnnn" }, { "EDP", "VnnnPVnnnPnnnnnn" }, { "EFS", "VnnnnnPVnnnnnPnnnnnnnn" },
            { "EBS", "VnnnnnPVnnnnnPnnnnnnnn" }, { "EMP", "VnnnnPVnnnnPnnnnnnnn" }, { "EGT", "VnnnnPVnnnnP" },
            { "EST", "VnnnnnnPVnnnnnnP" }, { "LEOP", "VnnnnnnP" }, { "LEICD", "VnnnnnnnnP" }, { "LEMI", "VnnnnnnnnnPn" },
            { "LESS", "VnnnP" }, { "LEMP", "VnnnP" }, { "LEPS", "VnnnnnP" },
        };

        public static readonly PlugInEntry Entry = new PlugInEntry();

        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "mt8852b-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

        static Host()
        {
            Directory.CreateDirectory(Temp);
            // the tests' own instrument data (address 27, every option), not the sample file in bin/
            Environment.SetEnvironmentVariable(DataVariable, DataFile(new string[0]));
        }

        /// <summary>The path of a test item in script 3, e.g. "...Script 3.Basic Rate.Output Power".</summary>
        public static string TestPath(AbrivatedTestNames name, string script = Script3)
        {
            string standard = new[] { "Basic Rate", "Enhanced Data Rate", "Low Energy" }[(int)name.GetStandardType()];
            return script + "." + standard + "." + name.FullSpecificationName();
        }

        /// <summary>
        /// A new plan (on a new MT8852B) holding the items and their parents, every one ticked.
        /// </summary>
        public static Plan NewPlan(params string[] paths)
        {
            PlugInEntry.InstrumentInstance.Dispose();
            Plan plan = new Plan();
            plan.Add(Entry, Entry.Name);
            foreach (string path in paths)
                plan.Add(Entry, path);
            foreach (PlanNode node in plan.Nodes)
                node.Factory.Enable = true;
            return plan;
        }

        public static MT8852B Instrument(Plan plan)
        {
            return ((MT8852BTaskFactory)plan.Nodes[0].Factory).MT8852BInstrument;
        }

        public static IBaseTest TestOf(Plan plan, string path)
        {
            return ((BaseTestTaskFactory)plan.Find(path).Factory).TestTask.Test;
        }

        /// <summary>Runs the plan with the example host; the log and files it wrote come back.</summary>
        public static Runner Run(Plan plan, out bool ran, out string log, RunSettings settings = null)
        {
            StringWriter writer = new StringWriter();
            Runner runner = new Runner(plan, writer);
            ran = runner.Run(Path.Combine(Temp, "out" + Guid.NewGuid().ToString("N")), settings ?? new RunSettings());
            log = writer.ToString();
            return runner;
        }

        /// <summary>The commands the instrument stand-in received while the action ran.</summary>
        public static List<string> Sent(Action action)
        {
            int before = MT8852BStandIn.Instance.Received.Count;
            action();
            return MT8852BStandIn.Instance.Received.Skip(before).ToList();
        }

        /// <summary>Asserts that the commands were sent in this order (others may come between).</summary>
        public static void InOrder(List<string> sent, params string[] expected)
        {
            int at = -1;
            foreach (string command in expected)
            {
                at = sent.IndexOf(command, at + 1);
                Assert.True(at >= 0, command + " not sent in order: " + string.Join(" | ", sent));
            }
        }

        /// <summary>Runs the action with environment variables set (null removes one), then restores them.</summary>
        public static void WithEnv(Action action, params string[] nameValues)
        {
            var saved = new Dictionary<string, string>();
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                saved[nameValues[i]] = Environment.GetEnvironmentVariable(nameValues[i]);
                Environment.SetEnvironmentVariable(nameValues[i], nameValues[i + 1]);
            }
            try { action(); }
            finally { foreach (var pair in saved) Environment.SetEnvironmentVariable(pair.Key, pair.Value); }
        }

        /// <summary>
        /// Writes an instrument data file answering each query with a valid, passing reply (or with
        /// the given tails), and returns its path for MT8852B_STANDIN_FILE.
        /// </summary>
        public static string DataFile(IEnumerable<string> queries, string extra = "")
        {
            var lines = new List<string> { "CONTIME? = 1850", "CWRESULT POWER = 7.40e+000", "CWRESULT FREQOFF = -7.13e+004" };
            foreach (string query in queries)
            {
                string[] parts = query.Split(' ', ',');
                if (parts[0] == "OResult")
                {
                    lines.Add(query + " = TRUE,Random,1,1,1,1,PASS,PASS");
                    continue;
                }
                string tail = " = " + Tail(parts[1]);
                lines.Add(query + tail);
                // LEICD gets its extension code only when the script config is written
                lines.Add(query + ",1" + tail);
            }
            lines.Add(extra);
            string file = Path.Combine(Temp, Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>A valid, passing reply tail (after test name and stage) for a test's result name.</summary>
        public static string Tail(string resultName)
        {
            string layout = Layouts.Where(l => resultName.StartsWith(l.Key)).OrderBy(l => -l.Key.Length).First().Value;
            return string.Join(",", layout.Select(c => c == 'V' ? "TRUE" : c == 'P' ? "PASS" : "1"));
        }

        /// <summary>Keeps the EUT settings file (DUTSettings.52B) as it was around the action.</summary>
        public static void KeepingEutSettings(Action action)
        {
            string file = Path.GetDirectoryName(Application.ExecutablePath) + "\\DUTSettings.52B";
            byte[] saved = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try { action(); }
            finally
            {
                if (saved != null) File.WriteAllBytes(file, saved);
                else File.Delete(file);
            }
        }

        /// <summary>
        /// Registers the EUT-control stand-in as the registration dialog does (controller, store) and
        /// returns its entry, with its own copy of the package's settings file.
        /// </summary>
        public static DUT_Ctrl_DLL_Data_Struct RegisterEut()
        {
            DUT_Ctrl_DLL_Data_Struct data;
            using (var controller = new Calibration.DUTController(Calibration.DUTController.DUTType.DUT, EutPackage))
                data = controller.DUTControlDLLData;
            SettingsStore store = new SettingsStore();
            store.LoadSettings();
            store.AddDUTControlDLL(data);
            store.SaveSettings();
            data.DLL_Info.SPath = Path.Combine(Temp, Guid.NewGuid().ToString("N") + ".txt");
            File.Copy(Path.ChangeExtension(EutPackage, ".txt"), data.DLL_Info.SPath);
            return data;
        }

        public static string EutPackage
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EutControl.dll"); }
        }
    }

    /// <summary>
    /// Answers modal dialogs from inside their own message loop: a timer finds each newly shown form
    /// and hands it to the next step (which edits values and clicks a button).
    /// </summary>
    internal static class Ui
    {
        public static T Drive<T>(Func<T> show, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            var seen = new HashSet<Form>();
            Exception failure = null;
            DateTime deadline = DateTime.Now.AddSeconds(30);
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                if (DateTime.Now > deadline)
                {
                    failure = failure ?? new TimeoutException("A dialog was left open: " + string.Join(" | ",
                        Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Text + " " +
                            f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f))));
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        open.DialogResult = DialogResult.Cancel;
                    return;
                }
                if (form == null || queue.Count == 0)
                    return;
                seen.Add(form);
                Action<Form> step = queue.Dequeue();
                form.BeginInvoke(new Action(() =>
                {
                    try { step(form); }
                    catch (Exception ex) { failure = failure ?? ex; form.DialogResult = DialogResult.Cancel; }
                }));
            };
            timer.Start();
            try
            {
                T result = show();
                if (failure != null)
                    throw new Exception("Dialog step failed", failure);
                Assert.Empty(queue);
                return result;
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        public static void Click(Form form, string text)
        {
            All(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }
    }

    /// <summary>
    /// A comms driver answering from a table, for the start-up rules the instrument stand-in does not
    /// vary (firmware version, start-up errors). Found by GPIBCommsLocator's rule: a public
    /// (SRQNotifyMethod) constructor.
    /// </summary>
    public class TableComms : IBaseComms
    {
        public static readonly Dictionary<string, string> Replies = new Dictionary<string, string>();
        public static readonly List<string> Log = new List<string>();

        public TableComms(SRQNotifyMethod method)
        {
        }

        public event EventHandler SRQRequest;

        public bool CreateInterface(int GPIBAddress) { return true; }
        public bool CheckDeviceIsPresent(int GPIBAddress) { return true; }
        public void Write(string command) { Log.Add(command); }
        public string Read() { return string.Empty; }
        public void EnableSRQPolling(bool state) { }
        public StatusByteFlags ReadStatusByte() { return 0; }
        public void Dispose() { }

        public string Query(string command)
        {
            Log.Add(command);
            string reply;
            if (Replies.TryGetValue(command, out reply))
                return reply;
            switch (command)
            {
                case "*IDN?": return "SIMULATOR,MT8852B,000001,5.00.019";
                case "STERR": return "ALL TESTS PASSED";
                case "OPTSTATUS?": return "OPTSTATUS,3,15,25,27";
                case "ERRLST": return "000000000000000!!!!";
                case "*OPC?": return "1";
                default: return "0";
            }
        }
    }
}
