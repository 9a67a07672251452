namespace MT8852BPlugIn.UIControls
{
    /// <summary>
    /// Defines the UI control for choosing the Test Mode in the test configuration windows.
    /// </summary>
    public partial class TestModeComboBox : EnumComboBox<HoppingTestMode>  
    {
        /// <summary>
        /// Defines the constructor which adds the items to the combo box.
        /// </summary>
        public TestModeComboBox()
        {
            // The items come from the HoppingTestMode enum through the base class.
            InitializeComponent();
        }
    }
}
