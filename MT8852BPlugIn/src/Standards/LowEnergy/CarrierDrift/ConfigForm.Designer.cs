namespace MT8852BPlugIn.Standards.LowEnergy.CarrierDrift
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
            this.lePacketTypesGroupBox = new MT8852BPlugIn.UIControls.LEPacketTypesGroupBoxNew();
            this.limits = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.maxPositiveOffsetTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.maxNegativeOffsetTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.initialDriftRateTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.driftRateTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.driftTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label8 = new System.Windows.Forms.Label();
            this.maxPositiveOffset2LeTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.maxNegativeOffset2LeTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.initialDriftRate2LeTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.driftRate2LeTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.drift2LeTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label9 = new System.Windows.Forms.Label();
            this.maxPositiveOffsetBlr8TextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.maxNegativeOffsetBlr8TextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.initialDriftRateBlr8TextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.driftRateBlr8TextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.driftBlr8TextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label10 = new System.Windows.Forms.Label();
            this.maxPositiveOffsetCTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.maxNegativeOffsetCTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.initialDriftRateCTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.driftRateCTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.driftCTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label11 = new System.Windows.Forms.Label();
            this.maxPositiveOffset2CTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.maxNegativeOffset2CTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.initialDriftRate2CTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.driftRate2CTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.drift2CTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label12 = new System.Windows.Forms.Label();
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
            this.okButton.Location = new System.Drawing.Point(312, 270);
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
            this.cancelButton.Location = new System.Drawing.Point(393, 270);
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
            this.tabControl.Size = new System.Drawing.Size(456, 249);
            this.tabControl.TabIndex = 0;
            // 
            // config
            // 
            this.config.Controls.Add(this.label1);
            this.config.Controls.Add(this.numberOfPacketsTextBox);
            this.config.Controls.Add(this.lePacketTypesGroupBox);
            this.config.Location = new System.Drawing.Point(4, 22);
            this.config.Name = "config";
            this.config.Padding = new System.Windows.Forms.Padding(3);
            this.config.Size = new System.Drawing.Size(448, 223);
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
            // lePacketTypesGroupBox
            // 
            this.lePacketTypesGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lePacketTypesGroupBox.Location = new System.Drawing.Point(234, 22);
            this.lePacketTypesGroupBox.Name = "lePacketTypesGroupBox";
            this.lePacketTypesGroupBox.Size = new System.Drawing.Size(100, 175);
            this.lePacketTypesGroupBox.TabIndex = 2;
            this.lePacketTypesGroupBox.TabStop = false;
            this.lePacketTypesGroupBox.Text = "Packet Types";
            // 
            // limits
            // 
            this.limits.Controls.Add(this.label2);
            this.limits.Controls.Add(this.label3);
            this.limits.Controls.Add(this.label4);
            this.limits.Controls.Add(this.label5);
            this.limits.Controls.Add(this.label6);
            this.limits.Controls.Add(this.label7);
            this.limits.Controls.Add(this.maxPositiveOffsetTextBox);
            this.limits.Controls.Add(this.maxNegativeOffsetTextBox);
            this.limits.Controls.Add(this.initialDriftRateTextBox);
            this.limits.Controls.Add(this.driftRateTextBox);
            this.limits.Controls.Add(this.driftTextBox);
            this.limits.Controls.Add(this.label8);
            this.limits.Controls.Add(this.maxPositiveOffset2LeTextBox);
            this.limits.Controls.Add(this.maxNegativeOffset2LeTextBox);
            this.limits.Controls.Add(this.initialDriftRate2LeTextBox);
            this.limits.Controls.Add(this.driftRate2LeTextBox);
            this.limits.Controls.Add(this.drift2LeTextBox);
            this.limits.Controls.Add(this.label9);
            this.limits.Controls.Add(this.maxPositiveOffsetBlr8TextBox);
            this.limits.Controls.Add(this.maxNegativeOffsetBlr8TextBox);
            this.limits.Controls.Add(this.initialDriftRateBlr8TextBox);
            this.limits.Controls.Add(this.driftRateBlr8TextBox);
            this.limits.Controls.Add(this.driftBlr8TextBox);
            this.limits.Controls.Add(this.label10);
            this.limits.Controls.Add(this.maxPositiveOffsetCTETextBox);
            this.limits.Controls.Add(this.maxNegativeOffsetCTETextBox);
            this.limits.Controls.Add(this.initialDriftRateCTETextBox);
            this.limits.Controls.Add(this.driftRateCTETextBox);
            this.limits.Controls.Add(this.driftCTETextBox);
            this.limits.Controls.Add(this.label11);
            this.limits.Controls.Add(this.maxPositiveOffset2CTETextBox);
            this.limits.Controls.Add(this.maxNegativeOffset2CTETextBox);
            this.limits.Controls.Add(this.initialDriftRate2CTETextBox);
            this.limits.Controls.Add(this.driftRate2CTETextBox);
            this.limits.Controls.Add(this.drift2CTETextBox);
            this.limits.Controls.Add(this.label12);
            this.limits.Location = new System.Drawing.Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new System.Windows.Forms.Padding(3);
            this.limits.Size = new System.Drawing.Size(448, 223);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(95, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Max +Offset";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(165, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Max -Offset";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(235, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Initial Rate";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(305, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Drift Rate";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(375, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Drift";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "BLE:";
            // 
            // maxPositiveOffsetTextBox
            // 
            this.maxPositiveOffsetTextBox.Location = new System.Drawing.Point(95, 32);
            this.maxPositiveOffsetTextBox.Name = "maxPositiveOffsetTextBox";
            this.maxPositiveOffsetTextBox.Size = new System.Drawing.Size(56, 21);
            this.maxPositiveOffsetTextBox.TabIndex = 9;
            // 
            // maxNegativeOffsetTextBox
            // 
            this.maxNegativeOffsetTextBox.Location = new System.Drawing.Point(165, 32);
            this.maxNegativeOffsetTextBox.Name = "maxNegativeOffsetTextBox";
            this.maxNegativeOffsetTextBox.Size = new System.Drawing.Size(56, 21);
            this.maxNegativeOffsetTextBox.TabIndex = 10;
            // 
            // initialDriftRateTextBox
            // 
            this.initialDriftRateTextBox.Location = new System.Drawing.Point(235, 32);
            this.initialDriftRateTextBox.Name = "initialDriftRateTextBox";
            this.initialDriftRateTextBox.Size = new System.Drawing.Size(56, 21);
            this.initialDriftRateTextBox.TabIndex = 11;
            // 
            // driftRateTextBox
            // 
            this.driftRateTextBox.Location = new System.Drawing.Point(305, 32);
            this.driftRateTextBox.Name = "driftRateTextBox";
            this.driftRateTextBox.Size = new System.Drawing.Size(56, 21);
            this.driftRateTextBox.TabIndex = 12;
            // 
            // driftTextBox
            // 
            this.driftTextBox.Location = new System.Drawing.Point(375, 32);
            this.driftTextBox.Name = "driftTextBox";
            this.driftTextBox.Size = new System.Drawing.Size(56, 21);
            this.driftTextBox.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "2LE:";
            // 
            // maxPositiveOffset2LeTextBox
            // 
            this.maxPositiveOffset2LeTextBox.Location = new System.Drawing.Point(95, 59);
            this.maxPositiveOffset2LeTextBox.Name = "maxPositiveOffset2LeTextBox";
            this.maxPositiveOffset2LeTextBox.Size = new System.Drawing.Size(56, 21);
            this.maxPositiveOffset2LeTextBox.TabIndex = 15;
            // 
            // maxNegativeOffset2LeTextBox
            // 
            this.maxNegativeOffset2LeTextBox.Location = new System.Drawing.Point(165, 59);
            this.maxNegativeOffset2LeTextBox.Name = "maxNegativeOffset2LeTextBox";
            this.maxNegativeOffset2LeTextBox.Size = new System.Drawing.Size(56, 21);
            this.maxNegativeOffset2LeTextBox.TabIndex = 16;
            // 
            // initialDriftRate2LeTextBox
            // 
            this.initialDriftRate2LeTextBox.Location = new System.Drawing.Point(235, 59);
            this.initialDriftRate2LeTextBox.Name = "initialDriftRate2LeTextBox";
            this.initialDriftRate2LeTextBox.Size = new System.Drawing.Size(56, 21);
            this.initialDriftRate2LeTextBox.TabIndex = 17;
            // 
            // driftRate2LeTextBox
            // 
            this.driftRate2LeTextBox.Location = new System.Drawing.Point(305, 59);
            this.driftRate2LeTextBox.Name = "driftRate2LeTextBox";
            this.driftRate2LeTextBox.Size = new System.Drawing.Size(56, 21);
            this.driftRate2LeTextBox.TabIndex = 18;
            // 
            // drift2LeTextBox
            // 
            this.drift2LeTextBox.Location = new System.Drawing.Point(375, 59);
            this.drift2LeTextBox.Name = "drift2LeTextBox";
            this.drift2LeTextBox.Size = new System.Drawing.Size(56, 21);
            this.drift2LeTextBox.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "BLR8:";
            // 
            // maxPositiveOffsetBlr8TextBox
            // 
            this.maxPositiveOffsetBlr8TextBox.Location = new System.Drawing.Point(95, 86);
            this.maxPositiveOffsetBlr8TextBox.Name = "maxPositiveOffsetBlr8TextBox";
            this.maxPositiveOffsetBlr8TextBox.Size = new System.Drawing.Size(56, 21);
            this.maxPositiveOffsetBlr8TextBox.TabIndex = 21;
            // 
            // maxNegativeOffsetBlr8TextBox
            // 
            this.maxNegativeOffsetBlr8TextBox.Location = new System.Drawing.Point(165, 86);
            this.maxNegativeOffsetBlr8TextBox.Name = "maxNegativeOffsetBlr8TextBox";
            this.maxNegativeOffsetBlr8TextBox.Size = new System.Drawing.Size(56, 21);
            this.maxNegativeOffsetBlr8TextBox.TabIndex = 22;
            // 
            // initialDriftRateBlr8TextBox
            // 
            this.initialDriftRateBlr8TextBox.Location = new System.Drawing.Point(235, 86);
            this.initialDriftRateBlr8TextBox.Name = "initialDriftRateBlr8TextBox";
            this.initialDriftRateBlr8TextBox.Size = new System.Drawing.Size(56, 21);
            this.initialDriftRateBlr8TextBox.TabIndex = 23;
            // 
            // driftRateBlr8TextBox
            // 
            this.driftRateBlr8TextBox.Location = new System.Drawing.Point(305, 86);
            this.driftRateBlr8TextBox.Name = "driftRateBlr8TextBox";
            this.driftRateBlr8TextBox.Size = new System.Drawing.Size(56, 21);
            this.driftRateBlr8TextBox.TabIndex = 24;
            // 
            // driftBlr8TextBox
            // 
            this.driftBlr8TextBox.Location = new System.Drawing.Point(375, 86);
            this.driftBlr8TextBox.Name = "driftBlr8TextBox";
            this.driftBlr8TextBox.Size = new System.Drawing.Size(56, 21);
            this.driftBlr8TextBox.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 116);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "BLE-CTE:";
            // 
            // maxPositiveOffsetCTETextBox
            // 
            this.maxPositiveOffsetCTETextBox.Location = new System.Drawing.Point(95, 113);
            this.maxPositiveOffsetCTETextBox.Name = "maxPositiveOffsetCTETextBox";
            this.maxPositiveOffsetCTETextBox.Size = new System.Drawing.Size(56, 21);
            this.maxPositiveOffsetCTETextBox.TabIndex = 27;
            // 
            // maxNegativeOffsetCTETextBox
            // 
            this.maxNegativeOffsetCTETextBox.Location = new System.Drawing.Point(165, 113);
            this.maxNegativeOffsetCTETextBox.Name = "maxNegativeOffsetCTETextBox";
            this.maxNegativeOffsetCTETextBox.Size = new System.Drawing.Size(56, 21);
            this.maxNegativeOffsetCTETextBox.TabIndex = 28;
            // 
            // initialDriftRateCTETextBox
            // 
            this.initialDriftRateCTETextBox.Location = new System.Drawing.Point(235, 113);
            this.initialDriftRateCTETextBox.Name = "initialDriftRateCTETextBox";
            this.initialDriftRateCTETextBox.Size = new System.Drawing.Size(56, 21);
            this.initialDriftRateCTETextBox.TabIndex = 29;
            // 
            // driftRateCTETextBox
            // 
            this.driftRateCTETextBox.Location = new System.Drawing.Point(305, 113);
            this.driftRateCTETextBox.Name = "driftRateCTETextBox";
            this.driftRateCTETextBox.Size = new System.Drawing.Size(56, 21);
            this.driftRateCTETextBox.TabIndex = 30;
            // 
            // driftCTETextBox
            // 
            this.driftCTETextBox.Location = new System.Drawing.Point(375, 113);
            this.driftCTETextBox.Name = "driftCTETextBox";
            this.driftCTETextBox.Size = new System.Drawing.Size(56, 21);
            this.driftCTETextBox.TabIndex = 31;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 143);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 32;
            this.label11.Text = "2LE-CTE:";
            // 
            // maxPositiveOffset2CTETextBox
            // 
            this.maxPositiveOffset2CTETextBox.Location = new System.Drawing.Point(95, 140);
            this.maxPositiveOffset2CTETextBox.Name = "maxPositiveOffset2CTETextBox";
            this.maxPositiveOffset2CTETextBox.Size = new System.Drawing.Size(56, 21);
            this.maxPositiveOffset2CTETextBox.TabIndex = 33;
            // 
            // maxNegativeOffset2CTETextBox
            // 
            this.maxNegativeOffset2CTETextBox.Location = new System.Drawing.Point(165, 140);
            this.maxNegativeOffset2CTETextBox.Name = "maxNegativeOffset2CTETextBox";
            this.maxNegativeOffset2CTETextBox.Size = new System.Drawing.Size(56, 21);
            this.maxNegativeOffset2CTETextBox.TabIndex = 34;
            // 
            // initialDriftRate2CTETextBox
            // 
            this.initialDriftRate2CTETextBox.Location = new System.Drawing.Point(235, 140);
            this.initialDriftRate2CTETextBox.Name = "initialDriftRate2CTETextBox";
            this.initialDriftRate2CTETextBox.Size = new System.Drawing.Size(56, 21);
            this.initialDriftRate2CTETextBox.TabIndex = 35;
            // 
            // driftRate2CTETextBox
            // 
            this.driftRate2CTETextBox.Location = new System.Drawing.Point(305, 140);
            this.driftRate2CTETextBox.Name = "driftRate2CTETextBox";
            this.driftRate2CTETextBox.Size = new System.Drawing.Size(56, 21);
            this.driftRate2CTETextBox.TabIndex = 36;
            // 
            // drift2CTETextBox
            // 
            this.drift2CTETextBox.Location = new System.Drawing.Point(375, 140);
            this.drift2CTETextBox.Name = "drift2CTETextBox";
            this.drift2CTETextBox.Size = new System.Drawing.Size(56, 21);
            this.drift2CTETextBox.TabIndex = 37;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(375, 170);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 13);
            this.label12.TabIndex = 38;
            this.label12.Text = "kHz";
            // 
            // defaultButton
            // 
            this.defaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.defaultButton.Location = new System.Drawing.Point(12, 270);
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
            this.ClientSize = new System.Drawing.Size(480, 305);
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
            this.Text = "LE Carrier Frequency Offset and Drift";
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
        private MT8852BPlugIn.UIControls.LEPacketTypesGroupBoxNew lePacketTypesGroupBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private MT8852BPlugIn.UIControls.NumberBox maxPositiveOffsetTextBox;
        private MT8852BPlugIn.UIControls.NumberBox maxNegativeOffsetTextBox;
        private MT8852BPlugIn.UIControls.NumberBox initialDriftRateTextBox;
        private MT8852BPlugIn.UIControls.NumberBox driftRateTextBox;
        private MT8852BPlugIn.UIControls.NumberBox driftTextBox;
        private System.Windows.Forms.Label label8;
        private MT8852BPlugIn.UIControls.NumberBox maxPositiveOffset2LeTextBox;
        private MT8852BPlugIn.UIControls.NumberBox maxNegativeOffset2LeTextBox;
        private MT8852BPlugIn.UIControls.NumberBox initialDriftRate2LeTextBox;
        private MT8852BPlugIn.UIControls.NumberBox driftRate2LeTextBox;
        private MT8852BPlugIn.UIControls.NumberBox drift2LeTextBox;
        private System.Windows.Forms.Label label9;
        private MT8852BPlugIn.UIControls.NumberBox maxPositiveOffsetBlr8TextBox;
        private MT8852BPlugIn.UIControls.NumberBox maxNegativeOffsetBlr8TextBox;
        private MT8852BPlugIn.UIControls.NumberBox initialDriftRateBlr8TextBox;
        private MT8852BPlugIn.UIControls.NumberBox driftRateBlr8TextBox;
        private MT8852BPlugIn.UIControls.NumberBox driftBlr8TextBox;
        private System.Windows.Forms.Label label10;
        private MT8852BPlugIn.UIControls.NumberBox maxPositiveOffsetCTETextBox;
        private MT8852BPlugIn.UIControls.NumberBox maxNegativeOffsetCTETextBox;
        private MT8852BPlugIn.UIControls.NumberBox initialDriftRateCTETextBox;
        private MT8852BPlugIn.UIControls.NumberBox driftRateCTETextBox;
        private MT8852BPlugIn.UIControls.NumberBox driftCTETextBox;
        private System.Windows.Forms.Label label11;
        private MT8852BPlugIn.UIControls.NumberBox maxPositiveOffset2CTETextBox;
        private MT8852BPlugIn.UIControls.NumberBox maxNegativeOffset2CTETextBox;
        private MT8852BPlugIn.UIControls.NumberBox initialDriftRate2CTETextBox;
        private MT8852BPlugIn.UIControls.NumberBox driftRate2CTETextBox;
        private MT8852BPlugIn.UIControls.NumberBox drift2CTETextBox;
        private System.Windows.Forms.Label label12;
    }
}
