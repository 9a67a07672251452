/*
 * Turns four kinds of Enhanced Data Rate test results into CSV report columns. Each parser is
 * called once per pass, and its ParseOption picks the pass. In the Settings pass a parser
 * registers an export-settings node for its test under rootKey, with include-limits and
 * include-status children. In the Header and Output passes a parser adds nothing unless that node
 * exists and is enabled, so Settings must run first. Both later passes walk the same nested data,
 * hop mode, then each result, then each public property typed as the test's DHxResults, and
 * rebuild identical column strings, so a header and its value carry the same text.
 */
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using System.Collections.ObjectModel;
namespace MT8852BPlugIn.Script
{
    using System.Collections.Generic;
    using System.Text;
    using System.Reflection;

    public partial class ScriptCSVReportGenerator
    {
        #region Parsers
        #region EDR


        #region EDR RF Measurements and Demodulation

        /// <summary>
        /// Writes the carrier frequency stability and modulation accuracy test for each hop state
        /// and data rate. It adds seven measured columns (three frequency errors in kHz, RMS, peak
        /// and 99% DEVM, and average RMS DEVM), six limit columns and one status column. Returns
        /// true on every path, including when the test is skipped.
        /// </summary>
        private bool ParseEDRCarrierFrequencyStabilityModulationAccuracy(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // The explicit cast throws InvalidCastException unless testResult is exactly this
            // package type, so only carrier-frequency results may be passed here.
            TestResultPackage<MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.Config, MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.Limits, MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.Results> finalTestResult = (TestResultPackage<MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.Config, MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.Limits, MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.Results>)testResult;
            // Holds the DHxResults entry being written; it is reassigned for every matching
            // property before any read, so the null start is never dereferenced.
            MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.DHxResults tempResult = null;
            // Overwritten from each property name before it is used, so the MBPS1 default never
            // reaches the report.
            DataRates dataRate = DataRates.MBPS1;

            // Every column string below is assigned fresh for each shown entry; the empty starting
            // values are never passed to the Add methods.
            string testNameReadable = string.Empty;
            string testTemp = string.Empty;
            string testOutput1 = string.Empty;
            string testOutput2 = string.Empty;
            string testOutput3 = string.Empty;
            string testOutput4 = string.Empty;
            string testOutput5 = string.Empty;
            string testOutput6 = string.Empty;
            string testOutput7 = string.Empty;
            string testLimits1 = string.Empty;
            string testLimits2 = string.Empty;
            string testLimits3 = string.Empty;
            string testLimits4 = string.Empty;
            string testLimits5 = string.Empty;
            string testLimits6 = string.Empty;
            string testResult1 = string.Empty;

            // When ResultsToShow rejects the whole result set the method returns before the
            // switch. Even the Settings pass then creates no node, so the later passes find none
            // and add nothing for this test.
            if (!this.ResultsToShow<MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.Results>(finalTestResult.Results))
            {
                return true;
            }

            // The readable name is the key of this test's settings node under rootKey, so two
            // tests whose names read the same share one node and one Enabled flag.
            testNameReadable = GetReadableTestName(finalTestResult.TestName);

            #region Parse Options

            // One method serves all three passes; parseOption decides whether it edits settings,
            // adds header columns or adds values.
            switch (parseOption)
            {
                case ScriptCSVReportGenerator.ParseOption.Settings:
                    // Only a missing node is added; on a repeated Settings pass, or a duplicate
                    // readable name, the existing node and its children are left as they are.
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        // The new node and its two children are all created with the second
                        // argument true.
                        exportSettings[rootKey].AddChild(testNameReadable, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeStatus, true);
                    }

                    break;
                case ScriptCSVReportGenerator.ParseOption.Header:
                case ScriptCSVReportGenerator.ParseOption.Output:
                    // Header and Output share this guard: without a node from an earlier Settings
                    // pass, or with that node disabled, the test adds no columns and no values.
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testNameReadable].Enabled)
                    {
                        return true;
                    }

                    // Results maps each hop mode to a collection, and every result in every
                    // collection is visited. A mode with an empty collection adds nothing.
                    foreach (KeyValuePair<HopMode, Collection<MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.Results>> tresult in finalTestResult.Results)
                    {
                        foreach (MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.Results tresults in tresult.Value)
                        {
                            // Reflection picks the public properties of Results whose declared
                            // type is DHxResults; each such property is one data-rate slot.
                            // GetProperties promises no order, so the column order follows the
                            // order the runtime returns.
                            foreach (PropertyInfo property in typeof(MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.Results).GetProperties())
                            {
                                // The check compares types for equality, so a property typed as a
                                // subclass of DHxResults or as object is not picked.
                                if (property.PropertyType == typeof(MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.DHxResults))
                                {
                                    // GetValue reads the property from the current result. A null
                                    // value here would make the Passed read below throw
                                    // NullReferenceException, so every DHxResults property is
                                    // expected to hold an object.
                                    tempResult = (MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod.DHxResults)property.GetValue(tresults, null);
                                    // The data rate is derived from the property's name, not its
                                    // value. It chooses the readable rate label and, in the Output
                                    // pass, which EVM limits are printed.
                                    dataRate = GetDataRateFromPropertyName(property.Name);

                                    // Entries that ShowResult turns down add neither headers nor
                                    // values. Because both passes test the same Passed flags, they
                                    // skip the same entries as long as the data is unchanged
                                    // between passes.
                                    if (ShowResult(tempResult.Passed))
                                    {
                                        // Builds the prefix shared by all columns of this entry.
                                        // With a readable name X, hop state H, separator ',' and
                                        // rate label R it yields a double quote, X, a line break,
                                        // (H,R), a line break and a closing quote. Each column
                                        // string below appends its label, and sometimes a unit,
                                        // after that closing quote.
                                        testTemp = string.Format("\"{0}{1}({2}{3}{4}){5}\"", testNameReadable, newLine, GetHoppingState(tresults.HopStage), listSeparator, GetReadableDataRate(dataRate), newLine);

                                        // Measured-value column names. The three frequency-error
                                        // columns carry the kHz unit and the 99% DEVM column
                                        // carries the percentage-symbol unit, while the RMS, peak
                                        // and average RMS DEVM columns carry none.
                                        testOutput1 = string.Format("{0}{1} {2}", testTemp, testEDRCFSMAInitialFrequencyError, unitskHz);
                                        testOutput2 = string.Format("{0}{1} {2}", testTemp, testEDRCFSMAFrequencyError, unitskHz);
                                        testOutput3 = string.Format("{0}{1} {2}", testTemp, testEDRCFSMABlockFrequencyError, unitskHz);
                                        testOutput4 = string.Format("{0}{1}", testTemp, testEDRCFSMARMSDEVM);
                                        testOutput5 = string.Format("{0}{1}", testTemp, testEDRCFSMAPeakDEVM);
                                        testOutput6 = string.Format("{0}{1} {2}", testTemp, testEDRCFSMANinetyNinePercentDEVM, unitsPercentageSymbols);
                                        testOutput7 = string.Format("{0}{1}", testTemp, testEDRCFSMAAverageRMSDEVM);

                                        // Limit column names. All of them except the block
                                        // frequency error column end with the testLimits text.
                                        testLimits1 = string.Format("{0}{1} {2}", testTemp, testEDRCFSMAInitialFrequencyError, testLimits);
                                        testLimits2 = string.Format("{0}{1} {2}", testTemp, testEDRCFSMAFrequencyError, testLimits);
                                        testLimits3 = string.Format("{0}{1}", testTemp, testEDRCFSMABlockFrequencyError);
                                        testLimits4 = string.Format("{0}{1} {2}", testTemp, testEDRCFSMARMSDEVM, testLimits);
                                        testLimits5 = string.Format("{0}{1} {2}", testTemp, testEDRCFSMAPeakDEVM, testLimits);
                                        testLimits6 = string.Format("{0}{1} {2}", testTemp, testEDRCFSMANinetyNinePercentDEVM, testLimits);

                                        // Name of the pass/fail column for this hop state and
                                        // rate.
                                        testResult1 = string.Format("{0}{1}", testTemp, testResultStatus);

                                        // Switches again on the same parseOption. Only Header or
                                        // Output can reach this point, so no other case is needed.
                                        switch (parseOption)
                                        {
                                            // Each limit column is placed right after its measured
                                            // column, and the status column follows average RMS
                                            // DEVM, which has no limit. The second AddHeaderLimit
                                            // argument is a quoted label: testLimits, a line break
                                            // and the unit for the frequency and 99% columns, or
                                            // bare testLimits for RMS and peak DEVM.
                                            case ScriptCSVReportGenerator.ParseOption.Header:
                                                AddHeader(testOutput1);
                                                AddHeaderLimit(testLimits1, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitskHz), rootKey, testNameReadable);
                                                AddHeader(testOutput2);
                                                AddHeaderLimit(testLimits2, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitskHz), rootKey, testNameReadable);
                                                AddHeader(testOutput3);
                                                AddHeaderLimit(testLimits3, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitskHz), rootKey, testNameReadable);
                                                AddHeader(testOutput4);
                                                AddHeaderLimit(testLimits4, testLimits, rootKey, testNameReadable);
                                                AddHeader(testOutput5);
                                                AddHeaderLimit(testLimits5, testLimits, rootKey, testNameReadable);
                                                AddHeader(testOutput6);
                                                AddHeaderLimit(testLimits6, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsPercentageSymbols), rootKey, testNameReadable);
                                                AddHeader(testOutput7);
                                                AddHeaderResult(testResult1, testResultStatus, rootKey, testNameReadable);

                                                break;
                                            case ScriptCSVReportGenerator.ParseOption.Output:
                                                // Each value is wrapped in double quotes using its
                                                // default string form, so a list separator inside
                                                // the value stays inside one CSV field.
                                                AddOutput(testOutput1, string.Format("\"{0}\"", tempResult.InitialFrequency));
                                                AddOutput(testOutput2, string.Format("\"{0}\"", tempResult.Frequency));
                                                AddOutput(testOutput3, string.Format("\"{0}\"", tempResult.Block));
                                                AddOutput(testOutput4, string.Format("\"{0}\"", tempResult.RMS));
                                                AddOutput(testOutput5, string.Format("\"{0}\"", tempResult.Peak));
                                                // The 99% DEVM column is filled from the Packets
                                                // property of the entry.
                                                AddOutput(testOutput6, string.Format("\"{0}\"", tempResult.Packets));
                                                AddOutput(testOutput7, string.Format("\"{0}\"", tempResult.AverageRMS));

                                                // Frequency limits print as (lower < term < upper).
                                                // The lower bound comes from FreqLimits(Lower) and
                                                // the upper bound from FreqLimits(Upper), and the
                                                // literal middle term is printed as written. With
                                                // bounds -10 and 10 this cell reads (-10 < wi < 10).
                                                AddOutputLimit(testLimits1, string.Format("\"({0} < {1} < {2})\"", finalTestResult.Limits.FreqLimits(UpperLowerLimitTypes.Lower).InitFreqErrorLimit.Value, "wi", finalTestResult.Limits.FreqLimits(UpperLowerLimitTypes.Upper).InitFreqErrorLimit.Value), rootKey, testNameReadable);
                                                AddOutputLimit(testLimits2, string.Format("\"({0} < {1} < {2})\"", finalTestResult.Limits.FreqLimits(UpperLowerLimitTypes.Lower).FreqErrorLimit.Value, "w0", finalTestResult.Limits.FreqLimits(UpperLowerLimitTypes.Upper).FreqErrorLimit.Value), rootKey, testNameReadable);
                                                AddOutputLimit(testLimits3, string.Format("\"({0} < {1} < {2})\"", finalTestResult.Limits.FreqLimits(UpperLowerLimitTypes.Lower).BlockFreqErrorLimit.Value, "wi+w0", finalTestResult.Limits.FreqLimits(UpperLowerLimitTypes.Upper).BlockFreqErrorLimit.Value), rootKey, testNameReadable);
                                                // EVM limits are looked up by the data rate from the
                                                // property name, so entries for different rates can
                                                // show different bounds. RMS, peak and 99% limits
                                                // each print as <= value.
                                                AddOutputLimit(testLimits4, string.Format("\"<= {0}\"", finalTestResult.Limits.EVMLimits(dataRate).RMS), rootKey, testNameReadable);
                                                AddOutputLimit(testLimits5, string.Format("\"<= {0}\"", finalTestResult.Limits.EVMLimits(dataRate).Peak), rootKey, testNameReadable);
                                                AddOutputLimit(testLimits6, string.Format("\"<= {0}\"", finalTestResult.Limits.EVMLimits(dataRate).Packets), rootKey, testNameReadable);

                                                // The status cell is GetTestPassFailStatus applied
                                                // to this entry's Passed flag, quoted like the other
                                                // cells.
                                                AddOutputResult(testResult1, string.Format("\"{0}\"", GetTestPassFailStatus(tempResult.Passed)), rootKey, testNameReadable);

                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;
            }

            #endregion

            // Reached at the end of every pass, whether or not anything was added.
            return true;
        }

        #endregion

        #region EDR Basic Rate

        /// <summary>
        /// Writes the guard time test for each hop state and data rate. It adds maximum and minimum
        /// guard time in microseconds, packets in error, a percentage column, three limit columns
        /// and one status column. Settings, filtering and reflection work as in the
        /// carrier-frequency parser.
        /// </summary>
        private bool ParseEDRGuardTime(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // The cast throws InvalidCastException if any other result package is passed in.
            TestResultPackage<MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.Config, MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.Limits, MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.Results> finalTestResult = (TestResultPackage<MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.Config, MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.Limits, MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.Results>)testResult;
            MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.DHxResults tempResult = null;
            DataRates dataRate = DataRates.MBPS1;

            string testNameReadable = string.Empty;
            string testTemp = string.Empty;
            string testOutput1 = string.Empty;
            string testOutput2 = string.Empty;
            string testOutput3 = string.Empty;
            string testOutput4 = string.Empty;
            string testLimits1 = string.Empty;
            string testLimits2 = string.Empty;
            string testLimits3 = string.Empty;
            string testResult1 = string.Empty;

            // A result set that ResultsToShow rejects ends the method before any settings node is
            // made.
            if (!this.ResultsToShow<MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.Results>(finalTestResult.Results))
            {
                return true;
            }

            // The readable name keys this test's settings node and starts every column string.
            testNameReadable = GetReadableTestName(finalTestResult.TestName);

            #region Parse Options

            switch (parseOption)
            {
                case ScriptCSVReportGenerator.ParseOption.Settings:
                    // A node is added only when missing, so repeated Settings passes leave
                    // existing choices in place.
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        exportSettings[rootKey].AddChild(testNameReadable, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeStatus, true);
                    }

                    break;
                case ScriptCSVReportGenerator.ParseOption.Header:
                case ScriptCSVReportGenerator.ParseOption.Output:
                    // Without an enabled node for this test, the Header and Output passes add
                    // nothing.
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testNameReadable].Enabled)
                    {
                        return true;
                    }

                    // Visits every result of every hop mode; an empty collection adds no columns.
                    foreach (KeyValuePair<HopMode, Collection<MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.Results>> tresult in finalTestResult.Results)
                    {
                        foreach (MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.Results tresults in tresult.Value)
                        {
                            // Only public properties declared as exactly this test's DHxResults
                            // type become data-rate slots.
                            foreach (PropertyInfo property in typeof(MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.Results).GetProperties())
                            {
                                if (property.PropertyType == typeof(MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.DHxResults))
                                {
                                    // A null property value would make the Passed read below
                                    // throw, so every slot is expected to be filled.
                                    tempResult = (MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime.DHxResults)property.GetValue(tresults, null);
                                    // The rate comes from the property's name and only selects the
                                    // readable label here, because these limits do not depend on
                                    // it.
                                    dataRate = GetDataRateFromPropertyName(property.Name);

                                    // Entries turned down by ShowResult are left out of both the
                                    // header and the output pass.
                                    if (ShowResult(tempResult.Passed))
                                    {
                                        // Builds the same quoted prefix as the carrier parser,
                                        // reading the newLine and listSeparator fields through
                                        // this.
                                        testTemp = string.Format("\"{0}{1}({2}{3}{4}){5}\"", testNameReadable, this.newLine, GetHoppingState(tresults.HopStage), this.listSeparator, GetReadableDataRate(dataRate), this.newLine);

                                        testOutput1 = string.Format("{0}{1} {2}", testTemp, testEDRGuardTimeMaxGuardTime, unitsMicroSeconds);
                                        testOutput2 = string.Format("{0}{1} {2}", testTemp, testEDRGuardTimeMinGuardTime, unitsMicroSeconds);
                                        testOutput3 = string.Format("{0}{1}", testTemp, testEDRGuardTimePacketsInError);
                                        // The percentage column label is the literal text
                                        // Percentage rather than a named field, so renaming the
                                        // named labels leaves this one unchanged.
                                        testOutput4 = string.Format("{0}{1} {2}", testTemp, "Percentage", unitsPercentage);
                                        
                                        // Limit column names for maximum, minimum and percentage;
                                        // packets in error has no limit column.
                                        testLimits1 = string.Format("{0}{1} {2}", testTemp, testLimitsEDRGuardTimeMaxGuardTime, unitsMicroSeconds);
                                        testLimits2 = string.Format("{0}{1} {2}", testTemp, testLimitsEDRGuardTimeMinGuardTime, unitsMicroSeconds);
                                        testLimits3 = string.Format("{0}{1} {2}", testTemp, testLimitsEDRGuardTimePercentage, unitsPercentage);

                                        testResult1 = string.Format("{0}{1}", testTemp, testResultStatus);

                                        switch (parseOption)
                                        {
                                            // Header order: maximum with its limit, minimum with
                                            // its limit, packets in error, percentage with its
                                            // limit, then status. The percentage limit label
                                            // carries unitsPercentage and the other two carry
                                            // unitsMicroSeconds.
                                            case ScriptCSVReportGenerator.ParseOption.Header:
                                                AddHeader(testOutput1);
                                                AddHeaderLimit(testLimits1, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsMicroSeconds), rootKey, testNameReadable);
                                                AddHeader(testOutput2);
                                                AddHeaderLimit(testLimits2, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsMicroSeconds), rootKey, testNameReadable);
                                                AddHeader(testOutput3);
                                                AddHeader(testOutput4);
                                                AddHeaderLimit(testLimits3, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsPercentage), rootKey, testNameReadable);
                                                AddHeaderResult(testResult1, testResultStatus, rootKey, testNameReadable);

                                                break;
                                            case ScriptCSVReportGenerator.ParseOption.Output:
                                                // The percentage column is filled from
                                                // PctPacketsPassed.
                                                AddOutput(testOutput1, string.Format("\"{0}\"", tempResult.MaxGuardTime));
                                                AddOutput(testOutput2, string.Format("\"{0}\"", tempResult.MinGuardTime));
                                                AddOutput(testOutput3, string.Format("\"{0}\"", tempResult.PacketsInError));
                                                AddOutput(testOutput4, string.Format("\"{0}\"", tempResult.PctPacketsPassed));

                                                // Maximum guard time prints as (< UpperLimit),
                                                // minimum as (> LowerLimit) and percentage as (>=
                                                // PercentOfPackets). With an UpperLimit of 5 the
                                                // first cell reads (< 5). These values come straight
                                                // from Limits and are the same for every data rate.
                                                AddOutputLimit(testLimits1, string.Format("\"(< {0})\"", finalTestResult.Limits.UpperLimit), rootKey, testNameReadable);
                                                AddOutputLimit(testLimits2, string.Format("\"(> {0})\"", finalTestResult.Limits.LowerLimit), rootKey, testNameReadable);
                                                AddOutputLimit(testLimits3, string.Format("\"(>= {0})\"", finalTestResult.Limits.PercentOfPackets), rootKey, testNameReadable);

                                                // Status text comes from GetTestPassFailStatus
                                                // applied to this entry's Passed flag.
                                                AddOutputResult(testResult1, string.Format("\"{0}\"", GetTestPassFailStatus(tempResult.Passed)), rootKey, testNameReadable);

                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;
            }

            #endregion

            // Every pass ends here with true.
            return true;
        }

        /// <summary>
        /// Writes the sync sequence and trailer bit-error test for each hop state and data rate.
        /// For each of the two fields it adds bits received, bits in error and percent error, plus
        /// a limit column per bits-in-error figure and one status column.
        /// </summary>
        private bool ParseEDRSyncSequenceAndTrailer(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // Throws InvalidCastException unless this is a sync sequence and trailer package.
            TestResultPackage<MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.Config, MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.Limits, MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.Results> finalTestResult = (TestResultPackage<MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.Config, MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.Limits, MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.Results>)testResult;
            MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.DHxResults tempResult = null;
            DataRates dataRate = DataRates.MBPS1;

            string testNameReadable = string.Empty;
            string testTemp = string.Empty;
            string testOutput1 = string.Empty;
            string testOutput2 = string.Empty;
            string testOutput3 = string.Empty;
            string testOutput4 = string.Empty;
            string testOutput5 = string.Empty;
            string testOutput6 = string.Empty;
            string testLimits1 = string.Empty;
            string testLimits2 = string.Empty;
            string testResult1 = string.Empty;

            // If ResultsToShow rejects the result set, no settings node is created and later
            // passes add nothing.
            if (!this.ResultsToShow<MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.Results>(finalTestResult.Results))
            {
                return true;
            }

            testNameReadable = GetReadableTestName(finalTestResult.TestName);

            #region Parse Options

            switch (parseOption)
            {
                case ScriptCSVReportGenerator.ParseOption.Settings:
                    // Creates the node once; later Settings passes and duplicate names leave it
                    // untouched.
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        exportSettings[rootKey].AddChild(testNameReadable, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeStatus, true);
                    }

                    break;
                case ScriptCSVReportGenerator.ParseOption.Header:
                case ScriptCSVReportGenerator.ParseOption.Output:
                    // Header and Output stop here unless the node exists and is enabled.
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testNameReadable].Enabled)
                    {
                        return true;
                    }

                    // Every result under every hop mode is visited; empty collections add nothing.
                    foreach (KeyValuePair<HopMode, Collection<MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.Results>> tresult in finalTestResult.Results)
                    {
                        foreach (MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.Results tresults in tresult.Value)
                        {
                            // Each public property declared as exactly this test's DHxResults type
                            // is one data-rate slot.
                            foreach (PropertyInfo property in typeof(MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.Results).GetProperties())
                            {
                                if (property.PropertyType == typeof(MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.DHxResults))
                                {
                                    // A null slot would throw at the Passed read below, so each
                                    // slot is expected to hold an object.
                                    tempResult = (MT8852BPlugIn.Standards.EnhancedDataRate.SyncSeqAndTrailer.DHxResults)property.GetValue(tresults, null);
                                    // The rate, derived from the property name, selects the
                                    // readable label in the prefix.
                                    dataRate = GetDataRateFromPropertyName(property.Name);

                                    // Entries that ShowResult turns down are skipped the same way
                                    // in both passes.
                                    if (ShowResult(tempResult.Passed))
                                    {
                                        // Same quoted prefix as the other parsers: name, line
                                        // break, (hop state, rate), line break.
                                        testTemp = string.Format("\"{0}{1}({2}{3}{4}){5}\"", testNameReadable, this.newLine, GetHoppingState(tresults.HopStage), this.listSeparator, GetReadableDataRate(dataRate), this.newLine);

                                        // Six measured columns, three for the sync sequence and
                                        // three for the trailer; only the two percent-error
                                        // columns carry a unit.
                                        testOutput1 = string.Format("{0}{1}", testTemp, testEDRSyncSeqAndTrailerSyncSequenceBitsReceived);
                                        testOutput2 = string.Format("{0}{1}", testTemp, testEDRSyncSeqAndTrailerSyncSequenceBitsInError);
                                        testOutput3 = string.Format("{0}{1} {2}", testTemp, testEDRSyncSeqAndTrailerSyncSequenceBitsPctError, unitsPercentage);
                                        testOutput4 = string.Format("{0}{1}", testTemp, testEDRSyncSeqAndTrailerBitsReceived);
                                        testOutput5 = string.Format("{0}{1}", testTemp, testEDRSyncSeqAndTrailerBitsInError);
                                        testOutput6 = string.Format("{0}{1} {2}", testTemp, testEDRSyncSeqAndTrailerBitsPctError, unitsPercentage);

                                        // The limit column names carry no unit; the header labels
                                        // passed below add unitsPercentage.
                                        testLimits1 = string.Format("{0}{1}", testTemp, testLimitsEDRSyncSeqAndTrailerSyncSequenceBitsInError);
                                        testLimits2 = string.Format("{0}{1}", testTemp, testLimitsEDRSyncSeqAndTrailerBitsInError);

                                        testResult1 = string.Format("{0}{1}", testTemp, testResultStatus);

                                        switch (parseOption)
                                        {
                                            // Each limit column sits right after its bits-in-error
                                            // column and before the matching percent-error column;
                                            // status comes last.
                                            case ScriptCSVReportGenerator.ParseOption.Header:
                                                AddHeader(testOutput1);
                                                AddHeader(testOutput2);
                                                AddHeaderLimit(testLimits1, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsPercentage), rootKey, testNameReadable);
                                                AddHeader(testOutput3);
                                                AddHeader(testOutput4);
                                                AddHeader(testOutput5);
                                                AddHeaderLimit(testLimits2, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsPercentage), rootKey, testNameReadable);
                                                AddHeader(testOutput6);
                                                AddHeaderResult(testResult1, testResultStatus, rootKey, testNameReadable);

                                                break;
                                            case ScriptCSVReportGenerator.ParseOption.Output:
                                                // Sync sequence values first, then trailer values,
                                                // each group in received, in-error and percentage
                                                // order.
                                                AddOutput(testOutput1, string.Format("\"{0}\"", tempResult.SyncSequenceBitsReceived));
                                                AddOutput(testOutput2, string.Format("\"{0}\"", tempResult.SyncSequenceBitsInError));
                                                AddOutput(testOutput3, string.Format("\"{0}\"", tempResult.SyncSequenceBitsPercentage));

                                                AddOutput(testOutput4, string.Format("\"{0}\"", tempResult.TrailerBitsReceived));
                                                AddOutput(testOutput5, string.Format("\"{0}\"", tempResult.TrailerBitsInError));
                                                AddOutput(testOutput6, string.Format("\"{0}\"", tempResult.TrailerBitsPercentage));

                                                // Both limit cells print as (<= value) from the
                                                // Limits properties named SyncSeqBitsError2Mbps and
                                                // TrailerBitsError2Mbps.
                                                AddOutputLimit(testLimits1, string.Format("\"(<= {0})\"", finalTestResult.Limits.SyncSeqBitsError2Mbps), rootKey, testNameReadable);
                                                AddOutputLimit(testLimits2, string.Format("\"(<= {0})\"", finalTestResult.Limits.TrailerBitsError2Mbps), rootKey, testNameReadable);

                                                // Status text is GetTestPassFailStatus applied to
                                                // this entry's Passed flag.
                                                AddOutputResult(testResult1, string.Format("\"{0}\"", GetTestPassFailStatus(tempResult.Passed)), rootKey, testNameReadable);

                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;
            }

            #endregion

            // Returns true after every pass.
            return true;
        }


        #region Differential Phase Encoding
        /// <summary>
        /// Writes the differential phase encoding test for each hop state and data rate. It adds
        /// packets received, packets in error, a percentage, three frame-error counts read from the
        /// result's extension data, one limit column for the percentage and one status column.
        /// </summary>
        private bool ParseEDRDifferentialPhaseEncoding(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // Throws InvalidCastException unless this is a differential phase encoding package.
            TestResultPackage<MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.Config, MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.Limits, MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.Results> finalTestResult = (TestResultPackage<MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.Config, MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.Limits, MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.Results>)testResult;
            MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.DHxResults tempResult = null;
            DataRates dataRate = DataRates.MBPS1;

            string testNameReadable = string.Empty;
            string testTemp = string.Empty;
            string testOutput1 = string.Empty;
            string testOutput2 = string.Empty;
            string testOutput3 = string.Empty;
            string testOutput4 = string.Empty;
            string testOutput5 = string.Empty;
            string testOutput6 = string.Empty;
            string testLimits1 = string.Empty;
            string testResult1 = string.Empty;

            // A rejected result set returns before any node is made or any column is added.
            if (!this.ResultsToShow<MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.Results>(finalTestResult.Results))
            {
                return true;
            }

            testNameReadable = GetReadableTestName(finalTestResult.TestName);

            #region Parse Options

            switch (parseOption)
            {
                case ScriptCSVReportGenerator.ParseOption.Settings:
                    // The node and its children are added only on the first Settings pass that
                    // sees this readable name.
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        exportSettings[rootKey].AddChild(testNameReadable, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeStatus, true);
                    }

                    break;
                case ScriptCSVReportGenerator.ParseOption.Header:
                case ScriptCSVReportGenerator.ParseOption.Output:
                    // Header and Output need the node from a Settings pass, and need it enabled.
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        return true;
                    }

                    if (!exportSettings[rootKey].Children[testNameReadable].Enabled)
                    {
                        return true;
                    }

                    // Walks every hop mode and every result in its collection.
                    foreach (KeyValuePair<HopMode, Collection<MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.Results>> tresult in finalTestResult.Results)
                    {
                        foreach (MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.Results tresults in tresult.Value)
                        {
                            // Only properties declared as exactly this test's DHxResults type are
                            // written, one column group each.
                            foreach (PropertyInfo property in typeof(MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.Results).GetProperties())
                            {
                                if (property.PropertyType == typeof(MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.DHxResults))
                                {
                                    // A null slot would throw at the Passed read below, so each
                                    // slot is expected to be set.
                                    tempResult = (MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding.DHxResults)property.GetValue(tresults, null);
                                    // The rate from the property name selects both the readable
                                    // label and the frame-error details read in the Output pass.
                                    dataRate = GetDataRateFromPropertyName(property.Name);

                                    // Entries turned down by ShowResult add no columns in either
                                    // pass.
                                    if (ShowResult(tempResult.Passed))
                                    {
                                        // Builds the quoted prefix shared by all columns of this
                                        // entry.
                                        testTemp = string.Format("\"{0}{1}({2}{3}{4}){5}\"", testNameReadable, this.newLine, GetHoppingState(tresults.HopStage), this.listSeparator, GetReadableDataRate(dataRate), this.newLine);

                                        // Three of these labels are literal strings rather than
                                        // named fields, so they do not follow changes to the named
                                        // labels.
                                        testOutput1 = string.Format("{0}{1}", testTemp, testEDRDPEPacketsReceived);
                                        testOutput2 = string.Format("{0}{1}", testTemp, "Packets in Error");
                                        testOutput3 = string.Format("{0}{1} {2}", testTemp, "Percentage", unitsPercentage);
                                        testOutput4 = string.Format("{0}{1}", testTemp, "CRC FERs");
                                        testOutput5 = string.Format("{0}{1}", testTemp, "Length FERs");
                                        testOutput6 = string.Format("{0}{1}", testTemp, testEDRDPLostPacketsFER);

                                        // The single limit column is labelled with the literal
                                        // Percentage followed by testLimits.
                                        testLimits1 = string.Format("{0}{1} {2}", testTemp, "Percentage", testLimits);

                                        testResult1 = string.Format("{0}{1}", testTemp, testResultStatus);

                                        switch (parseOption)
                                        {
                                            case ScriptCSVReportGenerator.ParseOption.Header:
                                                // The limit column follows the percentage column,
                                                // and the three frame-error columns come after it,
                                                // before status.
                                                AddHeader(testOutput1);
                                                AddHeader(testOutput2);
                                                AddHeader(testOutput3);
                                                AddHeaderLimit(testLimits1, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsPercentage), rootKey, testNameReadable);
                                                AddHeader(testOutput4);
                                                AddHeader(testOutput5);
                                                AddHeader(testOutput6);
                                                AddHeaderResult(testResult1, testResultStatus, rootKey, testNameReadable);

                                                break;
                                            case ScriptCSVReportGenerator.ParseOption.Output:
                                                // The percentage column is filled from GoodPackets.
                                                AddOutput(testOutput1, string.Format("\"{0}\"", tempResult.PacketsReceived));
                                                AddOutput(testOutput2, string.Format("\"{0}\"", tempResult.PacketsInError));
                                                AddOutput(testOutput3, string.Format("\"{0}\"", tempResult.GoodPackets));
                                                // Frame-error counts come from the parent result's
                                                // ExtensionResults, looked up by the same data rate
                                                // as this DHxResults slot. GetFrameErrorDetails is
                                                // called once for each of the three counts.
                                                AddOutput(testOutput4, string.Format("\"{0}\"", tresults.ExtensionResults.GetFrameErrorDetails(dataRate).CRC));
                                                AddOutput(testOutput5, string.Format("\"{0}\"", tresults.ExtensionResults.GetFrameErrorDetails(dataRate).Length));
                                                AddOutput(testOutput6, string.Format("\"{0}\"", tresults.ExtensionResults.GetFrameErrorDetails(dataRate).Lost));

                                                // Prints the PercentOfPackets value in quotes, with
                                                // no comparison sign around it.
                                                AddOutputLimit(testLimits1, string.Format("\"{0}\"", finalTestResult.Limits.PercentOfPackets), rootKey, testNameReadable);

                                                // Status text is GetTestPassFailStatus applied to
                                                // this entry's Passed flag.
                                                AddOutputResult(testResult1, string.Format("\"{0}\"", GetTestPassFailStatus(tempResult.Passed)), rootKey, testNameReadable);

                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;
            }

            #endregion

            // Returns true whichever pass ran and whether or not anything was written.
            return true;
        }
        #endregion

        #endregion
        #endregion

        #endregion
    }
}
