/*
 * Builds an HTML report for one script run of Bluetooth tests. Each stored test result is
 * serialized to XML and run through an XSL stylesheet from the MT8852BReports folder under the
 * application base directory. A single ScriptResult holds the run's identity, timing, device
 * address, serial id and the test results added over time. GenerateReport first renders a header
 * from this object's own WriteXml output, then groups each test's HTML fragment by standard type
 * and writes one heading per type. Low Energy tests are split so each LE packet type, and for
 * power stability each slot duration too, gets its own fragment built from a filtered XML view of
 * the test, and with failuresOnly set, tests that passed produce no fragment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;
using Rendalor.SELNOVAN.CombiTest;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using MT8852BPlugIn.Standards;
using CarrierDrift = MT8852BPlugIn.Standards.LowEnergy.CarrierDrift;
using ModIndex = MT8852BPlugIn.Standards.LowEnergy.ModIndex;
using OutputPower = MT8852BPlugIn.Standards.LowEnergy.OutputPower;
using PERIntegrity = MT8852BPlugIn.Standards.LowEnergy.PERIntegrity;
using Sensitivity = MT8852BPlugIn.Standards.LowEnergy.Sensitivity;
using TxPowerStability = MT8852BPlugIn.Standards.LowEnergy.TxPowerStability;


namespace MT8852BPlugIn.Script
{
    /// <summary>
    /// Implements the result interfaces and IXmlSerializable so the run header can be written as
    /// XML; every member reads or changes the one ScriptResult it wraps.
    /// </summary>
    [Serializable]
    public class ScriptReportGenerator : IResult, IResultData, IXmlSerializable
    {
        /// <summary>
        /// The only state of the generator: set by a constructor, filled through AddTestResult,
        /// then read by GenerateReport, the properties and WriteXml.
        /// </summary>
        ScriptResult scriptResult;

        /// <summary>
        /// Starts a ScriptResult for the given script number, run timing, identity, device address
        /// and serial id; ScriptResult takes the script number first, an argument order different
        /// from this constructor's.
        /// </summary>
        public ScriptReportGenerator(Identity identity, string eutBTAddress, string eutSerialId, TimeSpan elapsedTime, TimeSpan connectionTime, int scriptNumber)
        {
            scriptResult = new ScriptResult(scriptNumber, elapsedTime, connectionTime, identity, eutBTAddress, eutSerialId);
        }

        /// <summary>
        /// Same as the constructor above but also records an Rx/Tx setting range, which WriteXml
        /// prints in place of N/A when it is not null.
        /// </summary>
        public ScriptReportGenerator(Identity identity, string eutBTAddress, string eutSerialId, TimeSpan elapsedTime, TimeSpan connectionTime, int scriptNumber, string rxTxSettingRange)
        {
            scriptResult = new ScriptResult(scriptNumber, elapsedTime, connectionTime, identity, eutBTAddress, eutSerialId, rxTxSettingRange);
        }

        /// <summary>
        /// Wraps a ScriptResult built elsewhere, so reports reflect whatever that object already
        /// holds.
        /// </summary>
        public ScriptReportGenerator(ScriptResult scriptResult)
        {
            this.scriptResult = scriptResult;
        }

        /// <summary>
        /// Appends one test result. GenerateReport later treats each entry as both IXmlSerializable
        /// and IBaseResult, and an entry whose TestName is an LE test must also be the matching
        /// TestResultPackage type for the casts in the LE methods.
        /// </summary>
        public void AddTestResult(object testResult)
        {
            scriptResult.Add(testResult);
        }

        /// <summary>
        /// Returns a new, empty collection on every call; this generator reports no device ids.
        /// </summary>
        public Collection<string> DeviceIds
        {
            get { return new Collection<string>(); }
        }

        public void DisplayResult()
        {
        }

        /// <summary>
        /// Returns the whole report as one HTML string: the header first, then, for each standard
        /// type found among the tests, a heading followed by that type's fragments or a placeholder
        /// line.
        /// </summary>
        public string GenerateReport(string reportFolderPath, bool failuresOnly)
        {
            StringWriter returnString = new StringWriter(CultureInfo.CurrentCulture);
            // The header is rendered before any test is looked at, so an exception while loading
            // Header.xsl ends the call before any test fragment is built.
            returnString.Write(HTMLHeader());

            //first sort the results for each standard type
            Dictionary<StandardType, Collection<string>> standardResults =
                new Dictionary<StandardType, Collection<string>>();
            // Each test's standard type becomes a key even if the test yields no fragment, so its
            // heading still appears; e.g. with failuresOnly set and every LE test passing, the
            // LowEnergy heading is written followed by 'No results to show.'
            foreach (IXmlSerializable test in scriptResult.TestResults)
            {
                // Relies on every test also implementing IBaseResult; its TestName selects the
                // standard type here and, further on, the stylesheet file and the LE cast.
                IBaseResult BRT;
                StandardType standardType;
                BRT = test as IBaseResult;
                standardType = BRT.TestName.GetStandardType();
                //add all standard types
                if(standardResults.ContainsKey(standardType) == false)
                    standardResults.Add(standardType, new Collection<string>());

                //Handling LE: Generate report for every LePacketType
                if (StandardType.LowEnergy == standardType)
                {
                    // An LE test may add several fragments, one per packet type (and per slot
                    // duration for power stability), straight into the LowEnergy list.
                    GenerateReportLE(test, failuresOnly, standardResults);
                }
                else
                {
                    // An empty string means the test was skipped by failuresOnly; a missing
                    // stylesheet still yields a non-empty error line, so that line is kept.
                    String reportForTest = SerializeTestResult(test, failuresOnly);
                    //we don't want to add blank reports
                    if (!string.IsNullOrEmpty(reportForTest))
                        standardResults[standardType].Add(reportForTest);
                }
            }

            //now write it all to the report
            // Remember, the key here acts like a foreign key as all
            // results under a standard-heading have the same standard type
            foreach (KeyValuePair<StandardType, Collection<string>> typeOfResult in standardResults)
            {
                //first header
                returnString.WriteLine(StandardTestHeader(typeOfResult.Key.ToString().Seperate()));

                //next content
                if (typeOfResult.Value.Count > 0)
                {
                    // The line break goes in only when there is content; otherwise one of two
                    // placeholder lines is written, worded by whether passing tests were being
                    // filtered out.
                    returnString.Write("<br />");
                    foreach (string report in typeOfResult.Value)
                        returnString.Write(report);
                }
                else if (failuresOnly)
                    returnString.Write("<I>No results to show.</I><br /><br />");
                else
                    returnString.Write("No test results found.<br /><br />");
            }

            // The text is copied out before the writer is closed.
            string output = returnString.ToString();
            returnString.Close();
            return output;
        }

        //LE separate report generation
        public bool GenerateReportLE(IXmlSerializable test, bool failuresOnly, Dictionary<StandardType, Collection<string>> standardResults)
        {

            //tested LeDBMCSParamsCCM_LLChnlSel # for each LePacketType, exclude LePacketType.Max
            foreach (LEPacketType lePacketType in Enum.GetValues(typeof(LEPacketType)))
            {
                // Walks LEPacketType values in the order Enum.GetValues returns them (sorted by
                // value) and stops at Max, so values above Max are never reported. For every test
                // except power stability, a packet type gets one fragment when at least one
                // result, under any hop mode, names that type in its first part. Example: an
                // output power test whose results decode to LE1Mbps and LE2Mbps yields two
                // fragments, in that enum order.
                if (LEPacketType.Max == lePacketType)
                    break;
                //flag for each LePacketType and SlotDuration
                //1Mbps and 2Mbps only, init value here followed by special
                bool lePtResultExist = false;

                //No report generation for LESO since it is not part of test yet
                IBaseResult BRT;
                // The test is re-read for every packet type; its TestName decides which
                // TestResultPackage type it must be, and the explicit casts below throw
                // InvalidCastException on a mismatch.
                BRT = test as IBaseResult;
                switch (BRT.TestName)
                {
                    // This case and the next five (CarrierDrift, ModIndex, Sensitivity,
                    // PERIntegrity, MaxPower) share one pattern: cast, scan every result under
                    // every hop mode, and set the flag on a packet-type match.
                    case AbrivatedTestNames.LEOP:
                        MT8852BPlugIn.Standards.TestResultPackage<OutputPower.Config, OutputPower.Limits, OutputPower.Results> testResultOp;
                        testResultOp = (TestResultPackage<OutputPower.Config, OutputPower.Limits, OutputPower.Results>)BRT;
                        // Results are grouped by HopMode; the packet type is decoded from the name
                        // in each result's first part.
                        Dictionary<HopMode, Collection<OutputPower.Results>> resultsOp = testResultOp.Results;

                        foreach (var results in resultsOp)
                        {
                            // Empty hop-mode lists are skipped; the scan does not stop at the
                            // first match, so the flag only records whether any result matched.
                            if (results.Value.Count > 0)
                            {
                                foreach (OutputPower.Results result in results.Value)
                                {
                                    //Get LePacketType from TestName, as for example is: "LEOP-HopMode.LE2Mbps_ACL-HopTestFreq.First ::LE2Mbps_ACL";
                                    if (lePacketType == result.Parts[0].GetLePacketTypeFromResultName())
                                        lePtResultExist = true;
                                }
                            }
                        }
                        break;
                    case AbrivatedTestNames.LEICD:
                        MT8852BPlugIn.Standards.TestResultPackage<CarrierDrift.Config, CarrierDrift.Limits, CarrierDrift.Results> testResultCd;
                        testResultCd = (TestResultPackage<CarrierDrift.Config, CarrierDrift.Limits, CarrierDrift.Results>)BRT;
                        Dictionary<HopMode, Collection<CarrierDrift.Results>> resultsCd = testResultCd.Results;

                        foreach (var results in resultsCd)
                        {
                            if (results.Value.Count > 0)
                            {
                                foreach (CarrierDrift.Results result in results.Value)
                                {
                                    //Get LePacketType from TestName, as for example is: "LEOP-HopMode.LE2Mbps_ACL-HopTestFreq.First ::LE2Mbps_ACL";
                                    if (lePacketType == result.Parts[0].GetLePacketTypeFromResultName())
                                        lePtResultExist = true;
                                }
                            }
                        }
                        break;
                    case AbrivatedTestNames.LEMI:
                        MT8852BPlugIn.Standards.TestResultPackage<ModIndex.Config, ModIndex.Limits, ModIndex.Results> testResultMi;
                        testResultMi = (TestResultPackage<ModIndex.Config, ModIndex.Limits, ModIndex.Results>)BRT;
                        Dictionary<HopMode, Collection<ModIndex.Results>> resultsMi = testResultMi.Results;

                        foreach (var results in resultsMi)
                        {
                            if (results.Value.Count > 0)
                            {
                                foreach (ModIndex.Results result in results.Value)
                                {
                                    //Get LePacketType from TestName, as for example is: "LEOP-HopMode.LE2Mbps_ACL-HopTestFreq.First ::LE2Mbps_ACL";
                                    if (lePacketType == result.Parts[0].GetLePacketTypeFromResultName())
                                        lePtResultExist = true;
                                }
                            }
                        }
                        break;
                    case AbrivatedTestNames.LESS:
                        MT8852BPlugIn.Standards.TestResultPackage<Sensitivity.Sensitivity.Config, Sensitivity.Limits, Sensitivity.Results> testResultSs;
                        testResultSs = (TestResultPackage<Sensitivity.Sensitivity.Config, Sensitivity.Limits, Sensitivity.Results>)BRT;
                        Dictionary<HopMode, Collection<Sensitivity.Results>> resultsSs = testResultSs.Results;

                        foreach (var results in resultsSs)
                        {
                            if (results.Value.Count > 0)
                            {
                                foreach (Sensitivity.Results result in results.Value)
                                {
                                    //Get LePacketType from TestName, as for example is: "LEOP-HopMode.LE2Mbps_ACL-HopTestFreq.First ::LE2Mbps_ACL";
                                    if (lePacketType == result.Parts[0].GetLePacketTypeFromResultName())
                                        lePtResultExist = true;
                                }
                            }
                        }
                        break;
                    case AbrivatedTestNames.LEPRI:
                        MT8852BPlugIn.Standards.TestResultPackage<PERIntegrity.Config, PERIntegrity.Limits, PERIntegrity.Results> testResultPri;
                        testResultPri = (TestResultPackage<PERIntegrity.Config, PERIntegrity.Limits, PERIntegrity.Results>)BRT;
                        Dictionary<HopMode, Collection<PERIntegrity.Results>> resultsPRI = testResultPri.Results;

                        foreach (var results in resultsPRI)
                        {
                            if (results.Value.Count > 0)
                            {
                                foreach (PERIntegrity.Results result in results.Value)
                                {
                                    //Get LePacketType from TestName, as for example is: "LEOP-HopMode.LE2Mbps_ACL-HopTestFreq.First ::LE2Mbps_ACL";
                                    if (lePacketType == result.Parts[0].GetLePacketTypeFromResultName())
                                        lePtResultExist = true;
                                }
                            }
                        }
                        break;
                    // Max power shares Sensitivity.Limits and Sensitivity.Results with the
                    // sensitivity case and differs only in its Config type.
                    case AbrivatedTestNames.LEMP:
                        MT8852BPlugIn.Standards.TestResultPackage<Sensitivity.MaxPower.Config, Sensitivity.Limits, Sensitivity.Results> testResultSmp;
                        testResultSmp = (TestResultPackage<Sensitivity.MaxPower.Config, Sensitivity.Limits, Sensitivity.Results>)BRT;
                        Dictionary<HopMode, Collection<Sensitivity.Results>> resultsSmp = testResultSmp.Results;

                        foreach (var results in resultsSmp)
                        {
                            if (results.Value.Count > 0)
                            {
                                foreach (Sensitivity.Results result in results.Value)
                                {
                                    //Get LePacketType from TestName, as for example is: "LEOP-HopMode.LE2Mbps_ACL-HopTestFreq.First ::LE2Mbps_ACL";
                                    if (lePacketType == result.Parts[0].GetLePacketTypeFromResultName())
                                        lePtResultExist = true;
                                }
                            }
                        }
                        break;

                    //only 1M&2M
                    case AbrivatedTestNames.LEPS:
                        // Power stability is reported only for the two CTE packet types; for every
                        // other type this case adds nothing and leaves the flag false.
                        if (LEPacketType.LE1MbpsCTE == lePacketType ||
                            LEPacketType.LE2MbpsCTE == lePacketType)
                        {
                            // Each slot duration below Max is tried in turn. For a given pair, the
                            // first result whose first part decodes to both this packet type and
                            // this slot duration triggers one fragment, and the search for that
                            // pair ends. Example: results present for two slot durations under
                            // LE1MbpsCTE give two fragments, added in slot-duration order.
                            foreach (LESlotDuration leSlotDuration in Enum.GetValues(typeof(LESlotDuration)))
                            {
                                if (LESlotDuration.Max == leSlotDuration)
                                    break;

                                //tested LESlotDurationValue
                                bool leSlotDurVlExist = false;

                                MT8852BPlugIn.Standards.TestResultPackage<TxPowerStability.Config, TxPowerStability.Limits, TxPowerStability.Results> testResultPs;
                                testResultPs = (TestResultPackage<TxPowerStability.Config, TxPowerStability.Limits, TxPowerStability.Results>)BRT;
                                Dictionary<HopMode, Collection<TxPowerStability.Results>> resultsPS = testResultPs.Results;

                                foreach (var results in resultsPS)
                                {
                                    if (results.Value.Count > 0)
                                    {
                                        foreach (TxPowerStability.Results result in results.Value)
                                        {
                                            //Get LePacketType from TestName, as for example is: "LEOP-HopMode.LE2Mbps_ACL-HopTestFreq.First ::LE2Mbps_ACL";
                                            if (lePacketType == LEResultPacketTypeAndSlotDurationDecoder.GetLePacketTypeFromResultName(result.Parts[0]) && 
                                                leSlotDuration == LEResultPacketTypeAndSlotDurationDecoder.GetLeSlotDurationFromResultName(result.Parts[0]))
                                            {
 
                                                // Serialized right here with the matched slot
                                                // duration, not through the flag, because each slot
                                                // duration needs its own filtered XML.
                                                string reportForTest = SerializeTestResultForLEPacketType(test, failuresOnly, lePacketType, leSlotDuration);
                                                //we don't want to add blank reports
                                                if (!string.IsNullOrEmpty(reportForTest))
                                                    standardResults[StandardType.LowEnergy].Add(reportForTest);

                                                leSlotDurVlExist = true;
                                                // Leaves this hop mode's result loop; the check just
                                                // after it leaves the hop-mode loop too, so each
                                                // pair is reported at most once.
                                                break;
                                            }
                                        }
                                        // No further hop modes are scanned once this pair has a
                                        // fragment.
                                        if (leSlotDurVlExist) break;
                                    }
                                }
                            }
                            //re-init lePtResultExist to false for PS 1&2M, as handled by each leSlotDuration
                            lePtResultExist = false;
                        }
                        break;
                    default:
                        break;
                }

                // One fragment per matched packet type; power stability never reaches here with
                // the flag set.
                if (lePtResultExist)
                {
                    //Duration doesn't make any different to report separate. but required by function. here put rational value just for not confusing
                    String reportForTest = SerializeTestResultForLEPacketType(test, failuresOnly, lePacketType, LESlotDuration.SLOTDURATION_2US);
                    //we don't want to add blank reports
                    if (!string.IsNullOrEmpty(reportForTest))
                        standardResults[StandardType.LowEnergy].Add(reportForTest);
                }
            }
            // Returns true on every path that completes; GenerateReport does not read the value.
            return true;
        }

        string StandardTestHeader(string standard)
        {
            // Wraps the given text plus ' Test Results' in bold, big and underline tags and ends
            // it with a line break.
            return "<strong><big><u>" + standard + " Test Results</u></big></strong><br />";
        }

        string SerializeTestResult(IXmlSerializable test, bool failuresOnly)
        {
            // Skipped tests return an empty string, which GenerateReport drops.
            Stream ms = xmlSerialize(test);
            // Stylesheet debugging is enabled only while a debugger is attached.
            XslCompiledTransform xsl = new XslCompiledTransform(System.Diagnostics.Debugger.IsAttached);
            IBaseResult BRT;
            BRT = test as IBaseResult;
            if (failuresOnly && BRT.Passed)
                return string.Empty;
            // The stylesheet is chosen by test name; e.g. a TestName of LEOP loads
            // MT8852BReports//LEOPTestReport.xsl under the application base directory.
            string xslFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MT8852BReports//" + BRT.TestName + "TestReport.xsl");
            // A missing stylesheet does not throw; the returned HTML line names the missing file
            // so the rest of the report still renders.
            if (File.Exists(xslFile))
            {
                xsl.Load(XmlReader.Create(xslFile));
                StringWriter results = new StringWriter(CultureInfo.CurrentCulture);
                // Output settings come from the loaded stylesheet, so its output method and
                // indentation govern the fragment.
                XmlWriter finalXml = XmlWriter.Create(results, xsl.OutputSettings);
                xsl.Transform(XmlReader.Create(ms), null, finalXml);

                return results.ToString();
            }
            return "Unable to process test result for '"+BRT.TestName+"' test<br />Missing File: "+Path.GetFileName(xslFile)+"<br /><br />";
        }

        //For each leSlotDuration under specified lePacketType
        string SerializeTestResultForLEPacketType(IXmlSerializable test, bool failuresOnly, LEPacketType lePackettype, LESlotDuration leSlotDuration)
        {
            // Like SerializeTestResult, but the XML holds only one packet type and slot duration
            // of the test. The failuresOnly check uses the whole test's Passed flag, not the
            // selected slice, so either all fragments of an LE test are skipped or none are.
            Stream ms = xmlSerializeForLEPacketType(test, lePackettype, leSlotDuration);
            XslCompiledTransform xsl = new XslCompiledTransform(System.Diagnostics.Debugger.IsAttached);
            IBaseResult BRT;
            BRT = test as IBaseResult;
            if (failuresOnly && BRT.Passed)
                return string.Empty;

            // The same per-test stylesheet serves every packet-type slice of that test.
            string xslFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MT8852BReports//" + BRT.TestName + "TestReport.xsl");
            if (File.Exists(xslFile))
            {
                xsl.Load(XmlReader.Create(xslFile));
                StringWriter results = new StringWriter(CultureInfo.CurrentCulture);
                XmlWriter finalXml = XmlWriter.Create(results, xsl.OutputSettings);
                xsl.Transform(XmlReader.Create(ms), null, finalXml);

                return results.ToString();
            }
            return "Unable to process test result for '" + BRT.TestName + "' test<br />Missing File: " + Path.GetFileName(xslFile) + "<br /><br />";
        }

        public ReportFormat ReportFormat
        {
            // Fixed value; this generator always reports the same format.
            get { return ReportFormat.REPORTFORMAT_COMBITEST_LAST_RESULTS; }
        }

        public object Result
        {
            // Exposes the wrapped ScriptResult as an object.
            get { return scriptResult; }
        }

        public ResultType Status {
            get {
                // Reads and writes the ScriptResult's OverallStatus, which WriteXml prints as the
                // header's Result element.
                return scriptResult.OverallStatus;
            }
            set {
                scriptResult.OverallStatus = value;
            }
        }

        public string Title
        {
            // Example: script number 3 gives 'Bluetooth Script 3'.
            get { return string.Format(CultureInfo.CurrentCulture, "Bluetooth Script {0}", scriptResult.ScriptNumber); }
        }

        String HTMLHeader()
        {
            // Unlike the per-test stylesheets, Header.xsl is loaded without an existence check, so
            // GenerateReport needs it present.
            string xslFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MT8852BReports//Header.xsl");
            // The input is this object's own WriteXml output, the MT8852BHeader element.
            Stream ms = xmlSerialize(this);
            XslCompiledTransform xsl = new XslCompiledTransform(System.Diagnostics.Debugger.IsAttached);
            xsl.Load(XmlReader.Create(xslFile));
            StringWriter results = new StringWriter(CultureInfo.CurrentCulture);
            XmlWriter finalXml = XmlWriter.Create(results, xsl.OutputSettings);
            xsl.Transform(XmlReader.Create(ms), null, finalXml);

            return results.ToString();
        }

        Stream xmlSerialize(IXmlSerializable value)
        {
            // Flushing the writer pushes its buffered output into the MemoryStream, and resetting
            // Position to 0 lets the XSL reader start at the beginning; without the rewind the
            // transform would read nothing.
            var stream = new System.IO.MemoryStream();
            XmlWriter writer = XmlWriter.Create(stream, XmlWriterSettings());
            value.WriteXml(writer);
            writer.Flush();
            stream.Flush();
            stream.Position = 0;
            return stream;
        }

        //For each LePacketType
        Stream xmlSerializeForLEPacketType(IXmlSerializable value, LEPacketType lePacketType, LESlotDuration leSlotDuration)
        {
            // Builds the same kind of rewound stream, but the content comes from the test
            // package's WriteXmlForLEPacketType for the given packet type and slot duration.
            var stream = new System.IO.MemoryStream();
            XmlWriter writer = XmlWriter.Create(stream, XmlWriterSettings());

            IBaseResult BRT;
            BRT = value as IBaseResult;
            // TestName picks the concrete TestResultPackage type, mirroring the casts in
            // GenerateReportLE; any other name falls to default and leaves the stream empty.
            switch (BRT.TestName)
            {
                case AbrivatedTestNames.LEOP:
                    TestResultPackage<OutputPower.Config, OutputPower.Limits, OutputPower.Results> testResultOp;
                    testResultOp = (TestResultPackage<OutputPower.Config, OutputPower.Limits, OutputPower.Results>)BRT;
                    testResultOp.WriteXmlForLEPacketType(writer, lePacketType, leSlotDuration);
                    break;
                case AbrivatedTestNames.LEICD:
                    TestResultPackage<CarrierDrift.Config, CarrierDrift.Limits, CarrierDrift.Results> testResultCd;
                    testResultCd = (TestResultPackage<CarrierDrift.Config, CarrierDrift.Limits, CarrierDrift.Results>)BRT;
                    testResultCd.WriteXmlForLEPacketType(writer, lePacketType, leSlotDuration);
                    break;
                case AbrivatedTestNames.LEMI:
                    TestResultPackage<ModIndex.Config, ModIndex.Limits, ModIndex.Results> testResultMi;
                    testResultMi = (TestResultPackage<ModIndex.Config, ModIndex.Limits, ModIndex.Results>)BRT;
                    testResultMi.WriteXmlForLEPacketType(writer, lePacketType, leSlotDuration);
                    break;
                case AbrivatedTestNames.LESS:
                    TestResultPackage<Sensitivity.Sensitivity.Config, Sensitivity.Limits, Sensitivity.Results> testResultSs;
                    testResultSs = (TestResultPackage<Sensitivity.Sensitivity.Config, Sensitivity.Limits, Sensitivity.Results>)BRT;
                    testResultSs.WriteXmlForLEPacketType(writer, lePacketType, leSlotDuration);
                    break;
                case AbrivatedTestNames.LEPRI:
                    TestResultPackage<PERIntegrity.Config, PERIntegrity.Limits, PERIntegrity.Results> testResultPri;
                    testResultPri = (TestResultPackage<PERIntegrity.Config, PERIntegrity.Limits, PERIntegrity.Results>)BRT;
                    testResultPri.WriteXmlForLEPacketType(writer, lePacketType, leSlotDuration);
                    break;
                case AbrivatedTestNames.LEMP:
                    TestResultPackage<Sensitivity.MaxPower.Config, Sensitivity.Limits, Sensitivity.Results> testResultSmp;
                    testResultSmp = (TestResultPackage<Sensitivity.MaxPower.Config, Sensitivity.Limits, Sensitivity.Results>)BRT;
                    testResultSmp.WriteXmlForLEPacketType(writer, lePacketType, leSlotDuration);
                    break;
                //only 1M&2M
                case AbrivatedTestNames.LEPS:
                    TestResultPackage<TxPowerStability.Config, TxPowerStability.Limits, TxPowerStability.Results> testResultPs;
                    testResultPs = (TestResultPackage<TxPowerStability.Config, TxPowerStability.Limits, TxPowerStability.Results>)BRT;
                    testResultPs.WriteXmlForLEPacketType(writer, lePacketType, leSlotDuration);
                    break;
                default:
                    break;
            }

            writer.Flush();
            stream.Flush();
            stream.Position = 0;
            return stream;
        }


        static XmlWriterSettings XmlWriterSettings()
        {
            // Fragment conformance with no XML declaration lets WriteXml implementations write
            // elements without a document prolog; output is indented UTF-8.
            return new XmlWriterSettings
            {
                OmitXmlDeclaration = true,
                Indent = true,
                ConformanceLevel = ConformanceLevel.Fragment,
                Encoding = Encoding.UTF8
            };
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            // Null is the value IXmlSerializable expects when no schema is supplied.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
        }

        public void WriteXml(XmlWriter writer)
        {
            // Writes one MT8852BHeader element holding the Identity element and the run details;
            // this is the input Header.xsl is applied to.
            writer.WriteStartElement("MT8852BHeader");
            writer.WriteStartElement("Identity");
            scriptResult.Identity.WriteXml(writer);
            writer.WriteEndElement();

            // Hours come from TotalHours cast to int so long runs do not wrap at a day; e.g. 1 day
            // 2 h 5 min 9 s gives 26:05:09.
            string elapsedTime = string.Format("{0:00}:{1:00}:{2:00}", (int)scriptResult.ElapsedTime.TotalHours, scriptResult.ElapsedTime.Minutes, scriptResult.ElapsedTime.Seconds);

            string connectionTime;

            // NOTE: added if clause to fix the empty connect time issue in the Script Results Report
            // if EUTBTAddress is NOT Bluetooth, don't show the time
            if (scriptResult.EUTBTAddress == "N/A")
            {
                connectionTime = "N/A";
            }
            else
            {
                // Otherwise the connection time is printed in milliseconds, fractions included;
                // e.g. 1.25 s gives 1250.
                connectionTime = string.Format("{0}", scriptResult.ConnectionTime.TotalMilliseconds);
            }

            // Result is the name of the OverallStatus value; this element order is what the header
            // stylesheet receives.
            writer.WriteElementString("Result", scriptResult.OverallStatus.ToString());
            writer.WriteElementString("EUTBTAddress", scriptResult.EUTBTAddress);
            writer.WriteElementString("EUTSerialId", scriptResult.EUTSerialId);
            writer.WriteElementString("ElapsedTime", elapsedTime);
            writer.WriteElementString("ConnectionTime", connectionTime);
            writer.WriteElementString("ScriptNumber", scriptResult.ScriptNumber.ToString());

            // Only major and minor are written, e.g. major 2 and minor 3 give 2.3; when no version
            // is recorded the literal '< v1.2' is written instead.
            if (scriptResult.PlugInVersion != null)
            {
                writer.WriteElementString("PluginVersion", scriptResult.PlugInVersion.Major.ToString() + "."
                                                       + scriptResult.PlugInVersion.Minor.ToString());
            }
            else
            {
                writer.WriteElementString("PluginVersion", "< v1.2");
            }

            // A missing setting range is written as N/A so the element is always present.
            if (scriptResult.RxTxSettingRange != null)
            {
                writer.WriteElementString("RxTxSettingsRange", scriptResult.RxTxSettingRange);
            }
            else
            {
                writer.WriteElementString("RxTxSettingsRange", "N/A");
            }
            
            // Closes MT8852BHeader; Identity was already closed right after its own content.
            writer.WriteEndElement();
        }

        #endregion
    }
}
