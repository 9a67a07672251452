using System.Windows.Forms;

using MT8852BPlugIn.UIControls;

namespace MT8852BPlugIn.Standards.EnhancedDataRate.CarrierFreqAndMod
{
	/// <summary>
	/// Test configuration from for Enhanced Data Rate Carrier Frequency Stability and Modulation Accuracy test
	/// </summary>
    public partial class ConfigForm : FreqForm, ITestConfigForm<ECMTest>
	{
        ECMTest test;

        /// <summary>
		/// Creates a new ConfigForm for setting up a EDR Carrier Frequency Stability and Modulation Accuracy test
		/// </summary>
		public ConfigForm() 
		{
			InitializeComponent();
        }

        public void SetTest(ECMTest test)
        {
            this.test = test;

            // Initialize must run before WriteConfig, which uses the frequency tab it sets up.
            Initialize(test, tabControl, config, limits);

            WriteConfig();

            Text = test.AbrivatedTestName.FullSpecificationName();

            // Applied last so locking acts on controls already filled with the test's values.
            this.SetLockStatus(test);
        }

        void WriteConfig()
        {
            freqTabPage.WriteConfig();

            // The test always runs in Tx mode (its config sends TxMode channels), so only the
            // transmit frequencies are editable.
            freqTabPage.SetTestType(TestType.TxMode);
            hoppingComboBox.SetChoice(test.Config.Hopping);
           
            numberOfPacketsTextBox.SetNumber(toolTip, test.Config.NumberOfPackets);

            FreqLimits lower = test.Limits.FreqLimits(UpperLowerLimitTypes.Lower);
            FreqLimits upper = test.Limits.FreqLimits(UpperLowerLimitTypes.Upper);
            initFreqLowerTextBox.SetNumber(toolTip, lower.InitFreqErrorLimit);
            initFreqUpperTextBox.SetNumber(toolTip, upper.InitFreqErrorLimit);
            freqErrorLowerTextBox.SetNumber(toolTip, lower.FreqErrorLimit);
            freqErrorUpperTextBox.SetNumber(toolTip, upper.FreqErrorLimit);
            blockFreqLowerTextBox.SetNumber(toolTip, lower.BlockFreqErrorLimit);
            blockFreqUpperTextBox.SetNumber(toolTip, upper.BlockFreqErrorLimit);

            EVMLimits evm2 = test.Limits.EVMLimits(DataRates.MBPS2);
            EVMLimits evm3 = test.Limits.EVMLimits(DataRates.MBPS3);
            rmsDevm2TextBox.SetNumber(toolTip, evm2.RMS);
            rmsDevm3TextBox.SetNumber(toolTip, evm3.RMS);
            peakDevm2TextBox.SetNumber(toolTip, evm2.Peak);
            peakDevm3TextBox.SetNumber(toolTip, evm3.Peak);
            packetsDevm2TextBox.SetNumber(toolTip, evm2.Packets);
            packetsDevm3TextBox.SetNumber(toolTip, evm3.Packets);

            edrPacketTypesGroupBox.SetTest(test.Config.PacketTypes);
        }

        bool ReadConfig()
        {
            // Parse errors of the three kinds caught below turn into a false result instead of
            // escaping the click handler.
            bool passed = true;

            try
            {
                test.Config.Hopping = hoppingComboBox.Choice;

                test.Config.NumberOfPackets.Parse(numberOfPacketsTextBox.Text);

                // A failure part way through leaves the fields already parsed changed on the test.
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
                FreqLimits lower = test.Limits.FreqLimits(UpperLowerLimitTypes.Lower);
                FreqLimits upper = test.Limits.FreqLimits(UpperLowerLimitTypes.Upper);
                lower.InitFreqErrorLimit.Parse(initFreqLowerTextBox.Text);
                upper.InitFreqErrorLimit.Parse(initFreqUpperTextBox.Text);
                lower.FreqErrorLimit.Parse(freqErrorLowerTextBox.Text);
                upper.FreqErrorLimit.Parse(freqErrorUpperTextBox.Text);
                lower.BlockFreqErrorLimit.Parse(blockFreqLowerTextBox.Text);
                upper.BlockFreqErrorLimit.Parse(blockFreqUpperTextBox.Text);

                EVMLimits evm2 = test.Limits.EVMLimits(DataRates.MBPS2);
                EVMLimits evm3 = test.Limits.EVMLimits(DataRates.MBPS3);
                evm2.RMS.Parse(rmsDevm2TextBox.Text);
                evm3.RMS.Parse(rmsDevm3TextBox.Text);
                evm2.Peak.Parse(peakDevm2TextBox.Text);
                evm3.Peak.Parse(peakDevm3TextBox.Text);
                evm2.Packets.Parse(packetsDevm2TextBox.Text);
                evm3.Packets.Parse(packetsDevm3TextBox.Text);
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
            // Checked in order, so only the first invalid section is reported and later sections
            // are not read.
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

            // Setting DialogResult closes the modal dialog; each early return above keeps it open.
            DialogResult = DialogResult.OK;
        }
       
        void defaultButton_Click(object sender, System.EventArgs e)
        {
            // Resets the test to its defaults, then refreshes every control from them.
            test.Initialise();

            WriteConfig();
        }
    }
}
