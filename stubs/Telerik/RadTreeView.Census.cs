// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadTreeView): the members the census part calls; see README.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadTreeView
    {
        public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
        public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        /// <summary>Raised after the selected node changes, with the newly selected node.</summary>
        public event RadTreeViewEventHandler SelectedNodeChanged;

        /// <summary>Raised when a node is double-clicked, with that node.</summary>
        public new event TreeViewEventHandler NodeMouseDoubleClick;

        /// <summary>Leaves no node selected.</summary>
        public void ClearSelection()
        {
            selectedNodes.Clear();
            base.SelectedNode = null;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (SelectedNodeChanged != null)
            {
                SelectedNodeChanged(this, new RadTreeViewEventArgs(e.Node as RadTreeNode));
            }
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            if (NodeMouseDoubleClick != null)
            {
                NodeMouseDoubleClick(this, new RadTreeViewEventArgs(e.Node as RadTreeNode));
            }
        }
    }
}
