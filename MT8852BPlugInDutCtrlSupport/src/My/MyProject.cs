using System.CodeDom.Compiler;
using System.Diagnostics;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

using System.Diagnostics.CodeAnalysis;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MT8852BPlugIn.DutCtrl.Support.My
{
    [StandardModule]
    [HideModuleName]
    [DebuggerNonUserCode]
    internal sealed class MySettingsProperty
    {
        [HelpKeyword("My.Settings")]
        internal static MySettings Settings
        {
            [DebuggerNonUserCode]
            get
            {
                return MySettings.Default;
            }
        }
    }
}

namespace MT8852BPlugIn.DutCtrl.Support.My.Resources
{
    /// <summary>
    /// Strongly-typed and parameterized string resources.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    [HideModuleName]
    [StandardModule]
    internal sealed class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [DebuggerNonUserCode]
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    var temp = new ResourceManager("MT8852BPlugIn.DutCtrl.Support.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [DebuggerNonUserCode]
            get
            {
                return resourceCulture;
            }
            [DebuggerNonUserCode]
            set
            {
                resourceCulture = value;
            }
        }
    }
}

namespace MT8852BPlugIn.DutCtrl.Support.My
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class MySettings : System.Configuration.ApplicationSettingsBase
    {

        private static MySettings defaultInstance = (MySettings)(SettingsBase.Synchronized(new MySettings()));

        public MySettings()
        {
        }

        public static MySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
