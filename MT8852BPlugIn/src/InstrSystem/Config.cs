/*
 * Keeps the instrument's GPIB address together with the DUT control data picked from a settings
 * store. The constructor runs Initialise, which builds the address value and loads the store.
 * UpgradeDUTControlData reloads the store and either repeats that pick or copies DLL details into
 * the held data. The properties hand out these objects directly, and ToString and GetHashCode
 * combine the address with the DUT data's DLL information.
 */
using MT8852BPlugIn.DutCtrl.Support;
using System;

namespace MT8852BPlugIn.InstrSystem
{
    /// <summary>
    /// Holds the GPIB address and the DUT control settings.
    /// </summary>
    [Serializable]
    public class Config
    {


        /// <summary>
        /// GPIB communications controller
        /// </summary>
        private GPIBComms.GPIBCommsInfo gpibCommsController;

        /// <summary>
        /// GPIB Address Number
        /// </summary>
        private Number<int> gpibAddress;

        /// <summary>
        /// DUT control settings store
        /// </summary>
        private DutCtrl.Support.SettingsStore dutControlSettingsStore;

        /// <summary>
        /// DUT control DLL data in use
        /// </summary>
        private DutCtrl.Support.DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct dutControlData;


        /// <summary>
        /// Constructor
        /// </summary>
        public Config()
        {
            // Initialise is public, so it can also be called later; each call discards the current
            // address object, settings store and DUT data and rebuilds them from the stored
            // settings.
            Initialise();
        }

        /// <summary>
        /// Sets the default GPIB address and loads the DUT control settings
        /// </summary>
        public void Initialise()
        {
            gpibAddress = new Number<int>("GPIB Address", "GPIB", 27, 1, 30, "0", MT8852BPlugIn.Units.Other.None());

            //DUTControl 
            this.dutControlSettingsStore = new SettingsStore();
            this.dutControlSettingsStore.LoadSettings();
            // Only the first entry of the loaded DUT control array is used; an empty array falls
            // back to a newly constructed data object instead of indexing past the end.
            if (this.dutControlSettingsStore.Settings.DUT_Ctrl_DLL_Data.Length > 0)
            {
                this.dutControlData = this.dutControlSettingsStore.Settings.DUT_Ctrl_DLL_Data[0];
            }
            else
            {
                this.dutControlData = new global::MT8852BPlugIn.DutCtrl.Support.DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct();
            }
        }

        /// <summary>
        /// A fresh store is loaded on every call, replacing the one DUTControlSettingsStore
        /// returned before. A null argument picks the data exactly as Initialise does. Otherwise
        /// the argument's DLL_Info fields and Cal_Vendor_Specific are copied into the held object,
        /// which is created first only if none is held.
        /// </summary>
        public void UpgradeDUTControlData(DutCtrl.Support.DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct dutControlData)
        {
            this.dutControlSettingsStore = new SettingsStore();
            this.dutControlSettingsStore.LoadSettings();

            if (dutControlData == null)
            {
                if (this.dutControlSettingsStore.Settings.DUT_Ctrl_DLL_Data.Length > 0)
                {
                    this.dutControlData = this.dutControlSettingsStore.Settings.DUT_Ctrl_DLL_Data[0];
                }
                else
                {
                    this.dutControlData = new DutCtrl.Support.DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct();
                }
            }
            else
            {
                if (this.dutControlData == null)
                {
                    this.dutControlData = new DutCtrl.Support.DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct();
                }

                // The copy writes into the existing object rather than replacing it, so anyone
                // holding the reference from DUTControlData sees the new values, and held members
                // not copied here keep their old values.
                this.dutControlData.DLL_Information.ControlFilePath = dutControlData.DLL_Info.ControlFilePath;
                this.dutControlData.DLL_Information.Description = dutControlData.DLL_Info.Description;
                this.dutControlData.DLL_Information.IsValid = dutControlData.DLL_Info.IsValid;
                this.dutControlData.DLL_Information.PartNumber = dutControlData.DLL_Info.PartNumber;
                this.dutControlData.DLL_Information.SettingsPath = dutControlData.DLL_Info.SettingsPath;
                this.dutControlData.DLL_Information.VersionNumber = dutControlData.DLL_Info.VersionNumber;

                this.dutControlData.DUT_Support.Cal_Vendor_Specific = dutControlData.DUT_Support.Cal_Vendor_Specific;
            }
        }

        #region Public Properties
        
        /// <summary>
        /// GPIB address property
        /// </summary>
        public Number<int> GPIBAddress
        {
            get 
            {
                return this.gpibAddress;
            }
        }

        /// <summary>
        /// GPIBComms port accessor
        /// </summary>
        public GPIBComms.GPIBCommsInfo GPIBCommsController
        {
            get
            {
                return this.gpibCommsController;
            }
            set
            {
                this.gpibCommsController = value;
            }
        }

        /// <summary>
        /// DUT Control settings store accessor
        /// </summary>
        public DutCtrl.Support.SettingsStore DUTControlSettingsStore
        {
            get
            {
                return this.dutControlSettingsStore;
            }
        }

        /// <summary>
        /// The setter accepts null; ToString and GetHashCode both check for that case.
        /// </summary>
        public DutCtrl.Support.DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct DUTControlData
        {
            get
            {
                return this.dutControlData;
            }
            set
            {
                this.dutControlData = value;
            }

        }

#endregion // Public properties

        /// <summary>
        /// Converts the instance to a string representation
        /// </summary>
        /// <returns>
        /// String containing the settings
        /// </returns>
        public override String ToString()
        {
            // Example: if the address prints as A and the DLL description is D, the result is
            // "GPIB Address: A  D"; without DUT data it ends in "  No DUT Control".
            String returnString = "GPIB Address: " + this.gpibAddress.ToString();
                              
            if (this.dutControlData == null)
            {
                returnString += "  No DUT Control";
            }
            else
            {
                returnString += "  " + this.dutControlData.DLL_Info.Description;
            }
            
            return returnString;
        }

        /// <summary>
        /// GetHashCode, used when comparing objects.
        /// </summary>
        /// <returns>Hash Code</returns>
        public override int GetHashCode()
        {
           
            // The DLL information hash is XORed in only when DUT data is held, so two configs that
            // differ only in other DUT data members hash alike.
            int hashCode = this.gpibAddress.GetHashCode();

            if (this.dutControlData != null)
            {
                hashCode = hashCode ^ this.dutControlData.DLL_Info.GetHashCode();
            }

            return hashCode;
        }

    }
}
