using System.ComponentModel;
using System.Windows.Forms;

namespace MT8852BPlugIn.UIControls
{
    /// <summary>
    /// Combo box over the LETestMode enum. Its item behaviour comes from EnumComboBox.
    /// </summary>
    public class LETestModeComboBox : EnumComboBox<LETestMode>
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
        }

        public LETestModeComboBox()
        {
            this.InitializeComponent();
        }       
    }    
}
