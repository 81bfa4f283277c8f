// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry): the members XFacilityReports calls.
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    /// <summary>A chart area's cursor (ChartArea.CursorY); only its selection colour is set.</summary>
    public partial class ChartCursor
    {
        public Color SelectionColor { get; set; }
    }
}
