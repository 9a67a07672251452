/*
 * Dialog that edits an EFSTest's configuration, limits and channels. SetTest must be called before
 * the dialog is shown. It prepares the test, builds the frequency page, fills the controls from
 * the test and then applies the lock status. OK reads the controls back in order (configuration,
 * limits, frequencies) and only closes the dialog when all three succeed. Default resets the test
 * and refills the controls.
 */
using System;
using System.Windows.Forms;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.BERFloor
{
    public partial class ConfigForm : FreqForm, ITestConfigForm<EFSTest>
    {
        private EFSTest test;

        public ConfigForm()
            : base()
        {
            InitializeComponent();
        }

        public void SetTest(EFSTest test)
        {
            this.test = test;
            // The unlocked list is changed before SetLockStatus runs at the end, so the removed
            // setting is disabled if the test is locked.
            this.test.UnlockRemoved();
            Initialize(test, this.tabControl, this.config, this.limits);
            Text = this.test.AbrivatedTestName.FullSpecificationName();
            WriteConfig();
            this.SetLockStatus(this.test);
        }

        private void WriteConfig()
        {
            freqTabPage.WriteConfig();
            freqTabPage.SetTestType(test.Config.TestType);
            this.hoppingComboBox.SetChoice(test.Config.Hopping);
            this.packetCountMethodTypeComboBox.SetChoice(test.Config.PacketCountMethod);
            this.txPowerTextBox.SetNumber(toolTip, test.Config.TransmitPower);
            this.thresholdBitCountTextBox.SetNumber(toolTip, test.Config.ThresholdBitCount);
            this.totalTestBitTextBox.SetNumber(toolTip, test.Config.TotalTestBitCount);
            this.thresholdErrorTextBox.SetNumber(toolTip, test.Limits.ThresholdErrorLimit);
            this.totalTestErrorTextBox.SetNumber(toolTip, test.Limits.TotalTestErrorLimit);
            this.edrPacketTypesGroupBox.SetTest(test.Config.PacketTypes);
        }

        private bool ReadConfig()
        {
            // Values are written into test.Config as they parse, so a failure partway leaves
            // earlier fields changed. For example, a bad total bit count after a valid transmit
            // power keeps the new hopping, packet count method and power.
            bool success = true;
            try
            {
                test.Config.Hopping = this.hoppingComboBox.Choice;
                test.Config.PacketCountMethod = this.packetCountMethodTypeComboBox.Choice;
                test.Config.TransmitPower.Parse(this.txPowerTextBox.Text);
                test.Config.TotalTestBitCount.Parse(this.totalTestBitTextBox.Text);
                test.Config.ThresholdBitCount.Parse(this.thresholdBitCountTextBox.Text);
                this.edrPacketTypesGroupBox.ReadConfig();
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
        /// Any range, format or overflow error from either limit becomes a false return rather than
        /// escaping; a first limit that parsed stays stored.
        /// </summary>
        private bool ReadLimits()
        {
            bool success = true;
            try
            {
                test.Limits.ThresholdErrorLimit.Parse(this.thresholdErrorTextBox.Text);
                test.Limits.TotalTestErrorLimit.Parse(this.totalTestErrorTextBox.Text);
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


        private void okButton_Click(object sender, EventArgs e)
        {
            // A failing step shows its message and leaves DialogResult unset, so the dialog stays
            // open. Any values already read by earlier steps remain in the test.
            if (!ReadConfig())
            {
                System.Windows.Forms.MessageBox.Show("Invalid Configuration");
            }
            else if (!ReadLimits())
            {
                System.Windows.Forms.MessageBox.Show("Invalid Limits");
            }
            else if (!freqTabPage.ReadChannels())
            {
                System.Windows.Forms.MessageBox.Show("Invalid Frequency");
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
           
        }

        private void defaultButton_Click(object sender, EventArgs e)
        {
            // Initialise restores the test's defaults and WriteConfig shows them; lock status is
            // not reapplied here.
            test.Initialise();
            WriteConfig();
        }

        DialogResult ITestConfigForm<EFSTest>.ShowDialog()
        {
            return ShowDialog();
        }
    }
}
