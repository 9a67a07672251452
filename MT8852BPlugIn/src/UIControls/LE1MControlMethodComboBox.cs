/*
 * Combo box listing the LE1MControlMethod values through EnumComboBox, with a component container
 * that Dispose releases when disposing is true.
 */
using System.Windows.Forms;

namespace MT8852BPlugIn.UIControls
{
    public class LE1MControlMethodComboBox : EnumComboBox<LE1MControlMethod>
    {
        private System.ComponentModel.IContainer components;

        public LE1MControlMethodComboBox()
            : base()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
