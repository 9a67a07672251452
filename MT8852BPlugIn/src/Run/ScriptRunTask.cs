/*
 * Runs one stored script on an MT8852B instrument and reports its status, progress and messages
 * through CombiTest events. Execute selects the script, and RunScript clears old error and event
 * state and sends RUN. It then waits for a connection to the EUT when one is needed, and polls the
 * instrument with TestSrq every 250 ms until the script ends, an error bit is set, a stop is
 * requested or a failure stops the run. The Status, Progress and DiagnosticsMessage setters each
 * raise their matching event, so every UserMessage also updates ProgressMessage. Abort and
 * StopRequest set the shared quit flag that every wait loop checks, and Abort then blocks until
 * the finally block in Execute sets ScriptComplete.
 */
using System;
using System.Threading;
using System.Linq;
using System.Diagnostics;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using Rendalor.SELNOVAN.CombiTest.Task;
using Rendalor.SELNOVAN.CombiTest.Diagnostics;
using MT8852BPlugIn.GPIBComms;

namespace MT8852BPlugIn.Run
{
    /// <summary>
    /// Implements the CombiTest IExecute and IProgress interfaces to run and monitor MT8852B script execution
    /// </summary>
    [Serializable]
    class ScriptRunTask : IExecute, IProgress, IDiagnostics
    {
        #region Fields

        /// <summary>
        /// Zero-based script index. It indexes the instrument's script collection and is sent to
        /// the instrument as one higher through DisplayedScriptNumber.
        /// </summary>
        private int scriptNumber;
        /// <summary>
        /// Not serialized, so it is null after deserialization until ConfigureStartOfTest creates a
        /// new one at the start of Execute.
        /// </summary>
        [NonSerialized]
        private Stopwatch scriptRunningStopWatch;
        private MT8852B mt8852b;
        /// <summary>
        /// Starts true so that an Abort before any Execute returns after a single 250 ms sleep
        /// instead of waiting.
        /// </summary>
        private bool scriptComplete = true;
        /// <summary>
        /// Set by Abort and StopRequest and cleared at the start of Execute. Each wait loop checks
        /// it to stop polling.
        /// </summary>
        private bool quit;
        private StatusType status;
        private int progress;
        private String progressMessage;
        private DiagnosticsMessage diagnosticsMessage;

        #endregion
        #region Constructors

        public ScriptRunTask(MT8852B mt8852b, int scriptNumber)
        {
            this.mt8852b = mt8852b;
            this.scriptNumber = scriptNumber;
        }

        #endregion
        #region Properties

        /// <summary>
        /// The number the instrument and the user see, e.g. index 0 is selected with "SCPTSEL 1"
        /// and reported as script 1.
        /// </summary>
        public int DisplayedScriptNumber
        {
            get { return scriptNumber + 1; }
        }

        public DiagnosticsMessage DiagnosticsMessage
        {
            get { return diagnosticsMessage; }
            set
            {
                diagnosticsMessage = value;
                // Copies the text into ProgressMessage, so each message raises
                // ProgressMessageUpdated before MessageUpdated.
                ProgressMessage = value.Message;
                OnDiagnosticsMessageUpdated();
            }
        }

        /// <summary>
        /// Every Write and Query in this class goes through the instrument's own comms object.
        /// </summary>
        public IBaseComms CommsInterface
        {
            get { return mt8852b.CommsInterface; }
        }

        public bool ScriptComplete
        {
            get { return scriptComplete; }
            set { scriptComplete = value; }
        }

        #endregion

        #region IExecute Methods

        /// <summary>
        /// Flags the next time that the RunScript method checks which status the thread has terminated with.
        /// </summary>
        public void Abort()
        {
            // Would normally would clean up here, when instrument is put into
            //  standby there is no option but to wait for script to finish and
            //  CommsInterface not implemented a list of outstanding commands.
            quit = true;

            // ABORT is sent only once RunScript has set Active just before RUN. Earlier than that,
            // the quit flag alone ends the wait loops.
            if (Status == StatusType.Active)
            {
                CommsInterface.Write("ABORT");
            }

            // Always sleeps at least once, then waits in 250 ms steps until the finally block in
            // Execute sets the flag back to true.
            do
            {
                Thread.Sleep(250);
            } while (ScriptComplete == false);
        }

        /// <summary>
        /// No clean up is required
        /// </summary>
        public void CleanUp()
        {
        }

        /// <summary>
        /// Executes the loaded script
        /// </summary>
        /// <returns>Returns true when complete and the status is passed</returns>
        public bool Execute(int referenceId)
        {
            bool result = true;
            // Clears a stop request left from an earlier run so that it cannot end this run at
            // once.
            quit = false;
            // Marks the run as in progress, so a concurrent Abort waits for it to finish.
            ScriptComplete = false;
            try
            {
                ConfigureStartOfTest();

                result = RunScript();

                // The elapsed time runs from script selection in ConfigureStartOfTest through the
                // post-run error checks.
                scriptRunningStopWatch.Stop();
                mt8852b.ElapsedTime = scriptRunningStopWatch.Elapsed;

                // An empty information message clears the text left in ProgressMessage.
                UserMessage(Severity.Information, string.Empty);
            }
            finally
            {
                // Abort waits for this flag, so it is set however Execute ends.
                ScriptComplete = true;
            }

            return result;            
        }

        private void UpdateProgress(int value)
        {
            // Only the upper bound is clamped. Elapsed time can pass the timeout between the loop
            // check and the percentage calculation in WaitForConnection.
            if (value > 100)
            {
                value = 100;
            }
            Progress = value;
        }

        /// <summary>
        /// Runs a script
        /// </summary>
        /// <returns></returns>
        private bool RunScript()
        {
            // Discarding the error status here means that CheckErrorStatus at the end reports only
            // errors from this run.
            CommsHelp.ErrorStatus(CommsInterface); // clear error status

            mt8852b.GetInstrumentStatus(true); // set status to no events pending

            mt8852b.CommsInterface.EnableSRQPolling(true);

            //Clear the script complete flag
            MT8852BStatus status = mt8852b.InstrumentStatus;
            // The status is read, changed and assigned back, so WaitForScriptComplete does not see
            // the ScriptComplete flag from an earlier run.
            status.ScriptComplete = false;
            mt8852b.InstrumentStatus = status;

            mt8852b.ResetSrq(); // assume script not complete before it starts
            
            // Set before RUN, so an Abort from this point on also sends ABORT to the instrument.
            Status = StatusType.Active;

            CommsInterface.Write("RUN");

            // Measures from RUN until a connection is found, or almost nothing for scripts with
            // only low energy tests, and is handed to GetConnectionTime.
            Stopwatch connectionTimer = Stopwatch.StartNew();

            //Make connection if any configured test is not a low energy test
            if (mt8852b[scriptNumber].OnlyLowEnergyTestsConfigured() || WaitForConnection())
            {
                // Timing and the script wait run only when a connection was made or not needed.
                // After a timeout or error, the status decision below uses whatever flags are then
                // set.
                connectionTimer.Stop();
                mt8852b.GetConnectionTime(connectionTimer);
                WaitForScriptComplete();
            }

            // WaitForScriptComplete already turns polling off. This call covers the path where
            // that wait was skipped.
            mt8852b.CommsInterface.EnableSRQPolling(false);

            // A stop request or an EUT failure with AbortOnFailure wins over an execution error,
            // e.g. quit with ExecutionError set gives ManualTerminated. A connection timeout with
            // no error bits and no stop reaches Complete.
            if (quit || (mt8852b.EUTFailed && mt8852b.RunSettings.AbortOnFailure))
            {
                Status = StatusType.ManualTerminated;
            }
            else if (mt8852b.EventStatus.ExecutionError)
            {
                Status = StatusType.Aborted;
            }
            else
            {
                Status = StatusType.Complete;
            }

            UserMessage(Severity.Information, "Script complete.");

            if (mt8852b.EventStatus.ExecutionError) // N.B. This checks the last read event status
            {
                UserMessage(Severity.Error, "An execution error occurred while running script " +
                    DisplayedScriptNumber + ". Please check script configuration.");
            }
            if (mt8852b.EventStatus.DeviceDependantError) // N.B. This checks the last read event status
            {
                UserMessage(Severity.Warning, "A device error occurred while running script " +
                    DisplayedScriptNumber + ". Please check script configuration is compatible with EUT.");
            }
            // This can change a Complete status to Aborted when the instrument reports an HCI
            // or DSP error after the run.
            if (!CheckErrorStatus())
            {
                // UI will not be programmatically setting running status, better to set explicitly
                Status = StatusType.Aborted;
            }

            // Only Aborted returns false. ManualTerminated and Complete both make Execute return
            // true.
            if (Status == StatusType.Aborted)
            {
                return false;
            }

            return true;
        }     
        
        /// <summary>
        /// Polls until the instrument reports that the script is not complete, which is taken as
        /// started, or until an error bit or quit ends the wait. There is no timeout, and the
        /// result tells whether the script started.
        /// </summary>
        private bool WaitForScriptStart()
        {
            bool script_started = false;

            UserMessage(Severity.Information, "Checking script status...");
            MT8852BStatus status = mt8852b.InstrumentStatus;
            script_started = !status.ScriptComplete;

            if (!script_started)
            {
                UserMessage(Severity.Information, "Waiting for script to start...");

                // TestSrq is called on each pass before the status is read again, with a 250 ms
                // pause while the script has not started.
                while (!(script_started ||
                    mt8852b.EventStatus.DeviceDependantError ||
                    mt8852b.EventStatus.ExecutionError ||
                    mt8852b.EventStatus.CommandError ||
                    quit))
                {
                    mt8852b.TestSrq();

                    status = mt8852b.InstrumentStatus;
                    if (!status.ScriptComplete)
                    {
                        script_started = true;
                    }
                    else
                    {
                        Thread.Sleep(250);
                    }
                }

                UserMessage(Severity.Information, "Script " + (script_started ? "started..." : "not started") + "...");
            }
            else
            {
                UserMessage(Severity.Information, "Script started...");
            }

            return script_started;
        }

        /// <summary>
        /// Returns true if the EUT was already connected or connects within the page timeout plus
        /// one second. It returns false on timeout, on an error bit or on quit.
        /// </summary>
        private bool WaitForConnection()
        {
            bool connected;
            double progressTime = 0;

            Stopwatch connectionWaitTimer = Stopwatch.StartNew();
            double timeout_seconds;

            connected = mt8852b.InstrumentStatus.Connected;
            if (!connected)
            {
                UserMessage(Severity.Information, "Making connection...");
                // One second of margin over the page timeout, e.g. PageTimeout 5 gives 6 s, and
                // progress shows 50 after 3 s.
                timeout_seconds = mt8852b.BluetoothConfig.PageTimeout.Value + 1;
                while (!(connected ||
                    mt8852b.EventStatus.DeviceDependantError ||
                    mt8852b.EventStatus.ExecutionError ||
                    mt8852b.EventStatus.CommandError ||
                    quit ||
                    connectionWaitTimer.Elapsed.TotalSeconds > timeout_seconds))
                {
                    mt8852b.TestSrq();

                    // Progress is the share of the timeout used so far, as a percentage.
                    progressTime = (100*connectionWaitTimer.Elapsed.TotalSeconds)/timeout_seconds;
                    UpdateProgress((int)progressTime);

                    Thread.Sleep(250);

                    // Connection is checked after the sleep, so the EUT address is read and
                    // reported once, on the pass where the connection first appears.
                    if (mt8852b.InstrumentStatus.Connected)
                    {
                        if (!connected)
                        {
                            // An empty address reply throws here. The exception leaves Execute,
                            // whose finally block still sets ScriptComplete.
                            GetEUTBTAddress();
                            UserMessage(Severity.Information, "Connection made to EUT: 0x" +
                                mt8852b.BluetoothConfig.EUTBluetoothAddress);
                        }
                        connected = true;
                    }
                }

                // Progress is forced to 100 whether the wait ended by connection, timeout, error
                // or stop.
                UpdateProgress(100);
            }
            else
            {
                UserMessage(Severity.Information, "Connection already present.");
            }

            return connected;
        }

        /// <summary>
        /// Blocks with no timeout until the instrument reports the script complete, an error bit is
        /// set, quit is set, or the EUT has failed while AbortOnFailure is on.
        /// </summary>
        private void WaitForScriptComplete()
        {
            // Progress is reset to 0 and is not updated again while the script runs.
            UpdateProgress(0);
            UserMessage(Severity.Information, "Running script " + DisplayedScriptNumber + "...");
            
            // Set before the wait, so it holds this index even when the loop ends on an error or a
            // stop.
            mt8852b.PreviousScriptRun = scriptNumber; // assume script completes successfully
            
            mt8852b.CommsInterface.EnableSRQPolling(true);
            
            while (!(mt8852b.InstrumentStatus.ScriptComplete ||
                    mt8852b.EventStatus.DeviceDependantError ||
                    mt8852b.EventStatus.ExecutionError ||
                    mt8852b.EventStatus.CommandError ||
                    quit ||
                    (mt8852b.EUTFailed && mt8852b.RunSettings.AbortOnFailure)))
            {
                mt8852b.TestSrq();
                Thread.Sleep(250);
            }

            mt8852b.CommsInterface.EnableSRQPolling(false);
        }

        /// <summary>
        /// Reads the error status once and reports each nonzero field in its own message. It
        /// returns false if any field shows an error, e.g. EutHciError 11 gives "EUT HCI error:
        /// 0xB" and a false result.
        /// </summary>
        private bool CheckErrorStatus()
        {
            bool ok = true;
            MT8852BErrorStatus errorStatus = CommsHelp.ErrorStatus(CommsInterface);
            if (errorStatus.HciCommStatus != HCICommStatus.OK ||
                errorStatus.EutHciError != 0 ||
                errorStatus.InternalHciError != 0 ||
                errorStatus.DSPStatus != 0)
            {
                if (errorStatus.HciCommStatus != HCICommStatus.OK)
                {
                    UserMessage(Severity.Error, "Error: "
                        + errorStatus.HciCommStatus.ToString().Seperate());
                }
                if (errorStatus.EutHciError != 0)
                {
                    UserMessage(Severity.Error, "EUT HCI error: 0x" +
                        errorStatus.EutHciError.ToString("X"));
                }
                if (errorStatus.InternalHciError != 0)
                {
                    UserMessage(Severity.Error, "Internal HCI error: 0x" +
                        errorStatus.InternalHciError.ToString("X") 
                        + " " + errorStatus.InternalHciErrorMessage);
                }
                if (errorStatus.DSPStatus != 0)
                {
                    UserMessage(Severity.Error, "DSP error: 0x" +
                        errorStatus.DSPStatus.ToString("X")
                        + " " + errorStatus.DSPStatusMessage);
                }
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Sets Idle, starts the run stopwatch, and selects the script by its displayed number,
        /// e.g. index 2 sends "SCPTSEL 3". It then waits for operation complete before RunScript
        /// sends RUN.
        /// </summary>
        private void ConfigureStartOfTest()
        {
            Status = StatusType.Idle;
            scriptRunningStopWatch = Stopwatch.StartNew();
            CommsInterface.Write("SCPTSEL "+DisplayedScriptNumber);
            CommsHelp.OperationComplete(CommsInterface);
        }

        /// <summary>
        /// The reply is trimmed first, so a reply of only whitespace also throws
        /// InvalidOperationException. Otherwise it replaces the stored EUT address.
        /// </summary>
        private void GetEUTBTAddress()
        {
            string eut_address = CommsInterface.Query("SYSCFG? EUTADDR").Trim();

            if (String.IsNullOrEmpty(eut_address))
            {
                throw new InvalidOperationException("SYSCFG? EUTADDR request returned invalid string of 0 characters.");
            }

            // Update to retrieved address
            mt8852b.BluetoothConfig.EUTBluetoothAddress = eut_address;
        }

        #endregion

        #region IExecute Events

        public event EventHandler ExecutionStatusUpdated;
        
        /// <summary>
        /// Not implemented due to parallel execution causing multiple threads from this assembly 
        /// with ThreadStatic variable usage.
        /// </summary>
        /// <returns>true</returns>
        public bool Pause()
        {
            // Reports success without pausing anything, so polling continues.
            return true;
        }

        /// <summary>
        /// ProgressUpdated is raised on every assignment, even when the value is unchanged.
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

        public String ProgressMessage
        {
            get { return progressMessage; }
            private set
            {
                progressMessage = value;
                OnProgressMessageUpdated();
            }
        }

        public event EventHandler ProgressMessageUpdated;

        public event EventHandler ProgressUpdated;

        /// <summary>
        /// Not implemented due to parallel execution causing multiple threads from this assembly 
        /// with ThreadStatic variable usage.
        /// </summary>
        /// <returns>true</returns>
        public bool Resume()
        {
            return true;
        }

        /// <summary>
        /// ExecutionStatusUpdated is raised on every assignment, so RunScript can raise it twice in
        /// a row, for Complete and then Aborted.
        /// </summary>
        public StatusType Status 
        {
            get { return status; }
            private set
            {
                status = value;
                OnExecutionStatusUpdated();
            }
        }

        /// <summary>
        /// Unlike Abort, this sends no ABORT and does not wait. The wait loops end at their next
        /// check, and RunScript then reports ManualTerminated.
        /// </summary>
        public void StopRequest()
        {
            quit = true;
        }

        protected void OnProgressMessageUpdated()
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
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

        private void OnExecutionStatusUpdated()
        {
            EventHandler handler = ExecutionStatusUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion

        #region IDiagnostics Methods

        /// <summary>
        /// Each call builds a new message, and the DiagnosticsMessage setter raises
        /// ProgressMessageUpdated and then MessageUpdated.
        /// </summary>
        private void UserMessage(Severity severity, String message)
        {
            DiagnosticsMessage = new DiagnosticsMessage(severity, message);
        }

        #endregion

        #region IDiagnostics Events

        public event EventHandler LogMessageUpdated;

        public DiagnosticsMessage LastLogMessage
        {
            get { return null; }
        }

        public event EventHandler MessageUpdated;

        /// <summary>
        /// Returns the same object as DiagnosticsMessage, which is null until the first
        /// UserMessage.
        /// </summary>
        public DiagnosticsMessage LastMessage
        {
            get { return DiagnosticsMessage; }
        }
        
        /// <summary>
        /// Raised after ProgressMessage has been updated, so a subscriber to either event sees the
        /// new text.
        /// </summary>
        protected void OnDiagnosticsMessageUpdated()
        {
            EventHandler handler = MessageUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion


    }
}
