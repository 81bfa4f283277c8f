/*
 * Keeps one chart's named data sources together with a cache of DataSets keyed by report id. It
 * also feeds each source's data to that chart and builds drilldown filters from it. Map() walks
 * the sources in order. For each one it reuses the cached DataSet or loads one, stores it with
 * SetDataSource, and then hands the chart the cached copy. Because the chart always reads from
 * _dataSets, data has to be stored under the source's ReportID before Map(source, data, setData)
 * runs. GetReportFilter reads the same cache to turn a clicked chart value into a DetailTabID
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Velreto.Client.EMRData;
using System.Data;
using System.Xml.Serialization;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.Client.EMRData;
using System.Drawing;
using Dundas.Charting.WinControl;

namespace Velreto.Client.Charting
{
    /// <summary>
    /// Carries a decimal value and a flag that callers read through the two readonly fields.
    /// </summary>
    [Serializable()]
    public class UpdateValueEventArgs : EventArgs
    {
        public UpdateValueEventArgs(decimal Value, bool Update)
        {
            this.Value = Value;
            this.Update = Update;
        }
        public readonly decimal Value;
        public readonly bool Update;
    }

    [Serializable()]
    public class DataMapping : ICloneable
    {
        /// <summary>
        /// Cached query results keyed by ReportID, not by source name, so sources that share a
        /// report id share one DataSet.
        /// </summary>
        Dictionary<string, System.Data.DataSet> _dataSets = new Dictionary<string, DataSet>();
        private List<DataSource> _dataSources;
        private string _name;
        private string _chartName;
        [NonSerialized()]
        private ChartControlBase _chart;

        public DataMapping(string name, ChartControlBase chart)
        {
            _name = name;
            _chart = chart;
            _dataSources = new List<DataSource>();
        }

        #region ICloneable Members

        /// <summary>
        /// Gives the clone its own source list with cloned entries and its own DataSet copies, so
        /// changes to either mapping's sources or cached data leave the other untouched. The chart
        /// reference stays shared because MemberwiseClone copies it as is.
        /// </summary>
        public object Clone()
        {
            DataMapping newMapping = MemberwiseClone() as DataMapping;
            newMapping._dataSources = new List<DataSource>(_dataSources);
            for (int i = 0; i < _dataSources.Count; ++i)
            {
                newMapping._dataSources[i] = (DataSource)_dataSources[i].Clone();
            }
            newMapping._dataSets = new Dictionary<string, DataSet>();
            foreach (var dataset in this._dataSets)
            {
                newMapping._dataSets.Add(dataset.Key.ToString(), this._dataSets[dataset.Key.ToString()].Copy());
            }
            return newMapping;
        }

        #endregion

        #region Properties

        public string Name { get { return _name; } set { _name = value; } }
        public string ChartName
        {
            get
            {
               // A null name is replaced with an empty string, so the chart attribute written by
               // GetResult is never null.
               if(_chartName == null)
               {
                   _chartName = string.Empty;
               }
                return _chartName; 
            }
            set { _chartName = value; }
        }
        public List<DataSource> DataSources { get { return _dataSources; } }

        #endregion

        /// <summary>
        /// Returns one id per source in list order, so report ids shared by several sources appear
        /// more than once.
        /// </summary>
        public List<string> GetReportIds()
        {
            List<string> Ids = new List<string>();
            foreach (DataSource dataSource in _dataSources)
            {
                Ids.Add(dataSource.ReportID);
            }
            return Ids;
        }

        public void ClearDataSets()
        {
            if (_dataSets == null)
                _dataSets = new Dictionary<string, DataSet>();
            _dataSets.Clear();
        }

        /// <summary>
        /// Reads AllowDrilldown from parameters, so parameters must not be null. It passes an empty
        /// y label, Color.Empty and no summary function.
        /// </summary>
        public void AddDataSource(string name, string reportId, string tableName, string xValue, string yValue, string sort, string filter, SummaryDataReader parameters)
        {
            AddDataSource(name, reportId, tableName, xValue, yValue, string.Empty, sort, filter, parameters, Color.Empty, parameters.AllowDrilldown, SummaryFunctionTypes.None);
        }


        public void AddDataSource(string name, string reportId, string tableName, string xValue, string yValue, string yLabel, string sort, string filter, SummaryDataReader parameters, Color color, bool pAllowDrilldown, SummaryFunctionTypes pSummaryFunctionType)
        {
            // A name that is already present is ignored without an error, so the first definition
            // for that name wins.
            if (IndexOfDataSource(name) < 0)
            {
                _dataSources.Add(new DataSource(name, reportId, tableName, xValue, yValue, yLabel, sort, filter, parameters, color, pAllowDrilldown, pSummaryFunctionType));
            }
        }

        /// <summary>
        /// Uses exact, case-sensitive name equality and returns -1 when no source matches.
        /// </summary>
        public int IndexOfDataSource(string pSourceName)
        {
            return this._dataSources.FindIndex(delegate(DataSource m)
            {
                return m.Name == pSourceName;
            });
        }

        public void RemoveDataSource(string name)
        {
            // Every cached DataSet is dropped, even when the name isn't found, so the next Map
            // reloads data for all sources.
            ClearDataSets();

            DataSource ds = FindDataSource(name);

            if (ds != null)
            {
                _dataSources.Remove(ds);
            }
        }

        /// <summary>
        /// List.Find returns null when nothing matches, so callers get null either way.
        /// </summary>
        public DataSource FindDataSource(string name)
        {
            try
            {
                return _dataSources.Find(delegate(DataSource m)
                {
                    return m.Name == name;
                });
            }
            catch
            {
                return null;
            }
        }

        public bool ContainsData(string reportIDs)
        {
            // A null dictionary is recreated here and reported as holding no data.
            if (_dataSets == null)
            {
                _dataSets = new Dictionary<string, DataSet>();
                return false;
            }

            return _dataSets.ContainsKey(reportIDs);
        }

        /// <summary>
        /// Emits a mapping element with the name and chart attributes, then one line per source
        /// taken from that source's own GetResult output.
        /// </summary>
        public string GetResult()
        {
            StringBuilder xml = new StringBuilder();
            xml.AppendFormat("<mapping name=\"{0}\" chart=\"{1}\">\n", Name, ChartName);
            foreach (DataSource ds in DataSources)
            {
                xml.AppendLine(ds.GetResult());
            }
            xml.AppendLine("</mapping>");
            return xml.ToString();
        }

        public void SetDataSource(DataSource source, DataSet data)
        {
            if (IndexOfDataSource(source.Name) < 0)
            {
                _dataSources.Add(source);
            }

            if (_dataSets == null)
            {
                _dataSets = new Dictionary<string, DataSet>();
            }

            // The first DataSet stored for a report id is kept, and later data for the same id is
            // ignored until ClearDataSet or ClearDataSets removes it.
            if (!_dataSets.ContainsKey(source.ReportID))
            {
                _dataSets.Add(source.ReportID, data);
            }
        }

        public System.Data.DataSet GetDataSet(string ReportID)
        {
            // Hands out a copy, so callers can change it without altering the cache. A report id
            // that was never stored throws KeyNotFoundException.
            return this._dataSets[ReportID].Copy();
        }

        /// <summary>
        /// Unlike the two-argument overload, this replaces an existing source with the same name,
        /// and it leaves the cached DataSets alone.
        /// </summary>
        public void SetDataSource(DataSource source)
        {
            int index = IndexOfDataSource(source.Name);
            if (index == -1)
            {
                _dataSources.Add(source);
            }
            else
            {
                _dataSources[index] = source;
            }
        }

        internal void ClearDataSources()
        {
            _dataSets.Clear();
            _dataSources.Clear();
        }

        /// <summary>
        /// The key here is a report id, because _dataSets is keyed by ReportID.
        /// </summary>
        internal void ClearDataSet(string name)
        {
            if (_dataSets == null)
            {
                _dataSets = new Dictionary<string, DataSet>();
                return;
            }
            _dataSets.Remove(name);
        }

        internal void Map()
        {
            ClientContext ctx = (ClientContext)Cache.GetCacheObject("ClientContext");
            SecurityContext sec = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Without a client context, resident and unit ids fall back to 0 for the summary
            // query.
            int residentID = (ctx == null) ? 0 : ctx.ID;
            int residentUnitID = (ctx == null) ? 0 : ctx.UnitID; 

            foreach (DataSource source in DataSources)
            {
                try
                {
                    System.Data.DataSet data = null;
                    if (!ContainsData(source.ReportID))
                    {
                        // In the special list case, this will pull the data for a user-configured special list.
                        if (_chart is Velreto.Client.Charting.ListingContainer && ((Velreto.Client.Charting.ListingContainer)_chart).ListType != ListingTypes.Default)
                        {
                            data = new Velreto.Server.EMR().EMRChartSpecialListSelect(ctx.EpisodeID, ctx.ID, sec.GenerateKey());
                        }

                        // If the user-configured special list didn't select any columns, load a regular list
                        if (data == null)
                        {
                            data = SummaryData.GetSummaryData(Convert.ToInt32(source.ReportID), residentID, residentUnitID, sec.OrgUnitID, true);
                        }
                    }
                    else
                    {
                        data = _dataSets[source.ReportID];
                    }
                    // The third argument is true only when the report id is not yet cached, so
                    // freshly loaded data gets stored before the chart reads it.
                    Map(source, data, !_dataSets.ContainsKey(source.ReportID));
                }
                catch (Exception ex)
                {
                    // Any failure while loading or mapping a source is wrapped with that series'
                    // name and stops the remaining sources.
                    throw new Exception("Data Sources are not properly configured on this chart. The \"" + source.Name + "\" series is configured incorrectly, or the chart is unable to process the specified values. Make sure that you have a resident selected.", ex);
                }
            }
        }

		/// <summary>
		/// Passes setData as false, so the data argument is not stored and the chart receives
		/// whatever is already cached for source.ReportID.
		/// </summary>
		public void Map(DataSource source, DataSet data) 
		{
			Map(source, data, false);
		}
        public void Map(DataSource source, DataSet data, bool setData)
        {
            if (setData && data != null)
            {
                SetDataSource(source, data);
            }
			// The chart always gets the cached DataSet, which can differ from data when this
			// report id was cached earlier. If nothing is cached, the lookup throws.
			this._chart.Map(source, this._dataSets[source.ReportID]);
        }

        /// <summary>
        /// Returns selectedValue unchanged unless a matching summary row supplies a detail id. For
        /// example, with xValue "Unit, Shift", selectedValue "North-Day" and a row matching
        /// Unit='North' AND Shift='Day', the result is "DetailTabID in (" followed by that row's
        /// detail cell and ")".
        /// </summary>
        internal string GetReportFilter(int seriesIndex, string selectedValue)
        {
            string TAB = selectedValue;
            DataSource source = DataSources[seriesIndex];
            // Based on the summary table we decide whether we should fetch the detail tab id
            DataSet data = _dataSets[source.ReportID];

            string yValue = source.yValue;
            string xValue = source.xValue;
            string DetailColumnName;
            string SummaryTableName;
            // In case the chart source starts with 'Summary' and is separated with '-'
            // we need to fetch the actual summary table
            if (source.Parameters.Type == SummaryDataType.Summary && source.xValue.Contains("-"))
            {
                // For example, an xValue of "12 - Falls" splits on spaces and dashes into "12" and
                // "Falls". The summary for report 12 is then loaded fresh and "Falls" becomes the
                // y column.
                string[] arrCharatSeries = source.xValue.Split(new char[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries);
                if (arrCharatSeries.Length >= 2)
                {
                    ClientContext ctx = (ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext");
                    SecurityContext sec = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
                    data = SummaryData.GetSummaryData(Convert.ToInt32(arrCharatSeries[0].Trim()), ctx.ID, ctx.UnitID, sec.OrgUnitID);
                    yValue = arrCharatSeries[1].Trim();
                }
            }

            if (source.Parameters.Type == SummaryDataType.FilteredDetail)
            {
                // LIST type always uses the selected value as the filter.
                return TAB;
            }

            // SummaryTab2 is preferred when present, and SummaryTab1 is used otherwise.
            SummaryTableName = data.Tables.Contains("SummaryTab2") ? "SummaryTab2" : "SummaryTab1";
            // The detail id for a y column is expected in a column named after it with the ***DD
            // suffix, and without that column no filter is built.
            DetailColumnName = yValue + "***DD";
            
            // The data may have to be filtered on multiple columns
            if (data.Tables[SummaryTableName].Columns.Contains(DetailColumnName))
            {
                String strFilter = "";
                String[] arrXFields = xValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // The clicked value is split on dashes, so its parts line up by position with the
                // comma-separated x fields.
                String[] arrFiters = selectedValue.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                // Dynamically determine the filter based on the x value
                for (int index = 0; index < arrXFields.Length; index++)
                {
                    // When the clicked value has fewer parts than there are x fields, the extra
                    // fields are skipped, which can leave a trailing " AND " behind.
                    if (arrFiters.Length <= index)
                        break;

                    // Single quotes inside a value are doubled to fit DataTable.Select
                    // string-literal syntax. For example, O'Neil becomes O''Neil.
                    strFilter = strFilter + String.Format("{0}='{1}'", arrXFields[index].Trim(), arrFiters[index].Trim().Replace("'", "''"));
                    if (index < arrXFields.Length - 1)
                    {
                        strFilter = strFilter + " AND ";
                    }
                }

                // For example, with three x fields and the value "North-Day", the loop stops with
                // "Unit='North' AND Shift='Day' AND ", and this step trims the dangling
                // conjunction.
                if (strFilter.EndsWith(" AND "))
                {
                    strFilter = strFilter.Substring(0,strFilter.Length - (" AND ").Length).Trim();
                }

                // Fetch the detail tab id based on the dynamically obtained filter
                
                DataRow[] detailRows;
                detailRows = data.Tables[SummaryTableName].Select(strFilter);
                if (detailRows.Length > 0)
                {
                    if (data.Tables[SummaryTableName].Columns.Contains("SortedValue"))
                    {
                        TAB = String.Format("SortedValue = '{0}' AND ", selectedValue);
                    }
                    // Only the first matching row is used, and its detail cell is inserted into
                    // the IN list as is.
                    TAB = String.Format("DetailTabID in ({0})", detailRows[0][DetailColumnName]);
                }
            }
            return TAB;
        }
    }

}
