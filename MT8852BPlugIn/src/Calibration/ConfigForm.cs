/*
 * Lets the operator choose the EUT control module and its settings file for calibration. The
 * constructor loads the DUTCtrlConfig control from the Config's settings store and current entry.
 * The OK handler writes the chosen entry and settings path back into the Config. Cancel closes the
 * dialog without touching it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MT8852BPlugIn.DutCtrl.Support;

namespace MT8852BPlugIn.Calibration
{
   /// <summary>
   /// Configuration form for the calibration task: selects the EUT control module and its
   /// settings file.
   /// </summary>
   public class ConfigForm : System.Windows.Forms.Form
   {
      /// <summary>
      /// Protected so callers go through ShowConfig.
      /// </summary>
      protected ConfigForm(Config config) {
         InitializeComponent();

         this.config = config;
         // Must run after InitializeComponent, which creates dutCtrlConfig. The control starts
         // from the entry the config already holds.
         dutCtrlConfig.Configure(config.DUTControlSettingsStore, config.DUTControlData);
      }

      /// <summary>
      /// Factory function to show configuration dialog and return result
      /// </summary>
      /// <param name="config">Configuration.</param>
      /// <returns>Result of config dialog.</returns>
      public static DialogResult ShowConfig(Config config) {
         var cfgForm = new ConfigForm(config);
         // The config is changed only when OK is pressed.
         return cfgForm.ShowDialog();
      }

      private void okButton_Click(object sender, EventArgs e) {
         ReadDUTControlConfig();
         DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Read DUT control configuration; any failure falls back to the first DLL entry, as the
      /// instrument configuration form does.
      /// </summary>
      private void ReadDUTControlConfig() {
         try {
            // An index the store does not have, such as -1 when nothing is selected, throws and
            // lands in the fallback below.
            config.DUTControlData = config.DUTControlSettingsStore.Settings.DUT_Ctrl_DLL_Data[dutCtrlConfig.SelectedIndex];
            config.DUTControlData.DLL_Info.SPath = dutCtrlConfig.SettingsFilePath;
         }
         catch {
            // The fallback entry keeps whatever SPath it already had, so the settings file path
            // chosen in the form is not applied.
            config.DUTControlData = config.DUTControlSettingsStore.Settings.DUT_Ctrl_DLL_Data[0];
         }
      }

      private Config config;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.cancelButton = new System.Windows.Forms.Button();
         this.okButton = new System.Windows.Forms.Button();
         this.dutCtrlConfig = new MT8852BPlugIn.DutCtrl.Support.DUTCtrlConfig();
         this.SuspendLayout();
         // 
         // cancelButton
         // 
         this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.cancelButton.Location = new System.Drawing.Point(302, 222);
         this.cancelButton.Name = "cancelButton";
         this.cancelButton.Size = new System.Drawing.Size(75, 23);
         this.cancelButton.TabIndex = 2;
         this.cancelButton.Text = "Cancel";
         this.cancelButton.UseVisualStyleBackColor = true;
         // 
         // okButton
         // 
         this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.okButton.Location = new System.Drawing.Point(221, 222);
         this.okButton.Name = "okButton";
         this.okButton.Size = new System.Drawing.Size(75, 23);
         this.okButton.TabIndex = 1;
         this.okButton.Text = "OK";
         this.okButton.UseVisualStyleBackColor = true;
         this.okButton.Click += new System.EventHandler(this.okButton_Click);
         // 
         // dutCtrlConfig
         // 
         this.dutCtrlConfig.AutoSize = true;
         this.dutCtrlConfig.Location = new System.Drawing.Point(12, 12);
         this.dutCtrlConfig.Name = "dutCtrlConfig";
         this.dutCtrlConfig.Size = new System.Drawing.Size(367, 199);
         this.dutCtrlConfig.TabIndex = 0;
         // 
         // ConfigForm
         // 
         this.AcceptButton = this.okButton;
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.CancelButton = this.cancelButton;
         this.ClientSize = new System.Drawing.Size(389, 257);
         this.Controls.Add(this.dutCtrlConfig);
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
         this.Text = "Calibration Configuration";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      private IContainer components;
      private Button cancelButton;
      private Button okButton;
      private DUTCtrlConfig dutCtrlConfig;
   }
}
