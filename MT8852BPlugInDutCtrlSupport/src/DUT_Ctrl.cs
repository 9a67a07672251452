using System;
using System.Xml.Serialization;
using Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl;

namespace MT8852BPlugIn.DutCtrl.Support.DUT_Ctrl
{
    /// <summary>
    /// What the EUT control DLL reports it supports (DUT_BT_Support_Info bit 0 and bit 1).
    /// </summary>
    [Serializable()]
    public struct DUT_Ctrl_DLL_Support_Struct
    {
        public bool Cal_Vendor_Specific;
        public bool Val_Eut_Control;
    }

    /// <summary>
    /// Version and file details of a registered EUT control DLL, as stored in the settings file.
    /// </summary>
    [Serializable()]
    public class DUT_Ctrl_DLL_Info_Struct : IDUT_Ctrl_Info
    {
        public string Desc;
        public string PNum;
        public string VNum;
        public string Path;
        public string SPath;
        public bool Valid;

        [XmlIgnore]
        public bool IsValid { get { return Valid; } set { Valid = value; } }
        [XmlIgnore]
        public string Description { get { return Desc; } set { Desc = value; } }
        [XmlIgnore]
        public string VersionNumber { get { return VNum; } set { VNum = value; } }
        [XmlIgnore]
        public string PartNumber { get { return PNum; } set { PNum = value; } }
        [XmlIgnore]
        public string ControlFilePath { get { return Path; } set { Path = value; } }
        [XmlIgnore]
        public string SettingsPath { get { return SPath; } set { SPath = value; } }

        public override int GetHashCode()
        {
            return (Desc ?? "").GetHashCode() ^ (PNum ?? "").GetHashCode() ^ (VNum ?? "").GetHashCode() ^
                   (Path ?? "").GetHashCode() ^ (SPath ?? "").GetHashCode() ^ Valid.GetHashCode();
        }
    }

    /// <summary>
    /// One registered EUT control DLL: its details and the support it reports.
    /// </summary>
    [Serializable()]
    public class DUT_Ctrl_DLL_Data_Struct : IDUTData
    {
        public DUT_Ctrl_DLL_Info_Struct DLL_Info;
        public DUT_Ctrl_DLL_Support_Struct DUT_Support;

        public DUT_Ctrl_DLL_Data_Struct()
        {
            DLL_Info = new DUT_Ctrl_DLL_Info_Struct();
        }

        [XmlIgnore]
        public IDUT_Ctrl_Info DLL_Information
        {
            get { return DLL_Info; }
        }

        IDUT_Ctrl_Info IDUTData.DLL_Info
        {
            get { return DLL_Info; }
            set { DLL_Info = (DUT_Ctrl_DLL_Info_Struct)value; }
        }
    }
}
