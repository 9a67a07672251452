/*
 * Edits a carrier-drift test's settings in a modal dialog. SetTest stores the test and copies its
 * packet count, packet types and limit values into the controls, and OK parses the controls back
 * into the same objects. SetTest must run before WriteConfig, ReadConfig, ReadLimits or either
 * button handler, because all of them dereference the stored test. On OK, three checks run in
 * order (configuration, limits, channels), and the first failure shows a message and keeps the
 * dialog open. Default resets the test and refills the controls from it.
 */
using System;
using System.Windows.Forms;

namespace MT8852BPlugIn.Standards.LowEnergy.CarrierDrift
{
    public partial class ConfigForm : FreqForm, ITestConfigForm<LEICDTest>
    {
        #region Private Fields

        /// <summary>
        /// Set only by SetTest; every read and write in this form goes through it, so it is null
        /// until SetTest has been called.
        /// </summary>
        private LEICDTest test;

        #endregion

        public ConfigForm()
        {
            InitializeComponent();
            // BLR2 is neither set nor queried by this test (OutputPower.Config.InstrumentSetCommands,
            // LEICDTest.GetAllHopStagesResultsCommands), so its box stays hidden.
            lePacketTypesGroupBox.ConfigureControls(true, true, false, true, true, true);
        }

        /// <summary>
        /// The tabs are set up and the fields are filled before the lock status is applied.
        /// </summary>
        public void SetTest(LEICDTest test)
        {
            this.test = test;
            Initialize(test, this.tabControl, this.config, limits);
            WriteConfig();
            // Replaces any design-time caption with the full name derived from the test's
            // abbreviation.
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

            // Each NumberBox gets a value object and the shared tooltip. ReadConfig and ReadLimits
            // later call Parse on the same objects, so the box-to-value pairs here must match the
            // pairs there.
            numberOfPacketsTextBox.SetNumber(toolTip, test.Config.NumberOfPackets);

            // There are five limits per mode: max positive offset, max negative offset, initial
            // drift rate, drift rate and drift. They repeat for the plain, 2Le, Blr8, CTE and 2CTE
            // sets, giving 25 boxes in all.
            maxPositiveOffsetTextBox.SetNumber(toolTip, test.Limits.MaxPositiveOffset);
            maxNegativeOffsetTextBox.SetNumber(toolTip, test.Limits.MaxNegativeOffset);
            initialDriftRateTextBox.SetNumber(toolTip, test.Limits.InitialDriftRate);
            driftRateTextBox.SetNumber(toolTip, test.Limits.DriftRate);
            driftTextBox.SetNumber(toolTip, test.Limits.Drift);
            maxPositiveOffset2LeTextBox.SetNumber(toolTip, test.Limits.MaxPositiveOffset2Le);
            maxNegativeOffset2LeTextBox.SetNumber(toolTip, test.Limits.MaxNegativeOffset2Le);
            initialDriftRate2LeTextBox.SetNumber(toolTip, test.Limits.InitialDriftRate2Le);
            driftRate2LeTextBox.SetNumber(toolTip, test.Limits.DriftRate2Le);
            drift2LeTextBox.SetNumber(toolTip, test.Limits.Drift2Le);
            maxPositiveOffsetBlr8TextBox.SetNumber(toolTip, test.Limits.MaxPositiveOffsetBlr8);
            maxNegativeOffsetBlr8TextBox.SetNumber(toolTip, test.Limits.MaxNegativeOffsetBlr8);
            initialDriftRateBlr8TextBox.SetNumber(toolTip, test.Limits.InitialDriftRateBlr8);
            driftRateBlr8TextBox.SetNumber(toolTip, test.Limits.DriftRateBlr8);
            driftBlr8TextBox.SetNumber(toolTip, test.Limits.DriftBlr8);
            maxPositiveOffsetCTETextBox.SetNumber(toolTip, test.Limits.MaxPositiveOffsetCTE);
            maxNegativeOffsetCTETextBox.SetNumber(toolTip, test.Limits.MaxNegativeOffsetCTE);
            initialDriftRateCTETextBox.SetNumber(toolTip, test.Limits.InitialDriftRateCTE);
            driftRateCTETextBox.SetNumber(toolTip, test.Limits.DriftRateCTE);
            driftCTETextBox.SetNumber(toolTip, test.Limits.DriftCTE);
            maxPositiveOffset2CTETextBox.SetNumber(toolTip, test.Limits.MaxPositiveOffset2CTE);
            maxNegativeOffset2CTETextBox.SetNumber(toolTip, test.Limits.MaxNegativeOffset2CTE);
            initialDriftRate2CTETextBox.SetNumber(toolTip, test.Limits.InitialDriftRate2CTE);
            driftRate2CTETextBox.SetNumber(toolTip, test.Limits.DriftRate2CTE);
            drift2CTETextBox.SetNumber(toolTip, test.Limits.Drift2CTE);
        }

        /// <summary>
        /// Returns false instead of throwing when the packet count or packet types cannot be
        /// parsed. Only the three caught exception types become false; any other exception reaches
        /// the caller.
        /// </summary>
        private bool ReadConfig()
        {
            bool success = true;

            try
            {
                // Parse stores the value as soon as it succeeds. If the packet types then fail,
                // the new packet count is still kept.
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
        /// Parses the 25 limit boxes in the order WriteConfig filled them. The first bad box stops
        /// the sequence, so the limits before it are updated and those after it keep their old
        /// values.
        /// </summary>
        private bool ReadLimits()
        {
            bool success = true;

            try
            {
                test.Limits.MaxPositiveOffset.Parse(maxPositiveOffsetTextBox.Text);
                test.Limits.MaxNegativeOffset.Parse(maxNegativeOffsetTextBox.Text);
                test.Limits.InitialDriftRate.Parse(initialDriftRateTextBox.Text);
                test.Limits.DriftRate.Parse(driftRateTextBox.Text);
                test.Limits.Drift.Parse(driftTextBox.Text);
                test.Limits.MaxPositiveOffset2Le.Parse(maxPositiveOffset2LeTextBox.Text);
                test.Limits.MaxNegativeOffset2Le.Parse(maxNegativeOffset2LeTextBox.Text);
                test.Limits.InitialDriftRate2Le.Parse(initialDriftRate2LeTextBox.Text);
                test.Limits.DriftRate2Le.Parse(driftRate2LeTextBox.Text);
                test.Limits.Drift2Le.Parse(drift2LeTextBox.Text);
                test.Limits.MaxPositiveOffsetBlr8.Parse(maxPositiveOffsetBlr8TextBox.Text);
                test.Limits.MaxNegativeOffsetBlr8.Parse(maxNegativeOffsetBlr8TextBox.Text);
                test.Limits.InitialDriftRateBlr8.Parse(initialDriftRateBlr8TextBox.Text);
                test.Limits.DriftRateBlr8.Parse(driftRateBlr8TextBox.Text);
                test.Limits.DriftBlr8.Parse(driftBlr8TextBox.Text);
                test.Limits.MaxPositiveOffsetCTE.Parse(maxPositiveOffsetCTETextBox.Text);
                test.Limits.MaxNegativeOffsetCTE.Parse(maxNegativeOffsetCTETextBox.Text);
                test.Limits.InitialDriftRateCTE.Parse(initialDriftRateCTETextBox.Text);
                test.Limits.DriftRateCTE.Parse(driftRateCTETextBox.Text);
                test.Limits.DriftCTE.Parse(driftCTETextBox.Text);
                test.Limits.MaxPositiveOffset2CTE.Parse(maxPositiveOffset2CTETextBox.Text);
                test.Limits.MaxNegativeOffset2CTE.Parse(maxNegativeOffset2CTETextBox.Text);
                test.Limits.InitialDriftRate2CTE.Parse(initialDriftRate2CTETextBox.Text);
                test.Limits.DriftRate2CTE.Parse(driftRate2CTETextBox.Text);
                test.Limits.Drift2CTE.Parse(drift2CTETextBox.Text);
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
            // Because of the else-if chain, limits are parsed only after the configuration
            // succeeds, and channels only after both succeed. A later failure does not undo values
            // an earlier step has already stored.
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
            // Resets the test's values, then WriteConfig refills every box from them. Nothing is
            // read from the controls first, so unsaved edits are discarded.
            test.Initialise();
            WriteConfig();
        }

        #endregion

        #region ITestConfigForm<LEICDTest> Members

        /// <summary>
        /// An explicit implementation, so callers holding an ITestConfigForm&lt;LEICDTest&gt; can
        /// show the dialog; it forwards to the form's own ShowDialog.
        /// </summary>
        DialogResult ITestConfigForm<LEICDTest>.ShowDialog()
        {
            return base.ShowDialog();
        }

        #endregion
    }
}
