using System.ComponentModel;

namespace MT8852BPlugIn.UIControls
{
    /// <summary>
    /// Baud rate combo box
    /// </summary>
    public class BaudRateComboBox : EnumComboBox<BaudRate>
    {

        /// <summary>
        /// Container for designer components, disposed together with the combo box.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor 
        /// </summary>
        public BaudRateComboBox()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        // Private methods
        //---------------------------------------------------------------------
        #region Private methods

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
        /// Initializes the designer
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }



}
