// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
namespace Rendalor.SELNOVAN.CombiTest.ReportExport
{
    /// <summary>Identifies the host's CSV exporter (used as typeof(CSVReportExporter)).</summary>
    public class CSVReportExporter
    {
    }

    /// <summary>How the host writes an export.</summary>
    public enum ExportMethod
    {
        File
    }
}
