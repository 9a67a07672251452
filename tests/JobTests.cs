/*
 * Drives every job of the plug-in through the example host: building the capability tree, saving
 * and loading plans, configuration dialogs, preview, validation, initialization, script runs,
 * reports, exports, EUT-package registration and calibration. Each test builds a fresh plan with
 * Host.NewPlan, which disposes PlugInEntry.InstrumentInstance first, so no instrument state
 * carries over from an earlier test. Runs answer from a data file that Host.DataFile writes and
 * that Host.WithEnv passes through the data variable; Host.Sent captures the commands the
 * instrument received. Modal dialogs are answered by Ui.Drive steps, queued in the order the
 * dialogs appear.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MT8852BPlugIn.DutCtrl.Support;
using MT8852BPlugIn.Example;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.UIControls;
using Rendalor.SELNOVAN.CombiTest;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using Rendalor.SELNOVAN.CombiTest.Task;
using Xunit;

namespace MT8852BPlugIn.Tests
{
    /// <summary>One test per job the plug-in offers, through the example host.</summary>
    public class JobTests
    {
        /// <summary>
        /// Plan paths of Output Power and Initial Carrier under script 3's Basic Rate group, used
        /// by most tests below.
        /// </summary>
        private static readonly string OP = Host.TestPath(AbrivatedTestNames.OP);
        private static readonly string IC = Host.TestPath(AbrivatedTestNames.IC);

        /// <summary>
        /// Depth-first walk that adds each capability's dotted path before its children's paths,
        /// e.g. "MT8852B", then "MT8852B.Bluetooth", then "MT8852B.Bluetooth.Script 3".
        /// </summary>
        private static void Walk(Capability capability, string path, List<string> paths)
        {
            paths.Add(path);
            foreach (Capability child in capability.Capabilities.Values)
                Walk(child, path + "." + child.Name, paths);
        }

        /// <summary>
        /// The sum expected below is 272 paths; the final assert adds all 272 to one plan, so any
        /// factory that fails to build makes the node count differ.
        /// </summary>
        [Fact]
        public void LoadBuildsTheWholeCapabilityTree()
        {
            var paths = new List<string>();
            Walk(Host.Entry, Host.Entry.Name, paths);

            // root, Calibration, Vendor Specific, Bluetooth, 10 scripts x 3 standards, 12 quick + 9 x 24 tests
            Assert.Equal(1 + 2 + 1 + 10 + 30 + 12 + 9 * 24, paths.Count);
            Capability bluetooth = Host.Entry.Capabilities["Bluetooth"];
            Capability quick = bluetooth.Capabilities["Script 1 (Quick Test)"];
            Assert.All(quick.Capabilities.Values.SelectMany(s => s.Capabilities.Values), t => Assert.True(t.Locked && !t.Selectable));
            Assert.False(quick.Capabilities["Low Energy"].EnabledDefault);
            Assert.True(bluetooth.Capabilities["Script 2 (Full Test)"].AutoCreateChildren);
            Assert.True(bluetooth.Capabilities["Script 3"].Capabilities["Basic Rate"].Capabilities["Output Power"].Selectable);
            // every item of the tree can be added to a plan (its factory builds)
            Assert.Equal(paths.Count, Host.NewPlan(paths.ToArray()).Nodes.Count);
        }

        /// <summary>
        /// Serializes a plan, then checks that a reopened plan keeps an edited value and that an
        /// old-style instrument gains its Low Energy tests back when one is added.
        /// </summary>
        [Fact]
        public void APlanIsSavedReopenedAndAnOlderPlanUpgraded()
        {
            Collection<Type> types = Host.Entry.ObjectTypes();
            // all but the comms driver, which the instrument keeps out of the plan ([NonSerialized])
            Assert.All(types.Where(t => !typeof(GPIBComms.IBaseComms).IsAssignableFrom(t)), t => Assert.True(t.IsSerializable, t.FullName));
            // The driver type must still be listed even though it is not serializable; only the
            // serializable check leaves it out.
            Assert.Contains(types, t => t.Name == "NIVisa");

            Plan plan = Host.NewPlan(OP);
            // A non-default frequency, so the reload below can show that the channel setting
            // survived.
            Host.TestOf(plan, OP).Channels[0].EUTTx.Value = 2410;
            // As a plan of plug-in 1.0 deserializes: no creation stamp, no Low Energy tests.
            MT8852B old = Host.Instrument(plan);
            // Clearing the private stamp through reflection and emptying every script's Low Energy
            // list makes the instrument look like one loaded from a plan that predates both.
            typeof(MT8852B).GetField("createdVersion", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(old, null);
            for (int i = 0; i < MT8852B.Max_Number_of_Scripts; i++)
                old[i].LowEnergyTests.Clear();
            string file = Path.Combine(Host.Temp, "plan.bin");
            plan.Save(file);

            Plan reopened = Plan.Load(file);
            Assert.Equal(2410, Host.TestOf(reopened, OP).Channels[0].EUTTx.Value);
            reopened.Add(Host.Entry, Host.TestPath(AbrivatedTestNames.LEOP));
            // Index 2 is script 3; adding the LEOP item to the reopened plan must rebuild its Low
            // Energy list to seven tests, not just add the one item.
            Assert.Equal(7, Host.Instrument(reopened)[2].LowEnergyTests.Count);
        }

        /// <summary>
        /// The dialog edits the address to 5; SetConfig must copy it onto the plan's instrument
        /// while SetDefault still yields 27.
        /// </summary>
        [Fact]
        public void InstrumentConfigDialogWritesTheGpibAddressBack()
        {
            Plan plan = Host.NewPlan();
            IConfigure configure = plan.Nodes[0].Factory.CreateConfigureObject();
            object config = Ui.Drive(() => configure.ShowConfig(configure.SetDefault()), form =>
            {
                Ui.Find<NumericUpDown>(form, "gpibNumericUpDown").Value = 5;
                Ui.Click(form, "OK");
            });
            Assert.True(configure.SetConfig(config));
            Assert.Equal(5, Host.Instrument(plan).MT8852BConfig.GPIBAddress.Value);
            // SetDefault builds a fresh config, so the edit above must not leak into the default.
            Assert.Equal(27, ((InstrSystem.Config)configure.SetDefault()).GPIBAddress.Value);
        }

        /// <summary>
        /// A plan holding only the Bluetooth node has no script, so the run is refused; a plan with
        /// one test item is then previewed directly.
        /// </summary>
        [Fact]
        public void PreviewNeedsAScriptAndMarksTheTestsInThePlan()
        {
            bool ran;
            string log;
            Host.Run(Host.NewPlan("MT8852B.Bluetooth"), out ran, out log);
            Assert.False(ran);
            Assert.Contains("No scripts enabled in the test plan", log);

            Plan plan = Host.NewPlan(OP);
            // The preview object needs a tree mirroring the plan, built by Tree below.
            plan.Nodes[0].Factory.CreatePreviewObject().Preview(Tree(plan));
            Assert.True(Host.TestOf(plan, OP).ToExecute);
            // IC sits in the same script but was not added, so preview must leave it unmarked.
            Assert.False(Host.Instrument(plan)[2].BasicRateTests[AbrivatedTestNames.IC].ToExecute);
            // Only script 3 holds a previewed item, so it is the first script number.
            Assert.Equal(3, Host.Instrument(plan).FirstScriptNumber);
        }

        /// <summary>
        /// Rebuilds the plan as a preview tree by finding each node's parent through its path with
        /// the last segment cut, e.g. "MT8852B.Bluetooth.Script 3" hangs under "MT8852B.Bluetooth".
        /// </summary>
        private static NodeTree<PreviewNode> Tree(Plan plan)
        {
            var tree = new NodeTree<PreviewNode>(new PreviewNode(plan.Nodes[0].Factory));
            var added = new Dictionary<string, NodeTree<PreviewNode>> { { plan.Nodes[0].Path, tree } };
            foreach (PlanNode node in plan.Nodes.Skip(1))
                added[node.Path] = added[node.Path.Substring(0, node.Path.LastIndexOf('.'))].Add(new PreviewNode(node.Factory));
            return tree;
        }

        /// <summary>
        /// With the default address source a Low Energy item fails validation; switching the source
        /// to RS232 makes it pass.
        /// </summary>
        [Fact]
        public void ValidateRefusesLowEnergyTestsWithInquiry()
        {
            Plan plan = Host.NewPlan(Host.TestPath(AbrivatedTestNames.LEOP));
            bool ran;
            string log;
            Host.Run(plan, out ran, out log);
            Assert.False(ran);
            Assert.Contains("Bluetooth Address source must be RS232, USB or 2-Wire", log);

            Host.Instrument(plan).BluetoothConfig.AddressSource = AddressSource.RS232;
            Assert.True(plan.Nodes[0].Factory.CreateValidationObject().Validate());
        }

        /// <summary>
        /// Initialize must send the start-up sequence in this order, with other commands allowed
        /// between, and fill in identity and options from the replies.
        /// </summary>
        [Fact]
        public void InitializeStartsTheInstrumentAndFinalizeReleasesIt()
        {
            Plan plan = Host.NewPlan();
            IInitialize init = plan.Nodes[0].Factory.CreateInitializeObject();
            List<string> sent = Host.Sent(() => Assert.True(init.Initialize(new RunSettings())));
            MT8852B mt = Host.Instrument(plan);
            Assert.Equal("000001", mt.Identity.Serial);
            Assert.True(mt.OptionStatus.EnhancedDataRate);
            // "*IDN?" appears twice: the sequence expects it both before and after the self-test
            // and option checks.
            Host.InOrder(sent, "*IDN?", "BOOTSTATUS?", "CONT", "STERR", "OPTSTATUS?", "*IDN?", "*RST", "*SRE 35", "PATHTBLCLR 5");
            Assert.True(init.Finalize());
        }

        /// <summary>
        /// Runs script 3 with OP passing and IC failing, then checks the command order, the stored
        /// connection time, the log and the HTML report.
        /// </summary>
        [Fact]
        public void ScriptRunsAndItsHtmlReportShowsTheResults()
        {
            Plan plan = Host.NewPlan(OP, IC);
            bool ran = false;
            string log = null;
            Runner runner = null;
            // The extra line gives the IC query a FAIL reply and is written after the passing one,
            // and the asserts below expect IC to fail and the script result to be Fail.
            string data = Host.DataFile(new[] { "XResult OP,HopOffL", "XResult IC,HopOffL" }, "XResult IC,HopOffL = TRUE,1,1,1,3,10,FAIL");
            List<string> sent = Host.Sent(() => Host.WithEnv(() => runner = Host.Run(plan, out ran, out log), Host.DataVariable, data));
            Assert.True(ran, log);
            MT8852B mt = Host.Instrument(plan);
            // the Bluetooth node selects the first script, then the script run selects, clears ERRLST, runs and checks it
            Assert.Equal(new[] { "SCPTSEL 3", "SCPTSEL 3", "ERRLST", "RUN", "ERRLST" }, sent.Where(c => c == "SCPTSEL 3" || c == "RUN" || c == "ERRLST"));
            Assert.Contains(Host.Script3 + ": Completed", log);
            // 1850 comes from the "CONTIME? = 1850" line that every data file starts with.
            Assert.Equal(1850, mt.ConnectionTime.TotalMilliseconds);
            Assert.Equal(2, mt.PreviousScriptRun); // index of script 3

            Assert.Contains(IC + ": Failed", log);
            Assert.Contains(Host.Script3 + ": result Fail", log);
            string html = File.ReadAllText(runner.Reports.Single());
            Assert.Contains("MT8852B Script 3", html);
            Assert.Contains("Output Power (OP)", html);
            Assert.Contains("000001", html);
            Assert.Matches(@"Connection Time \(ms\)</td>\s*<td>1850</td>", html);
        }
    
        /// <summary>
        /// Wraps each AbrivatedTestNames value in its own object array, the shape MemberData needs,
        /// so the theory runs once per test name.
        /// </summary>
        public static IEnumerable<object[]> TestNames()
        {
            return Enum.GetValues(typeof(AbrivatedTestNames)).Cast<object>().Select(n => new[] { n });
        }

        /// <summary>
        /// Flattens every channel into transmit then receive frequency, so an edit to either can be
        /// found.
        /// </summary>
        private static int[] Frequencies(IBaseTest test)
        {
            return test.Channels.SelectMany(c => new[] { c.EUTTx.Value, c.EUTRx.Value }).ToArray();
        }

        /// <summary>Each test item: its dialog writes a changed frequency back, the run sends it to the
        /// instrument and the test's results are read and parsed.</summary>
        [Theory]
        [MemberData(nameof(TestNames))]
        public void TestItemIsConfiguredRunAndItsResultsRead(AbrivatedTestNames name)
        {
            // The address source is set to RS232 because Low Energy items fail validation under
            // the default source (see the test above).
            string path = Host.TestPath(name);
            Plan plan = Host.NewPlan(path);
            Host.Instrument(plan).BluetoothConfig.AddressSource = AddressSource.RS232;
            IBaseTest test = Host.TestOf(plan, path);
            IConfigure configure = plan.Find(path).Factory.CreateConfigureObject();
            int edited = 0;
            object config = Ui.Drive(() => configure.ShowConfig(plan.Find(path).Config), form =>
            {
                // Dialogs differ in which frequency boxes they show and enable, so the first
                // enabled one among these names is edited.
                NumberBox box = new[] { "LowTxNumberBox", "LowRxNumberBox", "frequencyNumberBox" }
                    .SelectMany(n => form.Controls.Find(n, true)).OfType<NumberBox>().First(b => b.Enabled);
                // Moves the frequency by 2 while staying in range, e.g. 2402 becomes 2404; a box
                // already at 2480 or above gets 2478.
                edited = int.Parse(box.Text) < 2480 ? int.Parse(box.Text) + 2 : 2478;
                // 9999 must be refused: the dialog stays visible and a refusal box appears, which
                // the second step closes.
                box.Text = "9999";
                Ui.Click(form, "OK");
                Assert.True(form.Visible, "an out-of-range frequency was accepted");
                box.Text = edited.ToString();
                Ui.Click(form, "OK");
            }, refusal => refusal.Close());
            // The dialog edits the test object itself and returns it rather than a copy.
            Assert.Same(test, config);
            Assert.True(configure.SetConfig(config));
            Assert.Contains(edited, Frequencies(test));

            bool ran = false;
            string log = null;
            // The data file answers exactly the result queries this test will issue, each with a
            // passing reply.
            string data = Host.DataFile(test.GetAllHopStagesResultsCommands());
            List<string> sent = Host.Sent(() => Host.WithEnv(() => Host.Run(plan, out ran, out log), Host.DataVariable, data));
            Assert.True(ran, log);
            // The test's config command for script 3 must carry the edited frequency.
            Assert.Contains(sent, c => c.StartsWith(name + "CFG 3,") && c.Contains(edited.ToString()));
            if (name == AbrivatedTestNames.EGT)
                Assert.Contains("EGTCFG 3,GDTIMELH,5.25", sent); // the guard time limits reach the instrument
            // Passing null asks the result object for the outcome of the run just made.
            Assert.Equal(ResultType.Passed, ((IResultData)plan.Find(path).Factory.CreateResultObject(null)).Status);
        }
    
        /// <summary>
        /// Opens the registered-EUTs dialog three times: to add the package through a file dialog,
        /// to list and remove it, and once more after removal.
        /// </summary>
        [Fact]
        public void RegisteredEutsDialogAddsListsAndRemovesThePackage()
        {
            Host.KeepingEutSettings(() =>
            {
                // Starts from the default settings so the grid holds only the package added below.
                new SettingsStore().SaveSettings(); // defaults: only "No EUT Control"
                Func<Form, DataGrid> grid = form => Ui.Find<DataGrid>(form, "RegisteredDUTsDataGrid");
                // The first context-menu item of the plug-in entry opens the registration dialog.
                Action open = () => Host.Entry.ContextMenu.MenuItems[0].PerformClick();
                // The first step runs inside the registration dialog; clicking Add opens a modal
                // file dialog while that step is still running, and the timer hands it to the
                // second step.
                Ui.Drive(() => { open(); return 0; },
                    form =>
                    {
                        Ui.Click(form, "Add...");
                        Assert.Equal(1, grid(form).VisibleRowCount);
                        Ui.Click(form, "Close");
                    },
                    fileDialog =>
                    {
                        // Every editable drop-down gets the package path, which covers the
                        // file-name box whatever its control name.
                        foreach (ComboBox box in Ui.All(fileDialog).OfType<ComboBox>().Where(c => c.DropDownStyle == ComboBoxStyle.DropDown))
                            box.Text = Host.EutPackage;
                        Ui.Click(fileDialog, "Open");
                    });
                SettingsStore store = new SettingsStore();
                store.LoadSettings();
                var entry = store.Settings.DUT_Ctrl_DLL_Data.Single(d => d.DLL_Info.Valid);
                Assert.Equal(Host.EutPackage, entry.DLL_Info.Path);
                Assert.True(entry.DUT_Support.Cal_Vendor_Specific && entry.DUT_Support.Val_Eut_Control);
                Assert.Equal(1, store.SearchForDUTControlDLL(entry.DLL_Info));

                // reopened: the package is listed, and Remove takes it out of the store
                Ui.Drive(() => { open(); return 0; }, form =>
                {
                    Assert.Equal(1, grid(form).VisibleRowCount);
                    Assert.Equal("Stand-in BT EUT", grid(form)[0, 0]);
                    Assert.Equal("SIM-0001", grid(form)[0, 1]);
                    // The row must be current for Remove to know what to take out.
                    grid(form).CurrentCell = new DataGridCell(0, 0);
                    Ui.Click(form, "Remove...");
                    Assert.Equal(0, grid(form).VisibleRowCount);
                    Ui.Click(form, "Close");
                });
                // Reloads the same store object to see what Remove saved.
                store.LoadSettings();
                Assert.DoesNotContain(store.Settings.DUT_Ctrl_DLL_Data, d => d.DLL_Info.Valid);
                // The dialog must still open and close once the store holds no package.
                Ui.Drive(() => { open(); return 0; }, form => Ui.Click(form, "Close"));
            });
        }
    
        /// <summary>
        /// Shows a node's config dialog, runs the edit step, and fails unless SetConfig accepts the
        /// result.
        /// </summary>
        private static object Configure(Plan plan, string path, Action<Form> edit)
        {
            IConfigure configure = plan.Find(path).Factory.CreateConfigureObject();
            object config = Ui.Drive(() => configure.ShowConfig(plan.Find(path).Config), edit);
            Assert.True(configure.SetConfig(config));
            return config;
        }

        /// <summary>
        /// C# lambdas cannot capture out parameters, so the run writes to locals that are copied
        /// out afterwards.
        /// </summary>
        private static List<string> RunSending(Plan plan, out bool ran, out string log, out Runner runner, params string[] queries)
        {
            bool r = false;
            string l = null;
            Runner n = null;
            List<string> sent = Host.Sent(() => Host.WithEnv(() => n = Host.Run(plan, out r, out l), Host.DataVariable, Host.DataFile(queries)));
            ran = r;
            log = l;
            runner = n;
            return sent;
        }

        /// <summary>
        /// The PIN length may be changed while authentication is ticked and saved once it is
        /// unticked again.
        /// </summary>
        [Fact]
        public void BluetoothConfigDialogWritesBack()
        {
            Plan plan = Host.NewPlan("MT8852B.Bluetooth");
            Configure(plan, "MT8852B.Bluetooth", form =>
            {
                Ui.Find<NumericUpDown>(form, "inquiryResponsesNumericUpDown").Value = 7;
                // the PIN no longer fits its length, but authentication is off: the dialog still saves
                Ui.Find<CheckBox>(form, "authenticationEnabledCheckBox").Checked = true;
                Ui.Find<NumericUpDown>(form, "authenticationPinLengthNumericUpDown").Value = 6;
                Ui.Find<CheckBox>(form, "authenticationEnabledCheckBox").Checked = false;
                Ui.Click(form, "OK");
            });
            Assert.Equal(7, Host.Instrument(plan).BluetoothConfig.InquiryNumResponses.Value);
            Assert.Equal(6, Host.Instrument(plan).BluetoothConfig.AuthenticationPinLength.Value);
        }

        /// <summary>
        /// A manual address source with the prompt on makes the run ask for the address; the EUT
        /// package writes what it did to a results file next to its settings copy.
        /// </summary>
        [Fact]
        public void BluetoothStartPromptsForTheAddressAndStartsTheEutPackage()
        {
            Host.KeepingEutSettings(() =>
            {
                Plan plan = Host.NewPlan(OP);
                MT8852B mt = Host.Instrument(plan);
                mt.MT8852BConfig.DUTControlData = Host.RegisterEut();
                mt.BluetoothConfig.AddressSource = AddressSource.Manual;
                mt.BluetoothConfig.ManualInputBTAddress = true;
                bool ran = false;
                string log = null;
                Runner runner;
                List<string> sent = Ui.Drive(() => RunSending(plan, out ran, out log, out runner), prompt =>
                {
                    // The prompt has one text box; the address typed there must reach the
                    // instrument and the config.
                    Ui.All(prompt).OfType<TextBox>().Single().Text = "0A0B0C0D0E0F";
                    Ui.Click(prompt, "OK");
                });
                Assert.True(ran, log);
                Assert.Contains("SYSCFG EUTADDR,0A0B0C0D0E0F", sent);
                Assert.Equal("0A0B0C0D0E0F", mt.BluetoothConfig.EUTBluetoothAddress);
                Assert.Equal(new[] { "bluetooth task started", "bluetooth task finished" },
                    File.ReadAllLines(mt.MT8852BConfig.DUTControlData.DLL_Info.SPath + ".results"));
            });
        }

        /// <summary>
        /// Without a prompt the run finds the EUT by inquiry; with two devices in the data file a
        /// list dialog lets the user pick one.
        /// </summary>
        [Fact]
        public void BluetoothNodeFindsTheEutByInquiryAndTheUserPicksOneOfSeveral()
        {
            Plan plan = Host.NewPlan(OP);
            bool ran;
            string log;
            Runner runner;
            List<string> sent = RunSending(plan, out ran, out log, out runner, "XResult OP,HopOffL");
            Assert.True(ran, log);
            // The default data file answers inquiry with one device, and its address is sent
            // exactly as written here, space included.
            Host.InOrder(sent, "INQUIRY", "INQRSP?", "SYSCFG EUTADDR, 001122334455", "RUN");
            Assert.Contains("Found Bluetooth device: 0x001122334455", log);

            // The extra line lists two devices; selecting index 1 below picks the second address.
            string devices = Host.DataFile(new[] { "XResult OP,HopOffL" }, "EUT = 001122334455,First; 0A0B0C0D0E0F,Second");
            plan = Host.NewPlan(OP);
            sent = Host.Sent(() => Host.WithEnv(() => Ui.Drive(() => Host.Run(plan, out ran, out log), list =>
            {
                Ui.Find<ListBox>(list, "eutListBox").SelectedIndex = 1;
                Ui.Click(list, "OK");
            }), Host.DataVariable, devices));
            Assert.True(ran, log);
            Host.InOrder(sent, "INQRSP?", "SYSCFG EUTADDR, 0A0B0C0D0E0F", "RUN");
        }

        /// <summary>
        /// All three nodes pass validation while the package is registered and fail with "not
        /// registered" once the store is reset.
        /// </summary>
        [Fact]
        public void BluetoothScriptAndCalibrationNodesValidateTheEutPackage()
        {
            Host.KeepingEutSettings(() =>
            {
                const string vendor = "MT8852B.Calibration.Vendor Specific";
                Plan plan = Host.NewPlan(OP, vendor);
                Host.Instrument(plan).MT8852BConfig.DUTControlData = Host.RegisterEut();
                string[] nodes = { "MT8852B.Bluetooth", Host.Script3, vendor };
                Assert.All(nodes, n => Assert.True(plan.Find(n).Factory.CreateValidationObject().Validate(), n));

                new SettingsStore().SaveSettings(); // the package is no longer registered
                Assert.All(nodes, n =>
                {
                    IValidate validate = plan.Find(n).Factory.CreateValidationObject();
                    Assert.False(validate.Validate(), n);
                    Assert.Contains("not registered", validate.ValidationMessage);
                });
            });
        }

        /// <summary>
        /// Two offsets are added at 2402 in turn and then a replacement is cancelled; only -2 may
        /// remain in the table.
        /// </summary>
        [Fact]
        public void ScriptConfigDialogWritesThePowerLevelBack()
        {
            Plan plan = Host.NewPlan(Host.Script3);
            Action<Form, string> addOffset = (form, offset) =>
            {
                Ui.Find<NumberBox>(form, "frequencyNumberBox").Text = "2402";
                Ui.Find<NumberBox>(form, "offsetNumberBox").Text = offset;
                Ui.Click(form, "Add");
            };
            Configure(plan, Host.Script3, form =>
            {
                Ui.Find<NumberBox>(form, "powerLevelNumberBox").Text = "-30";
                // a second offset at the same frequency takes the first one's place
                addOffset(form, "-1");
                addOffset(form, "-2");
                Ui.Click(form, "OK");
            });
            // Index 2 is script 3, whose power config the dialog edited.
            Assert.Equal(-30.0, Host.Instrument(plan)[2].PowerConfig.PowerLevelAtEUT.Value);
            // The table reference is held so the cancelled edit below can be checked against the
            // same object.
            Script.PathLossTable table = Host.Instrument(plan).PathLossTable(0);
            Assert.Equal(-2.0, table.Table.Single().Offset.Value);

            // an offset replaced and then cancelled leaves the instrument's table as it was
            Ui.Drive(() => plan.Find(Host.Script3).Factory.CreateConfigureObject().ShowConfig(plan.Find(Host.Script3).Config), form =>
            {
                addOffset(form, "-5");
                Ui.Click(form, "Cancel");
            });
            Assert.Equal(-2.0, table.Table.Single().Offset.Value);
        }

        /// <summary>
        /// Unticking Enhanced Data Rate must turn off that standard in script 3 and keep EDP's
        /// config command from being sent, while OP still runs.
        /// </summary>
        [Fact]
        public void UntickingAStandardKeepsItsTestsOffTheInstrument()
        {
            Plan plan = Host.NewPlan(OP, Host.TestPath(AbrivatedTestNames.EDP));
            plan.Find(Host.Script3 + ".Enhanced Data Rate").Factory.Enable = false;
            MT8852B mt = Host.Instrument(plan);
            Assert.False(mt[2].GetStandardEnable(Types.EnhancedDataRate));
            bool ran;
            string log;
            Runner runner;
            List<string> sent = RunSending(plan, out ran, out log, out runner, "XResult OP,HopOffL");
            Assert.True(ran, log);
            Assert.Contains(sent, c => c.StartsWith("OPCFG 3,"));
            Assert.DoesNotContain(sent, c => c.StartsWith("EDPCFG"));
            // Unticking the script node itself disables the instrument's script 3.
            plan.Find(Host.Script3).Factory.Enable = false;
            Assert.False(mt[2].Enabled);
        }

        /// <summary>
        /// The script config must be written in this order before the script is selected and run;
        /// OP is switched on and PC off.
        /// </summary>
        [Fact]
        public void ScriptStartWritesTheScriptConfig()
        {
            Plan plan = Host.NewPlan(OP);
            bool ran;
            string log;
            Runner runner;
            List<string> sent = RunSending(plan, out ran, out log, out runner, "XResult OP,HopOffL");
            Assert.True(ran, log);
            Host.InOrder(sent, "SCRIPTMODE 3,STANDARD", "SCPTTSTGP 3,EDRTSTS,OFF", "SCPTTST 3,OP,ON", "OPCFG 3,AVGMXLIM,20.0",
                "SCPTTST 3,PC,OFF", "SCPTSEL 3", "RUN");
        }

        /// <summary>
        /// The run exports one CSV file, which must name the test and hold its passed status.
        /// </summary>
        [Fact]
        public void ScriptResultsAreExportedAsCsv()
        {
            Plan plan = Host.NewPlan(OP);
            bool ran;
            string log;
            Runner runner;
            RunSending(plan, out ran, out log, out runner, "XResult OP,HopOffL");
            Assert.True(ran, log);
            string csv = File.ReadAllText(runner.Exports.Single());
            Assert.Contains("Output Power", csv);
            Assert.Contains("Passed,MT8852B,", csv);
        }

        /// <summary>
        /// The calibration group fails validation until an EUT package is selected on the
        /// instrument.
        /// </summary>
        [Fact]
        public void CalibrationGroupValidatesTheEutPackage()
        {
            Host.KeepingEutSettings(() =>
            {
                Plan plan = Host.NewPlan("MT8852B.Calibration");
                TaskFactory calibration = plan.Find("MT8852B.Calibration").Factory;
                Assert.False(calibration.CreateValidationObject().Validate());
                Host.Instrument(plan).MT8852BConfig.DUTControlData = Host.RegisterEut();
                Assert.True(calibration.CreateValidationObject().Validate());
            });
        }

        /// <summary>
        /// Saves a plan with the package selected, reloads it as a new session would, then runs
        /// vendor calibration through the package.
        /// </summary>
        [Fact]
        public void VendorSpecificCalibrationRunsThroughTheEutPackage()
        {
            Host.KeepingEutSettings(() =>
            {
                // added to a reopened plan whose instrument has the EUT package selected
                const string vendor = "MT8852B.Calibration.Vendor Specific";
                Plan saved = Host.NewPlan("MT8852B.Calibration");
                Host.Instrument(saved).MT8852BConfig.DUTControlData = Host.RegisterEut();
                string file = Path.Combine(Host.Temp, Guid.NewGuid().ToString("N") + ".bin");
                saved.Save(file);
                // Disposing the shared instance makes the load below build its own instrument from
                // the file.
                PlugInEntry.InstrumentInstance.Dispose(); // as in a new host session
                Plan plan = Plan.Load(file);
                plan.Add(Host.Entry, vendor).Factory.Enable = true;
                MT8852B mt = Host.Instrument(plan);
                bool ran;
                string log;
                Runner runner;
                List<string> sent = RunSending(plan, out ran, out log, out runner);
                Assert.True(ran, log);
                // Switches to CW measurement, reads power and frequency offset, then returns to
                // script mode.
                Host.InOrder(sent, "OPMD?", "OPMD CWMEAS", "CWRESULT POWER", "CWRESULT FREQOFF", "OPMD SCRIPT");
                // The data file's replies 7.40e+000 and -7.13e+004 reach the package as 7.4 and
                // -71300.
                Assert.Equal(new[] { "power channel=0 result=7.4", "frequency channel=39 result=-71300", "complete" },
                    File.ReadAllLines(mt.MT8852BConfig.DUTControlData.DLL_Info.SPath + ".results"));
                Assert.Equal(ResultType.PASS, ((IResultData)plan.Find(vendor).Factory.CreateResultObject(null)).Status);
                string report = File.ReadAllText(runner.Reports.Single());
                Assert.Contains("Chipset Vendor Defined Calibration", report);
                Assert.Contains("<FONT size=2>PASS</FONT>", report);
                // the report's status cell shows the stored result the host hands back
                Assert.Contains("<FONT size=2>FATAL</FONT>", plan.Find(vendor).Factory.CreateResultObject(ResultType.FATAL).GenerateReport(Host.Temp, false));
            });
        }

        /// <summary>The plug-in reads the switch from its own command line, so the example host runs
        /// in a process of its own, with its own data folder. With the switch the first run stores the
        /// instrument's serial and still writes the Bluetooth config (here a manual EUT address); the
        /// second, seeing the same serial, writes neither.</summary>
        [Fact]
        public void OptimizeSwitchSkipsConfigWritesAndKeepsTheSerial()
        {
            // Each run gets its own folder for plan, output and the plug-in's settings.
            string folder = Path.Combine(Host.Temp, "optimize-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Plan plan = Host.NewPlan(OP);
            Host.Instrument(plan).BluetoothConfig.AddressSource = AddressSource.Manual;
            Host.Instrument(plan).BluetoothConfig.EUTBluetoothAddress = "0A0B0C0D0E0F";
            plan.Save(Path.Combine(folder, "plan.bin"));
            string data = Host.DataFile(new[] { "XResult OP,HopOffL" });
            Func<string> run = () =>
            {
                // relative paths: the example host leaves every argument starting with '/' to the plug-in
                var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example.exe") +
                    "\" --plan plan.bin run out /OPTIMIZE_CMD_SEQ")
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = folder };
                // Pointing the data home at the folder puts the plug-in's settings file under
                // folder/CombiTest, where cps looks for it.
                start.EnvironmentVariables["XDG_DATA_HOME"] = folder;
                start.EnvironmentVariables[Host.DataVariable] = data;
                using (Process process = Process.Start(start))
                {
                    // Reading all output before WaitForExit keeps a full output pipe from blocking
                    // the child process.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return output;
                }
            };
            string cps = Path.Combine(folder, "CombiTest", "MT8852BPlugIn.cps");
            string first = run();
            Assert.Contains("Connection made to EUT: 0x0A0B0C0D0E0F", first);
            Assert.Contains("<Mt8852BSerial>000001</Mt8852BSerial>", File.ReadAllText(cps));
            // Backdating the file lets the year check at the end show that the second run did not
            // write it again.
            File.SetLastWriteTime(cps, new DateTime(2000, 1, 1));
            // the same serial: the new (stand-in) instrument is not reset nor sent the EUT address
            string second = run();
            Assert.Contains(OP + ": result Passed", second);
            // The second run did not send the manual address, so the EUT reported is the
            // instrument's default one.
            Assert.Contains("Connection made to EUT: 0x001122334455", second);
            Assert.Equal(2000, File.GetLastWriteTime(cps).Year);
        }
    }
}
