/*
 * Wraps a DUT control DLL through the inherited DUTControlInterface, whose CallDLL invokes DLL
 * functions by index; GetDUTSupportInfo asks the DLL for a support bit mask and decodes it into
 * flags.
 */
using System;

using Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl;
using MT8852BPlugIn.DutCtrl.Support;
using DUT_Ctrl = MT8852BPlugIn.DutCtrl.Support.DUT_Ctrl;

namespace MT8852BPlugIn.Calibration
{


    /// <summary>
    /// Class definition for DUT control DLL wrapper (modified)
    /// </summary>
    public class DUTInterface : Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl.DUTControlInterface
    {
        public DUTInterface(string dllFilePath)
            : this(dllFilePath, null)
        { }

        public DUTInterface(string dllFilePath, FunctionInfo[] extendedFunctionInfo)
            : base(dllFilePath, extendedFunctionInfo)
        { }

        /// <summary>
        /// The ref argument is always replaced with a new struct, so when the DLL call fails the
        /// caller sees default flags alongside the false result.
        /// </summary>
        public bool GetDUTSupportInfo(ref DUT_Ctrl.DUT_Ctrl_DLL_Support_Struct DUTSupportInfo)
        {
            ulong[] ulDUT_Support_Info = new ulong[1];
            object[] pParams ={ ulDUT_Support_Info };

            DUTSupportInfo = new DUT_Ctrl.DUT_Ctrl_DLL_Support_Struct();

            if (base.CallDLL((DUTControlInterface.FunctionIndex.DUT_CTRL_DLL_GET_SUPPORT_INFO), ref pParams, false))
            {
                try
                {
                    // Bit 0 gives Cal_Vendor_Specific and bit 1 gives Val_Eut_Control; a mask of 3
                    // sets both, while 2 sets only Val_Eut_Control.
                    DUTSupportInfo.Cal_Vendor_Specific = (ulDUT_Support_Info[0] & 0x00000001) != 0;
                    DUTSupportInfo.Val_Eut_Control = (ulDUT_Support_Info[0] & 0x00000002) != 0;

                    return true;
                }
                catch(Exception)
                {
                    return false;
                }
            }
            return false;
        }
    }
}
