using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Rendalor.SELNOVAN.CombiTest.PlugIn.Common;

namespace MT8852BPlugIn.Example
{
    /// <summary>
    /// One item of a test plan: its dotted capability path and the task factory the host made for it.
    /// </summary>
    [Serializable]
    public class PlanNode
    {
        public string Path;
        public TaskFactory Factory;
        /// <summary>The item's configuration, as SetDefault and ShowConfig hand it to the host.</summary>
        public object Config;
    }

    /// <summary>
    /// The host's test plan: the items in plan order, parents before children. It is kept in a file as
    /// a binary-serialized object graph of the plug-in's [Serializable] types, as the host keeps it.
    /// </summary>
    [Serializable]
    public class Plan
    {
        public List<PlanNode> Nodes = new List<PlanNode>();

        public PlanNode Find(string path)
        {
            return Nodes.FirstOrDefault(n => n.Path == path);
        }

        public IEnumerable<PlanNode> Children(PlanNode parent)
        {
            return Nodes.Where(n => n.Path.StartsWith(parent.Path + ".") &&
                                    n.Path.IndexOf('.', parent.Path.Length + 1) < 0);
        }

        /// <summary>
        /// Adds the item at <paramref name="path"/>, and first each missing parent. A new item is made
        /// with its factory's constructor (path, instrument, selected factory), the parent item being
        /// the selected one.
        /// </summary>
        public PlanNode Add(PlugInEntry entry, string path)
        {
            PlanNode node = Find(path);
            if (node != null)
                return node;

            string[] names = path.Split('.');
            if (names[0] != entry.Name)
                throw new ArgumentException("A path starts with " + entry.Name + ": " + path);
            Capability capability = entry;
            for (int i = 1; i < names.Length; i++)
            {
                if (!capability.Capabilities.TryGetValue(names[i], out capability))
                    throw new ArgumentException("No such capability: " + path);
            }

            TaskFactory selected = null;
            int dot = path.LastIndexOf('.');
            if (dot > 0)
                selected = Add(entry, path.Substring(0, dot)).Factory;

            node = new PlanNode
            {
                Path = path,
                Factory = (TaskFactory)Activator.CreateInstance(capability.TaskFactoryType, path, (Instrument)entry, selected)
            };
            if (node.Factory.CanConfigure)
                node.Config = node.Factory.CreateConfigureObject().SetDefault();
            node.Factory.Enable = capability.EnabledDefault;
            Nodes.Add(node);
            // Items whose children are created automatically bring all of them into the plan.
            if (capability.AutoCreateChildren)
                foreach (string child in capability.Capabilities.Keys)
                    Add(entry, path + "." + child);
            return node;
        }

        public void Save(string file)
        {
            using (FileStream stream = File.Create(file))
                new BinaryFormatter().Serialize(stream, this);
        }

        public static Plan Load(string file)
        {
            if (!File.Exists(file))
                return new Plan();
            using (FileStream stream = File.OpenRead(file))
                return (Plan)new BinaryFormatter().Deserialize(stream);
        }
    }
}
