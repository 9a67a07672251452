namespace MT8852BPlugIn.Standards.LowEnergy.ModIndex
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
            this.toggleTypeComboBox = new MT8852BPlugIn.UIControls.ToggleTypeComboBox();
            this.lePacketTypesGroupBox = new MT8852BPlugIn.UIControls.LEPacketTypesGroupBoxNew();
            this.limits = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.f1AvgMinTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.f1AvgMaxTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.f2MaxTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.f1F2RatioTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label9 = new System.Windows.Forms.Label();
            this.f1AvgMin2LeTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.f1AvgMax2LeTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.f2Max2LeTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.f1F2Ratio2LeTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label10 = new System.Windows.Forms.Label();
            this.f1AvgMinBlr8TextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.f1AvgMaxBlr8TextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.f1MaxBlr8TextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label11 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.defaultButton = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.config.SuspendLayout();
            this.limits.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(312, 220);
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
            this.cancelButton.Location = new System.Drawing.Point(393, 220);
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
            this.tabControl.Size = new System.Drawing.Size(456, 199);
            this.tabControl.TabIndex = 0;
            // 
            // config
            // 
            this.config.Controls.Add(this.label1);
            this.config.Controls.Add(this.numberOfPacketsTextBox);
            this.config.Controls.Add(this.label2);
            this.config.Controls.Add(this.toggleTypeComboBox);
            this.config.Controls.Add(this.lePacketTypesGroupBox);
            this.config.Location = new System.Drawing.Point(4, 22);
            this.config.Name = "config";
            this.config.Padding = new System.Windows.Forms.Padding(3);
            this.config.Size = new System.Drawing.Size(448, 173);
            this.config.TabIndex = 0;
            this.config.Text = "Configuration";
            this.config.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of Packets:";
            // 
            // numberOfPacketsTextBox
            // 
            this.numberOfPacketsTextBox.Location = new System.Drawing.Point(123, 30);
            this.numberOfPacketsTextBox.Name = "numberOfPacketsTextBox";
            this.numberOfPacketsTextBox.Size = new System.Drawing.Size(90, 21);
            this.numberOfPacketsTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Toggle Type:";
            // 
            // toggleTypeComboBox
            // 
            this.toggleTypeComboBox.FormattingEnabled = true;
            this.toggleTypeComboBox.Location = new System.Drawing.Point(123, 57);
            this.toggleTypeComboBox.Name = "toggleTypeComboBox";
            this.toggleTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.toggleTypeComboBox.TabIndex = 3;
            // 
            // lePacketTypesGroupBox
            // 
            this.lePacketTypesGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lePacketTypesGroupBox.Location = new System.Drawing.Point(234, 22);
            this.lePacketTypesGroupBox.Name = "lePacketTypesGroupBox";
            this.lePacketTypesGroupBox.Size = new System.Drawing.Size(100, 139);
            this.lePacketTypesGroupBox.TabIndex = 4;
            this.lePacketTypesGroupBox.TabStop = false;
            this.lePacketTypesGroupBox.Text = "Packet Types";
            // 
            // limits
            // 
            this.limits.Controls.Add(this.label3);
            this.limits.Controls.Add(this.label4);
            this.limits.Controls.Add(this.label5);
            this.limits.Controls.Add(this.label6);
            this.limits.Controls.Add(this.label7);
            this.limits.Controls.Add(this.label8);
            this.limits.Controls.Add(this.f1AvgMinTextBox);
            this.limits.Controls.Add(this.f1AvgMaxTextBox);
            this.limits.Controls.Add(this.f2MaxTextBox);
            this.limits.Controls.Add(this.f1F2RatioTextBox);
            this.limits.Controls.Add(this.label9);
            this.limits.Controls.Add(this.f1AvgMin2LeTextBox);
            this.limits.Controls.Add(this.f1AvgMax2LeTextBox);
            this.limits.Controls.Add(this.f2Max2LeTextBox);
            this.limits.Controls.Add(this.f1F2Ratio2LeTextBox);
            this.limits.Controls.Add(this.label10);
            this.limits.Controls.Add(this.f1AvgMinBlr8TextBox);
            this.limits.Controls.Add(this.f1AvgMaxBlr8TextBox);
            this.limits.Controls.Add(this.f1MaxBlr8TextBox);
            this.limits.Controls.Add(this.label11);
            this.limits.Location = new System.Drawing.Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new System.Windows.Forms.Padding(3);
            this.limits.Size = new System.Drawing.Size(448, 173);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(95, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "F1 Avg Min";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(165, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "F1 Avg Max";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(235, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "F2 Max";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(305, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "F1/F2 Ratio";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(375, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "F1 Max";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "BLE:";
            // 
            // f1AvgMinTextBox
            // 
            this.f1AvgMinTextBox.Location = new System.Drawing.Point(95, 32);
            this.f1AvgMinTextBox.Name = "f1AvgMinTextBox";
            this.f1AvgMinTextBox.Size = new System.Drawing.Size(56, 21);
            this.f1AvgMinTextBox.TabIndex = 11;
            // 
            // f1AvgMaxTextBox
            // 
            this.f1AvgMaxTextBox.Location = new System.Drawing.Point(165, 32);
            this.f1AvgMaxTextBox.Name = "f1AvgMaxTextBox";
            this.f1AvgMaxTextBox.Size = new System.Drawing.Size(56, 21);
            this.f1AvgMaxTextBox.TabIndex = 12;
            // 
            // f2MaxTextBox
            // 
            this.f2MaxTextBox.Location = new System.Drawing.Point(235, 32);
            this.f2MaxTextBox.Name = "f2MaxTextBox";
            this.f2MaxTextBox.Size = new System.Drawing.Size(56, 21);
            this.f2MaxTextBox.TabIndex = 13;
            // 
            // f1F2RatioTextBox
            // 
            this.f1F2RatioTextBox.Location = new System.Drawing.Point(305, 32);
            this.f1F2RatioTextBox.Name = "f1F2RatioTextBox";
            this.f1F2RatioTextBox.Size = new System.Drawing.Size(56, 21);
            this.f1F2RatioTextBox.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "2LE:";
            // 
            // f1AvgMin2LeTextBox
            // 
            this.f1AvgMin2LeTextBox.Location = new System.Drawing.Point(95, 59);
            this.f1AvgMin2LeTextBox.Name = "f1AvgMin2LeTextBox";
            this.f1AvgMin2LeTextBox.Size = new System.Drawing.Size(56, 21);
            this.f1AvgMin2LeTextBox.TabIndex = 16;
            // 
            // f1AvgMax2LeTextBox
            // 
            this.f1AvgMax2LeTextBox.Location = new System.Drawing.Point(165, 59);
            this.f1AvgMax2LeTextBox.Name = "f1AvgMax2LeTextBox";
            this.f1AvgMax2LeTextBox.Size = new System.Drawing.Size(56, 21);
            this.f1AvgMax2LeTextBox.TabIndex = 17;
            // 
            // f2Max2LeTextBox
            // 
            this.f2Max2LeTextBox.Location = new System.Drawing.Point(235, 59);
            this.f2Max2LeTextBox.Name = "f2Max2LeTextBox";
            this.f2Max2LeTextBox.Size = new System.Drawing.Size(56, 21);
            this.f2Max2LeTextBox.TabIndex = 18;
            // 
            // f1F2Ratio2LeTextBox
            // 
            this.f1F2Ratio2LeTextBox.Location = new System.Drawing.Point(305, 59);
            this.f1F2Ratio2LeTextBox.Name = "f1F2Ratio2LeTextBox";
            this.f1F2Ratio2LeTextBox.Size = new System.Drawing.Size(56, 21);
            this.f1F2Ratio2LeTextBox.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 89);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "BLR8:";
            // 
            // f1AvgMinBlr8TextBox
            // 
            this.f1AvgMinBlr8TextBox.Location = new System.Drawing.Point(95, 86);
            this.f1AvgMinBlr8TextBox.Name = "f1AvgMinBlr8TextBox";
            this.f1AvgMinBlr8TextBox.Size = new System.Drawing.Size(56, 21);
            this.f1AvgMinBlr8TextBox.TabIndex = 21;
            // 
            // f1AvgMaxBlr8TextBox
            // 
            this.f1AvgMaxBlr8TextBox.Location = new System.Drawing.Point(165, 86);
            this.f1AvgMaxBlr8TextBox.Name = "f1AvgMaxBlr8TextBox";
            this.f1AvgMaxBlr8TextBox.Size = new System.Drawing.Size(56, 21);
            this.f1AvgMaxBlr8TextBox.TabIndex = 22;
            // 
            // f1MaxBlr8TextBox
            // 
            this.f1MaxBlr8TextBox.Location = new System.Drawing.Point(375, 86);
            this.f1MaxBlr8TextBox.Name = "f1MaxBlr8TextBox";
            this.f1MaxBlr8TextBox.Size = new System.Drawing.Size(56, 21);
            this.f1MaxBlr8TextBox.TabIndex = 23;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(95, 116);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Frequencies in kHz";
            // 
            // defaultButton
            // 
            this.defaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.defaultButton.Location = new System.Drawing.Point(12, 220);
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
            this.ClientSize = new System.Drawing.Size(480, 255);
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
            this.Text = "LE Modulation Characteristics";
            this.tabControl.ResumeLayout(false);
            this.config.ResumeLayout(false);
            this.config.PerformLayout();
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
        private MT8852BPlugIn.UIControls.ToggleTypeComboBox toggleTypeComboBox;
        private MT8852BPlugIn.UIControls.LEPacketTypesGroupBoxNew lePacketTypesGroupBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private MT8852BPlugIn.UIControls.NumberBox f1AvgMinTextBox;
        private MT8852BPlugIn.UIControls.NumberBox f1AvgMaxTextBox;
        private MT8852BPlugIn.UIControls.NumberBox f2MaxTextBox;
        private MT8852BPlugIn.UIControls.NumberBox f1F2RatioTextBox;
        private System.Windows.Forms.Label label9;
        private MT8852BPlugIn.UIControls.NumberBox f1AvgMin2LeTextBox;
        private MT8852BPlugIn.UIControls.NumberBox f1AvgMax2LeTextBox;
        private MT8852BPlugIn.UIControls.NumberBox f2Max2LeTextBox;
        private MT8852BPlugIn.UIControls.NumberBox f1F2Ratio2LeTextBox;
        private System.Windows.Forms.Label label10;
        private MT8852BPlugIn.UIControls.NumberBox f1AvgMinBlr8TextBox;
        private MT8852BPlugIn.UIControls.NumberBox f1AvgMaxBlr8TextBox;
        private MT8852BPlugIn.UIControls.NumberBox f1MaxBlr8TextBox;
        private System.Windows.Forms.Label label11;
    }
}
