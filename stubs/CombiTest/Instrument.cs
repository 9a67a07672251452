// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Rendalor.SELNOVAN.CombiTest.PlugIn.Common
{
    /// <summary>
    /// The root capability of an instrument plug-in.
    /// </summary>
    [Serializable]
    public abstract class Instrument : Capability
    {
        [NonSerialized]
        private ContextMenu contextMenu;

        /// <summary>Creates the instrument node with its shortcut menu.</summary>
        protected Instrument(string name, Type taskFactoryType, ContextMenu menu)
            : base(name, taskFactoryType)
        {
            this.contextMenu = menu;
        }

        /// <summary>The instrument's part number.</summary>
        public string PartNumber { get; set; }

        /// <summary>A description of the instrument plug-in.</summary>
        public string Information { get; set; }

        /// <summary>The name of the plug-in's help file.</summary>
        public string HelpFileName { get; set; }

        /// <summary>The shortcut menu the host shows on the instrument node.</summary>
        public ContextMenu ContextMenu
        {
            get { return this.contextMenu; }
        }

        /// <summary>The types the host creates or serializes for this plug-in.</summary>
        public virtual Collection<Type> ObjectTypes()
        {
            return new Collection<Type>();
        }
    }
}
