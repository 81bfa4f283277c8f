// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadTreeNodeCollection): only the members this project calls; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        private readonly TreeNodeCollection nodes;

        public RadTreeNodeCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        /// <summary>
        /// Each node is cast from the Windows Forms collection, so a node that is not a RadTreeNode
        /// throws InvalidCastException.
        /// </summary>
        public RadTreeNode this[int index]
        {
            get { return (RadTreeNode)nodes[index]; }
        }

        public void Add(RadTreeNode node)
        {
            nodes.Add(node);
        }

        public void Clear()
        {
            nodes.Clear();
        }

        public IEnumerator<RadTreeNode> GetEnumerator()
        {
            foreach (TreeNode node in nodes)
            {
                yield return (RadTreeNode)node;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
