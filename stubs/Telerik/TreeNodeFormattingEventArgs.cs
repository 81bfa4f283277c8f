// Stand-in for Telerik WinControls (Telerik.WinControls.UI.TreeNodeFormattingEventArgs): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class TreeNodeFormattingEventArgs : EventArgs
    {
        public TreeNodeFormattingEventArgs(TreeNodeElement nodeElement)
        {
            NodeElement = nodeElement;
        }

        public TreeNodeElement NodeElement { get; private set; }
    }
}
