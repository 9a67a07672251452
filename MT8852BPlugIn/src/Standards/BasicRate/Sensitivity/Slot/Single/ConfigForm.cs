using System;
using System.Windows.Forms;

namespace MT8852BPlugIn.Standards.BasicRate.Sensitivity.Slot.Single
{
    public partial class ConfigForm : FreqForm, ITestConfigForm<SSTest>
    {
        /// <summary>
        /// Test whose settings this dialog edits; every read and write goes straight into its
        /// Config and Limits objects.
        /// </summary>
        private SSTest test;

        public ConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the dialog from the test; call before showing it, since every other handler
        /// dereferences the stored test.
        /// </summary>
        public void SetTest(SSTest test)
        {
            this.test = test;

            test.UnlockRemoved();
            // Sets up the shared frequency tab, so freqTabPage must exist before WriteConfig runs
            // below.
            Initialize(test, tabControl, config, limits);
            Text = AbrivatedTestNamesExtensions.FullSpecificationName(this.test.AbrivatedTestName);
            WriteConfig();

            this.SetLockStatus(test);
        }

        /// <summary>
        /// Copies the test's current settings into the controls; the Default button calls it again
        /// after resetting the test.
        /// </summary>
        private void WriteConfig()
        {
            freqTabPage.WriteConfig();
            freqTabPage.SetTestType(test.Config.TestType);
            numberOfPacketsTextBox.SetNumber(toolTip, test.Config.NumberOfPackets);
            txPowerTextBox.SetNumber(toolTip, test.Config.TransmitPower);
            BERTextBox.SetNumber(toolTip, test.Limits.BitErrorRate);
            FERTextBox.SetNumber(toolTip, test.Limits.FrameErrorRate);

            packetCountMethodTypeComboBox.SetChoice(test.Config.PacketCountMethod);
            hoppingComboBox.SetChoice(test.Config.Hopping);
            dirtyTransmitterCheckBox.Checked = test.Config.DirtyTransmitter;
            driftCheckBox.Checked = test.Config.DriftState;
        }

        /// <summary>
        /// Returns false if any field fails to parse or is out of range; fields assigned before the
        /// failure keep their new values.
        /// </summary>
        private bool ReadConfig()
        {
            bool valid = true;

            try
            {
                test.Config.PacketCountMethod = packetCountMethodTypeComboBox.Choice;
                test.Config.Hopping = hoppingComboBox.Choice;
                test.Config.NumberOfPackets.Parse(numberOfPacketsTextBox.Text);
                test.Config.TransmitPower.Parse(txPowerTextBox.Text);
                test.Config.DirtyTransmitter = dirtyTransmitterCheckBox.Checked;
                test.Config.DriftState = driftCheckBox.Checked;
            }
            catch (ArgumentOutOfRangeException) { valid = false; }
            catch (FormatException) { valid = false; }
            catch (OverflowException) { valid = false; }

            return valid;
        }

        private bool ReadLimits()
        {
            bool valid = true;

            try
            {
                test.Limits.BitErrorRate.Parse(BERTextBox.Text);
                test.Limits.FrameErrorRate.Parse(FERTextBox.Text);
            }
            catch (ArgumentOutOfRangeException) { valid = false; }
            catch (FormatException) { valid = false; }
            catch (OverflowException) { valid = false; }

            return valid;
        }

        /// <summary>
        /// Config, limits and channels are checked in order and the dialog stays open at the first
        /// failure; only full success sets DialogResult.OK.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (!ReadConfig())
            {
                MessageBox.Show("Invalid Configuration");
                return;
            }

            if (!ReadLimits())
            {
                MessageBox.Show("Invalid Limits");
                return;
            }

            if (!freqTabPage.ReadChannels())
            {
                MessageBox.Show("Invalid Frequency");
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void dirtyTransmitterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Drift can only be changed while Dirty Transmitter is checked.
            driftCheckBox.Enabled = dirtyTransmitterCheckBox.Checked;
        }

        private void defaultButton_Click(object sender, EventArgs e)
        {
            // Resets the test to defaults and refreshes the controls; nothing is validated or read
            // back until OK is pressed.
            test.Initialise();
            WriteConfig();
        }

        DialogResult ITestConfigForm<SSTest>.ShowDialog()
        {
            return ShowDialog();
        }
    }
}
