/*
 * A text box that edits an INumber. SetNumber stores the number, shows its text, puts it in Tag
 * and can set a tooltip from it. On Validating, the typed text is checked against the stored
 * number and either reformatted or reverted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MT8852BPlugIn.UIControls
{
    public class NumberBox : TextBox
    {
        private IContainer components;
        private ToolTip toolTip;
        private INumber number;

        public NumberBox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            toolTip = new ToolTip(components);
            this.Validating += new CancelEventHandler(this.NumberBox_Validating);
        }

        public INumber Number
        {
            get { return this.number; }
        }

        public void SetNumber(INumber number)
        {
            this.SetNumber(null, number);
        }

        /// <summary>
        /// The number must not be null, since ToString is called on it; the tooltip argument is
        /// optional.
        /// </summary>
        public void SetNumber(ToolTip toolTip, INumber number)
        {
            this.number = number;
            this.Text = number.ToString();
            this.Tag = number;
            if (toolTip != null)
                toolTip.SetToolTip(this, number.GetToolTip());
        }

        private void NumberBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender != this)
                throw new InvalidOperationException("Sender object is not the same as this object which is validating!");

            // With no number set, any text passes validation unchanged.
            if (this.Number != null)
            {
                // Cancelling keeps focus in the box; the text then reverts to the stored number's
                // string, otherwise the number's Format tidies the accepted text.
                e.Cancel = !(Validators.ValidateNumber(this.Number, this.Text, true) == Validators.InvalidNumberErrorType.NumberOk);
                if (e.Cancel)
                    this.Text = this.Number.ToString();
                else
                    this.Text = this.Number.Format(this.Text);
            }
        }
    }
}
