/*
 * Turns Bluetooth test results into CSV export data: settings-tree entries, column headers and
 * cell values for the EDR sensitivity tests (dirty threshold, BER floor, maximum input power) and
 * for Low Energy output power. Each method is called with a ParseOption, and the same method
 * serves three passes. The Settings pass adds a node per readable test name under rootKey, with
 * limits and status children switched on. The Header and Output passes then skip the test unless
 * that node exists and is enabled. Both passes build the same column key strings from the same
 * inputs, so headers and values stay in step.
 */
using System;
using System.Reflection;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.BasicRate;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.LowEnergy;
using MT8852BPlugIn.Standards.LowEnergy.OutputPower;
using EDRSensitivityResults = MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower.Results;
using EDRSensitivityLimits = MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower.Limits;
using ThresholdEDRSensitivityResults = MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.Results;
using ThresholdEDRSensitivityLimits = MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.Dirty.Limits;
using BERFloorEDRSensitivityLimits = MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.BERFloor.Limits;

namespace MT8852BPlugIn.Script
{
    public partial class ScriptCSVReportGenerator
    {
        #region Parse EDR Sensitivity

        /// <summary>
        /// Handles the dirty-threshold EDR sensitivity result for whichever pass parseOption names,
        /// and always returns true. Each hop stage and each data-rate block of type DHxResults in
        /// the Threshold namespace, when ShowResult accepts it, becomes one group of columns: BER
        /// and bits in error with their limits, packet counts, frame-error breakdown, a power-level
        /// limit column and a pass/fail status.
        /// </summary>
        private bool ParseEDRSensitivity(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // A direct cast, so a testResult that is not this exact TestResultPackage
            // instantiation throws InvalidCastException rather than being skipped.
            var results = (TestResultPackage<Standards.EnhancedDataRate.Sensitivity.Threshold.Dirty.DirtyConfig, ThresholdEDRSensitivityLimits, ThresholdEDRSensitivityResults>)testResult;
            MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.DHxResults sensitivityResults = null;

            // Only a starting value; inside the loop it is always replaced from the property name
            // before it is read.
            DataRates dataRate = DataRates.MBPS1;

            // These hold the column key strings; they are rebuilt for every data-rate block, so
            // their starting values are never emitted.
            string testName = string.Empty;
            string testNameUnits = string.Empty;
            string testParameterBER = string.Empty;
            string testParameterBits = string.Empty;
            string testParameterPacketsTested = string.Empty;
            string testParameterFailedPackets = string.Empty;
            string testParameterCRCFER = string.Empty;
            string testParameterLengthFER = string.Empty;
            string testParameterPacketsLost = string.Empty;
            string testParameterPacketsReceived = string.Empty;
            string testLimitParameterBER = string.Empty;
            string testLimitParameterBits = string.Empty;
            string testLimitParameterPower = string.Empty;
            string testResultHeadersStatus = string.Empty;

            // Runs before the pass is checked, so a test with nothing to show gets no settings
            // node either, and the later passes then return early at the ContainsKey test.
            if (!ResultsToShow(results.Results))
            {
                return true;
            }

            // The readable name is the key for the settings node and the start of every column
            // key, so it must come out the same in every pass.
            testName = GetReadableTestName(results.TestName);

            switch (parseOption)
            {
                // Adds the node only once, so calling Settings again for a second result with the
                // same readable name leaves the existing node and its Enabled flags alone.
                case ParseOption.Settings:
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        exportSettings[rootKey].AddChild(testName, true);
                        exportSettings[rootKey].Children[testName].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testName].AddChild(testIncludeStatus, true);
                    }

                    break;
                // Both passes share the gating and key-building code below and only split at the
                // inner switch, which keeps header and output columns from drifting apart.
                case ParseOption.Header:
                case ParseOption.Output:
                    // A missing node means the Settings pass never ran for this test name, or
                    // skipped it, so nothing is written.
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        return true;
                    }

                    // A test the user switched off in the settings tree gets no columns at all,
                    // neither headers nor values.
                    if (!exportSettings[rootKey].Children[testName].Enabled)
                    {
                        return true;
                    }

                    // Outer loop walks every entry of the Results collection; each entry's Value
                    // is a sequence of per-hop-stage results, and each of those yields one column
                    // group per data rate.
                    foreach (var result in results.Results)
                    {
                        foreach (var average in result.Value)
                        {
                            // Reflection picks up every public property of the results type, so a
                            // new DHxResults property produces new columns with no change here;
                            // the column order is the order reflection returns the properties in.
                            foreach (var property in typeof(ThresholdEDRSensitivityResults).GetProperties())
                            {
                                // Any property of another type, such as HopStage or
                                // ExtensionResults, is passed over here.
                                if (property.PropertyType != typeof(MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.DHxResults))
                                {
                                    continue;
                                }

                                // property.GetValue returns object, so the cast expects each
                                // matching property to hold a DHxResults; a null value would fail
                                // at the Passed check just below.
                                sensitivityResults = (MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.DHxResults) property.GetValue(average, null);
                                // The data rate comes from the property's name, not from its
                                // value, so renaming a property changes which rate its columns are
                                // labelled with and which frame-error details are fetched.
                                dataRate = GetDataRateFromPropertyName(property.Name);

                                // Filters one data-rate block at a time, so one hop stage can show
                                // some rates and hide others.
                                if (!ShowResult(sensitivityResults.Passed))
                                {
                                    continue;
                                }

                                // Builds the quoted key prefix: the test name, a line break, then
                                // the hop state and readable rate in parentheses joined by
                                // listSeparator, then another line break, all inside quotes. For a
                                // test named T, hop state H and rate R it reads: quote, T,
                                // newline, (H, separator, R), newline, quote.
                                testNameUnits = string.Format("\"{0}{1}({2}{3}{4}){5}\"", testName, newLine, GetHoppingState(average.HopStage), listSeparator, GetReadableDataRate(dataRate), newLine);

                                // Each column key is the shared prefix plus a fixed caption, which
                                // keeps keys unique per test, hop stage and data rate.
                                testParameterBER = testNameUnits + "Overall BER";
                                testParameterBits = testNameUnits + "Bits in Error";
                                testParameterPacketsTested = testNameUnits + "Packets Sent";
                                testParameterFailedPackets = testNameUnits + "Packets in Error";
                                testParameterCRCFER = testNameUnits + "CRC FERs";
                                testParameterLengthFER = testNameUnits + "Length FERs";
                                testParameterPacketsLost = testNameUnits + "Lost Packets";
                                testParameterPacketsReceived = testNameUnits + "Total Packets Received";
                                // Limit keys add the testLimits text to the caption so they stay
                                // distinct from the value keys they sit beside.
                                testLimitParameterBER = testNameUnits + "Overall BER " + testLimits;
                                testLimitParameterBits = testNameUnits + "Bits in Error " + testLimits;
                                testLimitParameterPower = testNameUnits + "Power Level " + testLimits;
                                testResultHeadersStatus = testNameUnits + testResultStatus;

                                switch (parseOption)
                                {
                                    // The order of these calls sets the column order: each limit
                                    // column directly follows the value column it applies to, and
                                    // the power-level limit and status come last.
                                    case ParseOption.Header:
                                        AddHeader(testParameterBER);
                                        // The second argument is the display text: the limits
                                        // label, a line break, then the threshold-error caption in
                                        // parentheses, all quoted. rootKey and testName are passed
                                        // along, presumably so the limits switch in the settings
                                        // tree can be checked.
                                        AddHeaderLimit(testLimitParameterBER, "\"" + testLimits + newLine + "(" + testLimitsEDRSensitivityThresholdError + ")\"", rootKey, testName);
                                        AddHeader(testParameterBits);
                                        AddHeaderLimit(testLimitParameterBits, "\"" + testLimits + newLine + "(" + testLimitsEDRSensitivityTotalTestError + ")\"", rootKey, testName);
                                        AddHeader(testParameterPacketsTested);
                                        AddHeader(testParameterFailedPackets);
                                        AddHeader(testParameterCRCFER);
                                        AddHeader(testParameterLengthFER);
                                        AddHeader(testParameterPacketsLost);
                                        AddHeader(testParameterPacketsReceived);
                                        // Replacing the space with newLine puts "Power" and
                                        // "Level" on separate lines, followed by the dBm units on
                                        // a third.
                                        AddHeaderLimit(testLimitParameterPower, "\"" + "Power Level".Replace(" ", newLine) + newLine + unitsdBm + "\"", rootKey, testName);
                                        AddHeaderResult(testResultHeadersStatus, testResultStatus, rootKey, testName);
                                        break;
                                    case ParseOption.Output:
                                        // Every value is wrapped in double quotes so that embedded
                                        // separators or line breaks stay inside one CSV cell.
                                        AddOutput(testParameterBER, "\"" + sensitivityResults.OverallBER + "\"");
                                        AddOutput(testParameterBits, "\"" + sensitivityResults.BitsInError + "\"");
                                        AddOutput(testParameterPacketsTested, "\"" + sensitivityResults.PacketsSent + "\"");
                                        AddOutput(testParameterFailedPackets, "\"" + sensitivityResults.PacketsInError + "\"");
                                        // The frame-error details are looked up again for each of
                                        // the four fields, each time with the data rate worked out
                                        // from the property name.
                                        AddOutput(testParameterCRCFER, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).CRC + "\"");
                                        AddOutput(testParameterLengthFER, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).Length + "\"");
                                        AddOutput(testParameterPacketsLost, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).Lost + "\"");
                                        AddOutput(testParameterPacketsReceived, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).TotalPacketsReceived + "\"");
                                        // Writes the limit value followed by its units enum name
                                        // with a hyphen inserted after the first character; a
                                        // units name "AB" would come out as "A-B".
                                        AddOutputLimit(testLimitParameterBER, "\"" + results.Limits.ThresholdErrorLimit + results.Limits.ThresholdErrorLimit.Units.ToString().Insert(1, "-") + "\"", rootKey, testName);
                                        AddOutputLimit(testLimitParameterBits, "\"" + results.Limits.TotalTestErrorLimit + results.Limits.TotalTestErrorLimit.Units.ToString().Insert(1, "-") + "\"", rootKey, testName);
                                        // The power-level limit column is filled with the
                                        // configured transmit power from the test's Config, not
                                        // with a value from Limits.
                                        AddOutputLimit(testLimitParameterPower, "\"" + results.Config.TransmitPower + "\"", rootKey, testName);
                                        // Status text comes from this block's own Passed flag, so
                                        // each data rate gets its own pass/fail cell.
                                        AddOutputResult(testResultHeadersStatus, "\"" + GetTestPassFailStatus(sensitivityResults.Passed) + "\"", rootKey, testName);
                                        break;
                                }
                            }
                        }
                    }

                    break;
            }

            // Always true, even when the test was skipped or the pass did nothing.
            return true;
        }

        /// <summary>
        /// Same column layout and flow as the dirty-threshold handler, but for the BER-floor
        /// variant: the package carries a BERConfig and BER-floor Limits while reusing the
        /// threshold Results type. Since Results and the limit field names match, the reflection
        /// loop, key format and output cells are the same, and the two copies must be kept in step.
        /// </summary>
        private bool ParseEDRSensitivityBERFloorPerformance(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // Throws on any other package type; only the Config and Limits generic arguments
            // differ from the dirty-threshold cast.
            var results = (TestResultPackage<Standards.EnhancedDataRate.Sensitivity.Threshold.BERFloor.BERConfig, BERFloorEDRSensitivityLimits, ThresholdEDRSensitivityResults>)testResult;
            MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.DHxResults sensitivityResults = null;

            DataRates dataRate = DataRates.MBPS1;

            string testName = string.Empty;
            string testNameUnits = string.Empty;
            string testParameterBER = string.Empty;
            string testParameterBits = string.Empty;
            string testParameterPacketsTested = string.Empty;
            string testParameterFailedPackets = string.Empty;
            string testParameterCRCFER = string.Empty;
            string testParameterLengthFER = string.Empty;
            string testParameterPacketsLost = string.Empty;
            string testParameterPacketsReceived = string.Empty;
            string testLimitParameterBER = string.Empty;
            string testLimitParameterBits = string.Empty;
            string testLimitParameterPower = string.Empty;
            string testResultHeadersStatus = string.Empty;

            if (!ResultsToShow(results.Results))
            {
                return true;
            }

            // The readable name must be distinct from the dirty-threshold test's name, or both
            // would share one settings node and overwrite each other's columns.
            testName = GetReadableTestName(results.TestName);

            switch (parseOption)
            {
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
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testName].Enabled)
                    {
                        return true;
                    }

                    foreach (var result in results.Results)
                    {
                        foreach (var average in result.Value)
                        {
                            // Walks the same threshold Results properties as the dirty handler, so
                            // both tests get the same set of data-rate column groups.
                            foreach (var property in typeof(ThresholdEDRSensitivityResults).GetProperties())
                            {
                                if (property.PropertyType != typeof(MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.DHxResults))
                                {
                                    continue;
                                }

                                sensitivityResults = (MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.DHxResults) property.GetValue(average, null);
                                dataRate = GetDataRateFromPropertyName(property.Name);

                                if (!ShowResult(sensitivityResults.Passed))
                                {
                                    continue;
                                }

                                testNameUnits = string.Format("\"{0}{1}({2}{3}{4}){5}\"", testName, newLine, GetHoppingState(average.HopStage), listSeparator, GetReadableDataRate(dataRate), newLine);

                                testParameterBER = testNameUnits + "Overall BER";
                                testParameterBits = testNameUnits + "Bits in Error";
                                testParameterPacketsTested = testNameUnits + "Packets Sent";
                                testParameterFailedPackets = testNameUnits + "Packets in Error";
                                testParameterCRCFER = testNameUnits + "CRC FERs";
                                testParameterLengthFER = testNameUnits + "Length FERs";
                                testParameterPacketsLost = testNameUnits + "Lost Packets";
                                testParameterPacketsReceived = testNameUnits + "Total Packets Received";
                                testLimitParameterBER = testNameUnits + "Overall BER " + testLimits;
                                testLimitParameterBits = testNameUnits + "Bits in Error " + testLimits;
                                testLimitParameterPower = testNameUnits + "Power Level " + testLimits;
                                testResultHeadersStatus = testNameUnits + testResultStatus;

                                switch (parseOption)
                                {
                                    case ParseOption.Header:
                                        AddHeader(testParameterBER);
                                        AddHeaderLimit(testLimitParameterBER, "\"" + testLimits + newLine + "(" + testLimitsEDRSensitivityThresholdError + ")\"", rootKey, testName);
                                        AddHeader(testParameterBits);
                                        AddHeaderLimit(testLimitParameterBits, "\"" + testLimits + newLine + "(" + testLimitsEDRSensitivityTotalTestError + ")\"", rootKey, testName);
                                        AddHeader(testParameterPacketsTested);
                                        AddHeader(testParameterFailedPackets);
                                        AddHeader(testParameterCRCFER);
                                        AddHeader(testParameterLengthFER);
                                        AddHeader(testParameterPacketsLost);
                                        AddHeader(testParameterPacketsReceived);
                                        AddHeaderLimit(testLimitParameterPower, "\"" + "Power Level".Replace(" ", newLine) + newLine + unitsdBm + "\"", rootKey, testName);
                                        AddHeaderResult(testResultHeadersStatus, testResultStatus, rootKey, testName);
                                        break;
                                    case ParseOption.Output:
                                        AddOutput(testParameterBER, "\"" + sensitivityResults.OverallBER + "\"");
                                        AddOutput(testParameterBits, "\"" + sensitivityResults.BitsInError + "\"");
                                        AddOutput(testParameterPacketsTested, "\"" + sensitivityResults.PacketsSent + "\"");
                                        AddOutput(testParameterFailedPackets, "\"" + sensitivityResults.PacketsInError + "\"");
                                        AddOutput(testParameterCRCFER, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).CRC + "\"");
                                        AddOutput(testParameterLengthFER, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).Length + "\"");
                                        AddOutput(testParameterPacketsLost, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).Lost + "\"");
                                        AddOutput(testParameterPacketsReceived, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).TotalPacketsReceived + "\"");
                                        // ThresholdErrorLimit and TotalTestErrorLimit are read
                                        // from the BER-floor Limits type here, written in the same
                                        // value-plus-hyphenated-units form as before.
                                        AddOutputLimit(testLimitParameterBER, "\"" + results.Limits.ThresholdErrorLimit + results.Limits.ThresholdErrorLimit.Units.ToString().Insert(1, "-") + "\"", rootKey, testName);
                                        AddOutputLimit(testLimitParameterBits, "\"" + results.Limits.TotalTestErrorLimit + results.Limits.TotalTestErrorLimit.Units.ToString().Insert(1, "-") + "\"", rootKey, testName);
                                        AddOutputLimit(testLimitParameterPower, "\"" + results.Config.TransmitPower + "\"", rootKey, testName);
                                        AddOutputResult(testResultHeadersStatus, "\"" + GetTestPassFailStatus(sensitivityResults.Passed) + "\"", rootKey, testName);
                                        break;
                                }
                            }
                        }
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// Maximum-input-power variant of the EDR sensitivity columns. It reflects over the
        /// MaxPower Results type and its own DHxResults type, and differs from the threshold
        /// handlers in having a single BER limit, so there is no bits-in-error limit column.
        /// </summary>
        private bool ParseEDRSensitivityMaximumInputPower(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // MaxPower config, limits and results types; a package of any other shape makes the
            // cast throw.
            var results = (TestResultPackage<MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower.MaxPowerConfig, EDRSensitivityLimits, EDRSensitivityResults>)testResult;
            // Declared as the MaxPower DHxResults, a separate type from the Threshold one, so the
            // property-type test below must compare against this one.
            MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower.DHxResults sensitivityResults = null;

            DataRates dataRate = DataRates.MBPS1;

            // Resultant Parameters
            string testName = string.Empty;
            string testNameUnits = string.Empty;
            string testParameterBER = string.Empty;
            string testParameterBits = string.Empty;
            string testParameterPacketsTested = string.Empty;
            string testParameterFailedPackets = string.Empty;
            string testParameterCRCFER = string.Empty;
            string testParameterLengthFER = string.Empty;
            string testParameterPacketsLost = string.Empty;
            string testParameterPacketsReceived = string.Empty;
            string testLimitParameterBER = string.Empty;
            string testLimitParameterPower = string.Empty;
            string testResultHeadersStatus = string.Empty;

            if (!ResultsToShow(results.Results))
            {
                return true;
            }

            testName = GetReadableTestName(results.TestName);

            switch (parseOption)
            {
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
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testName].Enabled)
                    {
                        return true;
                    }

                    foreach (var result in results.Results)
                    {
                        foreach (var average in result.Value)
                        {
                            // Reflects over the MaxPower results type; any property not of the
                            // MaxPower DHxResults type is skipped.
                            foreach (var property in typeof(EDRSensitivityResults).GetProperties())
                            {
                                if (property.PropertyType != typeof(MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower.DHxResults))
                                {
                                    continue;
                                }

                                sensitivityResults = (MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.MaxPower.DHxResults) property.GetValue(average, null);
                                dataRate = GetDataRateFromPropertyName(property.Name);

                                if (!ShowResult(sensitivityResults.Passed))
                                {
                                    continue;
                                }

                                testNameUnits = string.Format("\"{0}{1}({2}{3}{4}){5}\"", testName, newLine, GetHoppingState(average.HopStage), listSeparator, GetReadableDataRate(dataRate), newLine);

                                testParameterBER = testNameUnits + "Overall BER";
                                testParameterBits = testNameUnits + "Bits in Error";
                                testParameterPacketsTested = testNameUnits + "Packets Sent";
                                testParameterFailedPackets = testNameUnits + "Packets in Error";
                                testParameterCRCFER = testNameUnits + "CRC FERs";
                                testParameterLengthFER = testNameUnits + "Length FERs";
                                testParameterPacketsLost = testNameUnits + "Lost Packets";
                                testParameterPacketsReceived = testNameUnits + "Total Packets Received";
                                // Only two limit keys are built here, BER and power level, to
                                // match the limits this test reports.
                                testLimitParameterBER = testNameUnits + "Overall BER " + testLimits;
                                testLimitParameterPower = testNameUnits + "Power Level " + testLimits;
                                testResultHeadersStatus = testNameUnits + testResultStatus;

                                switch (parseOption)
                                {
                                    case ParseOption.Header:
                                        AddHeader(testParameterBER);
                                        // The BER limit header reuses the threshold-error caption
                                        // in its display text.
                                        AddHeaderLimit(testLimitParameterBER, "\"" + testLimits + newLine + "(" + testLimitsEDRSensitivityThresholdError + ")\"", rootKey, testName);
                                        // Bits in error is a plain value column here, with no
                                        // limit column after it.
                                        AddHeader(testParameterBits);
                                        AddHeader(testParameterPacketsTested);
                                        AddHeader(testParameterFailedPackets);
                                        AddHeader(testParameterCRCFER);
                                        AddHeader(testParameterLengthFER);
                                        AddHeader(testParameterPacketsLost);
                                        AddHeader(testParameterPacketsReceived);
                                        AddHeaderLimit(testLimitParameterPower, "\"" + "Power Level".Replace(" ", newLine) + newLine + unitsdBm + "\"", rootKey, testName);
                                        AddHeaderResult(testResultHeadersStatus, testResultStatus, rootKey, testName);
                                        break;
                                    case ParseOption.Output:
                                        AddOutput(testParameterBER, "\"" + sensitivityResults.OverallBER + "\"");
                                        AddOutput(testParameterBits, "\"" + sensitivityResults.BitsInError + "\"");
                                        AddOutput(testParameterPacketsTested, "\"" + sensitivityResults.PacketsSent + "\"");
                                        AddOutput(testParameterFailedPackets, "\"" + sensitivityResults.PacketsInError + "\"");
                                        AddOutput(testParameterCRCFER, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).CRC + "\"");
                                        AddOutput(testParameterLengthFER, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).Length + "\"");
                                        AddOutput(testParameterPacketsLost, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).Lost + "\"");
                                        AddOutput(testParameterPacketsReceived, "\"" + average.ExtensionResults.GetFrameErrorDetails(dataRate).TotalPacketsReceived + "\"");
                                        // The BER limit is taken from Limits.BitErrorRate, written
                                        // with the same hyphenated-units form as the threshold
                                        // handlers.
                                        AddOutputLimit(testLimitParameterBER, "\"" + results.Limits.BitErrorRate + results.Limits.BitErrorRate.Units.ToString().Insert(1, "-") + "\"", rootKey, testName);
                                        // As in the other EDR handlers, the power-level limit cell
                                        // holds the configured transmit power.
                                        AddOutputLimit(testLimitParameterPower, "\"" + results.Config.TransmitPower + "\"", rootKey, testName);
                                        AddOutputResult(testResultHeadersStatus, "\"" + GetTestPassFailStatus(sensitivityResults.Passed) + "\"", rootKey, testName);
                                        break;
                                }
                            }
                        }
                    }

                    break;
            }

            return true;
        }

        #endregion

        #region Parse Low Energy

        /// <summary>
        /// Low Energy output power: one column group per shown hop stage and packet type, holding
        /// average, maximum, minimum and peak-to-average power in dBm, their limits, failed and
        /// tested packet counts, and a status column. Unlike the EDR handlers it reads fields
        /// directly and uses no reflection, so each result item gives exactly one group.
        /// </summary>
        private bool ParseLowEnergyOutputPower(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // Direct cast to the Low Energy output power package; any other result type throws
            // here.
            var results = (TestResultPackage<MT8852BPlugIn.Standards.LowEnergy.OutputPower.Config, MT8852BPlugIn.Standards.LowEnergy.OutputPower.Limits, MT8852BPlugIn.Standards.LowEnergy.OutputPower.Results>)testResult;

            // Resultant Parameters
            string testName = string.Empty;
            string testNameUnits = string.Empty;
            string testParameterAverage = string.Empty;
            string testParameterMaximum = string.Empty;
            string testParameterMinimum = string.Empty;
            string testParameterPeakToAverage = string.Empty;
            string testParameterFailedPackets = string.Empty;
            string testParameterPacketsTested = string.Empty;
            string testLimitParameterMaximum = string.Empty;
            string testLimitParameterMinimum = string.Empty;
            string testLimitParameterPeakToAverage = string.Empty;
            string testResultHeadersStatus = string.Empty;

            if (!ResultsToShow(results.Results))
            {
                return true;
            }

            testName = GetReadableTestName(results.TestName);

            switch (parseOption)
            {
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
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testName].Enabled)
                    {
                        return true;
                    }

                    // Every entry of the Results collection is walked, with one candidate column
                    // group per item in its Value.
                    foreach (var result in results.Results)
                    {
                        foreach (var average in result.Value)
                        {
                            // The pass/fail filter applies to the whole item, since there is only
                            // one Passed flag per hop stage here.
                            if (ShowResult(average.Passed))
                            {
                                // Unlike the EDR key, the parentheses hold only the hopping state,
                                // now worked out from both hop stage and packet type, and there is
                                // no list separator; keys stay unique only while each hop-stage
                                // and packet-type pair appears once per test name.
                                testNameUnits = string.Format("\"{0}{1}({2}){3}\"", testName, newLine, GetHoppingState(average.HopStage, average.PacketType), newLine);

                                // The value captions carry the dBm units inside the key itself,
                                // while the limit keys below use the testLimits text in place of
                                // the units.
                                testParameterAverage = testNameUnits + "Average" + " " + unitsdBm;
                                testParameterMaximum = testNameUnits + "Max" + " " + unitsdBm;
                                testParameterMinimum = testNameUnits + "Min" + " " + unitsdBm;
                                testParameterPeakToAverage = testNameUnits + testLEOPPeakToAverage + " " + unitsdBm;
                                testLimitParameterMaximum = testNameUnits + "Max" + " " + testLimits;
                                testLimitParameterMinimum = testNameUnits + "Min" + " " + testLimits;
                                testLimitParameterPeakToAverage = testNameUnits + testLEOPPeakToAverage + " " + testLimits;
                                testParameterFailedPackets = testNameUnits + "Total Packets Failed";
                                testParameterPacketsTested = testNameUnits + "Total Packets Tested";
                                testResultHeadersStatus = testNameUnits + testResultStatus;

                                switch (parseOption)
                                {
                                    case ParseOption.Header:
                                        AddHeader(testParameterAverage);
                                        AddHeader(testParameterMaximum);
                                        // All three limit columns share the same display text, the
                                        // limits label over dBm; only their keys tell them apart.
                                        AddHeaderLimit(testLimitParameterMaximum, "\"" + testLimits + newLine + unitsdBm + "\"", rootKey, testName);
                                        AddHeader(testParameterMinimum);
                                        AddHeaderLimit(testLimitParameterMinimum, "\"" + testLimits + newLine + unitsdBm + "\"", rootKey, testName);
                                        AddHeader(testParameterPeakToAverage);
                                        AddHeaderLimit(testLimitParameterPeakToAverage, "\"" + testLimits + newLine + unitsdBm + "\"", rootKey, testName);
                                        // The overload with a second argument gives explicit
                                        // display text, stacking each word of "Total Packets
                                        // Failed" on its own line.
                                        AddHeader(testParameterFailedPackets, "\"" + "Total Packets Failed".Replace(" ", newLine) + "\"");
                                        AddHeader(testParameterPacketsTested, "\"" + "Total Packets Tested".Replace(" ", newLine) + "\"");
                                        AddHeaderResult(testResultHeadersStatus, testResultStatus, rootKey, testName);
                                        break;
                                    case ParseOption.Output:
                                        AddOutput(testParameterAverage, "\"" + average.TestAvg + "\"");
                                        AddOutput(testParameterMaximum, "\"" + average.TestMax + "\"");
                                        AddOutput(testParameterMinimum, "\"" + average.TestMin + "\"");
                                        AddOutput(testParameterPeakToAverage, "\"" + average.TestPeak + "\"");
                                        AddOutput(testParameterFailedPackets, "\"" + average.Failed + "\"");
                                        AddOutput(testParameterPacketsTested, "\"" + average.Tested + "\"");
                                        // Limits are written with a comparison sign: maximum
                                        // average as "< value", minimum average as "> value", and
                                        // peak-to-average as "< value".
                                        AddOutputLimit(testLimitParameterMaximum, "\"" + "< " + results.Limits.MaximumAverage + "\"", rootKey, testName);
                                        AddOutputLimit(testLimitParameterMinimum, "\"" + "> " + results.Limits.MinimumAverage + "\"", rootKey, testName);
                                        AddOutputLimit(testLimitParameterPeakToAverage, "\"" + "< " + results.Limits.PeakToAverage + "\"", rootKey, testName);
                                        // Status comes from the whole item's Passed flag, which is
                                        // the same flag the filter above checked.
                                        AddOutputResult(testResultHeadersStatus, "\"" + GetTestPassFailStatus(average.Passed) + "\"", rootKey, testName);
                                        break;
                                }
                            }
                        }
                    }
                    break;
            }

            // Returns true in every path, whether or not anything was written.
            return true;
        }

        #endregion
    }
}
