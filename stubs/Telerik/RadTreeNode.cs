// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadTreeNode): only the members this project calls; see README.
using System;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>A tree node; its check state is Indeterminate while only some nodes below it are checked.</summary>
    public partial class RadTreeNode : TreeNode
    {
        public RadTreeNode()
        {
        }

        public RadTreeNode(string text) : base(text)
        {
        }

        public new RadTreeNodeCollection Nodes
        {
            get { return new RadTreeNodeCollection(base.Nodes); }
        }

        public new RadTreeNode Parent
        {
            get { return base.Parent as RadTreeNode; }
        }

        public ToggleState CheckState
        {
            get
            {
                if (Checked)
                {
                    return ToggleState.On;
                }
                return AnyChecked(base.Nodes) ? ToggleState.Indeterminate : ToggleState.Off;
            }
        }

        private static bool AnyChecked(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked || AnyChecked(node.Nodes))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
