// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry): the members XFacilityReports calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Dundas.Charting.WinControl
{
    public partial class DataPointCollection
    {
        /// <summary>
        /// Replaces the points by one point per value of the first list (X = 1, 2, ...); each
        /// further list gives the points' next Y value.
        /// </summary>
        public void DataBindY(params IEnumerable[] yValues)
        {
            Clear();
            if (yValues == null || yValues.Length == 0) return;
            List<List<object>> lists = new List<List<object>>();
            foreach (IEnumerable values in yValues)
            {
                List<object> list = new List<object>();
                foreach (object v in values) list.Add(v);
                lists.Add(list);
            }
            for (int i = 0; i < lists[0].Count; i++)
            {
                object[] ys = new object[lists.Count];
                for (int j = 0; j < lists.Count; j++) ys[j] = i < lists[j].Count ? lists[j][i] : 0;
                DataPoint p = new DataPoint();
                p.SetValueXY(null, ys);
                p.XValue = i + 1;
                Add(p);
            }
        }
    }
}
