// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class RowFormattingEventArgs : EventArgs
    {
        public GridRowElement RowElement { get; set; }
    }

    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);
}
