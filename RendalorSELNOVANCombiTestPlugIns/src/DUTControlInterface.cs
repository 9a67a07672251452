/*
 * Wraps a native DUT control library: it builds P/Invoke stubs for the library's exports at run
 * time and calls them through one dispatcher. The constructor fills a table of export names and
 * signatures, one slot per FunctionIndex value, and appends any extended entries. Configure then
 * emits an in-memory assembly named "tempDll" with a module "tempModule" that holds one static
 * P/Invoke method per table entry. CallDLLEx finds that module by name in the current domain and
 * invokes the method named in the requested slot. Wrappers such as GetDLLInfo and CalculatePER
 * supply buffers for the native code to fill, then decode them. Dispose releases the native module
 * through kernel32, and the lease members keep the remoted object alive between calls.
 */
using System;
using System.Linq;
using System.Text;
/*
---Notes---
Typical execution sequence for the DLL is as follows:
1) Open
2) Set parameters
3) Start Tx and/ or start Rx
4) Stop Tx abd / or stop Rx
....repeat 2 to 4
5) Close

NOTE: Only 1 instance of the DLL can be loaded at any one time
*/
namespace Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl
{
  /// <summary>
  /// Remotable wrapper for a single DUT control library. It acts as its own lease sponsor and
  /// releases the native module on Dispose.
  /// </summary>
  public class DUTControlInterface : MarshalByRefObject, IDisposable, System.Runtime.Remoting.Lifetime.ISponsor
  {
    /// <summary>
    /// Each member is a single bit (1 &lt;&lt; n for n = 0..11). GetAntennaConfig casts the
    /// library's reported value to this type, so a combined value such as 3 keeps both bits even
    /// though no member has that value.
    /// </summary>
    public enum AntennaConfig : int
    {
      AntennaSupportOne = 1,
      AntennaSupportTwo = 2,
      AntennaSupportThree = 4,
      AntennaSupportFour = 8,
      AntennaSupportFive = 16,
      AntennaSupportSix = 32,
      AntennaSupportSeven = 64,
      AntennaSupportEight = 128,
      AntennaSupportNine = 256,
      AntennaSupportTen = 512,
      AntennaSupportEleven = 1024,
      AntennaSupportTwelve = 2048

    }

    /// <summary>
    /// Single-bit antenna values from 1 to 2048, laid out the same way as AntennaConfig.
    /// </summary>
    public enum AntennaSelect : int
    {
      AntennaOne = 1,
      AntennaTwo = 2,
      AntennaThree = 4,
      AntennaFour = 8,
      AntennaFive = 16,
      AntennaSix = 32,
      AntennaSeven = 64,
      AntennaEight = 128,
      AntennaNine = 256,
      AntennaTen = 512,
      AntennaEleven = 1024,
      AntennaTwelve = 2048
    }

    /// <summary>
    /// Numbering starts at 1, so ContMod = 1, Framed = 2, ContWave = 3 and ContTone = 4.
    /// </summary>
    public enum CalSigMode : int
    {
      ContMod = 1,
      Framed,
      ContWave,
      ContTone
    }

    /// <summary>
    /// The primary names take the values 0 to 3 in order, and each alias below shares one of those
    /// values.
    /// </summary>
    public enum CustomCalStatus : int
    {
      CalRunning,
      CalStopped,
      CalError,
      CalComplete,

      //Names used by the MT8852B plug-in for the same values
      EXECUTING = CalRunning,
      COMPLETE_UNSUCCESSFULLY = CalStopped,
      COMPLETE_ERROR = CalError,
      COMPLETE_SUCCESSFULLY = CalComplete
    }

    /// <summary>
    /// Values run from 0 (Power) to 5 (RSSI).
    /// </summary>
    public enum CustomCalType : int
    {
      Power,
      Frequency,
      TxIQ,
      RxIQ,
      NoMeas,
      RSSI
    }

    //Added new enum for MIMO related support flag
    public enum DUT_Ctrl_DLL_Support_Flag : int
    {
      /// <summary>
      /// Values run from 0 to 13, so Max_Flags (14) equals the number of flags listed before it.
      /// </summary>
      Cal_Device,
      Cal_Power,
      Cal_Freq,
      Cal_TxIQ,
      Cal_RSSI,
      Cal_RSSI_CW,
      ABG_Device,
      N_Device,
      NVS_Read_MAC,
      Cal_Custom,
      GenCfg,
      N_Rx_Device,
      Multi_Port_Device,
      TestType,
      Max_Flags
    }

    /// <summary>
    /// Numbering starts at 1: All = 1, CalOnly = 2, MACOnly = 3.
    /// </summary>
    public enum EEPUDMode : int
    {
      All = 1,
      CalOnly,
      MACOnly
    }

    /// <summary>
    /// Each value is the index of a slot in mFunctionInfo. CallDLLEx uses it to pick the export
    /// name, so a value must never be renumbered without moving its table entry as well.
    /// </summary>
    public enum FunctionIndex : int
    {
      DLL_Info,
      DUT_Support_Info,
      DUT_Open,
      DUT_Close,
      DUT_Set_WLAN_Std,
      DUT_Set_Channel,
      DUT_Set_Data_Rate,
      DUT_Set_Payload,
      DUT_Set_DSSS_Preamble,
      DUT_Set_Pkt_Len,
      DUT_Set_Power_level,
      DUT_Set_Encryption_Mode,
      DUT_Set_Tx_Mode,
      DUT_Start_Tx,
      DUT_Stop_Tx,
      DUT_Start_Rx,
      DUT_Stop_Rx,
      DUT_Get_Pkt_Count,
      DUT_Set_Rx_MAC_Filter,
      DLL_Test_Mode,
      DUT_Get_Pwr_Cal_Sig_Type,
      DUT_Pwr_Cal_Start,
      DUT_Pwr_Cal_Search,
      DUT_Pwr_Cal_Stop,
      DUT_Get_Freq_Cal_Sig_Type,
      DUT_Freq_Cal_Start,
      DUT_Freq_Cal_Search,
      DUT_Freq_Cal_Stop,
      DUT_Get_TxIQ_Cal_Sig_Type,
      DUT_TxIQ_Cal_Start,
      DUT_TxIQ_Cal_Search,
      DUT_TxIQ_Cal_Stop,
      DUT_Get_RSSI_Cal_Sig_Type,
      DUT_RSSI_Cal_Start,
      DUT_RSSI_Cal_Search,
      DUT_RSSI_Cal_Stop,
      DUT_Set_Serial_Number,
      DUT_Set_MAC_Address,
      DUT_Get_MAC_Address,
      DUT_Update_NonVol_Store,
      DUT_Update_Cal_File_Start,
      DUT_Update_Cal_File,
      DUT_Cal_Start,
      DUT_Cal_Stop,
      DUT_Settings_File_Path,
      DUT_Get_RxIQ_Cal_Sig_Type,
      DUT_Get_Custom_Cal_Status,
      DUT_Get_Custom_Cal_Config,
      DUT_Custom_Cal_Result,

      //Some specific N DLL function to control the transmission of N DUT
      DUT_Set_NGuardInterval,
      DUT_Set_NPPDUFormat,
      DUT_Set_NPPDUType,
      DUT_Set_NSecondaryChannel,
      DUT_Set_NMCSIndex,
      DUT_NSupport_Info,
      DUT_Get_Custom_Cal_NConfig,
      DUT_Get_GenCfg_Param,
      DUT_Set_Packet_Count,
      DUT_Set_Packet_Interval,
      DUT_Set_Tx_MAC_Filter,

      //Some specific N rx-device DLL function
      DUT_Set_NRx_MAC_Filter,

      //Antenna control function
      DUT_Set_Tx_Antenna,
      DUT_Set_Rx_Antenna,
      DUT_Get_Antenna_Config,

      //Special function
      DUT_BT_Support_Info,
      DUT_BT_Open,
      DUT_BT_Close,
      DUT_BT_Cal_Start,
      DUT_BT_Cal_Stop,
      DUT_BT_Get_Custom_Cal_Status,
      DUT_BT_Get_Custom_Cal_Config,
      DUT_BT_Custom_Cal_Result,
      DUT_Get_Custom_Cal_Antenna,

      //Add Test Type SET Function
      DUT_Set_Tx_Test_Type,
      DUT_Set_Rx_Test_Type,

      /// <summary>
      /// IndexMax is 75 and sizes the standard table. Extended entries are appended at 75, 76 and
      /// so on, and can be reached only by casting an int to FunctionIndex.
      /// </summary>
      IndexMax,

      //Names used by the MT8852B plug-in for the Bluetooth slots above (not counted in IndexMax)
      DUT_CTRL_DLL_GET_SUPPORT_INFO = DUT_BT_Support_Info,
      /// <summary>
      /// These aliases share the numeric values of the Bluetooth slots, so calling with an alias
      /// reaches the same export as calling with the primary name.
      /// </summary>
      E_OPEN_EUT_INTERFACE = DUT_BT_Open,
      E_CLOSE_EUT_INTERFACE = DUT_BT_Close,
      E_START = DUT_BT_Cal_Start,
      E_STOP = DUT_BT_Cal_Stop,
      E_REQ_STATUS_AND_MESSAGE = DUT_BT_Get_Custom_Cal_Status,
      E_REQUEST_CAL_PARAMETERS = DUT_BT_Get_Custom_Cal_Config,
      E_SEND_CAL_RESULT = DUT_BT_Custom_Cal_Result,
      BluetoothTaskStarted = DUT_Open,
      BluetoothTaskFinished = DUT_Close
    }

    //Added struct FunctionInfo after the initial release (in PlugIn 1.0.0.3)
    //This allows the CombiPlug to dynamically create an array of FunctionInfo items
    //allowing for greater flexubility when extending the DUTControlInterface
    [Serializable()]
    public struct FunctionInfo
    {
      /// <summary>
      /// Name is the exact export name looked up in the native library and later passed to
      /// GetMethod. Param_Types and RetType form the P/Invoke signature, so they must match the
      /// native prototype.
      /// </summary>
      public string Name;
      public Type[] Param_Types;
      public Type RetType;
    }

    //========================================

    protected string mDLLFilePath = "";
    /// <summary>
    /// This table has one slot per standard function (75), indexed by FunctionIndex up to
    /// IndexMax.
    /// </summary>
    protected FunctionInfo[] mFunctionInfo = new FunctionInfo[(int)FunctionIndex.IndexMax];

    /// <summary>
    /// Used by Dispose to drop the library's reference count until the module unloads.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "FreeLibrary", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
    public static extern bool FreeLibrary(IntPtr hModule);

    /// <summary>
    /// With flags set to 0, this call adds a reference to the module. Dispose's first FreeLibrary
    /// call therefore only balances that extra reference.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetModuleHandleExA", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
    public static extern bool GetModuleHandleExA(int dwFlags, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)] ref string ModuleName, ref IntPtr phModule);

    /// <summary>
    /// Read-only after construction. The same path is used both as the P/Invoke library name and by
    /// Dispose.
    /// </summary>
    public string DLLFilePath
    {
      get
      {
        return mDLLFilePath;
      }
    }

    //Updated the DUTControlInterface constructor to take an extra FunctionInfo array parameter
    //This allows the CombiPlug to copy the values read from XML into the FunctionInfo array
    //This allows the CombiPlug to use extended DUT control dll's, as these dlls provide
    //extended functionality over the standard DUT control DLL interface (defined in the ControlDLLInfo class)
    //In a dll that conforms to the standard DUT control interface, the extendedFunctionInfo
    //array will be nothing
    public DUTControlInterface(string DLLFilePath, FunctionInfo[] extendedFunctionInfo)
    {
      // The path is stored before the table is built because Configure binds every stub to it.
      this.mDLLFilePath = DLLFilePath;


      //ADD NEW DLL FUNCTIONS TO END TO MAINTAIN COMPATIBILITY WITH OLDER DLL'S

      mFunctionInfo[0].Name = "DLL_Info";
      mFunctionInfo[0].RetType = typeof(bool);
      mFunctionInfo[0].Param_Types = new Type[] { typeof(byte[]), typeof(byte[]), typeof(byte[]) };

      mFunctionInfo[1].Name = "DUT_Support_Info";
      mFunctionInfo[1].RetType = typeof(bool);
      mFunctionInfo[1].Param_Types = new Type[] { typeof(int[]) };

      // Slots are assigned by index, so the order of these blocks does not matter. Only the index
      // must match the FunctionIndex value.
      mFunctionInfo[54].Name = "DUT_NSupport_Info";
      mFunctionInfo[54].RetType = typeof(bool);
      mFunctionInfo[54].Param_Types = new Type[] { typeof(Int64[]), typeof(Int64[]), typeof(Int64[]), typeof(Int64[]), typeof(Int64[]) };

      mFunctionInfo[2].Name = "DUT_Open";
      mFunctionInfo[2].RetType = typeof(bool);
      mFunctionInfo[2].Param_Types = new Type[] { };

      mFunctionInfo[3].Name = "DUT_Close";
      mFunctionInfo[3].RetType = typeof(bool);
      mFunctionInfo[3].Param_Types = new Type[] { };

      mFunctionInfo[4].Name = "DUT_Set_WLAN_Std";
      mFunctionInfo[4].RetType = typeof(bool);
      mFunctionInfo[4].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[5].Name = "DUT_Set_Channel";
      mFunctionInfo[5].RetType = typeof(bool);
      mFunctionInfo[5].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[6].Name = "DUT_Set_Data_Rate";
      mFunctionInfo[6].RetType = typeof(bool);
      mFunctionInfo[6].Param_Types = new Type[] { typeof(Single) };

      mFunctionInfo[7].Name = "DUT_Set_Payload";
      mFunctionInfo[7].RetType = typeof(bool);
      mFunctionInfo[7].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[8].Name = "DUT_Set_DSSS_Preamble";
      mFunctionInfo[8].RetType = typeof(bool);
      mFunctionInfo[8].Param_Types = new Type[] { typeof(Int32) };

      // The export name here differs from the enum member name (DUT_Set_Pkt_Len). Lookup uses this
      // string, so it must match what the library exports.
      mFunctionInfo[9].Name = "DUT_Set_Packet_Length";
      mFunctionInfo[9].RetType = typeof(bool);
      mFunctionInfo[9].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[10].Name = "DUT_Set_Power_Level";
      mFunctionInfo[10].RetType = typeof(bool);
      mFunctionInfo[10].Param_Types = new Type[] { typeof(Single) };

      mFunctionInfo[11].Name = "DUT_Set_Encryption_Mode";
      mFunctionInfo[11].RetType = typeof(bool);
      mFunctionInfo[11].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[12].Name = "DUT_Set_Tx_Mode";
      mFunctionInfo[12].RetType = typeof(bool);
      mFunctionInfo[12].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[13].Name = "DUT_Start_Tx";
      mFunctionInfo[13].RetType = typeof(bool);
      mFunctionInfo[13].Param_Types = new Type[] { };

      mFunctionInfo[14].Name = "DUT_Stop_Tx";
      mFunctionInfo[14].RetType = typeof(bool);
      mFunctionInfo[14].Param_Types = new Type[] { };

      mFunctionInfo[15].Name = "DUT_Start_Rx";
      mFunctionInfo[15].RetType = typeof(bool);
      mFunctionInfo[15].Param_Types = new Type[] { };

      mFunctionInfo[16].Name = "DUT_Stop_Rx";
      mFunctionInfo[16].RetType = typeof(bool);
      mFunctionInfo[16].Param_Types = new Type[] { };

      // The export name here differs from the enum member DUT_Get_Pkt_Count, which CalculatePER
      // uses to reach this slot.
      mFunctionInfo[17].Name = "DUT_Get_Packet_Count";
      mFunctionInfo[17].RetType = typeof(bool);
      mFunctionInfo[17].Param_Types = new Type[] { typeof(Int32[]) };

      mFunctionInfo[18].Name = "DUT_Set_Rx_MAC_Filter";
      mFunctionInfo[18].RetType = typeof(bool);
      mFunctionInfo[18].Param_Types = new Type[] { typeof(byte[]) };

      mFunctionInfo[19].Name = "DLL_Test_Mode";
      mFunctionInfo[19].RetType = typeof(bool);
      mFunctionInfo[19].Param_Types = new Type[] { typeof(bool) };

      mFunctionInfo[20].Name = "DUT_Get_Pwr_Cal_Sig_Type";
      mFunctionInfo[20].RetType = typeof(bool);
      mFunctionInfo[20].Param_Types = new Type[] { typeof(Single[]), typeof(Int32[]), typeof(Int32[]) };

      mFunctionInfo[21].Name = "DUT_Pwr_Cal_Start";
      mFunctionInfo[21].RetType = typeof(bool);
      mFunctionInfo[21].Param_Types = new Type[] { typeof(Int32), typeof(Single), typeof(Single) };

      mFunctionInfo[22].Name = "DUT_Pwr_Cal_Search";
      mFunctionInfo[22].RetType = typeof(bool);
      mFunctionInfo[22].Param_Types = new Type[] { typeof(Single) };

      mFunctionInfo[23].Name = "DUT_Pwr_Cal_Stop";
      mFunctionInfo[23].RetType = typeof(bool);
      mFunctionInfo[23].Param_Types = new Type[] { };

      mFunctionInfo[24].Name = "DUT_Get_Freq_Cal_Sig_Type";
      mFunctionInfo[24].RetType = typeof(bool);
      mFunctionInfo[24].Param_Types = new Type[] { typeof(Single[]), typeof(Int32[]), typeof(Int32[]) };

      mFunctionInfo[25].Name = "DUT_Freq_Cal_Start";
      mFunctionInfo[25].RetType = typeof(bool);
      mFunctionInfo[25].Param_Types = new Type[] { typeof(Int32), typeof(Int32), typeof(Single) };

      mFunctionInfo[26].Name = "DUT_Freq_Cal_Search";
      mFunctionInfo[26].RetType = typeof(bool);
      mFunctionInfo[26].Param_Types = new Type[] { typeof(Single) };

      mFunctionInfo[27].Name = "DUT_Freq_Cal_Stop";
      mFunctionInfo[27].RetType = typeof(bool);
      mFunctionInfo[27].Param_Types = new Type[] { };

      mFunctionInfo[28].Name = "DUT_Get_TxIQ_Cal_Sig_Type";
      mFunctionInfo[28].RetType = typeof(bool);
      mFunctionInfo[28].Param_Types = new Type[] { typeof(Single[]), typeof(Int32[]), typeof(Int32[]), typeof(Single[]) };

      mFunctionInfo[29].Name = "DUT_TxIQ_Cal_Start";
      mFunctionInfo[29].RetType = typeof(bool);
      mFunctionInfo[29].Param_Types = new Type[] { typeof(Int32), typeof(Single) };

      mFunctionInfo[30].Name = "DUT_TxIQ_Cal_Search";
      mFunctionInfo[30].RetType = typeof(bool);
      mFunctionInfo[30].Param_Types = new Type[] { typeof(Single) };

      mFunctionInfo[31].Name = "DUT_TxIQ_Cal_Stop";
      mFunctionInfo[31].RetType = typeof(bool);
      mFunctionInfo[31].Param_Types = new Type[] { };

      mFunctionInfo[32].Name = "DUT_Get_RSSI_Cal_Sig_Type";
      mFunctionInfo[32].RetType = typeof(bool);
      mFunctionInfo[32].Param_Types = new Type[] { typeof(Int32[]), typeof(Int32[]), typeof(Int32[]), typeof(Int32[]), typeof(Int32[]) };

      mFunctionInfo[33].Name = "DUT_RSSI_Cal_Start";
      mFunctionInfo[33].RetType = typeof(bool);
      mFunctionInfo[33].Param_Types = new Type[] { typeof(Int32), typeof(Single) };

      mFunctionInfo[34].Name = "DUT_RSSI_Cal_Search";
      mFunctionInfo[34].RetType = typeof(bool);
      mFunctionInfo[34].Param_Types = new Type[] { typeof(Single[]) };

      mFunctionInfo[35].Name = "DUT_RSSI_Cal_Stop";
      mFunctionInfo[35].RetType = typeof(bool);
      mFunctionInfo[35].Param_Types = new Type[] { };

      mFunctionInfo[36].Name = "DUT_Set_Serial_Number";
      mFunctionInfo[36].RetType = typeof(bool);
      mFunctionInfo[36].Param_Types = new Type[] { typeof(byte[]) };

      mFunctionInfo[37].Name = "DUT_Set_MAC_Address";
      mFunctionInfo[37].RetType = typeof(bool);
      mFunctionInfo[37].Param_Types = new Type[] { typeof(byte[]) };

      mFunctionInfo[38].Name = "DUT_Get_MAC_Address";
      mFunctionInfo[38].RetType = typeof(bool);
      mFunctionInfo[38].Param_Types = new Type[] { typeof(byte[]) };

      mFunctionInfo[39].Name = "DUT_Update_NonVol_Store";
      mFunctionInfo[39].RetType = typeof(bool);
      mFunctionInfo[39].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[40].Name = "DUT_Update_Cal_File_Start";
      mFunctionInfo[40].RetType = typeof(bool);
      mFunctionInfo[40].Param_Types = new Type[] { typeof(Int32), typeof(Int32[]) };

      mFunctionInfo[41].Name = "DUT_Update_Cal_File";
      mFunctionInfo[41].RetType = typeof(bool);
      mFunctionInfo[41].Param_Types = new Type[] { typeof(Int32), typeof(Single) };

      mFunctionInfo[42].Name = "DUT_Cal_Start";
      mFunctionInfo[42].RetType = typeof(bool);
      mFunctionInfo[42].Param_Types = new Type[] { typeof(Single[]) };

      mFunctionInfo[43].Name = "DUT_Cal_Stop";
      mFunctionInfo[43].RetType = typeof(bool);
      mFunctionInfo[43].Param_Types = new Type[] { };

      mFunctionInfo[44].Name = "DUT_Settings_File_Path";
      mFunctionInfo[44].RetType = typeof(bool);
      mFunctionInfo[44].Param_Types = new Type[] { typeof(byte[]), typeof(bool) };

      mFunctionInfo[45].Name = "DUT_Get_RxIQ_Cal_Sig_Type";
      mFunctionInfo[45].RetType = typeof(bool);
      mFunctionInfo[45].Param_Types = new Type[] { typeof(Single[]), typeof(Int32[]), typeof(Int32[]), typeof(Single[]) };

      mFunctionInfo[46].Name = "DUT_Get_Custom_Cal_Status";
      mFunctionInfo[46].RetType = typeof(bool);
      mFunctionInfo[46].Param_Types = new Type[] { typeof(Int32[]), typeof(byte[]) };

      mFunctionInfo[47].Name = "DUT_Get_Custom_Cal_Config";
      mFunctionInfo[47].RetType = typeof(bool);
      mFunctionInfo[47].Param_Types = new Type[] { typeof(Int32[]), typeof(Int32[]), typeof(Int32[]), typeof(Int32[]), typeof(Single[]), typeof(Int32[]), typeof(Int32[]),typeof(Int32[]) };

      mFunctionInfo[55].Name = "DUT_Get_Custom_Cal_NConfig";
      mFunctionInfo[55].RetType = typeof(bool);
      mFunctionInfo[55].Param_Types = new Type[] { typeof(Int32[]), typeof(Int32[]), typeof(Int32[]), typeof(Int32[]), typeof(Int32[]) };

      // Slot 72 is DUT_Get_Custom_Cal_Antenna in FunctionIndex, placed after the Bluetooth slots
      // 64 to 71.
      mFunctionInfo[72].Name = "DUT_Get_Custom_Cal_Antenna";
      mFunctionInfo[72].RetType = typeof(bool);
      mFunctionInfo[72].Param_Types = new Type[] { typeof(UInt64[])};

      mFunctionInfo[48].Name = "DUT_Custom_Cal_Result";
      mFunctionInfo[48].RetType = typeof(bool);
      mFunctionInfo[48].Param_Types = new Type[] { typeof(Single) };

      mFunctionInfo[49].Name = "DUT_Set_NGuardInterval";
      mFunctionInfo[49].RetType = typeof(bool);
      mFunctionInfo[49].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[50].Name = "DUT_Set_NPPDUFormat";
      mFunctionInfo[50].RetType = typeof(bool);
      mFunctionInfo[50].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[51].Name = "DUT_Set_NPPDUType";
      mFunctionInfo[51].RetType = typeof(bool);
      mFunctionInfo[51].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[52].Name = "DUT_Set_NSecondaryChannel";
      mFunctionInfo[52].RetType = typeof(bool);
      mFunctionInfo[52].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[53].Name = "DUT_Set_NMCSIndex";
      mFunctionInfo[53].RetType = typeof(bool);
      mFunctionInfo[53].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[56].Name = "DUT_Get_GenCfg_Param";
      mFunctionInfo[56].RetType = typeof(bool);
      mFunctionInfo[56].Param_Types = new Type[] { typeof(Int64[]) };

      mFunctionInfo[57].Name = "DUT_Set_Packet_Count";
      mFunctionInfo[57].RetType = typeof(bool);
      mFunctionInfo[57].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[58].Name = "DUT_Set_Packet_Interval";
      mFunctionInfo[58].RetType = typeof(bool);
      mFunctionInfo[58].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[59].Name = "DUT_Set_Tx_MAC_Filter";
      mFunctionInfo[59].RetType = typeof(bool);
      mFunctionInfo[59].Param_Types = new Type[] { typeof(byte[]) };

      mFunctionInfo[60].Name = "DUT_Set_NRx_MAC_Filter";
      mFunctionInfo[60].RetType = typeof(bool);
      mFunctionInfo[60].Param_Types = new Type[] { typeof(byte[]) };

      mFunctionInfo[61].Name = "DUT_Set_Tx_Antenna";
      mFunctionInfo[61].RetType = typeof(bool);
      mFunctionInfo[61].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[62].Name = "DUT_Set_Rx_Antenna";
      mFunctionInfo[62].RetType = typeof(bool);
      mFunctionInfo[62].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[63].Name = "DUT_Get_Antenna_Config";
      mFunctionInfo[63].RetType = typeof(bool);
      mFunctionInfo[63].Param_Types = new Type[] { typeof(Int64[]) };

      mFunctionInfo[73].Name = "DUT_Set_Tx_Test_Type";
      mFunctionInfo[73].RetType = typeof(bool);
      mFunctionInfo[73].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[74].Name = "DUT_Set_Rx_Test_Type";
      mFunctionInfo[74].RetType = typeof(bool);
      mFunctionInfo[74].Param_Types = new Type[] { typeof(Int32) };

      mFunctionInfo[64].Name = "DUT_BT_Support_Info";
      mFunctionInfo[64].RetType = typeof(bool);
      mFunctionInfo[64].Param_Types = new Type[] { typeof(UInt64[]) };

      mFunctionInfo[65].Name = "DUT_BT_Open";
      mFunctionInfo[65].RetType = typeof(bool);
      mFunctionInfo[65].Param_Types = new Type[] { };

      mFunctionInfo[66].Name = "DUT_BT_Close";
      mFunctionInfo[66].RetType = typeof(bool);
      mFunctionInfo[66].Param_Types = new Type[] { };

      mFunctionInfo[67].Name = "DUT_BT_Cal_Start";
      mFunctionInfo[67].RetType = typeof(bool);
      mFunctionInfo[67].Param_Types = new Type[] { };

      mFunctionInfo[68].Name = "DUT_BT_Cal_Stop";
      mFunctionInfo[68].RetType = typeof(bool);
      mFunctionInfo[68].Param_Types = new Type[] { };

      mFunctionInfo[69].Name = "DUT_BT_Get_Custom_Cal_Status";
      mFunctionInfo[69].RetType = typeof(bool);
      mFunctionInfo[69].Param_Types = new Type[] { typeof(Int32[]), typeof(byte[]) };

      mFunctionInfo[70].Name = "DUT_BT_Get_Custom_Cal_Config";
      mFunctionInfo[70].RetType = typeof(bool);
      mFunctionInfo[70].Param_Types = new Type[] { typeof(UInt64[]), typeof(Int32[]), typeof(UInt64[]), typeof(Single[]) };

      mFunctionInfo[71].Name = "DUT_BT_Custom_Cal_Result";
      mFunctionInfo[71].RetType = typeof(bool);
      mFunctionInfo[71].Param_Types = new Type[] { typeof(Single) };

      //Copy the extra FunctionInfo items into the FunctionInfo array
      if (extendedFunctionInfo != null)
      {
        // Each extended entry grows the array by one element and goes at the end, so the entries
        // keep their input order starting at index 75.
        foreach (FunctionInfo functionInfo in extendedFunctionInfo)
        {
          Array.Resize(ref mFunctionInfo, mFunctionInfo.Length + 1);
          mFunctionInfo[mFunctionInfo.Length - 1] = functionInfo;
        }
      }

      //Configure the DLL interface
      if (Configure() == false)
      {
        // Configure reports failure only through its return value, so this exception is the only
        // signal a caller gets that the stubs were not built.
        throw new Exception("An error occurred while initialising the DUT control interface"); //This should never happen...
      }
    }

    /// <summary>
    /// Emits one P/Invoke global method per table entry into a run-only dynamic assembly. Any entry
    /// with a null name or type, or a duplicate export name, makes a builder call throw, and the
    /// whole method then returns false.
    /// </summary>
    private bool Configure() //This only needs to be run once at start up
    {
      try
      {
        System.Reflection.AssemblyName assemblyName = new System.Reflection.AssemblyName();
        assemblyName.Name = "tempDll";
        // With Run access the assembly exists only in memory. CallDLLEx later finds it by the name
        // "tempDll", not through a stored reference.
        System.Reflection.Emit.AssemblyBuilder assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(assemblyName, System.Reflection.Emit.AssemblyBuilderAccess.Run);
        System.Reflection.Emit.ModuleBuilder moduleBuilder = assemblyBuilder.DefineDynamicModule("tempModule");
        for (int i = 0; i <= mFunctionInfo.Length - 1; i++)
        {
          // The stubs use StdCall and ANSI strings. The native library is loaded, and each export
          // resolved, only when a stub is first invoked, so a missing export surfaces at call
          // time.
          System.Reflection.Emit.MethodBuilder methodBuilder = moduleBuilder.DefinePInvokeMethod(mFunctionInfo[i].Name, mDLLFilePath, System.Reflection.MethodAttributes.Public | System.Reflection.MethodAttributes.Static | System.Reflection.MethodAttributes.PinvokeImpl | System.Reflection.MethodAttributes.FamANDAssem | System.Reflection.MethodAttributes.Family, System.Reflection.CallingConventions.Standard, mFunctionInfo[i].RetType, mFunctionInfo[i].Param_Types, System.Runtime.InteropServices.CallingConvention.StdCall, System.Runtime.InteropServices.CharSet.Ansi);
          // PreserveSig keeps the native return value as the result rather than turning an error
          // code into an exception.
          methodBuilder.SetImplementationFlags(System.Reflection.MethodImplAttributes.PreserveSig);
        }
        // The global methods cannot be found with GetMethod until this call finishes them.
        moduleBuilder.CreateGlobalFunctions();
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// Treats a file as managed if Assembly.LoadFrom succeeds. A native DLL, or a missing file,
    /// makes LoadFrom throw, and the file then counts as unmanaged. A successful check also loads
    /// the assembly into the domain.
    /// </summary>
    private bool IsManaged(string filePath)
    {
      try
      {
        var assembly = System.Reflection.Assembly.LoadFrom(filePath);
        return true;
      }
      catch (Exception ex)
      {
        return false;
      }
    }

    /// <summary>
    /// Turns the library's received-packet count into a packet error rate in percent, with one
    /// decimal place. Both ref outputs may have been written even when the result is false.
    /// </summary>
    public bool CalculatePER(int numPacketsSent, ref int numAcks, ref float PER)
    {
      // A one-element array that the native call fills with the count.
      object[] paramVals = new object[] { new int[1] };
      if (CallDLL(FunctionIndex.DUT_Get_Pkt_Count, ref paramVals))
      {
        try
        {
          numAcks = ((int[])paramVals[0])[0];
          // Capping the count at the number sent keeps the rate from going negative.
          if (numAcks > numPacketsSent)
          {
            numAcks = numPacketsSent;
          }
          // For example, 1000 sent and 987 received gives (1 - 0.987) * 100 = 1.3. With 0 sent and
          // 0 received the division gives NaN, which the range check below rejects.
          PER = (float)((1 - (double)numAcks / numPacketsSent) * 100);
          PER = (float)Math.Round(PER, 1);
        }
        catch (Exception ex)
        {
          return false;
        }
        // Rejects NaN and any rate outside 0 to 100. A negative count, for instance -1 of 100,
        // gives 101 and returns false.
        if (!float.IsNaN(PER) && PER >= 0 && PER <= 100)
        {
          return true;
        }
      }
      return false;
    }

    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public virtual bool CallDLL(FunctionIndex functionIndex, ref object[] paramVals, bool showWarnings)
    {
      // Narrows the boxed result of CallDLLEx to bool.
      return System.Convert.ToBoolean(CallDLLEx(functionIndex, ref paramVals, showWarnings));
    }

    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public object CallDLLEx(FunctionIndex functionIndex, ref object[] paramVals, bool showWarnings)
    {
      // Because the stub assembly is found by name, the first assembly whose name contains
      // "tempDll" supplies the methods. This matches the one-instance rule in the notes.
      try
      {
        var assemblies = System.Threading.Thread.GetDomain().GetAssemblies();
        foreach (var assembly in assemblies)
        {
          if (assembly.FullName.Contains("tempDll"))
          {
            var modules = assembly.GetModules();
            foreach (var module in modules)
            {
              if (module.ScopeName.Contains("tempModule"))
              {
                // If the name is not found, methodInfo is null and Invoke throws. That exception
                // is handled by the catch below, like any other failure.
                var methodInfo = module.GetMethod(mFunctionInfo[(int)functionIndex].Name);
                // Arrays in paramVals are passed to the native code, which writes into them.
                // Callers read their buffers back from paramVals after the call returns.
                return System.Convert.ToBoolean(methodInfo.Invoke(null, paramVals));
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // With warnings on, the failure is rethrown carrying the outer message and any inner
        // message. For a failed export call, the inner message comes from the
        // TargetInvocationException that Invoke raised. With warnings off, the method falls
        // through and returns false.
        if (showWarnings)
        {
          string str = ex.Message + "\r\n";
          if (ex.InnerException != null)
          {
            str += ex.InnerException.Message;
          }
          throw new Exception(str);
        }
      }
      // Also reached when no matching assembly or module is found.
      return false;
    }

    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public virtual bool CallDLL(FunctionIndex functionIndex, ref object[] paramVals)
    {
      // Uses showWarnings = true, so callers of this overload get exceptions rather than false
      // when the native call cannot be made.
      return CallDLL(functionIndex, ref paramVals, true);
    }

    public bool Close()
    {
      // A null parameter array suits exports that take no arguments.
      object[] paramVals = null;
      return this.CallDLL(FunctionIndex.DUT_Close, ref paramVals);
    }

    /// <summary>
    /// Only unloads the native module. Close must be called separately to send DUT_Close.
    /// </summary>
    public void Dispose()
    {
      if (!IsManaged(mDLLFilePath))
      {
        IntPtr hModule = new IntPtr();
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(mDLLFilePath);
        string DLLName = fileInfo.Name;
        // The handle is looked up by file name only, so it finds whichever loaded module has that
        // name.
        if (GetModuleHandleExA(0, ref DLLName, ref hModule))
        {
          // FreeLibrary is evaluated before the counter check, so it runs up to 101 times, with up
          // to 100 sleeps of 100 ms (about 10 s). The loop ends once FreeLibrary fails, after the
          // module has been freed.
          for (int i = 100; FreeLibrary(hModule) && i > 0; i--)
          {
            System.Threading.Thread.Sleep(100);
          }
        }
      }
    }

    public bool GetControlSettingsFilePath(ref string filePath)
    {
      System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
      // A 201-byte buffer for the returned path. The false flag picks the read direction of the
      // same export that SetControlSettingsFilePath calls with true.
      object[] paramVals = new object[] { new byte[201], false };
      // Warnings are off, so a library without this export gives false instead of throwing.
      if (CallDLL(FunctionIndex.DUT_Settings_File_Path, ref paramVals, false))
      {
        try
        {
          byte[] bytes = (byte[])paramVals[0];
          // TrimArray cuts the buffer at the first zero byte, so only the bytes before the
          // terminator are decoded.
          filePath = encoding.GetString(TrimArray(ref bytes));
          return true;
        }
        catch (Exception ex)
        {
          return false;
        }
      }
      return false;
    }

    public bool GetGenCfgParam(ref long param)
    {
      // A one-element Int64 buffer. The value is read back even if the call reported false, so
      // param then holds whatever the buffer contains (0 unless written).
      object[] paramVals = new object[] { new Int64[] { 0 } };
      bool result = CallDLL(FunctionIndex.DUT_Get_GenCfg_Param, ref paramVals);

      try
      {
        param = ((Int64[])paramVals[0])[0];
      }
      catch (Exception ex)
      {
        result = false;
      }
      return result;
    }

    public bool GetAntennaConfig(ref AntennaConfig antennaConfig)
    {
      object[] paramVals = new object[] { new Int64[] { 0 } };
      bool result = CallDLL(FunctionIndex.DUT_Get_Antenna_Config, ref paramVals);

      try
      {
        Int64 tempConfig;
        tempConfig = ((Int64[])paramVals[0])[0];
        // A checked cast: a value outside the Int32 range throws OverflowException and turns the
        // result into false. Values that fit are not validated against the enum members.
        antennaConfig = (AntennaConfig)checked((int)tempConfig);
      }
      catch (Exception ex)
      {
        result = false;
      }
      return result;
    }

    public bool GetDLLInfo(ref IDUT_Ctrl_Info DLLInfo)
    {
      System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
      // Fixed buffers of 31, 11 and 11 bytes for description, part number and version. Each is
      // decoded up to its first zero byte.
      object[] paramVals = new object[] { new byte[31], new byte[11], new byte[11] };
      if (CallDLL(FunctionIndex.DLL_Info, ref paramVals, false))
      {
        try
        {
          byte[] bytes = (byte[])paramVals[0];
          DLLInfo.Description = encoding.GetString(TrimArray(ref bytes));
          bytes = (byte[])paramVals[1];
          DLLInfo.PartNumber = encoding.GetString(TrimArray(ref bytes));
          bytes = (byte[])paramVals[2];
          DLLInfo.VersionNumber = encoding.GetString(TrimArray(ref bytes));
          return true;
        }
        catch (Exception ex)
        {
          return false;
        }
      }
      return false;
    }

    #region This deals with the lease times of the DLL

    /// <summary>
    /// On a new lease, sets 30-minute initial, sponsorship and renew-on-call times. The object
    /// registers itself as a sponsor on every call, not just for a new lease.
    /// </summary>
    public override object InitializeLifetimeService()
    {
      System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();

      if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
      {
        lease.InitialLeaseTime = TimeSpan.FromMinutes(30);
        lease.SponsorshipTimeout = TimeSpan.FromMinutes(30);
        lease.RenewOnCallTime = TimeSpan.FromMinutes(30);
      }
      lease.Register(this, TimeSpan.FromMinutes(30));
      return lease;
    }

    public bool Open()
    {
      object[] paramVals = null;
      return this.CallDLL(FunctionIndex.DUT_Open, ref paramVals);
    }

    public TimeSpan Renewal(System.Runtime.Remoting.Lifetime.ILease lease)
    {
      // Each time the lease asks its sponsor, it is extended by two hours, so the object stays
      // alive for as long as this sponsor can be reached.
      return TimeSpan.FromHours(2);
    }

    public bool StartRx()
    {
      object[] paramVals = null;
      return this.CallDLL(FunctionIndex.DUT_Start_Rx, ref paramVals);
    }

    public bool StopRx()
    {
      object[] paramVals = null;
      return this.CallDLL(FunctionIndex.DUT_Stop_Rx, ref paramVals);
    }
    #endregion

    public bool SetControlSettingsFilePath(string filePath)
    {
      System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
      // A terminating zero is added so the library can find the string's end in the buffer.
      // Non-ASCII characters become '?'.
      object[] paramVals = new object[] { encoding.GetBytes(filePath + "\0"), true };
      return CallDLL(FunctionIndex.DUT_Settings_File_Path, ref paramVals);
    }

    public void SetDLLTestMode(bool mode)
    {
      // The call's result is ignored, and with warnings on, a failure throws instead.
      object[] paramVals = new object[] { mode };
      CallDLL(FunctionIndex.DLL_Test_Mode, ref paramVals);
    }

    public bool StartTx()
    {
      object[] paramVals = null;
      return this.CallDLL(FunctionIndex.DUT_Start_Tx, ref paramVals);
    }

    public bool StopTx()
    {
      object[] paramVals = null;
      return this.CallDLL(FunctionIndex.DUT_Stop_Tx, ref paramVals);
    }

    /// <summary>
    /// Shrinks the array to the bytes before its first zero. Because the array is passed by ref,
    /// the caller's variable is replaced too. For example, a 5-byte buffer with a zero at index 2
    /// becomes 2 bytes. With no zero byte, or an empty array, the array is returned unchanged.
    /// </summary>
    public static byte[] TrimArray(ref byte[] array)
    {
      for (int i = 0; i <= array.Length - 1; i++)
      {
        if (array[i] == 0)
        {
          Array.Resize(ref array, i);
          break;
        }
      }
      return array;
    }
  }
}
