namespace MT8852BPlugIn.Standards.EnhancedDataRate.Sensitivity.Threshold.BERFloor
{
    partial class ConfigForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.limits = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.totalTestErrorTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.thresholdErrorTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.config = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.totalTestBitTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label6 = new System.Windows.Forms.Label();
            this.thresholdBitCountTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label3 = new System.Windows.Forms.Label();
            this.packetCountMethodTypeComboBox = new MT8852BPlugIn.UIControls.PacketCountMethodTypeComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txPowerTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label4 = new System.Windows.Forms.Label();
            this.edrPacketTypesGroupBox = new MT8852BPlugIn.UIControls.EDRPacketTypesGroupBox();
            this.hoppingComboBox = new MT8852BPlugIn.UIControls.HoppingComboBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(265, 205);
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
            this.cancelButton.Location = new System.Drawing.Point(346, 205);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // limits
            // 
            this.limits.Controls.Add(this.label8);
            this.limits.Controls.Add(this.label9);
            this.limits.Controls.Add(this.totalTestErrorTextBox);
            this.limits.Controls.Add(this.label5);
            this.limits.Controls.Add(this.label7);
            this.limits.Controls.Add(this.thresholdErrorTextBox);
            this.limits.Location = new System.Drawing.Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new System.Windows.Forms.Padding(3);
            this.limits.Size = new System.Drawing.Size(385, 158);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(31, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Total Test Error:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(171, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "E-5";
            // 
            // totalTestErrorTextBox
            // 
            this.totalTestErrorTextBox.Location = new System.Drawing.Point(123, 70);
            this.totalTestErrorTextBox.Name = "totalTestErrorTextBox";
            this.totalTestErrorTextBox.Size = new System.Drawing.Size(42, 21);
            this.totalTestErrorTextBox.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Threshold Error:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(171, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "E-6";
            // 
            // thresholdErrorTextBox
            // 
            this.thresholdErrorTextBox.Location = new System.Drawing.Point(123, 43);
            this.thresholdErrorTextBox.Name = "thresholdErrorTextBox";
            this.thresholdErrorTextBox.Size = new System.Drawing.Size(42, 21);
            this.thresholdErrorTextBox.TabIndex = 2;
            // 
            // config
            // 
            this.config.Controls.Add(this.label12);
            this.config.Controls.Add(this.label11);
            this.config.Controls.Add(this.label10);
            this.config.Controls.Add(this.totalTestBitTextBox);
            this.config.Controls.Add(this.label6);
            this.config.Controls.Add(this.thresholdBitCountTextBox);
            this.config.Controls.Add(this.label3);
            this.config.Controls.Add(this.packetCountMethodTypeComboBox);
            this.config.Controls.Add(this.label2);
            this.config.Controls.Add(this.txPowerTextBox);
            this.config.Controls.Add(this.label4);
            this.config.Controls.Add(this.edrPacketTypesGroupBox);
            this.config.Controls.Add(this.hoppingComboBox);
            this.config.Controls.Add(this.label1);
            this.config.Location = new System.Drawing.Point(4, 22);
            this.config.Name = "config";
            this.config.Padding = new System.Windows.Forms.Padding(3);
            this.config.Size = new System.Drawing.Size(385, 158);
            this.config.TabIndex = 0;
            this.config.Text = "Configuration";
            this.config.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(181, 127);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 13);
            this.label12.TabIndex = 25;
            this.label12.Text = "Mbits";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(181, 100);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Mbits";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(186, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "dBm";
            // 
            // totalTestBitTextBox
            // 
            this.totalTestBitTextBox.Location = new System.Drawing.Point(123, 124);
            this.totalTestBitTextBox.Name = "totalTestBitTextBox";
            this.totalTestBitTextBox.Size = new System.Drawing.Size(52, 21);
            this.totalTestBitTextBox.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 127);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Total Test Bit Count:";
            // 
            // thresholdBitCountTextBox
            // 
            this.thresholdBitCountTextBox.Location = new System.Drawing.Point(123, 97);
            this.thresholdBitCountTextBox.Name = "thresholdBitCountTextBox";
            this.thresholdBitCountTextBox.Size = new System.Drawing.Size(52, 21);
            this.thresholdBitCountTextBox.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Threshold Bit Count:";
            // 
            // packetCountMethodTypeComboBox
            // 
            this.packetCountMethodTypeComboBox.FormattingEnabled = true;
            this.packetCountMethodTypeComboBox.Location = new System.Drawing.Point(123, 43);
            this.packetCountMethodTypeComboBox.Name = "packetCountMethodTypeComboBox";
            this.packetCountMethodTypeComboBox.Size = new System.Drawing.Size(90, 21);
            this.packetCountMethodTypeComboBox.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Payload Packet Count:";
            // 
            // txPowerTextBox
            // 
            this.txPowerTextBox.Location = new System.Drawing.Point(123, 16);
            this.txPowerTextBox.Name = "txPowerTextBox";
            this.txPowerTextBox.Size = new System.Drawing.Size(57, 21);
            this.txPowerTextBox.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Test Transmit Power:";
            // 
            // edrPacketTypesGroupBox
            // 
            this.edrPacketTypesGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.edrPacketTypesGroupBox.Location = new System.Drawing.Point(219, 6);
            this.edrPacketTypesGroupBox.Name = "edrPacketTypesGroupBox";
            this.edrPacketTypesGroupBox.Size = new System.Drawing.Size(158, 112);
            this.edrPacketTypesGroupBox.TabIndex = 11;
            this.edrPacketTypesGroupBox.TabStop = false;
            this.edrPacketTypesGroupBox.Text = "DHx Packet Type";
            // 
            // hoppingComboBox
            // 
            this.hoppingComboBox.FormattingEnabled = true;
            this.hoppingComboBox.Location = new System.Drawing.Point(123, 70);
            this.hoppingComboBox.Name = "hoppingComboBox";
            this.hoppingComboBox.Size = new System.Drawing.Size(90, 21);
            this.hoppingComboBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Hopping:";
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
            this.tabControl.Size = new System.Drawing.Size(393, 184);
            this.tabControl.TabIndex = 0;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(12, 205);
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
            this.ClientSize = new System.Drawing.Size(433, 240);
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
            this.Text = "EDR BER Floor Performance (RCV/CA/08/C)";
            this.limits.ResumeLayout(false);
            this.limits.PerformLayout();
            this.config.ResumeLayout(false);
            this.config.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage limits;
        private System.Windows.Forms.TabPage config;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private MT8852BPlugIn.UIControls.HoppingComboBox hoppingComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private MT8852BPlugIn.UIControls.NumberBox thresholdErrorTextBox;
        private MT8852BPlugIn.UIControls.EDRPacketTypesGroupBox edrPacketTypesGroupBox;
        private MT8852BPlugIn.UIControls.PacketCountMethodTypeComboBox packetCountMethodTypeComboBox;
        private System.Windows.Forms.Label label2;
        private MT8852BPlugIn.UIControls.NumberBox txPowerTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private MT8852BPlugIn.UIControls.NumberBox totalTestBitTextBox;
        private System.Windows.Forms.Label label6;
        private MT8852BPlugIn.UIControls.NumberBox thresholdBitCountTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private MT8852BPlugIn.UIControls.NumberBox totalTestErrorTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button defaultButton;
    }
}
