/*
 * Edits an EDPTest in a modal dialog. SetTest binds the test and copies its configuration and
 * limits into the controls, and the OK handler copies them back. Validation runs in order
 * (configuration, then limits, then frequency channels) and stops at the first failure with a
 * message, leaving the dialog open. Default resets the test and refreshes the controls.
 */
using System.Windows.Forms;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.DiffPhaseEncoding
{
    /// <summary>
    /// Test configuration form for the Enhanced Data Rate Differential Phase Encoding test
    /// </summary>
    public partial class ConfigForm : FreqForm, ITestConfigForm<EDPTest>
    {
        /// <summary>
        /// Set only by SetTest, which must run before the form is shown because every handler reads
        /// this field.
        /// </summary>
        EDPTest test;

        /// <summary>
        /// Creates a new ConfigForm for setting up an EDR Differential Phase Encoding test
        /// </summary>
        public ConfigForm()
        {
            InitializeComponent();
        }

        public void SetTest(EDPTest test)
        {
            this.test = test;

            Initialize(test, tabControl, config, limits);

            WriteConfig();

            Text = test.AbrivatedTestName.FullSpecificationName();

            this.SetLockStatus(test);
        }

        void WriteConfig()
        {
            freqTabPage.WriteConfig();
            // The test always runs in TxMode (Config.InstrumentSetCommands), so only the EUT Tx
            // frequencies are editable.
            freqTabPage.SetTestType(TestType.TxMode);

            hoppingComboBox.SetChoice(test.Config.Hopping);

            numberOfPacketsTextBox.SetNumber(toolTip, test.Config.NumberOfPackets);
            percentOfPacketsTextBox.SetNumber(toolTip, test.Limits.PercentOfPackets);

            edrPacketTypesGroupBox.SetTest(test.Config.PacketTypes);
        }

        /// <summary>
        /// Copies control values into test.Config and returns false if a parse or range check
        /// throws. Values are assigned as they are read, so any read before a failing one is
        /// already stored on the test.
        /// </summary>
        bool ReadConfig()
        {
            bool passed = true;

            try
            {
                test.Config.Hopping = hoppingComboBox.Choice;

                test.Config.NumberOfPackets.Parse(numberOfPacketsTextBox.Text);

                edrPacketTypesGroupBox.ReadConfig();
            }
            catch (System.ArgumentOutOfRangeException)
            {
                passed = false;
            }
            catch (System.FormatException)
            {
                passed = false;
            }
            catch (System.OverflowException)
            {
                passed = false;
            }

            return passed;
        }

        /// <summary>
        /// Follows the same pattern as ReadConfig for the single limit on the Limits tab.
        /// </summary>
        bool ReadLimits()
        {
            bool passed = true;

            try
            {
                test.Limits.PercentOfPackets.Parse(percentOfPacketsTextBox.Text);
            }
            catch (System.ArgumentOutOfRangeException)
            {
                passed = false;
            }
            catch (System.FormatException)
            {
                passed = false;
            }
            catch (System.OverflowException)
            {
                passed = false;
            }

            return passed;
        }

        void okButton_Click(object sender, System.EventArgs e)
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

            // Reached only when all three reads succeed; setting DialogResult closes the modal
            // dialog with OK.
            DialogResult = DialogResult.OK;
        }

        void defaultButton_Click(object sender, System.EventArgs e)
        {
            // Resets the test object itself, not just the controls, and then WriteConfig shows the
            // defaults.
            test.Initialise();

            WriteConfig();
        }
    }
}
