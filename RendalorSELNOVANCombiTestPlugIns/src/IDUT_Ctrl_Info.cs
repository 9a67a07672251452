/*
 * Describes a control DLL: validity, description, version and part numbers, and its file and
 * settings paths.
 */
namespace Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl
{
    public interface IDUT_Ctrl_Info
    {
        bool IsValid { get; set; }
        string Description { get; set; }
        string VersionNumber { get; set; }
        string PartNumber { get; set; }
        string ControlFilePath { get; set; }
        string SettingsPath { get; set; }
    }
}
