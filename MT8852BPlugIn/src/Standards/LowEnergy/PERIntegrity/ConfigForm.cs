/*
 * Dialog that edits an LEPRITest: its configuration tab and its packet error rate limits tab are
 * bound to the test's Config and Limits objects. SetTest must be called before the dialog is
 * shown, since it stores the test and copies its values into the controls. OK parses the controls
 * back into the test, configuration first and then limits, and closes only when both succeed.
 * Default resets the test and redisplays it. Packet counts are checked for evenness when focus
 * leaves their box, while range and format errors only surface on OK.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using MT8852BPlugIn.Standards;
using MT8852BPlugIn.TypesAndExtensions;
using MT8852BPlugIn.UIControls;

namespace MT8852BPlugIn.Standards.LowEnergy.PERIntegrity
{
    /// <summary> Configuration Form.  </summary>
    public class ConfigForm : Form, ITestConfigForm<LEPRITest>
    {
        /// <summary>Required designer variable.</summary>
        private IContainer components;

        private Button okButton;
        private Button cancelButton;
        private TabPage config;
        private TabControl tabControl;
        private TabPage limits;
        private NumberBox txPowerTextBox;
        private Label label2;
        private NumberBox numberOfPacketsTextBox;
        private Label label1;
        private Label label6;
        private NumberBox UpperLimitTextBox;
        private NumberBox LowerLimitTextBox;
        private Label label5;
        private Label label4;
        private Label label8;
        private Label label7;
        private ToolTip toolTip;
        private Button defaultButton;
        private Label label3;
        private NumberBox numberOfCyclesNumberBox;
        private PacketNumberModeTypeComboBox packetNumberModeTypeComboBox;
        private Label label10;
        private Label label9;
        private NumberBox frequencyNumberBox;
        private LEPacketTypesGroupBoxNew lePacketTypesGroupBox;

        /// <summary>Test</summary>
        private LEPRITest test;

        /// <summary>Initializes a new instance of the ConfigForm class. </summary>
        public ConfigForm()
        {
            // The designer code creates the packet types group box, so it must run before that box
            // is configured.
            this.InitializeComponent();
            this.lePacketTypesGroupBox.ConfigureControls(true, true, true, true);
        }

        /// <summary>The set test.</summary>
        /// <param name="test"> The test.</param>
        public void SetTest(LEPRITest test)
        {
            this.test = test;
            this.test.UnlockRemoved();
            // The handler rejects an odd packet count as soon as focus leaves the box.
            this.numberOfPacketsTextBox.Validating += this.NumberOfPacketsTextBox_Validating;
            // Needs the test field set above, because every control is filled from the test's
            // Config and Limits.
            this.WriteConfig();
            this.Text = AbrivatedTestNamesExtensions.FullSpecificationName(this.test.AbrivatedTestName);

            this.SetLockStatus(this.test);
        }

        /// <summary>Number of packets text box validating.</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void NumberOfPacketsTextBox_Validating(object sender, CancelEventArgs e)
        {
            NumberBox nb = sender as NumberBox;
            int value;
            // Text that does not parse as an int is let through here; Parse in ReadConfig rejects
            // it when OK is pressed.
            if (nb != null && int.TryParse(nb.Text, out value))
            {
                // For example "101" gives 101 % 2 = 1, and "-3" gives -1, so both are refused;
                // "100" gives 0 and passes.
                if (value % 2 != 0)
                {
                    MessageBox.Show("Number of packets for PER Integrity must be even.", "Invalid number of packets", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Puts back the number the box last held, and e.Cancel keeps focus in the box
                    // until the text is even.
                    nb.Text = nb.Number.ToString();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>Dispose of the component</summary>
        /// <param name="disposing">Flag whether to cleanup managed resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.config = new TabPage();
            this.lePacketTypesGroupBox = new LEPacketTypesGroupBoxNew();
            this.label10 = new Label();
            this.label9 = new Label();
            this.frequencyNumberBox = new NumberBox();
            this.packetNumberModeTypeComboBox = new PacketNumberModeTypeComboBox();
            this.label3 = new Label();
            this.numberOfCyclesNumberBox = new NumberBox();
            this.label4 = new Label();
            this.txPowerTextBox = new NumberBox();
            this.label2 = new Label();
            this.numberOfPacketsTextBox = new NumberBox();
            this.label1 = new Label();
            this.tabControl = new TabControl();
            this.limits = new TabPage();
            this.UpperLimitTextBox = new NumberBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.LowerLimitTextBox = new NumberBox();
            this.toolTip = new ToolTip(this.components);
            this.defaultButton = new Button();
            this.config.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.limits.SuspendLayout();
            this.SuspendLayout();

            // okButton
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Location = new Point(349, 233);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);

            // cancelButton
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(430, 233);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;

            // config
            this.config.Controls.Add(this.lePacketTypesGroupBox);
            this.config.Controls.Add(this.label10);
            this.config.Controls.Add(this.label9);
            this.config.Controls.Add(this.frequencyNumberBox);
            this.config.Controls.Add(this.packetNumberModeTypeComboBox);
            this.config.Controls.Add(this.label3);
            this.config.Controls.Add(this.numberOfCyclesNumberBox);
            this.config.Controls.Add(this.label4);
            this.config.Controls.Add(this.txPowerTextBox);
            this.config.Controls.Add(this.label2);
            this.config.Controls.Add(this.numberOfPacketsTextBox);
            this.config.Controls.Add(this.label1);
            this.config.Location = new Point(4, 22);
            this.config.Name = "config";
            this.config.Padding = new Padding(3);
            this.config.Size = new Size(485, 186);
            this.config.TabIndex = 0;
            this.config.Text = "Configuration";
            this.config.UseVisualStyleBackColor = true;

            // lePacketTypesGroupBox
            this.lePacketTypesGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.lePacketTypesGroupBox.Location = new Point(333, 29);
            this.lePacketTypesGroupBox.Name = "lePacketTypesGroupBox";
            this.lePacketTypesGroupBox.Size = new Size(100, 139);
            this.lePacketTypesGroupBox.TabIndex = 13;
            this.lePacketTypesGroupBox.TabStop = false;
            this.lePacketTypesGroupBox.Text = "Packet Types";

            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new Point(195, 94);
            this.label10.Name = "label10";
            this.label10.Size = new Size(27, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "MHz";

            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new Point(65, 94);
            this.label9.Name = "label9";
            this.label9.Size = new Size(62, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Frequency:";

            // frequencyNumberBox
            this.frequencyNumberBox.Location = new Point(133, 91);
            this.frequencyNumberBox.Name = "frequencyNumberBox";
            this.frequencyNumberBox.Size = new Size(56, 21);
            this.frequencyNumberBox.TabIndex = 4;

            // packetNumberModeTypeComboBox
            this.packetNumberModeTypeComboBox.FormattingEnabled = true;
            this.packetNumberModeTypeComboBox.Location = new Point(133, 37);
            this.packetNumberModeTypeComboBox.Name = "packetNumberModeTypeComboBox";
            this.packetNumberModeTypeComboBox.Size = new Size(90, 21);
            this.packetNumberModeTypeComboBox.TabIndex = 1;
            this.packetNumberModeTypeComboBox.SelectedIndexChanged += new EventHandler(this.packetNumberModeTypeComboBox_SelectedIndexChanged);

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(32, 121);
            this.label3.Name = "label3";
            this.label3.Size = new Size(95, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Number of Cycles:";

            // numberOfCyclesNumberBox
            this.numberOfCyclesNumberBox.Location = new Point(133, 118);
            this.numberOfCyclesNumberBox.Name = "numberOfCyclesNumberBox";
            this.numberOfCyclesNumberBox.Size = new Size(56, 21);
            this.numberOfCyclesNumberBox.TabIndex = 5;

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(195, 67);
            this.label4.Name = "label4";
            this.label4.Size = new Size(27, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "dBm";

            // txPowerTextBox
            this.txPowerTextBox.Location = new Point(133, 64);
            this.txPowerTextBox.Name = "txPowerTextBox";
            this.txPowerTextBox.Size = new Size(56, 21);
            this.txPowerTextBox.TabIndex = 3;

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(18, 67);
            this.label2.Name = "label2";
            this.label2.Size = new Size(109, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Test Transmit Power:";

            // numberOfPacketsTextBox
            this.numberOfPacketsTextBox.Location = new Point(229, 37);
            this.numberOfPacketsTextBox.Name = "numberOfPacketsTextBox";
            this.numberOfPacketsTextBox.Size = new Size(90, 21);
            this.numberOfPacketsTextBox.TabIndex = 2;

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(26, 41);
            this.label1.Name = "label1";
            this.label1.Size = new Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of Packets:";

            // tabControl
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.config);
            this.tabControl.Controls.Add(this.limits);
            this.tabControl.Location = new Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(493, 212);
            this.tabControl.TabIndex = 0;

            // limits
            this.limits.Controls.Add(this.UpperLimitTextBox);
            this.limits.Controls.Add(this.label8);
            this.limits.Controls.Add(this.label7);
            this.limits.Controls.Add(this.label6);
            this.limits.Controls.Add(this.label5);
            this.limits.Controls.Add(this.LowerLimitTextBox);
            this.limits.Location = new Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new Padding(3);
            this.limits.Size = new Size(485, 186);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;

            // UpperLimitTextBox
            this.UpperLimitTextBox.Location = new Point(123, 69);
            this.UpperLimitTextBox.Name = "UpperLimitTextBox";
            this.UpperLimitTextBox.Size = new Size(56, 21);
            this.UpperLimitTextBox.TabIndex = 2;

            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new Point(185, 72);
            this.label8.Name = "label8";
            this.label8.Size = new Size(18, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "%";

            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(185, 45);
            this.label7.Name = "label7";
            this.label7.Size = new Size(18, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "%";

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(53, 72);
            this.label6.Name = "label6";
            this.label6.Size = new Size(64, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Upper Limit:";

            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(53, 45);
            this.label5.Name = "label5";
            this.label5.Size = new Size(64, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Lower Limit:";

            // LowerLimitTextBox
            this.LowerLimitTextBox.Location = new Point(123, 42);
            this.LowerLimitTextBox.Name = "LowerLimitTextBox";
            this.LowerLimitTextBox.Size = new Size(56, 21);
            this.LowerLimitTextBox.TabIndex = 1;

            // defaultButton
            this.defaultButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.defaultButton.Location = new Point(12, 233);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new Size(75, 23);
            this.defaultButton.TabIndex = 4;
            this.defaultButton.Text = "Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new EventHandler(this.defaultButton_Click);

            // ConfigForm
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(517, 268);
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
            this.Text = "PER Integrity (RCV/something)";
            this.config.ResumeLayout(false);
            this.config.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.limits.ResumeLayout(false);
            this.limits.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>Write the instruments config.</summary>
        private void WriteConfig()
        {
            // Each NumberBox gets its Number object and the shared tool tip; the two limit boxes
            // are filled from the test's Limits.
            this.packetNumberModeTypeComboBox.SetChoice(this.test.Config.PacketNumberMode);
            this.lePacketTypesGroupBox.SetConfig(this.test.Config.PacketTypes);
            this.numberOfPacketsTextBox.SetNumber(this.toolTip, this.test.Config.NumberOfPackets);
            this.txPowerTextBox.SetNumber(this.toolTip, this.test.Config.TransmitPower);
            this.frequencyNumberBox.SetNumber(this.toolTip, this.test.Config.Medium.EUTRx);
            this.numberOfCyclesNumberBox.SetNumber(this.toolTip, this.test.Config.NumberOfCycles);

            this.LowerLimitTextBox.SetNumber(this.toolTip, this.test.Limits.LowPERLimit);
            this.UpperLimitTextBox.SetNumber(this.toolTip, this.test.Limits.HighPERLimit);
        }

        /// <summary>Read the instruments config.</summary>
        /// <returns>Boolean if successful.</returns>
        private bool ReadConfig()
        {
            // Fields are parsed into the test one at a time, so if one throws, the values parsed
            // before it stay applied. Only the three caught exception types count as invalid; any
            // other escapes to the caller.
            bool isValidConfig = true;
            try
            {
                this.test.Config.PacketNumberMode = this.packetNumberModeTypeComboBox.Choice;
                this.lePacketTypesGroupBox.ReadConfig();
                this.test.Config.NumberOfPackets.Parse(this.numberOfPacketsTextBox.Text);
                this.test.Config.TransmitPower.Parse(this.txPowerTextBox.Text);
                this.test.Config.Medium.EUTRx.Parse(this.frequencyNumberBox.Text);
                this.test.Config.NumberOfCycles.Parse(this.numberOfCyclesNumberBox.Text);
            }
            catch (ArgumentOutOfRangeException)
            {
                isValidConfig = false;
            }
            catch (FormatException)
            {
                isValidConfig = false;
            }
            catch (OverflowException)
            {
                isValidConfig = false;
            }

            return isValidConfig;
        }

        /// <summary>Reads the lower and upper limit textboxes.</summary>
        /// <returns>Boolean for valid limits.</returns>
        private bool ReadLimits()
        {
            bool isValidLimits = true;

            try
            {
                // Lower limit is parsed before upper, so a bad upper value leaves the new lower
                // value in place.
                this.test.Limits.LowPERLimit.Parse(this.LowerLimitTextBox.Text);
                this.test.Limits.HighPERLimit.Parse(this.UpperLimitTextBox.Text);
            }
            catch (ArgumentOutOfRangeException)
            {
                isValidLimits = false;
            }
            catch (FormatException)
            {
                isValidLimits = false;
            }
            catch (OverflowException)
            {
                isValidLimits = false;
            }

            return isValidLimits;
        }

        /// <summary>Handles the Click event of the okButton control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // If reading fails, DialogResult is not set and the dialog stays open for correction.
            // Limits are read only after the configuration succeeds.
            if (!this.ReadConfig())
            {
                MessageBox.Show("Invalid Configuration");
                return;
            }

            if (!this.ReadLimits())
            {
                MessageBox.Show("Invalid Limits");
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>Handles the Click event of the defaultButton control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            // The test is reset first, then the controls are refilled from it, so the shown values
            // match the test's defaults.
            this.test.Initialise();
            this.WriteConfig();
        }

        /// <summary>Packet number mode combo box selected index changed.
        /// Shows the number of packets control only for a fixed number of packets
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void packetNumberModeTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text must exactly match a PacketNumberMode name, or Enum.Parse throws; the
            // packet count box is visible only in Fixed mode.
            var packetMode = (PacketNumberMode)Enum.Parse(typeof(PacketNumberMode), this.packetNumberModeTypeComboBox.Text);
            this.numberOfPacketsTextBox.Visible =  packetMode == PacketNumberMode.Fixed;
        }

        #region ITestConfigForm<LEPRITest> Members

        /// <summary>Show the dialog.</summary>
        /// <returns>Dialog Result.</returns>
        DialogResult ITestConfigForm<LEPRITest>.ShowDialog()
        {
            // The interface call is routed to Form.ShowDialog, so the dialog is modal and returns
            // OK or Cancel.
            return this.ShowDialog();
        }
        #endregion
    }
}
