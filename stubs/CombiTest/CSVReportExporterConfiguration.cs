// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
namespace Rendalor.SELNOVAN.CombiTest.PlugIn
{
    /// <summary>The characters the CSV exporter separates fields and list items with.</summary>
    public enum CSVReportExporterDelimiterListSeparator
    {
        Comma,
        Colon,
        Semicolon,
        Tab
    }

    /// <summary>The line ending the CSV exporter writes.</summary>
    public enum CSVReportExporterNewLine
    {
        LineFeed,
        CarriageReturn,
        CarriageReturnLineFeed
    }

    /// <summary>
    /// The CSV exporter's configuration, passed to IExport as exportConfiguration. It starts with a comma
    /// between fields and a semicolon inside them, the plug-in's own defaults: the two must differ.
    /// </summary>
    public class CSVReportExporterConfiguration
    {
        public CSVReportExporterDelimiterListSeparator Delimiter { get; set; } = CSVReportExporterDelimiterListSeparator.Comma;
        public CSVReportExporterDelimiterListSeparator ListSeparator { get; set; } = CSVReportExporterDelimiterListSeparator.Semicolon;
        public CSVReportExporterNewLine NewLine { get; set; }
    }
}
