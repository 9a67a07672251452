/*
 * Tree of CSV report export settings, where each node has an enabled flag, a units string and a
 * childless flag, and holds its named child nodes in a dictionary.
 */
namespace MT8852BPlugIn.Script
{
    using System.Collections.Generic;

    public interface IScriptCSVReportExportSettings
    {
        Dictionary<string, IScriptCSVReportExportSettings> Children
        {
            get;
        }

        bool Enabled
        {
            get;
        }

        string Units
        {
            get;
        }

        bool IsChildless
        {
            get;
        }

        /// <summary>
        /// The four AddChild overloads differ only in whether units and childless are given; the
        /// implementation fills missing ones with empty units and false.
        /// </summary>
        void AddChild(string settingName, bool settingEnabled);

        void AddChild(string settingName, bool settingEnabled, string settingUnits);

        void AddChild(string settingName, bool settingEnabled, bool settingChildless);

        void AddChild(string settingName, bool settingEnabled, string settingUnits, bool settingChildless);

        void RemoveChild(string settingName);
    }
}
