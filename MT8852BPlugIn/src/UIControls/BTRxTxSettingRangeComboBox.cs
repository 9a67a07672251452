using System.ComponentModel;

namespace MT8852BPlugIn.UIControls
{
    /// <summary>
    /// A BT Rx Txt setting range combobox that displays UI selectable settings.
    /// </summary>
    public class BTRxTxSettingRangeComboBox : EnumComboBox<RxTxSettingsRange>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BTRxTxSettingRangeComboBox"/> class.
        /// </summary>
        public BTRxTxSettingRangeComboBox()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Releases the designer container only on an explicit Dispose call, not during
        /// finalization, then lets the base combo box release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Public Methods
        #region Private Methods

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.IContainer components;

        #endregion Private Methods
    }
}
