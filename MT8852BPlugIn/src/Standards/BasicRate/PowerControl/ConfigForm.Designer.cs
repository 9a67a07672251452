namespace MT8852BPlugIn.Standards.BasicRate.PowerControl
{
    public partial class ConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage limits;
        private System.Windows.Forms.TabPage config;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private MT8852BPlugIn.UIControls.BasicRatePacketTypeComboBox basicRatePacketTypeComboBox;
        private System.Windows.Forms.Label label5;
        private MT8852BPlugIn.UIControls.TestTypeComboBox testTypeComboBox;
        private System.Windows.Forms.Label label4;
        private MT8852BPlugIn.UIControls.NumberBox numberOfCyclesTextBox;
        private System.Windows.Forms.Label label3;
        private MT8852BPlugIn.UIControls.NumberBox minStepTextBox;
        private System.Windows.Forms.Label label12;
        private MT8852BPlugIn.UIControls.NumberBox maxStepTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private MT8852BPlugIn.UIControls.NumberBox measDelayTextBox;
        private System.Windows.Forms.Label label7;
        private MT8852BPlugIn.UIControls.NumberBox minTestPowerTextBox;
        private System.Windows.Forms.Label label2;
        private MT8852BPlugIn.UIControls.NumberBox packetsPerStepTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button defaultButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.limits = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.minStepTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label12 = new System.Windows.Forms.Label();
            this.maxStepTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.config = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.measDelayTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label7 = new System.Windows.Forms.Label();
            this.minTestPowerTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.packetsPerStepTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label1 = new System.Windows.Forms.Label();
            this.basicRatePacketTypeComboBox = new MT8852BPlugIn.UIControls.BasicRatePacketTypeComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.testTypeComboBox = new MT8852BPlugIn.UIControls.TestTypeComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numberOfCyclesTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.defaultButton = new System.Windows.Forms.Button();
            this.limits.SuspendLayout();
            this.config.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(194, 231);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(275, 231);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // limits
            // 
            this.limits.Controls.Add(this.label13);
            this.limits.Controls.Add(this.minStepTextBox);
            this.limits.Controls.Add(this.label12);
            this.limits.Controls.Add(this.maxStepTextBox);
            this.limits.Controls.Add(this.label11);
            this.limits.Controls.Add(this.label10);
            this.limits.Controls.Add(this.label8);
            this.limits.Controls.Add(this.label6);
            this.limits.Location = new System.Drawing.Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new System.Windows.Forms.Padding(3);
            this.limits.Size = new System.Drawing.Size(330, 184);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(184, 73);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 13);
            this.label13.TabIndex = 10;
            this.label13.Text = "dB";
            // 
            // minStepTextBox
            // 
            this.minStepTextBox.Location = new System.Drawing.Point(123, 70);
            this.minStepTextBox.Name = "minStepTextBox";
            this.minStepTextBox.Size = new System.Drawing.Size(55, 21);
            this.minStepTextBox.TabIndex = 9;
            this.minStepTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(184, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "dB";
            // 
            // maxStepTextBox
            // 
            this.maxStepTextBox.Location = new System.Drawing.Point(123, 43);
            this.maxStepTextBox.Name = "maxStepTextBox";
            this.maxStepTextBox.Size = new System.Drawing.Size(55, 21);
            this.maxStepTextBox.TabIndex = 7;
            this.maxStepTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Minimum Step";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(94, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = ">=";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(94, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "<=";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Maximum Step";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // config
            // 
            this.config.Controls.Add(this.label14);
            this.config.Controls.Add(this.label9);
            this.config.Controls.Add(this.measDelayTextBox);
            this.config.Controls.Add(this.label7);
            this.config.Controls.Add(this.minTestPowerTextBox);
            this.config.Controls.Add(this.label2);
            this.config.Controls.Add(this.packetsPerStepTextBox);
            this.config.Controls.Add(this.label1);
            this.config.Controls.Add(this.basicRatePacketTypeComboBox);
            this.config.Controls.Add(this.label5);
            this.config.Controls.Add(this.testTypeComboBox);
            this.config.Controls.Add(this.label4);
            this.config.Controls.Add(this.numberOfCyclesTextBox);
            this.config.Controls.Add(this.label3);
            this.config.Location = new System.Drawing.Point(4, 22);
            this.config.Name = "config";
            this.config.Padding = new System.Windows.Forms.Padding(3);
            this.config.Size = new System.Drawing.Size(330, 184);
            this.config.TabIndex = 0;
            this.config.Text = "Configuration";
            this.config.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(186, 154);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "seconds";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(186, 127);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "dBm";
            // 
            // measDelayTextBox
            // 
            this.measDelayTextBox.Location = new System.Drawing.Point(123, 151);
            this.measDelayTextBox.Name = "measDelayTextBox";
            this.measDelayTextBox.Size = new System.Drawing.Size(57, 21);
            this.measDelayTextBox.TabIndex = 15;
            this.toolTip.SetToolTip(this.measDelayTextBox, "The number of seconds to wait for after sending the level step command before making the measurement.");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 154);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Measurement Delay:";
            // 
            // minTestPowerTextBox
            // 
            this.minTestPowerTextBox.Location = new System.Drawing.Point(123, 124);
            this.minTestPowerTextBox.Name = "minTestPowerTextBox";
            this.minTestPowerTextBox.Size = new System.Drawing.Size(57, 21);
            this.minTestPowerTextBox.TabIndex = 13;
            this.toolTip.SetToolTip(this.minTestPowerTextBox, "The minimum power level to step down to before returning back up to the maximum.");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Minimum Test Power:";
            // 
            // packetsPerStepTextBox
            // 
            this.packetsPerStepTextBox.Location = new System.Drawing.Point(123, 97);
            this.packetsPerStepTextBox.Name = "packetsPerStepTextBox";
            this.packetsPerStepTextBox.Size = new System.Drawing.Size(90, 21);
            this.packetsPerStepTextBox.TabIndex = 11;
            this.toolTip.SetToolTip(this.packetsPerStepTextBox, "Number of packet to measure per level step.");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Packets per Step:";
            // 
            // basicRatePacketTypeComboBox
            // 
            this.basicRatePacketTypeComboBox.FormattingEnabled = true;
            this.basicRatePacketTypeComboBox.Location = new System.Drawing.Point(123, 70);
            this.basicRatePacketTypeComboBox.Name = "basicRatePacketTypeComboBox";
            this.basicRatePacketTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.basicRatePacketTypeComboBox.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(47, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Packet Type:";
            // 
            // testTypeComboBox
            // 
            this.testTypeComboBox.FormattingEnabled = true;
            this.testTypeComboBox.Location = new System.Drawing.Point(123, 43);
            this.testTypeComboBox.Name = "testTypeComboBox";
            this.testTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.testTypeComboBox.TabIndex = 7;
            this.testTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.testTypeComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(58, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Test Type:";
            // 
            // numberOfCyclesTextBox
            // 
            this.numberOfCyclesTextBox.Location = new System.Drawing.Point(123, 16);
            this.numberOfCyclesTextBox.Name = "numberOfCyclesTextBox";
            this.numberOfCyclesTextBox.Size = new System.Drawing.Size(90, 21);
            this.numberOfCyclesTextBox.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Number of Cycles:";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl.Controls.Add(this.config);
            this.tabControl.Controls.Add(this.limits);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(338, 210);
            this.tabControl.TabIndex = 0;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(12, 231);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(75, 23);
            this.defaultButton.TabIndex = 4;
            this.defaultButton.Text = "Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(362, 266);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Power Control (TRM/CA/03/C)";
            this.limits.ResumeLayout(false);
            this.limits.PerformLayout();
            this.config.ResumeLayout(false);
            this.config.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
