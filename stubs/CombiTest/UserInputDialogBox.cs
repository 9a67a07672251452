// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
using System.Drawing;
using System.Windows.Forms;

namespace Rendalor.SELNOVAN.CombiTest.Common
{
    /// <summary>
    /// A modal one-line prompt: caption as title, a text box pre-filled with the default text, OK and Cancel.
    /// </summary>
    public class UserInputDialogBox : Form
    {
        private readonly TextBox inputTextBox = new TextBox();

        public UserInputDialogBox(string caption, string defaultText)
        {
            Button okButton = new Button();
            Button cancelButton = new Button();

            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(320, 80);

            this.inputTextBox.Text = defaultText;
            this.inputTextBox.SetBounds(12, 12, 296, 20);

            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(152, 44, 75, 23);

            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(233, 44, 75, 23);

            this.Controls.AddRange(new Control[] { this.inputTextBox, okButton, cancelButton });
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
        }

        /// <summary>The text entered by the user.</summary>
        public string UserInputText
        {
            get { return this.inputTextBox.Text; }
        }
    }
}
