using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using Microsoft.VisualBasic;
using MT8852BPlugIn.DutCtrl.Support.DUT_Ctrl;

namespace MT8852BPlugIn.DutCtrl.Support
{
    [Serializable()]
    public class SettingsStore
    {
        [Serializable()]
        public struct Set_Store_Struct
        {
            // An array which allows for multiple DUT Control DLL inclusion
            public DUT_Ctrl.DUT_Ctrl_DLL_Data_Struct[] DUT_Ctrl_DLL_Data;
        }

        #region Variables

        private Set_Store_Struct mSettings;

        [Obsolete("Please use the Read only field MT8852BDutCtrlSettingsPath", true)]
        private string mSettingsFilePath;

        private static readonly string MT8852BDutCtrlSettingsPath = Path.GetDirectoryName(Application.ExecutablePath) +
                                                                    "\\DUTSettings.52B";

        #endregion

        #region Properties

        public Set_Store_Struct Settings
        {
            get { return mSettings; }
            set { mSettings = value; }
        }

        #endregion

        #region Construct Destruct

        public SettingsStore()
        {
            mSettings = new Set_Store_Struct();

            this.LoadDefaults();
        }

        #endregion

        public void InitialiseDUTControlDLLData()
        {
            this.mSettings.DUT_Ctrl_DLL_Data = new DUT_Ctrl_DLL_Data_Struct[1];
            this.mSettings.DUT_Ctrl_DLL_Data[0] = new DUT_Ctrl_DLL_Data_Struct();
            this.mSettings.DUT_Ctrl_DLL_Data[0].DLL_Info.Desc = "No EUT Control";
            this.mSettings.DUT_Ctrl_DLL_Data[0].DLL_Info.Valid = false;
            this.mSettings.DUT_Ctrl_DLL_Data[0].DLL_Info.PNum = "";
            this.mSettings.DUT_Ctrl_DLL_Data[0].DLL_Info.VNum = "";
            this.mSettings.DUT_Ctrl_DLL_Data[0].DLL_Info.Path = "";
            this.mSettings.DUT_Ctrl_DLL_Data[0].DLL_Info.SPath = "";
            this.mSettings.DUT_Ctrl_DLL_Data[0].DUT_Support.Cal_Vendor_Specific = false;
        }

        private bool LoadDefaults()
        {
            InitialiseDUTControlDLLData();

            return true;
        }

        private bool VerifySettings()
        {
            // Perform some consistency checks on the loaded settings.
            if (mSettings.DUT_Ctrl_DLL_Data == null)
            {
                return false;
            }
            return true;
        }

        // Provides some more selective means of validating the assembly data than the simple null check above.
        public void ValidateDUTControlDLLData()
        {
            for (int n = mSettings.DUT_Ctrl_DLL_Data.Length - 1; n >= 0; n--)
            {
                if (mSettings.DUT_Ctrl_DLL_Data[n].DLL_Info.Valid)
                {
                    FileInfo f = new FileInfo(mSettings.DUT_Ctrl_DLL_Data[n].DLL_Info.Path);
                    if (!f.Exists)
                    {
                        Interaction.MsgBox($"The following EUT Control DLL could not be found and will be removed:\r\n\r\nEUT Description: {mSettings.DUT_Ctrl_DLL_Data[n].DLL_Info.Desc}\r\nDLL Part Number: {mSettings.DUT_Ctrl_DLL_Data[n].DLL_Info.PNum}\r\nDLL version: {mSettings.DUT_Ctrl_DLL_Data[n].DLL_Info.VNum}\r\nDLL Path: {mSettings.DUT_Ctrl_DLL_Data[n].DLL_Info.Path}\r\n\r\nThe DLL can be re-referenced from the Registered EUTs dialog accessed from the Tools menu.", MsgBoxStyle.Information, "EUT Control DLL Reference Check");
                        RemoveDUTControlDLL(n);
                    }
                }
            }
        }

        public void AddDUTControlDLL(DUT_Ctrl_DLL_Data_Struct newDLLData)
        {
            // Alter the size of the array first.  Resize keeps original data intact.
            Array.Resize(ref mSettings.DUT_Ctrl_DLL_Data, mSettings.DUT_Ctrl_DLL_Data.Length + 1);

            // Add the new data to the last element of the array.
            mSettings.DUT_Ctrl_DLL_Data[mSettings.DUT_Ctrl_DLL_Data.Length - 1] = newDLLData;
        }

        public bool RemoveDUTControlDLL(int Index)
        {
            bool Result = false;

            try
            {
                // Move all the elements above the index value down one, over-writing the element at Index to be deleted.
                for (int n = Index; n < (mSettings.DUT_Ctrl_DLL_Data.Length - 1); n++)
                {
                    mSettings.DUT_Ctrl_DLL_Data[n] = mSettings.DUT_Ctrl_DLL_Data[n + 1];
                }

                // Resize the array with one less element.
                Array.Resize(ref mSettings.DUT_Ctrl_DLL_Data, (mSettings.DUT_Ctrl_DLL_Data.Length - 2) + 1);
                Result = true;
            }
            catch (Exception ex)
            {
                Result = false;
            }

            return Result;
        }

        public int SearchForDUTControlDLL(DUT_Ctrl_DLL_Info_Struct match)
        {
            // Loop through each entry and check for a match in the Path, part number (as on the label), and description.
            for (int n = mSettings.DUT_Ctrl_DLL_Data.Length - 1; n >= 0; n--)
            {
                if (mSettings.DUT_Ctrl_DLL_Data[n].DLL_Info.Valid &&
                    string.CompareOrdinal(mSettings.DUT_Ctrl_DLL_Data[n].DLL_Info.Path ?? "", match.Path ?? "") == 0 &&
                    string.CompareOrdinal(mSettings.DUT_Ctrl_DLL_Data[n].DLL_Info.PNum ?? "", match.PNum ?? "") == 0 &&
                    string.CompareOrdinal(mSettings.DUT_Ctrl_DLL_Data[n].DLL_Info.Desc ?? "", match.Desc ?? "") == 0)
                {
                    return n;
                }
            }

            return -1;
        }

        public bool SaveSettings()
        {
            bool Result = false;
            StreamWriter writer = null;

            try
            {
                // Instantiate the XML serializer, using the Set_Store_Struct structure as the serializing type.
                var x = new XmlSerializer(typeof(Set_Store_Struct));

                // Open the specified file name as a new stream.
                writer = new StreamWriter(MT8852BDutCtrlSettingsPath);

                // Serialize the data.
                x.Serialize(writer, mSettings);

                // Close the stream so as it doesn't lock the file.
                writer.Close();

                Result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save settings.  " + @"Exception thrown: " + ex.Message, "Save Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                if (writer != null)
                {
                    writer.Close();
                }

                Result = false;
            }

            return Result;
        }

        public void LoadSettings()
        {
            StreamReader reader = null;

            try
            {
                // Instantiate the XML serializer, using the Set_Store_Struct structure as the serializing type.
                var x = new XmlSerializer(typeof(Set_Store_Struct));

                // Open the specified file name as a new stream.
                reader = new StreamReader(MT8852BDutCtrlSettingsPath);

                // Initiate the deserialization of the settings data.
                this.mSettings = (Set_Store_Struct)x.Deserialize(reader);

                // Close the file stream so as it doesn't lock the settings save file.
                reader.Close();

                if (!VerifySettings())
                {
                    LoadDefaults();
                }
            }
            catch (Exception ex)
            {
                LoadDefaults();
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public bool SaveSettingsBinary()
        {
            // Using the .NET binary formatter means we can simply use serialization to dump the object straight to a stream.
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            FileStream fStream = null;
            bool result = false;

            try
            {
                if (!File.Exists(MT8852BDutCtrlSettingsPath))
                {
                    // create the required file.
                    fStream = File.Create(MT8852BDutCtrlSettingsPath);
                }
                else
                {
                    fStream = File.Open(MT8852BDutCtrlSettingsPath, FileMode.Open, FileAccess.Write);
                }
                // Serialize the settings to the stream.
                formatter.Serialize(fStream, mSettings);
                result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save settings to path specified. Check path is valid.", "File save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Close the steam so as it doesn't lock the settings save file.
            if ((fStream != null))
            {
                fStream.Close();
            }
            return result;
        }

        public bool LoadSettingsBinary()
        {
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            FileStream fStream = null;
            var result = false;

            try
            {
                // Open the specified file name as a new stream.
                fStream = File.Open(MT8852BDutCtrlSettingsPath, FileMode.Open);

                // Initiate the deserialization of the settings data.
                mSettings = (Set_Store_Struct)formatter.Deserialize(fStream);

                // Close the stream so as it doesn't lock the settings save file.
                fStream.Close();

                if (!VerifySettings())
                {
                    // The data is not valid so just load the defaults.
                    LoadDefaults();
                }

                result = true;
            }
            catch (Exception ex)
            {
                LoadDefaults();
            }

            if ((fStream != null))
            {
                fStream.Close();
            }

            return result;
        }
    }
}
