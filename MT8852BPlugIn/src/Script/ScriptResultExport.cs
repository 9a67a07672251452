/*
 * Exposes script results to the host's CSV report export through IExport. The host asks for
 * formats, then settings, then a header and finally the report body. ExportReportHeader stores the
 * chosen script settings and indexing header in the settings' UserData, and ExportReport reads
 * them back from there, so the header call must come first on the same settings object. Each step
 * builds its own ScriptCSVReportGenerator.
 */
using Rendalor.SELNOVAN.CombiTest.PlugIn;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Interfaces;
using Rendalor.SELNOVAN.CombiTest.ReportExport;
using System;
using MT8852BPlugIn.UIControls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace MT8852BPlugIn.Script
{
    [Serializable]
    public class ScriptResultExport : IExport
    {
        private ScriptResult results = null;
        private Collection<ScriptResult> resultsCollection = null;

        private Collection<Type> supportedExportFormats = null;

        private string keyCSVReportExportSettings = "csvreportexportsettings";
        private string keyCSVIndexingHeader = "csvindexingheader";

        /// <summary>
        /// When result is not a Collection&lt;object&gt;, the as cast gives null and the foreach
        /// throws, so the catch path keeps it as a single ScriptResult. A collection instead fills
        /// resultsCollection and leaves results null, and any item that is not a ScriptResult is
        /// added as null.
        /// </summary>
        public ScriptResultExport(object result)
        {
            try
            {
                Collection<object> tempCollection = result as Collection<object>;
                resultsCollection = new Collection<ScriptResult>();
                foreach (object obj in tempCollection)
                {
                    resultsCollection.Add(obj as ScriptResult);
                }
            }
            catch
            { 
                try
                {
                    results = result as ScriptResult;
                }
                catch
                {
                }
            }
        }

        #region IExport Members

        public Collection<Type> ExportFormats
        {
            // A new list holding only the CSV exporter type is built on every read.
            get
            {
                supportedExportFormats = new Collection<Type>();
                supportedExportFormats.Add(typeof(CSVReportExporter));
                return supportedExportFormats;
            }
        }

        /// <summary>
        /// Returns null for any other exporter type or when the generator cannot configure its
        /// settings; otherwise the control is titled with the script number, for example "Bluetooth
        /// Script 2".
        /// </summary>
        public IExportSettings ExportSettings(bool failuresOnly, Type exporterType)
        {
            if (exporterType == typeof(CSVReportExporter))
            {
                ScriptCSVReportGenerator csvScriptExport;
                csvScriptExport = new ScriptCSVReportGenerator(resultsCollection, failuresOnly);
                if (csvScriptExport.ConfigureExportSettings())
                {
                    return new ReportExportSettingsControl(String.Format("Bluetooth Script {0}", csvScriptExport.ScriptNumber), csvScriptExport.ExportSettings);
                }
            }

            return null;
        }

        public object ExportReportHeader(IExportSettings exportSettings,
            String outputFolderPath,
            bool failuresOnly,
            Type exporterType,
            ExportMethod exportMethod,
            object exportConfiguration)
        {

            if (exporterType == typeof(CSVReportExporter))
            {

                // These casts are not guarded, so settings or configuration objects of another
                // type throw InvalidCastException out of this method.
                ReportExportSettingsControl reportExportSettings = (ReportExportSettingsControl)exportSettings;
                CSVReportExporterConfiguration config = (CSVReportExporterConfiguration)exportConfiguration;
                Dictionary<string, IScriptCSVReportExportSettings> scriptExportSettings = (Dictionary<string, IScriptCSVReportExportSettings>)reportExportSettings.Settings;
                ScriptCSVReportGenerator csvExport = new ScriptCSVReportGenerator(resultsCollection, failuresOnly, scriptExportSettings, config);
                if (csvExport.ConfigureHeader())
                {
                    StringBuilder indexingHeader = csvExport.IndexingHeader;
                    StringBuilder outputHeader = csvExport.OutputHeader;
                    // These two keys are the only link to ExportReport, which looks the values up
                    // by the same strings.
                    Dictionary<string, object> userData = new Dictionary<string, object>();
                    userData.Add(keyCSVReportExportSettings, scriptExportSettings);
                    userData.Add(keyCSVIndexingHeader, indexingHeader);
                    exportSettings.UserData = userData;
                    return outputHeader.ToString();
                }
            }

            return null;
        }

        public object ExportReport(IExportSettings exportSettings,
            String outputFolderPath,
            bool failuresOnly,
            Type exporterType,
            ExportMethod exportMethod,
            object exportConfiguration)
        {
            
            if (exporterType == typeof(CSVReportExporter))
            {
                CSVReportExporterConfiguration config = (CSVReportExporterConfiguration)exportConfiguration;
                Dictionary<string, IScriptCSVReportExportSettings> scriptExportSettings = null;
                StringBuilder indexingHeader = null;
                // Missing UserData, a missing key, a wrong type or a generator failure all end in
                // a null return, since every exception inside the try is swallowed.
                if (exportSettings.UserData != null)
                {
                    try
                    {
                        Dictionary<string, object> userData = (Dictionary<string, object>)exportSettings.UserData;
                        scriptExportSettings = (Dictionary<string, IScriptCSVReportExportSettings>)userData[keyCSVReportExportSettings];
                        indexingHeader = (StringBuilder)userData[keyCSVIndexingHeader];
                        // The generator is built from results, the single ScriptResult set by the
                        // constructor, not from resultsCollection.
                        ScriptCSVReportGenerator csvExport = new ScriptCSVReportGenerator(results, failuresOnly, scriptExportSettings, indexingHeader, config);
                        if (csvExport.ConfigureOutput())
                        {
                            StringBuilder output = csvExport.Output;
                            return output.ToString();
                        }
                    }
                    catch
                    { }
                }
            }
            
            return null;
        }

        #endregion
    }
}
