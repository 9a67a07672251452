/*
 * Combo box for picking a PacketType that inherits its behaviour from EnumComboBox. This class
 * only adds a designer container and disposes it when the control is disposed.
 */
using System.Windows.Forms;

namespace MT8852BPlugIn.UIControls
{
    public class BasicRatePacketTypeComboBox : EnumComboBox<PacketType>
    {
        private System.ComponentModel.IContainer components;

        public BasicRatePacketTypeComboBox()
            : base()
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
