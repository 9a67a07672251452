namespace MT8852BPlugIn.Standards.BasicRate.Sensitivity.MaxPower
{
    partial class ConfigForm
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
            this.components = new System.ComponentModel.Container();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.config = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.packetCountMethodTypeComboBox = new MT8852BPlugIn.UIControls.PacketCountMethodTypeComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txPowerTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numberOfPacketsTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.limits = new System.Windows.Forms.TabPage();
            this.FERTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.BERTextBox = new MT8852BPlugIn.UIControls.NumberBox();
            this.label5 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip( this.components );
            this.defaultButton = new System.Windows.Forms.Button();
            this.config.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.limits.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.okButton.Location = new System.Drawing.Point( 273, 196 );
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size( 75, 23 );
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler( this.okButton_Click );
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point( 354, 196 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size( 75, 23 );
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // config
            // 
            this.config.Controls.Add( this.label4 );
            this.config.Controls.Add( this.packetCountMethodTypeComboBox );
            this.config.Controls.Add( this.label3 );
            this.config.Controls.Add( this.txPowerTextBox );
            this.config.Controls.Add( this.label2 );
            this.config.Controls.Add( this.numberOfPacketsTextBox );
            this.config.Controls.Add( this.label1 );
            this.config.Location = new System.Drawing.Point( 4, 22 );
            this.config.Name = "config";
            this.config.Padding = new System.Windows.Forms.Padding( 3 );
            this.config.Size = new System.Drawing.Size( 409, 149 );
            this.config.TabIndex = 0;
            this.config.Text = "Configuration";
            this.config.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 185, 45 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 27, 13 );
            this.label4.TabIndex = 6;
            this.label4.Text = "dBm";
            // 
            // packetCountMethodTypeComboBox
            // 
            this.packetCountMethodTypeComboBox.FormattingEnabled = true;
            this.packetCountMethodTypeComboBox.Location = new System.Drawing.Point( 123, 68 );
            this.packetCountMethodTypeComboBox.Name = "packetCountMethodTypeComboBox";
            this.packetCountMethodTypeComboBox.Size = new System.Drawing.Size( 90, 21 );
            this.packetCountMethodTypeComboBox.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 1, 71 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 116, 13 );
            this.label3.TabIndex = 4;
            this.label3.Text = "Payload Packet Count:";
            // 
            // txPowerTextBox
            // 
            this.txPowerTextBox.Location = new System.Drawing.Point( 123, 42 );
            this.txPowerTextBox.Name = "txPowerTextBox";
            this.txPowerTextBox.Size = new System.Drawing.Size( 56, 21 );
            this.txPowerTextBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 8, 45 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 109, 13 );
            this.label2.TabIndex = 2;
            this.label2.Text = "Test Transmit Power:";
            // 
            // numberOfPacketsTextBox
            // 
            this.numberOfPacketsTextBox.Location = new System.Drawing.Point( 123, 16 );
            this.numberOfPacketsTextBox.Name = "numberOfPacketsTextBox";
            this.numberOfPacketsTextBox.Size = new System.Drawing.Size( 90, 21 );
            this.numberOfPacketsTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 16, 19 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 101, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of Packets:";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tabControl.Controls.Add( this.config );
            this.tabControl.Controls.Add( this.limits );
            this.tabControl.Location = new System.Drawing.Point( 12, 12 );
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size( 417, 175 );
            this.tabControl.TabIndex = 0;
            // 
            // limits
            // 
            this.limits.Controls.Add( this.FERTextBox );
            this.limits.Controls.Add( this.label8 );
            this.limits.Controls.Add( this.label7 );
            this.limits.Controls.Add( this.label6 );
            this.limits.Controls.Add( this.BERTextBox );
            this.limits.Controls.Add( this.label5 );
            this.limits.Location = new System.Drawing.Point( 4, 22 );
            this.limits.Name = "limits";
            this.limits.Padding = new System.Windows.Forms.Padding( 3 );
            this.limits.Size = new System.Drawing.Size( 409, 149 );
            this.limits.TabIndex = 1;
            this.limits.Text = "Limits";
            this.limits.UseVisualStyleBackColor = true;
            // 
            // FERTextBox
            // 
            this.FERTextBox.Location = new System.Drawing.Point( 123, 69 );
            this.FERTextBox.Name = "FERTextBox";
            this.FERTextBox.Size = new System.Drawing.Size( 56, 21 );
            this.FERTextBox.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point( 185, 72 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 18, 13 );
            this.label8.TabIndex = 5;
            this.label8.Text = "%";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 185, 45 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 18, 13 );
            this.label7.TabIndex = 4;
            this.label7.Text = "%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 50, 72 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 67, 13 );
            this.label6.TabIndex = 3;
            this.label6.Text = "Overall FER:";
            // 
            // BERTextBox
            // 
            this.BERTextBox.Location = new System.Drawing.Point( 123, 42 );
            this.BERTextBox.Name = "BERTextBox";
            this.BERTextBox.Size = new System.Drawing.Size( 56, 21 );
            this.BERTextBox.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 50, 45 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 67, 13 );
            this.label5.TabIndex = 0;
            this.label5.Text = "Overall BER:";
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point( 12, 196 );
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size( 75, 23 );
            this.defaultButton.TabIndex = 4;
            this.defaultButton.Text = "Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler( this.defaultButton_Click );
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size( 441, 231 );
            this.Controls.Add( this.defaultButton );
            this.Controls.Add( this.cancelButton );
            this.Controls.Add( this.okButton );
            this.Controls.Add( this.tabControl );
            this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maximum Input Level (RCV/CA/06/C)";
            this.config.ResumeLayout( false );
            this.config.PerformLayout();
            this.tabControl.ResumeLayout( false );
            this.limits.ResumeLayout( false );
            this.limits.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage limits;
        private System.Windows.Forms.TabPage config;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label label3;
        private UIControls.NumberBox txPowerTextBox;
        private System.Windows.Forms.Label label2;
        private UIControls.NumberBox numberOfPacketsTextBox;
        private System.Windows.Forms.Label label1;
        private MT8852BPlugIn.UIControls.PacketCountMethodTypeComboBox packetCountMethodTypeComboBox;
        private System.Windows.Forms.Label label6;
        private UIControls.NumberBox FERTextBox;
        private UIControls.NumberBox BERTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button defaultButton;
    }
}
