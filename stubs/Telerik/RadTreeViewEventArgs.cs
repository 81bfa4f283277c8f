// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadTreeViewEventArgs): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    /// <summary>Names the tree node an event of RadTreeView is about.</summary>
    public partial class RadTreeViewEventArgs : EventArgs
    {
        private readonly RadTreeNode node;

        public RadTreeViewEventArgs(RadTreeNode node)
        {
            this.node = node;
        }

        public RadTreeNode Node
        {
            get { return node; }
        }
    }
}
