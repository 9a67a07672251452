// Stand-in for the host program's (CombiTest) API: not the real host. Written from the plug-in's callers
// (shared/docs/host-api.md §2).
using System.Collections.Generic;

namespace Rendalor.SELNOVAN.CombiTest.PlugIn.Common
{
    /// <summary>
    /// A tree of items; the host builds one for the execution plan.
    /// </summary>
    public class NodeTree<T>
    {
        private readonly T item;
        private readonly List<NodeTree<T>> nodes = new List<NodeTree<T>>();

        public NodeTree(T item)
        {
            this.item = item;
        }

        /// <summary>The value held by this node.</summary>
        public T Item
        {
            get { return this.item; }
        }

        /// <summary>The child nodes, in plan order.</summary>
        public IEnumerable<NodeTree<T>> Nodes
        {
            get { return this.nodes; }
        }

        /// <summary>Adds a child node holding <paramref name="childItem"/> and returns it.</summary>
        public NodeTree<T> Add(T childItem)
        {
            NodeTree<T> child = new NodeTree<T>(childItem);
            this.nodes.Add(child);
            return child;
        }
    }

    /// <summary>
    /// One node of the execution plan given to IPreview.Preview.
    /// </summary>
    public class PreviewNode
    {
        private readonly TaskFactory taskFactory;

        public PreviewNode(TaskFactory taskFactory)
        {
            this.taskFactory = taskFactory;
        }

        /// <summary>The task factory of the plan item.</summary>
        public TaskFactory TaskFactory
        {
            get { return this.taskFactory; }
        }
    }
}
