using System.Windows.Forms;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;

namespace MT8852BPlugIn.TaskFactories
{
    /// <summary>
    /// The dummy validator class.
    /// </summary>
    class DummyValidator : IValidate
    {
        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>
        /// True if validation succeeds otherwise false.
        /// </returns>
        public bool Validate()
        {
            // Always passes, for tasks that have nothing to validate.
            return true;
        }

        /// <summary>
        /// Gets the validation message.
        /// </summary>
        /// <value>
        /// The validation message.
        /// </value>
        public string ValidationMessage
        {
            get
            {
                // Empty because Validate never fails.
                return string.Empty;
            }
        }
    }
}
