/*
 * Turns Basic Rate carrier drift, modulation index and sensitivity results, and Enhanced Data Rate
 * relative transmit power results, into CSV columns for the report generator class. Each parser is
 * called once per ParseOption pass. The Settings pass registers the test as a child of
 * exportSettings[rootKey], with include-limits and include-status switches under it. The Header
 * and Output passes skip any test that is not registered there or is disabled. Otherwise they walk
 * every hop mode and every result, filter rows with ShowResult, and build identical key strings in
 * both passes, sending captions to the AddHeader methods and values to the AddOutput methods.
 * Every parser here returns true on every path.
 */
namespace MT8852BPlugIn.Script
{
    using MT8852BPlugIn.Standards;
    using MT8852BPlugIn.Standards.BasicRate;
    using MT8852BPlugIn.Standards.BasicRate.Sensitivity;
    using MT8852BPlugIn.Standards.BasicRate.Sensitivity.Slot;
    using MT8852BPlugIn.Standards.EnhancedDataRate;
    using MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using CarrierDrift = MT8852BPlugIn.Standards.BasicRate.CarrierDrift;
    using ModIndex = MT8852BPlugIn.Standards.BasicRate.ModIndex;
    using RelativeTransmitPower = MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower;
    using Sensitivity = MT8852BPlugIn.Standards.BasicRate.Sensitivity;
    using Slot = MT8852BPlugIn.Standards.BasicRate.Sensitivity.Slot;

    public partial class ScriptCSVReportGenerator
    {
        /// <summary>
        /// Writes carrier frequency drift columns, one column group per packet-type sub-result
        /// (each DHxResults property) of each result, so a single result can yield several groups.
        /// </summary>
        private bool ParseBasicRateCarrierFrequencyDrift(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // The cast throws InvalidCastException if the caller passes a package built with other
            // config, limit or result types, so the dispatcher must pair this parser with carrier
            // drift packages only.
            TestResultPackage<CarrierDrift.Config, CarrierDrift.Limits, CarrierDrift.Results> result = (TestResultPackage<CarrierDrift.Config, CarrierDrift.Limits, CarrierDrift.Results>)testResult;
            // singleResult and type are reassigned for every DHxResults property visited, so they
            // only describe the sub-result of the current loop step.
            CarrierDrift.DHxResults singleResult = null;
            PacketType type;

            // These strings are rebuilt for every row before use; the empty initial values are
            // never written out.
            string testName = String.Empty;
            string testNameRateOutput = String.Empty;
            string testNameMaxOutput = String.Empty;
            string testNameAvgOutput = String.Empty;
            string testLimitsRateOutput = String.Empty;
            string testLimitsMaxOutput = String.Empty;
            string testResultOutput = String.Empty;
            string testPacketsFailedOutput = String.Empty;
            string testPacketsTestedOutput = String.Empty;
            // Holds the drift limit picked for the current packet type; it is only assigned in the
            // Output pass.
            string maxDriftLimit = String.Empty;
            string testNameWithHop = String.Empty;

            // When ResultsToShow reports nothing to show, the method returns true, the same value
            // as a completed run, so callers cannot tell a skipped test from a written one by the
            // return value.
            if (!this.ResultsToShow<CarrierDrift.Results>(result.Results))
            {
                return true;
            }

            // The readable name is the key under exportSettings[rootKey] in all three passes, so
            // two tests that map to the same readable name share one settings node.
            testName = GetReadableTestName(result.TestName);

            switch (parseOption)
            {
                // The ContainsKey guard makes this pass idempotent: calling it again for the same
                // test name adds nothing, and an existing node keeps its current Enabled state.
                case ParseOption.Settings:

                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        exportSettings[rootKey].AddChild(testName, true);
                        exportSettings[rootKey].Children[testName].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testName].AddChild(testIncludeStatus, true);
                    }

                    break;

                // Header and Output share the same gating and key building, so the key strings
                // given to AddOutput match those given to AddHeader for the same row.
                case ParseOption.Header:
                case ParseOption.Output:

                    // A missing node means the Settings pass was not run for this test under this
                    // root key, so Settings must come before Header and Output or the test is
                    // silently left out.
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testName].Enabled)
                    {
                        return true;
                    }

                    // The HopMode key of the dictionary is not used for labelling; the hop text in
                    // each key comes from each result's own HopStage.
                    foreach (KeyValuePair<HopMode, Collection<CarrierDrift.Results>> results in result.Results)            // CarrierDrift.Results
                    {
                        foreach (CarrierDrift.Results singleTestResult in results.Value)
                        {
                            // Every public property of the result type is inspected, and the
                            // column groups appear in the order GetProperties returns them.
                            foreach (PropertyInfo property in typeof(CarrierDrift.Results).GetProperties())
                            {
                                // Only properties typed exactly as DHxResults count; other
                                // properties on the result are ignored.
                                if (property.PropertyType == typeof(CarrierDrift.DHxResults))
                                {
                                    singleResult = (CarrierDrift.DHxResults)property.GetValue(singleTestResult, null);
                                    // The packet type is derived from the property name, and it
                                    // labels the columns and chooses the maximum drift limit
                                    // below.
                                    type = GetPacketTypeFromPropertyName(property.Name);

                                    // The row filter uses the pass flag of this packet-type
                                    // sub-result, not the pass flag of the whole result.
                                    if (ShowResult(singleResult.Passed))
                                    {
                                        // Key prefix layout: quote, test name, newLine, "(", hop
                                        // state, listSeparator, packet type, ")", newLine, quote.
                                        // For example, name N, hop state H and packet type DH3
                                        // give "N", newLine, "(H", listSeparator, "DH3)", newLine,
                                        // all inside the quotes.
                                        testNameWithHop = string.Format("\"{0}{1}({2}{3}{4}){5}\"", testName, newLine, GetHoppingState(singleTestResult.HopStage), listSeparator, type, newLine);
                                        // The column labels are appended after the closing quote
                                        // of the prefix, so each key is a quoted prefix followed
                                        // by a plain label such as the rate label and the kHz unit
                                        // text.
                                        testNameRateOutput = string.Format("{0}{1} {2}", testNameWithHop, testBRCFDRate, unitskHz);
                                        testNameMaxOutput = string.Format("{0}{1} {2}", testNameWithHop, "Max", unitskHz);
                                        testNameAvgOutput = string.Format("{0}{1} {2}", testNameWithHop, "Average", unitskHz);
                                        testPacketsFailedOutput = string.Format("{0}{1}", testNameWithHop, "Total Packets Failed");
                                        testPacketsTestedOutput = string.Format("{0}{1}", testNameWithHop, "Total Packets Tested");
                                        testLimitsRateOutput = string.Format("{0}{1} {2}", testNameWithHop, testBRCFDRate, testLimitsPlusMinus);
                                        testLimitsMaxOutput = string.Format("{0}{1} {2}", testNameWithHop, "Max", testLimitsPlusMinus);
                                        testResultOutput = string.Format("{0}{1}", testNameWithHop, testResultStatus);

                                        // The same keys feed both branches; only the kind of Add
                                        // call differs between the header and output passes.
                                        switch (parseOption)
                                        {
                                            case ParseOption.Header:

                                                // A single-argument AddHeader is given only the key,
                                                // while the limit and result variants also receive
                                                // rootKey and testName, which select this test's
                                                // settings node.
                                                AddHeader(testNameRateOutput);
                                                // The caption is the plus/minus limits text and the
                                                // kHz unit on separate lines, wrapped in quotes as
                                                // one CSV cell.
                                                AddHeaderLimit(testLimitsRateOutput, string.Format("\"{0}{1}{2}\"", testLimitsPlusMinus, newLine, unitskHz), rootKey, testName);
                                                AddHeader(testNameMaxOutput);
                                                AddHeader(testNameAvgOutput);
                                                AddHeaderLimit(testLimitsMaxOutput, string.Format("\"{0}{1}{2}\"", testLimitsPlusMinus, newLine, unitskHz), rootKey, testName);
                                                // Replacing each space with newLine puts every word
                                                // of the caption on its own line: "Total",
                                                // "Packets", "Failed".
                                                AddHeader(testPacketsFailedOutput, string.Format("\"{0}\"", "Total Packets Failed".Replace(" ", newLine)));
                                                AddHeader(testPacketsTestedOutput, string.Format("\"{0}\"", "Total Packets Tested".Replace(" ", newLine)));
                                                // The status column is added through AddHeaderResult
                                                // with rootKey and testName, which select this
                                                // test's settings node.
                                                AddHeaderResult(testResultOutput, testResultStatus, rootKey, testName);

                                                break;

                                            case ParseOption.Output:

                                                // Values are quoted so any separator characters
                                                // inside the formatted number stay within one cell.
                                                AddOutput(testNameRateOutput, string.Format("\"{0}\"", singleResult.MaxRate));
                                                AddOutput(testNameMaxOutput, string.Format("\"{0}\"", singleResult.MaxDrift));
                                                AddOutput(testNameAvgOutput, string.Format("\"{0}\"", singleResult.AverageDrift));
                                                // The rate limit is the same DriftRate for every
                                                // packet type, while the max drift limit below
                                                // depends on the packet type.
                                                AddOutputLimit(testLimitsRateOutput, string.Format("\"{0}\"", result.Limits.DriftRate), rootKey, testName);
                                                // Example: a property mapped to DH5 writes
                                                // FiveSlotDrift as its max drift limit; DH3 uses
                                                // ThreeSlotDrift.
                                                switch (type)
                                                {
                                                    case PacketType.DH3:
                                                        maxDriftLimit = string.Format("\"{0}\"", result.Limits.ThreeSlotDrift);
                                                        break;

                                                    case PacketType.DH5:
                                                        maxDriftLimit = string.Format("\"{0}\"", result.Limits.FiveSlotDrift);
                                                        break;

                                                    // Any packet type other than DH3 or DH5 falls
                                                    // through to the one-slot limit.
                                                    case PacketType.DH1:
                                                    default:
                                                        maxDriftLimit = string.Format("\"{0}\"", result.Limits.OneSlotDrift);
                                                        break;
                                                }
                                                AddOutputLimit(testLimitsMaxOutput, maxDriftLimit, rootKey, testName);
                                                AddOutput(testPacketsFailedOutput, string.Format("\"{0}\"", singleResult.Failed));
                                                AddOutput(testPacketsTestedOutput, string.Format("\"{0}\"", singleResult.Tested));
                                                // The status cell reports the pass state of the
                                                // whole result, so every packet-type group from one
                                                // result shows the same status even when only some
                                                // groups were shown by the filter.
                                                AddOutputResult(testResultOutput, string.Format("\"{0}\"", GetTestPassFailStatus(singleTestResult.Passed)), rootKey, testName);

                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;
            }

            // Returned on every path, including skipped and disabled tests.
            return true;
        }

        /// <summary>
        /// Writes modulation index columns, one column group per shown result in each hop mode,
        /// with F1 and F2 statistics, their limits, the packet count and the status.
        /// </summary>
        private bool ParseBasicRateModulationCharacteristics(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // The cast throws if the package carries other config, limit or result types.
            TestResultPackage<ModIndex.Config, ModIndex.Limits, ModIndex.Results> result = (TestResultPackage<ModIndex.Config, ModIndex.Limits, ModIndex.Results>)testResult;

            string testName = string.Empty;
            string testNameF1AverageOutput = string.Empty;
            string testNameF1MaxOutput = string.Empty;
            string testNameF1PacketFailedOutput = string.Empty;
            string testNameF2AverageOutput = string.Empty;
            string testNameF2MaxOutput = string.Empty;
            string testNameF2MaxPassRateOutput = string.Empty;
            string testNameF1F2RatioOutput = string.Empty;
            string testNameF1AverageLimitOutput = string.Empty;
            string testNameF2MaxLimitOutput = string.Empty;
            string testNameF2MaxPassRateLimitOutput = string.Empty;
            string testNameF1F2RatioLimitOutput = string.Empty;
            string testNamePacketsTestedOutput = string.Empty;
            string testResultOutput = string.Empty;
            string testNameWithHop = string.Empty;

            // When there is nothing to show, the method returns true without touching the
            // settings.
            if (!this.ResultsToShow<ModIndex.Results>(result.Results))
            {
                return true;
            }

            testName = GetReadableTestName(result.TestName);

            switch (parseOption)
            {
                // Registers the test once with limits and status switches; later calls for the
                // same name leave the node as it is.
                case ParseOption.Settings:

                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        exportSettings[rootKey].AddChild(testName, true);
                        exportSettings[rootKey].Children[testName].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testName].AddChild(testIncludeStatus, true);
                    }

                    break;

                case ParseOption.Header:
                case ParseOption.Output:

                    // Header and Output write nothing unless the Settings pass has registered this
                    // name and it is enabled.
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testName].Enabled)
                    {
                        return true;
                    }

                    // The dictionary key is not used; the hop label comes from each result's
                    // HopStage.
                    foreach (KeyValuePair<HopMode, Collection<ModIndex.Results>> results in result.Results)
                    {
                        foreach (ModIndex.Results singleTestResult in results.Value)
                        {
                            // Each result is filtered on its own pass flag; the status column
                            // later uses that same flag.
                            if (ShowResult(singleTestResult.Passed))
                            {
                                // Unlike the drift keys, every space in the test name becomes
                                // newLine, so a two-word name spans two lines, and the hop state
                                // is not followed by a packet type.
                                testNameWithHop = string.Format("\"{0}{1}({2}){3}\"", testName.Replace(" ", newLine), newLine, GetHoppingState(singleTestResult.HopStage), newLine);
                                testNameF1AverageOutput = string.Format("{0}{1} {2}", testNameWithHop, "F1 Average", unitskHz);
                                testNameF1MaxOutput = string.Format("{0}{1} {2}", testNameWithHop, "F1 Max", unitskHz);
                                testNameF1PacketFailedOutput = string.Format("{0}{1}", testNameWithHop, "F1 Packets Failed");
                                testNameF2AverageOutput = string.Format("{0}{1} {2}", testNameWithHop, "F2 Average", unitskHz);
                                testNameF2MaxOutput = string.Format("{0}{1} {2}", testNameWithHop, "F2 Max", unitskHz);
                                // The pass-rate column uses the percentage unit, while the F1 and
                                // F2 value columns use kHz.
                                testNameF2MaxPassRateOutput = string.Format("{0}{1} {2}", testNameWithHop, "F2 Max Pass Rate", unitsPercentage);
                                testNameF1F2RatioOutput = string.Format("{0}{1}", testNameWithHop, "F1/F2 Ratio");
                                // Limit keys reuse the value label with the limits text in place
                                // of the unit, so each limit column is keyed apart from its value
                                // column.
                                testNameF1AverageLimitOutput = string.Format("{0}{1} {2}", testNameWithHop, "F1 Average", testLimits);
                                testNameF2MaxLimitOutput = string.Format("{0}{1} {2}", testNameWithHop, "F2 Max", testLimits);
                                testNameF2MaxPassRateLimitOutput = string.Format("{0}{1} {2}", testNameWithHop, "F2 Max Pass Rate", testLimits);
                                testNameF1F2RatioLimitOutput = string.Format("{0}{1} {2}", testNameWithHop, "F1/F2 Ratio", testLimits);
                                testNamePacketsTestedOutput = string.Format("{0}{1}", testNameWithHop, "Total Packets Tested");
                                testResultOutput = string.Format("{0}{1}", testNameWithHop, testResultStatus);

                                // The header order interleaves limits with values, while the
                                // output order below writes all values before the limits.
                                switch (parseOption)
                                {
                                    case ParseOption.Header:

                                        AddHeader(testNameF1AverageOutput);
                                        AddHeaderLimit(testNameF1AverageLimitOutput, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitskHz), rootKey, testName);
                                        AddHeader(testNameF1MaxOutput);
                                        AddHeader(testNameF1PacketFailedOutput);
                                        AddHeader(testNameF2AverageOutput);
                                        AddHeader(testNameF2MaxOutput);
                                        AddHeaderLimit(testNameF2MaxLimitOutput, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitskHz), rootKey, testName);
                                        AddHeader(testNameF2MaxPassRateOutput);
                                        AddHeaderLimit(testNameF2MaxPassRateLimitOutput, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitsPercentage), rootKey, testName);
                                        AddHeader(testNameF1F2RatioOutput);
                                        // The F1/F2 ratio limit caption is the bare limits text,
                                        // with no unit line and no added quotes, unlike the other
                                        // limit captions.
                                        AddHeaderLimit(testNameF1F2RatioLimitOutput, testLimits, rootKey, testName);
                                        // Splitting on spaces turns the caption into three lines
                                        // inside one quoted cell.
                                        AddHeader(testNamePacketsTestedOutput, string.Format("\"{0}\"", "Total Packets Tested".Replace(" ", newLine)));
                                        AddHeaderResult(testResultOutput, testResultStatus, rootKey, testName);

                                        break;

                                    case ParseOption.Output:

                                        // Each value is taken directly from the result and quoted;
                                        // no conversion or rounding happens here.
                                        AddOutput(testNameF1AverageOutput, string.Format("\"{0}\"", singleTestResult.F1Average));
                                        AddOutput(testNameF1MaxOutput, string.Format("\"{0}\"", singleTestResult.F1Max));
                                        AddOutput(testNameF1PacketFailedOutput, string.Format("\"{0}\"", singleTestResult.Failed));
                                        AddOutput(testNameF2AverageOutput, string.Format("\"{0}\"", singleTestResult.F2Average));
                                        AddOutput(testNameF2MaxOutput, string.Format("\"{0}\"", singleTestResult.F2Max));
                                        AddOutput(testNameF2MaxPassRateOutput, string.Format("\"{0}\"", singleTestResult.F2MaxPassRate));
                                        AddOutput(testNameF1F2RatioOutput, string.Format("\"{0}\"", singleTestResult.F1F2Ratio));
                                        AddOutput(testNamePacketsTestedOutput, string.Format("\"{0}\"", singleTestResult.Tested));
                                        // The average limit is written as a range, for example a
                                        // minimum of 140 and a maximum of 175 gives
                                        // "140<F1Avg<175".
                                        AddOutputLimit(testNameF1AverageLimitOutput, string.Format("\"{0}<{1}<{2}\"", result.Limits.F1AverageMinimum, "F1Avg", result.Limits.F1AverageMaximum), rootKey, testName);
                                        // F2Max and the F1/F2 ratio limits are shown as ">="
                                        // bounds taken from the limits object.
                                        AddOutputLimit(testNameF2MaxLimitOutput, string.Format("\">= {0}\"", result.Limits.F2Maximum), rootKey, testName);
                                        // The pass-rate limit text is fixed in code rather than
                                        // read from the limits object.
                                        AddOutputLimit(testNameF2MaxPassRateLimitOutput, string.Format("\"> {0}\"", "99.9"), rootKey, testName);
                                        AddOutputLimit(testNameF1F2RatioLimitOutput, string.Format("\">= {0}\"", result.Limits.F1F2Ratio), rootKey, testName);
                                        // The status comes from the same pass flag that was used
                                        // to filter the row.
                                        AddOutputResult(testResultOutput, string.Format("\"{0}\"", GetTestPassFailStatus(singleTestResult.Passed)), rootKey, testName);

                                        break;
                                }
                            }
                        }
                    }

                    break;
            }

            // Returned on every path.
            return true;
        }

        /// <summary>
        /// Adapts a single-slot sensitivity package to the shared sensitivity writer, passing its
        /// slot config through the Sensitivity.Config parameter.
        /// </summary>
        private bool ParseBasicRateSensitivitySingleSlot(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            TestResultPackage<SlotConfig, Sensitivity.Limits, Sensitivity.Results> result = (TestResultPackage<SlotConfig, Sensitivity.Limits, Sensitivity.Results>)testResult;
            // The name comes from ReadableName on the test name, not from GetReadableTestName as
            // in the other parsers.
            return this.ParseBasicRateSensitivity(rootKey, result.TestName.ReadableName(), result.Config, result.Limits, result.Results, parseOption);
        }

        /// <summary>
        /// Adapts a multi-slot sensitivity package to the shared sensitivity writer in the same way
        /// as the single-slot case.
        /// </summary>
        private bool ParseBasicRateSensitivityMultiSlot(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            TestResultPackage<Slot.Multi.MultiSlotConfig, Sensitivity.Limits, Sensitivity.Results> result = (TestResultPackage<Slot.Multi.MultiSlotConfig, Sensitivity.Limits, Sensitivity.Results>)testResult;
            return this.ParseBasicRateSensitivity(rootKey, result.TestName.ReadableName(), result.Config, result.Limits, result.Results, parseOption);
        }

        /// <summary>
        /// Adapts a maximum input level package to the shared writer with a prefixed display name.
        /// </summary>
        private bool ParseBasicRateSensitivityMaximumInputLevel(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            TestResultPackage<Sensitivity.Config, Sensitivity.Limits, Sensitivity.Results> result = (TestResultPackage<Sensitivity.Config, Sensitivity.Limits, Sensitivity.Results>)testResult;
            // The "Sensitivity - " prefix keeps this name apart from the other sensitivity tests
            // under the same root key; the shared writer later turns " - " into newLine, so the
            // prefix becomes its own line in the column key.
            return this.ParseBasicRateSensitivity(rootKey, "Sensitivity" + " - " + result.TestName.ReadableName(), result.Config, result.Limits, result.Results, parseOption);
        }

        /// <summary>
        /// Shared writer for all sensitivity variants. It takes the package parts separately so
        /// that each wrapper can pass its own config type, and it writes bit and frame error
        /// statistics, their limits, the configured transmit power and the status for each shown
        /// result.
        /// </summary>
        private bool ParseBasicRateSensitivity(string rootKey, string testName, Sensitivity.Config config, Sensitivity.Limits limits, Dictionary<HopMode, Collection<Sensitivity.Results>> results, ParseOption parseOption)
        {
            string testNameOverallBEROutput = string.Empty;
            string testNameOverallFEROutput = string.Empty;
            string testNameTotalPacketsSent = string.Empty;
            string testNameTotalPacketsReceived = string.Empty;
            string testNameBitErrorOutput = string.Empty;
            string testNameFrameErrorOutput = string.Empty;
            string testNameFERCRCOutput = string.Empty;
            string testNameFERLengthOutput = string.Empty;
            string testNameLostPacketsOutput = string.Empty;
            string testNameOverallBERLimitOutput = string.Empty;
            string testNameOverallFERLimitOutput = string.Empty;
            string testNameTransmitPowerLevelLimit = string.Empty;
            string testResultOutput = string.Empty;

            // The title-cased name is the settings key in every pass; the testName parameter is
            // then overwritten in the loop and reused as the column key prefix.
            string testNameTitleCase = testName.AllWordsStartUpperCase();

            // When there is nothing to show, the method returns true and no settings node is
            // created for this test.
            if (!this.ResultsToShow<Sensitivity.Results>(results))
            {
                return true;
            }

            switch (parseOption)
            {
                case ParseOption.Settings:

                    // Registration uses the title-cased name, so the wrappers must produce names
                    // that title-case to the same key in each pass.
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameTitleCase))
                    {
                        exportSettings[rootKey].AddChild(testNameTitleCase, true);
                        exportSettings[rootKey].Children[testNameTitleCase].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testNameTitleCase].AddChild(testIncludeStatus, true);
                    }

                    break;

                case ParseOption.Header:
                case ParseOption.Output:

                    // Missing or disabled settings nodes stop the Header and Output passes for
                    // this test.
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameTitleCase))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testNameTitleCase].Enabled)
                    {
                        return true;
                    }

                    // The dictionary key is not used; each result's HopStage supplies the hop
                    // label.
                    foreach (KeyValuePair<HopMode, Collection<Sensitivity.Results>> results2 in results)
                    {
                        foreach (Sensitivity.Results singleTestResult in results2.Value)
                        {
                            // Rows are filtered on the result's own pass flag, which is also the
                            // flag written as status.
                            if (ShowResult(singleTestResult.Passed))
                            {
                                // Example: "Sensitivity - X" becomes "Sensitivity", newLine, "X",
                                // newLine, "(hop state)", newLine, all inside quotes; only " - "
                                // is split, so spaces within words of the name stay.
                                testName = string.Format("\"{0}{1}({2}){3}\"", testNameTitleCase.Replace(" - ", newLine), newLine, GetHoppingState(singleTestResult.HopStage), newLine);
                                testNameOverallBEROutput = string.Format("{0}{1} {2}", testName, "Overall BER", unitsPercentage);
                                testNameOverallFEROutput = string.Format("{0}{1} {2}", testName, testBRSOverallFER, unitsPercentage);
                                testNameTotalPacketsSent = string.Format("{0}{1}", testName, "Packets Sent");
                                // The received-packets column is labelled as total packets tested,
                                // and the frame-error column below as total packets failed.
                                testNameTotalPacketsReceived = string.Format("{0}{1}", testName, "Total Packets Tested");
                                testNameBitErrorOutput = string.Format("{0}{1}", testName, testBRSBitErrors);
                                testNameFrameErrorOutput = string.Format("{0}{1}", testName, "Total Packets Failed");
                                testNameFERCRCOutput = string.Format("{0}{1}", testName, testBRSCRCErrors);
                                testNameFERLengthOutput = string.Format("{0}{1}", testName, testBRSLengthErrors);
                                testNameLostPacketsOutput = string.Format("{0}{1}", testName, "Lost Packets");
                                testNameOverallBERLimitOutput = string.Format("{0}{1} {2}", testName, "Overall BER", testLimits);
                                testNameOverallFERLimitOutput = string.Format("{0}{1} {2}", testName, testBRSOverallFER, testLimits);
                                // The power level entry is a limit-type column, so it is included
                                // or excluded together with the other limit columns.
                                testNameTransmitPowerLevelLimit = string.Format("{0}{1} {2}", testName, "Power Level", testLimits);
                                testResultOutput = string.Format("{0}{1}", testName, testResultStatus);

                                switch (parseOption)
                                {
                                    case ParseOption.Header:

                                        AddHeader(testNameOverallBEROutput);
                                        // The BER and FER limit captions pair the limits text with
                                        // the percentage unit on a second line.
                                        AddHeaderLimit(testNameOverallBERLimitOutput, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitsPercentage), rootKey, testNameTitleCase);
                                        AddHeader(testNameOverallFEROutput);
                                        AddHeaderLimit(testNameOverallFERLimitOutput, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitsPercentage), rootKey, testNameTitleCase);
                                        AddHeader(testNameTotalPacketsSent);
                                        AddHeader(testNameTotalPacketsReceived);
                                        AddHeader(testNameBitErrorOutput);
                                        AddHeader(testNameFrameErrorOutput);
                                        AddHeader(testNameFERCRCOutput);
                                        AddHeader(testNameFERLengthOutput);
                                        AddHeader(testNameLostPacketsOutput);
                                        // The power caption puts "Power" and "Level" on separate
                                        // lines, followed by the dBm unit.
                                        AddHeaderLimit(testNameTransmitPowerLevelLimit, string.Format("\"{0}{1}{2}\"", "Power Level".Replace(" ", newLine), newLine, unitsdBm), rootKey, testNameTitleCase);
                                        AddHeaderResult(testResultOutput, testResultStatus, rootKey, testNameTitleCase);

                                        break;

                                    case ParseOption.Output:

                                        // Output values are written in a different order from the
                                        // header calls; each value is tied to its column by the
                                        // key string it is given.
                                        AddOutput(testNameOverallBEROutput, string.Format("\"{0}\"", singleTestResult.OverallBER));
                                        AddOutput(testNameOverallFEROutput, string.Format("\"{0}\"", singleTestResult.OverallFER));
                                        AddOutput(testNameTotalPacketsSent, string.Format("\"{0}\"", singleTestResult.PacketsSent));
                                        AddOutput(testNameTotalPacketsReceived, string.Format("\"{0}\"", singleTestResult.PacketsReceived));
                                        AddOutput(testNameBitErrorOutput, string.Format("\"{0}\"", singleTestResult.BitErrors));
                                        AddOutput(testNameFrameErrorOutput, string.Format("\"{0}\"", singleTestResult.FrameErrors));
                                        AddOutput(testNameFERCRCOutput, string.Format("\"{0}\"", singleTestResult.FERCRC));
                                        AddOutput(testNameFERLengthOutput, string.Format("\"{0}\"", singleTestResult.FERLength));
                                        // The lost-packets column is filled from the FERLost
                                        // field.
                                        AddOutput(testNameLostPacketsOutput, string.Format("\"{0}\"", singleTestResult.FERLost));
                                        // BER and FER limits are written as "<=" upper bounds, for
                                        // example a limit of 0.1 gives "<= 0.1".
                                        AddOutputLimit(testNameOverallBERLimitOutput, string.Format("\"<= {0}\"", limits.BitErrorRate), rootKey, testNameTitleCase);
                                        AddOutputLimit(testNameOverallFERLimitOutput, string.Format("\"<= {0}\"", limits.FrameErrorRate), rootKey, testNameTitleCase);
                                        // The transmit power comes from the test config rather
                                        // than from the limits, so it reports the level the test
                                        // ran at.
                                        AddOutputLimit(testNameTransmitPowerLevelLimit, string.Format("\"{0}\"", config.TransmitPower), rootKey, testNameTitleCase);
                                        AddOutputResult(testResultOutput, string.Format("\"{0}\"", GetTestPassFailStatus(singleTestResult.Passed)), rootKey, testNameTitleCase);

                                        break;
                                }
                            }
                        }
                    }

                    break;
            }

            // Returned on every path, so the wrappers also always return true.
            return true;
        }

        /// <summary>
        /// Writes relative transmit power columns for each data-rate sub-result (each DHxResults
        /// property) of each result. Each group holds difference statistics, GFSK and DPSK level
        /// statistics from the extension results, upper and lower limits, and a status.
        /// </summary>
        private bool ParseEDRRelativeTransmitPower(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // The cast throws if the package carries other config, limit or result types.
            TestResultPackage<RelativeTransmitPower.Config, RelativeTransmitPower.Limits, RelativeTransmitPower.Results> result = (TestResultPackage<RelativeTransmitPower.Config, RelativeTransmitPower.Limits, RelativeTransmitPower.Results>)testResult;
            RelativeTransmitPower.DHxResults singleResult = null;
            // The initial data rate is only a placeholder; it is replaced before use for each
            // DHxResults property.
            DataRates type = DataRates.MBPS1;

            string testName = string.Empty;
            string testNameMaxDifference = string.Empty;
            string testNameMinDifference = string.Empty;
            string testNameAvgDifference = string.Empty;
            string testNameGFSKMaxDifference = string.Empty;
            string testNameGFSKMinDifference = string.Empty;
            string testNameGFSKAvgDifference = string.Empty;
            string testNameGFSKPeakDifference = string.Empty;
            string testNameDPSKMaxDifference = string.Empty;
            string testNameDPSKMinDifference = string.Empty;
            string testNameDPSKAvgDifference = string.Empty;
            string testNameDPSKPeakDifference = string.Empty;
            string testNameMaxDifferenceLimits = string.Empty;
            string testNameMinDifferenceLimits = string.Empty;
            string testResultOutput = string.Empty;
            string testNameWithHop = string.Empty;

            // When there is nothing to show, the method returns true without registering settings.
            if (!this.ResultsToShow<RelativeTransmitPower.Results>(result.Results))
            {
                return true;
            }

            testName = GetReadableTestName(result.TestName);

            switch (parseOption)
            {
                case ParseOption.Settings:

                    // Registers the test once with limits and status switches; repeated calls
                    // leave the node unchanged.
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        exportSettings[rootKey].AddChild(testName, true);
                        exportSettings[rootKey].Children[testName].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testName].AddChild(testIncludeStatus, true);
                    }

                    break;

                case ParseOption.Header:
                case ParseOption.Output:

                    // Header and Output write nothing for a test that Settings did not register or
                    // that is disabled.
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testName].Enabled)
                    {
                        return true;
                    }

                    foreach (KeyValuePair<HopMode, Collection<RelativeTransmitPower.Results>> results in result.Results)            // RelativeTransmitPower.Results
                    {
                        foreach (RelativeTransmitPower.Results singleTestResult in results.Value)
                        {
                            // Public properties are scanned in GetProperties order, and that order
                            // sets the order of the data-rate column groups.
                            foreach (PropertyInfo property in typeof(RelativeTransmitPower.Results).GetProperties())
                            {
                                if (property.PropertyType == typeof(RelativeTransmitPower.DHxResults))
                                {
                                    singleResult = (RelativeTransmitPower.DHxResults)property.GetValue(singleTestResult, null);
                                    // The data rate parsed from the property name labels the key
                                    // and selects the GFSK and DPSK extension results below.
                                    type = GetDataRateFromPropertyName(property.Name);

                                    // The filter uses the pass flag of this data-rate sub-result.
                                    if (ShowResult(singleResult.Passed))
                                    {
                                        // The key prefix holds the test name, the hop state and
                                        // the readable data rate, separated by listSeparator, all
                                        // inside quotes.
                                        testNameWithHop = string.Format("\"{0}{1}({2}{3}{4}){5}\"", testName, newLine, GetHoppingState(singleTestResult.HopStage), listSeparator, GetReadableDataRate(type), newLine);
                                        // The three difference columns use the dB unit, while the
                                        // GFSK and DPSK level columns use dBm.
                                        testNameMaxDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPMaxDifference, unitsdB);
                                        testNameMinDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPMinDifference, unitsdB);
                                        testNameAvgDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPAvgDifference, unitsdB);
                                        testNameGFSKMaxDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPGFSKMax, unitsdBm);
                                        testNameGFSKMinDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPGFSKMin, unitsdBm);
                                        testNameGFSKAvgDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPGFSKAvg, unitsdBm);
                                        testNameGFSKPeakDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPGFSKPeak, unitsdBm);
                                        testNameDPSKMaxDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPDPSKMax, unitsdBm);
                                        testNameDPSKMinDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPDPSKMin, unitsdBm);
                                        testNameDPSKAvgDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPDPSKAvg, unitsdBm);
                                        testNameDPSKPeakDifference = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPDPSKPeak, unitsdBm);
                                        testNameMaxDifferenceLimits = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPMaxDifference, testLimits);
                                        testNameMinDifferenceLimits = string.Format("{0}{1} {2}", testNameWithHop, testEDRRTPMinDifference, testLimits);
                                        testResultOutput = string.Format("{0}{1}", testNameWithHop, testResultStatus);

                                        switch (parseOption)
                                        {
                                            case ParseOption.Header:

                                                AddHeader(testNameMaxDifference);
                                                // Only the maximum and minimum differences get limit
                                                // columns; the average, GFSK and DPSK columns have
                                                // none.
                                                AddHeaderLimit(testNameMaxDifferenceLimits, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitsdB), rootKey, testName);
                                                AddHeader(testNameMinDifference);
                                                AddHeaderLimit(testNameMinDifferenceLimits, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitsdB), rootKey, testName);
                                                AddHeader(testNameAvgDifference);
                                                // The header lists each GFSK and DPSK statistic as
                                                // its own column, in the order max, min, average,
                                                // peak.
                                                AddHeader(testNameGFSKMaxDifference);
                                                AddHeader(testNameGFSKMinDifference);
                                                AddHeader(testNameGFSKAvgDifference);
                                                AddHeader(testNameGFSKPeakDifference);
                                                AddHeader(testNameDPSKMaxDifference);
                                                AddHeader(testNameDPSKMinDifference);
                                                AddHeader(testNameDPSKAvgDifference);
                                                AddHeader(testNameDPSKPeakDifference);
                                                AddHeaderResult(testResultOutput, testResultStatus, rootKey, testName);

                                                break;

                                            case ParseOption.Output:

                                                // The difference statistics come from the DHxResults
                                                // sub-result for this data rate.
                                                AddOutput(testNameMaxDifference, string.Format("\"{0}\"", singleResult.TestMax));
                                                AddOutput(testNameMinDifference, string.Format("\"{0}\"", singleResult.TestMin));
                                                AddOutput(testNameAvgDifference, string.Format("\"{0}\"", singleResult.TestAvg));
                                                // The GFSK and DPSK values are looked up from the
                                                // whole result's extension results by data rate,
                                                // once for each cell.
                                                AddOutput(testNameGFSKMaxDifference, string.Format("\"{0}\"", singleTestResult.ExtensionResults.GetGFSKResults(type).Max));
                                                AddOutput(testNameGFSKMinDifference, string.Format("\"{0}\"", singleTestResult.ExtensionResults.GetGFSKResults(type).Min));
                                                AddOutput(testNameGFSKAvgDifference, string.Format("\"{0}\"", singleTestResult.ExtensionResults.GetGFSKResults(type).Average));
                                                AddOutput(testNameGFSKPeakDifference, string.Format("\"{0}\"", singleTestResult.ExtensionResults.GetGFSKResults(type).Peak));
                                                AddOutput(testNameDPSKMaxDifference, string.Format("\"{0}\"", singleTestResult.ExtensionResults.GetDPSKResults(type).Max));
                                                AddOutput(testNameDPSKMinDifference, string.Format("\"{0}\"", singleTestResult.ExtensionResults.GetDPSKResults(type).Min));
                                                AddOutput(testNameDPSKAvgDifference, string.Format("\"{0}\"", singleTestResult.ExtensionResults.GetDPSKResults(type).Average));
                                                AddOutput(testNameDPSKPeakDifference, string.Format("\"{0}\"", singleTestResult.ExtensionResults.GetDPSKResults(type).Peak));
                                                // The upper limit is written as a "<=" bound on the
                                                // maximum difference.
                                                AddOutputLimit(testNameMaxDifferenceLimits, string.Format("\"<= {0}\"", result.Limits.UpperLimit), rootKey, testName);
                                                // A minus sign is put before LowerLimit, so a stored
                                                // value of 4 is written as ">= -4".
                                                AddOutputLimit(testNameMinDifferenceLimits, string.Format("\">= -{0}\"", result.Limits.LowerLimit), rootKey, testName);
                                                // Unlike carrier drift, the status here is the pass
                                                // flag of the data-rate sub-result, the same flag
                                                // used by the row filter.
                                                AddOutputResult(testResultOutput, string.Format("\"{0}\"", GetTestPassFailStatus(singleResult.Passed)), rootKey, testName);

                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;
            }

            // Returned on every path, whether or not any columns were written.
            return true;
        }
    }
}
