// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
using System;
using System.Collections.Generic;

namespace Rendalor.SELNOVAN.CombiTest.PlugIn.Common
{
    /// <summary>
    /// A node of the tree of items the user can add to a plan.
    /// </summary>
    [Serializable]
    public class Capability
    {
        private readonly string name;
        private readonly Type taskFactoryType;
        private readonly Dictionary<string, Capability> capabilities = new Dictionary<string, Capability>();

        /// <summary>Creates a capability that is not yet attached to a parent.</summary>
        public Capability(string name, Type taskFactoryType)
        {
            this.name = name;
            this.taskFactoryType = taskFactoryType;
        }

        /// <summary>Creates a capability and attaches it to <paramref name="parent"/>.</summary>
        public Capability(string name, Capability parent, Type taskFactoryType)
            : this(name, taskFactoryType)
        {
            parent.Add(this);
        }

        /// <summary>The name shown to the user; the key under its parent.</summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>The task factory the host creates for a plan item of this capability.</summary>
        public Type TaskFactoryType
        {
            get { return this.taskFactoryType; }
        }

        /// <summary>The child capabilities, keyed by name.</summary>
        public Dictionary<string, Capability> Capabilities
        {
            get { return this.capabilities; }
        }

        /// <summary>Attaches a child capability.</summary>
        public void Add(Capability child)
        {
            this.capabilities.Add(child.Name, child);
        }

        /// <summary>Only one instance of this item may be in a plan.</summary>
        public bool SingleInstanceOnly { get; set; }

        /// <summary>The item may not be added without its instrument above it.</summary>
        public bool DontAllowFloatingInstrument { get; set; }

        /// <summary>Whether a newly added item starts enabled.</summary>
        public bool EnabledDefault { get; set; } = true;

        /// <summary>Whether the user may select the item.</summary>
        public bool Selectable { get; set; } = true;

        /// <summary>Whether the item is locked against change by the user.</summary>
        public bool Locked { get; set; }

        /// <summary>Whether the children are created automatically with the item.</summary>
        public bool AutoCreateChildren { get; set; }
    }
}
