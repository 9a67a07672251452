/*
 * Dialog for editing an EGTTest. SetTest must be called before the form is shown, because the test
 * field it stores is used by every later step. SetTest copies the test's configuration and limits
 * into the controls. On OK, the values are parsed back into the test in three stages:
 * configuration, limits, then frequency channels. The Default button resets the test and reloads
 * the controls. Changing the test type passes the new type to the frequency tab.
 */
using System.Windows.Forms;

using MT8852BPlugIn.UIControls;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.GuardTime
{
	/// <summary>
	/// Test configuration from for Enhanced Data Rate Guard Time test
	/// </summary>
    public partial class ConfigForm : FreqForm, ITestConfigForm<EGTTest>
	{
        EGTTest test;

        /// <summary>
		/// Creates a new ConfigForm for setting up a EDR Guard Time test
		/// </summary>
		public ConfigForm() 
		{
			InitializeComponent();

			// Replaces the designer's plain "us" text with the micro sign at run time.
			minGuardTimeUnitslabel.Text = "µs";
			maxGuardTimeUnitslabel.Text = "µs";
        }

        public void SetTest(EGTTest test)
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

            testTypeComboBox.SetChoice(test.Config.TestType);
           
            numberOfPacketsTextBox.SetNumber(toolTip, test.Config.NumberOfPackets);
            percentOfPacketsTextBox.SetNumber(toolTip, test.Limits.PercentOfPackets);
            minGuardTimeTextBox.SetNumber(toolTip, test.Limits.LowerLimit);
            maxGuardTimeTextBox.SetNumber(toolTip, test.Limits.UpperLimit);

            edrPacketTypesGroupBox.SetTest(test.Config.PacketTypes);
        }

        bool ReadConfig()
        {
            // Each parse writes straight into test.Config. If a later field throws, the values
            // parsed before it stay assigned while the method returns false.
            bool passed = true;

            try
            {
                test.Config.TestType = testTypeComboBox.Choice;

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

        bool ReadLimits()
        {
            bool passed = true;

            try
            {
                test.Limits.PercentOfPackets.Parse(percentOfPacketsTextBox.Text);

                test.Limits.LowerLimit.Parse(minGuardTimeTextBox.Text);
                test.Limits.UpperLimit.Parse(maxGuardTimeTextBox.Text);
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
            // The first stage that fails shows its message and returns before DialogResult is set,
            // so the dialog stays open for correction. The later stages are not attempted.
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
       
        void defaultButton_Click(object sender, System.EventArgs e)
        {
            // Nothing is read from the controls first. WriteConfig then shows whatever Initialise
            // left in the test.
            test.Initialise();

            WriteConfig();
        }

        void testTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Spaces are stripped so that the displayed text matches an enum member name. Text
            // with no matching name makes Enum.Parse throw.
            TestType choice = (TestType)System.Enum.Parse(typeof(TestType), testTypeComboBox.Text.Replace(" ", string.Empty));

            freqTabPage.SetTestType(choice);
        }
    }
}
