// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
using System;
namespace Dundas.Charting.WinControl
{
    public partial class Series
    {
        /// <summary>A label for the series' points on the X axis (used where a point has none of its own).</summary>
        public string AxisLabel { get; set; }
    }
}
