/*
 * Decides whether vendor specific calibration can run for the selected EUT control package, and
 * keeps text that says why it cannot. Validate reloads the EUT control settings store and then
 * checks the package in a fixed order. ValidationMessage returns the last message that a failed
 * check set.
 */
namespace MT8852BPlugIn.Calibration
{
    #region Using Directives

    using System;

    using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
    
    #endregion

    /// <summary>
    /// Implements IValidate through Validate and ValidationMessage, and reads everything it checks
    /// through the MT8852B passed to the constructor.
    /// </summary>
    [Serializable]
    internal class CalGroupTask : IValidate
    {
        private MT8852B mt8852b;
        private string validationMessage;

        public CalGroupTask(MT8852B mt8852b)
        {
            this.mt8852b = mt8852b;
        }

        #region Public Methods

        /// <summary>
        /// Returns false at the first check that fails, in this order: no description, a
        /// description that contains "No EUT Control", an invalid package, a package that
        /// SearchForDUTControlDLL cannot find (it returns -1), and a package without vendor
        /// specific calibration. When MT8852BConfig is null the method returns false and sets no
        /// message. The message is assigned only when a check fails.
        /// </summary>
        public bool Validate()
        {
            var myValidationSucceeded = false;

            if (this.mt8852b.MT8852BConfig != null)
            {
                // The store is reloaded first, so every check below reads its contents as of this
                // call.
                this.mt8852b.MT8852BConfig.DUTControlSettingsStore.LoadSettings();

                // An empty description and the "No EUT Control" entry both count as no EUT
                // selected, and both give the same message.
                if (string.IsNullOrEmpty(this.mt8852b.MT8852BConfig.DUTControlData.DLL_Information.Description))
                {
                    this.validationMessage = string.Format(
                        "Calibration is not supported as no EUT is selected.",
                        this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                }
                else if (this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description.Contains("No EUT Control"))
                {
                    this.validationMessage = string.Format(
                        "Calibration is not supported as no EUT is selected.",
                        this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                }
                else if (!this.mt8852b.MT8852BConfig.DUTControlData.DLL_Information.IsValid)
                {
                    this.validationMessage = string.Format(
                        "The EUT Control Package '{0}' is not valid.",
                        this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                }
                else if (this.mt8852b.MT8852BConfig.DUTControlSettingsStore.SearchForDUTControlDLL(
                    this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info) == -1)
                {
                    this.validationMessage = string.Format(
                        "The EUT Control Package '{0}' is not registered.",
                        this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                }
                else if (!this.mt8852b.MT8852BConfig.DUTControlData.DUT_Support.Cal_Vendor_Specific)
                {
                    this.validationMessage = string.Format(
                        "The EUT Control Package '{0}' does not support vendor specific calibration.",
                        this.mt8852b.MT8852BConfig.DUTControlData.DLL_Info.Description);
                }
                else
                {
                    myValidationSucceeded = true;
                }
            }

            return myValidationSucceeded;
        }

        #endregion


        public string ValidationMessage
        {

            get { return this.validationMessage; }
        }
    }
}
