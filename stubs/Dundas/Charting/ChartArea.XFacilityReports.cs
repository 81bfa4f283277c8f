// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry): the members XFacilityReports calls.
namespace Dundas.Charting.WinControl
{
    public partial class ChartArea
    {
        private readonly ChartCursor cursorY = new ChartCursor();

        public ChartCursor CursorY
        {
            get { return cursorY; }
        }
    }
}
