/*
 * Writes Low Energy carrier frequency offset and drift, modulation characteristics, transmit power
 * stability and receiver sensitivity results into the CSV report, with one method per test type.
 * Each method is called once per ParseOption. The Settings pass registers a per-test node under
 * exportSettings[rootKey] with limit and status children. The Header and Output passes then walk
 * every hop mode's result collection and emit columns only when that node exists and is enabled,
 * so Settings must run first. For each shown result, a quoted prefix built from the test name and
 * hopping state is joined with a measurement label to form a column key, and both passes rebuild
 * identical keys so headers and values refer to the same column.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.LowEnergy;
using MT8852BPlugIn.Standards.LowEnergy.CarrierDrift;
using MT8852BPlugIn.Standards.LowEnergy.ModIndex;
using MT8852BPlugIn.Standards.LowEnergy.Sensitivity;
using MT8852BPlugIn.Standards.LowEnergy.TxPowerStability;
using LowEnergy = MT8852BPlugIn.Standards.LowEnergy;

namespace MT8852BPlugIn.Script
{
    public partial class ScriptCSVReportGenerator
    {
        #region Internal Methods

        /// <summary>
        /// Casts testResult to the carrier drift package. The explicit cast throws
        /// InvalidCastException if any other package type is passed, so only carrier drift results
        /// may be routed here. Measured values come from each Results entry, while every limit cell
        /// comes from the single package-level Limits object.
        /// </summary>
        private bool ParseLowEnergyCarrierFrequencyOffsetDrift(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            TestResultPackage<
                    LowEnergy.CarrierDrift.Config,
                    LowEnergy.CarrierDrift.Limits,
                    LowEnergy.CarrierDrift.Results
                > results = (TestResultPackage<
                                 LowEnergy.CarrierDrift.Config,
                                 LowEnergy.CarrierDrift.Limits,
                                 LowEnergy.CarrierDrift.Results>) testResult;

            // Each key is declared once and then overwritten for every shown result inside the
            // loop, so each result's columns are rebuilt from scratch.
            string testName                = string.Empty;
            string resultName              = string.Empty;
            string frequencyOffsetAvgName  = string.Empty;
            string frequencyOffsetMaxName  = string.Empty;
            string frequencyOffsetMinName  = string.Empty; 
            string driftRateName           = string.Empty; 
            string frequencyDriftMaxName   = string.Empty; 
            string frequencyDriftAvgName   = string.Empty;
            string initialCarrierDriftName = string.Empty;
            string failureCountName        = string.Empty;
            string testedCountName         = string.Empty;
            string resultStatusName        = string.Empty;

            string freqOffsetMinLimitName  = string.Empty;
            string freqOffsetMaxLimitName  = string.Empty;
            string driftRateLimitName      = string.Empty;
            string freqDriftLimitName      = string.Empty;

            // When ResultsToShow reports nothing to show, the method returns true at once, in
            // every pass: no settings node is registered and no column is added.
            if (!ResultsToShow(results.Results)) return true;

            // The readable name is both the settings child key and the start of every column key,
            // so all three passes must derive it the same way.
            testName = GetReadableTestName(results.TestName);

            switch (parseOption)
            {
                case ParseOption.Settings:
                    // The ContainsKey check makes registration happen once. A repeated Settings
                    // pass, or a second package with the same readable name, reuses the existing
                    // node and leaves its children as they are. Both children are added with true
                    // as the second argument.
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                    {
                        exportSettings[rootKey].AddChild(testName, true);
                        exportSettings[rootKey].Children[testName].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testName].AddChild(testIncludeStatus, true);
                    }
                    break;

                case ParseOption.Header:
                case ParseOption.Output:
                    // Without a registered node, or with the node disabled, this test produces no
                    // header and no value columns. The Settings pass therefore has to run before
                    // Header and Output.
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                        return true;
                    if (!exportSettings[rootKey].Children[testName].Enabled)
                        return true;

                    // Results are grouped by HopMode. Every group is flattened, so each result
                    // gets its own set of columns, told apart only by the hopping-state text in
                    // its prefix.
                    foreach(KeyValuePair<HopMode, System.Collections.ObjectModel.Collection<LowEnergy.CarrierDrift.Results>> collection in results.Results)
                    {
                        foreach (LowEnergy.CarrierDrift.Results result in collection.Value)
                        {
                            // A result rejected by ShowResult contributes no columns in either
                            // pass. Because both passes apply the same filter, the header and
                            // value rows stay aligned.
                            if (ShowResult(result.Passed))
                            {
                                // The prefix is a quoted string: test name, newLine, hopping state
                                // in parentheses, newLine, then the closing quote. For a test name
                                // T and state S it reads "T{newLine}(S){newLine}", quotes
                                // included, and every key below appends its label after that
                                // closing quote.
                                resultName = string.Format(
                                    "\"{0}{1}({2}){3}\"",
                                    testName,
                                    newLine,
                                    GetHoppingState(result.HopStage, result.PacketType),
                                    newLine
                                );

                                // Measurement keys append a label and the kHz unit. The limit keys
                                // below reuse the same labels with testLimits in place of the
                                // unit, so a measurement key and its limit key differ only in that
                                // suffix.
                                frequencyOffsetAvgName  = string.Format("{0}{1} {2}", resultName, testLECFODAverageFrequencyOffset, unitskHz);
                                frequencyOffsetMaxName  = string.Format("{0}{1} {2}", resultName, testLECFODMaxFrequencyOffset, unitskHz);
                                frequencyOffsetMinName  = string.Format("{0}{1} {2}", resultName, testLECFODMinFrequencyOffset, unitskHz); 
                                driftRateName           = string.Format("{0}{1} {2}", resultName, testLECFODDriftRate, unitskHz); 
                                frequencyDriftMaxName   = string.Format("{0}{1} {2}", resultName, testLECFODMaxDrift, unitskHz); 
                                frequencyDriftAvgName   = string.Format("{0}{1} {2}", resultName, testLECFODAverageDrift, unitskHz);
                                initialCarrierDriftName = string.Format("{0}{1} {2}", resultName, testLECFODInitialCarrierDrift, unitskHz);

                                // The average offset, average drift and initial carrier drift
                                // columns have no limit key.
                                freqOffsetMaxLimitName  = string.Format("{0}{1} {2}", resultName, testLECFODMaxFrequencyOffset, testLimits);
                                freqOffsetMinLimitName  = string.Format("{0}{1} {2}", resultName, testLECFODMinFrequencyOffset, testLimits);
                                driftRateLimitName      = string.Format("{0}{1} {2}", resultName, testLECFODDriftRate, testLimits);
                                freqDriftLimitName      = string.Format("{0}{1} {2}", resultName, testLECFODMaxDrift, testLimits);

                                // The failed and tested counts use literal labels, and the Header
                                // pass reuses those words for their displayed text.
                                failureCountName        = string.Format("{0}{1}", resultName, "Total Packets Failed");
                                testedCountName         = string.Format("{0}{1}", resultName, "Total Packets Tested");
                                resultStatusName        = string.Format("{0}{1}", resultName, testResultStatus);

                                // Both passes go through this switch with the same keys. The
                                // Header branch places each limit right after its measurement,
                                // while the Output branch writes all values first and all limits
                                // afterwards. When editing either branch, keep every key string
                                // identical between the two.
                                switch (parseOption)
                                {
                                    case ParseOption.Header:
                                        AddHeader(frequencyOffsetAvgName);
                                        AddHeader(frequencyOffsetMaxName);
                                        // Limits are added through AddHeaderLimit with rootKey and
                                        // testName, which ties them to this test's settings node.
                                        // The displayed label is testLimits and the kHz unit on
                                        // separate lines.
                                        AddHeaderLimit(freqOffsetMaxLimitName, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitskHz), rootKey, testName);
                                        AddHeader(frequencyOffsetMinName);
                                        AddHeaderLimit(freqOffsetMinLimitName, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitskHz), rootKey, testName);
                                        AddHeader(driftRateName);
                                        // The drift-rate limit label is built from unitskHz, the
                                        // literal "/ 50" and unitsMicroSeconds, unlike the other
                                        // limit labels here, which show only kHz.
                                        AddHeaderLimit(driftRateLimitName, string.Format("\"{0}{1}{2}{3}{4}\"", testLimits, newLine, unitskHz, "/ 50", unitsMicroSeconds), rootKey, testName);
                                        AddHeader(frequencyDriftMaxName);
                                        AddHeaderLimit(freqDriftLimitName, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitskHz), rootKey, testName);
                                        AddHeader(frequencyDriftAvgName);

                                        // The initial carrier drift column exists only for results
                                        // whose InitialCarrierDriftValid flag is set. The Output
                                        // branch checks the same flag, so a result without it has
                                        // neither a header nor a value under that key.
                                        if (result.InitialCarrierDriftValid)
                                            AddHeader(initialCarrierDriftName);

                                        // The second argument is the displayed header text: the
                                        // literal label in quotes, with each space replaced by
                                        // newLine so the words stack.
                                        AddHeader(failureCountName, string.Format("\"{0}\"", "Total Packets Failed".Replace(" ", newLine)));
                                        AddHeader(testedCountName, string.Format("\"{0}\"", "Total Packets Tested".Replace(" ", newLine)));
                                        AddHeaderResult(resultStatusName, testResultStatus, rootKey, testName);

                                        break;

                                    case ParseOption.Output:                                    
                                        // Each value is wrapped in double quotes, so a comma in
                                        // the formatted number stays inside one CSV cell.
                                        AddOutput(frequencyOffsetAvgName, string.Format("\"{0}\"", result.AverageFn));
                                        AddOutput(frequencyOffsetMaxName, string.Format("\"{0}\"", result.MaxPositiveFn));
                                        // The minimum-offset column takes MaxNegativeFn, and the
                                        // maximum-offset column above takes MaxPositiveFn.
                                        AddOutput(frequencyOffsetMinName, string.Format("\"{0}\"", result.MaxNegativeFn));
                                        AddOutput(driftRateName, string.Format("\"{0}\"", result.DriftRate));
                                        AddOutput(frequencyDriftMaxName, string.Format("\"{0}\"", result.MaxDrift));
                                        AddOutput(frequencyDriftAvgName, string.Format("\"{0}\"", result.AverageDrift));

                                        if (result.InitialCarrierDriftValid)
                                            AddOutput(initialCarrierDriftName, string.Format("\"{0}\"", result.InitialCarrierDrift));

                                        AddOutput(failureCountName, string.Format("\"{0}\"", result.Failed));
                                        AddOutput(testedCountName, string.Format("\"{0}\"", result.Tested));
                                        // Limits are printed as upper bounds taken from the
                                        // package Limits, which are shared by every result in the
                                        // package. For a MaxPositiveOffset of 150, the cell reads
                                        // "<= 150" including the quotes.
                                        AddOutputLimit(freqOffsetMaxLimitName, string.Format("\"<= {0}\"", results.Limits.MaxPositiveOffset), rootKey, testName);
                                        AddOutputLimit(freqOffsetMinLimitName, string.Format("\"<= {0}\"", results.Limits.MaxNegativeOffset), rootKey, testName);
                                        AddOutputLimit(driftRateLimitName, string.Format("\"<= {0}\"", results.Limits.DriftRate), rootKey, testName);
                                        AddOutputLimit(freqDriftLimitName, string.Format("\"<= {0}\"", results.Limits.Drift), rootKey, testName);
                                        // The status cell comes from the same Passed flag that
                                        // ShowResult filtered on, turned into text by
                                        // GetTestPassFailStatus.
                                        AddOutputResult(resultStatusName, string.Format("\"{0}\"", GetTestPassFailStatus(result.Passed)), rootKey, testName);
                                        break;
                                }
                            }
                        }
                    }
                    break;
            }

            // The method returns true on every path, so the return value does not tell whether any
            // column was written.
            return true;
        }

        /// <summary>
        /// Uses the same three-pass structure as the carrier drift method, with the same cast rule.
        /// Two result properties shape the columns: IsBlrNewFormat chooses between the F1 max lower
        /// and pass-rate group and the F2 and ratio group, and PacketType chooses which set of
        /// limit fields is printed.
        /// </summary>
        private bool ParseLowEnergyModulationCharacteristics(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            TestResultPackage<
                    LowEnergy.ModIndex.Config,
                    LowEnergy.ModIndex.Limits,
                    LowEnergy.ModIndex.Results
                > results = (TestResultPackage<
                                 LowEnergy.ModIndex.Config,
                                 LowEnergy.ModIndex.Limits,
                                 LowEnergy.ModIndex.Results>) testResult;

            string testName         = string.Empty;
            string resultName       = string.Empty;
            string F1AverageName    = string.Empty;
            string F1MaxName        = string.Empty;
            string F1MaxLowerName   = string.Empty;
            string F1FailureCount   = string.Empty;
            string F1MaxPassRate    = string.Empty;
            string F2AverageName    = string.Empty;
            string F2MaxName        = string.Empty;
            string F2MaxPassRate    = string.Empty;
            string F1F2RatioName    = string.Empty;
            string TestedCount      = string.Empty;
            string ResultStatusName = string.Empty;

            string F1AverageLimitName  = string.Empty;
            string F2MaxLimitName      = string.Empty;
            string F2MaxPassRateLimit  = string.Empty;
            string F1F2RatioLimitName  = string.Empty;
            string F1MaxLimitName      = string.Empty;

            // Returns true without any work when there is nothing to show, as in the other Low
            // Energy methods.
            if (!ResultsToShow(results.Results)) return true;

            testName = GetReadableTestName(results.TestName);

            switch (parseOption)
            {
                // Registers the node only once per readable test name, with the limit and status
                // children, exactly as the carrier drift method does.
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
                    // Header and Output produce nothing for this test unless Settings has
                    // registered its node and the node is enabled.
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                        return true;
                    if (!exportSettings[rootKey].Children[testName].Enabled)
                        return true;

                    foreach (KeyValuePair<HopMode, System.Collections.ObjectModel.Collection<LowEnergy.ModIndex.Results>> collection in results.Results)
                    {
                        foreach (LowEnergy.ModIndex.Results result in collection.Value)
                        {
                            if (ShowResult(result.Passed))
                            {
                                // Only this method replaces spaces in the test name with newLine
                                // inside the column prefix. The settings lookups still use the
                                // unreplaced testName, so only the column keys and the displayed
                                // header change.
                                resultName = string.Format(
                                    "\"{0}{1}({2}){3}\"",
                                    testName.Replace(" ", newLine),
                                    newLine,
                                    GetHoppingState(result.HopStage, result.PacketType),
                                    newLine
                                );

                                // F1 results
                                F1AverageName   = string.Format("{0}{1} {2}", resultName, "F1 Average", unitskHz);
                                F1MaxName       = string.Format("{0}{1} {2}", resultName, "F1 Max", unitskHz);
                                F1MaxLowerName  = string.Format("{0}{1} {2}", resultName, testLEMCF1MaxLower, unitskHz);
                                // The F1 Packets Failed column takes result.Failed. No separate
                                // failure count exists for F2.
                                F1FailureCount  = string.Format("{0}{1}", resultName, "F1 Packets Failed");
                                F1MaxPassRate   = string.Format("{0}{1} {2}", resultName, testLEMCF1MaxPassRate, unitsPercentage);
                                // F2 results
                                F2AverageName   = string.Format("{0}{1} {2}", resultName, "F2 Average", unitskHz);
                                F2MaxName       = string.Format("{0}{1} {2}", resultName, "F2 Max", unitskHz);
                                // The F2 max pass rate value key and its limit key share the label
                                // "F2 Max Pass Rate" and differ only by the unit or testLimits
                                // suffix.
                                F2MaxPassRate   = string.Format("{0}{1} {2}", resultName, "F2 Max Pass Rate", unitsPercentage);
                                // The ratio key has no unit suffix, and its header limit below is
                                // labelled with testLimits alone.
                                F1F2RatioName   = string.Format("{0}{1}", resultName, "F1/F2 Ratio");
                                // limits
                                F1AverageLimitName = string.Format("{0}{1} {2}", resultName, "F1 Average", testLimits);
                                F2MaxLimitName     = string.Format("{0}{1} {2}", resultName, "F2 Max", testLimits);
                                F2MaxPassRateLimit = string.Format("{0}{1} {2}", resultName, "F2 Max Pass Rate", testLimits);
                                F1F2RatioLimitName = string.Format("{0}{1} {2}", resultName, "F1/F2 Ratio", testLimits);
                                F1MaxLimitName     = string.Format("{0}{1} {2}", resultName, "F1 Max", testLimits);
                                TestedCount        = string.Format("{0}{1}", resultName, "Total Packets Tested");
                                ResultStatusName   = string.Format("{0}{1}", resultName, testResultStatus);

                                switch (parseOption)
                                {
                                    case ParseOption.Header:
                                        // The F1 average column and its limit are added for every
                                        // result, whatever the format or packet type.
                                        AddHeader(F1AverageName);
                                        AddHeaderLimit(F1AverageLimitName, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitskHz), rootKey, testName);
                                        AddHeader(F1MaxName);
                                        AddHeader(F1FailureCount);
                                        
                                        // For new-format BLR results, only F1 max lower, the F1
                                        // max limit and the F1 max pass rate are added here, and
                                        // the whole F2 and ratio group is left out.
                                        if (result.IsBlrNewFormat)
                                        {
                                            AddHeader(F1MaxLowerName);
                                            // The F1 max limit header follows the per-test limits
                                            // setting. On the Output side, the F1 max limit is
                                            // written to this same key.
                                            AddHeaderLimit(F1MaxLimitName, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitskHz), rootKey, testName);
                                            AddHeader(F1MaxPassRate);
                                        }
                                        else
                                        {
                                            AddHeader(F2AverageName);
                                            AddHeader(F2MaxName);
                                            AddHeader(F2MaxPassRate);
                                            AddHeader(F1F2RatioName);

                                            // BLR8 packets get no F2 or ratio limit headers. In
                                            // the Output pass, BLR8 likewise writes no F2 or ratio
                                            // limits.
                                            if (result.PacketType != LEPacketType.BLR8)
                                            {
                                                AddHeaderLimit(F2MaxLimitName, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitskHz), rootKey, testName);
                                                AddHeaderLimit(F2MaxPassRateLimit, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitsPercentage), rootKey, testName);
                                                AddHeaderLimit(F1F2RatioLimitName, testLimits, rootKey, testName);
                                            }
                                        }

                                        // The tested count and status columns close the group for
                                        // every result, in both branches.
                                        AddHeader(TestedCount, string.Format("\"{0}\"", "Total Packets Tested".Replace(" ", newLine)));
                                        AddHeaderResult(ResultStatusName, testResultStatus, rootKey, testName);
                                        break;

                                    case ParseOption.Output:                                    
                                        AddOutput(F1AverageName,   string.Format("\"{0}\"", result.F1Average));
                                        AddOutput(F1MaxName,       string.Format("\"{0}\"", result.F1Max));
                                        AddOutput(F1FailureCount,  string.Format("\"{0}\"", result.Failed));

                                        // Uses the same format test as the Header branch, so each
                                        // result writes values only under keys whose headers that
                                        // result also added.
                                        if (result.IsBlrNewFormat)
                                        {
                                            AddOutput(F1MaxLowerName, string.Format("\"{0}\"", result.F1MaxLower));
                                            AddOutput(F1MaxPassRate, string.Format("\"{0}\"", result.F1MaxPassRate));
                                        }
                                        else
                                        {
                                            AddOutput(F2AverageName, string.Format("\"{0}\"", result.F2Average));
                                            AddOutput(F2MaxName, string.Format("\"{0}\"", result.F2Max));
                                            AddOutput(F2MaxPassRate, string.Format("\"{0}\"", result.F2MaxPassRate));
                                            AddOutput(F1F2RatioName, string.Format("\"{0}\"", result.F1F2Ratio));
                                        }
                                        
                                        AddOutput(TestedCount,     string.Format("\"{0}\"", result.Tested));

                                        // Limits are chosen by packet type. LE2Mbps uses the 2Le
                                        // fields. BLR8 uses the Blr8 fields, printing only the F1
                                        // average and, for new-format results, the F1 max. Every
                                        // other packet type uses the base fields. With a minimum
                                        // of 225 and a maximum of 275, the average limit cell
                                        // reads "225<F1Avg<275".
                                        if (result.PacketType == LEPacketType.LE2Mbps)
                                        {
                                            AddOutputLimit(F1AverageLimitName, string.Format("\"{0}<{1}<{2}\"", results.Limits.F1AverageMinimum2Le, "F1Avg", results.Limits.F1AverageMaximum2Le), rootKey, testName);
                                            AddOutputLimit(F2MaxLimitName, string.Format("\">= {0}\"", results.Limits.F2Maximum2Le), rootKey, testName);
                                            // The F2 max pass rate limit is the fixed text ">
                                            // 99.9" rather than a Limits field, here and in the
                                            // default branch.
                                            AddOutputLimit(F2MaxPassRateLimit, string.Format("\"> {0}\"", "99.9"), rootKey, testName);
                                            AddOutputLimit(F1F2RatioLimitName, string.Format("\">= {0}\"", results.Limits.F1F2Ratio2Le), rootKey, testName);
                                        }
                                        else if (result.PacketType == LEPacketType.BLR8)
                                        {
                                            AddOutputLimit(F1AverageLimitName, string.Format("\"{0}<{1}<{2}\"", results.Limits.F1AverageMinimumBlr8, "F1Avg", results.Limits.F1AverageMaximumBlr8), rootKey, testName);

                                            // Writes to the F1 max limit key, whose header is
                                            // added only in the new-format branch of the Header
                                            // pass.
                                            if (result.IsBlrNewFormat)
                                                AddOutputLimit(F1MaxLimitName, string.Format("\">= {0}\"", results.Limits.F1MaximumBlr8), rootKey, testName);
                                        }
                                        else
                                        {
                                            AddOutputLimit(F1AverageLimitName, string.Format("\"{0}<{1}<{2}\"", results.Limits.F1AverageMinimum, "F1Avg", results.Limits.F1AverageMaximum), rootKey, testName);
                                            AddOutputLimit(F2MaxLimitName, string.Format("\">= {0}\"", results.Limits.F2Maximum), rootKey, testName);
                                            AddOutputLimit(F2MaxPassRateLimit, string.Format("\"> {0}\"", "99.9"), rootKey, testName);
                                            AddOutputLimit(F1F2RatioLimitName, string.Format("\">= {0}\"", results.Limits.F1F2Ratio), rootKey, testName);
                                        }

                                        // Status is written last, for every packet type.
                                        AddOutputResult(ResultStatusName, string.Format("\"{0}\"", GetTestPassFailStatus(result.Passed)), rootKey, testName);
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
        /// Uses the same pass structure and cast rule as the methods above. The hopping-state text
        /// here also receives SlotDuration, so results that differ only in slot duration get
        /// separate column keys.
        /// </summary>
        private bool ParseLowEnergyTxPowerStability(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            TestResultPackage<
                    LowEnergy.TxPowerStability.Config,
                    LowEnergy.TxPowerStability.Limits,
                    LowEnergy.TxPowerStability.Results
                > results = (TestResultPackage<
                                 LowEnergy.TxPowerStability.Config,
                                 LowEnergy.TxPowerStability.Limits,
                                 LowEnergy.TxPowerStability.Results>) testResult;

            string testName                      = string.Empty;
            string resultName                    = string.Empty;
            string txReferencePowerValue         = string.Empty;
            string slotMaxPowerValue             = string.Empty;
            string slotAveragePowerValue         = string.Empty;
            string failureCountValue             = string.Empty;
            string testedCountValue              = string.Empty;
            string resultStatusName              = string.Empty;
            string txReferencePowerLimitValue    = string.Empty;
            string slotAveragePowerLimitValue    = string.Empty;

            // Returns true at once when there is nothing to show, before testName is computed or
            // any setting is touched.
            if (!ResultsToShow(results.Results)) return true;

            testName = GetReadableTestName(results.TestName);

            switch (parseOption)
            {
                // Registers this test's node once, with limit and status children, so Header and
                // Output can find it.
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
                    // A missing or disabled node suppresses every column of this test in both the
                    // Header and Output passes.
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                        return true;
                    if (!exportSettings[rootKey].Children[testName].Enabled)
                        return true;

                    foreach (KeyValuePair<HopMode, System.Collections.ObjectModel.Collection<LowEnergy.TxPowerStability.Results>> collection in results.Results)
                    {
                        foreach (LowEnergy.TxPowerStability.Results result in collection.Value)
                        {
                            if (ShowResult(result.Passed))
                            {
                                // Besides the test name and hopping state, the prefix also depends
                                // on SlotDuration through the three-argument GetHoppingState call.
                                resultName = string.Format(
                                    "\"{0}{1}({2}){3}\"",
                                    testName,
                                    newLine,
                                    GetHoppingState(result.HopStage, result.PacketType, result.SlotDuration),
                                    newLine
                                );

                                // These value keys carry no unit suffix, unlike the measurement
                                // keys of the other Low Energy tests.
                                txReferencePowerValue        = string.Format("{0}{1}", resultName, testLEPSTXReferencePower);
                                slotMaxPowerValue            = string.Format("{0}{1}", resultName, testLEPSMaxSlotPower);
                                slotAveragePowerValue        = string.Format("{0}{1}", resultName, testLEPSAverageSlotPower);

                                txReferencePowerLimitValue   = string.Format("{0}{1} {2}", resultName, testLEPSTXReferencePower, testLimits);
                                // The slot power limit key uses the testLEPSSlotPower label rather
                                // than the average slot power label, so its name does not match
                                // the value column beside it.
                                slotAveragePowerLimitValue   = string.Format("{0}{1} {2}", resultName, testLEPSSlotPower, testLimits);

                                failureCountValue            = string.Format("{0}{1}", resultName, "Total Packets Failed");
                                testedCountValue             = string.Format("{0}{1}", resultName, "Total Packets Tested");
                                resultStatusName             = string.Format("{0}{1}", resultName, testResultStatus);

                                switch (parseOption)
                                {
                                    case ParseOption.Header:
                                        AddHeader(txReferencePowerValue);
                                        AddHeader(slotMaxPowerValue);
                                        AddHeader(slotAveragePowerValue);
                                        // The failed and tested headers show their words stacked
                                        // by newLine, as in the carrier drift method.
                                        AddHeader(failureCountValue, string.Format("\"{0}\"", "Total Packets Failed".Replace(" ", newLine)));
                                        AddHeader(testedCountValue,string.Format("\"{0}\"", "Total Packets Tested".Replace(" ", newLine)));
                                        // The limit header labels are testLimits followed by
                                        // newLine, with no unit.
                                        AddHeaderLimit(txReferencePowerLimitValue, string.Format("\"{0}{1}\"", testLimits, newLine), rootKey, testName);
                                        AddHeaderLimit(slotAveragePowerLimitValue, string.Format("\"{0}{1}\"", testLimits, newLine), rootKey, testName);
                                        AddHeaderResult(resultStatusName, testResultStatus, rootKey, testName);
                                        break;

                                    case ParseOption.Output:                            
                                        // The measured powers and packet counts come from each
                                        // result, quoted so each one fills a single cell.
                                        AddOutput(txReferencePowerValue,  string.Format("\"{0}\"", result.TxReferencePower));
                                        AddOutput(slotMaxPowerValue,      string.Format("\"{0}\"", result.SlotMaxPower));
                                        AddOutput(slotAveragePowerValue,  string.Format("\"{0}\"", result.SlotAveragePower));
                                        AddOutput(failureCountValue,      string.Format("\"{0}\"", result.Failed));
                                        AddOutput(testedCountValue,       string.Format("\"{0}\"", result.Tested));
                                        // The reference power limit is written with "<" and the
                                        // slot power limit with ">", both taken from ratio fields
                                        // of the package Limits. For a SlotPowerRatioLimit of 0.5,
                                        // the cell reads "> 0.5".
                                        AddOutputLimit(txReferencePowerLimitValue, string.Format("\"< {0}\"", results.Limits.ReferencePowerRatioLimit), rootKey, testName);
                                        AddOutputLimit(slotAveragePowerLimitValue, string.Format("\"> {0}\"", results.Limits.SlotPowerRatioLimit), rootKey, testName);
                                        // Status comes from Passed through GetTestPassFailStatus,
                                        // the same flag used by ShowResult.
                                        AddOutputResult(resultStatusName, string.Format("\"{0}\"", GetTestPassFailStatus(result.Passed)), rootKey, testName);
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
        /// Reports frame error rate and packet counts for each result. The cast target uses the
        /// nested Sensitivity.Sensitivity.Config type, so any other package type throws
        /// InvalidCastException.
        /// </summary>
        private bool ParseLowEnergyReceiverSensitivity(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            TestResultPackage<
                    LowEnergy.Sensitivity.Sensitivity.Config,
                    LowEnergy.Sensitivity.Limits,
                    LowEnergy.Sensitivity.Results
                > results = (TestResultPackage<
                                 LowEnergy.Sensitivity.Sensitivity.Config,
                                 LowEnergy.Sensitivity.Limits,
                                 LowEnergy.Sensitivity.Results>) testResult;

            string testName        = string.Empty;
            string resultName      = string.Empty;
            string FERName         = string.Empty;
            string RXCount         = string.Empty;
            string TXCount         = string.Empty;
            string limitName       = string.Empty;
            string powerLevelName  = string.Empty;
            string ResultStatus    = string.Empty;

            // When there is nothing to show, returns true without registering or writing anything.
            if (!ResultsToShow(results.Results)) return true;

            // Only this method passes the readable name through AllWordsStartUpperCase. Settings,
            // Header and Output all use this converted name, so the settings node key matches
            // across passes.
            testName = StringExtensions.AllWordsStartUpperCase(GetReadableTestName(results.TestName));

            switch (parseOption)
            {
                // Registers the capitalised name with limit and status children, once per name.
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
                    // Without an enabled node for the capitalised name, no sensitivity column is
                    // produced.
                    if (!exportSettings[rootKey].Children.ContainsKey(testName))
                        return true;
                    if (!exportSettings[rootKey].Children[testName].Enabled)
                        return true;

                    foreach (KeyValuePair<HopMode, System.Collections.ObjectModel.Collection<LowEnergy.Sensitivity.Results>> collection in results.Results)
                    {
                        foreach (LowEnergy.Sensitivity.Results result in collection.Value)
                        {
                            if (ShowResult(result.Passed))
                            {
                                // The prefix has the same quoted layout as the other tests: name,
                                // newLine, hopping state in parentheses, newLine.
                                resultName = string.Format(
                                    "\"{0}{1}({2}){3}\"",
                                    testName,
                                    newLine,
                                    GetHoppingState(result.HopStage, result.PacketType),
                                    newLine
                                );

                                // Only the frame error rate key has a unit suffix. The packet
                                // counts and power level keys are the prefix plus a plain label.
                                FERName = string.Format("{0}{1} {2}", resultName, "Frame Error Rate", unitsPercentage);
                                RXCount = string.Format("{0}{1}", resultName, "Total Packets Received");
                                TXCount = string.Format("{0}{1}", resultName, "Total Packets Transmitted");
                                limitName = string.Format("{0}{1} {2}", resultName, "Frame Error Rate", testLimits);
                                powerLevelName = string.Format("{0}{1}", resultName, "Power Level");
                                ResultStatus = string.Format("{0}{1}", resultName, testResultStatus);

                                switch (parseOption)
                                {
                                    case ParseOption.Header:
                                        AddHeader(FERName);
                                        // The frame error rate limit header shows testLimits and
                                        // the percentage unit on separate lines.
                                        AddHeaderLimit(limitName, string.Format("\"{0}{1}{2}\"", testLimits, newLine, unitsPercentage), rootKey, testName);
                                        AddHeader(RXCount, string.Format("\"{0}\"", "Total Packets Received".Replace(" ", newLine)));
                                        AddHeader(TXCount, string.Format("\"{0}\"", "Total Packets Transmitted".Replace(" ", newLine)));
                                        // The power level goes through the limit helpers rather
                                        // than AddHeader, so it is handled together with this
                                        // test's limit columns. Its header stacks the words of
                                        // "Power Level" above the dBm unit.
                                        AddHeaderLimit(powerLevelName, string.Format("\"{0}{1}{2}\"", "Power Level".Replace(" ", newLine), newLine, unitsdBm), rootKey, testName);
                                        AddHeaderResult(ResultStatus, testResultStatus, rootKey, testName);
                                        break;

                                    case ParseOption.Output:                            
                                        // The frame error rate comes from OverallFER. The received
                                        // and transmitted counts come from PacketsReceived and
                                        // PacketsSent of the same result.
                                        AddOutput(FERName, string.Format("\"{0}\"", result.OverallFER));
                                        AddOutput(RXCount, string.Format("\"{0}\"", result.PacketsReceived));
                                        AddOutput(TXCount, string.Format("\"{0}\"", result.PacketsSent));
                                        // The frame error rate limit is an upper bound, "<="
                                        // followed by Limits.FrameErrorRate.
                                        AddOutputLimit(limitName, string.Format("\"<= {0}\"", results.Limits.FrameErrorRate), rootKey, testName);
                                        // The power value is read from the package Config rather
                                        // than from the result, so every result row of one package
                                        // shows the same TransmitPower.
                                        AddOutputLimit(powerLevelName, string.Format("\"{0}\"", results.Config.TransmitPower), rootKey, testName);
                                        AddOutputResult(ResultStatus, string.Format("\"{0}\"", GetTestPassFailStatus(result.Passed)), rootKey, testName);
                                        break;
                                }
                            }
                        }
                    }
                    break;
            }

            // Returns true on every path, as the other Low Energy methods do.
            return true;
        }
        #endregion
    }
}
