/*
 * Combo box specialising EnumComboBox for LEAntennaSwitchingPattern; its constructor only runs the
 * designer initialisation.
 */
using System.Windows.Forms;
using MT8852BPlugIn.TypesAndExtensions;

namespace MT8852BPlugIn.UIControls
{
    public partial class LEAntennaSwitchingPatternComboBox : EnumComboBox<LEAntennaSwitchingPattern>
    {
        public LEAntennaSwitchingPatternComboBox()
        {
            InitializeComponent();
        }
    }
}
