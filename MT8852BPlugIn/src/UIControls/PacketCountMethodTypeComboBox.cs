/*
 * Combo box that offers the PacketCountMethodType values through the generic EnumComboBox base.
 */
namespace MT8852BPlugIn.UIControls
{
    public partial class PacketCountMethodTypeComboBox : EnumComboBox<PacketCountMethodType>
    {
        public PacketCountMethodTypeComboBox()
        {
            InitializeComponent();
        }
    }
}
