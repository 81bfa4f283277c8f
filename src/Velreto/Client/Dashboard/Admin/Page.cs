/*
 * A TableLayoutPanel that turns one page element of a dashboard definition into a grid of page
 * areas and can write it back as XML. Initialize reads the page attributes, row and column sizes
 * and pagearea elements, keeping each area's source node by name so LazyLoad can build chart areas
 * later. RedrawTables places every built control at once, while RedrawChart adds one area as its
 * data arrives and counts loads until PageLoaded fires. The query methods walk the same area
 * dictionary, and GetResult serialises the grid followed by each area's own result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Charting;

namespace Velreto.Client.Dashboard.Admin
{
    /// <summary>
    /// One page of a dashboard: a table whose cells hold the page areas (charts or labels).
    /// Read from and written back to the dashboard's page definitions
    /// (&lt;page id description order rows columns&gt;&lt;row size/&gt;&lt;column size/&gt;&lt;pagearea .../&gt;&lt;/page&gt;).
    /// </summary>
    public class Page : TableLayoutPanel
    {
        /// <summary>
        /// Areas are keyed by name, so a later area with the same name replaces the earlier one.
        /// </summary>
        private Dictionary<string, PageArea> mdicPageAreas = new Dictionary<string, PageArea>();
        /// <summary>
        /// Source nodes of areas read by Initialize, kept for LazyLoad. Areas added only through
        /// AddPageArea have no entry here.
        /// </summary>
        private Dictionary<string, XmlNode> mdicAreaNodes = new Dictionary<string, XmlNode>();

        public event EventHandler PageLoaded;

        public string ID { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
        public Dashboard Dashboard { get; set; }
        public bool Design { get; set; }
        public bool AdminMode { get; set; }
        /// <summary>
        /// Counts RedrawChart calls since the last ClearLoaded; RedrawChart compares it with the
        /// number of non-empty areas to decide when PageLoaded fires.
        /// </summary>
        public int LoadedAreas { get; set; }

        public Dictionary<string, PageArea> PageAreas
        {
            get { return mdicPageAreas; }
        }

        public Page()
        {
        }

        public Page(string name) : this()
        {
            ID = name;
        }

        public Page(string name, Dashboard dashboard) : this(name)
        {
            Dashboard = dashboard;
        }

        public void Initialize(XmlNode pNode)
        {
            Initialize(false, pNode, false);
        }

        public void Initialize(bool pblnIsAdmin, XmlNode pNode)
        {
            Initialize(pblnIsAdmin, pNode, false);
        }

        public void Initialize(bool pblnIsAdmin, XmlNode pNode, bool pblnIsLazy)
        {
            AdminMode = pblnIsAdmin;
            // A null node sets only AdminMode and leaves the grid and areas as they were.
            if (pNode == null) return;
            // The id attribute wins, and name is read only when id is absent.
            XmlAttribute att = pNode.Attributes["id"] ?? pNode.Attributes["name"];
            if (att != null) ID = att.Value;
            att = pNode.Attributes["description"];
            if (att != null) Description = att.Value;
            att = pNode.Attributes["order"];
            if (att != null) Order = Convert.ToInt32(att.Value);
            att = pNode.Attributes["rows"];
            // Missing rows or columns default to one.
            RowCount = att != null ? Convert.ToInt32(att.Value) : 1;
            att = pNode.Attributes["columns"];
            ColumnCount = att != null ? Convert.ToInt32(att.Value) : 1;

            // Styles are rebuilt from scratch: sized row and column elements come first in
            // document order, and any rows or columns still without a style get 100 divided by the
            // count. For example, rows=3 with one row element of 50 gives 50, 33.333 and 33.333
            // percent.
            RowStyles.Clear();
            ColumnStyles.Clear();
            // Sizes are parsed with the invariant culture, matching GetResult, so 33.5 reads back
            // the same under a culture that uses a decimal comma. A row or column element without
            // a size attribute throws.
            foreach (XmlNode n in pNode.SelectNodes("row"))
                RowStyles.Add(new RowStyle(SizeType.Percent, Convert.ToSingle(n.Attributes["size"].Value, System.Globalization.CultureInfo.InvariantCulture)));
            foreach (XmlNode n in pNode.SelectNodes("column"))
                ColumnStyles.Add(new ColumnStyle(SizeType.Percent, Convert.ToSingle(n.Attributes["size"].Value, System.Globalization.CultureInfo.InvariantCulture)));
            while (RowStyles.Count < RowCount) RowStyles.Add(new RowStyle(SizeType.Percent, 100F / RowCount));
            while (ColumnStyles.Count < ColumnCount) ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / ColumnCount));

            // Both dictionaries are cleared, so calling Initialize again replaces the page's
            // areas. Controls already on the panel stay until RedrawTables or RemovePageArea takes
            // them off.
            mdicPageAreas.Clear();
            mdicAreaNodes.Clear();
            foreach (XmlNode n in pNode.SelectNodes("pagearea"))
            {
                PageArea area = new PageArea(this, n, pblnIsLazy, pblnIsAdmin);
                // The node is recorded under the area's name before AddPageArea stores the area,
                // so the two dictionaries share keys.
                mdicAreaNodes[area.Name] = n;
                AddPageArea(area);
            }
        }

        public void AddPageArea(PageArea area)
        {
            // The area's type is determined when it is added. Adding an area under an existing
            // name replaces the dictionary entry but leaves the old control on the panel.
            area.Parent = this;
            area.DetermineType();
            mdicPageAreas[area.Name] = area;
        }

        public void RemovePageArea(string name)
        {
            PageArea area;
            if (mdicPageAreas.TryGetValue(name, out area))
            {
                // The chart is taken off the panel too, so it disappears without a RedrawTables
                // call. The kept node is dropped even when no area had that name.
                if (area.Chart != null && Controls.Contains(area.Chart)) Controls.Remove(area.Chart);
                mdicPageAreas.Remove(name);
            }
            mdicAreaNodes.Remove(name);
        }

        /// <summary>
        /// Places every area's control in its cell with its spans.
        /// </summary>
        public void RedrawTables()
        {
            // Every control is cleared first, so only areas with a built chart appear. Each one
            // spans at least one row and one column, even when its span is 0.
            Controls.Clear();
            foreach (PageArea area in mdicPageAreas.Values)
            {
                if (area.Chart == null) continue;
                area.Chart.Dock = DockStyle.Fill;
                Controls.Add(area.Chart, area.ColumnPosition, area.RowPosition);
                SetRowSpan(area.Chart, Math.Max(1, area.RowSpan));
                SetColumnSpan(area.Chart, Math.Max(1, area.ColSpan));
            }
        }

        /// <summary>
        /// Shows an area's chart once its data is mapped; when every area that is not empty is
        /// loaded, PageLoaded is raised.
        /// </summary>
        public void RedrawChart(PageArea area)
        {
            // Called off the UI thread, the call is re-run on it through Invoke, which waits for
            // it to finish, because the panel's controls must be changed on that thread.
            if (InvokeRequired)
            {
                Invoke(new Action<PageArea>(RedrawChart), area);
                return;
            }
            // The chart is added only if it is not placed yet, so repeated calls for the same area
            // do not add it twice.
            if (area.Chart != null && !Controls.Contains(area.Chart))
            {
                area.Chart.Dock = DockStyle.Fill;
                Controls.Add(area.Chart, area.ColumnPosition, area.RowPosition);
                SetRowSpan(area.Chart, Math.Max(1, area.RowSpan));
                SetColumnSpan(area.Chart, Math.Max(1, area.ColSpan));
            }
            if (area.Chart != null) area.Chart.Refresh();
            // Every call counts, including calls for empty areas and repeat calls for the same
            // area. For example, with 3 areas of which one is empty, toLoad is 2, so PageLoaded
            // fires on exactly the second call after ClearLoaded and not on a third.
            LoadedAreas++;
            int toLoad = 0;
            foreach (PageArea a in mdicPageAreas.Values) if (!a.Empty) toLoad++;
            if (LoadedAreas == toLoad && PageLoaded != null) PageLoaded(this, new EventArgs());
        }

        /// <summary>
        /// Must run before a new round of RedrawChart calls; otherwise the count starts above zero
        /// and the equality check in RedrawChart is never met.
        /// </summary>
        public void ClearLoaded()
        {
            LoadedAreas = 0;
            foreach (PageArea area in mdicPageAreas.Values) area.Loaded = false;
        }

        /// <summary>
        /// Builds the charts of areas read lazily (their source node was kept).
        /// </summary>
        public void LazyLoad()
        {
            foreach (PageArea area in mdicPageAreas.Values)
            {
                XmlNode node;
                // Only chart areas that have no chart yet and have a kept node are built; placing
                // them on the panel is left to the RedrawTables call at the end.
                if (area.AreaType == AreaType.Chart && area.Chart == null && mdicAreaNodes.TryGetValue(area.Name, out node))
                    area.Initialize(node, false);
            }
            RedrawTables();
        }

        /// <summary>
        /// Collects the distinct report IDs the page's charts map to, in first-seen order. Document
        /// field charts and lists with a non-default ListType are left out.
        /// </summary>
        public List<string> GetReportIDs()
        {
            List<string> ids = new List<string>();
            foreach (PageArea area in mdicPageAreas.Values)
            {
                ChartControlBase chart = area.Chart as ChartControlBase;
                if (chart == null || chart.Type == ChartType.DocumentField) continue;
                if (chart.Type == ChartType.List && ((ListingContainer)chart).ListType != ListingTypes.Default) continue;
                foreach (string id in chart.Mapping.GetReportIds())
                    if (!ids.Contains(id)) ids.Add(id);
            }
            return ids;
        }

        /// <summary>
        /// True when any list chart has a non-default ListType, which are the same charts
        /// GetReportIDs leaves out.
        /// </summary>
        public bool HasSpecialCharts()
        {
            foreach (PageArea area in mdicPageAreas.Values)
            {
                ChartControlBase chart = area.Chart as ChartControlBase;
                if (chart != null && chart.Type == ChartType.List && ((ListingContainer)chart).ListType != ListingTypes.Default)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// One string ID per document field chart, in dictionary order, duplicates kept.
        /// </summary>
        public List<string> GetDocumentChartIDs()
        {
            List<string> ids = new List<string>();
            foreach (PageArea area in mdicPageAreas.Values)
            {
                ChartControlBase chart = area.Chart as ChartControlBase;
                if (chart != null && chart.Type == ChartType.DocumentField) ids.Add(chart.ID.ToString());
            }
            return ids;
        }

        /// <summary>
        /// Fills the document field charts from the documents the server returned for them
        /// (EMRProcessChartROFields: one row per chart, EMRChartID and Document).
        /// </summary>
        public void MapDocuments(System.Data.DataSet data)
        {
            // Returns without touching any chart when there is no data or the first table lacks
            // EMRChartID.
            if (data == null || data.Tables.Count == 0 || !data.Tables[0].Columns.Contains("EMRChartID")) return;
            foreach (PageArea area in mdicPageAreas.Values)
            {
                FieldContainer field = area.Chart as FieldContainer;
                if (field == null) continue;
                // Only the first matching row is mapped. A chart with no matching row keeps its
                // content but still goes through RedrawChart, so it counts toward PageLoaded.
                System.Data.DataRow[] rows = data.Tables[0].Select("EMRChartID=" + field.ID);
                if (rows.Length > 0) field.MapDocument(rows[0]);
                RedrawChart(area);
            }
        }

        /// <summary>
        /// A page with no areas at all also counts as empty.
        /// </summary>
        public bool AllAreasEmpty()
        {
            foreach (PageArea area in mdicPageAreas.Values)
                if (!area.Empty) return false;
            return true;
        }

        /// <summary>
        /// Writes the page element in the form Initialize reads, always using the id attribute.
        /// Sizes use the invariant culture, and the areas follow in dictionary order.
        /// </summary>
        public string GetResult()
        {
            StringBuilder xml = new StringBuilder();
            xml.AppendFormat("<page id=\"{0}\" description=\"{1}\" order=\"{2}\" rows=\"{3}\" columns=\"{4}\">\n",
                SecurityElement(ID), SecurityElement(Description), Order, RowCount, ColumnCount);
            foreach (RowStyle rs in RowStyles)
                xml.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<row size=\"{0}\" />", rs.Height);
            foreach (ColumnStyle cs in ColumnStyles)
                xml.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<column size=\"{0}\" />", cs.Width);
            foreach (PageArea area in mdicPageAreas.Values)
                xml.Append(area.GetResult());
            xml.AppendLine("</page>");
            return xml.ToString();
        }

        private static string SecurityElement(string value)
        {
            // Escapes XML special characters such as & and <. Null becomes an empty string, so the
            // attribute is still written.
            return System.Security.SecurityElement.Escape(value ?? "");
        }
    }
}
