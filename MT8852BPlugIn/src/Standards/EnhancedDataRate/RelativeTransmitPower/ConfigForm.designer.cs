namespace MT8852BPlugIn.Standards.EnhancedDataRate.RelativeTransmitPower
{
    partial class ConfigForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage config;
        private System.Windows.Forms.Label label1;
        private MT8852BPlugIn.UIControls.NumberBox numberOfPacketsTextBox;
        private System.Windows.Forms.Label label2;
        private MT8852BPlugIn.UIControls.TestTypeComboBox testTypeComboBox;
        private System.Windows.Forms.Label label3;
        private MT8852BPlugIn.UIControls.HoppingComboBox hoppingComboBox;
        private System.Windows.Forms.Label label4;
        private MT8852BPlugIn.UIControls.TestModeComboBox testModeComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox eutPowerLevelMaxCheckBox;
        private System.Windows.Forms.CheckBox eutPowerLevelMinCheckBox;
        private System.Windows.Forms.CheckBox minSensitivityCheckBox;
        private MT8852BPlugIn.UIControls.EDRPacketTypesGroupBox edrPacketTypesGroupBox;
        private System.Windows.Forms.TabPage limits;
        private System.Windows.Forms.Label label6;
        private MT8852BPlugIn.UIControls.NumberBox lowerLimitTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private MT8852BPlugIn.UIControls.NumberBox upperLimitTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button defaultButton;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.config = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.numberOfPacketsTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.testTypeComboBox = new MT8852BPlugIn.UIControls.TestTypeComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.hoppingComboBox = new MT8852BPlugIn.UIControls.HoppingComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.testModeComboBox = new MT8852BPlugIn.UIControls.TestModeComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.eutPowerLevelMaxCheckBox = new System.Windows.Forms.CheckBox();
            this.eutPowerLevelMinCheckBox = new System.Windows.Forms.CheckBox();
            this.minSensitivityCheckBox = new System.Windows.Forms.CheckBox();
            this.edrPacketTypesGroupBox = new MT8852BPlugIn.UIControls.EDRPacketTypesGroupBox();
            this.limits = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.lowerLimitTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.upperLimitTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.defaultButton = new System.Windows.Forms.Button();
            this.config.SuspendLayout();
            this.limits.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(253, 227);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(334, 227);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // config
            // 
            this.config.Controls.Add(this.label1);
            this.config.Controls.Add(this.numberOfPacketsTextBox);
            this.config.Controls.Add(this.label2);
            this.config.Controls.Add(this.testTypeComboBox);
            this.config.Controls.Add(this.label3);
            this.config.Controls.Add(this.hoppingComboBox);
            this.config.Controls.Add(this.label4);
            this.config.Controls.Add(this.testModeComboBox);
            this.config.Controls.Add(this.label5);
            this.config.Controls.Add(this.eutPowerLevelMaxCheckBox);
            this.config.Controls.Add(this.eutPowerLevelMinCheckBox);
            this.config.Controls.Add(this.minSensitivityCheckBox);
            this.config.Controls.Add(this.edrPacketTypesGroupBox);
            this.config.Location = new System.Drawing.Point(4, 22);
            this.config.Name = "config";
            this.config.Padding = new System.Windows.Forms.Padding(3);
            this.config.Size = new System.Drawing.Size(389, 180);
            this.config.TabIndex = 0;
            this.config.Text = "Configuration";
            this.config.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of Packets:";
            // 
            // numberOfPacketsTextBox
            // 
            this.numberOfPacketsTextBox.Location = new System.Drawing.Point(123, 16);
            this.numberOfPacketsTextBox.Name = "numberOfPacketsTextBox";
            this.numberOfPacketsTextBox.Size = new System.Drawing.Size(90, 21);
            this.numberOfPacketsTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Test Type:";
            // 
            // testTypeComboBox
            // 
            this.testTypeComboBox.FormattingEnabled = true;
            this.testTypeComboBox.Location = new System.Drawing.Point(123, 43);
            this.testTypeComboBox.Name = "testTypeComboBox";
            this.testTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.testTypeComboBox.TabIndex = 3;
            this.testTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.testTypeComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(71, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Hopping:";
            // 
            // hoppingComboBox
            // 
            this.hoppingComboBox.FormattingEnabled = true;
            this.hoppingComboBox.Location = new System.Drawing.Point(123, 70);
            this.hoppingComboBox.Name = "hoppingComboBox";
            this.hoppingComboBox.Size = new System.Drawing.Size(90, 21);
            this.hoppingComboBox.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Hopping Test Mode:";
            // 
            // testModeComboBox
            // 
            this.testModeComboBox.FormattingEnabled = true;
            this.testModeComboBox.Location = new System.Drawing.Point(123, 97);
            this.testModeComboBox.Name = "testModeComboBox";
            this.testModeComboBox.Size = new System.Drawing.Size(90, 21);
            this.testModeComboBox.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "EUT Power Level:";
            // 
            // eutPowerLevelMaxCheckBox
            // 
            this.eutPowerLevelMaxCheckBox.AutoSize = true;
            this.eutPowerLevelMaxCheckBox.Location = new System.Drawing.Point(123, 126);
            this.eutPowerLevelMaxCheckBox.Name = "eutPowerLevelMaxCheckBox";
            this.eutPowerLevelMaxCheckBox.Size = new System.Drawing.Size(41, 17);
            this.eutPowerLevelMaxCheckBox.TabIndex = 9;
            this.eutPowerLevelMaxCheckBox.Text = "Max";
            this.eutPowerLevelMaxCheckBox.UseVisualStyleBackColor = true;
            // 
            // eutPowerLevelMinCheckBox
            // 
            this.eutPowerLevelMinCheckBox.AutoSize = true;
            this.eutPowerLevelMinCheckBox.Location = new System.Drawing.Point(170, 126);
            this.eutPowerLevelMinCheckBox.Name = "eutPowerLevelMinCheckBox";
            this.eutPowerLevelMinCheckBox.Size = new System.Drawing.Size(38, 17);
            this.eutPowerLevelMinCheckBox.TabIndex = 10;
            this.eutPowerLevelMinCheckBox.Text = "Min";
            this.eutPowerLevelMinCheckBox.UseVisualStyleBackColor = true;
            // 
            // minSensitivityCheckBox
            // 
            this.minSensitivityCheckBox.AutoSize = true;
            this.minSensitivityCheckBox.Location = new System.Drawing.Point(123, 153);
            this.minSensitivityCheckBox.Name = "minSensitivityCheckBox";
            this.minSensitivityCheckBox.Size = new System.Drawing.Size(156, 17);
            this.minSensitivityCheckBox.TabIndex = 11;
            this.minSensitivityCheckBox.Text = "Minimum Sensitivity Check";
            this.minSensitivityCheckBox.UseVisualStyleBackColor = true;
            // 
            // edrPacketTypesGroupBox
            // 
            this.edrPacketTypesGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.edrPacketTypesGroupBox.Location = new System.Drawing.Point(225, 6);
            this.edrPacketTypesGroupBox.Name = "edrPacketTypesGroupBox";
            this.edrPacketTypesGroupBox.Size = new System.Drawing.Size(158, 112);
            this.edrPacketTypesGroupBox.TabIndex = 12;
            this.edrPacketTypesGroupBox.TabStop = false;
            this.edrPacketTypesGroupBox.Text = "DHx Packet Type";
            // 
            // limits
            // 
            this.limits.Controls.Add(this.label6);
            this.limits.Controls.Add(this.lowerLimitTextBox);
            this.limits.Controls.Add(this.label7);
            this.limits.Controls.Add(this.label8);
            this.limits.Controls.Add(this.upperLimitTextBox);
            this.limits.Controls.Add(this.label9);
            this.limits.Location = new System.Drawing.Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new System.Windows.Forms.Padding(3);
            this.limits.Size = new System.Drawing.Size(389, 180);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(52, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Lower Limit:";
            // 
            // lowerLimitTextBox
            // 
            this.lowerLimitTextBox.Location = new System.Drawing.Point(123, 16);
            this.lowerLimitTextBox.Name = "lowerLimitTextBox";
            this.lowerLimitTextBox.Size = new System.Drawing.Size(55, 21);
            this.lowerLimitTextBox.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(184, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "dB";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(54, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Upper Limit:";
            // 
            // upperLimitTextBox
            // 
            this.upperLimitTextBox.Location = new System.Drawing.Point(123, 43);
            this.upperLimitTextBox.Name = "upperLimitTextBox";
            this.upperLimitTextBox.Size = new System.Drawing.Size(55, 21);
            this.upperLimitTextBox.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(184, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "dB";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.config);
            this.tabControl.Controls.Add(this.limits);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(397, 206);
            this.tabControl.TabIndex = 0;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(12, 227);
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
            this.ClientSize = new System.Drawing.Size(421, 262);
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
            this.Text = "EDR Relative Transmit Power";
            this.config.ResumeLayout(false);
            this.config.PerformLayout();
            this.limits.ResumeLayout(false);
            this.limits.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region ITestConfigForm<ERPTest> Members

        System.Windows.Forms.DialogResult ITestConfigForm<ERPTest>.ShowDialog()
        {
            return ShowDialog();
        }

        #endregion
    }
}
