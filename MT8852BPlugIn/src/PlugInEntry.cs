using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.Script;
using MT8852BPlugIn.Standards.BasicRate;
using MT8852BPlugIn.TaskFactories;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.LowEnergy;
using MT8852BPlugIn.InstrSystem;
using MT8852BPlugIn.DutCtrl.Support;
using MT8852BPlugIn.GPIBComms;
using MT8852BPlugIn.TypesAndExtensions;

namespace MT8852BPlugIn
{
    /// <summary>
    /// Entrance of this Plug-In. The class PlugInEntry defines the capabilities,
    /// the shortcut menu, the number converters and the customized object types
    /// of this Plug-In.
    /// </summary>
    [Serializable]
    public class PlugInEntry : Instrument
    {

        #region Constants
        /// <summary>
        /// Matched as a substring of the upper-cased argument, so any casing is accepted and the
        /// argument may carry a leading or trailing text around it.
        /// </summary>
        const string OptimizeCommandSequenceCommandLineArg = "/OPTIMIZE_CMD_SEQ";
        const string IgnoreStartupErrorsCommandLineArg = "/IGNORE_STARTUP_ERR";
        #endregion Constants

        #region Private Data Members

        /// <summary>
        /// Shared by every PlugInEntry and task; the InstrumentInstance getter replaces it after
        /// disposal rather than handing out a dead object.
        /// </summary>
        private static MT8852B instrumentInstance = null;
        /// <summary>
        /// Settings are rebuilt from the settings file on demand, so they are kept out of binary
        /// serialization of the entry object.
        /// </summary>
        [NonSerialized]
        static PlugInSettings settings = null;
        #endregion Private Data Members

        #region Constructors

        /// <summary>
        /// This is the constructor of class PlugInEntry.
        /// It sets the part number, information and help file, and then initialises:
        ///      InitialiseCapabilities: the capabilities of this Plug-In, including basic rate, enhanced data rate and low energy.
        ///      InitialiseContextMenu:  the shortcut menu item used to register EUT devices.
        ///      InitialiseNumberConverters: number converters and parsers of int and double.
        ///      InitialiseGPIBCommsLocator: the search for compatible GPIB communicators.
        /// </summary>        
        public PlugInEntry() :
            base("MT8852B", typeof(MT8852BTaskFactory), new ContextMenu(new MenuItem[] { new MenuItem("Registered EUTs") }))
        {
            // part number
            this.PartNumber = "MX880002A";

            // some meta data of plugin
            this.Information = "Bluetooth Plug-in supporting Basic Rate, Enhanced Data Rate and Low Energy";
            this.HelpFileName = "CombiTest MT8852B Plug-in Operation Manual.pdf";

            // attribute: Plug-In can only be started as a singleton mode instance.
            this.SingleInstanceOnly = true;

            // initialize capabilities of MT8852B Plug-In, this method gathers all the capabilities
            // supported by script and finally add them to the whole file structure of this Plug-In. 
            this.InitialiseCapabilities();

            // initialize the shortcut menu item
            this.InitialiseContextMenu();

            // initialize number converters and parsers of some primitive types
            this.InitialiseNumberConverters();
            // locate compatible GPIB communicators, when PlugInEntry get initialized.
            this.InitialiseGPIBCommsLocator();
        }

        #endregion Constructors

        /// <summary>
        /// this funciton will register event handlers for controls included
        /// in shortcut menu. Onchange the content or properties of shortcut
        /// menu, modify this method.
        /// </summary>
        #region InitialiseContextMenu
        private void InitialiseContextMenu()
        {
            // The base constructor creates exactly one menu item, so index 0 is the "Registered
            // EUTs" entry; adding items in front of it would rewire this handler.
            this.ContextMenu.MenuItems[0].Click +=
                 new System.EventHandler(this.PlugInEntry_Click);
        }

        /// <summary>
        /// This function shows the EUT registration dialog when the shortcut menu is clicked.
        /// </summary>
        /// <param name="sender">the sender object which triggers this event</param>
        /// <param name="e">the essential infomation about this event</param>
        private void PlugInEntry_Click(object sender, System.EventArgs e)
        {
            // read settings from file
            SettingsStore settingsStore = new SettingsStore();
            // Loading first means the dialog edits the persisted values; the dialog result is not
            // checked, so changes are saved even when the dialog is closed without confirming.
            settingsStore.LoadSettings();

            // create dialog with settings
            DUTRegistrationForm dut = new DUTRegistrationForm(settingsStore);
            // Modal, so the save below only runs after the user has closed the dialog.
            dut.ShowDialog();

            // store changes from dialog
            settingsStore.SaveSettings();
        }
        #endregion InitialiseContextMenu

        /// <summary>
        /// add locating mechanism for GPIB communicatoers
        /// </summary>
        #region InitialiseGPIBCommsLocator
        private void InitialiseGPIBCommsLocator()
        {
            // Enumerate must run before CommsList is read, both here and in ObjectTypes, which
            // adds every found communicator type.
            GPIBCommsLocator.Enumerate();
            // With no communicator the plug-in cannot talk to the instrument, so construction
            // fails instead of registering a plug-in that can never run.
            if (GPIBCommsLocator.CommsList.Count == 0)
                throw new TargetException("No GPIB Communication plug-ins found.");
        }
        #endregion InitialiseGPIBCommsLocator

        /// <summary>
        /// add converters and parsers of the types int and double.
        /// </summary>
        #region InitialiseNumberConverters
        private void InitialiseNumberConverters()
        {
            // Registered on a shared helper, so every Number<int> and Number<double> in the
            // plug-in formats and parses through these.
            NumberHelper.Helper.AddConverter(typeof(int), new NumberConverterInt());
            NumberHelper.Helper.AddParser(typeof(int), new NumberParserInt());
            NumberHelper.Helper.AddConverter(typeof(double), new NumberConverterDouble());
            NumberHelper.Helper.AddParser(typeof(double), new NumberParserDouble());
        }
        #endregion InitialiseNumberConverters

        /// <summary>
        /// For uniform access to instrument instance.
        /// This property is with singleton mode.
        /// </summary>
        #region InstrumentInstance
        /// <summary>
        /// This property will create and return the instrument instance 
        /// which is used to communicate with hardware. Notice it adopts singleton mode to
        /// make sure only one instrument instance works.
        /// </summary>
        public static MT8852B InstrumentInstance
        {
            get
            {
                // Not locked, so two threads reaching this at once can each create an instrument;
                // only the last assignment is kept.
                if (instrumentInstance == null)
                {
                    instrumentInstance = new MT8852B();
                }
                else if (instrumentInstance.Disposed)
                {
                    // the previous instance was disposed, re-create object
                    instrumentInstance = new MT8852B();
                }

                return instrumentInstance;
            }
        }
        #endregion InstrumentInstance

        /// <summary>
        /// InitialiseCapabilities crosses all the steps below:
        /// 1, step: Initialize the Bluetooth capability object.
        /// 2, step: Initialize calibration capabilies.
        /// 3, step: create the script capabilities; script 1 is the quick test,
        ///     all others are full tests.
        /// 4, step: associate basic rate, enhanced data rate and low energy test
        ///     items with each script.
        /// 5, step: add single instance only attribute to the capability.
        /// </summary>
        #region InitialiseCapabilities
        /// <summary>
        /// Initialize Capabilities for CombiTest instance.
        /// </summary>
        private void InitialiseCapabilities()
        {
            // Root of the tree; calibration and the ten scripts hang under it and it is added to
            // the plug-in only after every child exists.
            Capability bluetoothCap = new Capability("Bluetooth",
                typeof(BluetoothTaskFactory));
            // Ten scripts, shown as "Script 1" to "Script 10"; index 0 is the quick test and index
            // 1 the full test.
            Capability[] scriptCaps = new Capability[MT8852B.Max_Number_of_Scripts];

            // Calibration is parented to the plug-in itself, not to the Bluetooth capability, so
            // it sits beside the scripts and stays outside the single-instance pass below.
            InitialiseCalibrationCapabilities(this);

            for (int capsIndex = 0; capsIndex < MT8852B.Max_Number_of_Scripts; capsIndex++)
            {
                // Each script is attached to bluetoothCap by the constructor, so the array only
                // serves to pass the script to the insert helpers.
                scriptCaps[capsIndex] =
                    new Capability(GetScriptName(capsIndex), bluetoothCap, typeof(ScriptTaskFactory));
                scriptCaps[capsIndex].DontAllowFloatingInstrument = true;

                if (capsIndex == 0)
                    InsertQuickScriptCapabilities(scriptCaps, capsIndex);
                else
                    InsertFullScriptCapabilities(scriptCaps, capsIndex);
            }

            // Runs last so the flag reaches every script, standard and test item created above.
            SetSingleInstance(bluetoothCap);
            this.Add(bluetoothCap);
        }

        /// <summary>
        /// Script 2 (index 1) gets the locked, auto-created full set; scripts 3 to 10 carry the
        /// same items left selectable for the user to choose.
        /// </summary>
        private void InsertFullScriptCapabilities(Capability[] script, int scriptNumber)
        {
            InsertCapabilities(script[scriptNumber], "Basic Rate", typeof(BasicRateTaskFactory),
                scriptNumber == 1,
                AbrivatedTestNames.OP, AbrivatedTestNames.PC, AbrivatedTestNames.EPC, AbrivatedTestNames.IC, AbrivatedTestNames.CD, AbrivatedTestNames.MI,
                AbrivatedTestNames.SS, AbrivatedTestNames.MS, AbrivatedTestNames.MP);

            InsertCapabilities(script[scriptNumber], "Enhanced Data Rate", typeof(EnhancedDataRateTaskFactory), scriptNumber == 1,
                AbrivatedTestNames.ERP, AbrivatedTestNames.ECM, AbrivatedTestNames.EDP, AbrivatedTestNames.EBS, AbrivatedTestNames.EFS,
                AbrivatedTestNames.EMP, AbrivatedTestNames.EGT, AbrivatedTestNames.EST);

            Capability lowEnergy = InsertCapabilities(script[scriptNumber], "Low Energy", typeof(LowEnergyTaskFactory), scriptNumber == 1,
                AbrivatedTestNames.LEOP, AbrivatedTestNames.LEICD, AbrivatedTestNames.LEMI, AbrivatedTestNames.LEPS, AbrivatedTestNames.LESS,
                AbrivatedTestNames.LEPRI, AbrivatedTestNames.LEMP);

            // Only the full-test script builds its children automatically, and its low energy
            // group starts disabled like the quick test's.
            if (scriptNumber == 1)
            {
                SetAutoChildren(script[scriptNumber]);
                // Set after SetAutoChildren so low energy stays off by default while its test
                // items are still created.
                lowEnergy.EnabledDefault = false;
            }
        }

        /// <summary>
        /// Inserts the basic rate, enhanced data rate and low energy test items
        /// of the quick test into the given script capability.
        /// </summary>
        /// <param name="script">a capability set, script capability actually</param>
        /// <param name="scriptNumber">the script number of Bluetooth</param>
        private void InsertQuickScriptCapabilities(Capability[] script, int scriptNumber)
        {
            // Quick test uses a subset of each standard, always locked so the user cannot change
            // which items run.
            InsertCapabilities(script[scriptNumber], "Basic Rate", typeof(BasicRateTaskFactory), true,
                AbrivatedTestNames.OP, AbrivatedTestNames.IC, AbrivatedTestNames.SS, AbrivatedTestNames.MI);

            InsertCapabilities(script[scriptNumber], "Enhanced Data Rate", typeof(EnhancedDataRateTaskFactory), true,
                AbrivatedTestNames.ERP, AbrivatedTestNames.ECM, AbrivatedTestNames.EDP, AbrivatedTestNames.EBS);

            Capability lowEnergy = InsertCapabilities(script[scriptNumber], "Low Energy", typeof(LowEnergyTaskFactory), true,
                AbrivatedTestNames.LEOP, AbrivatedTestNames.LEICD, AbrivatedTestNames.LEMI, AbrivatedTestNames.LESS);
            lowEnergy.EnabledDefault = false;

            SetAutoChildren(script[scriptNumber]);
        }

        /// <summary>
        /// The parameter is the plug-in itself, passed from InitialiseCapabilities.
        /// </summary>
        private void InitialiseCalibrationCapabilities(Capability parentCapability)
        {
            Capability calibration = new Capability("Calibration", parentCapability,
                typeof(CalibrationTaskFactory));
            // Both calibration nodes allow a single instance because they are not covered by
            // SetSingleInstance on the Bluetooth tree.
            calibration.SingleInstanceOnly = true;

            // NOTE: The Calibration Vendor Specific Task Factory is not inserted into a script
            Capability cvs =
                new Capability("Vendor Specific", calibration, typeof(VendorSpecificCalTaskFactory));
            cvs.SingleInstanceOnly = true;
        }

        /// <summary>
        /// The standard node is created without a parent and is attached only after its test items,
        /// so the locked flags are set before it joins the script.
        /// </summary>
        private Capability InsertCapabilities(Capability parent, string standardName,
            Type standardTaskFactory, bool locked, params AbrivatedTestNames[] names)
        {
            Capability standard = new Capability(standardName, standardTaskFactory);
            standard.DontAllowFloatingInstrument = true;

            foreach (AbrivatedTestNames name in names)
            {
                Capability newCapability = name.CreateCapability();
                newCapability.DontAllowFloatingInstrument = true;

                standard.Add(newCapability);
            }

            // Locks only the direct test items; the standard node itself stays selectable.
            if (locked)
                SetNotSelectable(standard.Capabilities);

            parent.Add(standard);

            return standard;
        }

        private void SetNotSelectable(Dictionary<string, Capability> capabilities)
        {
            foreach (Capability c in capabilities.Values)
            {
                c.Selectable = false;
                c.Locked = true;
            }
        }

        /// <summary>
        /// Recursive, so the whole subtree is marked; depth follows the tree, which is at most
        /// script, standard and test item here.
        /// </summary>
        private void SetSingleInstance(Capability capability)
        {
            capability.SingleInstanceOnly = true;

            foreach (Capability c in capability.Capabilities.Values)
                SetSingleInstance(c);
        }

        private void SetAutoChildren(Capability capability)
        {
            capability.AutoCreateChildren = true;

            foreach (Capability c in capability.Capabilities.Values)
                SetAutoChildren(c);
        }

        /// <summary>
        /// Takes the zero-based index: 0 gives "Script 1 (Quick Test)", 1 gives "Script 2 (Full
        /// Test)", 5 gives "Script 6".
        /// </summary>
        private string GetScriptName(int scriptNumber)
        {
            string scriptName;
            if (scriptNumber == 0)
                scriptName = "Script " + (scriptNumber + 1).ToString() + " (Quick Test)";
            else if (scriptNumber == 1)
                scriptName = "Script " + (scriptNumber + 1).ToString() + " (Full Test)";
            else
                scriptName = "Script " + (scriptNumber + 1).ToString();
            return scriptName;
        }
        #endregion InitialiseCapabilities

        /// <summary>
        /// will register the customized object types to CombiTest,
        /// for CombiTest needs it for initialization and reference.
        /// </summary>
        #region CustomObjectTypes
        /// <summary>
        /// Called by CombiTest handler which to get the programmer-defined object types.
        /// </summary>
        /// <returns>
        /// a collection of some type names.
        /// </returns>
        public override Collection<Type> ObjectTypes()
        {
            // Every type that the host creates or serializes for this plug-in must be listed; a
            // missing type can fail when a saved test file is loaded.
            Collection<Type> types = new Collection<Type>();

            // special types
            types.Add(typeof(Number<int>));
            types.Add(typeof(Number<double>));
            types.Add(typeof(Channel));

            // main instrument
            types.Add(typeof(MT8852B));

            // script infrastructure
            types.Add(typeof(InstrSystem.Config));
            types.Add(typeof(Bluetooth.Config));
            types.Add(typeof(Script.Config));
            types.Add(typeof(PowerConfig));
            types.Add(typeof(LEPacketLengthConfig));
            types.Add(typeof(LECTETimeConfig));
            types.Add(typeof(QuickScriptConfig));
            types.Add(typeof(ScriptConfig));

            // protocol specific infrastructure
            types.Add(typeof(BaseChannelsConfig));
            types.Add(typeof(NumberOfPackets));
            types.Add(typeof(TransmitPower));

            // path loss table
            types.Add(typeof(PathLossTable));
            types.Add(typeof(PathOffset));

            //----------------------------------------------

            // basic rate

            // op test
            types.Add(typeof(OPTest));
            types.Add(typeof(Standards.BasicRate.OutputPower.Config));
            types.Add(typeof(Standards.BasicRate.OutputPower.Limits));
            types.Add(typeof(Standards.BasicRate.OutputPower.Results));

            // pc test
            types.Add(typeof(PCTest));
            types.Add(typeof(Standards.BasicRate.PowerControl.Config));
            types.Add(typeof(Standards.BasicRate.PowerControl.Limits));
            types.Add(typeof(Standards.BasicRate.PowerControl.Results));

            // epc test
            types.Add(typeof(EPCTest));
            types.Add(typeof(Standards.BasicRate.EnhancedPowerControl.Config));
            types.Add(typeof(Standards.BasicRate.EnhancedPowerControl.Limits));
            types.Add(typeof(Standards.BasicRate.EnhancedPowerControl.Results));

            // ic test
            types.Add(typeof(ICTest));
            types.Add(typeof(Standards.BasicRate.InitialCarrier.Config));
            types.Add(typeof(Standards.BasicRate.InitialCarrier.Limits));
            types.Add(typeof(Standards.BasicRate.InitialCarrier.Results));

            // cd test
            types.Add(typeof(CDTest));
            types.Add(typeof(Standards.BasicRate.CarrierDrift.Config));
            types.Add(typeof(Standards.BasicRate.CarrierDrift.Limits));
            types.Add(typeof(Standards.BasicRate.CarrierDrift.Results));

            // mi test
            types.Add(typeof(MITest));
            types.Add(typeof(Standards.BasicRate.ModIndex.Config));
            types.Add(typeof(Standards.BasicRate.ModIndex.Limits));
            types.Add(typeof(Standards.BasicRate.ModIndex.Results));

            // mp test
            types.Add(typeof(MPTest));

            // ms test
            types.Add(typeof(MSTest));

            // ss test
            types.Add(typeof(SSTest));

            // protocols of sensitivity test
            types.Add(typeof(Standards.BasicRate.Sensitivity.Config));
            types.Add(typeof(Standards.BasicRate.Sensitivity.Limits));
            types.Add(typeof(Standards.BasicRate.Sensitivity.Results));
            types.Add(typeof(Standards.BasicRate.Sensitivity.Slot.SlotConfig));
            types.Add(typeof(Standards.BasicRate.Sensitivity.Slot.Multi.MultiSlotConfig));

            //----------------------------------------------------------------

            // Enhanced Data Rate

            // protocol of basic infrastructure for edr
            types.Add(typeof(BaseEdrConfig));
            types.Add(typeof(DataRatePacketType));

            // erp test
            types.Add(typeof(ERPTest));
            types.Add(typeof(Standards.EnhancedDataRate.RelativeTransmitPower.Config));
            types.Add(typeof(Standards.EnhancedDataRate.RelativeTransmitPower.Limits));
            types.Add(typeof(Standards.EnhancedDataRate.RelativeTransmitPower.Results));
            types.Add(typeof(Standards.EnhancedDataRate.RelativeTransmitPower.ExtensionResults));
            types.Add(typeof(Standards.EnhancedDataRate.RelativeTransmitPower.ExtensionResult));
            types.Add(typeof(Standards.EnhancedDataRate.RelativeTransmitPower.DHxResults));

            // ecm test
            types.Add(typeof(ECMTest));
            types.Add(typeof(Standards.EnhancedDataRate.CarrierFreqAndMod.Config));
            types.Add(typeof(Standards.EnhancedDataRate.CarrierFreqAndMod.Limits));
            types.Add(typeof(Standards.EnhancedDataRate.CarrierFreqAndMod.Results));
            types.Add(typeof(Standards.EnhancedDataRate.CarrierFreqAndMod.ExtensionResults));
            types.Add(typeof(Standards.EnhancedDataRate.CarrierFreqAndMod.ExtensionResult));
            types.Add(typeof(Standards.EnhancedDataRate.CarrierFreqAndMod.EVMLimits));
            types.Add(typeof(Standards.EnhancedDataRate.CarrierFreqAndMod.FreqLimits));
            types.Add(typeof(Standards.EnhancedDataRate.CarrierFreqAndMod.DHxResults));

            // edp test
            types.Add(typeof(EDPTest));
            types.Add(typeof(Standards.EnhancedDataRate.DiffPhaseEncoding.Config));
            types.Add(typeof(Standards.EnhancedDataRate.DiffPhaseEncoding.Limits));
            types.Add(typeof(Standards.EnhancedDataRate.DiffPhaseEncoding.Results));
            types.Add(typeof(Standards.EnhancedDataRate.DiffPhaseEncoding.ExtensionResults));
            types.Add(typeof(Standards.EnhancedDataRate.DiffPhaseEncoding.ExtensionResult));
            types.Add(typeof(Standards.EnhancedDataRate.DiffPhaseEncoding.DHxResults));

            // EDR sensitivity
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.ExtensionResults));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.ExtensionResult));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.Config));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.CommonResults));

            // emp test
            types.Add(typeof(EMPTest));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.MaxPower.MaxPowerConfig));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.MaxPower.Limits));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.MaxPower.Results));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.MaxPower.DHxResults));

            // ebs test
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.Threshold.ThresholdConfig));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.Threshold.Results));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.Threshold.DHxResults));
            types.Add(typeof(EBSTest));

            // efs test
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.Threshold.Dirty.DirtyConfig));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.Threshold.Dirty.Limits));
            types.Add(typeof(EFSTest));

            // egt test
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.Threshold.BERFloor.BERConfig));
            types.Add(typeof(Standards.EnhancedDataRate.Sensitivity.Threshold.BERFloor.Limits));
            types.Add(typeof(EGTTest));

            // gt test
            types.Add(typeof(Standards.EnhancedDataRate.GuardTime.Config));
            types.Add(typeof(Standards.EnhancedDataRate.GuardTime.Limits));
            types.Add(typeof(Standards.EnhancedDataRate.GuardTime.Results));
            types.Add(typeof(Standards.EnhancedDataRate.GuardTime.DHxResults));
            types.Add(typeof(ESSTTest));

            types.Add(typeof(Standards.EnhancedDataRate.SyncSeqAndTrailer.Config));
            types.Add(typeof(Standards.EnhancedDataRate.SyncSeqAndTrailer.Limits));
            types.Add(typeof(Standards.EnhancedDataRate.SyncSeqAndTrailer.Results));
            types.Add(typeof(Standards.EnhancedDataRate.SyncSeqAndTrailer.DHxResults));

            //--------------------------------------------------------------------

            //Low Engergy

            // LEOP test
            types.Add(typeof(LEOPTest));
            types.Add(typeof(Standards.LowEnergy.OutputPower.Config));
            types.Add(typeof(Standards.LowEnergy.OutputPower.Limits));
            types.Add(typeof(Standards.LowEnergy.OutputPower.Results));

            // LEICD test
            types.Add(typeof(LEICDTest));
            types.Add(typeof(Standards.LowEnergy.CarrierDrift.Config));
            types.Add(typeof(Standards.LowEnergy.CarrierDrift.Limits));
            types.Add(typeof(Standards.LowEnergy.CarrierDrift.Results));

            // LE Modindex Test
            types.Add(typeof(LEMITest));
            types.Add(typeof(Standards.LowEnergy.ModIndex.Config));
            types.Add(typeof(Standards.LowEnergy.ModIndex.Limits));
            types.Add(typeof(Standards.LowEnergy.ModIndex.Results));

            // LE Power Stability
            types.Add(typeof(LEPSTest));
            types.Add(typeof(Standards.LowEnergy.TxPowerStability.Config));
            types.Add(typeof(Standards.LowEnergy.TxPowerStability.Limits));
            types.Add(typeof(Standards.LowEnergy.TxPowerStability.Results));

            // LE MAX Power
            types.Add(typeof(LEMPTest));

            // LE Sensitivity
            types.Add(typeof(LESSTest));
            types.Add(typeof(Standards.LowEnergy.Sensitivity.Config));
            types.Add(typeof(Standards.LowEnergy.Sensitivity.Sensitivity.Config));
            types.Add(typeof(Standards.LowEnergy.Sensitivity.MaxPower.Config));
            types.Add(typeof(Standards.LowEnergy.Sensitivity.Limits));
            types.Add(typeof(Standards.LowEnergy.Sensitivity.Results));

            // LE PER
            types.Add(typeof(LEPRITest));
            types.Add(typeof(Standards.LowEnergy.PERIntegrity.Config));
            types.Add(typeof(Standards.LowEnergy.PERIntegrity.Limits));
            types.Add(typeof(Standards.LowEnergy.PERIntegrity.Results));

            // gpib communicators
            types.Add(typeof(GPIBCommsInfo));
            // Communicator types are found at run time, so they are added from the enumerated list
            // rather than named here.
            foreach (GPIBCommsInfo commsInfo in GPIBCommsLocator.CommsList)
                types.Add(commsInfo.CommsType);

            return types;
        }
        #endregion CustomObjectTypes

        #region Static Settings

        internal static PlugInSettings Settings
        {
            get
            {
                // Loaded lazily on first access; a failed load still yields a default instance, so
                // this never returns null.
                if (settings == null)
                {
                    LoadSettings();
                }

                return settings;
            }
        }

        /// <summary>
        /// Gets a value indicating if the MT8852B was flagged with the command line
        /// argument to optimize the command sequence.
        /// </summary>
        internal static bool OptimizeMt8852bCommandSequence
        {
            get
            {
                // Check for the command line arg
                string[] args = System.Environment.GetCommandLineArgs();
                if (args != null)
                {
                    foreach (string arg in args)
                    {
                        if (arg.ToUpper().Contains(OptimizeCommandSequenceCommandLineArg))
                            return true;
                    }
                }

                // Command line arg wasn't there
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating if the command line argument to ignore
        /// startup errors was given.
        /// </summary>
        internal static bool IgnoreStartupErrors
        {
            get
            {
                // Check for the command line arg
                string[] args = System.Environment.GetCommandLineArgs();
                if (args != null)
                {
                    foreach (string arg in args)
                    {
                        if (arg.ToUpper().Contains(IgnoreStartupErrorsCommandLineArg))
                            return true;
                    }
                }

                // Command line arg wasn't there
                return false;
            }
        }

        /// <summary>
        /// A fixed file in the shared data folder; both load and save use it, so all instances
        /// share one settings file.
        /// </summary>
        private static string SettingsFilePath
        {
            get
            {
                return Path.Combine(
                    Paths.DefaultCombiTestDataFolder,
                    "MT8852BPlugIn.cps");
            }
        }

        /// <summary>
        /// Always returns true: any read or parse failure, including a missing file, silently falls
        /// back to default settings.
        /// </summary>
        internal static bool LoadSettings()
        {
            bool returnValue = true;

            StreamReader streamReader = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PlugInSettings));
                streamReader = new StreamReader(SettingsFilePath);
                settings = (PlugInSettings)serializer.Deserialize(streamReader);
            }
            catch (Exception)
            {
                // Replaces whatever was there, so a corrupt file results in defaults that
                // overwrite the file on the next save.
                settings = new PlugInSettings();
            }
            finally
            {
                if (streamReader != null)
                    streamReader.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Writes the static field directly; if nothing has read Settings yet it serializes
        /// whatever settings currently holds.
        /// </summary>
        internal static bool SaveSettings()
        {
            bool returnValue = true;

            StreamWriter streamWriter = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PlugInSettings));
                streamWriter = new StreamWriter(SettingsFilePath);
                serializer.Serialize(streamWriter, settings);
            }
            catch (Exception)
            {
                // Failure is only reported by the return value; the file may be left partly
                // written.
                returnValue = false;
            }
            finally
            {
                if (streamWriter != null)
                    streamWriter.Close();
            }

            return returnValue;
        }

        #endregion Static Settings
    }
}
