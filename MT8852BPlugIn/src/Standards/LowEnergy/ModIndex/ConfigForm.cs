/*
 * Lets the user edit an LEMITest's configuration and limits in a modal dialog. SetTest stores the
 * test and copies its values into the boxes through WriteConfig. The OK handler reads them back
 * with ReadConfig, then ReadLimits, then the frequency tab's ReadChannels, and closes the dialog
 * only when all three succeed. The Default button re-initialises the test and rewrites the boxes
 * from it. WriteConfig and both handlers dereference the stored test, so SetTest has to run before
 * the dialog is shown.
 */
using System;
using System.Windows.Forms;

namespace MT8852BPlugIn.Standards.LowEnergy.ModIndex
{
    public partial class ConfigForm : FreqForm, ITestConfigForm<LEMITest>
    {
        #region Private Fields

        /// <summary>
        /// The test being edited, assigned only in SetTest; WriteConfig, ReadConfig, ReadLimits and
        /// the Default handler all dereference it.
        /// </summary>
        private LEMITest test;

        #endregion

        public ConfigForm()
        {
            // Creates the form's controls, so it has to come before ConfigureControls acts on
            // lePacketTypesGroupBox.
            InitializeComponent();
            // Only BLE, 2LE and BLR8 are set and queried by this test (Config.InstrumentSetCommands,
            // LEMITest.GetAllHopStagesResultsCommands), so the BLR2 and CTE boxes stay hidden.
            lePacketTypesGroupBox.ConfigureControls(true, true, false, true);
        }

        /// <summary>
        /// The tabs are set up and the fields are filled before the lock status is applied.
        /// </summary>
        public void SetTest(LEMITest test)
        {
            this.test = test;
            Initialize(test, this.tabControl, this.config, limits);
            WriteConfig();
            // The title is taken from the test's name, replacing whatever title the designer set.
            this.Text = test.AbrivatedTestName.FullSpecificationName();
            this.SetLockStatus(test);
        }

        #region Read and Write Configuration

        private void WriteConfig()
        {
            freqTabPage.WriteConfig();
            // The channel commands are always built for TxMode (Config.InstrumentSetCommands).
            freqTabPage.SetTestType(TestType.TxMode);

            lePacketTypesGroupBox.SetConfig(test.Config.PacketTypes);

            numberOfPacketsTextBox.SetNumber(toolTip, test.Config.NumberOfPackets);
            toggleTypeComboBox.SetChoice(test.Config.ToggleType);

            // Eleven limit boxes in three groups: the unsuffixed group, the 2Le group and the Blr8
            // group, whose three boxes hold an F1 maximum in place of an F2 maximum and F1/F2
            // ratio.
            f1AvgMinTextBox.SetNumber(toolTip, test.Limits.F1AverageMinimum);
            f1AvgMaxTextBox.SetNumber(toolTip, test.Limits.F1AverageMaximum);
            f2MaxTextBox.SetNumber(toolTip, test.Limits.F2Maximum);
            f1F2RatioTextBox.SetNumber(toolTip, test.Limits.F1F2Ratio);
            f1AvgMin2LeTextBox.SetNumber(toolTip, test.Limits.F1AverageMinimum2Le);
            f1AvgMax2LeTextBox.SetNumber(toolTip, test.Limits.F1AverageMaximum2Le);
            f2Max2LeTextBox.SetNumber(toolTip, test.Limits.F2Maximum2Le);
            f1F2Ratio2LeTextBox.SetNumber(toolTip, test.Limits.F1F2Ratio2Le);
            f1AvgMinBlr8TextBox.SetNumber(toolTip, test.Limits.F1AverageMinimumBlr8);
            f1AvgMaxBlr8TextBox.SetNumber(toolTip, test.Limits.F1AverageMaximumBlr8);
            f1MaxBlr8TextBox.SetNumber(toolTip, test.Limits.F1MaximumBlr8);
        }

        /// <summary>
        /// Copies the configuration boxes into test.Config and reports whether every value was
        /// accepted. Only these three exception types become false; any other exception leaves the
        /// method. The first failure ends the try block, so later boxes are not read, and steps
        /// that ran before it are not undone.
        /// </summary>
        private bool ReadConfig()
        {
            bool success = true;

            try
            {
                test.Config.NumberOfPackets.Parse(numberOfPacketsTextBox.Text);
                test.Config.ToggleType = toggleTypeComboBox.Choice;

                lePacketTypesGroupBox.ReadConfig();
            }
            catch (ArgumentOutOfRangeException)
            {
                success = false;
            }
            catch (FormatException)
            {
                success = false;
            }
            catch (OverflowException)
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Does the same for the eleven limit boxes, in WriteConfig's order; for example, text that
        /// fails to parse in f2MaxTextBox stops the sequence there, leaving f1F2RatioTextBox and
        /// every later box unread, and returns false.
        /// </summary>
        private bool ReadLimits()
        {
            bool success = true;

            try
            {
                test.Limits.F1AverageMinimum.Parse(f1AvgMinTextBox.Text);
                test.Limits.F1AverageMaximum.Parse(f1AvgMaxTextBox.Text);
                test.Limits.F2Maximum.Parse(f2MaxTextBox.Text);
                test.Limits.F1F2Ratio.Parse(f1F2RatioTextBox.Text);
                test.Limits.F1AverageMinimum2Le.Parse(f1AvgMin2LeTextBox.Text);
                test.Limits.F1AverageMaximum2Le.Parse(f1AvgMax2LeTextBox.Text);
                test.Limits.F2Maximum2Le.Parse(f2Max2LeTextBox.Text);
                test.Limits.F1F2Ratio2Le.Parse(f1F2Ratio2LeTextBox.Text);
                test.Limits.F1AverageMinimumBlr8.Parse(f1AvgMinBlr8TextBox.Text);
                test.Limits.F1AverageMaximumBlr8.Parse(f1AvgMaxBlr8TextBox.Text);
                test.Limits.F1MaximumBlr8.Parse(f1MaxBlr8TextBox.Text);
            }
            catch (ArgumentOutOfRangeException)
            {
                success = false;
            }
            catch (FormatException)
            {
                success = false;
            }
            catch (OverflowException)
            {
                success = false;
            }

            return success;
        }


        #endregion

        #region Event Handlers

        /// <summary>
        /// The first failing group shows its message and returns without setting DialogResult, so
        /// the dialog stays open; a bad configuration therefore hides limit or channel errors until
        /// it is corrected.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (!ReadConfig())
            {
                MessageBox.Show("Invalid Configuration");
                return;
            }
            else if (!ReadLimits())
            {
                MessageBox.Show("Invalid Limits");
                return;
            }
            else if (!freqTabPage.ReadChannels())
            {
                MessageBox.Show("Invalid Frequency");
                return;
            }

            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        private void defaultButton_Click(object sender, EventArgs e)
        {
            // The test initialises itself and WriteConfig then redraws every box from it, so text
            // typed since the last WriteConfig is overwritten.
            test.Initialise();
            WriteConfig();
        }

        #endregion

        #region ITestConfigForm<LEMITest> Members

        /// <summary>
        /// Shows the form modally for callers holding it through the interface; nothing else in
        /// this class sets OK, so OK means okButton_Click passed all three checks.
        /// </summary>
        DialogResult ITestConfigForm<LEMITest>.ShowDialog()
        {
            return base.ShowDialog();
        }

        #endregion
    }
}
