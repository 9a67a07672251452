/*
 * Turns MT8852B test results into CSV columns in three passes, chosen by ParseOption. The Settings
 * pass registers each test in the shared exportSettings tree with enabled flags. The Header pass
 * adds column headers, and the Output pass adds the matching cell values.
 * ParseResultsDataLowEnergy sends each low energy result, by test name, to its own parser. The
 * four Basic Rate parsers here each cast their result to a typed TestResultPackage and walk its
 * collections for each hop mode. The Header and Output passes build the same key strings for each
 * column and skip any test whose settings entry is missing or disabled, so the Settings pass has
 * to run before them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn.Script
{
    public partial class ScriptCSVReportGenerator
    {
        #region Private Methods

        /// <summary>
        /// Function to parse all low energy results
        /// </summary>
        /// <param name="standardResults">The low energy test for which the results columns are added</param>
        /// <param name="parseOption">Indicates whether to parse for headers, output or settings</param>
        private bool ParseResultsDataLowEnergy(Collection<IBaseResult> standardResults, ParseOption parseOption)
        {
            // Parameter independent settings
            switch (parseOption)
            {
                // Settings pass: the low energy group is created only once. A later Settings pass
                // leaves an existing group, and any flags already changed on it, untouched.
                case ParseOption.Settings:
                    // Add the low energy group if it doesn't already exist
                    if (!exportSettings.ContainsKey(groupLowEnergy))
                    {
                        // The new ScriptCSVReportExportSettings carries the Enabled flag that the
                        // Header and Output passes check below.
                        exportSettings.Add(groupLowEnergy, new ScriptCSVReportExportSettings());
                    }
                    break;
                // Header and Output index the group directly, so they rely on an earlier Settings
                // pass having added it.
                case ParseOption.Header:
                case ParseOption.Output:
                    if (!exportSettings[groupLowEnergy].Enabled)
                    {
                        // A disabled group skips the whole low energy block, but this still counts
                        // as success for the caller.
                        return true;
                    }
                    break;
            }

            // Each result is matched on its abbreviated test name. Names not listed below fall
            // through the switch and add nothing. The first child parser that returns false ends
            // the loop and makes this method return false, and any columns already added for
            // earlier tests are left as they are.
            foreach (IBaseResult testResult in standardResults)
            {
                switch (testResult.TestName)
                {
                    case AbrivatedTestNames.LEOP:
                        // Every case passes groupLowEnergy as the root key, so all low energy
                        // tests become children of one settings group.
                        if (!ParseLowEnergyOutputPower(groupLowEnergy, testResult, parseOption))
                        {
                            return false;
                        }
                        break;

                    case AbrivatedTestNames.LEICD:
                        if (!ParseLowEnergyCarrierFrequencyOffsetDrift(groupLowEnergy, testResult, parseOption))
                        {
                            return false;
                        }
                        break;

                    case AbrivatedTestNames.LEMI:
                        if (!ParseLowEnergyModulationCharacteristics(groupLowEnergy, testResult, parseOption))
                        {
                            return false;
                        }
                        break;

                    case AbrivatedTestNames.LEPS:
                        if (!ParseLowEnergyTxPowerStability(groupLowEnergy, testResult, parseOption))
                        {
                            return false;
                        }
                        break;

                    case AbrivatedTestNames.LESS:
                        if (!ParseLowEnergyReceiverSensitivity(groupLowEnergy, testResult, parseOption))
                        {
                            return false;
                        }
                        break;

                    case AbrivatedTestNames.LEPRI:
                        if (!ParseLowEnergyPERReportIntegrity(groupLowEnergy, testResult, parseOption))
                        {
                            return false;
                        }
                        break;

                    case AbrivatedTestNames.LEMP:
                        if (!ParseLowEnergyMaximumInputSignalLevel(groupLowEnergy, testResult, parseOption))
                        {
                            return false;
                        }
                        break;                        
                }
            }
            // This is reached when every matched test parsed, and also when standardResults is
            // empty.
            return true;
        }

        /// <summary>
        /// Parses basic rate output power data
        /// </summary>
        /// <param name="rootKey">The key value for the Basic Rate root</param>
        /// <param name="testResult">The test for which the results are being added to the CSV</param>
        /// <param name="parseOption">Indicates whether to parse for headers, output or settings</param>
        private bool ParseBasicRateOutputPower(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // Create a generic test result package for such that easier data handling might be obtained
            TestResultPackage<MT8852BPlugIn.Standards.BasicRate.OutputPower.Config,
                MT8852BPlugIn.Standards.BasicRate.OutputPower.Limits,
                MT8852BPlugIn.Standards.BasicRate.OutputPower.Results> testResultPackage =
                (TestResultPackage<MT8852BPlugIn.Standards.BasicRate.OutputPower.Config,
                    MT8852BPlugIn.Standards.BasicRate.OutputPower.Limits,
                    MT8852BPlugIn.Standards.BasicRate.OutputPower.Results>)testResult;

            // Temporary test headers and outputs
            string timingsHeader = string.Empty,
                timingsHeaderStatusAvg = string.Empty,
                timingsHeaderStatusMax = string.Empty,
                timingsHeaderStatusMin = string.Empty,
                timingsHeaderStatusPeak = string.Empty,
                timingsHeaderLimitMax = string.Empty,
                timingsHeaderLimitMin = string.Empty,
                timingsHeaderLimitPeak = string.Empty,
                timingsHeaderFailed = string.Empty,
                timingsHeaderTested = string.Empty,
                timingsHeaderResult = string.Empty;         
       
            // Check if this test result should actually be shown
            if (!this.ResultsToShow(testResultPackage.Results))
            {
                // A result with nothing to show counts as success. This check comes before the
                // switch, so such a test also gets no settings entry during the Settings pass.
                return true;
            }
 
            // Make test name more suitable to print in the CSV file (note : this name also works as the hash key for the dictionary)
            string testNameReadable = GetReadableTestName(testResultPackage.TestName);

            // Parameter independent settings
            switch (parseOption)
            {
                // The test is registered once under rootKey as enabled, with its include-limits
                // and include-status children also enabled. The readable name is the key, so
                // results with the same name share one entry, and running Settings again keeps
                // flags that were already changed. rootKey itself has to exist in exportSettings
                // already, because it is indexed directly.
                case ParseOption.Settings:
                    // If the key word does not exist within the dictionary structure, add it to the child dictionaries of the test root
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        exportSettings[rootKey].AddChild(testNameReadable, true);
                        // The flag children sit under the test's own entry, so each test has its
                        // own limits and status switches.
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeStatus, true);
                    }
                    break;

                // Header and Output share the exclusion checks and the key building, so both
                // passes produce the same column keys; only the final switch differs.
                case ParseOption.Header:
                case ParseOption.Output:
                    // Check if the parameter should be excluded
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        // A test that was never registered during Settings is skipped rather than
                        // treated as an error.
                        return true;
                    }
                    // A registered test that was disabled is also skipped, and the method still
                    // returns true.
                    if (!exportSettings[rootKey].Children[testNameReadable].Enabled)
                    {
                        return true;
                    }

                    // Run through all hop stage results
                    foreach (KeyValuePair<HopMode, Collection<MT8852BPlugIn.Standards.BasicRate.OutputPower.Results>> result in testResultPackage.Results)
                    {
                        // Results maps each HopMode to its own collection, so one test can add a
                        // set of columns for each hop mode and for each entry in it.
                        foreach (MT8852BPlugIn.Standards.BasicRate.OutputPower.Results testResults in result.Value)
                        {
                            // Check if this specific result should be displayed (only failures or all results)
                            if (!ShowResult(testResults.Passed))
                            {
                                // A filtered result adds neither headers nor values, so the two
                                // passes stay consistent as long as ShowResult answers the same
                                // way in both.
                                continue;
                            }

                            // Create test headers and outputs
                            timingsHeader = string.Format("\"{0}{1}({2}){3}\"", testNameReadable, this.newLine, this.GetHoppingState(testResults.HopStage), this.newLine);
                            // timingsHeader puts the readable name and the hopping state inside
                            // double quotes, separated by newLine. For a name Output Power with
                            // hop text Off it gives: quote, Output Power, newLine, (Off), newLine,
                            // quote. Each column key then adds a label and a unit after that
                            // closing quote.
                            timingsHeaderStatusAvg = string.Format("{0}{1} {2}", timingsHeader, "Average", unitsdBm);
                            timingsHeaderStatusMax = string.Format("{0}{1} {2}", timingsHeader, "Max", unitsdBm);
                            timingsHeaderStatusMin = string.Format("{0}{1} {2}", timingsHeader, "Min", unitsdBm);
                            // testBROPPeak labels the two peak columns, the measured one and its
                            // limit.
                            timingsHeaderStatusPeak = string.Format("{0}{1} {2}", timingsHeader, testBROPPeak, unitsdBm);
                            // Limit keys reuse the label of the measured column but end with
                            // testLimits instead of a unit, so a value and its limit get different
                            // keys.
                            timingsHeaderLimitMax = string.Format("{0}{1} {2}", timingsHeader, "Max", testLimits);
                            timingsHeaderLimitMin = string.Format("{0}{1} {2}", timingsHeader, "Min", testLimits);
                            timingsHeaderLimitPeak = string.Format("{0}{1} {2}", timingsHeader, testBROPPeak, testLimits);
                            // The packet counters and the result column carry no unit.
                            timingsHeaderFailed = string.Format("{0}{1}", timingsHeader, "Total Packets Failed");
                            timingsHeaderTested = string.Format("{0}{1}", timingsHeader, "Total Packets Tested");
                            timingsHeaderResult = string.Format("{0}{1}", timingsHeader, testResultStatus);

                            // Show
                            switch (parseOption)
                            {
                                // The header order sets the column order. Each measured column is
                                // followed by its limit column, then come the packet counts and
                                // the pass/fail result. The Average column has no limit column.
                                case ParseOption.Header:
                                    this.AddHeader(timingsHeaderStatusAvg);
                                    this.AddHeader(timingsHeaderStatusMax);
                                    // The display text of a limit header is testLimits and
                                    // unitsdBm on two lines inside quotes. The rootKey and the
                                    // test key are passed along with it.
                                    this.AddHeaderLimit(timingsHeaderLimitMax, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsdBm), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderStatusMin);
                                    this.AddHeaderLimit(timingsHeaderLimitMin, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsdBm), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderStatusPeak);
                                    this.AddHeaderLimit(timingsHeaderLimitPeak, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsdBm), rootKey, testNameReadable);
                                    // Spaces become newLine, so the label Total Packets Failed
                                    // shows over three lines.
                                    this.AddHeader(timingsHeaderFailed, string.Format("\"{0}\"", "Total Packets Failed".Replace(" ", this.newLine)));
                                    this.AddHeader(timingsHeaderTested, string.Format("\"{0}\"", "Total Packets Tested".Replace(" ", this.newLine)));
                                    // The result header uses testResultStatus as its text and also
                                    // gets rootKey and the test key.
                                    this.AddHeaderResult(timingsHeaderResult, testResultStatus, rootKey, testNameReadable);
                                    break;

                                // Values are written under the same keys as the headers, but in a
                                // different call order, so any change to a key string has to be
                                // made the same way in both passes. Each value is turned into text
                                // with ToString and wrapped in double quotes.
                                case ParseOption.Output:
                                    this.AddOutput(timingsHeaderStatusAvg, string.Format("\"{0}\"", testResults.TestAvg.ToString()));
                                    this.AddOutput(timingsHeaderStatusMax, string.Format("\"{0}\"", testResults.TestMax.ToString()));
                                    this.AddOutput(timingsHeaderStatusMin, string.Format("\"{0}\"", testResults.TestMin.ToString()));
                                    this.AddOutput(timingsHeaderStatusPeak, string.Format("\"{0}\"", testResults.TestPeak.ToString()));
                                    this.AddOutput(timingsHeaderFailed, string.Format("\"{0}\"", testResults.Failed.ToString()));
                                    this.AddOutput(timingsHeaderTested, string.Format("\"{0}\"", testResults.Tested.ToString()));
                                    // Limits come from the package, not from the single result, so
                                    // every hop mode row shows the same bounds. For example, a
                                    // MaximumAverage of 20 is written as quote, < 20, quote.
                                    this.AddOutputLimit(timingsHeaderLimitMax, string.Format("\"< {0}\"", testResultPackage.Limits.MaximumAverage.ToString()), rootKey, testNameReadable);
                                    // The Min limit compares with > against MinimumAverage, and
                                    // the Peak limit below compares with < against Peak.
                                    this.AddOutputLimit(timingsHeaderLimitMin, string.Format("\"> {0}\"", testResultPackage.Limits.MinimumAverage.ToString()), rootKey, testNameReadable);
                                    this.AddOutputLimit(timingsHeaderLimitPeak, string.Format("\"< {0}\"", testResultPackage.Limits.Peak.ToString()), rootKey, testNameReadable);
                                    // GetTestPassFailStatus turns the Passed flag into the text
                                    // for the result column.
                                    this.AddOutputResult(timingsHeaderResult, string.Format("\"{0}\"", GetTestPassFailStatus(testResults.Passed)), rootKey, testNameReadable);
                                    break;
                            }
                        }
                    }
                    break;
            }
            // Every path through this method returns true, so it never stops the caller's parsing.
            return true;
        }

        /// <summary>
        /// Parses basic rate power control data.
        /// </summary>
        /// <param name="rootKey">The key value for the Basic Rate root</param>
        /// <param name="testResult">The test for which the results are being added to the CSV</param>
        /// <param name="parseOption">Indicates whether to parse for headers, output or settings</param>
        private bool ParseBasicRatePowerControl(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // Create a generic test result package for such that easier data handling might be obtained
            TestResultPackage<MT8852BPlugIn.Standards.BasicRate.PowerControl.Config,
                MT8852BPlugIn.Standards.BasicRate.PowerControl.Limits,
                MT8852BPlugIn.Standards.BasicRate.PowerControl.Results> testResultPackage =
                (TestResultPackage<MT8852BPlugIn.Standards.BasicRate.PowerControl.Config,
                    MT8852BPlugIn.Standards.BasicRate.PowerControl.Limits,
                    MT8852BPlugIn.Standards.BasicRate.PowerControl.Results>)testResult;

            // Temporary test headers and outputs
            string timingsHeader = string.Empty,
                timingsHeaderStatusMax = string.Empty,
                timingsHeaderStatusMin = string.Empty,
                timingsHeaderStatusStepMax = string.Empty,
                timingsHeaderStatusStepMin = string.Empty,
                timingsHeaderLimitMax = string.Empty,
                timingsHeaderLimitMin = string.Empty,
                timingsHeaderFailed = string.Empty,
                timingsHeaderTested = string.Empty,
                timingsHeaderResult = string.Empty;


            // Check if this test result should actually be shown
            if (!this.ResultsToShow(testResultPackage.Results))
            {
                // As in the output power parser, a test with nothing to show is skipped in all
                // three passes, Settings included.
                return true;
            }

            // Make test name more suitable to print in the CSV file (note : this name also works as the hash key for the dictionary)
            string testNameReadable = GetReadableTestName(testResultPackage.TestName);

            // Parameter independent settings
            switch (parseOption)
            {
                // This is the same one-time registration as in the other Basic Rate parsers: the
                // test entry and its limits and status flags all start enabled.
                case ParseOption.Settings:
                    // If the key word does not exist within the dictionary structure, add it to the child dictionaries of the test root
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        exportSettings[rootKey].AddChild(testNameReadable, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeStatus, true);
                    }
                    break;

                case ParseOption.Header:
                case ParseOption.Output:
                    // Check if the parameter should be excluded
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        // A test that was not registered adds no columns, and the caller goes on.
                        return true;
                    }
                    if (!exportSettings[rootKey].Children[testNameReadable].Enabled)
                    {
                        return true;
                    }

                    // Run through all hop stage results
                    foreach (KeyValuePair<HopMode, Collection<MT8852BPlugIn.Standards.BasicRate.PowerControl.Results>> result in testResultPackage.Results)
                    {
                        // Each HopMode entry can hold several results, and each one that is shown
                        // adds its own set of columns.
                        foreach (MT8852BPlugIn.Standards.BasicRate.PowerControl.Results testResults in result.Value)
                        {
                            // Check if this specific result should be displayed (only failures or all results)
                            if (!ShowResult(testResults.Passed))
                            {
                                continue;
                            }

                            // Create test headers and outputs
                            timingsHeader = string.Format("\"{0}{1}({2}){3}\"", testNameReadable, this.newLine, this.GetHoppingState(testResults.HopStage), this.newLine);
                            // The absolute power columns use unitsdBm, while the step columns
                            // below use unitsdB.
                            timingsHeaderStatusMax = string.Format("{0}{1} {2}", timingsHeader, "Max", unitsdBm);
                            timingsHeaderStatusMin = string.Format("{0}{1} {2}", timingsHeader, "Min", unitsdBm);
                            timingsHeaderStatusStepMax = string.Format("{0}{1} {2}", timingsHeader, "Max Step", unitsdB);
                            timingsHeaderStatusStepMin = string.Format("{0}{1} {2}", timingsHeader, "Min Step", unitsdB);
                            // The Max and Min limit keys here hold power step limits, not absolute
                            // power limits, as the output pass shows.
                            timingsHeaderLimitMax = string.Format("{0}{1} {2}", timingsHeader, "Max", testLimits);
                            timingsHeaderLimitMin = string.Format("{0}{1} {2}", timingsHeader, "Min", testLimits);
                            timingsHeaderFailed = string.Format("{0}{1}", timingsHeader, "Total Packets Failed");
                            timingsHeaderTested = string.Format("{0}{1}", timingsHeader, "Total Packets Tested");
                            timingsHeaderResult = string.Format("{0}{1}", timingsHeader, testResultStatus);

                            // Show
                            switch (parseOption)
                            {
                                // Each limit column sits right after the step column it bounds:
                                // the Max limit after Max Step, the Min limit after Min Step. The
                                // Max and Min power columns have no limit column.
                                case ParseOption.Header:
                                    this.AddHeader(timingsHeaderStatusMax);
                                    this.AddHeader(timingsHeaderStatusMin);
                                    this.AddHeader(timingsHeaderStatusStepMax);
                                    // The limit header text uses unitsdB because these bounds
                                    // apply to steps.
                                    this.AddHeaderLimit(timingsHeaderLimitMax, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsdB), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderStatusStepMin);
                                    this.AddHeaderLimit(timingsHeaderLimitMin, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsdB), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderFailed, string.Format("\"{0}\"", "Total Packets Failed".Replace(" ", this.newLine)));
                                    this.AddHeader(timingsHeaderTested, string.Format("\"{0}\"", "Total Packets Tested".Replace(" ", this.newLine)));
                                    this.AddHeaderResult(timingsHeaderResult, testResultStatus, rootKey, testNameReadable);
                                    break;

                                case ParseOption.Output:
                                    // The measured values come from the single result, while the
                                    // limits further down come from the shared package Limits.
                                    this.AddOutput(timingsHeaderStatusMax, string.Format("\"{0}\"", testResults.MaxPower.ToString()));
                                    this.AddOutput(timingsHeaderStatusMin, string.Format("\"{0}\"", testResults.MinPower.ToString()));
                                    this.AddOutput(timingsHeaderStatusStepMax, string.Format("\"{0}\"", testResults.MaxStep.ToString()));
                                    this.AddOutput(timingsHeaderStatusStepMin, string.Format("\"{0}\"", testResults.MinStep.ToString()));
                                    this.AddOutput(timingsHeaderFailed, string.Format("\"{0}\"", testResults.Failed.ToString()));
                                    this.AddOutput(timingsHeaderTested, string.Format("\"{0}\"", testResults.Tested.ToString()));
                                    // The Max limit uses <= against MaximumPowerStep and the Min
                                    // limit uses >= against MinimumPowerStep. For example, a
                                    // MinimumPowerStep of 2 is written as quote, >= 2, quote.
                                    this.AddOutputLimit(timingsHeaderLimitMax, string.Format("\"<= {0}\"", testResultPackage.Limits.MaximumPowerStep.ToString()), rootKey, testNameReadable);
                                    this.AddOutputLimit(timingsHeaderLimitMin, string.Format("\">= {0}\"", testResultPackage.Limits.MinimumPowerStep.ToString()), rootKey, testNameReadable);
                                    this.AddOutputResult(timingsHeaderResult, string.Format("\"{0}\"", GetTestPassFailStatus(testResults.Passed)), rootKey, testNameReadable);
                                    break;
                            }
                        }
                    }
                    break;
            }
            // This method always returns true, like the other Basic Rate parsers.
            return true;
        }

        /// <summary>
        /// Parses basic rate enhanced power control data
        /// </summary>
        /// <param name="rootKey">The key value for the Basic Rate root</param>
        /// <param name="testResult">The test for which the results are being added to the CSV</param>
        /// <param name="parseOption">Indicates whether to parse for headers, output or settings</param>
        private bool ParseBasicRateEnhancedPowerControl(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // Create a generic test result package for such that easier data handling might be obtained
            TestResultPackage<MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl.Config,
                MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl.Limits,
                MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl.Results> testResultPackage =
                (TestResultPackage<MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl.Config,
                    MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl.Limits,
                    MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl.Results>)testResult;

            // Temporary test headers and outputs
            string timingsHeader = string.Empty,
                timingsHeaderStatusMax = string.Empty,
                timingsHeaderStatusMin = string.Empty,
                timingsHeaderStatusStepMax = string.Empty,
                timingsHeaderStatusStepMin = string.Empty,
                timingsHeaderStatusStepRepatMaxDifference = string.Empty,
                timingsHeaderStatusDPR1 = string.Empty,
                timingsHeaderStatusDPR2 = string.Empty,
                timingsHeaderLimitMax = string.Empty,
                timingsHeaderLimitMin = string.Empty,
                timingsHeaderLimitRepeatMaxDifference = string.Empty,
                timingsHeaderLimitDPR1 = string.Empty,
                timingsHeaderLimitDPR2 = string.Empty,
                timingsHeaderFailed = string.Empty,
                timingsHeaderTested = string.Empty,
                timingsHeaderResult = string.Empty;        
       
            // Check if this test result should actually be shown
            if (!this.ResultsToShow(testResultPackage.Results))
            {
                // A test with nothing to show is skipped, even in the Settings pass.
                return true;
            }
 
            // Make test name more suitable to print in the CSV file (note : this name also works as the hash key for the dictionary)
            string testNameReadable = GetReadableTestName(testResultPackage.TestName);

            // Parameter independent settings
            switch (parseOption)
            {
                // The test entry and its limits and status flags are registered only when missing,
                // all enabled.
                case ParseOption.Settings:
                    // If the key word does not exist within the dictionary structure, add it to the child dictionaries of the test root
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        exportSettings[rootKey].AddChild(testNameReadable, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeStatus, true);
                    }
                    break;

                case ParseOption.Header:
                case ParseOption.Output:
                    // Check if the parameter should be excluded
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        return true;
                    }
                    // Disabled tests add no columns but are not treated as failures.
                    if (!exportSettings[rootKey].Children[testNameReadable].Enabled)
                    {
                        return true;
                    }

                    // Run through all hop stage results
                    foreach (KeyValuePair<HopMode, Collection<MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl.Results>> result in testResultPackage.Results)
                    {
                        // Each result can carry its own data rate, and that data rate goes into
                        // its keys below.
                        foreach (MT8852BPlugIn.Standards.BasicRate.EnhancedPowerControl.Results testResults in result.Value)
                        {
                            // Check if this specific result should be displayed (only failures or all results)
                            if (!ShowResult(testResults.Passed))
                            {
                                continue;
                            }

                            // Create test headers and outputs
                            timingsHeader = string.Format("\"{0}{1}({2}{3}{4}){5}\"", testNameReadable, newLine, GetHoppingState(testResults.HopStage), this.listSeparator, GetReadableDataRate(testResults.DataRate), this.newLine);
                            // Unlike the other parsers, the header also adds listSeparator and the
                            // readable data rate after the hopping state, so results that differ
                            // only in data rate get different keys. Both relative difference
                            // labels come from GetRelativeDifferenceMessage with the same data
                            // rate; the flag picks the first or the second label.
                            string testResultRelative1Name = GetRelativeDifferenceMessage(testResults.DataRate, true);
                            string testResultRelative2Name = GetRelativeDifferenceMessage(testResults.DataRate, false);
                            timingsHeaderStatusMax = string.Format("{0}{1} {2}", timingsHeader, "Max", unitsdBm);
                            timingsHeaderStatusMin = string.Format("{0}{1} {2}", timingsHeader, "Min", unitsdBm);
                            timingsHeaderStatusStepMax = string.Format("{0}{1} {2}", timingsHeader, "Max Step", unitsdB);
                            timingsHeaderStatusStepMin = string.Format("{0}{1} {2}", timingsHeader, "Min Step", unitsdB);
                            // testBREPCRepeatMaxDifference names the repeatability column. Its
                            // measured key and limit key differ only in the ending, unitsdB or
                            // testLimits.
                            timingsHeaderStatusStepRepatMaxDifference = string.Format("{0}{1} {2}", timingsHeader, testBREPCRepeatMaxDifference, unitsdB);
                            // The DPR1 and DPR2 keys use the labels that depend on the data rate,
                            // computed above, so their text changes with the data rate.
                            timingsHeaderStatusDPR1 = string.Format("{0}{1} {2}", timingsHeader, testResultRelative1Name, unitsdB);
                            timingsHeaderStatusDPR2 = string.Format("{0}{1} {2}", timingsHeader, testResultRelative2Name, unitsdB);
                            timingsHeaderLimitMax = string.Format("{0}{1} {2}", timingsHeader, "Max", testLimits);
                            timingsHeaderLimitMin = string.Format("{0}{1} {2}", timingsHeader, "Min", testLimits);
                            timingsHeaderLimitRepeatMaxDifference = string.Format("{0}{1} {2}", timingsHeader, testBREPCRepeatMaxDifference, testLimits);
                            timingsHeaderLimitDPR1 = string.Format("{0}{1} {2}", timingsHeader, testResultRelative1Name, testLimits);
                            timingsHeaderLimitDPR2 = string.Format("{0}{1} {2}", timingsHeader, testResultRelative2Name, testLimits);
                            timingsHeaderFailed = string.Format("{0}{1}", timingsHeader, "Total Packets Failed");
                            timingsHeaderTested = string.Format("{0}{1}", timingsHeader, "Total Packets Tested");
                            timingsHeaderResult = string.Format("{0}{1}", timingsHeader, testResultStatus);

                            // Show
                            switch (parseOption)
                            {
                                // Five measured columns are each followed by their limit: Max
                                // Step, Min Step, the repeat difference and both relative
                                // differences. The Max and Min power columns stand alone.
                                case ParseOption.Header:
                                    this.AddHeader(timingsHeaderStatusMax);
                                    this.AddHeader(timingsHeaderStatusMin);
                                    this.AddHeader(timingsHeaderStatusStepMax);
                                    this.AddHeaderLimit(timingsHeaderLimitMax, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsdB), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderStatusStepMin);
                                    this.AddHeaderLimit(timingsHeaderLimitMin, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsdB), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderStatusStepRepatMaxDifference);
                                    this.AddHeaderLimit(timingsHeaderLimitRepeatMaxDifference, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsdB), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderStatusDPR1);
                                    this.AddHeaderLimit(timingsHeaderLimitDPR1, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsdB), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderStatusDPR2);
                                    this.AddHeaderLimit(timingsHeaderLimitDPR2, string.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsdB), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderFailed, string.Format("\"{0}\"", "Total Packets Failed".Replace(" ", this.newLine)));
                                    this.AddHeader(timingsHeaderTested, string.Format("\"{0}\"", "Total Packets Tested".Replace(" ", this.newLine)));
                                    this.AddHeaderResult(timingsHeaderResult, testResultStatus, rootKey, testNameReadable);
                                    break;
                                case ParseOption.Output:
                                    // MaxRepeatDifferent fills the repeat difference column, and
                                    // RelativeDifference1 and RelativeDifference2 fill the two
                                    // relative columns.
                                    this.AddOutput(timingsHeaderStatusMax, string.Format("\"{0}\"", testResults.MaxPower.ToString()));
                                    this.AddOutput(timingsHeaderStatusMin, string.Format("\"{0}\"", testResults.MinPower.ToString()));
                                    this.AddOutput(timingsHeaderStatusStepMax, string.Format("\"{0}\"", testResults.MaxStep.ToString()));
                                    this.AddOutput(timingsHeaderStatusStepMin, string.Format("\"{0}\"", testResults.MinStep.ToString()));
                                    this.AddOutput(timingsHeaderStatusStepRepatMaxDifference, string.Format("\"{0}\"", testResults.MaxRepeatDifferent.ToString()));
                                    this.AddOutput(timingsHeaderStatusDPR1, string.Format("\"{0}\"", testResults.RelativeDifference1.ToString()));
                                    this.AddOutput(timingsHeaderStatusDPR2, string.Format("\"{0}\"", testResults.RelativeDifference2.ToString()));
                                    this.AddOutput(timingsHeaderFailed, string.Format("\"{0}\"", testResults.Failed.ToString()));
                                    this.AddOutput(timingsHeaderTested, string.Format("\"{0}\"", testResults.Tested.ToString()));
                                    // As in power control, the Max and Min limits are step limits
                                    // placed next to the step columns.
                                    this.AddOutputLimit(timingsHeaderLimitMax, string.Format("\"<= {0}\"", testResultPackage.Limits.MaximumPowerStep.ToString()), rootKey, testNameReadable);
                                    this.AddOutputLimit(timingsHeaderLimitMin, string.Format("\">= {0}\"", testResultPackage.Limits.MinimumPowerStep.ToString()), rootKey, testNameReadable);
                                    // Repeatability is bounded by MaximumPowerRepeatability,
                                    // written with <=.
                                    this.AddOutputLimit(timingsHeaderLimitRepeatMaxDifference, string.Format("\"<= {0}\"", testResultPackage.Limits.MaximumPowerRepeatability.ToString()), rootKey, testNameReadable);
                                    // Both relative difference columns show the same bound,
                                    // MaximumPowerDifference, with <=. A value of 3 would appear
                                    // as quote, <= 3, quote in each of them.
                                    this.AddOutputLimit(timingsHeaderLimitDPR1, string.Format("\"<= {0}\"", testResultPackage.Limits.MaximumPowerDifference.ToString()), rootKey, testNameReadable);
                                    this.AddOutputLimit(timingsHeaderLimitDPR2, string.Format("\"<= {0}\"", testResultPackage.Limits.MaximumPowerDifference.ToString()), rootKey, testNameReadable);
                                    this.AddOutputResult(timingsHeaderResult, string.Format("\"{0}\"", GetTestPassFailStatus(testResults.Passed)), rootKey, testNameReadable);
                                    break;
                            }
                        }
                    }
                    break;
            }
            // This method has no path that returns false.
            return true;
        }

        /// <summary>
        /// Parses basic rate frequency stability data
        /// </summary>
        /// <param name="rootKey">The key value for the Basic Rate root</param>
        /// <param name="testResult">The test for which the results are being added to the CSV</param>
        /// <param name="parseOption">Indicates whether to parse for headers, output or settings</param>
        /// <returns>A bool indicating if the test was parsed correctly</returns>
        private bool ParseBasicRateInitialCarrierFrequencyTolerance(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            // Create a generic test result package for such that easier data handling might be obtained
            TestResultPackage<MT8852BPlugIn.Standards.BasicRate.InitialCarrier.Config,
                MT8852BPlugIn.Standards.BasicRate.InitialCarrier.Limits,
                MT8852BPlugIn.Standards.BasicRate.InitialCarrier.Results> testResultPackage =
                (TestResultPackage<MT8852BPlugIn.Standards.BasicRate.InitialCarrier.Config,
                    MT8852BPlugIn.Standards.BasicRate.InitialCarrier.Limits,
                    MT8852BPlugIn.Standards.BasicRate.InitialCarrier.Results>)testResult;

            // The headers and outputs used when parsing the tests
            string timingsHeader = string.Empty,
                timingsHeaderStatusFSAverageOffset = string.Empty,
                timingsHeaderStatusFSMaxPositive = string.Empty,
                timingsHeaderStatusFSMaxNegative = string.Empty,
                timingsHeaderLimitFSMaxPositive = string.Empty,
                timingsHeaderLimitFSMaxNegative = string.Empty,
                timingsHeaderFailed = string.Empty,
                timingsHeaderTested = string.Empty,
                timingsHeaderResult = string.Empty;

            // Check if this test result should actually be shown
            if (!this.ResultsToShow(testResultPackage.Results))
            {
                // A test with nothing to show is skipped before any pass-specific work, including
                // registration.
                return true;
            }

            // Make test name more suitable to print in the CSV file (note : this name also works as the hash key for the dictionary)
            string testNameReadable = GetReadableTestName(testResultPackage.TestName);

            // Settings
            switch (parseOption)
            {
                // Registration happens only when the readable name is missing under rootKey, so
                // repeated results share one entry.
                case ParseOption.Settings:
                    // If the key word does not exist within the dictionary structure, add it to the child dictionaries of the test root
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        exportSettings[rootKey].AddChild(testNameReadable, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeLimits, true);
                        exportSettings[rootKey].Children[testNameReadable].AddChild(testIncludeStatus, true);
                    }
                    break;

                case ParseOption.Header:
                case ParseOption.Output:
                    // Check if the parameter should be excluded
                    if (!exportSettings[rootKey].Children.ContainsKey(testNameReadable))
                    {
                        return true;
                    }
                    // A test switched off in the settings is skipped, and the method still reports
                    // success.
                    if (!exportSettings[rootKey].Children[testNameReadable].Enabled)
                    {
                        return true;
                    }

                    // Drill through all the hopping state results, fetching the data and creating the test header and outputs
                    foreach (KeyValuePair<HopMode, Collection<MT8852BPlugIn.Standards.BasicRate.InitialCarrier.Results>> result in testResultPackage.Results)
                    {
                        // Each hop mode can add several result rows, each filtered on its own
                        // Passed flag.
                        foreach (MT8852BPlugIn.Standards.BasicRate.InitialCarrier.Results testResults in result.Value)
                        {
                            // Check if this specific result should be displayed (only failures or all results)
                            if (!this.ShowResult(testResults.Passed))
                            {
                                continue;
                            }

                            // Create test header and outputs
                            timingsHeader = string.Format("\"{0}{1}({2}){3}\"", testNameReadable.Replace(" ", newLine), this.newLine, this.GetHoppingState(testResults.HopStage), this.newLine);
                            // Here the readable name has its spaces replaced by newLine, but only
                            // inside the header. The settings key, and the test key passed to the
                            // limit and result adders, still use testNameReadable unchanged. For
                            // example, a name Initial Carrier becomes Initial, newLine, Carrier in
                            // the column key.
                            timingsHeaderStatusFSAverageOffset = string.Format("{0}{1} {2}", timingsHeader, "Average", unitskHz);
                            timingsHeaderStatusFSMaxPositive = string.Format("{0}{1} {2}", timingsHeader, "Max", unitskHz);
                            // The Min column holds the largest negative offset, and the Max column
                            // holds the largest positive offset.
                            timingsHeaderStatusFSMaxNegative = string.Format("{0}{1} {2}", timingsHeader, "Min", unitskHz);
                            // The limit keys end with testLimitsPlusMinus instead of testLimits,
                            // and every value in this test is in kHz.
                            timingsHeaderLimitFSMaxPositive = string.Format("{0}{1} {2}", timingsHeader, "Max", testLimitsPlusMinus);
                            timingsHeaderLimitFSMaxNegative = string.Format("{0}{1} {2}", timingsHeader, "Min", testLimitsPlusMinus);
                            timingsHeaderFailed = string.Format("{0}{1}", timingsHeader, "Total Packets Failed");
                            timingsHeaderTested = string.Format("{0}{1}", timingsHeader, "Total Packets Tested");
                            timingsHeaderResult = string.Format("{0}{1}", timingsHeader, testResultStatus);

                            switch (parseOption)
                            {
                                // The average offset has no limit column. Max and Min are each
                                // followed by their plus-minus limit.
                                case ParseOption.Header:
                                    this.AddHeader(timingsHeaderStatusFSAverageOffset);
                                    this.AddHeader(timingsHeaderStatusFSMaxPositive);
                                    this.AddHeaderLimit(timingsHeaderLimitFSMaxPositive, string.Format("\"{0}{1}{2}\"", testLimitsPlusMinus, this.newLine, unitskHz), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderStatusFSMaxNegative);
                                    this.AddHeaderLimit(timingsHeaderLimitFSMaxNegative, string.Format("\"{0}{1}{2}\"", testLimitsPlusMinus, this.newLine, unitskHz), rootKey, testNameReadable);
                                    this.AddHeader(timingsHeaderFailed, string.Format("\"{0}\"", "Total Packets Failed".Replace(" ", this.newLine)));
                                    this.AddHeader(timingsHeaderTested, string.Format("\"{0}\"", "Total Packets Tested".Replace(" ", this.newLine)));
                                    this.AddHeaderResult(timingsHeaderResult, testResultStatus, rootKey, testNameReadable);
                                    break;
                                case ParseOption.Output:
                                    this.AddOutput(timingsHeaderStatusFSAverageOffset, string.Format("\"{0}\"", testResults.AverageOffset.ToString()));
                                    this.AddOutput(timingsHeaderStatusFSMaxPositive, string.Format("\"{0}\"", testResults.MaxPositiveOffset.ToString()));
                                    this.AddOutput(timingsHeaderStatusFSMaxNegative, string.Format("\"{0}\"", testResults.MaxNegativeOffset.ToString()));
                                    this.AddOutput(timingsHeaderFailed, string.Format("\"{0}\"", testResults.Failed.ToString()));
                                    this.AddOutput(timingsHeaderTested, string.Format("\"{0}\"", testResults.Tested.ToString()));
                                    // Both offset limits are written with <=: the positive one
                                    // from MaxPositiveOffset and the negative one from
                                    // MaxNegativeOffset, both taken from the package limits.
                                    this.AddOutputLimit(timingsHeaderLimitFSMaxPositive, string.Format("\"<= {0}\"", testResultPackage.Limits.MaxPositiveOffset.ToString()), rootKey, testNameReadable);
                                    this.AddOutputLimit(timingsHeaderLimitFSMaxNegative, string.Format("\"<= {0}\"", testResultPackage.Limits.MaxNegativeOffset.ToString()), rootKey, testNameReadable);
                                    this.AddOutputResult(timingsHeaderResult, string.Format("\"{0}\"", GetTestPassFailStatus(testResults.Passed)), rootKey, testNameReadable);
                                    break;
                            }
                        }
                    }
                    break;
            }
            // Every path through this method returns true, like the other Basic Rate parsers.
            return true;
        }

        #endregion
    }
}
