using MT8852BPlugIn.Standards.EnhancedDataRate;

namespace MT8852BPlugIn.UIControls
{
    public partial class EDR3mbpsPacketTypeComboBox : EnumComboBox<PacketType>
    {
        public EDR3mbpsPacketTypeComboBox()
        {
            InitializeComponent();

            // The prefix is placed before the packet type names, marking them as 3 Mbps types.
            Prefix = "3-";
        }
    }
}
