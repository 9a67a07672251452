namespace MT8852BPlugIn.Standards.LowEnergy.OutputPower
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
            this.minimumAverageTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.maximumAverageTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.peakToAverageTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.minimumAverageCTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.maximumAverageCTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.peakToAverageCTETextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label8 = new System.Windows.Forms.Label();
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
            this.okButton.Location = new System.Drawing.Point(252, 255);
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
            this.cancelButton.Location = new System.Drawing.Point(333, 255);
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
            this.tabControl.Size = new System.Drawing.Size(396, 234);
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
            this.config.Size = new System.Drawing.Size(388, 208);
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
            this.limits.Controls.Add(this.minimumAverageTextBox);
            this.limits.Controls.Add(this.maximumAverageTextBox);
            this.limits.Controls.Add(this.peakToAverageTextBox);
            this.limits.Controls.Add(this.label6);
            this.limits.Controls.Add(this.label7);
            this.limits.Controls.Add(this.minimumAverageCTETextBox);
            this.limits.Controls.Add(this.maximumAverageCTETextBox);
            this.limits.Controls.Add(this.peakToAverageCTETextBox);
            this.limits.Controls.Add(this.label8);
            this.limits.Location = new System.Drawing.Point(4, 22);
            this.limits.Name = "limits";
            this.limits.Padding = new System.Windows.Forms.Padding(3);
            this.limits.Size = new System.Drawing.Size(388, 208);
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Min Average";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(220, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Max Average";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(310, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Peak to Average";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "BLE / 2LE / BLR8:";
            // 
            // minimumAverageTextBox
            // 
            this.minimumAverageTextBox.Location = new System.Drawing.Point(130, 42);
            this.minimumAverageTextBox.Name = "minimumAverageTextBox";
            this.minimumAverageTextBox.Size = new System.Drawing.Size(56, 21);
            this.minimumAverageTextBox.TabIndex = 7;
            // 
            // maximumAverageTextBox
            // 
            this.maximumAverageTextBox.Location = new System.Drawing.Point(220, 42);
            this.maximumAverageTextBox.Name = "maximumAverageTextBox";
            this.maximumAverageTextBox.Size = new System.Drawing.Size(56, 21);
            this.maximumAverageTextBox.TabIndex = 8;
            // 
            // peakToAverageTextBox
            // 
            this.peakToAverageTextBox.Location = new System.Drawing.Point(310, 42);
            this.peakToAverageTextBox.Name = "peakToAverageTextBox";
            this.peakToAverageTextBox.Size = new System.Drawing.Size(56, 21);
            this.peakToAverageTextBox.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(372, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "dBm";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(111, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "BLE-CTE / 2LE-CTE:";
            // 
            // minimumAverageCTETextBox
            // 
            this.minimumAverageCTETextBox.Location = new System.Drawing.Point(130, 69);
            this.minimumAverageCTETextBox.Name = "minimumAverageCTETextBox";
            this.minimumAverageCTETextBox.Size = new System.Drawing.Size(56, 21);
            this.minimumAverageCTETextBox.TabIndex = 12;
            // 
            // maximumAverageCTETextBox
            // 
            this.maximumAverageCTETextBox.Location = new System.Drawing.Point(220, 69);
            this.maximumAverageCTETextBox.Name = "maximumAverageCTETextBox";
            this.maximumAverageCTETextBox.Size = new System.Drawing.Size(56, 21);
            this.maximumAverageCTETextBox.TabIndex = 13;
            // 
            // peakToAverageCTETextBox
            // 
            this.peakToAverageCTETextBox.Location = new System.Drawing.Point(310, 69);
            this.peakToAverageCTETextBox.Name = "peakToAverageCTETextBox";
            this.peakToAverageCTETextBox.Size = new System.Drawing.Size(56, 21);
            this.peakToAverageCTETextBox.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(372, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "dBm";
            // 
            // defaultButton
            // 
            this.defaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.defaultButton.Location = new System.Drawing.Point(12, 255);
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
            this.ClientSize = new System.Drawing.Size(420, 290);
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
            this.Text = "LE Output Power";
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
        private MT8852BPlugIn.UIControls.NumberBox minimumAverageTextBox;
        private MT8852BPlugIn.UIControls.NumberBox maximumAverageTextBox;
        private MT8852BPlugIn.UIControls.NumberBox peakToAverageTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private MT8852BPlugIn.UIControls.NumberBox minimumAverageCTETextBox;
        private MT8852BPlugIn.UIControls.NumberBox maximumAverageCTETextBox;
        private MT8852BPlugIn.UIControls.NumberBox peakToAverageCTETextBox;
        private System.Windows.Forms.Label label8;
    }
}
