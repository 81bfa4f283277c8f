// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry): the members XFacilityReports calls.
namespace Dundas.Charting.WinControl
{
    public partial class DataPoint
    {
        /// <summary>A point for the given series (added to it by the caller).</summary>
        public DataPoint(Series series) : this()
        {
        }
    }
}
