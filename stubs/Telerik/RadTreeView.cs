// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadTreeView): only the members this project calls; see README.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A tree of RadTreeNodes. In TriStateMode checking a node checks the nodes below it, and a
    /// node is checked when all nodes below it are.
    /// </summary>
    public partial class RadTreeView : TreeView, ISupportInitialize
    {
        private readonly Collection<RadTreeNode> selectedNodes = new Collection<RadTreeNode>();
        private bool propagating;

        /// <summary>
        /// These accessors only keep the value, and the base TreeView selects one node at a time;
        /// Telerik's tree selects several when MultiSelect is true.
        /// </summary>
        public bool MultiSelect { get; set; }
        public int SpacingBetweenNodes { get; set; }
        public bool TriStateMode { get; set; }

        public new RadTreeNodeCollection Nodes
        {
            get { return new RadTreeNodeCollection(base.Nodes); }
        }

        public new RadTreeNode SelectedNode
        {
            get { return base.SelectedNode as RadTreeNode; }
            set { base.SelectedNode = value; }
        }

        public Collection<RadTreeNode> SelectedNodes
        {
            get { return selectedNodes; }
        }

        /// <summary>The checked nodes, parents before their children.</summary>
        public List<RadTreeNode> CheckedNodes
        {
            get
            {
                List<RadTreeNode> found = new List<RadTreeNode>();
                AddChecked(base.Nodes, found);
                return found;
            }
        }

        private static void AddChecked(TreeNodeCollection nodes, List<RadTreeNode> found)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && node is RadTreeNode)
                {
                    found.Add((RadTreeNode)node);
                }
                AddChecked(node.Nodes, found);
            }
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (TriStateMode && !propagating)
            {
                propagating = true;
                try
                {
                    CheckBelow(e.Node.Nodes, e.Node.Checked);
                    // A node holds only checked or unchecked, so a parent with some children
                    // checked becomes unchecked, where Telerik's TriStateMode shows it as
                    // indeterminate.
                    for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
                    {
                        bool all = true;
                        foreach (TreeNode child in parent.Nodes)
                        {
                            all &= child.Checked;
                        }
                        parent.Checked = all;
                    }
                }
                finally
                {
                    propagating = false;
                }
            }
            base.OnAfterCheck(e);
        }

        private static void CheckBelow(TreeNodeCollection nodes, bool value)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = value;
                CheckBelow(node.Nodes, value);
            }
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }
}
