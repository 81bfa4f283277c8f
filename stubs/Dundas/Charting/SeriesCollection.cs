// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
namespace Dundas.Charting.WinControl
{
    public partial class SeriesCollection : NamedCollection<Series>
    {
        private readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }
        public new Series this[string name]
        {
            get
            {
                Series s = base[name];
                if (s == null) throw new System.ArgumentException("A series named '" + name + "' could not be found.");
                // a series looked up by name is about to get its points: the chart redraws after it
                if (chart != null) chart.Invalidate();
                return s;
            }
        }
        public new Series this[int index] { get { return base[index]; } set { base[index] = value; Changed(value); } }

        // a series added or removed redraws the chart; an added series' points redraw it when they change
        public new void Add(Series item) { base.Add(item); Changed(item); }
        public new Series Add(string name) { Series s = base.Add(name); Changed(s); return s; }
        public new bool Remove(Series item) { bool removed = base.Remove(item); Changed(null); return removed; }
        public new void Clear() { base.Clear(); Changed(null); }

        private void Changed(Series added)
        {
            if (added != null) added.Chart = chart;
            if (chart != null) chart.Invalidate();
        }
    }
}
