/*
 * Turns Bluetooth test script results into delimited report text in three passes that share state
 * through this object's fields. ConfigureExportSettings walks each non-null result in a collection
 * to build a tree of groups and columns in the export settings, then prunes empty nodes.
 * ConfigureHeader walks the collection again and writes header text for the enabled nodes into the
 * indexing and output header builders. ConfigureOutput takes one script result plus an indexing
 * header and produces a single line whose slots follow that header's columns. Every pass goes
 * through ParseResults, which handles the identity fields first and then the test results per
 * standard, with a ParseOption choosing what each step does.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using Rendalor.SELNOVAN.CombiTest.PlugIn;
using MT8852BPlugIn.Standards;
using System.Collections.Generic;


namespace MT8852BPlugIn.Script
{
	#region Script CSV Report Generator
	[Serializable]
	public partial class ScriptCSVReportGenerator
	{
		#region Constants
		/// <summary>
		/// Group names are the top-level keys of the export settings tree; the test parsers receive
		/// them as the group each column belongs under.
		/// </summary>
		private const String groupHeader = "Header";
		private const String groupCalibration = "Calibration";
		private const String groupBasicRate = "Basic Rate";
		private const String groupEnhancedDataRate = "Enhanced Data Rate";
		private const String groupLowEnergy = "Low Energy";

		/// <summary>
		/// Header labels serve both as child keys under the Header group and as column text; in the
		/// Header pass each space in them becomes the configured line break.
		/// </summary>
		private const String headerResultStatus = "Result Status";
		private const String headerMT8852BModel = "Instrument";
		private const String headerElapsedTime = "Elapsed Time";
		private const String headerMT8852BSerialNumber = "S/N";
		private const String headerEUTConnectionTime = "Connection Time";
		private const String headerMT8852BFirmware = "Firmware";
		private const String headerEUTBluetoothAddress = "EUT Bluetooth Address";
		private const String headerPlugInVersion = "MT8852B Plug-in Version";
		private const String headerEUTSerialNumber = "EUT Reference Identity";
		private const String headerRxTxSettingRange = "Rx Range Setting";

		/// <summary>
		/// Test column labels repeat across groups, for example "Max" or "Total Packets Tested", so
		/// a column is told apart by the group and test it sits under, not by its label alone.
		/// </summary>
		private const String testBROPAverage = "Average";
		private const String testBROPMaximum = "Max";
		private const String testBROPMinimum = "Min";
		private const String testBROPPeak = "Peak";
		private const String testBROPTotalPacketsFailed = "Total Packets Failed";
		private const String testBROPTotalPacketsTested = "Total Packets Tested";

		private const String testBRPCMaximum = "Max";
		private const String testBRPCMinimum = "Min";
		private const String testBRPCMaximumStep = "Max Step";
		private const String testBRPCMinimumStep = "Min Step";
		private const String testBRPCTotalPacketsFailed = "Total Packets Failed";
		private const String testBRPCTotalPacketsTested = "Total Packets Tested";

		private const String testBREPCMaximum = "Max";
		private const String testBREPCMinimum = "Min";
		private const String testBREPCMaximumStep = "Max Step";
		private const String testBREPCMinimumStep = "Min Step";
		private const String testBREPCRepeatMaxDifference = "Repeat Max Difference";
		private const String testBREPCRelDiff = "Rel. Diff.";
		private const String testBREPCTotalPacketsFailed = "Total Packets Failed";
		private const String testBREPCTotalPacketsTested = "Total Packets Tested";
		
		private const String testBRICFTAverage = "Average";
		private const String testBRICFTMaximum = "Max";
		private const String testBRICFTMinimum = "Min";
		private const String testBRICFTTotalPacketsFailed = "Total Packets Failed";
		private const String testBRICFTTotalPacketsTested = "Total Packets Tested";

		private const String testBRCFDAverage = "Average";
		private const String testBRCFDMaximum = "Max";
		private const String testBRCFDRate = "Rate";
		private const String testBRCFDTotalPacketsFailed = "Total Packets Failed";
		private const String testBRCFDTotalPacketsTested = "Total Packets Tested";

		private const String testBRMCF1Average = "F1 Average";
		private const String testBRMCF1Max = "F1 Max";
		private const String testBRMCF1PacketsFailed = "F1 Packets Failed";
		private const String testBRMCF2Average = "F2 Average";
		private const String testBRMCF2Max = "F2 Max";
		private const String testBRMCF2MaxPassRate = "F2 Max Pass Rate";
		private const String testBRMCF1F2Ratio = "F1/F2 Ratio";
		private const String testBRMCTotalPacketsTested = "Total Packets Tested";

		private const String testBRSOverallBER = "Overall BER";
		private const String testBRSOverallFER = "Overall FER";
		private const String testBRSPowerLevel = "Power Level";
		private const String testBRSPacketsSent = "Packets Sent";
		private const String testBRSBitErrors = "Bit Errors";
		private const String testBRSCRCErrors = "CRC Errors";
		private const String testBRSLengthErrors = "Length Errors";
		private const String testBRSLostPackets = "Lost Packets";
		private const String testBRSTotalPacketsFailed = "Total Packets Failed";
		private const String testBRSTotalPacketsTested = "Total Packets Tested";

		private const String testEDRRTPMaxDifference = "Max Difference";
		private const String testEDRRTPMinDifference = "Min Difference";
		private const String testEDRRTPAvgDifference = "Avg Difference";
		
		private const String testEDRRTPGFSKMax = "GFSK Max";
		private const String testEDRRTPGFSKMin = "GFSK Min";
		private const String testEDRRTPGFSKAvg = "GFSK Avg";
		private const String testEDRRTPGFSKPeak = "GFSK Peak";
		
		private const String testEDRRTPDPSKMax = "DPSK Max";
		private const String testEDRRTPDPSKMin = "DPSK Min";
		private const String testEDRRTPDPSKAvg = "DPSK Avg";
		private const String testEDRRTPDPSKPeak = "DPSK Peak";

		private const String testEDRCFSMAInitialFrequencyError = "Initial Frequency Error";
		private const String testEDRCFSMAFrequencyError = "Frequency Error";
		private const String testEDRCFSMABlockFrequencyError = "Block Frequency Error";
		private const String testEDRCFSMARMSDEVM = "RMS DEVM";
		private const String testEDRCFSMAPeakDEVM = "Peak DEVM";
		private const String testEDRCFSMANinetyNinePercentDEVM = "99% DEVM";
		private const String testEDRCFSMAAverageRMSDEVM = "Average RMS DEVM";

		private const String testEDRDPEPacketsReceived = "Packets Received";
		private const String testEDRDPPacketsInError = "Packets in Error";
		private const String testEDRDPPercentage = "Percentage";

		private const String testEDRDPCRCFER = "CRC FERs";
		private const String testEDRDPLengthFER = "Length FERs";
		private const String testEDRDPLostPacketsFER = "Lost Packets FERs";
		
		private const String testEDRSensitivityOverallBER = "Overall BER";
		private const String testEDRSensitivityBitsInError = "Bits in Error";
		private const String testEDRSensitivityPacketsSent = "Packets Sent";
		private const String testEDRSensitivityPacketsInError = "Packets in Error";
		private const String testEDRSensitivityCRCFER = "CRC FERs";
		private const String testEDRSensitivityLengthFER = "Length FERs";
		private const String testEDRSensitivityLostPackets = "Lost Packets";
		private const String testEDRSensitivityTotalPacketsReceived = "Total Packets Received";
		
		private const String testLimitsEDRSensitivityThresholdError = "Threshold Error";
		private const String testLimitsEDRSensitivityTotalTestError = "Total Test Error";
		private const String testLimitsEDRSensitivityPowerLevel = "Power Level";

		private const String testEDRGuardTimeMaxGuardTime = "Max Guard Time";
		private const String testEDRGuardTimeMinGuardTime = "Min Guard Time";
		private const String testEDRGuardTimePacketsInError = "Packets In Error";
		private const String testEDRGuardTimePercentage = "Percentage";

		private const String testLimitsEDRGuardTimeMaxGuardTime = "Max Guard Time Limit";
		private const String testLimitsEDRGuardTimeMinGuardTime = "Min Guard Time Limit";
		private const String testLimitsEDRGuardTimePercentage = "Percentage Limit";
		
		private const String testEDRSyncSeqAndTrailerSyncSequenceBitsReceived = "Sync Sequence Bits Received";
		private const String testEDRSyncSeqAndTrailerSyncSequenceBitsInError = "Sync Sequence Bits In Error";
		private const String testEDRSyncSeqAndTrailerSyncSequenceBitsPctError = "Sync Sequence Bits % Error";
		private const String testEDRSyncSeqAndTrailerBitsReceived = "Trailer Bits Received";
		private const String testEDRSyncSeqAndTrailerBitsInError = "Trailer Bits In Error";
		private const String testEDRSyncSeqAndTrailerBitsPctError = "Trailer Bits % Error";

		private const String testLimitsEDRSyncSeqAndTrailerSyncSequenceBitsInError = "Sync Sequence Bits In Error Limit";
		private const String testLimitsEDRSyncSeqAndTrailerBitsInError = "Trailer Bits In Error Limit";

		private const String testLEOPAveragePower = "Average";
		private const String testLEOPMaxPower = "Max";
		private const String testLEOPMinPower = "Min";
		private const String testLEOPPeakToAverage = "Peak to Average";
		private const String testLEOPTotalPacketsFailed = "Total Packets Failed";
		private const String testLEOPTotalPacketsTested = "Total Packets Tested";

		private const String testLECFODAverageFrequencyOffset = "Average Offset";
		private const String testLECFODMaxFrequencyOffset = "Max +ve Offset";
		private const String testLECFODMinFrequencyOffset = "Min -ve Offset";
		
		private const String testLECFODDriftRate = "Drift Rate";
		private const String testLECFODMaxDrift = "Max Drift";
		private const String testLECFODAverageDrift = "Average Drift";
		
		private const String testLECFODInitialCarrierDrift = "Initial Carrier Drift";
		private const String testLECFODTotalPacketsFailed = "Total Packets Failed";
		private const String testLECFODTotalPacketsTested = "Total Packets Tested";

		private const String testLEMCF1Average = "F1 Average";
		private const String testLEMCF1Max = "F1 Max";
		private const String testLEMCF1PacketsFailed = "F1 Packets Failed";
		private const String testLEMCF1MaxLower = "F1 Max Lower";
		private const String testLEMCF1MaxPassRate = "F1 Max Pass Rate";
		private const String testLEMCF2Average = "F2 Average";
		private const String testLEMCF2Max = "F2 Max";
		private const String testLEMCF2MaxPassRate = "F2 Max Pass Rate";
		private const String testLEMCF1F2Ratio = "F1/F2 Ratio";
		private const String testLEMCTotalPacketsTested = "Total Packets Tested";

		private const String testLEPSTXReferencePower = "TX Reference Power";
		private const String testLEPSMaxSlotPower = "Max Slot Power";
		private const String testLEPSAverageSlotPower = "Average Slot Power";
		private const String testLEPSSlotPower = "Slot Power";
		private const String testLEPSTotalPacketsFailed = "Total Packets Failed";
		private const String testLEPSTotalPacketsTested = "Total Packets Tested";

		private const String testLERSFrameErrorRate = "Frame Error Rate";
		private const String testLERSTotalPacketsReceived = "Total Packets Received";
		private const String testLERSTotalPacketsTransmitted = "Total Packets Transmitted";

		private const String testLimitsLERSPowerLevel = "Power Level";
		
		private const String testLEPRIFrameErrorRate = "Frame Error Rate";
		private const String testLEPRITotalPacketsReceived = "Total Packets Received";
		private const String testLEPRITotalPacketsTransmitted = "Total Packets Transmitted";

		private const String testLimitsLEPRIPowerLevel = "Power Level";

		private const String testLEMISLFrameErrorRate = "Frame Error Rate";
		private const String testLEMISLTotalPacketsReceived = "Total Packets Received";
		private const String testLEMISLTotalPacketsTransmitted = "Total Packets Transmitted";

		private const String testLimitsLEMISLPowerLevel = "Power Level";

		private const String testResultPass = "Pass";
		private const String testResultFail = "Fail";
		
		private const String hoppingOn = "Hopping On";
		private const String hoppingOff = "Hopping Off";
		private const String hoppingAny = "Any";
		private const String hoppingAll = "All";
		private const String hoppingLow = "Low";
		private const String hoppingMedium = "Medium";
		private const String hoppingHigh = "High";
		private const String hoppingMin = "Min";
		private const String hoppingMax = "Max";

		private const String packetTypeTemplate = "DHx";
		
		private const String testDataRate1Mbps = "1Mbps";
		private const String testDataRate2Mbps = "2Mbps";
		private const String testDataRate3Mbps = "3Mbps";

		/// <summary>
		/// Units text is appended after a column label, separated by a space, and is left untouched
		/// by the space-to-line-break replacement.
		/// </summary>
		private const String unitsElapsedTime = "(hh:mm:ss)";
		private const String unitsConnectionTime = "(ms)";
		private const String unitsdBm = "(dBm)";
		private const String unitsdB = "(dB)";
		private const String unitskHz = "(kHz)";
		private const String unitsPercentage = "(%)";
		private const String unitsPercentageSymbols = "(% Symbols)";
		private const String unitsMicroSeconds = "(us)";

		private const String testResultStatus = "Result";
		private const String testLimits = "Limits";
		private const String testLimitsPlusMinus = "Limits +/-";
		private const String testIncludeLimits = "Include Limits";
		private const String testIncludeStatus = "Include Status";
		#endregion Constants
		
		#region Class Fields
		/// <summary>
		/// Tree of groups and their child columns, keyed by group name; built by
		/// ConfigureExportSettings or handed in by the caller, and read by the Header and Output
		/// passes.
		/// </summary>
		private Dictionary<String, IScriptCSVReportExportSettings> exportSettings;
		/// <summary>
		/// The single result turned into one line by ConfigureOutput; null on instances built from
		/// a collection.
		/// </summary>
		private ScriptResult scriptResult;
		/// <summary>
		/// Collection walked by the Settings and Header passes; set only by the collection
		/// constructors.
		/// </summary>
		private Collection<ScriptResult> scriptResults;
		private Boolean failuresOnly;
		
		/// <summary>
		/// Column names joined by the delimiter; ConfigureOutput splits it back into the column
		/// list.
		/// </summary>
		private StringBuilder indexingHeader;
		/// <summary>
		/// Snapshot of the indexing header text taken before each result is parsed in the Header
		/// pass.
		/// </summary>
		private String indexingHeaderString;
		private StringBuilder outputHeader;
		private StringBuilder output;
		
		/// <summary>
		/// One slot per column, each holding the text for that column including its trailing
		/// delimiter.
		/// </summary>
		private String[] indexedOutput;
		private String[] indexedHeader;
		/// <summary>
		/// Zero until ConfigureExportSettings copies the number of the last non-null result it
		/// parsed.
		/// </summary>
		private Int32 scriptNumber;
		#endregion Class Fields
		
		#region Class Accessors
		public Dictionary<String, IScriptCSVReportExportSettings> ExportSettings
		{
			get { return exportSettings; }
		}
		
		public StringBuilder IndexingHeader
		{
			get { return indexingHeader; }
		}
		
		public StringBuilder OutputHeader
		{
			get { return outputHeader; }
		}
		
		public StringBuilder Output
		{
			get { return output; }
		}
		
		public Int32 ScriptNumber
		{
			get { return scriptNumber; }
		}
		#endregion Class Accessors
		
		/// <summary>
		/// Constructs a ScriptCSVReportGenerator for a Collection of Script Results.
		/// </summary>
		/// <param name="scriptResults">The quantity and order of the script results will be the same the report's.</param>
		/// <param name="failuresOnly">Failures are always reported, and the entire script result set kept.</param>
		public ScriptCSVReportGenerator(Collection<ScriptResult> scriptResults, Boolean failuresOnly) : this(scriptResults, failuresOnly, null, null)
		{
		}
		
		/// <summary>
		/// Constructs a ScriptCSVReportGenerator for a Collection of Script Results.
		/// </summary>
		/// <param name="scriptResults">The quantity and order of the script results will be the same the report's.</param>
		/// <param name="failuresOnly">Failures are always reported, and the entire script result set kept.</param>
		/// <param name="exportSettings">A reference to a local copy of the export settings (for optimization purposes).</param>
		public ScriptCSVReportGenerator(Collection<ScriptResult> scriptResults, Boolean failuresOnly, Dictionary<String, IScriptCSVReportExportSettings> exportSettings, CSVReportExporterConfiguration configurationSettings) : this (null, failuresOnly, exportSettings, null, configurationSettings)
		{
			// The chained call leaves scriptResult and indexingHeader null, so an instance made
			// this way serves the Settings and Header passes; ConfigureOutput on it needs
			// ConfigureHeader first, because calling ToString on a null indexing header throws.
			this.scriptResults = scriptResults;
		}
		
		/// <summary>
		/// Defaults that stay in force when no configuration is given; ApplySettings overwrites all
		/// three otherwise. These initializers run before the constructor body, so ApplySettings
		/// sees and replaces them.
		/// </summary>
		private String delimiter = ",";
		private String newLine = "\n";
		private String listSeparator = ";";

		/// <summary>
		/// Constructs a ScriptCSVReportGenerator for every iteration of a Script with a Collection of Results.
		/// </summary>
		/// <param name="scriptResult">Can be null while using indexing headers for faster export preview generation.</param>
		/// <param name="failuresOnly">Failures are always reported, and the entire script result set kept.</param>
		/// <param name="exportSettings">A reference to a local copy of the export settings (for optimization purposes).</param>
		/// <param name="indexingHeader">Stores all the columns names used in the CSV file before headers are created.</param>
		public ScriptCSVReportGenerator(ScriptResult scriptResult, Boolean failuresOnly, Dictionary<String, IScriptCSVReportExportSettings> exportSettings, StringBuilder indexingHeader, CSVReportExporterConfiguration configurationSettings)
		{
			// Per-row constructor: only scriptResult and the indexing header matter to
			// ConfigureOutput, while exportSettings must already hold the groups the Output pass
			// looks up.
			this.scriptResult = scriptResult;
			this.failuresOnly = failuresOnly;
			this.exportSettings = exportSettings;
			this.indexingHeader = indexingHeader;
			this.scriptNumber = 0;

			ApplySettings(configurationSettings);
		}

		#region Class Methods
		/// <summary>
		/// Settings pass: returns false as soon as any result fails to parse, leaving the tree
		/// partly built; true otherwise, including when there is no collection.
		/// </summary>
		public Boolean ConfigureExportSettings()
		{
			// Settings handed to the constructor are dropped here; with no collection the field
			// stays null, so a later Header pass has no tree to read.
			exportSettings = null;

			// Enable all the groups in the export settings (the report always reports all of them)
			if (scriptResults != null)
			{
				exportSettings = new Dictionary<String, IScriptCSVReportExportSettings>();

				foreach (ScriptResult result in scriptResults)
				{
					if (result != null)
					{
						if (!ParseResults(result, ParseOption.Settings))
						{
							return false;
						}
						
						// Overwritten per result, so after the loop it holds the number of the
						// last non-null result.
						this.scriptNumber = result.ScriptNumber;
					}
				}
			}
			
			// Remove empty nodes
			if (exportSettings != null)
			{
				// True marks the top level, where groups left with no children are also removed;
				// the boolean result is not used.
				CleanExportSettings(exportSettings, true);
			}
			
			return true;
		}
		
		/// <summary>
		/// Header pass: needs exportSettings to contain the Header group and the group of each
		/// standard present, because those are indexed directly; ConfigureExportSettings supplies
		/// them. Both builders are recreated, so a second call starts from empty, and a false from
		/// any result stops at once with the builders partly filled.
		/// </summary>
		public Boolean ConfigureHeader()
		{
			// Create headers based on the export settings (and report all groups)
			if (scriptResults != null)
			{
				indexingHeader = new StringBuilder();
				outputHeader = new StringBuilder();
				
				foreach (ScriptResult result in scriptResults)
				{
					if (result != null)
					{
						// Refreshed before each result so it reflects the columns added by all
						// earlier results in the loop.
						indexingHeaderString = indexingHeader.ToString();
						if (!ParseResults(result, ParseOption.Header))
						{
							return false;
						}
					}
				}
			}
			return true;
		}
		
		public Boolean ConfigureOutput()
		{
			// Generate a single line of output based on the indexing header
			indexedHeader = indexingHeader.ToString().Split(delimiter.ToCharArray());
			// One slot fewer than split pieces: an indexing header "A,B," splits into "A", "B" and
			// an empty piece, giving two slots. An empty indexing header splits into one empty
			// piece and yields zero slots and an empty line.
			indexedOutput = new String[indexedHeader.Length - 1];
			output = new StringBuilder();
			for(Int32 i = 0; i < indexedHeader.Length - 1; i++)
			{
				// Each slot starts as a bare delimiter, so a slot that receives no value still
				// adds one delimiter to the line.
				indexedOutput[i] = delimiter;
			}
			// Without a single result the line is only the delimiters, one per column, and the
			// method returns true.
			if (scriptResult != null)
			{
				if (!ParseResults(scriptResult, ParseOption.Output))
				{
					return false;
				}
			}
			// Slots are joined in column order with nothing between them; no line break is
			// appended here.
			foreach(String item in indexedOutput)
			{
				output.Append(item);
			}
			
			return true;
		}

		/// <summary>
		/// A null configuration keeps the field defaults: comma delimiter, "\n" line break and ";"
		/// list separator.
		/// </summary>
		private void ApplySettings(CSVReportExporterConfiguration configurationSettings)
		{

		    if (configurationSettings != null)
		    {
                // Colon, Semicolon and Tab map to their characters; any other enum value gives a
                // comma.
                switch (configurationSettings.Delimiter)
                {
                    case CSVReportExporterDelimiterListSeparator.Colon:
                        delimiter = ":";
                        break;
                    case CSVReportExporterDelimiterListSeparator.Semicolon:
                        delimiter = ";";
                        break;
                    case CSVReportExporterDelimiterListSeparator.Tab:
                        delimiter = "\t";
                        break;
                    default:
                        delimiter = ",";
                        break;
                }
                // Same mapping as the delimiter, so a configuration with any value other than
                // Colon, Semicolon or Tab yields "," here, while a null configuration leaves the
                // ";" default.
                switch (configurationSettings.ListSeparator)
                {
                    case CSVReportExporterDelimiterListSeparator.Colon:
                        listSeparator = ":";
                        break;
                    case CSVReportExporterDelimiterListSeparator.Semicolon:
                        listSeparator = ";";
                        break;
                    case CSVReportExporterDelimiterListSeparator.Tab:
                        listSeparator = "\t";
                        break;
                    default:
                        listSeparator = ",";
                        break;
                }
                // CarriageReturn gives "\r", CarriageReturnLineFeed gives "\r\n", and anything
                // else gives "\n". The chosen break is also written inside quoted header labels in
                // place of spaces.
                switch (configurationSettings.NewLine)
                {
			    case CSVReportExporterNewLine.CarriageReturn:
			        newLine = "\r";
			        break;
			    case CSVReportExporterNewLine.CarriageReturnLineFeed:
			        newLine = "\r\n";
			        break;
                    default:
			        newLine = "\n";
			        break;
                }
            }
		}

		/// <summary>
		/// Prunes the tree in place, recursing into every node whose Children count is above zero.
		/// As written, every path returns true.
		/// </summary>
		private Boolean CleanExportSettings(Dictionary<String, IScriptCSVReportExportSettings> settings, Boolean isRoot)
		{
			// Keys are copied first because removing entries while enumerating the dictionary's
			// own key collection throws InvalidOperationException.
			List<String> keys = new List<String>(settings.Keys);
			String key = String.Empty;

			for (Int32 i = 0; i < keys.Count; i++)
			{
				key = keys[i];

				// Recursively clean child nodes
				if (settings[key].Children != null)
				{
					if (settings[key].Children.Count > 0)
					{
						if (!CleanExportSettings(settings[key].Children, false))
						{
							return false;
						}
					}
					// Remove top/end nodes that have no children and no data
					else
					{
						// A node with an empty Children dictionary is kept only when its
						// IsChildless flag is true; nodes whose Children is null skip this step.
						if (!settings[key].IsChildless)
						{
							settings.Remove(key);
						}
					}
				}

				// Remove root nodes that have no children and no data
				if (isRoot)
				{
					// Runs after the recursion, so a top-level group whose children were all
					// removed in this call is dropped too; below the top level a node emptied by
					// its own recursion stays until a later call.
					if (settings.ContainsKey(key))
					{
						if ((settings[key].Children.Count == 0) && (!settings[key].IsChildless))
						{
							settings.Remove(key);
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Identity fields come first, then test data, so in the Header pass the identity columns
		/// precede all test columns; a false from either step is returned at once.
		/// </summary>
		private Boolean ParseResults(ScriptResult result, ParseOption parseOption)
		{
			// Headers
			if (!ParseResultsHeader(result, parseOption))
			{
				return false;
			}
			
			// Test data
			if (!ParseResultsData(result, parseOption))
			{
				return false;
			}
			
			return true;
		}

		#region Parse Results
		#region Parse Header Results
		/// <summary>
		/// One method serves all three passes: Settings records which header columns exist, Header
		/// writes their labels, and Output writes one result's values.
		/// </summary>
		private Boolean ParseResultsHeader(ScriptResult result, ParseOption parseOption)
		{
			switch(parseOption)
			{
				case ScriptCSVReportGenerator.ParseOption.Settings:
				{
					// Headers
					if (!this.exportSettings.ContainsKey(groupHeader))
					{
						exportSettings.Add(groupHeader, new ScriptCSVReportExportSettings());
					}
					exportSettings[groupHeader].AddChild(headerResultStatus, true, true);
					// Optional fields are requested only when this result has a non-empty value,
					// so over the collection loop a column is requested once at least one result
					// supplies it. Result status, elapsed time, connection time and plug-in
					// version are requested for every result.
					if (!String.IsNullOrEmpty(result.Identity.Model)) { exportSettings[groupHeader].AddChild(headerMT8852BModel, true, true); }
					exportSettings[groupHeader].AddChild(headerElapsedTime, true, unitsElapsedTime, true);
					if (!String.IsNullOrEmpty(result.Identity.Serial)) { exportSettings[groupHeader].AddChild(headerMT8852BSerialNumber, true, true); }
					exportSettings[groupHeader].AddChild(headerEUTConnectionTime, true, unitsConnectionTime, true);
					if (!String.IsNullOrEmpty(result.Identity.Version.ToString())) { exportSettings[groupHeader].AddChild(headerMT8852BFirmware, true, true); }
					if (!String.IsNullOrEmpty(result.EUTBTAddress)) { exportSettings[groupHeader].AddChild(headerEUTBluetoothAddress, true, true); }
					exportSettings[groupHeader].AddChild(headerPlugInVersion, true, true);
					if (!String.IsNullOrEmpty(result.EUTSerialId)) { exportSettings[groupHeader].AddChild(headerEUTSerialNumber, true, true); }
					if (!String.IsNullOrEmpty(result.RxTxSettingRange)) { exportSettings[groupHeader].AddChild(headerRxTxSettingRange, true, true); }
					break;
				}
				case ScriptCSVReportGenerator.ParseOption.Header:
				{
					// Headers
					if (exportSettings[groupHeader].Enabled)
					{
						// Labels follow the enumeration order of the Header group's children, and
						// disabled children or a disabled group add no column.
						foreach (KeyValuePair<String, IScriptCSVReportExportSettings> header in exportSettings[groupHeader].Children)
						{
							if (header.Value.Enabled)
							{
								// Only the key's spaces become line breaks; units are added after
								// with a plain space. Key "Connection Time" with units "(ms)" and
								// the default break gives the quoted label Connection, a "\n",
								// then "Time (ms)".
								AddHeader(header.Key, String.Format("\"{0}{1}\"", header.Key.Replace(" ", newLine), String.IsNullOrEmpty(header.Value.Units) ? "" : " " + header.Value.Units));
							}
						}
					}
					break;
				}
				case ScriptCSVReportGenerator.ParseOption.Output:
				{
					// Every identity field is offered to AddOutput with its column key and its
					// group and child names, whether or not the Settings pass requested that
					// column.
					AddOutput(headerResultStatus, String.Format("{0}", result.OverallStatus.ToString()), groupHeader, headerResultStatus);
					AddOutput(headerMT8852BModel, String.Format("{0}", result.Identity.Model), groupHeader, headerMT8852BModel);
					// Hours come from the truncated TotalHours, so values past a day do not wrap:
					// 1 day 2 h 3 min 4 s gives TotalHours 26.05 and the text "26:03:04", wrapped
					// in quotes.
					AddOutput(headerElapsedTime, String.Format("{0}", String.Format("\"{0:00}:{1:00}:{2:00}\"", (int)result.ElapsedTime.TotalHours, result.ElapsedTime.Minutes, result.ElapsedTime.Seconds)), groupHeader, headerElapsedTime);
					AddOutput(headerMT8852BSerialNumber, String.Format("{0}", result.Identity.Serial), groupHeader, headerMT8852BSerialNumber);
					// Total milliseconds keep their fraction, so 1234.5 ms is written as its
					// ToString form rather than rounded.
					AddOutput(headerEUTConnectionTime, String.Format("{0}", result.ConnectionTime.TotalMilliseconds.ToString()), groupHeader, headerEUTConnectionTime);
					// Build is padded to three digits: major 2, minor 1, build 5 gives "2.1.005".
					AddOutput(headerMT8852BFirmware, String.Format("{0}.{1}.{2:000}", result.Identity.Version.Major, result.Identity.Version.Minor, result.Identity.Version.Build), groupHeader, headerMT8852BFirmware);
					AddOutput(headerEUTBluetoothAddress, String.Format("\"{0}\"", result.EUTBTAddress), groupHeader, headerEUTBluetoothAddress);
					// A null plug-in version is written as the literal "< 1.2".
					AddOutput(headerPlugInVersion, String.Format("{0}", result.PlugInVersion == null ? "< 1.2" : result.PlugInVersion.ToString()), groupHeader, headerPlugInVersion);
					AddOutput(headerEUTSerialNumber, String.Format("{0}", result.EUTSerialId), groupHeader, headerEUTSerialNumber);
					AddOutput(headerRxTxSettingRange, String.Format("{0}", result.RxTxSettingRange), groupHeader, headerRxTxSettingRange);
					break;
				}
			}
			
			return true;
		}
		#endregion Parse Header Results
		
		#region Parse Data Results
		/// <summary>
		/// Groups test results by standard, keeping their original order within each standard, then
		/// handles Basic Rate, Enhanced Data Rate and Low Energy in that fixed order. For results
		/// ordered LE, BR, EDR the columns therefore come out as BR, EDR, LE. Standard types other
		/// than these three are ignored.
		/// </summary>
		private Boolean ParseResultsData(ScriptResult result, ParseOption parseOption)
		{
		    Dictionary<StandardType, Collection<IBaseResult>> standards = new Dictionary<StandardType, Collection<IBaseResult>>();
			StandardType standard;
			
			foreach (IBaseResult standardResult in result.TestResults)
			{
				// The standard is derived from the test name, so every test with that name falls
				// in the same group.
				standard = standardResult.TestName.GetStandardType();
				if (!standards.ContainsKey(standard))
				{
					standards.Add(standard, new Collection<IBaseResult>());
				}
				standards[standard].Add(standardResult);
			}
			
			if (standards.ContainsKey(StandardType.BasicRate))
			{
				if (!ParseResultsDataBasicRate(standards[StandardType.BasicRate], parseOption))
				{
					return false;
				}
			}
			
			if (standards.ContainsKey(StandardType.EnhancedDataRate))
			{
				if (!ParseResultsDataEnhancedDataRate(standards[StandardType.EnhancedDataRate], parseOption))
				{
					return false;
				}
			}
			
			if (standards.ContainsKey(StandardType.LowEnergy))
			{
				if (!ParseResultsDataLowEnergy(standards[StandardType.LowEnergy], parseOption))
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Dispatches each Basic Rate result to its test parser by test name; the first parser that
		/// returns false stops the loop and the method returns false.
		/// </summary>
		private Boolean ParseResultsDataBasicRate(Collection<IBaseResult> standardResults, ParseOption parseOption)
		{
			switch(parseOption)
			{
				case ScriptCSVReportGenerator.ParseOption.Settings:
				{
					// The Settings pass only ensures the group node exists; the test parsers below
					// add its child columns.
					if (!this.exportSettings.ContainsKey(groupBasicRate))
					{
						exportSettings.Add(groupBasicRate, new ScriptCSVReportExportSettings());
					}
					break;
				}
				case ScriptCSVReportGenerator.ParseOption.Header:
				case ScriptCSVReportGenerator.ParseOption.Output:
				{
					// A disabled group skips all its tests and counts as success; the group key
					// must already exist, since it is indexed directly here.
					if (!exportSettings[groupBasicRate].Enabled)
					{
						return true;
					}
					break;
				}
			}
			
			foreach (IBaseResult result in standardResults)
			{
				// Nine test names are handled; a result with any other name is skipped without
				// error.
				switch(result.TestName)
				{
				case AbrivatedTestNames.OP:
					{
						if (!ParseBasicRateOutputPower(groupBasicRate, result, parseOption))
						{
							return false;
						}
						break;
					}
				case AbrivatedTestNames.PC:
					{
						if (!ParseBasicRatePowerControl(groupBasicRate, result, parseOption))
						{
							return false;
						}
						break;
					}
				case AbrivatedTestNames.EPC:
					{
						if (!ParseBasicRateEnhancedPowerControl(groupBasicRate, result, parseOption))
						{
							return false;
						}
						break;
					}
				case AbrivatedTestNames.IC:
					{
						if (!ParseBasicRateInitialCarrierFrequencyTolerance(groupBasicRate, result, parseOption))
						{
							return false;
						}
						break;
					}
				case AbrivatedTestNames.CD:
					{
						if (!ParseBasicRateCarrierFrequencyDrift(groupBasicRate, result, parseOption))
						{
							return false;
						}
						break;
					}
				case AbrivatedTestNames.MI:
					{
						if (!ParseBasicRateModulationCharacteristics(groupBasicRate, result, parseOption))
						{
							return false;
						}
						break;
					}
				case AbrivatedTestNames.SS:
					{
						if (!ParseBasicRateSensitivitySingleSlot(groupBasicRate, result, parseOption))
						{
							return false;
						}
						break;
					}
				case AbrivatedTestNames.MS:
					{
						if (!ParseBasicRateSensitivityMultiSlot(groupBasicRate, result, parseOption))
						{
							return false;
						}
						break;
					}
				case AbrivatedTestNames.MP:
					{
						if (!ParseBasicRateSensitivityMaximumInputLevel(groupBasicRate, result, parseOption))
						{
							return false;
						}
						break;
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Same flow as the Basic Rate handler, applied to Enhanced Data Rate results under their
		/// own group.
		/// </summary>
		private Boolean ParseResultsDataEnhancedDataRate(Collection<IBaseResult> standardResults, ParseOption parseOption)
		{
			switch(parseOption)
			{
				case ScriptCSVReportGenerator.ParseOption.Settings:
				{
					if (!this.exportSettings.ContainsKey(groupEnhancedDataRate))
					{
						exportSettings.Add(groupEnhancedDataRate, new ScriptCSVReportExportSettings());
					}
					break;
				}
				case ScriptCSVReportGenerator.ParseOption.Header:
				case ScriptCSVReportGenerator.ParseOption.Output:
				{
					// As with Basic Rate, a disabled group returns true without parsing any test,
					// and the key must already be in the tree.
					if (!exportSettings[groupEnhancedDataRate].Enabled)
					{
						return true;
					}
					break;
				}
			}
			
			foreach (IBaseResult result in standardResults)
			{
				// Eight test names are handled; any other name under this standard is skipped
				// without error.
				switch(result.TestName)
				{
					case AbrivatedTestNames.ERP:
					{
						if (!ParseEDRRelativeTransmitPower(groupEnhancedDataRate, result, parseOption))
						{
							return false;
						}
						break;
					}
					case AbrivatedTestNames.ECM:
					{
						if (!ParseEDRCarrierFrequencyStabilityModulationAccuracy(groupEnhancedDataRate, result, parseOption))
						{
							return false;
						}
						break;
					}
					case AbrivatedTestNames.EDP:
					{
						if (!ParseEDRDifferentialPhaseEncoding(groupEnhancedDataRate, result, parseOption))
						{
							return false;
						}
						break;
					}
					case AbrivatedTestNames.EBS:
					{
						if (!ParseEDRSensitivity(groupEnhancedDataRate, result, parseOption))
						{
							return false;
						}
						break;
					}
					case AbrivatedTestNames.EFS:
					{
						if (!ParseEDRSensitivityBERFloorPerformance(groupEnhancedDataRate, result, parseOption))
						{
							return false;
						}
						break;
					}
					case AbrivatedTestNames.EMP:
					{
						if (!ParseEDRSensitivityMaximumInputPower(groupEnhancedDataRate, result, parseOption))
						{
							return false;
						}
						break;
					}
					case AbrivatedTestNames.EGT:
					{
						if (!ParseEDRGuardTime(groupEnhancedDataRate, result, parseOption))
						{
							return false;
						}
						break;
					}
					case AbrivatedTestNames.EST:
					{
						if (!ParseEDRSyncSequenceAndTrailer(groupEnhancedDataRate, result, parseOption))
						{
							return false;
						}
						break;
					}
				}
			}
			return true;
		}
		#endregion Parse Data Results
		#endregion Parse Results
		#endregion Class Methods
	}
	#endregion Script CSV Report Generator
}
