/*
 * Fills a list box with the EUTs returned by an inquiry and hands back the operator's choice
 * through SelectedEUT. The caller creates the dialog with an InquiryResponse, shows it modally and
 * reads SelectedEUT after OK. Cancel closes it with the Cancel result.
 */
using MT8852BPlugIn.Inquiry;
using System.ComponentModel;
using System.Windows.Forms;

namespace MT8852BPlugIn.Run
{
    /// <summary>
    /// Lists the EUTs that answered an inquiry so the operator can choose the one to test.
    /// </summary>
    class DisplayEUTList : Form
    {
        public DisplayEUTList(InquiryResponse inquiryResponse)
        {
            InitializeComponent();

            foreach (InstrSystem.EUTAddressAndName eut in inquiryResponse.Responses)
            {
                eutListBox.Items.Add(eut);
            }
            // With no responses this throws ArgumentOutOfRangeException, because an empty ListBox
            // rejects index 0.
            eutListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The chosen EUT; the first one answering is selected when the list opens.
        /// </summary>
        public InstrSystem.EUTAddressAndName SelectedEUT
        {
            get
            {
                // The cast holds because the constructor adds only EUTAddressAndName items.
                return (InstrSystem.EUTAddressAndName)eutListBox.SelectedItem;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.eutListBox = new System.Windows.Forms.ListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // eutListBox
            // 
            this.eutListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.eutListBox.Location = new System.Drawing.Point(12, 12);
            this.eutListBox.Name = "eutListBox";
            this.eutListBox.Size = new System.Drawing.Size(280, 160);
            this.eutListBox.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(136, 182);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(217, 182);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // DisplayEUTList
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(304, 217);
            this.Controls.Add(this.eutListBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplayEUTList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select EUT";
            this.ResumeLayout(false);

        }

        private IContainer components;
        private ListBox eutListBox;
        private Button okButton;
        private Button cancelButton;
    }
}
