/*
 * Combo box that lists EDR PacketType values, with Prefix set to "2-".
 */
using MT8852BPlugIn.Standards.EnhancedDataRate;

namespace MT8852BPlugIn.UIControls
{
    public partial class EDR2mbpsPacketTypeComboBox : EnumComboBox<PacketType>
    {
        public EDR2mbpsPacketTypeComboBox()
        {
            InitializeComponent();

            Prefix = "2-";
        }
    }
}
