/*
 * Edits a low-energy sensitivity test's settings and its frame error rate limit in a modal dialog.
 * SetTest binds the test, hands the tab control and pages to the base form, and fills the controls
 * through WriteConfig. OK parses the configuration, then the limits, then the channels, stopping
 * at the first failure with a message. Only when all three succeed does it accept the dialog.
 * Default resets the bound test and redraws the controls from it.
 */
using System;
using System.Windows.Forms;

namespace MT8852BPlugIn.Standards.LowEnergy.Sensitivity.Sensitivity
{
    public partial class ConfigForm : FreqForm, ITestConfigForm<LESSTest>
    {
        #region Private Fields

        /// <summary>
        /// Set only by SetTest and used by every other method, so SetTest must run before the
        /// dialog is shown or any button is clicked.
        /// </summary>
        private LESSTest test;

        #endregion

        public ConfigForm()
        {
            InitializeComponent();
            // BLE, 2LE, BLR2 and BLR8 are each set and queried by this test (Config.InstrumentSetCommands,
            // LESSTest.GetAllHopStagesResultsCommands); CTE packets are not.
            lePacketTypesGroupBox.ConfigureControls(true, true, true, true);
        }

        public void SetTest(LESSTest test)
        {
            this.test = test;
            this.test.UnlockRemoved();
            Initialize(test, this.tabControl, this.config, limits);
            WriteConfig();
            this.Text = test.AbrivatedTestName.FullSpecificationName();
            this.SetLockStatus(test);
        }

        #region Read and Write Configuration

        private void WriteConfig()
        {
            freqTabPage.WriteConfig();
            freqTabPage.SetTestType(test.Config.TestType);

            lePacketTypesGroupBox.SetConfig(test.Config.PacketTypes);

            numberOfPacketsTextBox.SetNumber(toolTip, test.Config.NumberOfPackets);
            txPowerTextBox.SetNumber(toolTip, test.Config.TransmitPower);
            txPowerLR2TextBox.SetNumber(toolTip, test.Config.TransmitPowerLR2);
            txPowerLR8TextBox.SetNumber(toolTip, test.Config.TransmitPowerLR8);
            dirtyTransmitterCheckBox.Checked = test.Config.DirtyTransmitter;
            driftCheckBox.Checked = test.Config.DriftState;
            FERTextBox.SetNumber(toolTip, test.Limits.FrameErrorRate);
        }

        /// <summary>
        /// Parses each text box straight into the test's configuration objects. A parse error ends
        /// the try block at that field, and fields read before it are not rolled back.
        /// </summary>
        private bool ReadConfig()
        {
            bool success = true;

            try
            {
                test.Config.NumberOfPackets.Parse(numberOfPacketsTextBox.Text);
                test.Config.TransmitPower.Parse(txPowerTextBox.Text);
                test.Config.TransmitPowerLR2.Parse(txPowerLR2TextBox.Text);
                test.Config.TransmitPowerLR8.Parse(txPowerLR8TextBox.Text);
                test.Config.DirtyTransmitter = dirtyTransmitterCheckBox.Checked;
                test.Config.DriftState = driftCheckBox.Checked;

                // Packet types are read last, so any numeric parse failure above skips them.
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
        /// Follows the same pattern as ReadConfig for the single frame error rate limit, returning
        /// false rather than letting a parse exception escape.
        /// </summary>
        private bool ReadLimits()
        {
            bool success = true;

            try
            {
                test.Limits.FrameErrorRate.Parse(FERTextBox.Text);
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

        private void okButton_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order: configuration, limits, then channels. Only the
            // first failure is reported, and returning early leaves DialogResult unset so the
            // dialog stays open.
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

             DialogResult = DialogResult.OK;
        }

        private void defaultButton_Click(object sender, EventArgs e)
        {
            // Resets the bound test in place, then refreshes every control from it.
            test.Initialise();
            WriteConfig();
        }

        #endregion

        #region ITestConfigForm<LESSTest> Members

        /// <summary>
        /// Forwards to Form.ShowDialog so callers that hold only the interface can show the form
        /// modally.
        /// </summary>
        DialogResult ITestConfigForm<LESSTest>.ShowDialog()
        {
            return base.ShowDialog();
        }

        #endregion
    }
}
