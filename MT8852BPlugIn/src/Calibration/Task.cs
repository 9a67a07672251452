/*
 * Runs a chipset vendor-defined calibration on the device under test by driving an external
 * control DLL through a DUTController, while the MT8852B makes CW power and frequency
 * measurements. Initialize saves the instrument's operating mode, switches it to CW measurement
 * and creates the controller. Execute then sets the settings path, opens the interface and sends
 * start. It loops one calibration step at a time until the DLL's status leaves EXECUTING, then
 * sends stop and close. Finalize puts the saved mode back and disposes the controller, so
 * Initialize must come before both Execute and Finalize. Abort and Pause only set flags that the
 * loop reads, messages and progress are published through properties that raise events, and
 * resultStatus feeds the report and result properties.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Threading;
using Rendalor.SELNOVAN.CombiTest;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using Rendalor.SELNOVAN.CombiTest.Diagnostics;
using Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl;
using SettingsStore = MT8852BPlugIn.DutCtrl.Support.SettingsStore;
using DUT_Ctrl_DLL_Data_Struct = MT8852BPlugIn.DutCtrl.Support.DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct;

namespace MT8852BPlugIn.Calibration
{
   [Serializable()]
   internal class Task : IConfigure, IInitialize, IExecute, IDiagnostics, IProgress, IValidate, IResult, IResultData
   {
      // Config data
      private  Config                     config;
      /// <summary>
      /// Created by Initialize and disposed by Finalize; every DLL call goes through its
      /// DUTInterface, so it must be set before Execute runs.
      /// </summary>
      DUTController                       dutController;
      /// <summary>
      /// Supplies the comms interface, the DUT control configuration and the CW measurement object
      /// used for each calibration step.
      /// </summary>
      MT8852B                             mt8852b;
      // Run state
      [NonSerialized()]
      private  bool                       abort;
      [NonSerialized()]
      private  bool                       paused;
      // Last diagnostics message
      private  DiagnosticsMessage         lastLogMessage;
      private  DiagnosticsMessage         lastMessage;
      /// <summary>
      /// Last status read from the DLL; Execute inspects it after a failed calibration to choose
      /// which failure message to publish.
      /// </summary>
      private  DUTControlInterface.CustomCalStatus   customCalStatus;
      /// <summary>
      /// Text of the last status message published; PrintStatusMessage compares against it to
      /// suppress repeats.
      /// </summary>
      private  string                     customCalStatusMessage;
      // Progress
      private  int                        progress;
      private  string                     progressMessage;
      // Results
      private  Rendalor.SELNOVAN.CombiTest.ResultType   resultStatus;


      // Test control parameters
      private string                      operationalMode;



      /// <summary>
      /// Create an instance holding the given result status.
      /// </summary>
      public Task(object result) {
         // Unboxes the argument as a ResultType; a null or a value that cannot be unboxed to
         // ResultType throws here.
         resultStatus = (ResultType)result;
      }

      /// <summary>
      /// Constructor for use when executing
      /// </summary>
      public Task(Config config, MT8852B mt8852b) {
         this.config = config;
         this.mt8852b = mt8852b;
      }

      /// <summary>
      /// Returns true only when every step succeeds and the result is still PASS. Failures before
      /// calibration return at once with FATAL. A calibration failure does not return early, so
      /// stop and close are still sent before false is returned.
      /// </summary>
      public bool Execute(int referenceId) {
         // Empty parameter array passed by reference for DLL functions that take no arguments.
         object[] optional = { };

         // Reset at the start so a previous run's result or abort request does not carry into this
         // one.
         resultStatus = ResultType.PASS;
         abort = false;

         if (dutController.DUTInterface.SetControlSettingsFilePath(mt8852b.MT8852BConfig.DUTControlData.DLL_Info.SettingsPath) == false) {
            LastMessage = new DiagnosticsMessage(Severity.Error, "Unable to set settings file path.");
            resultStatus = ResultType.FATAL;
            return false;
         }

         LastMessage = new DiagnosticsMessage(Severity.Informational, "Starting EUT Calibration...");

         if (dutController.DUTInterface.CallDLL(DUTControlInterface.FunctionIndex.E_OPEN_EUT_INTERFACE, ref optional) == false) {
            LastMessage = new DiagnosticsMessage(Severity.Error, "Unable to open DUT Interface.");
            resultStatus = ResultType.FATAL;
            return false;
         }

         if (dutController.DUTInterface.CallDLL(DUTControlInterface.FunctionIndex.E_START, ref optional) == false) {
            LastMessage = new DiagnosticsMessage(Severity.Informational, "Unable to send start command to EUT Controller.");
            resultStatus = ResultType.FATAL;
            return false;
         }

         // An unsuccessful completion or an abort gives ABORTED, and an error gives EXECUTION
         // FAILED. Any other status, such as a failed status read that was already logged, adds no
         // message here but still marks the run FATAL.
         if (ExecuteCustomCal() == false) {
            if (customCalStatus == DUTControlInterface.CustomCalStatus.COMPLETE_UNSUCCESSFULLY || abort == true) {
               LastMessage = new DiagnosticsMessage(Severity.Error, "Calibration:  ABORTED");
            }
            else if (customCalStatus == DUTControlInterface.CustomCalStatus.COMPLETE_ERROR) {
               LastMessage = new DiagnosticsMessage(Severity.Error, "Calibration:  EXECUTION FAILED");
            }
            resultStatus = ResultType.FATAL;
         }

         if (dutController.DUTInterface.CallDLL(DUTControlInterface.FunctionIndex.E_STOP, ref optional) == false) {
            LastMessage = new DiagnosticsMessage(Severity.Informational, "Unable to send stop command to EUT Controller.");
            resultStatus = ResultType.FATAL;
            return false;
         }

         if (dutController.DUTInterface.CallDLL(DUTControlInterface.FunctionIndex.E_CLOSE_EUT_INTERFACE, ref optional) == false) {
            LastMessage = new DiagnosticsMessage(Severity.Error, "Unable to close EUT Interface.");
            resultStatus = ResultType.FATAL;
            return false;
         }

         // Only a run whose status stayed PASS through calibration, stop and close reports
         // success.
         if (resultStatus == ResultType.PASS) {
           LastMessage = new DiagnosticsMessage(Severity.Informational, "Finished EUT Calibration.");
           return true;
         }
         return false ;
      }

      // ----------------
      //  execute cal
      // ----------------
      private bool ExecuteCustomCal()
      {
         // Seeding EXECUTING lets the loop start, and clearing the text makes the first non-empty
         // status message from the DLL always get published.
         customCalStatus = DUTControlInterface.CustomCalStatus.EXECUTING;
         customCalStatusMessage = String.Empty;

         // Each pass polls the status and then runs one step. The loop ends on abort, a failed
         // status read, a status other than EXECUTING, or a failed step.
         while (abort == false) {
            // While paused, each pass is only delayed by 50 ms before the status poll.
            if (paused == true) {
               Thread.Sleep(50);
            }

            if (GetCustomCalStatus(ref customCalStatus) == false || customCalStatus != DUTControlInterface.CustomCalStatus.EXECUTING) {
               break;
            }

            if (RunCalCommand() == false) {
               break;
            }
         }

         // A final read makes the return value reflect the DLL's state after the loop ended, for
         // example after an abort; if this read fails the last stored status is used.
         GetCustomCalStatus(ref customCalStatus);

         return (customCalStatus == DUTControlInterface.CustomCalStatus.COMPLETE_SUCCESSFULLY);
      }

      /// <summary>
      /// One calibration step: asks the DLL what to do, configures the CW measurement, measures,
      /// and returns the reading to the DLL. False at any stage stops the loop.
      /// </summary>
      private bool RunCalCommand() {
         float result = 0.0F;

         // Four one-element arrays act as output slots for type, channel, gain index and power;
         // their element types must match the casts below.
         Object[] optional = { new UInt64[1], new int[1], new UInt64[1], new float[1] };
         if (dutController.DUTInterface.CallDLL(DUTControlInterface.FunctionIndex.E_REQUEST_CAL_PARAMETERS, ref optional) == false) {
            return false;
         }

         UInt64 type = ((UInt64[])(optional[0]))[0];
         int channel = ((Int32[])(optional[1]))[0];
         UInt64 gainIndex = ((UInt64[])(optional[2]))[0];
         float power = ((float[])(optional[3]))[0];

         // The requested channel, gain index and power are applied before the measurement is
         // taken.
         mt8852b.CWMeas.SetConfig(channel, gainIndex, power);

         // For type 0 no measurement happens and result stays 0.0.
         if (PerformCalMethod(ref result, type) == false) {
            return false;
         }

         if (SendBackCalResult(result, type) == false) {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Nothing is sent when the DLL info is not valid or for type 0, which only waits. In that
      /// case it returns true so the loop goes on.
      /// </summary>
      private bool SendBackCalResult(float measResult, UInt64 calType) {
         if (mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Valid && calType != 0) {
            Object[] optional = { measResult };
            if (dutController.DUTInterface.CallDLL(DUTControlInterface.FunctionIndex.E_SEND_CAL_RESULT, ref optional) == false) {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Type 0 waits 50 ms and succeeds, 1 reads power and 2 reads frequency. Any other value
      /// throws ArgumentException, which is not caught here and leaves ExecuteCustomCal and
      /// Execute.
      /// </summary>
      private bool PerformCalMethod(ref float measResult, UInt64 calType) {
         bool status = false;

         switch (calType) {
            case 0 :
               Thread.Sleep(50);
               status = true;
               break;

            case 1:
               status = mt8852b.CWMeas.ReadPower(out measResult);
               break;

            case 2:
               status = mt8852b.CWMeas.ReadFrequency(out measResult);
               break;

            default :
               throw new ArgumentException(String.Format("Received unknown calibration command: {0}", calType.ToString()));
         }
         return status;
      }


      private bool GetCustomCalStatus(ref DUTControlInterface.CustomCalStatus calStatus) {
         string calStatusMessage = "";

         // Slot 0 receives the status code as an Int32, and slot 1 a 51-byte buffer for the status
         // text.
         Object[] optional = new Object[2];
         optional[0] = new Int32[1];
         optional[1] = new Byte[51];

         if (dutController.DUTInterface.CallDLL(DUTControlInterface.FunctionIndex.E_REQ_STATUS_AND_MESSAGE, ref optional) == false) {
            LastMessage = new DiagnosticsMessage(Severity.Error, "Unable to obtain calibration status.");
            return false;
         }

         if (GetStatusAndMessage(optional, ref calStatus, ref calStatusMessage) == false) {
            return false;
         }

         // Also stored in the field, so customCalStatus tracks the last successful read even when
         // a local variable is passed in.
         customCalStatus = calStatus;

         PrintStatusMessage(calStatus, calStatusMessage);

         return true;
      }

      /// <summary>
      /// Publishes only when the text changes. For example, the same "Measuring" text on three
      /// polls produces a single message.
      /// </summary>
      private void PrintStatusMessage(DUTControlInterface.CustomCalStatus calStatus, string calStatusMessage) {
         if (!customCalStatusMessage.Equals(calStatusMessage)) {
            customCalStatusMessage = calStatusMessage;
            LastMessage = new DiagnosticsMessage(Severity.Informational, calStatusMessage);
         }
      }

      bool GetStatusAndMessage(object[] calStatusParams, ref DUTControlInterface.CustomCalStatus calStatus, ref string calStatusMessage) {
         try {
            // The integer is cast straight to the enum, so a code outside the defined values
            // passes through without an error.
            calStatus = (DUTControlInterface.CustomCalStatus)((int[])calStatusParams[0])[0];
            // Decodes the buffer as ASCII and trims NUL characters from both ends, so text padded
            // with zero bytes to 51 comes back at its own length.
            calStatusMessage = System.Text.Encoding.ASCII.GetString((byte[])calStatusParams[1]).Trim('\0');
         }
         catch (InvalidCastException ice) {
            LastMessage = new DiagnosticsMessage(Severity.Error, String.Format("Parameter casting invalid: {0}", ice.ToString()));
            return false;
         }

         return true;
      }

      #region IExecute Members

      public void CleanUp() {
      }

      /// <summary>
      /// Read by the loop at the start of its next pass, so a step already in progress finishes
      /// first.
      /// </summary>
      public void Abort() {
         abort = true;
      }

      /// <summary>
      /// Sets a flag for the calibration loop and always reports success; Resume clears it.
      /// </summary>
      public bool Pause() {
         paused = true;
         return true;
      }

      public bool Resume() {
         paused = false;
         return true;
      }

      public void StopRequest() {
      }

      #endregion

      #region IDiagnostics Members

      /// <summary>
      /// Each assignment raises LogMessageUpdated synchronously on the caller's thread, even when
      /// the same message is set again.
      /// </summary>
      public DiagnosticsMessage LastLogMessage {
         get {
            return lastLogMessage;
         }
         set {
            lastLogMessage = value;
            OnLogMessageUpdated();
         }
      }

      private void OnLogMessageUpdated() {
         if (LogMessageUpdated != null) {
            LogMessageUpdated(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Every failure and status text in this class is published through this setter, which raises
      /// MessageUpdated synchronously.
      /// </summary>
      public DiagnosticsMessage LastMessage {
         get {
            return lastMessage;
         }
         set {
            lastMessage = value;
            OnMessageUpdated();
         }
      }

      private void OnMessageUpdated() {
         if (MessageUpdated != null) {
            MessageUpdated(this, EventArgs.Empty);
         }
      }

      public event EventHandler LogMessageUpdated;

      public event EventHandler MessageUpdated;

      public event EventHandler ExecutionStatusUpdated;

      #endregion

      #region IProgress Members

      /// <summary>
      /// Setting raises ProgressUpdated synchronously on the caller's thread.
      /// </summary>
      public int Progress {
         get {
            return progress;
         }
         set {
            progress = value;
            OnProgressUpdated();
         }
      }

      private void OnProgressUpdated() {
         if (ProgressUpdated != null) {
            ProgressUpdated(this, EventArgs.Empty);
         }
      }

      private void RaiseEvent(EventHandler eventHandler) {
         if (eventHandler != null) {
            eventHandler(this, EventArgs.Empty);
         }
      }

      public string ProgressMessage {
         get {
            return progressMessage;
         }
         set {
            progressMessage = value;
            OnProgressMessageUpdated();
         }
      }

      private void OnProgressMessageUpdated() {
         if (ProgressMessageUpdated != null) {
            ProgressMessageUpdated(this, EventArgs.Empty);
         }
      }

      public event EventHandler ProgressMessageUpdated;

      public event EventHandler ProgressUpdated;

      #endregion

      #region ITask Members
      public Rendalor.SELNOVAN.CombiTest.Task.StatusType Status
      {
          get
          {
              return Rendalor.SELNOVAN.CombiTest.Task.StatusType.Ready;
          }
      }
      #endregion

      #region IInitialize Members

      public bool AlwaysInitialize {
         get {
            return false;
         }
      }

      /// <summary>
      /// Restores the mode that Initialize saved when the query returned text. It then disposes the
      /// controller unconditionally, so it must follow an Initialize that created one.
      /// </summary>
      public bool Finalize() {
         if (String.IsNullOrEmpty(operationalMode) == false) {
            mt8852b.CommsInterface.Write(operationalMode);
         }
         DestroyDUTController();
         return true;
      }

      /// <summary>
      /// The instrument is switched to CW measurement before the controller is created. Returns
      /// true only when the controller was created; a creation failure has already been published
      /// as a message.
      /// </summary>
      public bool Initialize(RunSettings settings) {
         InitialiseMT8852B();
         InitialiseDUTController();
         CommsHelp.OperationComplete(mt8852b.CommsInterface);

         return (dutController != null);
      }

      private void InitialiseMT8852B() {
         // Saves the current operational mode so Finalize can restore it after calibration.
         operationalMode = mt8852b.CommsInterface.Query("OPMD?");
         mt8852b.CommsInterface.Write("OPMD CWMEAS");
      }

      /// <summary>
      /// Any existing controller is disposed first, so calling Initialize again does not leave an
      /// earlier DLL instance alive.
      /// </summary>
      private void InitialiseDUTController() {
         if (dutController != null) {
            DestroyDUTController();
         }

         try {
            dutController = new DUTController(DUTController.DUTType.DUT, mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Path);
         }
         catch {
            LastMessage = new DiagnosticsMessage(Severity.Error, "Unable to create EUT Controller.");
         }
      }

      private void DestroyDUTController() {
         dutController.Dispose();
         dutController = null;
      }

      #endregion

      #region IConfigure Members

      /// <summary>
      /// Rejects null or anything that is not a Config with false, leaving the stored config
      /// unchanged.
      /// </summary>
      public bool SetConfig(object value) {
         Config newConfig = value as Config;

         if (newConfig == null) {
            return false;
         }
         config = newConfig;
         return true;
      }

      /// <summary>
      /// Ignores both arguments and returns the current config.
      /// </summary>
      public object SetConfigRef(object value,
                                 int configRef) {
         return config;
      }

      /// <summary>
      /// Reloads the DUT control data from the settings store into the existing config object,
      /// which must not be null.
      /// </summary>
      public object SetDefault() {
         config.Initialise();
         return config;
      }

      /// <summary>
      /// The dialog works on the passed object. It is stored only when the dialog returns OK;
      /// otherwise the earlier config is returned.
      /// </summary>
      public object ShowConfig(object value) {
         Config configuration = value as Config;

         if (configuration == null) {
            return null;
         }
         if (ConfigForm.ShowConfig(configuration) == DialogResult.OK) {
            config = configuration;
         }
         return config;
      }

      public bool Enable {
         get {
            return true;
         }
         set {
         }
      }

      #endregion

      #region IValidate Members

      /// <summary>
      /// Settings are reloaded first so the registration check sees the current store. The checks
      /// run in order and the first failure sets the message. A null configuration returns false
      /// without changing the message.
      /// </summary>
      public bool Validate() {
         bool ok = false;

         if (mt8852b.MT8852BConfig != null) {
            // We don't have to validate the SUT control settings, only that a valid DLL has been selected.
            mt8852b.MT8852BConfig.DUTControlSettingsStore.LoadSettings();

            if (
               string.IsNullOrEmpty(mt8852b.MT8852BConfig.DUTControlData.DLL_Information.Description))
            {
               validationMessage = String.Format( "Calibration is not supported as no EUT is selected.", 
                  mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
            }
           else if (mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description.Contains("No EUT Control")) {
               validationMessage = String.Format("Calibration is not supported as no EUT is selected.",
                  mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
            }
            else if (mt8852b.MT8852BConfig.DUTControlData.DLL_Information.IsValid == false) {
               validationMessage = String.Format("The EUT Control Package '{0}' is not valid.",
                  mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
            }
            else if (mt8852b.MT8852BConfig.DUTControlSettingsStore.SearchForDUTControlDLL(mt8852b.MT8852BConfig.DUTControlData.DLL_Info) == -1) {
               validationMessage = String.Format("The EUT Control Package '{0}' is not registered.",
                  mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
            }
            else if (mt8852b.MT8852BConfig.DUTControlData.DUT_Support.Cal_Vendor_Specific == false) {
               validationMessage = String.Format("The EUT Control Package '{0}' does not support vendor specific calibration.",
                  mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
            }
            else {
               ok = true;
            }
         }
         return ok;
      }

      public string ValidationMessage {
         get {
            return validationMessage;
         }
      }

      #endregion

      #region IResult Members
      public void DisplayResult()
      {
      } 

      /// <summary>
      /// The report shows the stored result: PASS, or what the calibration ended with.
      /// </summary>
      public string GenerateReport(string reportFolderPath,
                                   bool failuresOnly) {
         // Builds the same single-row HTML table whatever folder path or failuresOnly value is
         // passed.
         System.Text.StringBuilder sb = new System.Text.StringBuilder();

         sb.AppendLine("<P align=left><U><BIG><STRONG>Calibration Results</STRONG></BIG></U></P>");
         sb.AppendLine("<TABLE border=1 width='40%'>");
         sb.AppendLine("<TBODY>");
         sb.AppendLine("<TR>");
         sb.AppendLine("<TD style='TEXT-ALIGN: center; WIDTH: 30%'><FONT size=2><B><U>Task</U></B></FONT></TD>");
         sb.AppendLine("<TD style='TEXT-ALIGN: center; WIDTH: 10%'><FONT size=2><B><U>Status</U></B></FONT></TD></TR>");
         sb.AppendLine("<TR>");
         sb.AppendLine("<TD style='TEXT-ALIGN: center; WIDTH: 30%'><FONT size=2>Chipset Vendor Defined Calibration</FONT></TD>");
         // Shows PASS, or the enum name of any other result such as FATAL.
         sb.AppendLine("<TD style='TEXT-ALIGN: center; WIDTH: 10%'><FONT size=2>" + (resultStatus == ResultType.PASS ? "PASS" : resultStatus.ToString()) + "</FONT></TD></TR></TBODY></TABLE><BR></BODY></HTML>");

         return sb.ToString();
      }

      public System.Collections.ObjectModel.Collection<string> DeviceIds {
         get {
            return new System.Collections.ObjectModel.Collection<string>();
         }
      }

      public ReportFormat ReportFormat {
         get {
            return ReportFormat.CM8800_LEGACY;
         }
      }

      public object Result
      {
         get
         {
             return resultStatus;
         }
      }

      /// <summary>
      /// Explicit interface implementation exposing the same stored result as Result, but typed.
      /// </summary>
      ResultType IResultData.Status
      {
         get { return resultStatus; }
      }

      public string Title
      {
         get
         {
            return String.Empty;
         }
      }

      #endregion

      // Validation message
      string validationMessage;       // Keeps track of the task validation message.
   }
}
