namespace MT8852BPlugIn.Standards.LowEnergy.TxPowerStability
{
    partial class ConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.config = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.numberOfPacketsTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.leAntennaSwitchingPatternComboBox = new MT8852BPlugIn.UIControls.LEAntennaSwitchingPatternComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.antennaSwitchingList = new System.Windows.Forms.TextBox();
            this.numberOfAntennaeGroupBox = new System.Windows.Forms.GroupBox();
            this.LENumberOfAntennaeModeAutoRadioButton = new System.Windows.Forms.RadioButton();
            this.LENumberOfAntennaeModeManualRadioButton = new System.Windows.Forms.RadioButton();
            this.numberOfAntennaeTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.lePacketTypesGroupBox = new MT8852BPlugIn.UIControls.LEPacketTypesGroupBoxNew();
            this.leSlotDurationGroupBox = new MT8852BPlugIn.UIControls.LESlotDurationGroupBox();
            this.limits = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.referencePowerLimitTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label5 = new System.Windows.Forms.Label();
            this.slotPowerLimitTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.defaultButton = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.config.SuspendLayout();
            this.numberOfAntennaeGroupBox.SuspendLayout();
            this.limits.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(210, 235);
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
            this.cancelButton.Location = new System.Drawing.Point(291, 235);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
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
            this.tabControl.Size = new System.Drawing.Size(354, 214);
            this.tabControl.TabIndex = 0;
            // 
            // config
            // 
            this.config.Controls.Add(this.label1);
            this.config.Controls.Add(this.numberOfPacketsTextBox);
            this.config.Controls.Add(this.label2);
            this.config.Controls.Add(this.leAntennaSwitchingPatternComboBox);
            this.config.Controls.Add(this.label3);
            this.config.Controls.Add(this.antennaSwitchingList);
            this.config.Controls.Add(this.numberOfAntennaeGroupBox);
            this.config.Controls.Add(this.lePacketTypesGroupBox);
            this.config.Controls.Add(this.leSlotDurationGroupBox);
            this.config.Location = new System.Drawing.Point(4, 22);
            this.config.Name = "config";
            this.config.Padding = new System.Windows.Forms.Padding(3);
            this.config.Size = new System.Drawing.Size(346, 188);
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
            this.label2.Location = new System.Drawing.Point(28, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Switching Pattern:";
            // 
            // leAntennaSwitchingPatternComboBox
            // 
            this.leAntennaSwitchingPatternComboBox.FormattingEnabled = true;
            this.leAntennaSwitchingPatternComboBox.Location = new System.Drawing.Point(123, 43);
            this.leAntennaSwitchingPatternComboBox.Name = "leAntennaSwitchingPatternComboBox";
            this.leAntennaSwitchingPatternComboBox.Size = new System.Drawing.Size(90, 21);
            this.leAntennaSwitchingPatternComboBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Switching List:";
            // 
            // antennaSwitchingList
            // 
            this.antennaSwitchingList.Location = new System.Drawing.Point(123, 70);
            this.antennaSwitchingList.Name = "antennaSwitchingList";
            this.antennaSwitchingList.Size = new System.Drawing.Size(90, 21);
            this.antennaSwitchingList.TabIndex = 5;
            // 
            // numberOfAntennaeGroupBox
            // 
            this.numberOfAntennaeGroupBox.Controls.Add(this.LENumberOfAntennaeModeAutoRadioButton);
            this.numberOfAntennaeGroupBox.Controls.Add(this.LENumberOfAntennaeModeManualRadioButton);
            this.numberOfAntennaeGroupBox.Controls.Add(this.numberOfAntennaeTextBox);
            this.numberOfAntennaeGroupBox.Location = new System.Drawing.Point(8, 100);
            this.numberOfAntennaeGroupBox.Name = "numberOfAntennaeGroupBox";
            this.numberOfAntennaeGroupBox.Size = new System.Drawing.Size(205, 75);
            this.numberOfAntennaeGroupBox.TabIndex = 6;
            this.numberOfAntennaeGroupBox.TabStop = false;
            this.numberOfAntennaeGroupBox.Text = "Number of Antennae";
            // 
            // LENumberOfAntennaeModeAutoRadioButton
            // 
            this.LENumberOfAntennaeModeAutoRadioButton.AutoSize = true;
            this.LENumberOfAntennaeModeAutoRadioButton.Location = new System.Drawing.Point(10, 20);
            this.LENumberOfAntennaeModeAutoRadioButton.Name = "LENumberOfAntennaeModeAutoRadioButton";
            this.LENumberOfAntennaeModeAutoRadioButton.Size = new System.Drawing.Size(48, 17);
            this.LENumberOfAntennaeModeAutoRadioButton.TabIndex = 7;
            this.LENumberOfAntennaeModeAutoRadioButton.TabStop = true;
            this.LENumberOfAntennaeModeAutoRadioButton.Text = "Auto";
            this.LENumberOfAntennaeModeAutoRadioButton.UseVisualStyleBackColor = true;
            // 
            // LENumberOfAntennaeModeManualRadioButton
            // 
            this.LENumberOfAntennaeModeManualRadioButton.AutoSize = true;
            this.LENumberOfAntennaeModeManualRadioButton.Location = new System.Drawing.Point(10, 45);
            this.LENumberOfAntennaeModeManualRadioButton.Name = "LENumberOfAntennaeModeManualRadioButton";
            this.LENumberOfAntennaeModeManualRadioButton.Size = new System.Drawing.Size(58, 17);
            this.LENumberOfAntennaeModeManualRadioButton.TabIndex = 8;
            this.LENumberOfAntennaeModeManualRadioButton.TabStop = true;
            this.LENumberOfAntennaeModeManualRadioButton.Text = "Manual";
            this.LENumberOfAntennaeModeManualRadioButton.UseVisualStyleBackColor = true;
            // 
            // numberOfAntennaeTextBox
            // 
            this.numberOfAntennaeTextBox.Location = new System.Drawing.Point(115, 43);
            this.numberOfAntennaeTextBox.Name = "numberOfAntennaeTextBox";
            this.numberOfAntennaeTextBox.Size = new System.Drawing.Size(56, 21);
            this.numberOfAntennaeTextBox.TabIndex = 9;
            // 
            // lePacketTypesGroupBox
            // 
            this.lePacketTypesGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lePacketTypesGroupBox.Location = new System.Drawing.Point(234, 6);
            this.lePacketTypesGroupBox.Name = "lePacketTypesGroupBox";
            this.lePacketTypesGroupBox.Size = new System.Drawing.Size(100, 80);
            this.lePacketTypesGroupBox.TabIndex = 10;
            this.lePacketTypesGroupBox.TabStop = false;
            this.lePacketTypesGroupBox.Text = "Packet Types";
            // 
            // leSlotDurationGroupBox
            // 
            this.leSlotDurationGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.leSlotDurationGroupBox.Location = new System.Drawing.Point(234, 95);
            this.leSlotDurationGroupBox.Name = "leSlotDurationGroupBox";
            this.leSlotDurationGroupBox.Size = new System.Drawing.Size(100, 80);
            this.leSlotDurationGroupBox.TabIndex = 11;
            this.leSlotDurationGroupBox.TabStop = false;
            this.leSlotDurationGroupBox.Text = "Slot Duration";
            // 
            // limits
            // 
            this.limits.Controls.Add(this.label4);
            this.limits.Controls.Add(this.referencePowerLimitTextBox);
            this.limits.Controls.Add(this.label5);
            this.limits.Controls.Add(this.slotPowerLimitTextBox);
            this.limits.Location = new System.Drawing.Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new System.Windows.Forms.Padding(3);
            this.limits.Size = new System.Drawing.Size(346, 188);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Reference Power Limit:";
            // 
            // referencePowerLimitTextBox
            // 
            this.referencePowerLimitTextBox.Location = new System.Drawing.Point(123, 43);
            this.referencePowerLimitTextBox.Name = "referencePowerLimitTextBox";
            this.referencePowerLimitTextBox.Size = new System.Drawing.Size(56, 21);
            this.referencePowerLimitTextBox.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Slot Power Limit:";
            // 
            // slotPowerLimitTextBox
            // 
            this.slotPowerLimitTextBox.Location = new System.Drawing.Point(123, 70);
            this.slotPowerLimitTextBox.Name = "slotPowerLimitTextBox";
            this.slotPowerLimitTextBox.Size = new System.Drawing.Size(56, 21);
            this.slotPowerLimitTextBox.TabIndex = 15;
            // 
            // defaultButton
            // 
            this.defaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.defaultButton.Location = new System.Drawing.Point(12, 235);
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
            this.ClientSize = new System.Drawing.Size(378, 270);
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
            this.Text = "LE Tx Power Stability";
            this.tabControl.ResumeLayout(false);
            this.config.ResumeLayout(false);
            this.config.PerformLayout();
            this.numberOfAntennaeGroupBox.ResumeLayout(false);
            this.numberOfAntennaeGroupBox.PerformLayout();
            this.limits.ResumeLayout(false);
            this.limits.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage limits;
        private System.Windows.Forms.TabPage config;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Label label1;
        private MT8852BPlugIn.UIControls.NumberBox numberOfPacketsTextBox;
        private System.Windows.Forms.Label label2;
        private MT8852BPlugIn.UIControls.LEAntennaSwitchingPatternComboBox leAntennaSwitchingPatternComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox antennaSwitchingList;
        private System.Windows.Forms.GroupBox numberOfAntennaeGroupBox;
        private System.Windows.Forms.RadioButton LENumberOfAntennaeModeAutoRadioButton;
        private System.Windows.Forms.RadioButton LENumberOfAntennaeModeManualRadioButton;
        private MT8852BPlugIn.UIControls.NumberBox numberOfAntennaeTextBox;
        private MT8852BPlugIn.UIControls.LEPacketTypesGroupBoxNew lePacketTypesGroupBox;
        private MT8852BPlugIn.UIControls.LESlotDurationGroupBox leSlotDurationGroupBox;
        private System.Windows.Forms.Label label4;
        private MT8852BPlugIn.UIControls.NumberBox referencePowerLimitTextBox;
        private System.Windows.Forms.Label label5;
        private MT8852BPlugIn.UIControls.NumberBox slotPowerLimitTextBox;
    }
}
