namespace MT8852BPlugIn.Standards.BasicRate.PowerControl
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using MT8852BPlugIn.UIControls;

    /// <summary>
    /// The configuration form for the test.
    /// </summary>
    public partial class ConfigForm : FreqForm, ITestConfigForm<PCTest>
    {
        /// <summary>
        /// The test the form is editing.
        /// </summary>
        private PCTest test;

        /// <summary>
        /// Initializes a new instance of the ConfigForm class.
        /// </summary>
        public ConfigForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets the config form up with the specified test.
        /// </summary>
        /// <param name="test">The test to be configured.</param>
        public void SetTest(PCTest test)
        {
            // The field must be set before Initialize and WriteConfig, which both read the test
            // through it.
            this.test = test;

            base.Initialize(test, this.tabControl, this.config, this.limits);

            // Controls are filled only after the base has wired the tab pages, so the frequency
            // tab page can write its own settings.
            this.WriteConfig();
            this.Text = this.test.AbrivatedTestName.FullSpecificationName();
            this.SetLockStatus(this.test);
        }

        /// <summary>
        /// Shows the form as a modal dialog.
        /// </summary>
        /// <returns>The dialog result.</returns>
        DialogResult ITestConfigForm<PCTest>.ShowDialog()
        {
            return this.ShowDialog();
        }

        /// <summary>
        /// Writes the test config and limits to the appropriate controls.
        /// </summary>
        private void WriteConfig()
        {
            this.freqTabPage.WriteConfig();
            // Setting the test type choice can raise SelectedIndexChanged, which forwards the type
            // to the frequency tab page.
            this.testTypeComboBox.SetChoice(
                                  this.test.Config.TestType);
            // Off and Longest are passed along with the packet type, so the combo box can offer
            // them besides the ordinary packet types.
            this.basicRatePacketTypeComboBox.SetChoice(
                                      this.test.Config.PacketType,
                                      PacketType.Off,
                                      PacketType.Longest);
            this.packetsPerStepTextBox.SetNumber(
                                         this.toolTip,
                                         this.test.Config.PacketsPerStep);
            this.numberOfCyclesTextBox.SetNumber(
                                          this.toolTip,
                                          this.test.Config.NumberOfCycles);
            this.minTestPowerTextBox.SetNumber(
                                      this.toolTip,
                                      this.test.Config.MinimumTestPower);
            this.measDelayTextBox.SetNumber(
                                      this.toolTip,
                                      this.test.Config.MeasurementDelay);

            this.maxStepTextBox.SetNumber(
                                    this.toolTip,
                                    this.test.Limits.MaximumPowerStep);
            this.minStepTextBox.SetNumber(
                                    this.toolTip,
                                    this.test.Limits.MinimumPowerStep);
        }

        /// <summary>
        /// Writes from the config form to the test.
        /// </summary>
        /// <returns>True if successful.</returns>
        private bool ReadConfig()
        {
            bool ok = true;

            try
            {
                // Each Parse stores into the test as it goes, so a failure part way leaves earlier
                // fields already changed.
                this.test.Config.NumberOfCycles.Parse(this.numberOfCyclesTextBox.Text);
                this.test.Config.MinimumTestPower.Parse(this.minTestPowerTextBox.Text);
                this.test.Config.PacketsPerStep.Parse(this.packetsPerStepTextBox.Text);
                this.test.Config.MeasurementDelay.Parse(this.measDelayTextBox.Text);
                this.test.Config.TestType = this.testTypeComboBox.Choice;
                this.test.Config.PacketType = this.basicRatePacketTypeComboBox.Choice;
            }
            catch (ArgumentOutOfRangeException)
            {
                ok = false;
            }
            catch (FormatException)
            {
                ok = false;
            }
            catch (OverflowException)
            {
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Writes from the limits form to the test.
        /// </summary>
        /// <returns>True iff successful.</returns>
        private bool ReadLimits()
        {
            bool ok = true;

            try
            {
                this.test.Limits.MaximumPowerStep.Parse(this.maxStepTextBox.Text);
                this.test.Limits.MinimumPowerStep.Parse(this.minStepTextBox.Text);
            }
            catch (ArgumentOutOfRangeException)
            {
                ok = false;
            }
            catch (FormatException)
            {
                ok = false;
            }
            catch (OverflowException)
            {
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Triggered by a click on the ok button.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Configuration, limits and channels are checked in turn and the first failure stops
            // the rest, so later tabs stay unread.
            if (!this.ReadConfig())
            {
                MessageBox.Show("Invalid Configuration");
                return;
            }

            if (!this.ReadLimits())
            {
                MessageBox.Show("Invalid Limits");
                return;
            }

            if (!this.freqTabPage.ReadChannels())
            {
                MessageBox.Show("Invalid Frequency");
                return;
            }

            // Setting DialogResult closes the modal dialog only once every read has succeeded.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Triggered by a click on the default button.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event.</param>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            // Initialise resets the test itself, not just the controls, so Cancel afterwards keeps
            // the defaults.
            this.test.Initialise();
            this.WriteConfig();
        }

        /// <summary>
        /// Passes the selected test type on to the frequency tab page.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event.</param>
        private void testTypeComboBox_SelectedIndexChanged(
            object sender, EventArgs e)
        {
            // The display text with its spaces removed must match a TestType name exactly, or
            // Enum.Parse throws.
            TestType type = (TestType)Enum.Parse(
                                                 typeof(TestType),
                                                 this.testTypeComboBox.Text.Replace(
                                                                                    " ",
                                                                                    string.Empty));
            this.freqTabPage.SetTestType(type);
        }
    }
}
