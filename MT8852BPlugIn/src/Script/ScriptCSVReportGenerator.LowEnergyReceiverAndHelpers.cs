/*
 * Turns Low Energy receiver test results into CSV columns over three passes chosen by ParseOption.
 * Settings registers each test's export options. Header appends a column key and a display title
 * for each column. Output writes each value into the slot whose key matches. The parse methods
 * build one key per value from the readable test name plus a cycle number or hopping state, so the
 * Header and Output passes must walk the results with the same filter for the keys to agree. The
 * helpers gate columns through the exportSettings tree (root group, test group, option), apply the
 * failures-only filter, and format hopping states, data rates and pass/fail text.
 */
namespace MT8852BPlugIn.Script
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    using MT8852BPlugIn.Standards;
    using MT8852BPlugIn.Standards.LowEnergy;

    #endregion


    public partial class ScriptCSVReportGenerator
    {
        #region Fields

        // the parser
        private enum ParseOption
        {
            /// <summary>
            /// Only adds the test's entry and its limits and status options to exportSettings.
            /// Header and Output skip any test that has no such entry, so this pass must run first.
            /// </summary>
            Settings,
            /// <summary>
            /// Appends each column key to indexingHeader and each display title to outputHeader.
            /// </summary>
            Header,
            /// <summary>
            /// Writes values into indexedOutput at the position of their column key, so each key
            /// must already be in indexedHeader.
            /// </summary>
            Output
        };

        #endregion


        #region Parsing Methods

        /// <summary>
        /// Handles the PER integrity test. testResult must be this exact TestResultPackage type, or
        /// the cast throws InvalidCastException. Every path returns true, including the paths that
        /// show nothing.
        /// </summary>
        private bool ParseLowEnergyPERReportIntegrity(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            #region Variables

            var testResultAsType = (TestResultPackage<Standards.LowEnergy.PERIntegrity.Config, Standards.LowEnergy.PERIntegrity.Limits, Standards.LowEnergy.PERIntegrity.Results>)testResult;

            // Counts the shown PER results across all hop stages, starting from 1, so each result
            // gets its own set of columns. It restarts on every call, which keeps the Header and
            // Output keys equal as long as both passes see the same results and the same filter.
            var cycle = 0;

            var header = string.Empty;
            var group = string.Empty;

            var groupFER = string.Empty;
            var groupRec = string.Empty;
            var groupTra = string.Empty;
            var groupLIM = string.Empty;
            var groupPow = string.Empty;
            var groupRes = string.Empty;

            #endregion


            // Skips the whole test when no hop-stage test passes the failures-only filter, for
            // example when every test passed and failuresOnly is set.
            if (this.ResultsToShow(testResultAsType.Results) == false)
            {
                return true;
            }

            header = GetReadableTestName(testResultAsType.TestName).AllWordsStartUpperCase();

            switch (parseOption)
            {
                case ParseOption.Settings:
                    // Adds the entries only once, so a repeated Settings pass leaves any existing
                    // Enabled flags untouched.
                    if (!exportSettings[rootKey].Children.ContainsKey(header))
                    {
                        this.exportSettings[rootKey].AddChild(header, true);
                        this.exportSettings[rootKey].Children[header].AddChild(testIncludeLimits, true);
                        this.exportSettings[rootKey].Children[header].AddChild(testIncludeStatus, true);
                    }

                    break;

                case ParseOption.Header:
                case ParseOption.Output:

                    // A test that the Settings pass did not register, or that the user disabled,
                    // adds no columns and no values.
                    if (!this.exportSettings[rootKey].Children.ContainsKey(header))
                    {
                        return true;
                    }
                    else if (!this.exportSettings[rootKey].Children[header].Enabled)
                    {
                        return true;
                    }

                    // Walks each hop-stage entry, then each hop-stage test, then each PER result,
                    // so the columns follow that nesting order.
                    foreach (var hopStage in testResultAsType.Results)
                    {
                        foreach (var hopStageTest in hopStage.Value)
                        {
                            foreach (var result in hopStageTest.PERResults)
                            {
                                // Filters on each PER result's own pass flag, while the status
                                // column below reports the pass flag of the enclosing hop-stage
                                // test.
                                if (!ShowResult(result.Passed))
                                {
                                    continue;
                                }

                                // Example: with packet type Off and cycle at 0, the prefix is the
                                // quoted header, a newLine, "(Cycle 1)" and another newLine. With
                                // any other packet type, its display name goes before "Cycle".
                                if (hopStageTest.PacketType == LEPacketType.Off)
                                {
                                    group = string.Format("\"{0}{1}({2} {3}){4}\"", header, this.newLine, "Cycle", ++cycle, this.newLine);
                                }
                                else
                                {
                                    group = string.Format("\"{0}{1}({2} {3} {4}){5}\"", header, this.newLine, hopStageTest.PacketTypeDisplayName, "Cycle", ++cycle, this.newLine);
                                }

                                // Each key is the quoted group prefix followed by the measurement
                                // name, so keys differ between cycles and between the measurements
                                // of one cycle.
                                groupFER = string.Format("{0}{1} {2}", group, "Frame Error Rate", unitsPercentage);
                                groupRec = string.Format("{0}{1}", group, "Total Packets Received");
                                groupTra = string.Format("{0}{1}", group, "Total Packets Transmitted");
                                groupLIM = string.Format("{0}{1} {2}", group, "Frame Error Rate", testLimits);
                                groupPow = string.Format("{0}{1}", group, "Power Level");
                                groupRes = string.Format("{0}{1}", group, testResultStatus);

                                switch (parseOption)
                                {
                                    case ParseOption.Header:
                                        // The frame error rate, packets received and packets
                                        // transmitted columns are always added. The limit and
                                        // power level columns depend on the test's limits option,
                                        // and the status column depends on its status option.
                                        // Titles replace spaces with newLine so that each word
                                        // sits on its own line.
                                        this.AddHeader(groupFER);
                                        this.AddHeaderLimit(groupLIM, String.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsPercentage), rootKey, header);
                                        this.AddHeader(groupRec, String.Format("\"{0}\"", "Total Packets Received".Replace(" ", this.newLine)));
                                        this.AddHeader(groupTra, String.Format("\"{0}\"", "Total Packets Transmitted".Replace(" ", this.newLine)));
                                        this.AddHeaderLimit(groupPow, String.Format("\"{0}{1}{2}\"", "Power Level".Replace(" ", this.newLine), this.newLine, unitsdBm), rootKey, header);
                                        this.AddHeaderResult(groupRes, testResultStatus, rootKey, header);
                                        break;
                                    case ParseOption.Output:
                                        // Uses the same keys as the Header pass. The limit text is
                                        // the low limit, "<=PER<=", then the high limit, so limits
                                        // 0 and 30.8 give "0<=PER<=30.8".
                                        this.AddOutput(groupFER, String.Format("\"{0}\"", result.PER));
                                        this.AddOutput(groupRec, String.Format("\"{0}\"", result.PacketsReceived));
                                        this.AddOutput(groupTra, String.Format("\"{0}\"", result.PacketsTransmitted));
                                        this.AddOutputLimit(groupLIM, String.Format("\"{0}<={1}<={2}\"", testResultAsType.Limits.LowPERLimit, "PER", testResultAsType.Limits.HighPERLimit), rootKey, header);
                                        this.AddOutputLimit(groupPow, String.Format("\"{0}\"", testResultAsType.Config.TransmitPower), rootKey, header);
                                        this.AddOutputResult(groupRes, String.Format("\"{0}\"", this.GetTestPassFailStatus(hopStageTest.Passed)), rootKey, header);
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
        /// Handles the maximum input signal level test, with one set of columns per shown hop-stage
        /// test rather than per cycle. The cast throws InvalidCastException if any other result
        /// type is passed in, and every path returns true.
        /// </summary>
        private bool ParseLowEnergyMaximumInputSignalLevel(string rootKey, IBaseResult testResult, ParseOption parseOption)
        {
            #region Variables

            var testResultAsType = (TestResultPackage<Standards.LowEnergy.Sensitivity.MaxPower.Config, Standards.LowEnergy.Sensitivity.Limits, Standards.LowEnergy.Sensitivity.Results>)testResult;

            var header = string.Empty;
            var group = string.Empty;

            var groupFER = string.Empty;
            var groupRec = string.Empty;
            var groupTra = string.Empty;
            var groupLIM = string.Empty;
            var groupPow = string.Empty;
            var groupRes = string.Empty;

            #endregion


            if (this.ResultsToShow(testResultAsType.Results) == false)
            {
                return true;
            }

            header = GetReadableTestName(testResultAsType.TestName).AllWordsStartUpperCase();

            switch (parseOption)
            {
                case ParseOption.Settings:
                    if (!exportSettings[rootKey].Children.ContainsKey(header))
                    {
                        this.exportSettings[rootKey].AddChild(header, true);
                        this.exportSettings[rootKey].Children[header].AddChild(testIncludeLimits, true);
                        this.exportSettings[rootKey].Children[header].AddChild(testIncludeStatus, true);
                    }

                    break;

                case ParseOption.Header:
                case ParseOption.Output:

                    if (!this.exportSettings[rootKey].Children.ContainsKey(header))
                    {
                        return true;
                    }
                    else if (!this.exportSettings[rootKey].Children[header].Enabled)
                    {
                        return true;
                    }

                    foreach (var hopStage in testResultAsType.Results)
                    {
                        foreach (var hopStageTest in hopStage.Value)
                        {
                            // Here the filter uses the hop-stage test's own pass flag.
                            if (!ShowResult(hopStageTest.Passed))
                            {
                                continue;
                            }

                            // The key names the hopping state, with the packet type in front
                            // unless the type is Off. Two hop-stage tests with the same state
                            // produce the same keys, so AddHeader keeps a single column and the
                            // later Output write replaces the earlier value.
                            group = string.Format("\"{0}{1}({2}){3}\"", header, this.newLine, this.GetHoppingState(hopStageTest.HopStage, hopStageTest.PacketType), this.newLine);

                            groupFER = string.Format("{0}{1} {2}", group, "Frame Error Rate", unitsPercentage);
                            groupRec = string.Format("{0}{1}", group, "Total Packets Received");
                            groupTra = string.Format("{0}{1}", group, "Total Packets Transmitted");
                            groupLIM = string.Format("{0}{1} {2}", group, "Frame Error Rate", testLimits);
                            groupPow = string.Format("{0}{1}", group, "Power Level");
                            groupRes = string.Format("{0}{1}", group, testResultStatus);

                            switch (parseOption)
                            {
                                case ParseOption.Header:
                                    this.AddHeader(groupFER);
                                    this.AddHeaderLimit(groupLIM, String.Format("\"{0}{1}{2}\"", testLimits, this.newLine, unitsPercentage), rootKey, header);
                                    this.AddHeader(groupRec, String.Format("\"{0}\"", "Total Packets Received".Replace(" ", this.newLine)));
                                    this.AddHeader(groupTra, String.Format("\"{0}\"", "Total Packets Transmitted".Replace(" ", this.newLine)));
                                    this.AddHeaderLimit(groupPow, String.Format("\"{0}{1}{2}\"", "Power Level".Replace(" ", this.newLine), this.newLine, unitsdBm), rootKey, header);
                                    this.AddHeaderResult(groupRes, testResultStatus, rootKey, header);

                                    break;

                                case ParseOption.Output:
                                    // Writes the overall frame error rate and the packet counts.
                                    // The limit text is "<= " followed by the frame error rate
                                    // limit, for example "<= 30.8".
                                    this.AddOutput(groupFER, String.Format("\"{0}\"", hopStageTest.OverallFER));
                                    this.AddOutput(groupRec, String.Format("\"{0}\"", hopStageTest.PacketsReceived));
                                    this.AddOutput(groupTra, String.Format("\"{0}\"", hopStageTest.PacketsSent));
                                    this.AddOutputLimit(groupLIM, String.Format("\"<= {0}\"", testResultAsType.Limits.FrameErrorRate), rootKey, header);
                                    this.AddOutputLimit(groupPow, String.Format("\"{0}\"", testResultAsType.Config.TransmitPower), rootKey, header);
                                    this.AddOutputResult(groupRes, String.Format("\"{0}\"", this.GetTestPassFailStatus(hopStageTest.Passed)), rootKey, header);
                                    break;
                            }
                        }
                    }

                    break;
            }


            return true;
        }
        #endregion


        #region Support Methodss

        /// <summary>
        /// Uses one string as both the column key and the title.
        /// </summary>
        private void AddHeader(string index)
        {
            this.AddHeader(index, index);
        }

        /// <summary>
        /// Keeps indexingHeader and outputHeader in step, with a delimiter after each entry, so a
        /// column's key and title sit at the same position. A key that indexingHeaderString already
        /// contains is skipped, so it is never listed twice.
        /// </summary>
        private void AddHeader(string index, string output)
        {
            if (!this.indexingHeaderString.Contains(index))
            {
                this.indexingHeader.AppendFormat("{0}{1}", index, this.delimiter);
                this.outputHeader.AppendFormat("{0}{1}", output, this.delimiter);
            }
        }

        /// <summary>
        /// Adds the column only when the root group, the test group and the named option all exist
        /// in exportSettings and all are enabled.
        /// </summary>
        private void AddHeader(string headerForIndexing, string headerForOutput, string rootGroup, string testGroup, string testParameter)
        {
            if (this.exportSettings.ContainsKey(rootGroup) && this.exportSettings[rootGroup].Enabled
                && this.exportSettings[rootGroup].Children.ContainsKey(testGroup) && this.exportSettings[rootGroup].Children[testGroup].Enabled
                && this.exportSettings[rootGroup].Children[testGroup].Children.ContainsKey(testParameter) && this.exportSettings[rootGroup].Children[testGroup].Children[testParameter].Enabled)
            {
                AddHeader(headerForIndexing, headerForOutput);
            }
        }

        /// <summary>
        /// Gates the column on the test's limits option.
        /// </summary>
        private void AddHeaderLimit(string headerForIndexing, string headerForOutput, string rootGroup, string testGroup)
        {
            AddHeader(headerForIndexing, headerForOutput, rootGroup, testGroup, testIncludeLimits);
        }

        /// <summary>
        /// Gates the column on the test's status option.
        /// </summary>
        private void AddHeaderResult(string headerForIndexing, string headerForOutput, string rootGroup, string testGroup)
        {
            AddHeader(headerForIndexing, headerForOutput, rootGroup, testGroup, testIncludeStatus);
        }


        /// <summary>
        /// Stores output plus a delimiter at the slot whose key in indexedHeader equals
        /// headerIndex. If the key is missing, IndexOf returns -1 and the write throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void AddOutput(string headerIndex, string output)
        {
            this.indexedOutput[Array.IndexOf(this.indexedHeader, headerIndex)] = string.Format("{0}{1}", output, this.delimiter);
        }

        /// <summary>
        /// Checks only the root group and test group levels, not an option entry.
        /// </summary>
        private void AddOutput(string headerIndex, string output, string rootGroup, string testGroup)
        {
            if (this.exportSettings.ContainsKey(rootGroup) && this.exportSettings[rootGroup].Enabled
                && this.exportSettings[rootGroup].Children.ContainsKey(testGroup) && this.exportSettings[rootGroup].Children[testGroup].Enabled)
            {
                this.AddOutput(headerIndex, output);
            }
        }

        /// <summary>
        /// Writes only when the root group, the test group and the option entry all exist and are
        /// enabled, which is the same gate the header columns use.
        /// </summary>
        private void AddOutput(string headerIndex, string output, string rootGroup, string testGroup, string testParameter)
        {
            if (this.exportSettings.ContainsKey(rootGroup) && this.exportSettings[rootGroup].Enabled
                && this.exportSettings[rootGroup].Children.ContainsKey(testGroup) && this.exportSettings[rootGroup].Children[testGroup].Enabled
                && this.exportSettings[rootGroup].Children[testGroup].Children.ContainsKey(testParameter) && this.exportSettings[rootGroup].Children[testGroup].Children[testParameter].Enabled)
            {
                this.AddOutput(headerIndex, output);
            }
        }

        private void AddOutputLimit(string headerIndex, string output, string rootGroup, string testGroup)
        {
            AddOutput(headerIndex, output, rootGroup, testGroup, testIncludeLimits);
        }

        private void AddOutputResult(string headerIndex, string output, string rootGroup, string testGroup)
        {
            AddOutput(headerIndex, output, rootGroup, testGroup, testIncludeStatus);
        }

        /// <summary>
        /// Maps a pass flag to the shared pass or fail text.
        /// </summary>
        private string GetTestPassFailStatus(bool passed)
        {
            return passed == true ? ScriptCSVReportGenerator.testResultPass : ScriptCSVReportGenerator.testResultFail;
        }

        /// <summary>
        /// Returns the first packet type whose name occurs in propertyName, checking DH1, DH3, DH5,
        /// Longest and then Off. With no match it falls back to DH1, so an unrecognised name gives
        /// the same result as DH1.
        /// </summary>
        private PacketType GetPacketTypeFromPropertyName(string propertyName)
        {
            if (propertyName.Contains(PacketType.DH1.ToString()))
            {
                return PacketType.DH1;
            }
            else if (propertyName.Contains(PacketType.DH3.ToString()))
            {
                return PacketType.DH3;
            }
            else if (propertyName.Contains(PacketType.DH5.ToString()))
            {
                return PacketType.DH5;
            }
            else if (propertyName.Contains(PacketType.Longest.ToString()))
            {
                return PacketType.Longest;
            }
            else if (propertyName.Contains(PacketType.Off.ToString()))
            {
                return PacketType.Off;
            }

            return PacketType.DH1;
        }

        /// <summary>
        /// Uses the same substring scheme for data rates: a name containing "2MBPS" gives MBPS2,
        /// and a name with no rate text falls back to MBPS1.
        /// </summary>
        private DataRates GetDataRateFromPropertyName(string propertyName)
        {
            if (propertyName.Contains("1MBPS"))
            {
                return DataRates.MBPS1;
            }
            else if (propertyName.Contains("2MBPS"))
            {
                return DataRates.MBPS2;
            }
            else if (propertyName.Contains("3MBPS"))
            {
                return DataRates.MBPS3;
            }

            return DataRates.MBPS1;
        }

        private string GetReadableDataRate(DataRates dataRate)
        {
            switch (dataRate)
            {
                // An unlisted rate shares the MBPS1 branch through the default label.
                default:
                case DataRates.MBPS1: return testDataRate1Mbps;
                case DataRates.MBPS2: return testDataRate2Mbps;
                case DataRates.MBPS3: return testDataRate3Mbps;
            }
        }

        /// <summary>
        /// Joins hopping on or off, the channel or all/any, and for the Min and Max stages a
        /// trailing "Min" or "Max", all separated by listSeparator. For example, HopOffLMax gives
        /// hoppingOff, hoppingLow and "Max". A stage that is not listed gives "Unknown
        /// Configuration".
        /// </summary>
        private string GetHoppingState(HopStage hopStage)
        {
            switch (hopStage)
            {
                case HopStage.HopOnAll: return string.Format("{0}{1}{2}", hoppingOn ,this.listSeparator, hoppingAll);
                case HopStage.HopOnAny: return string.Format("{0}{1}{2}", hoppingOn, this.listSeparator, hoppingAny);

                case HopStage.HopOnL: return string.Format("{0}{1}{2}", hoppingOn, this.listSeparator, hoppingLow);
                case HopStage.HopOnM: return string.Format("{0}{1}{2}", hoppingOn, this.listSeparator, hoppingMedium);
                case HopStage.HopOnH: return string.Format("{0}{1}{2}", hoppingOn, this.listSeparator, hoppingHigh);
                    
                case HopStage.HopOffL: return string.Format("{0}{1}{2}", hoppingOff, this.listSeparator, hoppingLow);
                case HopStage.HopOffM: return string.Format("{0}{1}{2}", hoppingOff, this.listSeparator, hoppingMedium);
                case HopStage.HopOffH: return string.Format("{0}{1}{2}", hoppingOff, this.listSeparator, hoppingHigh);

                case HopStage.HopOffLMin: return string.Format("{0}{1}{2}{3}{4}", hoppingOff, this.listSeparator, hoppingLow, this.listSeparator, "Min");
                case HopStage.HopOffLMax: return string.Format("{0}{1}{2}{3}{4}", hoppingOff, this.listSeparator, hoppingLow, this.listSeparator, "Max");

                case HopStage.HopOffMMin: return string.Format("{0}{1}{2}{3}{4}", hoppingOff, this.listSeparator, hoppingMedium, this.listSeparator, "Min");
                case HopStage.HopOffMMax: return string.Format("{0}{1}{2}{3}{4}", hoppingOff, this.listSeparator, hoppingMedium, this.listSeparator, "Max");

                case HopStage.HopOffHMin: return string.Format("{0}{1}{2}{3}{4}", hoppingOff, this.listSeparator, hoppingHigh, this.listSeparator, "Min");
                case HopStage.HopOffHMax: return string.Format("{0}{1}{2}{3}{4}", hoppingOff, this.listSeparator, hoppingHigh, this.listSeparator, "Max");

                case HopStage.HopOnLMin: return string.Format("{0}{1}{2}{3}{4}", hoppingOn, this.listSeparator, hoppingLow, this.listSeparator, "Min");
                case HopStage.HopOnLMax: return string.Format("{0}{1}{2}{3}{4}", hoppingOn, this.listSeparator, hoppingLow, this.listSeparator, "Max");

                case HopStage.HopOnMMin: return string.Format("{0}{1}{2}{3}{4}", hoppingOn, this.listSeparator, hoppingMedium, this.listSeparator, "Min");
                case HopStage.HopOnMMax: return string.Format("{0}{1}{2}{3}{4}", hoppingOn, this.listSeparator, hoppingMedium, this.listSeparator, "Max");

                case HopStage.HopOnHMin: return string.Format("{0}{1}{2}{3}{4}", hoppingOn, this.listSeparator, hoppingHigh, this.listSeparator, "Min");
                case HopStage.HopOnHMax: return string.Format("{0}{1}{2}{3}{4}", hoppingOn, this.listSeparator, hoppingHigh, this.listSeparator, "Max");

                case HopStage.HopOnAllMin: return string.Format("{0}{1}{2}{3}{4}", hoppingOn, this.listSeparator, hoppingAll, this.listSeparator, "Min");
                case HopStage.HopOnAllMax: return string.Format("{0}{1}{2}{3}{4}", hoppingOn, this.listSeparator, hoppingAll, this.listSeparator, "Max");

                case HopStage.HopOnAnyMin: return string.Format("{0}{1}{2}{3}{4}", hoppingOn, this.listSeparator, hoppingAny, this.listSeparator, "Min");
                case HopStage.HopOnAnyMax: return string.Format("{0}{1}{2}{3}{4}", hoppingOn, this.listSeparator, hoppingAny, this.listSeparator, "Max");

                default: return "Unknown Configuration";
            }
        }

        /// <summary>
        /// Puts the packet type's display name before the hopping state, except for Off, which
        /// returns the state alone.
        /// </summary>
        private string GetHoppingState(HopStage hopStage, LEPacketType packetType)
        {
            if (packetType == LEPacketType.Off)
            {
                return GetHoppingState(hopStage);
            }

            return string.Format("{0}{1}{2}", packetType.ToDisplayName(), this.listSeparator, this.GetHoppingState(hopStage));
        }

        /// <summary>
        /// Works like the packet type overload, but joins the packet type and slot duration names
        /// with a hyphen before the separator.
        /// </summary>
        private string GetHoppingState(HopStage hopStage, LEPacketType packetType, LESlotDuration slotDuration)
        {
            if (packetType == LEPacketType.Off)
            {
                return GetHoppingState(hopStage);
            }

            return string.Format("{0}-{1}{2}{3}", packetType.ToDisplayName(), slotDuration.ToDisplayName(), this.listSeparator, this.GetHoppingState(hopStage));
        }

        /// <summary>
        /// Builds the relative difference title for one rate against one of the other two, and
        /// getFirst picks the pair. For example, MBPS2 gives "2-&lt;template&gt; to
        /// &lt;template&gt;" when getFirst is true and "2-&lt;template&gt; to 3-&lt;template&gt;"
        /// when it is false. An unlisted rate gives "(Unknown)".
        /// </summary>
        private string GetRelativeDifferenceMessage(DataRates dataRate, bool getFirst)
        {
            switch (dataRate)
            {
                case DataRates.MBPS1: 
                    return getFirst ? string.Format("{0} {1} to 2-{2}", ScriptCSVReportGenerator.testBREPCRelDiff, packetTypeTemplate, packetTypeTemplate) : 
                        string.Format("{0} {1} to 3-{2}", ScriptCSVReportGenerator.testBREPCRelDiff, packetTypeTemplate, packetTypeTemplate);

                case DataRates.MBPS2:
                    return getFirst ? string.Format("{0} 2-{1} to {2}", ScriptCSVReportGenerator.testBREPCRelDiff, packetTypeTemplate, packetTypeTemplate) :
                        string.Format("{0} 2-{1} to 3-{2}", ScriptCSVReportGenerator.testBREPCRelDiff, packetTypeTemplate, packetTypeTemplate);

                case DataRates.MBPS3:
                    return getFirst ? string.Format("{0} 3-{1} to {2}", ScriptCSVReportGenerator.testBREPCRelDiff, packetTypeTemplate, packetTypeTemplate) :
                        string.Format("{0} 3-{1} to 2-{2}", ScriptCSVReportGenerator.testBREPCRelDiff, packetTypeTemplate, packetTypeTemplate);

                default:
                    return string.Format("{0} (Unknown)", ScriptCSVReportGenerator.testBREPCRelDiff);
            }
        }

        /// <summary>
        /// Returns true at the first hop-stage test that ShowResult accepts. Returns false for an
        /// empty dictionary or when no test passes the filter. Each item is cast to IBaseResult, so
        /// at run time T must implement that interface.
        /// </summary>
        private bool ResultsToShow<T>(Dictionary<HopMode, System.Collections.ObjectModel.Collection<T>> results) where T : BaseResults
        {
            foreach (var hopStage in results)
            {
                foreach (var hopStageTest in hopStage.Value)
                {
                    var testResult = (IBaseResult)hopStageTest;

                    if (this.ShowResult(testResult.Passed))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// With failuresOnly off, every result is shown; with it on, only results whose status is
        /// false are shown.
        /// </summary>
        private bool ShowResult(bool resultStatus)
        {
            return ((!resultStatus && this.failuresOnly) || !this.failuresOnly);
        }

        /// <summary>
        /// Delegates to ReadableName; the parse methods then capitalise each word to form the
        /// header.
        /// </summary>
        private string GetReadableTestName(AbrivatedTestNames abbreviatedTestName)
        {
            return abbreviatedTestName.ReadableName();
        }
        #endregion
    }
}
