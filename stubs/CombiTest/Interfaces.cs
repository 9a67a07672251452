// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Rendalor.SELNOVAN.CombiTest.Diagnostics;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;
using Rendalor.SELNOVAN.CombiTest.ReportExport;
using Rendalor.SELNOVAN.CombiTest.Task;

namespace Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces
{
    /// <summary>Formats of the report returned by IResult.GenerateReport.</summary>
    public enum ReportFormat
    {
        Xml,
        Csv,
        CM8800_LEGACY,
        REPORTFORMAT_COMBITEST_LAST_RESULTS
    }

    /// <summary>Settings of one run, set by the host.</summary>
    [Serializable]
    public class RunSettings
    {
        /// <summary>Whether the run stops at the first failed EUT.</summary>
        public bool AbortOnFailure { get; set; }
    }

    /// <summary>Configuration of a plan item.</summary>
    public interface IConfigure
    {
        bool SetConfig(object config);
        object SetConfigRef(object config, int configRef);
        object SetDefault();
        object ShowConfig(object config);
        bool Enable { get; set; }
    }

    /// <summary>Set-up before and tidy-up after a run.</summary>
    public interface IInitialize
    {
        bool Initialize(RunSettings settings);
        bool AlwaysInitialize { get; }
        bool Finalize();
    }

    /// <summary>Execution of a plan item.</summary>
    public interface IExecute
    {
        bool Execute(int referenceId);
        void Abort();
        void CleanUp();
        bool Pause();
        bool Resume();
        void StopRequest();
    }

    /// <summary>Progress reporting while a plan item executes.</summary>
    public interface IProgress
    {
        int Progress { get; }
        string ProgressMessage { get; }
        StatusType Status { get; }
        event EventHandler ProgressUpdated;
        event EventHandler ProgressMessageUpdated;
        event EventHandler ExecutionStatusUpdated;
    }

    /// <summary>Diagnostics messages reported to the host.</summary>
    public interface IDiagnostics
    {
        DiagnosticsMessage LastMessage { get; }
        DiagnosticsMessage LastLogMessage { get; }
        event EventHandler MessageUpdated;
        event EventHandler LogMessageUpdated;
    }

    /// <summary>Validation of a plan item's configuration.</summary>
    public interface IValidate
    {
        bool Validate();
        string ValidationMessage { get; }
    }

    /// <summary>Preview of the execution plan before a run.</summary>
    public interface IPreview
    {
        void Preview(NodeTree<PreviewNode> plan);
    }

    /// <summary>The result of a plan item.</summary>
    public interface IResult
    {
        Collection<string> DeviceIds { get; }
        void DisplayResult();
        string GenerateReport(string reportFolderPath, bool failuresOnly);
        ReportFormat ReportFormat { get; }
        object Result { get; }
        string Title { get; }
    }

    /// <summary>The outcome of a plan item's result.</summary>
    public interface IResultData
    {
        ResultType Status { get; }
    }

    /// <summary>Export of results through a host exporter.</summary>
    public interface IExport
    {
        Collection<Type> ExportFormats { get; }
        IExportSettings ExportSettings(bool failuresOnly, Type exporterType);
        object ExportReportHeader(IExportSettings exportSettings, string outputFolderPath, bool failuresOnly,
            Type exporterType, ExportMethod exportMethod, object exportConfiguration);
        object ExportReport(IExportSettings exportSettings, string outputFolderPath, bool failuresOnly,
            Type exporterType, ExportMethod exportMethod, object exportConfiguration);
    }

    /// <summary>Settings of one export, shown to the user in a control.</summary>
    public interface IExportSettings
    {
        string Title { get; }
        UserControl UserControl { get; }
        object Settings { get; set; }
        object UserData { get; set; }
    }
}
