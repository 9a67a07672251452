/*
 * Settings tree node that fixes its enabled flag, units and childless flag at construction and
 * owns a dictionary of children keyed by setting name. Every constructor and AddChild overload
 * chains to one full form, with defaults of enabled true, empty units and childless false. A child
 * is added only when its name is new, so a duplicate keeps the first child unchanged, and removing
 * a missing name does nothing.
 */
namespace MT8852BPlugIn.Script
{
    using System.Collections.Generic;

    public class ScriptCSVReportExportSettings : IScriptCSVReportExportSettings
    {
        private Dictionary<string, IScriptCSVReportExportSettings> settings;
        private bool settingsEnabled;
        private string settingsUnits;
        private bool settingsChildless;
                
        /// <summary>
        /// The parameterless node is enabled, has empty units and is not childless.
        /// </summary>
        public ScriptCSVReportExportSettings() : this(true, string.Empty)
        {
        }

        public ScriptCSVReportExportSettings(bool enabled) : this(enabled, string.Empty)
        {
        }

        public ScriptCSVReportExportSettings(bool enabled, string units) : this(enabled, units, false)
        {
        }

        public ScriptCSVReportExportSettings(bool enabled, bool childless) : this(enabled, string.Empty, childless)
        {
        }

        /// <summary>
        /// Always creates an empty child dictionary, so Children is non-null after construction.
        /// </summary>
        public ScriptCSVReportExportSettings(bool enabled, string units, bool childless)
        {
            this.settings = new Dictionary<string, IScriptCSVReportExportSettings>();
            this.settingsEnabled = enabled;
            this.settingsUnits = units;
            this.settingsChildless = childless;
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers can change children without
        /// going through AddChild or RemoveChild.
        /// </summary>
        public Dictionary<string, IScriptCSVReportExportSettings> Children
        {
            get
            {
                return this.settings;
            }
        }

        public bool Enabled
        {
            get
            {
                return this.settingsEnabled;
            }
        }

        public string Units
        {
            get
            {
                return this.settingsUnits;
            }
        }

        public bool IsChildless
        {
            get
            {
                return this.settingsChildless;
            }
        }

        public void AddChild(string settingName, bool settingEnabled)
        {
            this.AddChild(settingName, settingEnabled, string.Empty);
        }

        public void AddChild(string settingName, bool settingEnabled, string settingUnits)
        {
            this.AddChild(settingName, settingEnabled, settingUnits, false);
        }

        public void AddChild(string settingName, bool settingEnabled, bool settingChildless)
        {
            this.AddChild(settingName, settingEnabled, string.Empty, settingChildless);
        }

        /// <summary>
        /// Recreates the dictionary if the field is null, so adding never fails on a missing
        /// dictionary.
        /// </summary>
        public void AddChild(string settingName, bool settingEnabled, string settingUnits, bool settingChildless)
        {
            if (this.settings == null)
            {
                this.settings = new Dictionary<string, IScriptCSVReportExportSettings>();
            }

            // A duplicate name is ignored instead of throwing as Dictionary.Add would, so the
            // first settings given for a name stay in place.
            if (!this.settings.ContainsKey(settingName))
            {
                this.settings.Add(settingName, new ScriptCSVReportExportSettings(settingEnabled, settingUnits, settingChildless));
            }
        }

        public void RemoveChild(string settingName)
        {
            if ((this.settings != null) && this.settings.ContainsKey(settingName))
            {
                this.settings.Remove(settingName);
            }
        }
    }
}
