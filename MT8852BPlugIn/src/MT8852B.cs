using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

using Rendalor.SELNOVAN.CombiTest.Diagnostics;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using MT8852BPlugIn.GPIBComms;
using MT8852BPlugIn.InstrSystem;
using MT8852BPlugIn.Script;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Bluetooth;

namespace MT8852BPlugIn
{
    [Serializable]
    public class MT8852B : IConfigure, IInitialize, IDiagnostics, IDisposable, IPreview, IValidate
    {
        // Some routines in this plug-in have been designed to exit when a "test case not found" error is 
        // detected, rather than returning a result. 

        [NonSerialized] 
        private const int NoFirstScriptFound = -1;
        [NonSerialized]
        private const int MajorVersion = 4;
        [NonSerialized]
        private const int MinorVersion = 16;
        [NonSerialized]
        private const int BuildVersion = 0;

        public const int Max_Number_of_Scripts = 10;
        public Version CompatibleFirmware;
        private Version createdVersion;
        [NonSerialized]
        private IBaseComms commsInterface;
        [NonSerialized]
        private bool disposed;
        [NonSerialized]
        private MT8852BStatus instrStatus;
        [NonSerialized]
        private MT8852BEventStatus eventStatus;
        [NonSerialized]
        private StatusByteFlags statusByte;
        [NonSerialized]
        private OptionStatus options;
        [NonSerialized]
        private DiagnosticsMessage diagMessage;
        private bool eutFailed;

        [NonSerialized]
        private string validationMessage;
        
        private PathLossTable[] pathLossTable = new PathLossTable[5];

        private Calibration.Config calibrationConfig;
        private Bluetooth.Config bluetoothConfig;
        private Script.Config[] scripts;
        private InstrSystem.Config config;
        private InstrSystem.CWMeas cwMeas;
        
        private RunSettings runSettings;
        [NonSerialized]
        private Identity identity;
        [NonSerialized]
        private int previousScriptRun;

        [NonSerialized]
        private TimeSpan elapsedTime;
        [NonSerialized]
        private TimeSpan connectionTime; 

        [NonSerialized]
        private volatile bool srqReceived;

        [NonSerialized]
        private bool optimizeCommandSequence;
        [NonSerialized]
        private int firstScriptNumber;
        

        public MT8852B()
        {
            InitialiseConfig();
            InitialiseCalibrationConfig();
            InitialiseBluetoothConfig();
            InitialiseScripts();

            SetCompatibleVersion();

            // createdVersion is stamped with the assembly version at construction; Upgrade
            // compares it against the running assembly to decide which upgrade steps apply to a
            // deserialized plan.
            createdVersion = Assembly.GetAssembly(typeof(MT8852B)).GetName().Version;
        }

        private void InitialiseCalibrationConfig()
        {
            calibrationConfig = new Calibration.Config();
            cwMeas = new InstrSystem.CWMeas(this);
        }

        public InstrSystem.CWMeas CWMeas
        {
            get {return cwMeas;}
        }
        
        public int FirstScriptNumber
        {
            get { return firstScriptNumber; }
            private set { firstScriptNumber = value; }
        }

        public void Upgrade()
        {
            // The plan plugin is required to stamp each instance of a serialized plugin with the assembly
            // version at the time of creation.  This version information can be used to perform any 
            // upgrade activities.
            if (createdVersion == null)
            {
                // A plan serialized before createdVersion existed deserializes with it null, so it
                // is treated as version 1.0 and gets the full upgrade path.
                createdVersion = new Version(1, 0);
            }

            Version currentVersion = Assembly.GetAssembly(typeof(MT8852B)).GetName().Version;

            // Upgrade steps run only when the running assembly is newer than the one that created
            // the plan; an equal or older assembly leaves the plan untouched.
            if (currentVersion > createdVersion)
            {
                Upgrade(createdVersion.Major, createdVersion.Minor);
            }
        }

        private void UpgradeDUTControlData()
        {
            // Deal with the case where the version of DUTControl being used is older than that used with the
            // MT8852B plugin. I.e. Where the serialised plan contained EUT control, and the new BenchViewPlayer 
            // can't load the DUTControl.xml file.
            
            try
            {
                // Throws exception in this case.
                if (CalibrationConfig.DUTControlData.DLL_Information.IsValid)
                {
                    // If contained EUT information, then we should add it in to the tests where it's required.
                    
                    config.UpgradeDUTControlData(calibrationConfig.DUTControlData);
                    
                    // Reset it to default.
                    
                    CalibrationConfig.ResetDUTControlData();
                    return;
                }
            }
            catch
            {
            }
            
            // This is reached when the DUT control check throws, finds the data not valid, or
            // there is none; config must still end up holding DUT control data.
            if (config.DUTControlData==null)
                config.UpgradeDUTControlData(null);
        }

        
        private void Upgrade(int major, int minor)
        {
            // This routine is designed to look at what version of the plug-in was present when this plan was
            // created, then perform any upgrade activities.
            
            if (major == 1 && minor == 0)
            {
                // With version 1.0 the tests were configurable, while in version 1.1 this configuration was fixed. 
                // We'll use the Count value of the LE test list to determine whether the tests were configurable.
                if (this[0].LowEnergyTests.Count == 0)
                {
                    for (int i = 0; i < Max_Number_of_Scripts; i++)
                    {
                        this[i].AddMissingTests();
                    }
                }
            }
        }

        private void SetCompatibleVersion()
        {
            // This method sets the compatible version
            CompatibleFirmware = new Version(MajorVersion, MinorVersion, BuildVersion);
        }
        public bool Disposed
        {
            get { return disposed; }
        }

        public RunSettings RunSettings
        {
            get { return runSettings; }
            set { runSettings = value; }
        }

        public bool EUTFailed
        {
            get { return eutFailed; }
        }

        public MT8852BEventStatus EventStatus
        {
            get { return eventStatus; }
        }

        public MT8852BStatus InstrumentStatus
        {
            get { return instrStatus; }
            set 
            {
                instrStatus = value; 
            }
        }

        public StatusByteFlags StatusByte
        {
            get { return statusByte; }
        }

        public Identity Identity
        {
            get { return identity; }
        }

        public Script.Config this[int index]
        {
            get
            {
                return scripts[index]; 
            }
        }
        public Calibration.Config CalibrationConfig
        {
            get { return calibrationConfig; }
        }

        public Bluetooth.Config BluetoothConfig
        {
            get { return bluetoothConfig; }
        }

        public InstrSystem.Config MT8852BConfig
        {
            get { return config; }
        }

        public OptionStatus OptionStatus
        {
            get { return options; }
        }

        public TimeSpan ElapsedTime
        {
            get { return elapsedTime; }
            set { elapsedTime = value; }
        }

        public TimeSpan ConnectionTime
        {
            get { return connectionTime; }
            set { connectionTime = value; }
        }

        public int PreviousScriptRun
        {
            get { return previousScriptRun; }
            set { previousScriptRun = value; }
        }

        public PathLossTable PathLossTable(int tableNumber)
        {
            // Valid indices are 0 to 4 for the five tables, while each table is built with a
            // 1-based number (index 0 holds table 1).
            if ((tableNumber < 0) || (tableNumber > (pathLossTable.Length-1)))
            {
                throw new ArgumentOutOfRangeException("Path loss table index invalid. Range: 0 to " + (pathLossTable.Length-1).ToString());
            }
            return pathLossTable[tableNumber];
        }
      
        public bool OptimizeCommandSequence
        {
            get { return optimizeCommandSequence; }
        }

        public void ResetSrq()
        {
            this.srqReceived = false;
        }

        public void TestSrq()
        {
            if (this.srqReceived)
            {
                // The status byte, event status and instrument status are all re-read, so the
                // cached flags match the instrument after an SRQ.
                this.GetInstrumentStatus(false); // Clear the stored status flags

                // Cleared after the read, so an SRQ arriving during the read is lost; clearing it
                // first would keep it pending.
                this.srqReceived = false;
            }
        }

        public bool FirmwareVersionSupportsTest(IBaseTest test)
        {
            if (test is EGTTest || test is ESSTTest)
            {
                // EGT and ESST tests need firmware 5.0.11 or later; the shown rule accepts 5.0.11,
                // 5.1.0 and 6.0.0 but rejects 5.0.10.
                Version minVersion = new Version(5, 0, 11);
                return this.CheckMinVersion(minVersion);
            }

            if (test is Standards.LowEnergy.LEPSTest)
            {
                // LEPS tests depend on a firmware option rather than a version number;
                // OptionStatus is only set after Initialize, so calling this earlier uses null
                // options.
                if (!OptionStatus.Bt5p1Supported)
                    return false;
            }

            return true;
        }

        public bool FirmwareVersionSupportsBlrTxPower(IBaseTest test)
        {
            if (test is Standards.LowEnergy.LESSTest)
            {
                Version minVersion = new Version(5, 0, 19);
                return this.CheckMinVersion(minVersion);
            }

            return true;
        }

        public void GetInstrumentStatus(bool force)
        {
            // Always get the StatusByte, as the inquiry has low overheads
            statusByte = this.CommsInterface.ReadStatusByte();
            // Only the EUT bit of the status byte is tested; every read overwrites eutFailed, so
            // it always reflects the latest status byte.
            if((statusByte & StatusByteFlags.EUT) == StatusByteFlags.EUT)
            {
                eutFailed = true;
            }
            else
            {
                eutFailed = false;
            }

            eventStatus = CommsHelp.EventStatus(this.CommsInterface);
            instrStatus = CommsHelp.InstrumentStatus(this.CommsInterface);
        }

        // Description:
        //  Initialises the plugIn settings with default values
        // Params:
        //  None
        // Return:
        //  None
        private void InitialiseConfig()
        {
            config = new InstrSystem.Config();
            // With no GPIB library installed the controller stays null here; InitialiseGPIBComms
            // then tries again and throws if still none is found.
            if (GPIBCommsLocator.CommsList.Count > 0)
            {
                config.GPIBCommsController = GPIBCommsLocator.CommsList[0];
            }

            for (int i = 0; i < pathLossTable.Length; i++)
            {
                // Tables are numbered from 1, so pathLossTable[0] is table 1 and pathLossTable[4]
                // is table 5.
                pathLossTable[i] = new PathLossTable(i+1);
            }
        }

        private void InitialiseBluetoothConfig()
        {
            bluetoothConfig = new Bluetooth.Config();
        }

        private void InitialiseScripts()
        {
            scripts = new Script.Config[Max_Number_of_Scripts];
            // Script 1 is always the quick script; scripts 2 to 10 are ordinary scripts. Script
            // numbers are the array index plus one.
            scripts[0] = new Script.QuickScriptConfig(1, this);
            scripts[1] = new Script.ScriptConfig(2, this);

            for (int i = 2; i < Max_Number_of_Scripts; i++)
            {
                scripts[i] = new Script.ScriptConfig(i+1, this);
            }
        }

        // Description:
        //  Initialises the GPIB Communications interface defined by the configuration.
        //  For this MT8852B, this is typically the IEEE 488.2 interface which is the usual default.
        //  This method may be performed during initialisation or during configuration dialog operations.
        // Params:
        //  None
        // Return:
        //  None
        private void InitialiseGPIBComms()
        {
            if (commsInterface != null)
            {
                // Any earlier interface is disposed before a new one is created, because this runs
                // again on every Initialize.
                commsInterface.Dispose();
            }

            if (config.GPIBCommsController == null)
            {
                if (GPIBCommsLocator.CommsList.Count > 0)
                {
                    config.GPIBCommsController = GPIBCommsLocator.CommsList[0];
                    // Interrupt SRQ notification is forced only when the controller is picked here
                    // by default; a controller already held in config keeps its own method.
                    config.GPIBCommsController.SRQNotifyMethod = SRQNotifyMethod.Interrupt;
                }
                else
                {
                    throw new InvalidOperationException("No GPIB Communication libraries installed.");
                }
            }

            commsInterface = GPIBCommsLocator.CreateInstance(config.GPIBCommsController.CommsType, config.GPIBCommsController.SRQNotifyMethod);
            // The handler only sets a volatile flag; SRQs are processed later by TestSrq on the
            // caller's thread.
            commsInterface.SRQRequest += new EventHandler(CommsInterface_SRQRequest);
        }

        
        // Event Handler for GPIB interface SRQReceived event
        private void CommsInterface_SRQRequest(object sender, EventArgs e)
        {
            srqReceived = true;
        }
       
        public IBaseComms CommsInterface
        {
            get
            {
                return commsInterface;
            }
        }

        internal void GetConnectionTime(System.Diagnostics.Stopwatch sw)
        {
            Int32 connectionTimeMilliseconds = 0;
                
            if (options.AdaptiveFrequencyHopping)
            {
                string connectionRecord = this.CommsInterface.Query("CONTIME?");
                connectionRecord = connectionRecord.Trim();
                if (string.IsNullOrEmpty(connectionRecord))
                {
                    // An empty reply is treated as a comms failure instead of falling back to the
                    // stopwatch.
                    throw new InvalidOperationException("CONTIME? request returned invalid string of 0 characters.");
                }

                if (!string.IsNullOrEmpty(connectionRecord))
                {
                    string[] parts = connectionRecord.Split(',');
                    // The reply is read as comma-separated fields: a non-zero second field means
                    // the instrument's own time in the third field is used, e.g. "x,1,850" gives
                    // 850 ms; otherwise the stopwatch time is used.
                    if (Int32.Parse(parts[1]) != 0)
                    {
                        connectionTimeMilliseconds = Int32.Parse(parts[2]);
                    }
                    else
                    {
                        // Stopwatch milliseconds are cast to int; the TimeSpan is built from that
                        // millisecond count.
                        connectionTimeMilliseconds = (int)sw.ElapsedMilliseconds;
                    }
                }
            }
            else
            {
                connectionTimeMilliseconds = (int)sw.ElapsedMilliseconds;
            }
            connectionTime = new TimeSpan(0, 0, 0, 0, connectionTimeMilliseconds);
            
        }

        public void Disconnect()
        {
            this.commsInterface.Write("DISCONNECT");
        }

        //------------------------------------------------------------------
        // Implementation of configure API interface
        //------------------------------------------------------------------
        public bool SetConfig(object value)
        {
            // Description:
            //  Allows an external caller to resets the settings
            // Params:
            //  IN object value - the new settings object which must match the original type
            // Return:
            //  true if operation successful
            //  false if operation unsuccessful
            InstrSystem.Config newConfig = value as InstrSystem.Config;
            if (newConfig == null)
            {
                return false;
            }

            this.config = newConfig;

            return true;
        }

        public object SetConfigRef(object value, int configRef)
        {
            // The purpose of this method is to allow the Combin Test framework to set a
            // parameter that other test cases are using as a configuration reference.
            // This method must not change theconfiguration of the plug-in.
            // When a parameter value is changed, the given configRef ensures that only the
            // parameters that pointed to that particular value have their parameter value 
            // updated in the new configuration.
            // This plug-in does not have any test cases that change other test cases.

            // SetConfigRef is only called for IConfigureWithRef, so it should not be called.
            return this.config; // Do not set value
        }

        public object SetDefault()
        {
            // Description:
            //  Resets settings to default settings
            // Params:
            //  None
            // Return:
            //  none
            config.Initialise();
            return config;
        }

        public object ShowConfig(object value)
        {
            // Description:
            //  Display user interface to allow user to modify configuration
            // Params:
            //  IN object value - the existing plugIn config the user wants to modify
            // Return:
            //  object - updated values
            InstrSystem.Config thisConfig = value as InstrSystem.Config;
            if (thisConfig == null)
            {
                return null;
            }

            if (InstrSystem.ConfigForm.ShowConfig(thisConfig, GPIBCommsLocator.CommsList) == DialogResult.OK)
            {
                this.config = thisConfig;
            }

            return this.config;
        }

        public bool Enable
        {
            get
            {
                return true;
            }

            set
            {
            }
        }

        public bool Initialize(RunSettings settings)
        {
            // This function is called at start of the simulation to allow the
            // plugIn to reset its execution state
            // If the IDiagnostics interface is present then the result of this call
            // can be determined using the LastMessage value.
            // If false is returned then the method has failed and LastMessage
            // should return a failure message

            // If false is returned, the simulation is not run

            InitialiseGPIBComms();

            LastMessage = new DiagnosticsMessage(Severity.Debug, "Finding MT8852B on GPIB Address: " + config.GPIBAddress);
            try
            {
                // An ArgumentException from the presence check is taken to mean no GPIB devices at
                // all, not a missing instrument at this address.
                bool devicePresent = commsInterface.CheckDeviceIsPresent(config.GPIBAddress.Value);
                    
                if (devicePresent)
                {
                    LastMessage = new DiagnosticsMessage(Severity.Debug, "Found MT8852B on GPIB Address: " + config.GPIBAddress);
                }
                else
                {
                    LastMessage = new DiagnosticsMessage(Severity.Warning, "Can't Find MT8852B on GPIB Address: " + config.GPIBAddress);
                    return false; // The simulation will not run because we can't find the instrument.
                }
            }
            catch (ArgumentException)
            {
                LastMessage = new DiagnosticsMessage(Severity.Warning, "No GPIB Devices found. Please check GPIB cables and installation.");
                return false;
            }

            bool ok = this.commsInterface.CreateInterface(this.config.GPIBAddress.Value);
            if (!ok)
            {
                return false;
            }

            // Status is read before boot handling so the cached flags are populated before any
            // further commands are sent.
            this.GetInstrumentStatus(true);

            // Wait for the instrument to finish booting.
            HandleBootStatus();

            // PlugInEntry.IgnoreStartupErrors allows this check to be by-passed in the case of running tests on the 
            // safety system and where ignoring the startup errors is intentional (EU Regs safety test).
            if (!PlugInEntry.IgnoreStartupErrors)
            {
                if (!ReadStartUpErrors())
                {
                    return false;
                }
            }

            // Options and identity are read after the startup checks; the version checks and
            // optimization below depend on identity.
            options = new InstrSystem.OptionStatus(commsInterface);

            identity = CommsHelp.MT8852BIdentity(this.CommsInterface);

            if (!CheckCorrectVersion())
            {
                throw new InvalidOperationException("MT8852B Firmware version (" + this.Identity.Version.ToString() + // Identity.Version.ToString() works.
                    ") is incorrect for this plug-in." + Environment.NewLine +
                    string.Format("Plug-in requires at least {0}.{1}.{2}",CompatibleFirmware.Major, CompatibleFirmware.Minor, CompatibleFirmware.Build));
            }

            // Optimization only holds when the same instrument serial was seen last time; it then
            // skips the reset and path-loss table writes, relying on the instrument keeping its
            // state.
            this.optimizeCommandSequence = CheckOptimization();

            // SRQs are disabled and status cleared before the reset, so reset side effects do not
            // raise requests that would mark srqReceived.
            DisableSRQs();

            this.GetInstrumentStatus(true);

            if (!this.optimizeCommandSequence) 
            {
                Reset();
            }

            // SRQ enables are restored after the reset, because *RST would otherwise wipe them.
            ConfigureSRQs();

            if (!this.optimizeCommandSequence) 
            {
                // Offset tables are rewritten only when a reset was sent, since the reset may have
                // cleared them.
                WriteOffsetTables();
            }

            this.GetInstrumentStatus(true);

            this.GetInstrumentStatus(true);

            return true;
        }

        public void Reset()
        {
            this.commsInterface.Write("*RST");

            // Waits for the reset to finish before sending anything else.
            CommsHelp.OperationComplete(this.commsInterface);
        }

        public bool CheckMinVersion(Version minVersion)
        {
            // Compares major, then minor, then build, with an equal build counting as supported;
            // revision is ignored.
            if (identity.Version.Major > minVersion.Major)
            {
                return true;
            }
            else if (identity.Version.Major == minVersion.Major)
            {
                if (identity.Version.Minor > minVersion.Minor)
                {
                    return true;
                }
                else if (identity.Version.Minor == minVersion.Minor)
                {
                    if (identity.Version.Build >= minVersion.Build)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        private void WriteOffsetTables()
        {
            for (int i = 0; i < pathLossTable.Length; i++)
            {
                foreach (string s in pathLossTable[i].InstrumentSetCommands())
                {
                    this.CommsInterface.Write(s);
                }
            }
        }

        private void ConfigureSRQs()
        {
            // These enable masks decide which instrument events raise an SRQ; DisableSRQs sets the
            // same five registers to 0.
            this.CommsInterface.Write("*INE 15");
            this.CommsInterface.Write("*ESE 56");
            this.CommsInterface.Write("*SRE 35");
            this.CommsInterface.Write("*ETE 255");
            this.CommsInterface.Write("*EETE 255");

            CommsHelp.OperationComplete(this.CommsInterface);
        }

        private void DisableSRQs()
        {
            this.CommsInterface.Write("*INE 0");
            this.CommsInterface.Write("*ESE 0");
            this.CommsInterface.Write("*SRE 0");
            this.CommsInterface.Write("*ETE 0");
            this.CommsInterface.Write("*EETE 0");
            this.CommsInterface.Write("*CLS");
            CommsHelp.OperationComplete(this.CommsInterface);
        }

        private bool CheckCorrectVersion()
        {
            // CompatibleFirmware is public and serialized, so it is reset to the constant version
            // before the check to ignore any stored value.
            SetCompatibleVersion();
            return CheckMinVersion(CompatibleFirmware);
        }

        private void HandleBootStatus()
        { 
            string bootString = "1";
            // Check the boot status. Wait if the instrument is still starting up.
            while (bootString == "1")
            {
                bootString = this.CommsInterface.Query("BOOTSTATUS?");
                bootString = bootString.Trim();
                if (string.IsNullOrEmpty(bootString))
                {
                    throw new InvalidOperationException("BOOTSTATUS? request returned invalid string of 0 characters.");
                }
                // Any reply other than "1" ends the wait, including an unexpected one; there is no
                // timeout while the instrument keeps replying "1".
                if (bootString != "1")
                {
                    break;
                }
                System.Threading.Thread.Sleep(250);
            }
            // CONT is sent only after booting ends, whatever the final boot reply was.
            commsInterface.Write("CONT");
        }

        private bool ReadStartUpErrors()
        {
            string message = this.CommsInterface.Query("STERR");
            message = message.Trim();
            if (string.IsNullOrEmpty(message))
            {
                throw new InvalidOperationException("STERR request returned invalid string of 0 characters.");
            }
            string[] parts = message.Split(',');
            // Special Code to allow original without an Engineering Release to execute
            if ((parts.Length == 1) && (parts[0] == "ENGRELEASE"))
            {
                return true;
            }
            if ((parts.Length == 1) && (parts[0] == "ALL TESTS PASSED"))
            {
                return true;
            }
            LastMessage = new DiagnosticsMessage(Severity.Fail, "MT8852B Startup Errors:");
            foreach (string s in parts)
            {
                // Each error field is set as LastMessage in turn, and each assignment raises
                // MessageUpdated, so listeners see every field.
                LastMessage = new DiagnosticsMessage(Severity.Fail, s);
            }
            return false;
        }

        private bool CheckOptimization()
        {
            if (PlugInEntry.OptimizeMt8852bCommandSequence)
            {
                if (identity.Serial == PlugInEntry.Settings.Mt8852BSerial)
                {
                    return true;
                }
                else
                {
                    // A new serial is stored for next time, so optimization starts on the second
                    // run with the same instrument.
                    PlugInEntry.Settings.Mt8852BSerial = identity.Serial;
                    PlugInEntry.SaveSettings();
                }
            }
            return false;
        }
        
        public bool Finalize()
        {
            // Description:
            //  Finalises the test session, releasing and resources allocated at startup
            //  This function is called after all the simulations are completed.
            // Params:
            //  None
            // Return:
            //  None
            if (this.commsInterface != null)
            {
                this.commsInterface.Dispose();
            }
            return true;
        }

        public bool AlwaysInitialize
        {
            get { return false;}
        }
        public DiagnosticsMessage LastLogMessage
        {
            get
            {
                return null;
            }
        }

        public DiagnosticsMessage LastMessage
        {
            get
            {
                return diagMessage;
            }
            private set
            {
                diagMessage = value;
                // Every assignment raises MessageUpdated, even when the same message is set again.
                OnDiagnosticsMessageUpdate();
            }
        }

        public event EventHandler LogMessageUpdated;
        public event EventHandler MessageUpdated;

        protected virtual void OnDiagnosticsMessageUpdate()
        {
            EventHandler handler = MessageUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            // Description:
            //  Called by plugIn control to release any resources allocated
            // Params:
            //  None
            // Return:
            //  None
            this.disposed = true;
        }

        public void Preview(NodeTree<PreviewNode> plan)
        {

            bool dutControlIncluded = false;
            // The value -1 is treated as "no script found yet" by GoThroughPlan and by the check
            // below.
            this.FirstScriptNumber = NoFirstScriptFound;

            this.GoThroughPlan(plan, ref dutControlIncluded);
            
            // FirstScriptFound necessary as tests are now only executed if input from the 
            // execution plan 
            if ((this.firstScriptNumber == NoFirstScriptFound) && !dutControlIncluded)
            {
                // Throw exception so that the Preview tab shows the messagebox and doesn't display preview.
                throw new InvalidOperationException("No scripts enabled in the test plan. Please add a script to the test plan.");
            }

            if (dutControlIncluded)
            {
                // Load Settings from Storage.
                config.DUTControlSettingsStore.LoadSettings();

                //Check that the current EUT control exists in the list
                if (config.DUTControlSettingsStore.SearchForDUTControlDLL(config.DUTControlData.DLL_Info) == -1)
                {
                    throw new InvalidOperationException(String.Format("The EUT Control Package '{0}' is not registered.",
                        config.DUTControlData.DLL_Info.Description));
                }
            }
        }

        private void GoThroughPlan(NodeTree<PreviewNode> plan, ref bool dutControlIncluded)
        {
            if (plan.Item.TaskFactory is ScriptTaskFactory)
            {
                ScriptTaskFactory scriptTaskFactory = plan.Item.TaskFactory as ScriptTaskFactory;
                // Note the script number on the first script
                if (FirstScriptNumber == NoFirstScriptFound)
                {
                    // Only the first script met in depth-first order is recorded.
                    FirstScriptNumber = scriptTaskFactory.Script.ScriptNumber;
                }
                // Whenever a script is encountered in the ExecutionPlan, reset the ToExecute flags of 
                // the tests available from that script.
                foreach (IBaseTest t in scriptTaskFactory.Script.BasicRateTests.Values)
                {
                    t.ToExecute = false;
                }
                foreach (IBaseTest t in scriptTaskFactory.Script.EnhancedDataRateTests.Values)
                {
                    t.ToExecute = false;
                }
                foreach (IBaseTest t in scriptTaskFactory.Script.LowEnergyTests.Values)
                {
                    t.ToExecute = false;
                }
            }
            else if (plan.Item.TaskFactory is MT8852BPlugIn.TaskFactories.BaseTestTaskFactory)
            {
                // Whenever a test case is encountered in the ExecutionPlan, set its ToExecute flag.
                MT8852BPlugIn.TaskFactories.BaseTestTaskFactory btf = plan.Item.TaskFactory as MT8852BPlugIn.TaskFactories.BaseTestTaskFactory;
                // The test is marked to run here even when its script appears later in the walk,
                // since that script node would clear it again.
                btf.TestTask.Test.ToExecute = true;
            }
            else if (plan.Item.TaskFactory is MT8852BPlugIn.TaskFactories.VendorSpecificCalTaskFactory)
            {
                // Need to know if the user has included the VendorSpecificCal task, as if they haven't we shouldn't
                // throw an exception in the case where there are no enabled scripts - in this case there are no 
                // test cases so no script plugins - and the preview will throw an exception. 
                dutControlIncluded = true;
            }
                                 
            
            // Child nodes are visited after the node itself, giving the parent-first order the
            // ToExecute handling depends on.
            foreach (NodeTree<PreviewNode> node in plan.Nodes)
            {
                // goes through plan recursively
                GoThroughPlan(node, ref dutControlIncluded);
            }
        }

        public bool Validate()
        {
            bool Validated = true;
            bool LeTestsPresent = false;

            // Check if any LE tests are enabled
            foreach (Script.Config script in scripts)
            {
                if (script.Enabled)
                {
                    foreach (IBaseTest t in script.AllEnabledTests(false).Values)
                    {
                        // LE tests are only looked for in enabled scripts; the outer loop stops at
                        // the first one found.
                        if (t.AbrivatedTestName.GetStandardType() == StandardType.LowEnergy)
                        {
                            LeTestsPresent = true;
                            break;
                        }
                    }
                }
                if (LeTestsPresent)
                {
                    break;
                }
            }

            if (LeTestsPresent)
            {
                if (this.bluetoothConfig.AddressSource == AddressSource.Inquiry)
                {
                    // LE tests need a fixed address source, so Inquiry and Unspecified are
                    // rejected.
                    this.validationMessage = "Bluetooth Address source must be RS232, USB or 2-Wire when Low Energy tests are selected.";
                    Validated = false;
                }
            }
            else
            {
                // The message is cleared only when no LE tests are present; an earlier message may
                // otherwise stay in place until a later check overwrites it.
                this.validationMessage = string.Empty;
            }

               
            // Deal with the case where the version of DUTControl being used is older than that used with the
            // MT8852B plugin. I.e. Where the serialised plan contained EUT control, and the new BenchViewPlayer 
            // can't load the DUTControl.xml file.
            UpgradeDUTControlData();
            
            
            if (MT8852BConfig != null)
            {
                // Load Settings from Storage.
                MT8852BConfig.DUTControlSettingsStore.LoadSettings();

                // The EUT checks run in order and the first failure sets the message; their later
                // checks may overwrite the LE address message.
                if (MT8852BConfig.DUTControlData.DUT_Support.Val_Eut_Control)
                {
                    if (String.IsNullOrEmpty(MT8852BConfig.DUTControlData.DLL_Information.Description))
                    {
                        // No EUT has been selected
                        validationMessage = string.Format("Validation is not supported as EUT control is enabled and no EUT is selected.",
                                MT8852BConfig.DUTControlData.DLL_Info.Description);
                        Validated = false;
                    }
                    else if (MT8852BConfig.DUTControlData.DLL_Info.Description.Contains("No EUT Control"))
                    {
                        // No EUT control has been selected
                        validationMessage = string.Format("Validation is not supported as EUT control is enabled and no EUT is selected.",
                                MT8852BConfig.DUTControlData.DLL_Info.Description);
                        Validated = false;
                    }
                    else if (!MT8852BConfig.DUTControlData.DLL_Information.IsValid)
                    {
                        // Check DLL passed delegate functions
                        validationMessage = string.Format("Validation is not supported as EUT control is enabled and the EUT Control Package '{0}' is not valid.",
                                    MT8852BConfig.DUTControlData.DLL_Info.Description);
                        Validated = false;
                    }
                    else if (MT8852BConfig.DUTControlSettingsStore.SearchForDUTControlDLL(MT8852BConfig.DUTControlData.DLL_Info) == -1)
                    {
                        // Check that the current EUT control exists in the list
                        validationMessage = string.Format("Validation is not supported as EUT control is enabled and the EUT Control Package '{0}' is not registered.",
                            MT8852BConfig.DUTControlData.DLL_Info.Description);
                        Validated = false;
                    }
                }
            }

            return Validated;
        }

        public string ValidationMessage
        {
            get { return validationMessage; }
        }
    }
}
