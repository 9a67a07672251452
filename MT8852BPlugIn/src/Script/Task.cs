/*
 * Binds one script's test configuration to the MT8852B instrument object through the host's
 * configure, initialise, diagnostics, progress and validation interfaces. Initialize is the main
 * path. It stores the run settings on the instrument and rejects a script with no enabled tests.
 * It then checks the configured packet types against the instrument's options and firmware. Unless
 * command optimisation is on, it writes the configuration with progress reporting and reads the
 * instrument's error flags. Problems are reported by assigning DiagnosticsMessage, which also
 * updates ProgressMessage and raises both change events. CreateInstrumentResultsObject later folds
 * the tests that ran into one script report.
 */
using System;
using System.Windows.Forms;
using Rendalor.SELNOVAN.CombiTest;
using Rendalor.SELNOVAN.CombiTest.Diagnostics;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using Rendalor.SELNOVAN.CombiTest.Task;
using MT8852BPlugIn.Standards;
using EventHandler=System.EventHandler;

namespace MT8852BPlugIn.Script
{
    [Serializable]
    public class Task : IConfigure, IInitialize, IDiagnostics, IProgress, IValidate
    {
        /// <summary>
        /// The script configuration the task works on; replaced by SetConfig and by an accepted
        /// ShowConfig, and read by every check and by the report.
        /// </summary>
        private Config config;
        /// <summary>
        /// Instrument object shared with the configuration form and the comms helper; assigned only
        /// in the constructor.
        /// </summary>
        private readonly MT8852B mt8852b;

        /// <summary>
        /// Excluded from serialisation, so a deserialised task reports a null ValidationMessage
        /// until a failing Validate call sets it again.
        /// </summary>
        [NonSerialized]
        private string validationMessage;

        #region constructors

        /// <summary>
        /// Calls Initialise on the supplied configuration straight away, so the caller's object is
        /// changed in place, the same call SetDefault makes.
        /// </summary>
        public Task(Config config, MT8852B mt8852b)
        {
            this.mt8852b = mt8852b;
            this.config = config;
            this.config.Initialise();
        }

        #endregion

        #region IConfigure Members

        /// <summary>
        /// Accepts only a Config instance; anything else, including null, leaves the current
        /// configuration unchanged and returns false.
        /// </summary>
        public bool SetConfig(object value)
        {
            Config cfg = value as Config;

            if (cfg == null)
            {
                return false;
            }

            config = cfg;
            return true;
        }

        /// <summary>
        /// Ignores both arguments and returns the current configuration.
        /// </summary>
        public object SetConfigRef(object value, int configRef)
        {
            return config;
        }

        /// <summary>
        /// Reinitialises the current configuration in place rather than creating a new one, so any
        /// other holder of the same Config object sees the reset.
        /// </summary>
        public object SetDefault()
        {
            config.Initialise();
            return config;
        }

        /// <summary>
        /// Returns null when the value is not a Config. Otherwise the form works on that object;
        /// the task adopts it only on OK, and the return is the task's configuration either way,
        /// which after a cancel is still the previous one.
        /// </summary>
        public object ShowConfig(object value)
        {
            Config cfg = value as Config;

            if (cfg == null)
            {
                return null;
            }

            DialogResult res = ConfigForm.ShowConfig(cfg, mt8852b);

            if (res == DialogResult.OK)
            {
                config = cfg;
            }

            return config;
        }

        // Used to select and deselect the PlugIn Config from the Script Section of the Combitest
        public bool Enable
        {
            // Reads and writes the flag on the current Config, so replacing the configuration
            // through SetConfig or ShowConfig also changes what Enable reports.
            get
            {
                return config.Enabled;
            }

            set
            {
                config.Enabled = value;
            }
        }

        #endregion

        #region IInitialize Members

        /// <summary>
        /// Returns false, with a diagnostic, when no test is enabled, when CheckConfig rejects the
        /// configuration, or when any of the three error flags is set after the write; with
        /// optimisation on, the write and the error check are skipped and the result is true.
        /// </summary>
        public bool Initialize(RunSettings settings)
        {
            bool bResult = true;
            // Stored before any check, so the instrument holds the current run settings even when
            // initialisation stops early.
            mt8852b.RunSettings = settings;
            
            // Make sure that we have tests in our script before we proceed
            if (config.AllEnabledTests(true).Count == 0)
            {
                // An empty set of enabled tests ends initialisation in this branch, skipping both
                // CheckConfig and the configuration write.
                bResult = false;

                DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "No tests are enabled for script " + config.ScriptNumber + ". Please check script configuration and MT8852B options.");
            }
            else
            {
                // Make sure our device support all configured tests
                bool isSupported = CheckConfig(mt8852b, config);
                // CheckConfig has already set the diagnostic describing the missing option or
                // firmware, so the method returns at once.
                if (!isSupported)
                {
                    return false;
                }

                // Only try and write out the script config if we are not optimizing
                if (!mt8852b.OptimizeCommandSequence)
                {
                    DiagnosticsMessage = new DiagnosticsMessage(Severity.Verbose, "Writing script configuration...");

                    // Reset before the write so the progress callback starts from zero for this
                    // script.
                    Progress = 0;
                    // progressUpdater is passed as the callback; it caps reported values at 100
                    // before they reach Progress.
                    CommsHelp.WriteConfig(mt8852b, config, progressUpdater);

                    MT8852BErrorStatus errorStatus;

                    // Check for errors
                    bResult = true;
                    // Called before EventStatus is read; the three flags below are then checked
                    // one after another.
                    mt8852b.TestSrq();
                    // Each flag is checked separately, so more than one diagnostic can be raised
                    // in one pass; each assignment raises MessageUpdated, and LastMessage ends up
                    // holding the last one set.
                    if (mt8852b.EventStatus.DeviceDependantError)
                    {
                        bResult = false;
                        DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "An Device Dependant Error occured while configuring the MT8852B. Please check script configuration.");
                    }
                    if (mt8852b.EventStatus.ExecutionError)
                    {
                        bResult = false;
                        // The error status is queried separately in the execution and command
                        // branches, so it is read twice when both flags are set.
                        errorStatus = CommsHelp.ErrorStatus(mt8852b.CommsInterface);
                        DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, string.Format("An Execution Error occured while configuring the MT8852B with the GPIB Command {0}. Please check script configuration.", errorStatus.GPIBExecutionError));
                    }
                    if (mt8852b.EventStatus.CommandError)
                    {
                        bResult = false;
                        errorStatus = CommsHelp.ErrorStatus(mt8852b.CommsInterface);
                        DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, string.Format("A Command Error occured while configuring the MT8852B with the GPIB Command {0}. Please check script configuration.", errorStatus.GPIBCommandError));
                    }
                }
                else
                {
                    DiagnosticsMessage = new DiagnosticsMessage(Severity.Verbose, "Skip writing script configuration.  Optimization enabled");
                }
            }

            return bResult;
        }

        /// <summary>
        /// Upper bound only: a callback value of 120 is stored as 100, while values at or below 100
        /// pass through unchanged.
        /// </summary>
        private void progressUpdater(int progress)
        {
            if (progress > 100)
                progress = 100;

            Progress = progress;
        }

        public bool AlwaysInitialize
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region IFinalize Memebers

        public bool Finalize()
        {
            return true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// True only when an LE option, standard or LE-only, is present together with the 2 Mbps
        /// option.
        /// </summary>
        internal bool Mt8852bSupports2Le(MT8852B mt8852b)
        {
            return ((mt8852b.OptionStatus.LowEnergy || mt8852b.OptionStatus.LowEnergyOnly) && mt8852b.OptionStatus.LowEnergy2Mbps);
        }

        /// <summary>
        /// Needs an LE option plus either the full or the limited long-range option.
        /// </summary>
        internal bool Mt8852bSupportsBlr(MT8852B mt8852b)
        {
            return ((mt8852b.OptionStatus.LowEnergy || mt8852b.OptionStatus.LowEnergyOnly) && (mt8852b.OptionStatus.LowEnergyLongRange || mt8852b.OptionStatus.LowEnergyLongRangeLimited));
        }

        /// <summary>
        /// Needs an LE option and the Bt5p1Supported flag; CheckConfig also uses this for the Tx
        /// power stability tests.
        /// </summary>
        internal bool Mt8852bSupportsBLECTE(MT8852B mt8852b)
        {
            return ((mt8852b.OptionStatus.LowEnergy || mt8852b.OptionStatus.LowEnergyOnly) && mt8852b.OptionStatus.Bt5p1Supported);
        }

        /// <summary>
        /// Same as Mt8852bSupports2Le combined with Bt5p1Supported: an LE option, 2 Mbps and
        /// Bt5p1Supported must all hold.
        /// </summary>
        internal bool Mt8852bSupports2LECTE(MT8852B mt8852b)
        {
            if ((mt8852b.OptionStatus.LowEnergy || mt8852b.OptionStatus.LowEnergyOnly))
            {
                if (mt8852b.OptionStatus.LowEnergy2Mbps)
                {
                    return mt8852b.OptionStatus.Bt5p1Supported;
                }     
            }

            return false;
        }

        /// <summary>
        /// Compares the instrument's firmware with 5.0.1 through CheckMinVersion; on failure sets
        /// an error diagnostic showing Major, Minor and Build as 5.0.1 and returns false.
        /// </summary>
        internal bool CheckMt8852bSupportsBleUsb2Wire(MT8852B mt8852b)
        {
            Version minFirmwareVersionForBleUsb2Wire = new Version(5,0,1);

            // Return false if we are on a version of firmware previous to 5.00.001
            if (!this.mt8852b.CheckMinVersion(minFirmwareVersionForBleUsb2Wire))
            {
                DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, string.Format("Address Source USB BLE 2-Wire requires MT8852B firmware version {0}.{1}.{2} or later",minFirmwareVersionForBleUsb2Wire.Major,minFirmwareVersionForBleUsb2Wire.Minor,minFirmwareVersionForBleUsb2Wire.Build));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only a warning: it may set an error-severity diagnostic when the firmware is below
        /// 5.0.19, but returns nothing, so CheckConfig carries on.
        /// </summary>
        internal void CheckMt8852bSupportsBlrTxPower(MT8852B mt8852b)
        {
            Version minFirmwareVersionForBlrTxPower = new Version(5, 0, 19);

            if (!this.mt8852b.CheckMinVersion(minFirmwareVersionForBlrTxPower))
            {
                DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, string.Format("The LE sensitivity tests for BLR2/BLR8 packet types use the BLE/2LE TX power setting when the MT8852B firmware version is 5.00.018 or earlier.", minFirmwareVersionForBlrTxPower.Major, minFirmwareVersionForBlrTxPower.Minor, minFirmwareVersionForBlrTxPower.Build - 1));
                // No return false as this is just a warning 
            }
        }

        /// <summary>
        /// Method to check if we support EDR Guard Time and Syncronisation Sequence & Trailer Tests. The minimum 
        /// firmware version is 5.00.011
        /// </summary>
        /// <param name="mt8852b"></param>
        /// <returns></returns>
        internal bool CheckMt8852bSupportsEdrGuardTimeAndSyncTrailerTests(MT8852B mt8852b)
        {
            Version firmwareVersion5001011 = new Version(5, 0, 11);

            // Return false if we are on a version of firmware previous to 5.00.011
            if (!this.mt8852b.CheckMinVersion(firmwareVersion5001011))
            {
                // Major, Minor and Build give 5, 0 and 11, so the message reads 5.0.11.
                DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, string.Format("The EDR Guard Time and Syncronisation Sequence & Trailer tests require MT8852B firmware version {0}.{1}.{2} or later", firmwareVersion5001011.Major, firmwareVersion5001011.Minor, firmwareVersion5001011.Build));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns false at the first unsupported feature, so
        /// one error diagnostic describes the failure. The BLR Tx power check can set a warning and
        /// still let later checks run, and a later failure then overwrites that warning.
        /// </summary>
        internal bool CheckConfig(MT8852B mt8852b, Config config)
        {
            #region 2LE and BLR packets
            if (config.PacketTypeIsEnabledOnOneOrMoreBleTests(LEPacketType.LE2Mbps))
            {
                if (!Mt8852bSupports2Le(mt8852b))
                {
                    DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "One or more tests require 2LE packets but the MT8852B connected does not have the required software options");
                    return false;
                }
            }

            // Either long-range packet type triggers the same option check.
            if (config.PacketTypeIsEnabledOnOneOrMoreBleTests(LEPacketType.BLR2) || config.PacketTypeIsEnabledOnOneOrMoreBleTests(LEPacketType.BLR8))
            {
                if (!Mt8852bSupportsBlr(mt8852b))
                {
                    DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "One or more tests require BLR packets but the MT8852B connected does not have the required software options");
                    return false;
                }
            }
            #endregion

            #region BLE 2Wire USB Address Source
            // Depends on the instrument's Bluetooth address-source setting rather than on the
            // script configuration; the helper sets its own diagnostic.
            if (mt8852b.BluetoothConfig.AddressSource == AddressSource.USBBLE2Wire && !CheckMt8852bSupportsBleUsb2Wire(mt8852b))
            {
                return false;
            }
            #endregion

            #region BLE Sensitivity Tx power getTxPwr & configTxPwr
            // BLE Sensitiivty tests using BLR packets do not support the getTxPwr command
            if (config.PacketTypeIsEnabledOnOneOrLESensitivityTest(LEPacketType.BLR2) || config.PacketTypeIsEnabledOnOneOrLESensitivityTest(LEPacketType.BLR8))
            {
                CheckMt8852bSupportsBlrTxPower(mt8852b);
            }
            #endregion

            #region BLE-CTE
            // Locked is passed through to the config query; it is true for script numbers 1 and 2.
            if (config.PacketTypeIsEnabledOnOneOrMoreBleTests(LEPacketType.LE1MbpsCTE, Locked))
            {
                if (!Mt8852bSupportsBLECTE(mt8852b))
                {
                    DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "One or more tests require BLE-CTE packets but the MT8852B connected does not have the required software options");
                    return false;
                }
            }
            
            if (config.PacketTypeIsEnabledOnOneOrMoreBleTests(LEPacketType.LE2MbpsCTE, Locked))
            {
                if (!Mt8852bSupports2LECTE(mt8852b))
                {
                    DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "One or more tests require 2LE-CTE packets but the MT8852B connected does not have the required software options");
                    return false;
                }
            }

            // Tx power stability tests are checked only for scripts that are not locked, that is
            // script numbers other than 1 and 2, and need the same options as BLE-CTE.
            if(config.HasTxPowerStabilityTestsEnabled() && !Locked)
            {
                if (!Mt8852bSupportsBLECTE(mt8852b))
                {
                    DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "Selected Tx power stability test but the MT8852B connected does not have the required software options");
                    return false;
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// True exactly for script numbers 1 and 2, so script 3 gives false; CheckConfig uses it
        /// when checking CTE packet types and Tx power stability tests.
        /// </summary>
        public bool Locked
        {
            get
            {
                bool Rval = false;
                if (config.ScriptNumber == 1 || config.ScriptNumber == 2)
                {
                    Rval = true;
                }
                else
                {
                    Rval = false;
                }
                return Rval;
            }
        }

        /// <summary>
        /// Builds the script report returned after a run; its status starts at NotRun and changes
        /// only through tests that have run and whose standard the instrument supports.
        /// </summary>
        internal IResult CreateInstrumentResultsObject()
        {
            string bdAddr = String.Empty;
            string serialId = String.Empty;
            // The Bluetooth address is reported only when BR or EDR tests are configured;
            // otherwise the literal N/A is used.
            if (config.HasBRorEDRTestsConfigured())
            {
                bdAddr = mt8852b.BluetoothConfig.EUTBluetoothAddress;
            }
            else
            {
                bdAddr = "N/A";
            }

            // The serial id stays an empty string unless user input of a serial id is enabled.
            if (mt8852b.BluetoothConfig.UserInputSerialId)
            {
                serialId = mt8852b.BluetoothConfig.EUTSerialId;
            }

            ScriptReportGenerator scriptReport = new ScriptReportGenerator(mt8852b.Identity, bdAddr, serialId, mt8852b.ElapsedTime, mt8852b.ConnectionTime, config.ScriptNumber, mt8852b.BluetoothConfig.RxTxSettingsRange.ToString());

            ResultType resultType = ResultType.NotRun;

            // Tests rejected by either condition below are left out of the report and do not
            // affect its status.
            foreach (IBaseTest test in config.AllEnabledTests(true).Values)
            {
                // Check to see this test has been run, which also means it is enabled
                if (test.OverallStatus != ResultType.NotRun)
                {
                    // Check to see if the device is capable of running this test
                    if (mt8852b.OptionStatus.StandardSupported(test.AbrivatedTestName.GetStandardType()))
                    {
                        scriptReport.AddTestResult(test.GetResult());

                        // Set the script result to the most severe test result
                        if (test.OverallStatus == ResultType.Fail)
                        {
                            // Fail is sticky and Pass only replaces NotRun, so for results Pass,
                            // Fail, Pass the status becomes Fail; statuses other than Pass and
                            // Fail leave it unchanged, and with no qualifying test it stays
                            // NotRun.
                            resultType = ResultType.Fail;
                        }
                        else if (test.OverallStatus == ResultType.Pass && resultType == ResultType.NotRun)
                        {
                            resultType = ResultType.Pass;
                        }
                    }
                }
            }

            scriptReport.Status = resultType;
            return scriptReport;
        }

        /// <summary>
        /// Always returns null; this task supplies no export object.
        /// </summary>
        internal IExport CreateInstrumentExportObject(object result)
        {
            return null;
        }
        #endregion

        #region IDiagnostics Members

        /// <summary>
        /// The setter needs a non-null value because it reads value.Message. It stores the message,
        /// mirrors the text into ProgressMessage, which raises ProgressMessageUpdated, and then
        /// raises MessageUpdated.
        /// </summary>
        public DiagnosticsMessage DiagnosticsMessage
        {
            get
            {
                return diagnosticsMessage;
            }
            set
            {
                diagnosticsMessage = value;
                ProgressMessage = value.Message;
                OnDiagnosticsMessageUpdated();
            }
        }

        /// <summary>
        /// Throws NotSupportedException on every read; LastMessage returns the stored diagnostic
        /// instead.
        /// </summary>
        public DiagnosticsMessage LastLogMessage
        {
            get { throw new NotSupportedException(); }
        }

        public DiagnosticsMessage LastMessage
        {
            get
            {
                return diagnosticsMessage;
            }
        }

        public event EventHandler LogMessageUpdated;

        public event EventHandler MessageUpdated;

        protected void OnDiagnosticsMessageUpdated()
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot lead to a null invocation.
            EventHandler handler = MessageUpdated;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler ExecutionStatusUpdated;

        private DiagnosticsMessage diagnosticsMessage;
        #endregion

        #region IProgress Members

        /// <summary>
        /// Private setter: only Initialize and progressUpdater change it, and each assignment
        /// raises ProgressUpdated even when the value is the same.
        /// </summary>
        public int Progress
        {
            get { return progress; }
            private set 
            { 
                progress = value; 
                OnProgressUpdated();
            }
        }

        /// <summary>
        /// Written only by the DiagnosticsMessage setter, so it holds the text of the latest
        /// diagnostic.
        /// </summary>
        public string ProgressMessage
        {
            get { return progressMessage; }
            private set
            {
                progressMessage = value;
                OnProgressMessageUpdated();
            }
        }

        protected void OnProgressMessageUpdated()
        {
            EventHandler handler = ProgressMessageUpdated;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected void OnProgressUpdated()
        {
            EventHandler handler = ProgressUpdated;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler ProgressMessageUpdated;

        public event EventHandler ProgressUpdated;

        private int progress;
        private string progressMessage;

        #endregion

        #region IPlugInTaskExecutor Members
        /// <summary>
        /// Always reports Success, whatever Initialize returned.
        /// </summary>
        public StatusType Status
        {
            get { return StatusType.Success; }
        }

        #endregion

        #region IValidate Members

        /// <summary>
        /// Returns false when the instrument has no MT8852BConfig, leaving ValidationMessage
        /// untouched. Otherwise it loads the EUT control settings and passes when EUT control is
        /// off, or when a described, valid and registered EUT control package is selected; each
        /// failing check sets its own ValidationMessage.
        /// </summary>
        public bool Validate()
        {
            bool validationSuccess = false;

            if (mt8852b.MT8852BConfig != null)
            {
                mt8852b.MT8852BConfig.DUTControlSettingsStore.LoadSettings();

                if (!mt8852b.MT8852BConfig.DUTControlData.DUT_Support.Val_Eut_Control)
                {
                    // EUT control is disabled, validation success
                    validationSuccess = true;
                }
                else if (string.IsNullOrEmpty(mt8852b.MT8852BConfig.DUTControlData.DLL_Information.Description))
                {
                    validationMessage = string.Format("Validation is not supported as EUT control is enabled and no EUT is selected.", mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                }
                else if (mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description.Contains("No EUT Control"))
                {
                    // A package whose description contains No EUT Control is handled the same as
                    // having no package selected.
                    validationMessage = string.Format("Validation is not supported as EUT control is enabled and no EUT is selected.", mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                }
                else if (!mt8852b.MT8852BConfig.DUTControlData.DLL_Information.IsValid)
                {
                    validationMessage = string.Format("Validation is not supported as EUT control is enabled and the EUT Control Package '{0}' is not valid.", mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                }
                else if (mt8852b.MT8852BConfig.DUTControlSettingsStore.SearchForDUTControlDLL(mt8852b.MT8852BConfig.DUTControlData.DLL_Info) == -1)
                {
                    // A search result of -1 is treated as not registered; any other value lets
                    // validation pass.
                    validationMessage = string.Format("Validation is not supported as EUT control is enabled and the EUT Control Package '{0}' is not registered.", mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                }
                else
                {
                    validationSuccess = true;
                }
            }

            return validationSuccess;
        }

        /// <summary>
        /// Holds the message from the last failing Validate call; a successful call does not clear
        /// it.
        /// </summary>
        public string ValidationMessage
        {
            get
            {
                return validationMessage;
            }
        }

        #endregion
    }
}
