/*
 * Data holder whose DLL_Info carries the control DLL's details.
 */
namespace Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl
{
    public interface IDUTData
    {
        IDUT_Ctrl_Info DLL_Info {get;set;}
    }
}
