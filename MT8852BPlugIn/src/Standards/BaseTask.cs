/*
 * Adapts one test object to the host's task interfaces so the host can configure, run and report
 * it. The test is held by reference: SetConfig replaces it, SetDefault resets it, and ShowConfig
 * edits a test in a modal TConfigForm. Execute clears the test's results. When both the
 * instrument's option status and its firmware allow the test, it sends each results query the test
 * supplies and passes every reply back to the test for parsing. The task status is then set from
 * the test's overall result, and progress messages are reported through ProgressMessage and its
 * event.
 */
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using Rendalor.SELNOVAN.CombiTest.Task;
using MT8852BPlugIn.Standards.EnhancedDataRate;
using MT8852BPlugIn.Standards.LowEnergy.Sensitivity.MaxPower;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace MT8852BPlugIn.Standards
{
    [Serializable]
    public class BaseTask<TTest, TConfigForm> : IBaseTask where TTest : class, IBaseTest where TConfigForm : ITestConfigForm<TTest>, new()
    {
        /// <summary>
        /// Typed as the interface, but SetConfig and ShowConfig only accept a TTest.
        /// </summary>
        private IBaseTest test;
        private MT8852B mt8852b;
        /// <summary>
        /// Written only by Execute and exposed through IProgress.Status.
        /// </summary>
        private StatusType status;
        private string progressMessage;

        public BaseTask(IBaseTest test, MT8852B mt8852b)
        {
            this.mt8852b = mt8852b;
            this.test = test;
            // The supplied test is re-initialised here, so any settings it carried when passed in
            // are replaced.
            this.test.Initialise();
        }

        public IBaseTest Test
        {
            get
            {
                return this.test;
            }
        }

        #region ITask members
        /// <summary>
        /// Returns false and keeps the current test when value is null or not a TTest; otherwise
        /// the task holds the given object itself.
        /// </summary>
        public bool SetConfig(object value)
        {
            TTest test = value as TTest;

            if (test == null)
            {
                return false;
            }

            this.test = test;

            return true;
        }

        public object SetConfigRef(object value, int configRef)
        {
            return this.test;
        }

        public object SetDefault()
        {
            // Re-initialises the held test in place and returns that same object.
            this.test.Initialise();
            return this.test;
        }

        /// <summary>
        /// The form edits the test passed in. Unless that is the held object, the changes reach
        /// this task only through SetConfig. Returns the test on OK, and null on cancel or when
        /// value is not a TTest.
        /// </summary>
        public object ShowConfig(object value)
        {
            TTest test = value as TTest;

            if (test == null)
            {
                return null;
            }

            TConfigForm form = new TConfigForm();
            form.SetTest(test);

            // ShowDialog blocks until the form is closed.
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return test;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads and writes Enabled on the held test, so it follows whichever test SetConfig last
        /// installed.
        /// </summary>
        public bool Enable
        {
            get
            {
                return this.test.Enabled;
            }
            set
            {
                this.test.Enabled = value;
            }
        }

        /// <summary>
        /// Abort this test.
        /// </summary>
        public void Abort()
        {
        }

        /// <summary>
        /// Clean up this test
        /// </summary>
        public void CleanUp()
        {
        }

        /// <summary>
        /// Execute this task
        /// </summary>
        /// <param name="referenceId">The reference ID.</param>
        /// <returns>Flag whether execution was successful.</returns>
        public bool Execute(int referenceId)
        {
            // Setting ProgressMessage raises ProgressMessageUpdated before any instrument traffic.
            this.ProgressMessage = "Reading results for " + this.test.AbrivatedTestName.FullSpecificationName() + " test...";
            // Results are cleared first so that a skipped run does not report results from an
            // earlier run.
            this.test.ClearResults();

            // If either check fails, no query is sent, and the status below comes from the cleared
            // test's OverallStatus.
            if (this.mt8852b.OptionStatus.StandardSupported(this.test.AbrivatedTestName.GetStandardType()) && this.mt8852b.FirmwareVersionSupportsTest(this.test))
            {
                IEnumerable<string> cmds = this.test.GetAllHopStagesResultsCommands();
                foreach (string cmd in cmds)
                {
                    // Each command is a blocking query, and replies are parsed in the order the
                    // command sequence yields them.
                    string commandResult = this.mt8852b.CommsInterface.Query(cmd).Trim();

                    if (string.IsNullOrEmpty(commandResult))
                    {
                        // An empty reply throws before the status is updated, so status keeps its
                        // value from the previous Execute.
                        throw new InvalidOperationException(cmd + " request returned invalid string of 0 characters.");
                    }

                    this.test.ParseAndAddResult(commandResult);
                }
            }

            // Only Fail maps to Failed; every other overall result counts as Completed.
            if (this.test.OverallStatus == Rendalor.SELNOVAN.CombiTest.ResultType.Fail)
            {
                this.status = StatusType.Failed;
            }
            else
            {
                this.status = StatusType.Completed;
            }

            return true;
        }

        /// <summary>
        /// Pause this task
        /// </summary>
        /// <returns>Flag whether operation was successful.</returns>
        public bool Pause()
        {
            return true;
        }

        /// <summary>
        /// Resume this task
        /// </summary>
        /// <returns>Flag whether operation was successful.</returns>
        public bool Resume()
        {
            return true;
        }

        private StatusType Status
        {
            get { return this.status; }
        }

        /// <summary>
        /// Stop this task
        /// </summary>
        public void StopRequest()
        {
        }

        public Collection<string> DeviceIds
        {
            get
            {
                return new Collection<string>();
            }
        }

        public void DisplayResult()
        {
        }

        public string GenerateReport(string reportFolderPath, bool failuresOnly)
        {
            return string.Empty;
        }

        public ReportFormat ReportFormat
        {
            get { return ReportFormat.Csv; }
        }

        public object Result
        {
            get { return null; }
        }

        /// <summary>
        /// Explicit implementation: this result status comes from the test, while IProgress.Status
        /// comes from the field set by Execute.
        /// </summary>
        Rendalor.SELNOVAN.CombiTest.ResultType IResultData.Status
        {
            get { return test.OverallStatus; }
        }

        public string Title
        {
            get { return string.Empty; }
        }
        #endregion

        #region IProgress members

        public event EventHandler ExecutionStatusUpdated;

        public int Progress
        {
            // Fixed at 100 whatever the execution state.
            get { return 100; }
        }
        
        public string ProgressMessage
        {
            get
            {
                return this.progressMessage;
            }
            // The private setter means only this task changes the message, and every change raises
            // ProgressMessageUpdated.
            private set
            {
                this.progressMessage = value;
                this.OnProgressMessageUpdated();
            }
        }

        public event EventHandler ProgressMessageUpdated;

        public event EventHandler ProgressUpdated;

        Rendalor.SELNOVAN.CombiTest.Task.StatusType IProgress.Status
        {
            get { return this.status; }
        }

        private void OnProgressMessageUpdated()
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot make the call hit null.
            EventHandler pmu = ProgressMessageUpdated;

            if (pmu != null)
            {
                pmu(this, EventArgs.Empty);
            }
        }

        #endregion        
    }
}
