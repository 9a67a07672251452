/*
 * Modal dialog that edits a Config object in place, covering the GPIB address, the GPIB comms
 * library and its SRQ method, and the DUT control selection. ShowConfig builds the form, and the
 * constructor copies the config into the controls through WriteConfig. Only the OK handler copies
 * control values back, through ReadConfig and then ReadDUTControlConfig. The Cancel button closes
 * the dialog through its DialogResult without reading anything back. The GPIB group box is hidden,
 * but its library and SRQ values are still written to it and read back from it.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using MT8852BPlugIn.DutCtrl.Support;
using MT8852BPlugIn.GPIBComms;
using MT8852BPlugIn.UIControls;

namespace MT8852BPlugIn.InstrSystem
{
    /// <summary>
    /// Configuration form for MT8852B ICS.
    /// </summary>
    public class ConfigForm : System.Windows.Forms.Form
    {
        #region Private Methods

        protected ConfigForm(Config config, ReadOnlyCollection<GPIBCommsInfo> commsList)
        {
            // Must run before WriteConfig, because the controls it fills are created here.
            InitializeComponent();

            // Both fields must be assigned before WriteConfig, which reads them.
            this.commsList = commsList;
            this.config = config;
            WriteConfig();
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Factory function to show configuration dialog and return result
        /// </summary>
        /// <param name="config">Configuration.</param>
        /// <param name="commsList">List of available GPIB comms.</param>
        /// <returns>Result of config dialog.</returns>
        public static System.Windows.Forms.DialogResult ShowConfig(Config config, ReadOnlyCollection<GPIBCommsInfo> commsList)
        {
            var cfgForm = new ConfigForm(config, commsList);
            return cfgForm.ShowDialog();
        }

        #endregion
        #region Private Methods - Events

        #region Private Methods - Config

        private void okButton_Click(object sender, EventArgs e)
        {
            ReadConfig();
            ReadDUTControlConfig();
            // Setting DialogResult on a modal form closes it, so ShowDialog returns OK only after
            // both reads have finished.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #endregion
        #region Private Methods - Read/Write

        /// <summary>
        /// Writes the configuration into the UI.
        /// </summary>
        private void WriteConfig()
        {
            // Minimum and Maximum are set before Value because NumericUpDown throws if Value falls
            // outside the current range.
            gpibNumericUpDown.Minimum = (decimal)config.GPIBAddress.Minimum;
            gpibNumericUpDown.Maximum = (decimal)config.GPIBAddress.Maximum;
            gpibNumericUpDown.Value = (decimal)config.GPIBAddress.Value;

            GPIBComboBox.Items.Clear();
            foreach (var info in commsList)
            {
                GPIBComboBox.Items.Add(info.Name);
            }

            // Sets the combo's text to the current controller's name rather than choosing an item
            // by index.
            GPIBComboBox.Text = config.GPIBCommsController.Name;

            srqNotifyMethodComboBox1.SetChoice(config.GPIBCommsController.SRQNotifyMethod);

            dutCtrlConfig.Configure(config.DUTControlSettingsStore, config.DUTControlData);
        }

        /// <summary>
        /// Reads the configuration from the UI.
        /// </summary>
        private void ReadConfig()
        {
            // The cast drops any fractional part; the designer leaves DecimalPlaces at its default
            // of 0, so the value is already whole.
            config.GPIBAddress.Value = (int)gpibNumericUpDown.Value;

            foreach (var info in commsList)
            {
                if (GPIBComboBox.Text == info.Name)
                {
                    config.GPIBCommsController = info;
                    break;
                }
            }

            config.GPIBCommsController.SRQNotifyMethod = srqNotifyMethodComboBox1.Choice;
        }

        /// <summary>
        /// Read DUT control configuration.
        /// </summary>
        private void ReadDUTControlConfig()
        {
            try
            {
                // Picks the DLL entry at the control's selected index and then stores the settings
                // file path on it.
                config.DUTControlData = config.DUTControlSettingsStore.Settings.DUT_Ctrl_DLL_Data[dutCtrlConfig.SelectedIndex];
                config.DUTControlData.DLL_Info.SPath = dutCtrlConfig.SettingsFilePath;
            }
            catch 
            {
                // Any exception from the two lines above, such as an index of -1 or past the end
                // of the list, falls back to entry 0 without setting its path.
                config.DUTControlData = config.DUTControlSettingsStore.Settings.DUT_Ctrl_DLL_Data[0];
            }
        }
        #endregion

        #endregion

        #region Private Variables
        private Config config;
        private ReadOnlyCollection<GPIBCommsInfo> commsList;

        #endregion
        #region Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpibAddressLabel = new System.Windows.Forms.Label();
            this.gpibNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.GPIBComboBox = new System.Windows.Forms.ComboBox();
            this.GPIBCommsLabel = new System.Windows.Forms.Label();
            this.gpibGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dutCtrlConfig = new MT8852BPlugIn.DutCtrl.Support.DUTCtrlConfig();
            this.srqNotifyMethodComboBox1 = new MT8852BPlugIn.UIControls.SRQNotifyMethodComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gpibNumericUpDown)).BeginInit();
            this.gpibGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpibAddressLabel
            // 
            this.gpibAddressLabel.AutoSize = true;
            this.gpibAddressLabel.Location = new System.Drawing.Point(9, 21);
            this.gpibAddressLabel.Name = "gpibAddressLabel";
            this.gpibAddressLabel.Size = new System.Drawing.Size(76, 13);
            this.gpibAddressLabel.TabIndex = 0;
            this.gpibAddressLabel.Text = "GPIB Address:";
            // 
            // gpibNumericUpDown
            // 
            this.gpibNumericUpDown.Location = new System.Drawing.Point(91, 19);
            this.gpibNumericUpDown.Name = "gpibNumericUpDown";
            this.gpibNumericUpDown.Size = new System.Drawing.Size(59, 21);
            this.gpibNumericUpDown.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(302, 262);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(221, 262);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // GPIBComboBox
            // 
            this.GPIBComboBox.FormattingEnabled = true;
            this.GPIBComboBox.Location = new System.Drawing.Point(92, 20);
            this.GPIBComboBox.Name = "GPIBComboBox";
            this.GPIBComboBox.Size = new System.Drawing.Size(121, 21);
            this.GPIBComboBox.TabIndex = 4;
            // 
            // GPIBCommsLabel
            // 
            this.GPIBCommsLabel.AutoSize = true;
            this.GPIBCommsLabel.Location = new System.Drawing.Point(42, 23);
            this.GPIBCommsLabel.Name = "GPIBCommsLabel";
            this.GPIBCommsLabel.Size = new System.Drawing.Size(44, 13);
            this.GPIBCommsLabel.TabIndex = 5;
            this.GPIBCommsLabel.Text = "Library:";
            // 
            // gpibGroupBox
            // 
            this.gpibGroupBox.Controls.Add(this.GPIBComboBox);
            this.gpibGroupBox.Controls.Add(this.srqNotifyMethodComboBox1);
            this.gpibGroupBox.Controls.Add(this.GPIBCommsLabel);
            this.gpibGroupBox.Controls.Add(this.label1);
            this.gpibGroupBox.Location = new System.Drawing.Point(181, 12);
            this.gpibGroupBox.Name = "gpibGroupBox";
            this.gpibGroupBox.Size = new System.Drawing.Size(227, 82);
            this.gpibGroupBox.TabIndex = 6;
            this.gpibGroupBox.TabStop = false;
            this.gpibGroupBox.Text = "GPIB";
            this.gpibGroupBox.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "SRQ Method:";
            // 
            // dutCtrlConfig
            // 
            this.dutCtrlConfig.AutoSize = true;
            this.dutCtrlConfig.Location = new System.Drawing.Point(12, 51);
            this.dutCtrlConfig.Name = "dutCtrlConfig";
            this.dutCtrlConfig.Size = new System.Drawing.Size(367, 199);
            this.dutCtrlConfig.TabIndex = 7;
            // 
            // srqNotifyMethodComboBox1
            // 
            this.srqNotifyMethodComboBox1.FormattingEnabled = true;
            this.srqNotifyMethodComboBox1.Location = new System.Drawing.Point(92, 47);
            this.srqNotifyMethodComboBox1.Name = "srqNotifyMethodComboBox1";
            this.srqNotifyMethodComboBox1.Size = new System.Drawing.Size(121, 21);
            this.srqNotifyMethodComboBox1.TabIndex = 8;
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(389, 297);
            this.Controls.Add(this.dutCtrlConfig);
            this.Controls.Add(this.gpibAddressLabel);
            this.Controls.Add(this.gpibNumericUpDown);
            this.Controls.Add(this.gpibGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MT8852B Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.gpibNumericUpDown)).EndInit();
            this.gpibGroupBox.ResumeLayout(false);
            this.gpibGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private IContainer components;
        private Label gpibAddressLabel;
        private NumericUpDown gpibNumericUpDown;
        private Button cancelButton;
        private Button okButton;
        private ComboBox GPIBComboBox;
        private Label GPIBCommsLabel;
        private GroupBox gpibGroupBox;
        private Label label1;
        private SRQNotifyMethodComboBox srqNotifyMethodComboBox1;
        private DUTCtrlConfig dutCtrlConfig;
    }
}
