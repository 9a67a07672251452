/*
 * xUnit tests that check parsing, option and firmware gates, error status, start-up, validation,
 * settings storage and culture handling against the plug-in's real classes. Most tests drive the
 * instrument through TableComms, whose static Replies table maps a command to its canned answer
 * and whose Log records what was sent. Because Replies and Log are static and shared, a test that
 * fills them clears them again, or clears them before use, so one test's replies cannot leak into
 * the next. Whole runs go through Host, which builds plans, runs them and collects the commands
 * sent, with the data file passed via Host.WithEnv.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using MT8852BPlugIn.DutCtrl.Support;
using MT8852BPlugIn.DutCtrl.Support.DUT_Ctrl;
using MT8852BPlugIn.Example;
using MT8852BPlugIn.GPIBComms;
using MT8852BPlugIn.InstrSystem;
using MT8852BPlugIn.Script;
using MT8852BPlugIn.Standards;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using Xunit;
using BR = MT8852BPlugIn.Standards.BasicRate;
using EDR = MT8852BPlugIn.Standards.EnhancedDataRate;
using LE = MT8852BPlugIn.Standards.LowEnergy;

namespace MT8852BPlugIn.Tests
{
    /// <summary>The rules the jobs rest on: reply parsing, options and firmware gates, error status,
    /// start-up, connection time, validation, the EUT settings store, numbers and cultures.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Part-count rules for a results type: Exact needs the exact count, AtLeast takes extra
        /// parts, LastOptional may drop its final field.
        /// </summary>
        private const int Exact = 0, AtLeast = 1, LastOptional = 2;

        /// <summary>
        /// Builds one theory row of results type, full reply and rule; every reply except the
        /// literal LEPRI one is "X" + name + ",HopOffL," followed by Host.Tail for that name.
        /// </summary>
        private static object[] Row(Type results, string name, int rule = Exact)
        {
            string reply = name == "LEPRI" ? "LEPRI,TRUE,Random,1,1,1,1,PASS,PASS" : "X" + name + ",HopOffL," + Host.Tail(name);
            // A LastOptional reply gets ",1" appended, so the row holds the longest form and the
            // test's shortened form is the one missing the optional field.
            return new object[] { results, rule == LastOptional ? reply + ",1" : reply, rule };
        }

        /// <summary>
        /// Twenty rows cover seven basic rate, seven EDR and six LE results types, each paired with
        /// the rule its reply follows.
        /// </summary>
        public static IEnumerable<object[]> Replies()
        {
            return new[]
            {
                Row(typeof(BR.OutputPower.Results), "OP"), Row(typeof(BR.PowerControl.Results), "PC"),
                Row(typeof(BR.EnhancedPowerControl.Results), "EPC"), Row(typeof(BR.InitialCarrier.Results), "IC"),
                Row(typeof(BR.CarrierDrift.Results), "CD", AtLeast), Row(typeof(BR.ModIndex.Results), "MI"),
                Row(typeof(BR.Sensitivity.Results), "SS"), Row(typeof(EDR.RelativeTransmitPower.Results), "ERP", AtLeast),
                Row(typeof(EDR.CarrierFreqAndMod.Results), "ECM", AtLeast), Row(typeof(EDR.DiffPhaseEncoding.Results), "EDP", AtLeast),
                Row(typeof(EDR.Sensitivity.Threshold.Results), "EBS", AtLeast), Row(typeof(EDR.Sensitivity.MaxPower.Results), "EMP", AtLeast),
                Row(typeof(EDR.GuardTime.Results), "EGT", AtLeast), Row(typeof(EDR.SyncSeqAndTrailer.Results), "EST", AtLeast),
                Row(typeof(LE.OutputPower.Results), "LEOP"), Row(typeof(LE.CarrierDrift.Results), "LEICD", LastOptional),
                Row(typeof(LE.ModIndex.Results), "LEMI"), Row(typeof(LE.TxPowerStability.Results), "LEPSBLECTE1US"),
                Row(typeof(LE.Sensitivity.Results), "LESS"), Row(typeof(LE.PERIntegrity.Results), "LEPRI"),
            };
        }

        /// <summary>
        /// Creates the results through its parameterless constructor and parses in place; any
        /// exception from Parse reaches the caller, which the ThrowsAny checks rely on.
        /// </summary>
        private static IBaseStageResult Parse(Type type, string reply)
        {
            object results = Activator.CreateInstance(type);
            ((IParsable)results).Parse(reply);
            return (IBaseStageResult)results;
        }

        [Theory]
        [MemberData(nameof(Replies))]
        public void ResultRepliesParseOnlyWithTheirPartCount(Type type, string reply, int rule)
        {
            // The full reply contains PASS, so it must come out both Valid and Passed.
            IBaseStageResult result = Parse(type, reply);
            Assert.True(result.Valid && result.Passed, reply);
            // simple replies have an exact count; replies of several blocks need at least theirs;
            // LEICD may leave out its last field (initial drift)
            if (rule == AtLeast)
                Assert.True(Parse(type, reply + ",1").Valid);
            else
                Assert.ThrowsAny<Exception>(() => Parse(type, reply + ",1"));
            // Cuts everything from the last comma on, so "a,b,c" becomes "a,b"; for a LastOptional
            // row this removes exactly the appended ",1".
            string shorter = reply.Substring(0, reply.LastIndexOf(','));
            if (rule == LastOptional)
                Assert.True(Parse(type, shorter).Valid);
            else
                Assert.ThrowsAny<Exception>(() => Parse(type, shorter));
            // the verdict field decides Passed
            Assert.False(Parse(type, reply.Replace("PASS", "FAIL")).Passed);
        }

        /// <summary>The plug-in throws on a reply with the wrong part count: the host shows it against
        /// the item, fails the run and still finalises what it started (here the EUT package).</summary>
        [Fact]
        public void AWrongPartCountReachesTheUserAsItsItemsMessage()
        {
            // The body registers an EUT package, so it runs inside KeepingEutSettings.
            Host.KeepingEutSettings(() =>
            {
                string op = Host.TestPath(AbrivatedTestNames.OP);
                Plan plan = Host.NewPlan(op);
                MT8852B mt = Host.Instrument(plan);
                mt.MT8852BConfig.DUTControlData = Host.RegisterEut();
                bool ran = true;
                string log = null;
                // The queued OP reply has seven fields after the equals sign, TRUE, five numbers
                // and PASS, one fewer than the eight-field OP reply parsed in
                // ResultNamesAndNumbersAreReadTheInstrumentsWay.
                string data = Host.DataFile(new[] { "XResult OP,HopOffL" }, "XResult OP,HopOffL = TRUE,1,1,1,1,1,PASS");
                Host.WithEnv(() => Host.Run(plan, out ran, out log), Host.DataVariable, data);
                Assert.False(ran, log);
                // The message is matched verbatim and carries the test's path as a prefix, so its
                // wording must not change.
                Assert.Contains(op + ": Result string does not contain the correct number of comma seperated parts.", log);
                // The package's results file, at its settings path plus ".results", must end with
                // this line, proving it was finalised after the failed run.
                Assert.Equal("bluetooth task finished", File.ReadAllLines(mt.MT8852BConfig.DUTControlData.DLL_Info.SPath + ".results").Last());
            });
        }

        /// <summary>EPC results differ only by their data rate attribute: each row of the report shows it.</summary>
        [Fact]
        public void ReportRowsShowTheirResultsAttributes()
        {
            string epc = Host.TestPath(AbrivatedTestNames.EPC);
            Plan plan = Host.NewPlan(epc);
            bool ran = false;
            string log = null;
            // The data file lists every hop-stage results command of the EPC test, so each data
            // rate gets a row.
            string data = Host.DataFile(Host.TestOf(plan, epc).GetAllHopStagesResultsCommands());
            Runner runner = null;
            // The runner is assigned inside the lambda because Host.WithEnv only takes an action.
            Host.WithEnv(() => runner = Host.Run(plan, out ran, out log), Host.DataVariable, data);
            Assert.True(ran, log);
            // Single fails the test if the run wrote no report or more than one.
            string html = File.ReadAllText(runner.Reports.Single());
            // Each data rate cell must be followed directly by a cell starting Frequency=Low, so
            // the attribute appears on its own row.
            foreach (string rate in new[] { "MBPS1", "MBPS2", "MBPS3" })
                Assert.Matches(@"<tr>\s*<td>" + rate + @"\s*</td>\s*<td>Frequency=Low", html);
        }

        [Fact]
        public void ResultNamesAndNumbersAreReadTheInstrumentsWay()
        {
            // de-DE uses a comma as its decimal mark, so this proves the dot in instrument replies
            // is read culture-independently and the lowercase "hopoffm" still maps to HopOffM.
            InCulture("de-DE", () =>
            {
                var op = (BR.OutputPower.Results)Parse(typeof(BR.OutputPower.Results), "XOP,hopoffm,TRUE,4.12,3.87,4.35,4.01,0,10,PASS");
                // TestAvg comes from the fourth number after TRUE, here 4.01.
                Assert.Equal(4.01, op.TestAvg);
                Assert.Equal(HopStage.HopOffM, op.HopStage);
                Assert.Equal(AbrivatedTestNames.OP, op.TestName);
            });
            // Hz become kHz
            var ic = (BR.InitialCarrier.Results)Parse(typeof(BR.InitialCarrier.Results), "XIC,HopOffL,TRUE,-12500,8200,-21300,0,10,PASS");
            // The first number after TRUE is -12500 Hz, stored as -12500 / 1000 = -12.5 kHz.
            Assert.Equal(-12.5, ic.AverageOffset);
            // an invalid reply is kept out of the test's results, leaving no decision
            IBaseTest test = new BR.OPTest(3);
            test.Initialise();
            // The FALSE validity flag keeps this reply out of the results, so the test holds no
            // decision rather than a fail.
            test.ParseAndAddResult("XOP,HopOffL,FALSE,0,0,0,0,0,0,FAIL");
            Assert.Equal(Rendalor.SELNOVAN.CombiTest.ResultType.NoDecision, test.OverallStatus);
            // A reply named OP handed to the EPC results type is refused even though its tail has
            // EPC's part count.
            Assert.Throws<InvalidOperationException>(() => Parse(typeof(BR.EnhancedPowerControl.Results), "XOP,HopOffL," + Host.Tail("EPC")));
        }

        /// <summary>
        /// Swaps the thread culture for the action and restores it in finally, so a failing
        /// assertion cannot leave later tests in de-DE; an empty name gives the invariant culture.
        /// </summary>
        private static void InCulture(string name, Action action)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try { action(); }
            finally { Thread.CurrentThread.CurrentCulture = saved; }
        }

        /// <summary>
        /// OptionStatus reads OPTSTATUS? while it is built, so the reply must be in the table
        /// first; finally clears it again.
        /// </summary>
        private static OptionStatus Options(string reply)
        {
            TableComms.Replies["OPTSTATUS?"] = reply;
            try { return new OptionStatus(new TableComms(SRQNotifyMethod.Interrupt)); }
            finally { TableComms.Replies.Clear(); }
        }

        [Fact]
        public void OptionCodesDecideTheStandardsAndFeatures()
        {
            // Expectations of each option list follow: 25 and 29 give EDR and LE without basic
            // rate, while 15 alone gives basic rate with AFH and nothing else.
            OptionStatus leOnly = Options("OPTSTATUS,2,25,29");
            Assert.False(leOnly.StandardSupported(StandardType.BasicRate));
            Assert.True(leOnly.StandardSupported(StandardType.EnhancedDataRate) && leOnly.StandardSupported(StandardType.LowEnergy));
            OptionStatus none = Options("OPTSTATUS,1,15");
            Assert.True(none.StandardSupported(StandardType.BasicRate) && none.AdaptiveFrequencyHopping);
            Assert.False(none.StandardSupported(StandardType.EnhancedDataRate) || none.StandardSupported(StandardType.LowEnergy) || none.Bt5Supported);
            Assert.False(Options("OPTSTATUS,1,36").LowEnergyLongRange);
            OptionStatus full = Options("OPTSTATUS,3,61,36,70");
            Assert.True(full.LowEnergyLongRange && !full.LowEnergyLongRangeLimited && full.Bt5Supported);
            Assert.True(Options("OPTSTATUS,1,62").LowEnergyLongRangeLimited);
            Assert.True(Options("OPTSTATUS,1,60").LowEnergy2Mbps);
            Assert.True(Options("OPTSTATUS,1,37").Bt5p1Supported);
            // the count field is trusted; fewer than two fields is refused
            Assert.ThrowsAny<Exception>(() => Options("OPTSTATUS,3,15"));
            // A reply with only its name has fewer than two fields and is refused.
            Assert.Throws<InvalidOperationException>(() => Options("OPTSTATUS"));
        }

        [Fact]
        public void ResultsOfAStandardWithoutItsOptionAreNotRead()
        {
            string edp = Host.TestPath(AbrivatedTestNames.EDP);
            Plan plan = Host.NewPlan(Host.TestPath(AbrivatedTestNames.OP), edp);
            List<string> sent = null;
            bool ran = false;
            string log = null;
            // The options list is supplied through MT8852B_STANDIN_OPTIONS; with 15 and 17 the EDP
            // test is skipped while the run still succeeds.
            Host.WithEnv(() => sent = Host.Sent(() => Host.Run(plan, out ran, out log)),
                Host.DataVariable, Host.DataFile(new[] { "XResult OP,HopOffL", "XResult EDP,HopOffL,1" }), "MT8852B_STANDIN_OPTIONS", "15,17");
            Assert.True(ran, log);
            Assert.Contains("XResult OP,HopOffL", sent);
            // No EDP results request, EDP configuration or EDR status query may go out when the
            // option is missing.
            Assert.DoesNotContain(sent, c => c.StartsWith("XResult EDP") || c.StartsWith("EDPCFG") || c.Contains("EDRTSTS"));
            // The skipped test is left without a decision.
            Assert.Equal(Rendalor.SELNOVAN.CombiTest.ResultType.NoDecision, Host.TestOf(plan, edp).OverallStatus);
        }

        /// <summary>Initialises a new instrument over the table comms driver.</summary>
        private static MT8852B StartWithTable(string idn, string sterr = "ALL TESTS PASSED", string options = "OPTSTATUS,3,15,25,27", bool starts = true)
        {
            Plan plan = Host.NewPlan();
            MT8852B mt = Host.Instrument(plan);
            // Points the instrument at TableComms so every query is answered from the static
            // table.
            mt.MT8852BConfig.GPIBCommsController = new GPIBCommsInfo(typeof(TableComms));
            // Clears replies left by earlier tests so only the ones set here answer.
            TableComms.Replies.Clear();
            TableComms.Replies["*IDN?"] = idn;
            TableComms.Replies["STERR"] = sterr;
            TableComms.Replies["OPTSTATUS?"] = options;
            // Initialize must return the expected start result; a throwing start never reaches the
            // return.
            Assert.Equal(starts, mt.Initialize(new RunSettings()));
            return mt;
        }

        [Fact]
        public void FirmwareVersionGatesTheStartAndTheNewerTests()
        {
            // 4.15.999 is below the lowest accepted firmware, and Initialize throws rather than
            // returning false.
            Assert.Throws<InvalidOperationException>(() => StartWithTable("X,MT8852B,1,4.15.999"));
            MT8852B old = StartWithTable("X,MT8852B,1,4.16.000");
            // 4.16.000 starts, but the EGT and ESST tests need newer firmware.
            Assert.False(old.FirmwareVersionSupportsTest(new EDR.EGTTest(3)));
            Assert.False(old.FirmwareVersionSupportsTest(new EDR.ESSTTest(3)));
            Assert.False(old.FirmwareVersionSupportsTest(new LE.LEPSTest(3))); // no option 37
            Assert.True(old.FirmwareVersionSupportsTest(new BR.OPTest(3)));
            // 5.00.011 with option 37 enables both the newer EDR tests and LEPS, yet not BLR
            // transmit power for LESS.
            MT8852B newer = StartWithTable("X,MT8852B,1,5.00.011", options: "OPTSTATUS,1,37");
            Assert.True(newer.FirmwareVersionSupportsTest(new EDR.EGTTest(3)) && newer.FirmwareVersionSupportsTest(new LE.LEPSTest(3)));
            Assert.False(newer.FirmwareVersionSupportsBlrTxPower(new LE.LESSTest(3)));
            // Version comparison: 6.0.0 is above 5.0.19.
            Assert.True(StartWithTable("X,MT8852B,1,6.0.0").CheckMinVersion(new Version(5, 0, 19)));
        }

        [Fact]
        public void StartUpFailsOnErrorsAnAbsentInstrumentOrNoBus()
        {
            // STERR lists two errors; start-up fails and the last one, RF FAIL, becomes the
            // message with Fail severity.
            MT8852B failing = StartWithTable("X,MT8852B,1,5.00.019", "DSP FAIL,RF FAIL", starts: false);
            Assert.Equal("RF FAIL", failing.LastMessage.Message);
            Assert.Equal(Rendalor.SELNOVAN.CombiTest.Diagnostics.Severity.Fail, failing.LastMessage.Severity);
            // ENGRELEASE is accepted as a passing self-test result.
            StartWithTable("X,MT8852B,1,5.00.019", "ENGRELEASE");

            // This instrument keeps its default comms driver, so the address and data setting
            // decide whether it is found.
            MT8852B mt = Host.Instrument(Host.NewPlan());
            mt.MT8852BConfig.GPIBAddress.Value = 5;
            Assert.False(mt.Initialize(new RunSettings()));
            Assert.Equal("Can't Find MT8852B on GPIB Address: 5", mt.LastMessage.Message);
            mt.MT8852BConfig.GPIBAddress.Value = 27;
            // The data variable points at a file that does not exist, so no device is listed.
            Host.WithEnv(() => Assert.False(mt.Initialize(new RunSettings())), Host.DataVariable, Path.Combine(Host.Temp, "none.txt"));
            Assert.StartsWith("No GPIB Devices found", mt.LastMessage.Message);
            // Outside WithEnv the same instance starts at address 27, so a failed Initialize can
            // be retried.
            Assert.True(mt.Initialize(new RunSettings()));
        }

        [Fact]
        public void ConnectionTimeComesFromTheInstrumentOnlyWithAfh()
        {
            // GetConnectionTime is non-public, so it is reached by reflection and receives the
            // stopwatch to fall back on.
            MethodInfo get = typeof(MT8852B).GetMethod("GetConnectionTime", BindingFlags.NonPublic | BindingFlags.Instance);
            Stopwatch watch = Stopwatch.StartNew();
            Thread.Sleep(30);
            watch.Stop();
            MT8852B afh = StartWithTable("X,MT8852B,1,5.00.019");
            // A reply starting with 1 gives the instrument's 850 ms, and the trailing newline is
            // tolerated.
            TableComms.Replies["CONTIME?"] = "CONTIME,1,850\n";
            get.Invoke(afh, new object[] { watch });
            Assert.Equal(850, afh.ConnectionTime.TotalMilliseconds);
            // With 0 in the first field the instrument value is ignored and the stopwatch's
            // elapsed time is used.
            TableComms.Replies["CONTIME?"] = "CONTIME,0,850";
            get.Invoke(afh, new object[] { watch });
            Assert.Equal(watch.ElapsedMilliseconds, afh.ConnectionTime.TotalMilliseconds);
            TableComms.Replies["CONTIME?"] = " ";
            // Reflection wraps the method's exception in TargetInvocationException, so its inner
            // exception is checked.
            Assert.IsType<InvalidOperationException>(Assert.Throws<TargetInvocationException>(() => get.Invoke(afh, new object[] { watch })).InnerException);

            // Without the AFH code the stopwatch time is used and CONTIME? is never asked.
            MT8852B noAfh = StartWithTable("X,MT8852B,1,5.00.019", options: "OPTSTATUS,1,25");
            // Clearing the log limits the check to this one call.
            TableComms.Log.Clear();
            get.Invoke(noAfh, new object[] { watch });
            Assert.Equal(watch.ElapsedMilliseconds, noAfh.ConnectionTime.TotalMilliseconds);
            Assert.DoesNotContain("CONTIME?", TableComms.Log);
        }

        [Fact]
        public void ErrorStatusReadsBothLayoutsAndNeedsFiveFields()
        {
            // A B CC DD E F1 F2(EUT hardware) G HH(decimal) I JJ(decimal)
            var status = new MT8852BErrorStatus("1" + "0" + "1D" + "5A" + "0" + "0" + "1" + "0" + "10" + "1" + "04", "", "", "", "");
            Assert.True(status.ConnectionAlreadyExists && !status.RequestFailed && status.NoEutBTAddress);
            // CC is read as hex, so "1D" is 0x1D.
            Assert.Equal(0x1D, status.EutHciError);
            Assert.Equal("No test control End event", status.InternalHciErrorMessage);
            // HH is decimal, so "10" selects Invalid Payload, shown as 0xA in the run-task message
            // below.
            Assert.Equal("Invalid Payload", status.DSPStatusMessage);
            Assert.Equal(HCICommStatus.PagingTimeout, status.HciCommStatus);
            // 14 characters: no EUT hardware flag, so the later fields sit one place left
            var shortStatus = new MT8852BErrorStatus("00000000" + "1" + "08" + "0" + "02", "", "", "", "");
            Assert.True(shortStatus.RequestFailed);
            Assert.Equal("Signal Over Range", shortStatus.DSPStatusMessage);
            Assert.Equal(HCICommStatus.NoConnection, shortStatus.HciCommStatus);

            var comms = new TableComms(SRQNotifyMethod.Interrupt);
            // Fifteen status characters and four separators split into five fields; the last is
            // the GPIB execution error, newline trimmed.
            TableComms.Replies["ERRLST"] = "000000000000000!!!!SCPTSEL 11\n";
            Assert.Equal("SCPTSEL 11", CommsHelp.ErrorStatus(comms).GPIBExecutionError);
            // Two separators give three fields, and reading the fifth runs past the end.
            TableComms.Replies["ERRLST"] = "000000000000000!!";
            Assert.Throws<IndexOutOfRangeException>(() => CommsHelp.ErrorStatus(comms));
            TableComms.Replies["ERRLST"] = " ";
            Assert.Throws<InvalidOperationException>(() => CommsHelp.ErrorStatus(comms));

            // after a run, a DSP error alone fails the script and is reported
            MT8852B mt = StartWithTable("X,MT8852B,1,5.00.019");
            // ScriptRunTask is not public, so it is built and its CheckErrorStatus called through
            // reflection, with the instrument and a script number.
            Type runType = typeof(MT8852B).Assembly.GetType("MT8852BPlugIn.Run.ScriptRunTask");
            var run = (IDiagnostics)Activator.CreateInstance(runType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { mt, 3 }, null);
            MethodInfo check = runType.GetMethod("CheckErrorStatus", BindingFlags.NonPublic | BindingFlags.Instance);
            // Short layout with zero flags and DSP field "10": the DSP error alone fails the
            // check.
            TableComms.Replies["ERRLST"] = "00000000" + "0" + "10" + "0" + "00" + "!!!!";
            Assert.False((bool)check.Invoke(run, null));
            Assert.Equal("DSP error: 0xA Invalid Payload", run.LastMessage.Message);
            // With the table emptied, the same check passes.
            TableComms.Replies.Clear();
            Assert.True((bool)check.Invoke(run, null));
        }

        /// <summary>
        /// Builds an EUT entry with the given description and validity, pointing at Host.EutPackage
        /// with EUT control on.
        /// </summary>
        private static DUT_Ctrl_DLL_Data_Struct Eut(string description, bool valid)
        {
            var data = new DUT_Ctrl_DLL_Data_Struct();
            data.DLL_Info.Desc = description;
            data.DLL_Info.Valid = valid;
            data.DLL_Info.Path = Host.EutPackage;
            data.DUT_Support.Val_Eut_Control = true;
            return data;
        }

        [Fact]
        public void ValidateChecksTheAddressSourceAndTheEutPackage()
        {
            Host.KeepingEutSettings(() =>
            {
                Plan plan = Host.NewPlan(Host.TestPath(AbrivatedTestNames.LESS));
                MT8852B mt = Host.Instrument(plan);
                // The default address source does not validate for the LESS plan; USB does.
                Assert.False(mt.Validate());
                mt.BluetoothConfig.AddressSource = AddressSource.USB;
                Assert.True(mt.Validate());

                // Each entry must fail validation with its own message: an empty description and
                // "No EUT Control" both count as no EUT.
                var cases = new Dictionary<DUT_Ctrl_DLL_Data_Struct, string>
                {
                    { Eut("", true), "no EUT is selected" },
                    { Eut("No EUT Control", true), "no EUT is selected" },
                    { Eut("Package", false), "'Package' is not valid" },
                    { Eut("Package", true), "'Package' is not registered" },
                };
                foreach (var pair in cases)
                {
                    mt.MT8852BConfig.DUTControlData = pair.Key;
                    Assert.False(mt.Validate());
                    Assert.Contains(pair.Value, mt.ValidationMessage);
                }
                // Only an entry that is valid and registered passes with EUT control on.
                mt.MT8852BConfig.DUTControlData = Host.RegisterEut();
                Assert.True(mt.Validate());
                mt.MT8852BConfig.DUTControlData.DUT_Support.Val_Eut_Control = false;
                mt.MT8852BConfig.DUTControlData = Eut("Package", false);
                // With EUT control off, even an invalid package passes.
                mt.MT8852BConfig.DUTControlData.DUT_Support.Val_Eut_Control = false;
                Assert.True(mt.Validate());
            });
        }

        [Fact]
        public void EutSettingsStoreKeepsItsEntriesAcrossSaveAndLoad()
        {
            Host.KeepingEutSettings(() =>
            {
                DUT_Ctrl_DLL_Data_Struct entry = Eut("Package", true);
                entry.DLL_Info.PNum = "P-1";
                // SPath is a fixed path, so the round trip checks it comes back unchanged.
                entry.DLL_Info.SPath = "/tmp/settings.txt";
                entry.DUT_Support.Cal_Vendor_Specific = true;
                SettingsStore store = new SettingsStore();
                store.AddDUTControlDLL(entry);
                Assert.True(store.SaveSettings());

                SettingsStore loaded = new SettingsStore();
                loaded.LoadSettings();
                // The saved entry comes back at index 1, behind the first entry the store holds.
                DUT_Ctrl_DLL_Data_Struct back = loaded.Settings.DUT_Ctrl_DLL_Data[1];
                Assert.Equal(new object[] { "Package", "P-1", Host.EutPackage, "/tmp/settings.txt", true, true, true },
                    new object[] { back.DLL_Info.Desc, back.DLL_Info.PNum, back.DLL_Info.Path, back.DLL_Info.SPath, back.DLL_Info.Valid,
                        back.DUT_Support.Cal_Vendor_Specific, back.DUT_Support.Val_Eut_Control });
                Assert.Equal(1, loaded.SearchForDUTControlDLL(entry.DLL_Info));
                entry.DLL_Info.Path = "/elsewhere.dll";
                // Changing only the path stops the search from matching, so the path takes part in
                // the lookup.
                Assert.Equal(-1, loaded.SearchForDUTControlDLL(entry.DLL_Info));

                // An unreadable settings file next to the executable makes loading fall back to a
                // single "No EUT Control" entry.
                File.WriteAllText(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\DUTSettings.52B", "<broken");
                loaded.LoadSettings();
                Assert.Equal("No EUT Control", loaded.Settings.DUT_Ctrl_DLL_Data.Single().DLL_Info.Desc);
            });
        }

        [Fact]
        public void NumbersRefuseValuesOutOfRangeAndKeepTheirValue()
        {
            var config = new InstrSystem.Config();
            // The address range stops below 31 and above 0; a refused value leaves the default 27
            // in place.
            Assert.Throws<ArgumentOutOfRangeException>(() => config.GPIBAddress.Parse("31"));
            Assert.Throws<ArgumentOutOfRangeException>(() => config.GPIBAddress.Value = 0);
            Assert.Equal(27, config.GPIBAddress.Value);
            config.GPIBAddress.Parse("30");
            // The command string is the command name, a comma and the value.
            Assert.Equal("GPIB,30", config.GPIBAddress.ToCommandString());
            // Name, command, default -40.5, range -90 to 0, format and unit; 0.5 is above the
            // maximum.
            var power = new Number<double>("Power", "TXPWR", -40.5, -90, 0, "0.0", Units.Power.dBm());
            Assert.Throws<ArgumentOutOfRangeException>(() => power.Parse("0.5"));
            // Under de-DE the command still uses a dot, giving "TXPWR,-40.5".
            InCulture("de-DE", () => Assert.Equal("TXPWR,-40.5", power.ToCommandString()));
        }

        /// <summary>
        /// What the plug-in sends to the instrument, and how it reads the CW measurement for the EUT
        /// package, must not depend on the machine's culture: a run of script 3 with every test and a
        /// path-loss table entry sends the same commands under de-DE as under the invariant culture.
        /// </summary>
        [Fact]
        public void CommandsAndReadingsAreTheSameInEveryCulture()
        {
            var runs = new List<List<string>>();
            // "" gives the invariant culture, so the first run is the reference for the de-DE run.
            foreach (string culture in new[] { "", "de-DE" })
            {
                // The plan holds every test name, so every test's commands are compared.
                Plan plan = Host.NewPlan(Enum.GetValues(typeof(AbrivatedTestNames)).Cast<AbrivatedTestNames>().Select(n => Host.TestPath(n)).ToArray());
                MT8852B mt = Host.Instrument(plan);
                mt.BluetoothConfig.AddressSource = AddressSource.RS232;
                mt.PathLossTable(0).Add(new PathOffset(2440, -1.5));
                mt[2].PowerConfig.PowerLevelAtEUT.Value = -40.5;
                bool ran = false;
                string log = null;
                InCulture(culture, () => runs.Add(Host.Sent(() => Host.Run(plan, out ran, out log))
                    .Where(c => !c.StartsWith("*") && c != "DISCONNECT").ToList()));
                Assert.True(ran, log);
            }
            // The two differences are disjoint, so they are equal only when both are empty: the
            // same distinct commands, ignoring order and repeats.
            Assert.Equal(runs[0].Except(runs[1]), runs[1].Except(runs[0]));

            MT8852B cw = StartWithTable("X,MT8852B,1,5.00.019");
            // The instrument answers in exponent form, which must read as 7.4 under de-DE.
            TableComms.Replies["CWRESULT POWER"] = "7.40e+000";
            var read = typeof(InstrSystem.CWMeas).GetMethod("ReadPower", BindingFlags.NonPublic | BindingFlags.Instance);
            // Invoke writes the method's out value back into this one-element array.
            var power = new object[1];
            InCulture("de-DE", () =>
            {
                TableComms.Log.Clear();
                cw.CWMeas.SetConfig(39, 0, 500);
                read.Invoke(cw.CWMeas, power);
            });
            // The third setting, 500, is sent as 0.5, with a dot under de-DE.
            Assert.Equal("CWMEAS CHAN, 39, 0.5", TableComms.Log.First());
            Assert.Equal(7.4f, (float)power[0]);
        }
    }
}
