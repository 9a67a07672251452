/*
 * Edits an LEOPTest's packet count, packet types and six power limits in a modal dialog. SetTest
 * stores the test and fills the boxes through WriteConfig. OK reads configuration, limits and
 * channels back in that order and closes the dialog only if all three succeed, while Default
 * re-initialises the test and refills the boxes. SetTest must run before the dialog is shown,
 * since WriteConfig and both handlers dereference the stored test.
 */
using System;
using System.Windows.Forms;

namespace MT8852BPlugIn.Standards.LowEnergy.OutputPower
{
    public partial class ConfigForm : FreqForm, ITestConfigForm<LEOPTest>
    {
        #region Private Fields

        private LEOPTest test;

        #endregion

        public ConfigForm()
        {
            // Creates the form's controls, which ConfigureControls then acts on.
            InitializeComponent();
            // BLR2 is neither set nor queried by this test (Config.InstrumentSetCommands,
            // LEOPTest.GetAllHopStagesResultsCommands), so its box stays hidden.
            lePacketTypesGroupBox.ConfigureControls(true, true, false, true, true, true);
        }

        /// <summary>
        /// The tabs are set up and the fields are filled before the lock status is applied.
        /// </summary>
        public void SetTest(LEOPTest test)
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

            numberOfPacketsTextBox.SetNumber(toolTip, test.Config.NumberOfPackets);

            // Two rows of three limits, all labelled dBm: the unsuffixed boxes sit in the BLE /
            // 2LE / BLR8 row and the CTE boxes in the BLE-CTE / 2LE-CTE row.
            minimumAverageTextBox.SetNumber(toolTip, test.Limits.MinimumAverage);
            maximumAverageTextBox.SetNumber(toolTip, test.Limits.MaximumAverage);
            peakToAverageTextBox.SetNumber(toolTip, test.Limits.PeakToAverage);
            minimumAverageCTETextBox.SetNumber(toolTip, test.Limits.MinimumAverageCTE);
            maximumAverageCTETextBox.SetNumber(toolTip, test.Limits.MaximumAverageCTE);
            peakToAverageCTETextBox.SetNumber(toolTip, test.Limits.PeakToAverageCTE);
        }

        /// <summary>
        /// Returns false when the packet count or the packet-type selection raises one of the three
        /// caught exceptions; the count is parsed first, so a bad count leaves
        /// lePacketTypesGroupBox.ReadConfig uncalled. Other exception types propagate to the OK
        /// handler.
        /// </summary>
        private bool ReadConfig()
        {
            bool success = true;

            try
            {
                test.Config.NumberOfPackets.Parse(numberOfPacketsTextBox.Text);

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
        /// Parses the six limit boxes in order; for example, an overflowing value in
        /// maximumAverageCTETextBox returns false after the first four parses have run and before
        /// peakToAverageCTETextBox is read.
        /// </summary>
        private bool ReadLimits()
        {
            bool success = true;

            try
            {
                test.Limits.MinimumAverage.Parse(minimumAverageTextBox.Text);
                test.Limits.MaximumAverage.Parse(maximumAverageTextBox.Text);
                test.Limits.PeakToAverage.Parse(peakToAverageTextBox.Text);
                test.Limits.MinimumAverageCTE.Parse(minimumAverageCTETextBox.Text);
                test.Limits.MaximumAverageCTE.Parse(maximumAverageCTETextBox.Text);
                test.Limits.PeakToAverageCTE.Parse(peakToAverageCTETextBox.Text);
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
        /// Stops at the first failing group and leaves DialogResult unset, keeping the dialog open;
        /// OK is set only when all three pass.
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

            DialogResult = DialogResult.OK;
        }

        private void defaultButton_Click(object sender, EventArgs e)
        {
            // Discards unconfirmed edits: the test re-initialises itself and WriteConfig refills
            // every box, including a call to the frequency tab's WriteConfig.
            test.Initialise();
            WriteConfig();
        }

        #endregion

        #region ITestConfigForm<LEOPTest> Members

        /// <summary>
        /// Shows the form modally for callers holding it through the interface; OK comes only from
        /// okButton_Click, and Cancel from cancelButton, whose DialogResult the designer sets.
        /// </summary>
        DialogResult ITestConfigForm<LEOPTest>.ShowDialog()
        {
            return base.ShowDialog();
        }

        #endregion
    }
}
