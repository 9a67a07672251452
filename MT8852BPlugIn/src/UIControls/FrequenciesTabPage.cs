/*
 * Shows and edits the EUT Tx and Rx frequencies of one test's low, medium and high channels in six
 * number boxes. test.Channels is indexed by (int)ChannelType. WriteConfig copies those values into
 * the boxes, and ReadChannels parses the box text back. Which column is enabled depends on the
 * test type: the constructor sets it once, and SetTestType sets it again and then applies the
 * test's lock status.
 */
using System;
using System.Windows.Forms;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.TypesAndExtensions;

namespace MT8852BPlugIn.UIControls
{
    /// <summary>
    /// Frequencies tab shared by every test form: the EUT transmit and receive frequency of the
    /// low, medium and high channels, bound to the test's own Channel numbers.
    /// </summary>
    public class FrequenciesTabPage : TabPage
    {
        /// <summary>
        /// Its Channels are read on every WriteConfig and ReadChannels, so a test reset by the
        /// Default button shows its new channels.
        /// </summary>
        private IBaseTest test;

        public NumberBox LowTxNumberBox;
        public NumberBox LowRxNumberBox;
        public NumberBox MediumTxNumberBox;
        public NumberBox MediumRxNumberBox;
        public NumberBox HighTxNumberBox;
        public NumberBox HighRxNumberBox;
        private Label txLabel;
        private Label rxLabel;
        private Label lowLabel;
        private Label mediumLabel;
        private Label highLabel;
        private Label lowUnitsLabel;
        private Label mediumUnitsLabel;
        private Label highUnitsLabel;
        /// <summary>
        /// Created with the components container, so Dispose releases it.
        /// </summary>
        private ToolTip toolTip;
        private System.ComponentModel.IContainer components;

        public FrequenciesTabPage(TestType testType, IBaseTest test)
        {
            InitializeComponent();

            // The test is stored before EnableSides, which reads its test name in TxMode.
            this.test = test;
            EnableSides(testType);
        }

        /// <summary>
        /// Copies the test's channel frequencies to the boxes.
        /// </summary>
        public void WriteConfig()
        {
            // test.Channels is read at call time, so the boxes always show the test's current
            // values.
            LowTxNumberBox.SetNumber(toolTip, test.Channels[(int)ChannelType.Low].EUTTx);
            LowRxNumberBox.SetNumber(toolTip, test.Channels[(int)ChannelType.Low].EUTRx);
            MediumTxNumberBox.SetNumber(toolTip, test.Channels[(int)ChannelType.Medium].EUTTx);
            MediumRxNumberBox.SetNumber(toolTip, test.Channels[(int)ChannelType.Medium].EUTRx);
            HighTxNumberBox.SetNumber(toolTip, test.Channels[(int)ChannelType.High].EUTTx);
            HighRxNumberBox.SetNumber(toolTip, test.Channels[(int)ChannelType.High].EUTRx);
        }

        /// <summary>
        /// In TxMode only the side the test measures is sent to the instrument, so only its boxes
        /// are enabled; Loopback uses both (as ChannelCmdsHelp). A locked test keeps its locked
        /// boxes disabled.
        /// </summary>
        public void SetTestType(TestType testType)
        {
            EnableSides(testType);
            // Runs after EnableSides so the lock can disable boxes that EnableSides has just
            // enabled.
            this.SetLockStatus(test);
        }

        private void EnableSides(TestType testType)
        {
            // Both columns stay enabled for any type other than TxMode.
            bool tx = true;
            bool rx = true;

            if (testType == TestType.TxMode)
            {
                // A transmitter test enables only the Tx column; any other type enables only Rx.
                tx = test.AbrivatedTestName.GetTxOrRXType() == TXorRXTestType.Transmitter;
                rx = !tx;
            }

            LowTxNumberBox.Enabled = tx;
            MediumTxNumberBox.Enabled = tx;
            HighTxNumberBox.Enabled = tx;
            LowRxNumberBox.Enabled = rx;
            MediumRxNumberBox.Enabled = rx;
            HighRxNumberBox.Enabled = rx;
        }

        /// <summary>
        /// Returns false if any box fails to parse or is out of range; channels read before the
        /// failure keep their new values.
        /// </summary>
        public bool ReadChannels()
        {
            bool valid = true;

            try
            {
                // Boxes are parsed row by row, Tx before Rx. If medium Rx fails to parse, low Tx,
                // low Rx and medium Tx are already stored, and the high channel stays unchanged.
                test.Channels[(int)ChannelType.Low].EUTTx.Parse(LowTxNumberBox.Text);
                test.Channels[(int)ChannelType.Low].EUTRx.Parse(LowRxNumberBox.Text);
                test.Channels[(int)ChannelType.Medium].EUTTx.Parse(MediumTxNumberBox.Text);
                test.Channels[(int)ChannelType.Medium].EUTRx.Parse(MediumRxNumberBox.Text);
                test.Channels[(int)ChannelType.High].EUTTx.Parse(HighTxNumberBox.Text);
                test.Channels[(int)ChannelType.High].EUTRx.Parse(HighRxNumberBox.Text);
            }
            catch (ArgumentOutOfRangeException) { valid = false; }
            catch (FormatException) { valid = false; }
            catch (OverflowException) { valid = false; }

            return valid;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a grid with the Tx column at x 78 and the Rx column at x 140. Rows sit at y 32,
        /// 59 and 86, and each row ends with a MHz label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LowTxNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.LowRxNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.MediumTxNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.MediumRxNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.HighTxNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.HighRxNumberBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.txLabel = new System.Windows.Forms.Label();
            this.rxLabel = new System.Windows.Forms.Label();
            this.lowLabel = new System.Windows.Forms.Label();
            this.mediumLabel = new System.Windows.Forms.Label();
            this.highLabel = new System.Windows.Forms.Label();
            this.lowUnitsLabel = new System.Windows.Forms.Label();
            this.mediumUnitsLabel = new System.Windows.Forms.Label();
            this.highUnitsLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // txLabel
            // 
            this.txLabel.AutoSize = true;
            this.txLabel.Location = new System.Drawing.Point(80, 12);
            this.txLabel.Name = "txLabel";
            this.txLabel.Size = new System.Drawing.Size(40, 13);
            this.txLabel.TabIndex = 0;
            this.txLabel.Text = "EUT Tx";
            // 
            // rxLabel
            // 
            this.rxLabel.AutoSize = true;
            this.rxLabel.Location = new System.Drawing.Point(142, 12);
            this.rxLabel.Name = "rxLabel";
            this.rxLabel.Size = new System.Drawing.Size(40, 13);
            this.rxLabel.TabIndex = 1;
            this.rxLabel.Text = "EUT Rx";
            // 
            // lowLabel
            // 
            this.lowLabel.AutoSize = true;
            this.lowLabel.Location = new System.Drawing.Point(43, 35);
            this.lowLabel.Name = "lowLabel";
            this.lowLabel.Size = new System.Drawing.Size(29, 13);
            this.lowLabel.TabIndex = 2;
            this.lowLabel.Text = "Low:";
            // 
            // LowTxNumberBox
            // 
            this.LowTxNumberBox.Location = new System.Drawing.Point(78, 32);
            this.LowTxNumberBox.Name = "LowTxNumberBox";
            this.LowTxNumberBox.Size = new System.Drawing.Size(56, 21);
            this.LowTxNumberBox.TabIndex = 3;
            // 
            // LowRxNumberBox
            // 
            this.LowRxNumberBox.Location = new System.Drawing.Point(140, 32);
            this.LowRxNumberBox.Name = "LowRxNumberBox";
            this.LowRxNumberBox.Size = new System.Drawing.Size(56, 21);
            this.LowRxNumberBox.TabIndex = 4;
            // 
            // lowUnitsLabel
            // 
            this.lowUnitsLabel.AutoSize = true;
            this.lowUnitsLabel.Location = new System.Drawing.Point(202, 35);
            this.lowUnitsLabel.Name = "lowUnitsLabel";
            this.lowUnitsLabel.Size = new System.Drawing.Size(27, 13);
            this.lowUnitsLabel.TabIndex = 5;
            this.lowUnitsLabel.Text = "MHz";
            // 
            // mediumLabel
            // 
            this.mediumLabel.AutoSize = true;
            this.mediumLabel.Location = new System.Drawing.Point(27, 62);
            this.mediumLabel.Name = "mediumLabel";
            this.mediumLabel.Size = new System.Drawing.Size(45, 13);
            this.mediumLabel.TabIndex = 6;
            this.mediumLabel.Text = "Medium:";
            // 
            // MediumTxNumberBox
            // 
            this.MediumTxNumberBox.Location = new System.Drawing.Point(78, 59);
            this.MediumTxNumberBox.Name = "MediumTxNumberBox";
            this.MediumTxNumberBox.Size = new System.Drawing.Size(56, 21);
            this.MediumTxNumberBox.TabIndex = 7;
            // 
            // MediumRxNumberBox
            // 
            this.MediumRxNumberBox.Location = new System.Drawing.Point(140, 59);
            this.MediumRxNumberBox.Name = "MediumRxNumberBox";
            this.MediumRxNumberBox.Size = new System.Drawing.Size(56, 21);
            this.MediumRxNumberBox.TabIndex = 8;
            // 
            // mediumUnitsLabel
            // 
            this.mediumUnitsLabel.AutoSize = true;
            this.mediumUnitsLabel.Location = new System.Drawing.Point(202, 62);
            this.mediumUnitsLabel.Name = "mediumUnitsLabel";
            this.mediumUnitsLabel.Size = new System.Drawing.Size(27, 13);
            this.mediumUnitsLabel.TabIndex = 9;
            this.mediumUnitsLabel.Text = "MHz";
            // 
            // highLabel
            // 
            this.highLabel.AutoSize = true;
            this.highLabel.Location = new System.Drawing.Point(41, 89);
            this.highLabel.Name = "highLabel";
            this.highLabel.Size = new System.Drawing.Size(31, 13);
            this.highLabel.TabIndex = 10;
            this.highLabel.Text = "High:";
            // 
            // HighTxNumberBox
            // 
            this.HighTxNumberBox.Location = new System.Drawing.Point(78, 86);
            this.HighTxNumberBox.Name = "HighTxNumberBox";
            this.HighTxNumberBox.Size = new System.Drawing.Size(56, 21);
            this.HighTxNumberBox.TabIndex = 11;
            // 
            // HighRxNumberBox
            // 
            this.HighRxNumberBox.Location = new System.Drawing.Point(140, 86);
            this.HighRxNumberBox.Name = "HighRxNumberBox";
            this.HighRxNumberBox.Size = new System.Drawing.Size(56, 21);
            this.HighRxNumberBox.TabIndex = 12;
            // 
            // highUnitsLabel
            // 
            this.highUnitsLabel.AutoSize = true;
            this.highUnitsLabel.Location = new System.Drawing.Point(202, 89);
            this.highUnitsLabel.Name = "highUnitsLabel";
            this.highUnitsLabel.Size = new System.Drawing.Size(27, 13);
            this.highUnitsLabel.TabIndex = 13;
            this.highUnitsLabel.Text = "MHz";
            // 
            // FrequenciesTabPage
            // 
            this.Controls.Add(this.txLabel);
            this.Controls.Add(this.rxLabel);
            this.Controls.Add(this.lowLabel);
            this.Controls.Add(this.LowTxNumberBox);
            this.Controls.Add(this.LowRxNumberBox);
            this.Controls.Add(this.lowUnitsLabel);
            this.Controls.Add(this.mediumLabel);
            this.Controls.Add(this.MediumTxNumberBox);
            this.Controls.Add(this.MediumRxNumberBox);
            this.Controls.Add(this.mediumUnitsLabel);
            this.Controls.Add(this.highLabel);
            this.Controls.Add(this.HighTxNumberBox);
            this.Controls.Add(this.HighRxNumberBox);
            this.Controls.Add(this.highUnitsLabel);
            this.Name = "frequencies";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Frequencies";
            this.UseVisualStyleBackColor = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
