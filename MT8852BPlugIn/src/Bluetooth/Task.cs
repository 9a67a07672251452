using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using Rendalor.SELNOVAN.CombiTest;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl;
using Rendalor.SELNOVAN.CombiTest.Common;
using Rendalor.SELNOVAN.CombiTest.Diagnostics;

using MT8852BPlugIn.Calibration;
using MT8852BPlugIn.TaskFactories;

namespace MT8852BPlugIn.Bluetooth
{
	/// <summary>
	/// Bluetooth background task.
	/// </summary>
	[Serializable()]
	internal class Task : IConfigure, IInitialize, IResult, IResultData, IDiagnostics, IValidate
	{
		#region Class Fields

		/// <summary>
		/// Replaced by SetConfig and ShowConfig, so callers holding the old reference stop seeing
		/// later changes.
		/// </summary>
		private Config config;
		private MT8852B mt8852b;

		/// <summary>
		/// Only survives within one session; after deserialization the serial prompt starts with a
		/// null default instead of the last entry.
		/// </summary>
		[NonSerialized]
		private string previousEUTSerialId;

		[NonSerialized]
		private DiagnosticsMessage diagMessage;

		private ResultType resultStatus;

		/// <summary>
		/// Not serialized because it wraps a loaded control library; a deserialized Task has no
		/// controller until Initialize creates one.
		/// </summary>
		[NonSerialized]
		private DUTController dutController;

		[NonSerialized]
		private string validationMessage;

		#endregion // Class Fields

		#region Constructors

		/// <summary>
		/// Initialises a new instance of the Task class.
		/// </summary>
		/// <param name="config">A Config instance.</param>
		/// <param name="mt8852b">A MT8852b instance.</param>
		public Task(Config config, MT8852B mt8852b)
		{
			// Config is initialised in the constructor, so any values already in the passed
			// instance are reset to defaults.
			this.mt8852b = mt8852b;
			this.config = config;
			this.previousEUTSerialId = string.Empty;
			this.config.Initialise();
		}

		#endregion // Constructors

		#region IConfigure

		/// <summary>
		/// Sets the procedure configuration parameters.
		/// </summary>
		/// <param name="value">Config instance.</param>
		/// <returns>true if value is valid.</returns>
		public bool SetConfig(object value)
		{
			Config val = value as Config;
			if (val == null)
			{
				return false;
			}

			this.config = val;
			return true;
		}

		/// <summary>
		/// Gets a valid configuration for the procedure. This method has a
		/// side effect. It will increment config reference count by one.
		/// Memory cannot be freed until ReleaseConfig has been called.
		/// </summary>
		/// <param name="value">A Config instance.</param>
		/// <param name="configRef">A reference value.</param>
		/// <returns>A Config instance.</returns>
		public object SetConfigRef(object value, int configRef)
		{
			// The reference count is not tracked here; the same config instance is always
			// returned.
			return this.config;
		}

		/// <summary>
		/// Returns a Config with default procedure parameters.
		/// </summary>
		/// <returns>A Config instance.</returns>
		public object SetDefault()
		{
			this.config.Initialise();
			return this.config;
		}

		/// <summary>
		/// Shows the procedure configuration form.
		/// </summary>
		/// <param name="value">A Config instance.</param>
		/// <returns>A Config instance.</returns>
		public object ShowConfig(object value)
		{
            Config val = value as Config;
            if (val == null)
            {
                return null;
            }

            // The form edits val in place, so a cancelled dialog can still leave val changed even
            // though this.config keeps its old reference.
            if (ConfigForm.ShowConfig(val) == DialogResult.OK)
            {
                this.config = val;
            }

			return this.config;
		}

		#endregion // IConfigure

		#region IInitializeIntrument

		/// <summary>
		/// Property to Get and Set the Enable Option.
		/// </summary>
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

		/// <summary>
		/// Perform any necessary initialization at the beginning of the measurement.
		/// </summary>
		/// <param name="settings">RunSettings instance.</param>
		/// <returns>true if initialization succeeds.</returns>
        public bool Initialize(RunSettings settings)
        {
			// Prompt for the BD address
			// only if Address source in Manual mode
			if (this.config.AddressSource == AddressSource.Manual && this.config.ManualInputBTAddress) {
				// The dialog is seeded with the last address so repeated runs only need
				// confirming.
				UserInputDialogBox dialogBox = new UserInputDialogBox("Enter Bluetooth Address", this.config.EUTBluetoothAddress);
				if (dialogBox.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					this.config.EUTBluetoothAddress = dialogBox.UserInputText;
				} else {
					// Returning false stops the run before any instrument or device work is
					// started.
					this.DiagnosticsMessage = new DiagnosticsMessage(Severity.Warning, "User cancelled manual entry of Bluetooth Address.");                    
					return false;
				}
			}

            if (this.config.UserInputSerialId)
            {
                // The default text is the serial entered on the previous run, not the config
                // value.
                UserInputDialogBox dialogBox = new UserInputDialogBox("Enter EUT Serial Identity", this.previousEUTSerialId);
                if (dialogBox.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Kept separately so DeviceIds reports the serial actually typed for this run.
                    this.previousEUTSerialId = dialogBox.UserInputText;
					this.config.EUTSerialId = dialogBox.UserInputText;
                }
                else
                {
                    this.DiagnosticsMessage = new DiagnosticsMessage(Severity.Warning, "User cancelled manual entry of DUT serial identity.");                    
                    return false;
                }
            }				

			// DUT control is optional; with it off, no controller is created and only the
			// instrument config is written.
			if (mt8852b.MT8852BConfig.DUTControlData.DUT_Support.Val_Eut_Control)
			{
				this.InitialiseDUTController();
				// InitialiseDUTController swallows construction errors and leaves the field null,
				// so null here means creation failed and a diagnostic was already raised.
				if (dutController == null) {					
					return false;
				} else {
					object[] args = new object[] {};
					// The settings path must be set before BluetoothTaskStarted is called, so the
					// control library starts with the right settings.
					if (!dutController.DUTInterface.SetControlSettingsFilePath(mt8852b.MT8852BConfig.DUTControlData.DLL_Info.SettingsPath))
					{
                        this.DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "Unable to set settings file path.");
						return false;
					}

                    this.DiagnosticsMessage = new DiagnosticsMessage(Severity.Information, "Starting EUT Validation...");
					if (!dutController.DUTInterface.CallDLL(DUTControlInterface.FunctionIndex.BluetoothTaskStarted, ref args))
					{
                        this.DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "Unable to open DUT Interface.");
						return false;
					}
				}
			}

            // When the optimised sequence is on (and the instrument was left unreset), the config is
            // not written here and is expected to be sent with the script commands instead.
            if (!mt8852b.OptimizeCommandSequence)
            {
                CommsHelp.WriteConfig(mt8852b, config, null);
            }

			return true;
		}

		/// <summary>
		/// Gets a value indicating whether the call to Initialize can be "skipped"
		/// if the condition to run the test is not satisfied.
		/// </summary>
		/// <remarks>Typically false for measurement which configures the instrument
		/// and true for measurement that do not.</remarks>
		public bool AlwaysInitialize
		{
            // True whenever a prompt is needed, since skipping Initialize would skip asking the
            // user.
            get { return this.config.UserInputSerialId || (this.config.AddressSource == AddressSource.Manual && this.config.ManualInputBTAddress); }
		}

		/// <summary>
		/// Perform any necessary tidy up at the end of a measurement.
		/// </summary>
		/// <returns>true if finalizing succeeds.</returns>
		public bool Finalize()
		{
			// If Initialize failed before creating the controller, dutController is null here and
			// this call would throw.
			if (mt8852b.MT8852BConfig.DUTControlData.DUT_Support.Val_Eut_Control)
			{
				object[] args = new object[] {};
				this.DiagnosticsMessage = new DiagnosticsMessage(Severity.Information, "Finished EUT Validation.");
				if (!dutController.DUTInterface.CallDLL(DUTControlInterface.FunctionIndex.BluetoothTaskFinished, ref args))
				{
                    this.DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "Unable to close DUT Interface.");
				}
			}

			// Runs even when the finish call fails, so the library is always released.
			this.DestroyDUTController();
			return true;
		}

		/// <summary>
		/// Create a DUT controller.
		/// </summary>
		private void InitialiseDUTController()
		{
			// Ensure that previous is destroyed.
			if (this.dutController != null)
			{
				// Disposing first stops a second Initialize from leaving an earlier controller
				// loaded.
				this.DestroyDUTController();
			}

			try {
                this.dutController = new DUTController(DUTController.DUTType.DUT, mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Path);
			} catch {
                this.DiagnosticsMessage = new DiagnosticsMessage(Severity.Error, "Unable to create EUT Controller.");
			}
		}

		/// <summary>
		/// Destroy an existing DUT controller.
		/// </summary>
		private void DestroyDUTController()
		{
			// Ensure that previous is destroyed.
            if (this.dutController != null)
			{
				this.dutController.Dispose();                
			}

            this.dutController = null;
		}
		#endregion // IInitializeInstrument

		#region IResult

        /// <summary>
        /// Gets the device identifiers.
        /// </summary>
        /// <returns>A list of device identifiers loaded for this result.</returns>
        public Collection<string> DeviceIds
        {
            get
            {
                var ret = new Collection<string>();

                // The address is listed only when the last script run has BR or EDR tests, since
                // LE-only runs do not use it.
                if (this.mt8852b[this.mt8852b.PreviousScriptRun].HasBRorEDRTestsConfigured())
                {
                    ret.Add(this.mt8852b.BluetoothConfig.EUTBluetoothAddress);
                }

                if (this.config.UserInputSerialId)
                {
                    // Empty until the user has entered a serial in this session.
                    ret.Add(this.previousEUTSerialId);
                }

                return ret;
            }
        }

		/// <summary>
		/// Displays the result form.
		/// There will be no result form for the Bluetooth procedure.
		/// </summary>
		public void DisplayResult()
		{
		}

		/// <summary>
		/// Report Generate function.
		/// </summary>
		/// <param name="reportFolderPath">Path to the generated report.</param>
		/// <param name="failuresOnly">true to prepare only failures.</param>
		/// <returns>Absolute path to the result file or string.empty.</returns>
		public string GenerateReport(string reportFolderPath, bool failuresOnly)
		{
            return string.Empty;
		}

		/// <summary>
		/// Gets the report format.
		/// </summary>
		/// <returns>The file format used in the report.</returns>
		public ReportFormat ReportFormat
		{
			get
			{
                return Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces.ReportFormat.Xml;
			}
		}

		/// <summary>
		/// Gets the result from the description.
		/// </summary>
		public object Result
		{
			get
			{
                return null;
			}
		}

		/// <summary>
		/// Gets the result status from result.
		/// </summary>
		public ResultType Status
		{
			get
			{
                return Rendalor.SELNOVAN.CombiTest.ResultType.Undefined;
			}
		}

		/// <summary>
		/// Gets the task title.
		/// </summary>
		public string Title
		{
			get
			{
				return string.Empty;
			}
		}
		#endregion // IResult

		#region IDiagnostics

		/// <summary>
		/// Gets the diagnostic message.
		/// </summary>
		public DiagnosticsMessage DiagnosticsMessage
		{
			get
			{
				return this.diagMessage;
			}

			protected set
			{
				this.diagMessage = value;
				// Every assignment raises MessageUpdated, even when the same message is set again.
				this.OnDiagMessageUpdated();
			}
		}

		/// <summary>
		/// Raises the DiagMessageUpdated event.
		/// </summary>
		private void OnDiagMessageUpdated()
		{
			EventHandler handler = this.MessageUpdated;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets the last diagnostic log message.
		/// </summary>
		public DiagnosticsMessage LastLogMessage
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Gets the last diagnostic message.
		/// </summary>
		public DiagnosticsMessage LastMessage
		{
			get
			{
				return this.diagMessage;
			}
		}

		/// <summary>
		/// Occurs only with a diagnostic log message is updated.
		/// </summary>
		public event EventHandler LogMessageUpdated;

		/// <summary>
		/// Occurs when a diagnostic message is updated.
		/// </summary>
		public event EventHandler MessageUpdated;
		#endregion // IDiagnostics

		#region IValidate

		/// <summary>
		/// Validates the plugin.
		/// </summary>
		/// <returns>Success or failure of validation.</returns>
		public bool Validate()
		{
			bool valid = false;
			if (mt8852b.MT8852BConfig != null)
			{
                // Settings are reloaded on each validation so the checks below see the current
                // package list.
                this.mt8852b.MT8852BConfig.DUTControlSettingsStore.LoadSettings();

                // Handle no DUT control.
                if (!this.mt8852b.MT8852BConfig.DUTControlData.DUT_Support.Val_Eut_Control)
                {
                    valid = true;
                }
                else if (string.IsNullOrEmpty(this.mt8852b.MT8852BConfig.DUTControlData.DLL_Information.Description))
                {
                    // The format argument is not used because the message has no placeholder.
                    validationMessage = string.Format("Validation is not supported as EUT control is enabled and no EUT is selected.",
                        this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                } 
                else if (this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description.Contains("No EUT Control"))
                {
                    validationMessage = string.Format("Validation is not supported as EUT control is enabled and no EUT is selected.",
                        this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                }
                // Handle an invalid DLL.
                else if (!this.mt8852b.MT8852BConfig.DUTControlData.DLL_Information.IsValid)
				{
                    validationMessage = string.Format("Validation is not supported as EUT control is enabled and the EUT Control Package '{0}' is not valid.",
                        this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
				}
                // Handle DLL not in package list.
                else if (this.mt8852b.MT8852BConfig.DUTControlSettingsStore.SearchForDUTControlDLL(this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info) == -1)
                {
                    validationMessage = string.Format("Validation is not supported as EUT control is enabled and the EUT Control Package '{0}' is not registered.",
                        this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
				}
				else
				{
					valid = true;
				}
			}

			// False is also returned when MT8852BConfig is null; validationMessage is then left
			// unchanged.
			return valid;
		}

		/// <summary>
		/// Gets the Validation Message.
		/// </summary>
		public string ValidationMessage
		{
			get
			{
				return validationMessage;
			}
		}
		#endregion // IValidate
	}
}
