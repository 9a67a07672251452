/*
 * Combo box for choosing a Hopping value, built on EnumComboBox; its only state is a component
 * container released in Dispose.
 */
namespace MT8852BPlugIn.UIControls
{
    public class HoppingComboBox : EnumComboBox<Hopping>
    {
        private System.ComponentModel.IContainer components;

        public HoppingComboBox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
