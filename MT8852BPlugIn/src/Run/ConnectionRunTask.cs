using System;
using System.Linq;
using Rendalor.SELNOVAN.CombiTest.Diagnostics;
using MT8852BPlugIn.InstrSystem;
using MT8852BPlugIn.GPIBComms;

namespace MT8852BPlugIn.Run
{
    using System.Globalization;
    using System.Threading;

    using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
    using Rendalor.SELNOVAN.CombiTest.Task;

    using MT8852BPlugIn;

    [Serializable]
    class ConnectionRunTask : IExecute, IDiagnostics, IProgress
    {
        MT8852B mt8852b;
        Inquiry inquiry;

        bool scriptComplete;
        bool quit;
        bool finishedConnection = true;

        // progress vars
        private StatusType status;
        private int progress;
        private string progressMessage;
        private DiagnosticsMessage diagnosticsMessage;

        public ConnectionRunTask(MT8852B mt8852b)
        {
            this.mt8852b = mt8852b;
        }

        public DiagnosticsMessage DiagnosticsMessage
        {
            get
            {
                return diagnosticsMessage;
            }

            set
            {
                diagnosticsMessage = value;
                // Every diagnostics message also becomes the progress message, so both the
                // progress and message events fire for each one.
                ProgressMessage = value.Message;
                OnDiagnosticsMessageUpdated();
            }
        }

        public IBaseComms CommsInterface
        {
            get
            {
                return mt8852b.CommsInterface;
            }
        }

        public bool ScriptComplete
        {
            get
            {
                return scriptComplete;
            }

            set
            {
                scriptComplete = value;
            }
        }

        public void Abort()
        {
            HandleQuit();
        }

        private void HandleQuit()
        {
            // Set before stopping the inquiry so the disconnect loop and the failure reporting see
            // the quit as soon as the inquiry unwinds.
            quit = true;
            if (inquiry != null)
            {
                inquiry.Quit();
            } 

            // Blocks the caller in 250 ms steps until Execute has finished. If Execute has never
            // run, finishedConnection is still true and this returns after one step.
            WaitForConnectionToFinish();
        }

        private void WaitForConnectionToFinish()
        {
            do
            {
                Thread.Sleep(250);
            } while (!finishedConnection);
        }

        /// <summary>
        /// Passing false selects the plain disconnect message. Because it reads the shared quit
        /// flag, nothing is disconnected after an abort.
        /// </summary>
        public void CleanUp()
        {
            // attempt disconnect from EUT
            HandleDisconnect(false);
        }

        public bool Execute(int referenceId)
        {
            bool success = true;
            
            // Cleared before any instrument traffic so that a concurrent Abort waits for this run;
            // it is set again only after the disconnect and inquiry steps return.
            this.finishedConnection = false;
            try
            {
                // reset connection
                Status = StatusType.Idle;

                // The first script is selected before the status check and the inquiry, so the power
                // settings that follow apply to that script.
                mt8852b.CommsInterface.Write("SCPTSEL " + mt8852b.FirstScriptNumber);

                if (this.HandleDisconnect(true))
                {
                    success = HandleInquiry();
                }
            }
            finally
            {
                // Abort and StopRequest poll this flag, so it is set however Execute ends.
                this.finishedConnection = true;
            }

            return success;
        }

        /// <summary>
        /// Clamps at 100 so callers may report overshooting counts; values below zero pass through
        /// unchanged.
        /// </summary>
        private void UpdateProgress(int value)
        {
            if (value > 100)
            {
                value = 100;
            }
            Progress = value;
        }

        private bool HandleDisconnect(bool displayConnectionPresentMsg)
        {
            mt8852b.GetInstrumentStatus(false);    //no triggering
            MT8852BStatus status = mt8852b.InstrumentStatus;

            if (status.Connected)
            {
                mt8852b.CommsInterface.EnableSRQPolling(true);
                if (displayConnectionPresentMsg)
                {
                    UserMessage(Severity.Information, "Bluetooth connection already present, disconnecting...");
                }
                else
                {
                    UserMessage(Severity.Information, "Disconnecting from EUT...");
                }

                // Repeats the disconnect every 500 ms until the instrument reports no link;
                // TestSrq refreshes InstrumentStatus, which is why SRQ polling is enabled around
                // the loop.
                while (mt8852b.InstrumentStatus.Connected && !quit)
                {
                    mt8852b.Disconnect();
                    Thread.Sleep(500);
                    mt8852b.TestSrq();
                }

                // Polling is switched off even after a quit, so the instrument is not left in
                // polling mode.
                mt8852b.CommsInterface.EnableSRQPolling(false);

                if (!quit)
                {
                    UserMessage(Severity.Information, "Disconnected from EUT.");
                }
            }

            // continue if user has not quit
            return (!quit);
        }

        private bool HandleInquiry()
        {
            bool success=true;
            // With any other address source no search is made and the run counts as successful.
            if (mt8852b.BluetoothConfig.AddressSource == AddressSource.Inquiry)
            {
                CommsHelp.progressUpdateDel progressHandler = new CommsHelp.progressUpdateDel(UpdateProgress);

                SetFirstScriptPowerSettings(progressHandler);

                inquiry = new Inquiry(mt8852b);

                UserMessage(Severity.Information, "Performing Inquiry...");

                if (inquiry.PerformInquiry(new Inquiry.ProgressDelegate(UpdateProgress)))
                {
                    UserMessage(Severity.Information, "Found Bluetooth device: " + inquiry.SelectedEUT);
                    // Stores the chosen address in the instrument so later scripts target this
                    // device.
                    mt8852b.CommsInterface.Write("SYSCFG EUTADDR, " + inquiry.SelectedEUT.BTAddress);
                }
                else
                {
                    // A failure caused by a quit is not reported and still returns true.
                    if (!quit)
                    {
                        // A failure with exactly one response gives no message but still returns
                        // false.
                        if (inquiry.InquiryResponse.Count == 0)
                        {
                            UserMessage(Severity.Error, string.Format(CultureInfo.CurrentCulture, "Inqiury failed: No Bluetooth devices found.", inquiry.InquiryResponse.Count));
                        }
                        else if (inquiry.InquiryResponse.Count > 1)
                        {
                            UserMessage(Severity.Error, string.Format(CultureInfo.CurrentCulture, "Inqiury failed: Multiple Bluetooth devices found, but user cancelled selection.", inquiry.InquiryResponse.Count));
                        }
                        success = false;
                    }
                }
            }
            return success;
        }

        private void SetFirstScriptPowerSettings(CommsHelp.progressUpdateDel progressUpdater)
        {
            CommsHelp.SendCommands(
                mt8852b,
                mt8852b[mt8852b.FirstScriptNumber -1].PowerConfig.InstrumentSetCommands(),
                mt8852b.CommsInterface,
                progressUpdater);
        }

        private void GetEUTBTAddress()
        {
            string addr = CommsInterface.Query("SYSCFG? EUTADDR");
            addr = addr.Trim();
            // Trimming first means an answer of only whitespace is rejected as well.
            if (string.IsNullOrEmpty(addr))
            {
                throw new InvalidOperationException("SYSCFG? EUTADDR request returned invalid string of 0 characters.");
            }
            mt8852b.BluetoothConfig.EUTBluetoothAddress = addr;
        }

        /// <summary>
        /// Triggered when the ExecutionStatus is updated, such as
        /// the task ends, pauses, or resumes.  PlugInCaseControl
        /// listens and responds accordingly to the occurence of
        /// this event.
        /// </summary>
        public event EventHandler ExecutionStatusUpdated;

        /// <summary>
        /// Pausing a task is not implemented.
        /// </summary>
        /// <returns></returns>
        public bool Pause()
        {
            return true;
        }

        /// <summary>
        /// Current progress in percent (0 - 100)
        /// </summary>
        public int Progress
        {
            get
            {
                return this.progress;
            }
            private set
            {
                this.progress = value;
                this.OnProgressUpdated();
            }
        }

        /// <summary>
        /// Updates the progress message.
        /// </summary>
        public string ProgressMessage
        {
            get
            {
                return progressMessage;
            }
            private set
            {
                progressMessage = value;
                this.OnProgressMessageUpdated();
            }
        }

        /// <summary>
        /// Triggered when the progress message has been updated using ProgressMessage = "..."
        /// </summary>
        public event EventHandler ProgressMessageUpdated;

        /// <summary>
        /// Triggered when the progress has been updated using Progress = #.
        /// </summary>
        public event EventHandler ProgressUpdated;

        
        /// <summary>
        /// Resuming a task is not implemented.
        /// </summary>
        /// <returns></returns>
        public bool Resume()
        {
            return true;
        }

        /// <summary>
        /// Provides the current status of this task.
        /// </summary>
        public StatusType Status
        {
            get
            {
                return this.status;
            }
            private set
            {
                this.status = value;
                this.OnExecutionStatusUpdated();
            }
        }

        /// <summary>
        /// Stops the task, the same way as Abort().
        /// </summary>
        public void StopRequest()
        {
            this.HandleQuit();
        }

        protected void OnProgressMessageUpdated()
        {
            // Copied to a local so a handler removed between the null check and the call cannot
            // cause a null invocation.
            EventHandler progressevent = this.ProgressMessageUpdated;
            if (progressevent != null)
            {
                progressevent(this, EventArgs.Empty);
            }
        }

        protected void OnProgressUpdated()
        {
            EventHandler progressevent = this.ProgressUpdated;
            if (progressevent != null)
            {
                progressevent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Updates the Execution Status.
        /// </summary>
        private void OnExecutionStatusUpdated()
        {
            EventHandler statusUpdated = this.ExecutionStatusUpdated;
            if (statusUpdated != null)
            {
                statusUpdated(this, EventArgs.Empty);
            }
        }

        private void UserMessage(Severity severity, string message)
        {
            this.DiagnosticsMessage = new DiagnosticsMessage(severity, message);
        }

        /// <summary>
        /// Provides a method to notify the GUI that a new diagnostics message
        /// has come in.  CombiTest deals with transmitting the logs to 
        /// the Diagnostic Log.
        /// </summary>
        public event EventHandler LogMessageUpdated;

        /// <summary>
        /// Not currently used.
        /// </summary>
        public DiagnosticsMessage LastLogMessage
        {
            get { return default(DiagnosticsMessage); }
        }

        /// <summary>
        /// Provides a method to notify the GUI that a new status message
        /// has come in.  In Combitest, this allows the Execution
        /// Panel status message to be updated.
        /// </summary>
        public event EventHandler MessageUpdated;

        /// <summary>
        /// Provides reference to the last diagnostics message.
        /// CombiTest uses LastMessage to update the Execution
        /// Panel's status message.
        /// </summary>
        public DiagnosticsMessage LastMessage
        {
            get
            {
                return this.DiagnosticsMessage;
            }
        }

        protected void OnDiagnosticsMessageUpdated()
        {
            EventHandler statusUpdated = this.MessageUpdated;
            if (statusUpdated != null)
            {
                statusUpdated(this, EventArgs.Empty);
            }
        }
    }
}
