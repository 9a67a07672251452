/*
 * A combo box of TestType values that reuses EnumComboBox and only adds a component container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace MT8852BPlugIn.UIControls
{
    public class TestTypeComboBox : EnumComboBox<TestType>
    {
        private IContainer components;

        public TestTypeComboBox()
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
