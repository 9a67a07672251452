/*
 * A combo box of ToggleType values that reuses EnumComboBox and only adds a component container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace MT8852BPlugIn.UIControls
{
    public class ToggleTypeComboBox : EnumComboBox<ToggleType>
    {
        private IContainer components;

        public ToggleTypeComboBox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, then the base control disposes
            // itself.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
