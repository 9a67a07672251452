namespace MT8852BPlugIn.Standards.BasicRate.Sensitivity.Slot.Single
{
    public partial class ConfigForm 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            components = new System.ComponentModel.Container();
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            config = new System.Windows.Forms.TabPage();
            label8 = new System.Windows.Forms.Label();
            driftCheckBox = new System.Windows.Forms.CheckBox();
            dirtyTransmitterCheckBox = new System.Windows.Forms.CheckBox();
            hoppingComboBox = new MT8852BPlugIn.UIControls.HoppingComboBox();
            label4 = new System.Windows.Forms.Label();
            packetCountMethodTypeComboBox = new MT8852BPlugIn.UIControls.PacketCountMethodTypeComboBox();
            label3 = new System.Windows.Forms.Label();
            txPowerTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            label2 = new System.Windows.Forms.Label();
            numberOfPacketsTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            label1 = new System.Windows.Forms.Label();
            tabControl = new System.Windows.Forms.TabControl();
            limits = new System.Windows.Forms.TabPage();
            FERTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            BERTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            label5 = new System.Windows.Forms.Label();
            toolTip = new System.Windows.Forms.ToolTip(components);
            defaultButton = new System.Windows.Forms.Button();
            config.SuspendLayout();
            tabControl.SuspendLayout();
            limits.SuspendLayout();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            okButton.Location = new System.Drawing.Point(232, 206);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(313, 206);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // config
            // 
            config.Controls.Add(label8);
            config.Controls.Add(driftCheckBox);
            config.Controls.Add(dirtyTransmitterCheckBox);
            config.Controls.Add(hoppingComboBox);
            config.Controls.Add(label4);
            config.Controls.Add(packetCountMethodTypeComboBox);
            config.Controls.Add(label3);
            config.Controls.Add(txPowerTextBox);
            config.Controls.Add(label2);
            config.Controls.Add(numberOfPacketsTextBox);
            config.Controls.Add(label1);
            config.Location = new System.Drawing.Point(4, 22);
            config.Name = "config";
            config.Padding = new System.Windows.Forms.Padding(3);
            config.Size = new System.Drawing.Size(368, 159);
            config.TabIndex = 0;
            config.Text = "Configuration";
            config.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(185, 45);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(27, 13);
            label8.TabIndex = 14;
            label8.Text = "dBm";
            // 
            // driftCheckBox
            // 
            driftCheckBox.AutoSize = true;
            driftCheckBox.Location = new System.Drawing.Point(242, 41);
            driftCheckBox.Name = "driftCheckBox";
            driftCheckBox.Size = new System.Drawing.Size(47, 17);
            driftCheckBox.TabIndex = 13;
            driftCheckBox.Text = "Drift";
            driftCheckBox.UseVisualStyleBackColor = true;
            // 
            // dirtyTransmitterCheckBox
            // 
            dirtyTransmitterCheckBox.AutoSize = true;
            dirtyTransmitterCheckBox.Location = new System.Drawing.Point(242, 18);
            dirtyTransmitterCheckBox.Name = "dirtyTransmitterCheckBox";
            dirtyTransmitterCheckBox.Size = new System.Drawing.Size(107, 17);
            dirtyTransmitterCheckBox.TabIndex = 12;
            dirtyTransmitterCheckBox.Text = "Dirty Transmitter";
            dirtyTransmitterCheckBox.UseVisualStyleBackColor = true;
            dirtyTransmitterCheckBox.CheckedChanged += new System.EventHandler(dirtyTransmitterCheckBox_CheckedChanged);
            // 
            // hoppingComboBox
            // 
            hoppingComboBox.FormattingEnabled = true;
            hoppingComboBox.Location = new System.Drawing.Point(123, 95);
            hoppingComboBox.Name = "hoppingComboBox";
            hoppingComboBox.Size = new System.Drawing.Size(90, 21);
            hoppingComboBox.TabIndex = 7;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(67, 98);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(50, 13);
            label4.TabIndex = 6;
            label4.Text = "Hopping:";
            // 
            // packetCountMethodTypeComboBox
            // 
            packetCountMethodTypeComboBox.FormattingEnabled = true;
            packetCountMethodTypeComboBox.Location = new System.Drawing.Point(123, 68);
            packetCountMethodTypeComboBox.Name = "packetCountMethodTypeComboBox";
            packetCountMethodTypeComboBox.Size = new System.Drawing.Size(90, 21);
            packetCountMethodTypeComboBox.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(1, 71);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(116, 13);
            label3.TabIndex = 4;
            label3.Text = "Payload Packet Count:";
            // 
            // txPowerTextBox
            // 
            txPowerTextBox.Location = new System.Drawing.Point(123, 42);
            txPowerTextBox.Name = "txPowerTextBox";
            txPowerTextBox.Size = new System.Drawing.Size(56, 21);
            txPowerTextBox.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(8, 45);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(109, 13);
            label2.TabIndex = 2;
            label2.Text = "Test Transmit Power:";
            // 
            // numberOfPacketsTextBox
            // 
            numberOfPacketsTextBox.Location = new System.Drawing.Point(123, 16);
            numberOfPacketsTextBox.Name = "numberOfPacketsTextBox";
            numberOfPacketsTextBox.Size = new System.Drawing.Size(90, 21);
            numberOfPacketsTextBox.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(16, 19);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(101, 13);
            label1.TabIndex = 0;
            label1.Text = "Number of Packets:";
            // 
            // tabControl
            // 
            tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            tabControl.Controls.Add(config);
            tabControl.Controls.Add(limits);
            tabControl.Location = new System.Drawing.Point(12, 12);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(376, 185);
            tabControl.TabIndex = 0;
            // 
            // limits
            // 
            limits.Controls.Add(FERTextBox);
            limits.Controls.Add(label10);
            limits.Controls.Add(label9);
            limits.Controls.Add(label6);
            limits.Controls.Add(BERTextBox);
            limits.Controls.Add(label5);
            limits.Location = new System.Drawing.Point(4, 22);
            limits.Name = "limits";
            limits.Padding = new System.Windows.Forms.Padding(3);
            limits.Size = new System.Drawing.Size(368, 159);
            limits.TabIndex = 1;
            limits.Text = "Limits";
            limits.UseVisualStyleBackColor = true;
            // 
            // FERTextBox
            // 
            FERTextBox.Location = new System.Drawing.Point(123, 69);
            FERTextBox.Name = "FERTextBox";
            FERTextBox.Size = new System.Drawing.Size(56, 21);
            FERTextBox.TabIndex = 2;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(185, 72);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(18, 13);
            label10.TabIndex = 5;
            label10.Text = "%";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(185, 45);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(18, 13);
            label9.TabIndex = 4;
            label9.Text = "%";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(50, 72);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(67, 13);
            label6.TabIndex = 3;
            label6.Text = "Overall FER:";
            // 
            // BERTextBox
            // 
            BERTextBox.Location = new System.Drawing.Point(123, 42);
            BERTextBox.Name = "BERTextBox";
            BERTextBox.Size = new System.Drawing.Size(56, 21);
            BERTextBox.TabIndex = 1;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(50, 45);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(67, 13);
            label5.TabIndex = 0;
            label5.Text = "Overall BER:";
            // 
            // defaultButton
            // 
            defaultButton.Location = new System.Drawing.Point(12, 206);
            defaultButton.Name = "defaultButton";
            defaultButton.Size = new System.Drawing.Size(75, 23);
            defaultButton.TabIndex = 4;
            defaultButton.Text = "Default";
            defaultButton.UseVisualStyleBackColor = true;
            defaultButton.Click += new System.EventHandler(defaultButton_Click);
            // 
            // ConfigForm
            // 
            AcceptButton = okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(400, 241);
            Controls.Add(defaultButton);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(tabControl);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConfigForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Sensitivity - single slot packets";
            config.ResumeLayout(false);
            config.PerformLayout();
            tabControl.ResumeLayout(false);
            limits.ResumeLayout(false);
            limits.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TabPage config;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Label label3;
        private MT8852BPlugIn.UIControls.NumberBox txPowerTextBox;
        private System.Windows.Forms.Label label2;
        private MT8852BPlugIn.UIControls.NumberBox numberOfPacketsTextBox;
        private System.Windows.Forms.Label label1;
        private MT8852BPlugIn.UIControls.PacketCountMethodTypeComboBox packetCountMethodTypeComboBox;
        private MT8852BPlugIn.UIControls.HoppingComboBox hoppingComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage limits;
        private System.Windows.Forms.Label label6;
        private MT8852BPlugIn.UIControls.NumberBox FERTextBox;
        private MT8852BPlugIn.UIControls.NumberBox BERTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox driftCheckBox;
        private System.Windows.Forms.CheckBox dirtyTransmitterCheckBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button defaultButton;
    }
}
