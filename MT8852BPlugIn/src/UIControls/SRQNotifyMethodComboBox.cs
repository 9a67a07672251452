using System.ComponentModel;

namespace MT8852BPlugIn.UIControls
{
    /// <summary>
    /// A combo box to display the ways the GPIB driver learns of a service request
    /// </summary>
    public class SRQNotifyMethodComboBox : EnumComboBox<GPIBComms.SRQNotifyMethod>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SRQNotifyMethodComboBox"/> class.
        /// </summary>
        public SRQNotifyMethodComboBox()
        {
            InitializeComponent();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Releases the designer container only on an explicit Dispose call, not during
        /// finalization, then hands off to the base combo box.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods - Design

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.IContainer components;
        #endregion

    }
}
