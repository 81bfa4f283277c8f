// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class GroupSummaryEvaluationEventArgs : EventArgs
    {
        public string FormatString { get; set; }
        public Telerik.WinControls.Data.DataGroup Group { get; set; }
    }

    public delegate void GroupSummaryEvaluateEventHandler(object sender, GroupSummaryEvaluationEventArgs e);
}
