/*
 * Presents a modal dialog that edits an MITest's configuration and limits and, through the
 * inherited frequency page, its channels. SetTest must be called before the dialog is shown. It
 * stores the test, builds the frequency tab into the tab control and copies the test's values into
 * the controls. OK parses the controls back into the same test object in three stages:
 * configuration, limits, then channels. Default resets that object and refreshes the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MT8852BPlugIn.UIControls;

namespace MT8852BPlugIn.Standards.BasicRate.ModIndex
{
    /// <summary>
    /// A Configuration form for setting Modulation Index paramters.
    /// </summary>
    public class ConfigForm : FreqForm, ITestConfigForm<MITest>
    {
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage limits;
        private TabPage config;
        private Button okButton;
        private Button cancelButton;
        private TestTypeComboBox testTypeComboBox;
        private Label label4;
        private NumberBox numberOfPacketsTextBox;
        private Label label3;
        private Label label1;
        private BasicRatePacketTypeComboBox basicRatePacketTypeComboBox;
        private Label label5;
        private ToggleTypeComboBox toggleTypeComboBox;
        private NumberBox f1F2RatioTextBox;
        private Label label14;
        private Label label13;
        private Label label12;
        private NumberBox f2MaxTextBox;
        private Label label11;
        private Label label10;
        private Label label9;
        private NumberBox f1AvgMinTextBox;
        private Label label8;
        private NumberBox f1AvgMaxTextBox;
        private Label label7;
        private Label label6;
        private Label label2;
        private ToolTip toolTip;
        private Button defaultButton;
        /// <summary>
        /// Null until SetTest runs; WriteConfig, ReadConfig, ReadLimits and the Default handler all
        /// dereference it.
        /// </summary>
        private MITest test;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, which is built with this.components, so disposing the
            // container releases it too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button has no DialogResult of its own, so Enter (AcceptButton) or a click only
        /// runs the validating handler. Cancel and Escape close the form directly through
        /// cancelButton's DialogResult, with no reading of the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.limits = new TabPage();
            this.f1F2RatioTextBox = new NumberBox();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.f2MaxTextBox = new NumberBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.f1AvgMinTextBox = new NumberBox();
            this.label8 = new Label();
            this.f1AvgMaxTextBox = new NumberBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label2 = new Label();
            this.config = new TabPage();
            this.toggleTypeComboBox = new ToggleTypeComboBox();
            this.label1 = new Label();
            this.basicRatePacketTypeComboBox = new BasicRatePacketTypeComboBox();
            this.label5 = new Label();
            this.testTypeComboBox = new TestTypeComboBox();
            this.label4 = new Label();
            this.numberOfPacketsTextBox = new NumberBox();
            this.label3 = new Label();
            this.tabControl = new TabControl();
            this.toolTip = new ToolTip(this.components);
            this.defaultButton = new Button();
            this.limits.SuspendLayout();
            this.config.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Location = new Point(194, 177);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(275, 177);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // limits
            // 
            this.limits.Controls.Add(this.f1F2RatioTextBox);
            this.limits.Controls.Add(this.label14);
            this.limits.Controls.Add(this.label13);
            this.limits.Controls.Add(this.label12);
            this.limits.Controls.Add(this.f2MaxTextBox);
            this.limits.Controls.Add(this.label11);
            this.limits.Controls.Add(this.label10);
            this.limits.Controls.Add(this.label9);
            this.limits.Controls.Add(this.f1AvgMinTextBox);
            this.limits.Controls.Add(this.label8);
            this.limits.Controls.Add(this.f1AvgMaxTextBox);
            this.limits.Controls.Add(this.label7);
            this.limits.Controls.Add(this.label6);
            this.limits.Controls.Add(this.label2);
            this.limits.Location = new Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new Padding(3);
            this.limits.Size = new Size(330, 130);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // f1F2RatioTextBox
            // 
            this.f1F2RatioTextBox.Location = new Point(227, 90);
            this.f1F2RatioTextBox.Name = "f1F2RatioTextBox";
            this.f1F2RatioTextBox.Size = new Size(41, 21);
            this.f1F2RatioTextBox.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(198, 93);
            this.label14.Name = "label14";
            this.label14.Size = new Size(23, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = ">=";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(123, 93);
            this.label13.Name = "label13";
            this.label13.Size = new Size(69, 13);
            this.label13.TabIndex = 11;
            this.label13.Text = "F1 / F2 Ratio";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(274, 59);
            this.label12.Name = "label12";
            this.label12.Size = new Size(24, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "kHz";
            // 
            // f2MaxTextBox
            // 
            this.f2MaxTextBox.Location = new Point(227, 56);
            this.f2MaxTextBox.Name = "f2MaxTextBox";
            this.f2MaxTextBox.Size = new Size(41, 21);
            this.f2MaxTextBox.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(198, 59);
            this.label11.Name = "label11";
            this.label11.Size = new Size(23, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = ">=";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(126, 59);
            this.label10.Name = "label10";
            this.label10.Size = new Size(66, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "F2 Maximum";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(69, 25);
            this.label9.Name = "label9";
            this.label9.Size = new Size(24, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "kHz";
            // 
            // f1AvgMinTextBox
            // 
            this.f1AvgMinTextBox.Location = new Point(22, 22);
            this.f1AvgMinTextBox.Name = "f1AvgMinTextBox";
            this.f1AvgMinTextBox.Size = new Size(41, 21);
            this.f1AvgMinTextBox.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(274, 25);
            this.label8.Name = "label8";
            this.label8.Size = new Size(24, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "kHz";
            // 
            // f1AvgMaxTextBox
            // 
            this.f1AvgMaxTextBox.Location = new Point(227, 22);
            this.f1AvgMaxTextBox.Name = "f1AvgMaxTextBox";
            this.f1AvgMaxTextBox.Size = new Size(41, 21);
            this.f1AvgMaxTextBox.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(100, 25);
            this.label7.Name = "label7";
            this.label7.Size = new Size(23, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "<=";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(198, 25);
            this.label6.Name = "label6";
            this.label6.Size = new Size(23, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "<=";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(129, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "F1 Average";
            // 
            // config
            // 
            this.config.Controls.Add(this.toggleTypeComboBox);
            this.config.Controls.Add(this.label1);
            this.config.Controls.Add(this.basicRatePacketTypeComboBox);
            this.config.Controls.Add(this.label5);
            this.config.Controls.Add(this.testTypeComboBox);
            this.config.Controls.Add(this.label4);
            this.config.Controls.Add(this.numberOfPacketsTextBox);
            this.config.Controls.Add(this.label3);
            this.config.Location = new Point(4, 22);
            this.config.Name = "config";
            this.config.Padding = new Padding(3);
            this.config.Size = new Size(330, 130);
            this.config.TabIndex = 0;
            this.config.Text = "Configuration";
            this.config.UseVisualStyleBackColor = true;
            // 
            // toggleTypeComboBox
            // 
            this.toggleTypeComboBox.FormattingEnabled = true;
            this.toggleTypeComboBox.Location = new Point(109, 98);
            this.toggleTypeComboBox.Name = "toggleTypeComboBox";
            this.toggleTypeComboBox.Size = new Size(90, 21);
            this.toggleTypeComboBox.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(19, 101);
            this.label1.Name = "label1";
            this.label1.Size = new Size(84, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Toggle Payload:";
            // 
            // basicRatePacketTypeComboBox
            // 
            this.basicRatePacketTypeComboBox.FormattingEnabled = true;
            this.basicRatePacketTypeComboBox.Location = new Point(109, 71);
            this.basicRatePacketTypeComboBox.Name = "basicRatePacketTypeComboBox";
            this.basicRatePacketTypeComboBox.Size = new Size(90, 21);
            this.basicRatePacketTypeComboBox.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(33, 74);
            this.label5.Name = "label5";
            this.label5.Size = new Size(70, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Packet Type:";
            // 
            // testTypeComboBox
            // 
            this.testTypeComboBox.FormattingEnabled = true;
            this.testTypeComboBox.Location = new Point(109, 44);
            this.testTypeComboBox.Name = "testTypeComboBox";
            this.testTypeComboBox.Size = new Size(90, 21);
            this.testTypeComboBox.TabIndex = 7;
            this.testTypeComboBox.SelectedIndexChanged += new EventHandler(this.testTypeComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(44, 47);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Test Type:";
            // 
            // numberOfPacketsTextBox
            // 
            this.numberOfPacketsTextBox.Location = new Point(109, 17);
            this.numberOfPacketsTextBox.Name = "numberOfPacketsTextBox";
            this.numberOfPacketsTextBox.Size = new Size(90, 21);
            this.numberOfPacketsTextBox.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(2, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(101, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Number of Packets:";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.config);
            this.tabControl.Controls.Add(this.limits);
            this.tabControl.Location = new Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(338, 156);
            this.tabControl.TabIndex = 0;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new Point(12, 177);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new Size(75, 23);
            this.defaultButton.TabIndex = 4;
            this.defaultButton.Text = "Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new EventHandler(this.defaultButton_Click);
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(362, 212);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modulation Characteristics (TRM/CA/07/C)";
            this.limits.ResumeLayout(false);
            this.limits.PerformLayout();
            this.config.ResumeLayout(false);
            this.config.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set the Modultation Index test for the configuration form.
        /// </summary>
        /// <param name="test">Modulation Index test</param>
        public void SetTest(MITest test)
        {
            this.test = test;
            // This must run before WriteConfig, because WriteConfig calls freqTabPage.WriteConfig
            // and the OK handler uses freqTabPage.ReadChannels.
            Initialize(test, tabControl, config, limits);
            WriteConfig();
            // Replaces the fixed title set in InitializeComponent with the name derived from the
            // test.
            this.Text = this.test.AbrivatedTestName.FullSpecificationName();
            this.SetLockStatus(this.test);
        }

        /// <summary>
        /// Writes the Modulatio Index test config to the form.
        /// </summary>
        private void WriteConfig()
        {
            freqTabPage.WriteConfig();
            basicRatePacketTypeComboBox.SetChoice(test.Config.PacketType, default(PacketType));
            toggleTypeComboBox.SetChoice(test.Config.ToggleType);
            testTypeComboBox.SetChoice(test.Config.TestType);
            numberOfPacketsTextBox.SetNumber(toolTip, test.Config.NumberOfPackets);

            f1AvgMaxTextBox.SetNumber(toolTip, test.Limits.F1AverageMaximum);
            f1AvgMinTextBox.SetNumber(toolTip, test.Limits.F1AverageMinimum);
            f2MaxTextBox.SetNumber(toolTip, test.Limits.F2Maximum);
            f1F2RatioTextBox.SetNumber(toolTip, test.Limits.F1F2Ratio);
        }

        /// <summary>
        /// Reads the current configuration from the form and stores this within the Modulation Index
        /// configuration class.
        /// </summary>
        /// <returns>TRUE if successfully read, FALSE otherwise.</returns>
        private bool ReadConfig()
        {
            // Each assignment writes straight into test.Config. If a later line throws, the values
            // already applied stay in place, and the method only reports false.
            bool valid = true;

            try
            {
                test.Config.NumberOfPackets.Parse(numberOfPacketsTextBox.Text);
                test.Config.TestType = testTypeComboBox.Choice;
                test.Config.PacketType = basicRatePacketTypeComboBox.Choice;
                test.Config.ToggleType = toggleTypeComboBox.Choice;
            }
            catch (ArgumentOutOfRangeException)
            {
                valid = false;
            }
            catch (FormatException)
            {
                valid = false;
            }
            catch (OverflowException)
            {
                valid = false;
            }

            return valid;
        }


        /// <summary>
        /// Reads the current limits from the form and stores this within the Modulation Index
        /// limits class.
        /// </summary>
        /// <returns>TRUE if successfully read, FALSE otherwise.</returns>
        private bool ReadLimits()
        {
            // Same pattern as ReadConfig: the limits are parsed in order into test.Limits, and any
            // of the three caught exceptions turns the result to false.
            bool valid = true;

            try
            {
                test.Limits.F1AverageMaximum.Parse(f1AvgMaxTextBox.Text);
                test.Limits.F1AverageMinimum.Parse(f1AvgMinTextBox.Text);
                test.Limits.F2Maximum.Parse(f2MaxTextBox.Text);
                test.Limits.F1F2Ratio.Parse(f1F2RatioTextBox.Text);
            }
            catch (ArgumentOutOfRangeException)
            {
                valid = false;
            }
            catch (FormatException)
            {
                valid = false;
            }
            catch (OverflowException)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Validates the input from textboxes.
        /// </summary>
        /// <param name="sender">An object for event sent.</param>
        /// <param name="e">Event including a System.EventArg</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The stages run in order and stop at the first failure. For example, a bad limit
            // value leaves the configuration already stored, shows "Invalid Limits", and keeps the
            // dialog open.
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
            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Restores the currect configuration back to default parameter values.
        /// </summary>
        /// <param name="sender">An object for event sent.</param>
        /// <param name="e">Event including a System.EventArg</param>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            // This resets the test object itself, so the defaults remain even if the dialog is
            // then cancelled.
            test.Initialise();
            WriteConfig();
        }

        /// <summary>
        /// Raised when the test type is changed.
        /// </summary>
        /// <param name="sender">An object for event sent.</param>
        /// <param name="e">Event including a EventArg.</param>
        private void testTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text has its spaces removed and is then matched to a TestType member name.
            // For example, "A B" becomes "AB". Enum.Parse throws if nothing matches.
            var type = (TestType)Enum.Parse(typeof(TestType), testTypeComboBox.Text.Replace(" ", string.Empty));
            freqTabPage.SetTestType(type);
        }

        /// <summary>
        /// Displays the test config form.
        /// </summary>
        /// <returns>DialogResult indicating if user accepts or cancels new configuration.</returns>
        DialogResult ITestConfigForm<MITest>.ShowDialog()
        {
            // Explicit interface member that forwards to the form's modal ShowDialog.
            return ShowDialog();
        }
    }
}
