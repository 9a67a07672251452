/*
 * Wraps a control DLL for a device under test, identified by a DUTType. The constructor creates a
 * fresh TDUTData and stores the DLL path in its DLL_Info only when the file exists; otherwise it
 * throws. Subclasses share the protected fields. Through them they can create an AppDomain named
 * after the device type, fill in the DLL information and settings file path through a
 * DUTControlInterface, and unload the domain, which Dispose also does.
 */
using System;
using System.IO;

namespace Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl
{
    [Serializable]
    public class DUTController<TDUTData> : IDisposable where TDUTData : IDUTData, new()
    {
        #region Class Variables

        protected AppDomain mDUTControlAppDomain;
        /// <summary>
        /// Created in the constructor and exposed read-only through DUTControlDLLData;
        /// GetDUTControlDLLData writes the queried DLL_Info back into the object it is given by
        /// ref.
        /// </summary>
        protected TDUTData mDUTControlDLLData;
        protected string mDUTControlDLLFilePath;
        /// <summary>
        /// Text form of mDUTType, e.g. "MN8861A", used to name the AppDomain.
        /// </summary>
        protected string mDUTName;
        protected DUTType mDUTType;

        #endregion

        public enum DUTType
        {
            DUT = 0,
            MN8861A = 1
        }

        #region Class properties

        public TDUTData DUTControlDLLData
        {
            get
            {
                return mDUTControlDLLData;
            }
            
        }
        #endregion

        #region Constructor and Destructor

        public DUTController(DUTType DUTType, string filePath)
        {
            mDUTType = DUTType;
            mDUTName = DUTType.ToString();
            mDUTControlDLLData = new TDUTData();

            FileInfo DLLInfo = null;

            // FileInfo rejects a null, empty or malformed path; any such error is replaced by a
            // single message that names the path.
            try
            {
                DLLInfo = new FileInfo(filePath);
            }
            catch (Exception)
            {
                throw new Exception(string.Format("The DLL path {0} is invalid.", filePath));
            }

            if (DLLInfo.Exists)
            {
                mDUTControlDLLData.DLL_Info.ControlFilePath = filePath;
            }
            else
            {
                // Only the generic DUT message names the missing path; for MN8861A the message
                // points to the control package installation instead.
                if (DUTType == DUTType.DUT)
                {
                    throw new Exception(string.Format("The DLL {0} could not be found.", filePath));
                }
                else
                {
                    throw new Exception(string.Format("The MN8861A control DLL could not be found.\nVerify that the MN8861A control package has been installed correctly."));
                }
            }
        }

        #endregion

        protected void CreateDUTControlDomain(DUTType DUTType)
        {
            AppDomainSetup objSetup = new AppDomainSetup();
            objSetup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            objSetup.DisallowBindingRedirects = false;
            objSetup.DisallowCodeDownload = true;
            objSetup.ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            // The domain name is the device name followed by "AppDomain", e.g. "MN8861AAppDomain".
            mDUTControlAppDomain = AppDomain.CreateDomain(string.Format("{0}AppDomain", mDUTName), null);                
        }

        protected void DestroyDUTControlInterface()
        {
            if (!(mDUTControlAppDomain is null))
            {
                try
                {
                    // Unload errors are ignored and the field is cleared anyway, so a second call,
                    // for example a repeated Dispose, does nothing.
                    AppDomain.Unload(mDUTControlAppDomain);
                }
                catch (Exception)
                {
                    
                }
                mDUTControlAppDomain = null;
            }
        }

        protected void GetDUTControlDLLData(DUTControlInterface DUTControlInterface, ref TDUTData DUTControlDLLData, DUTType mDUTType)
        {
            // First, we need to get the DLL information
            IDUT_Ctrl_Info dllInfo = DUTControlDLLData.DLL_Info;
            // Each interface query returns false on failure. The DLL information must be obtained
            // before the settings path is requested, and either failure throws.
            bool gotDLLInfo = DUTControlInterface.GetDLLInfo(ref dllInfo);
            DUTControlDLLData.DLL_Info = dllInfo;
            if (gotDLLInfo)
            {
                // Get the control settings file path
                dllInfo = DUTControlDLLData.DLL_Info;
                string settingsPath = dllInfo.SettingsPath;
                bool gotSettingsPath = DUTControlInterface.GetControlSettingsFilePath(ref settingsPath);
                dllInfo.SettingsPath = settingsPath;
                if (!gotSettingsPath)
                {
                    throw new Exception("Failed to obtain control DLL settings file path.");
                }
            }
            else
            {
                throw new Exception("Failed to obtain control DLL information.");
            }
        }     

        #region IDisposable Support

        public void Dispose()
        {
            DestroyDUTControlInterface();
        }

        #endregion
    }
}
