/*
 * Edits one LEPSTest in a modal dialog. SetTest keeps the test, sets up the tabs and copies its
 * config, limits and channel frequencies into the controls. On OK the controls are parsed back in
 * a fixed order: config, then limits, then channels. The first group that fails shows a message
 * and keeps the dialog open. The Default button resets the test and copies it to the controls
 * again.
 */
using System;
using System.Windows.Forms;

namespace MT8852BPlugIn.Standards.LowEnergy.TxPowerStability
{
    public partial class ConfigForm : FreqForm, ITestConfigForm<LEPSTest>
    {
        #region Private Fields

        /// <summary>
        /// Set only by SetTest. Every read, write and button handler dereferences it, so SetTest
        /// has to run before the form is shown.
        /// </summary>
        private LEPSTest test;

        #endregion

        public ConfigForm()
        {
            InitializeComponent();
            // Only the two CTE packet types are set and queried by this test
            // (Config.InstrumentSetCommands, LEPSTest.GetAllHopStagesResultsCommands).
            lePacketTypesGroupBox.ConfigureControlsForLEPS(true, true);
        }

        /// <summary>
        /// The tabs are set up and the fields are filled before the lock status is applied.
        /// </summary>
        public void SetTest(LEPSTest test)
        {
            this.test = test;
            Initialize(test, this.tabControl, this.config, limits);
            WriteConfig();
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
            leSlotDurationGroupBox.SetConfig(test.Config.SlotDuration);

            numberOfPacketsTextBox.SetNumber(toolTip, test.Config.NumberOfPackets);

            leAntennaSwitchingPatternComboBox.SetChoice(test.Config.AntennaSwitchingPattern);
            antennaSwitchingList.Text = test.Config.AntennaSwitchingPatternList.AntennaSwitchingPatternList;

            LENumberOfAntennaeModeAutoRadioButton.Checked = test.Config.LENumberofAntennaeConfig.NumberOfAntennaeMode == LENumberOfAntennaeMode.Auto;
            LENumberOfAntennaeModeManualRadioButton.Checked = test.Config.LENumberofAntennaeConfig.NumberOfAntennaeMode == LENumberOfAntennaeMode.Manual;
            numberOfAntennaeTextBox.SetNumber(toolTip, test.Config.LENumberofAntennaeConfig.NumberOfAntennae);

            referencePowerLimitTextBox.SetNumber(toolTip, test.Limits.ReferencePowerRatioLimit);
            slotPowerLimitTextBox.SetNumber(toolTip, test.Limits.SlotPowerRatioLimit);
        }

        private bool ReadConfig()
        {
            // Stays true unless one of the three caught exceptions is thrown. Fields parsed before
            // the throw keep their new values; for example, a good packet count is stored even
            // when the antenna list text then fails.
            bool success = true;

            try
            {
                test.Config.NumberOfPackets.Parse(numberOfPacketsTextBox.Text);

                test.Config.AntennaSwitchingPattern = leAntennaSwitchingPatternComboBox.Choice;
                // The list setter checks the format and sets the pattern length with it; a bad list
                // throws and is caught below.
                test.Config.AntennaSwitchingPatternList.AntennaSwitchingPatternList = antennaSwitchingList.Text;

                // Any state other than the manual button being checked is read back as Auto. The
                // antenna count on the next line is parsed in both modes, so bad text there
                // rejects OK even when Auto is chosen.
                test.Config.LENumberofAntennaeConfig.NumberOfAntennaeMode = LENumberOfAntennaeModeManualRadioButton.Checked ? LENumberOfAntennaeMode.Manual : LENumberOfAntennaeMode.Auto;
                test.Config.LENumberofAntennaeConfig.NumberOfAntennae.Parse(numberOfAntennaeTextBox.Text);

                // The group boxes are read last, so a failure in any field above leaves them
                // unread.
                lePacketTypesGroupBox.ReadConfig();
                leSlotDurationGroupBox.ReadConfig();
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

        private bool ReadLimits()
        {
            bool success = true;

            try
            {
                // The reference limit is parsed first. If the slot limit then fails, the reference
                // limit keeps its new value while false is returned.
                test.Limits.ReferencePowerRatioLimit.Parse(referencePowerLimitTextBox.Text);
                test.Limits.SlotPowerRatioLimit.Parse(slotPowerLimitTextBox.Text);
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
            // Channels are read only after config and limits both succeed, so a bad config leaves
            // the test's channels untouched.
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

            // Setting DialogResult closes the modal dialog. Each early return above leaves it open
            // for correction.
            DialogResult = DialogResult.OK;
        }

        private void defaultButton_Click(object sender, EventArgs e)
        {
            // Initialise resets the test's values, then WriteConfig copies them, limits included,
            // back into the controls, dropping any unsaved edits.
            test.Initialise();
            WriteConfig();
        }

        #endregion

        #region ITestConfigForm<LEPSTest> Members

        DialogResult ITestConfigForm<LEPSTest>.ShowDialog()
        {
            // The interface call is forwarded to the Form's own ShowDialog.
            return base.ShowDialog();
        }

        #endregion
    }
}
