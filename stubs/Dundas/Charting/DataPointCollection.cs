// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Dundas.Charting.WinControl
{
    public partial class DataPointCollection : List<DataPoint>
    {
        private readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }

        // a point added or the points cleared redraw the chart the series is in (AddXY, AddY, DataBind add through here)
        public new void Add(DataPoint point) { base.Add(point); Changed(); }
        public new void Clear() { base.Clear(); Changed(); }

        private void Changed()
        {
            if (series.Chart != null) series.Chart.Invalidate();
        }

        public int AddXY(object xValue, params object[] yValues)
        {
            DataPoint p = new DataPoint();
            p.SetValueXY(xValue, yValues);
            Add(p);
            return Count - 1;
        }

        public int AddY(params object[] yValues)
        {
            DataPoint p = new DataPoint();
            p.SetValueXY(null, yValues);
            p.XValue = Count + 1;
            Add(p);
            return Count - 1;
        }

        /// <summary>
        /// One point per data row (DataRow or DataRowView): X from xField (a text X is the axis
        /// label), Y from the comma-separated yFields; otherFields "Label=Col,AxisLabel=Col,...".
        /// </summary>
        public void DataBind(IEnumerable dataSource, string xField, string yFields, string otherFields)
        {
            Clear();
            if (dataSource == null) return;
            string[] ys = (yFields ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (object item in dataSource)
            {
                DataRow row = item is DataRowView ? ((DataRowView)item).Row : item as DataRow;
                // Items that are neither a DataRow nor a DataRowView are skipped. Dundas also
                // binds lists of plain objects by their properties.
                if (row == null) continue;
                DataPoint p = new DataPoint();
                object[] yv = new object[ys.Length];
                for (int i = 0; i < ys.Length; i++) yv[i] = row[ys[i].Trim()];
                object x = string.IsNullOrEmpty(xField) ? null : row[xField];
                // A DBNull X leaves XValue at 0, and a DBNull Y becomes 0 through SetValueXY. The
                // point is never marked Empty, whereas Dundas binds such rows as empty points.
                p.SetValueXY(x is DBNull ? null : x, yv);
                if (x != null && !(x is DBNull) && !(x is string)) p.AxisLabel = Convert.ToString(x);
                if (!string.IsNullOrEmpty(otherFields))
                {
                    foreach (string pair in otherFields.Split(','))
                    {
                        int eq = pair.IndexOf('=');
                        if (eq <= 0) continue;
                        string prop = pair.Substring(0, eq).Trim(), col = pair.Substring(eq + 1).Trim();
                        if (!row.Table.Columns.Contains(col)) continue;
                        string val = Convert.ToString(row[col]);
                        switch (prop.ToLowerInvariant())
                        {
                            case "label": p.Label = val; break;
                            case "axislabel": p.AxisLabel = val; break;
                            case "legendtext": p.LegendText = val; break;
                            case "tooltip": p.ToolTip = val; break;
                        }
                    }
                }
                Add(p);
            }
        }
    }
}
