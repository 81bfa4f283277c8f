/*
 * Describes one chart data series: which report and table feed it, which columns give its x and y
 * values, and how its rows are sorted, filtered and summarised. All constructors funnel into Init.
 * Init reads the summary definition XML held by the Parameters reader to set the relation label,
 * the resident-specific flag and a fallback x value. SetData or GetFilteredValues turn a DataSet
 * into rows or a DataView, ApplySummaryFunction collapses a table into one row per group, and
 * GetResult writes the settings as a source XML element. Filter, Sort, xValue and AllowDrilldown
 * are rewritten by these methods, so the order of calls changes later results.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;

using Velreto.Client.EMRData;

namespace Velreto.Client.Charting
{
    public class DataSource : ICloneable
    {
        private string _name = string.Empty;
        private string _reportId = string.Empty;
        private string _sort = string.Empty;
        private string _filter = string.Empty;

        private string _tableName = string.Empty;
        private string _xVal = string.Empty;
        private string _yVal = string.Empty;
        private string _legend = string.Empty;
        private Color _color = Color.Empty;
        private bool _allowDrilldown = true;
        /// <summary>
        /// Summary definition reader; its Xml is queried for groups and FilterType, and Clone
        /// copies it deeply.
        /// </summary>
        private SummaryDataReader _reader = null;
        /// <summary>
        /// Init sets this to true, then overrides it from the summary FilterType when a reader is
        /// present.
        /// </summary>
        protected bool mblnIsResidentSpecific = false;
        protected SummaryFunctionTypes mSummaryFunctionType = SummaryFunctionTypes.None;

        #region Properties
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public string ReportID
        {
            get
            {
                return _reportId;
            }
            set
            {
                _reportId = value;
            }
        }
        public string Sort
        {
            get
            {
                return _sort;
            }
            set
            {
                _sort = value;
            }
        }
        public string Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                _filter = value;
            }
        }
        public string TableName
        {
            get
            {
                return _tableName;
            }
            set
            {
                _tableName = value;
            }
        }

        public string xValue
        {
            get
            {
                return _xVal;
            }
            set
            {
                _xVal = value;
            }
        }
        public string yValue
        {
            get
            {
                return _yVal;
            }
            set
            {
                _yVal = value;
            }
        }
        
        public string LegendText
        {
            get
            {
                return _legend;
            }
            set
            {
                _legend = value;
            }
        }

        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        public bool AllowDrilldown
        {
            get
            {
                return _allowDrilldown;
            }
            set
            {
                _allowDrilldown = value;
            }
        }
        public SummaryDataReader Parameters
        {
            get
            {
                return _reader;
            }
            set
            {
                _reader = value;
            }
        }
        public bool IsResidentSpecific
        {
            get
            {
                return mblnIsResidentSpecific;
            }
            set
            {
                mblnIsResidentSpecific = value;
            }
        }
        public SummaryFunctionTypes SummaryFunctionType
        {
            get
            {
                return mSummaryFunctionType;
            }
            set
            {
                mSummaryFunctionType = value;
            }
        }
        /// <summary>
        /// True only when a reader is present and its summary XML defines a group with Number 1;
        /// HasGroup2 and HasGroup3 test numbers 2 and 3 the same way.
        /// </summary>
        public bool HasGroup1
        {
            get
            {
                return _reader != null && _reader.Xml.SelectSingleNode("//SummaryInfo/Groups/Group[@Number = '1']") != null;
            }
        }
        public bool HasGroup2
        {
            get
            {
                return _reader != null && _reader.Xml.SelectSingleNode("//SummaryInfo/Groups/Group[@Number = '2']") != null;
            }
        }
        public bool HasGroup3
        {
            get
            {
                return _reader != null && _reader.Xml.SelectSingleNode("//SummaryInfo/Groups/Group[@Number = '3']") != null;
            }
        }
        /// <summary>
        /// Set by Init only when the report ID changes; stays empty when there is no reader, or
        /// when a non-combined summary has an empty ID or the ID "0".
        /// </summary>
        private string mstrReportSetRelationLabel = string.Empty;
        public string ReportSetRelationLabel
        {
            get
            {
                return mstrReportSetRelationLabel;
            }
            set
            {
                mstrReportSetRelationLabel = value;
            }
        }
        /// <summary>
        /// Uses the first table when TableName is empty; with no sort and no filter the raw row
        /// collection is returned, otherwise a DataView of current rows applying Filter and Sort.
        /// </summary>
        public System.Collections.IEnumerable SetData(DataSet data)
        {
            DataTable table = TableName == "" ? data.Tables[0] : data.Tables[TableName];
            return Sort == string.Empty && Filter == string.Empty ? table.Rows : (IEnumerable) new DataView(table, Filter, Sort, DataViewRowState.CurrentRows );
        }
        #endregion

        /// <summary>
        /// Static form of SetData that takes the table, sort and filter as arguments instead of
        /// reading this instance.
        /// </summary>
        public static System.Collections.IEnumerable GetData(DataSet data, string tableName, string xValue, string yValue, string sort, string filter)
        {
            DataTable table = tableName == "" ? data.Tables[0] : data.Tables[tableName];
            return sort == string.Empty && filter == string.Empty ? table.Rows : (IEnumerable) new DataView( table, filter, sort, DataViewRowState.CurrentRows );
        }

        #region Constructors
        public DataSource(string name) : this(name, string.Empty, string.Empty)
		{
		}

        public DataSource(string name, string reportID, string tableName) : this(name, reportID, tableName, string.Empty, string.Empty, string.Empty, string.Empty, null)
		{
		}

        /// <summary>
        /// Drilldown is allowed only when a reader is given and that reader allows drilldown;
        /// legend and color stay empty and no summary function applies.
        /// </summary>
        public DataSource(string name, string reportID, string tableName, string xValue, string yValue, string sort, string filter, SummaryDataReader parameters)
		{
            bool pAllowDrilldown = (parameters != null && parameters.AllowDrilldown);
			Init(name, reportID, tableName, xValue, yValue, string.Empty, sort, filter, parameters, Color.Empty, pAllowDrilldown, SummaryFunctionTypes.None);
		}

        public DataSource(string name, string reportID, string tableName, string xValue, string yValue, string legendText, string sort, string filter, SummaryDataReader parameters, Color color, bool pAllowDrilldown, SummaryFunctionTypes pSummaryFunctionType)
		{
			Init(name, reportID, tableName, xValue, yValue, legendText, sort, filter, parameters, color, pAllowDrilldown, pSummaryFunctionType);
		}
        /// <summary>
        /// Shared body of the constructors. Fields are assigned first because the FilterType lookup
        /// and the Group3 check that follow read ReportID, _reader and _xVal.
        /// </summary>
        private void Init(string name, string reportID, string tableName, string xValue, string yValue, string legendText, string sort, string filter, SummaryDataReader parameters, Color color, bool pAllowDrilldown, SummaryFunctionTypes pSummaryFunctionType)
        {
            // Compared before _reportId is overwritten; on a new instance _reportId is still
            // empty, so the label is recomputed whenever a non-empty ID is passed.
            bool blnSetReportSetLabel = (this._reportId != reportID);
            this._name = name;
            this._reportId=reportID;
            this._tableName = tableName;
            this._xVal = xValue;
            this._yVal = yValue;
            this._legend = legendText;
            this._sort = sort;
            this._filter = filter;
            this._color = color;
            this._allowDrilldown = pAllowDrilldown;
            mSummaryFunctionType = pSummaryFunctionType;
            try
            {
                this._reader = parameters;
            }
            catch
            {
                _reader = null;
            }
            // Starts true so that a source without a reader counts as resident-specific.
            mblnIsResidentSpecific = true;
            if (_reader != null)
            {
                if (blnSetReportSetLabel)
                {
                    mstrReportSetRelationLabel = string.Empty;
                    // Combined summaries get a label built from the ID, e.g. ID 42 gives "Combined
                    // Summary Set (ID #42)"; other IDs are converted to int and looked up.
                    if (parameters.Type == SummaryDataType.CombinedSummary)
                        mstrReportSetRelationLabel = "Combined Summary Set (ID #" + _reportId + ")";
                    else if (_reportId.Length > 0 && _reportId != "0")
                        mstrReportSetRelationLabel = SummaryData.GetSummaryStandardRelationString(Convert.ToInt32(_reportId));
                }

                // The finally block below runs even after a swallowed failure, so FilterType 0 or
                // 1 (including the default 0 when nothing is found) marks the source
                // resident-specific, and any other value clears the flag.
                int intFilterType = 0;
                try
                {
                    // FilterType comes from the XML attribute when it is present; otherwise it is
                    // fetched from the summary data.
                    XmlNode xnFilter = _reader.Xml.SelectSingleNode("//SummaryInfo/@FilterType");
                    if (xnFilter != null)
                        intFilterType = Convert.ToInt32(xnFilter.Value);
                    else
                    {
                        try
                        {
                            // The fallback lookup uses the cached client and security contexts;
                            // any failure is swallowed and leaves FilterType at 0.
                            ClientContext context = (ClientContext)Cache.GetCacheObject("ClientContext");
                            SecurityContext security = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                            DataSet ds = SummaryData.GetSummaryData(Convert.ToInt32(ReportID), context.ID, context.UnitID, security.OrgUnitID);
                            DataTable dt = null;
                            // SummaryInfo is preferred over SummaryTab, and only the first row's
                            // FilterType is read.
                            if (ds.Tables.Contains("SummaryInfo"))
                                dt = ds.Tables["SummaryInfo"];
                            else if (ds.Tables.Contains("SummaryTab"))
                                dt = ds.Tables["SummaryTab"];
                            if (dt != null && dt.Rows.Count > 0)
                                intFilterType = Convert.ToInt16(dt.Rows[0]["FilterType"]);
                        }
                        catch { }
                    }
                }
                catch { }
                finally { mblnIsResidentSpecific = (intFilterType == 0 || intFilterType == 1); }

                try
                {
                    // An x value that names Group3 when the XML defines no group 3 is rebuilt from
                    // the groups that do exist.
                    if (_xVal.Contains("Group3") && !HasGroup3)
                        SetDefaultXValue();
                }
                catch { }
            }
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Shallow-copies every field, then gives the clone its own reader over a freshly parsed
        /// copy of the XML, so changes to one copy's XML do not reach the other; Parameters must be
        /// non-null.
        /// </summary>
        public object Clone()
        {
            DataSource clone = this.MemberwiseClone() as DataSource;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(this.Parameters.Xml.OuterXml);
            clone.Parameters = new SummaryDataReader(this.Parameters.Name, this.Parameters.Type, doc, this.Parameters.DocumentID);
            return clone;
        }
		#endregion
		/// <summary>
		/// Serialises the settings as a source element with escaped attributes and child text;
		/// drilldown is written as 0 or 1 and the summary function by its enum name.
		/// </summary>
		public string GetResult()
		{
			StringBuilder sb = new StringBuilder("");
			sb.AppendFormat("<source name=\"{0}\" ", System.Security.SecurityElement.Escape(this.Name));
			sb.AppendFormat("tablename=\"{0}\" ", System.Security.SecurityElement.Escape(this.TableName));
			sb.AppendFormat("reportid=\"{0}\" ", System.Security.SecurityElement.Escape(this.ReportID));
			sb.AppendFormat("xvalue=\"{0}\" ", System.Security.SecurityElement.Escape(this.xValue));
			sb.AppendFormat("yvalue=\"{0}\" ", System.Security.SecurityElement.Escape(this.yValue));
			sb.AppendFormat("ylabel=\"{0}\" ", System.Security.SecurityElement.Escape(this.LegendText));
			// An empty color is written via Color.ToString, any other color as an HTML color
			// string.
			sb.AppendFormat("color=\"{0}\" ", this.Color.IsEmpty ? this.Color.ToString() : System.Drawing.ColorTranslator.ToHtml(this.Color));
            sb.AppendFormat("allowdrilldown=\"{0}\" ", Convert.ToInt16(_allowDrilldown));
            sb.AppendFormat("summaryFunction=\"{0}\">\n", mSummaryFunctionType.ToString());
			sb.AppendFormat("\t<sort>{0}</sort>\n", System.Security.SecurityElement.Escape(this.Sort));
			sb.AppendFormat("\t<filter>{0}</filter>\n", System.Security.SecurityElement.Escape(this.Filter));
			sb.AppendLine("</source>");

			return sb.ToString();
		}
        /// <summary>
        /// Rebuilds Filter from a '|'-separated list of values, matched by position to the
        /// comma-separated xValue columns. Filter stays empty when there is no reader or pFilter is
        /// null or empty, and a filter containing DetailTabID is used as given.
        /// </summary>
        internal void SetFilterValue(string pFilter)
        {
            this.Filter = "";
            if (Parameters != null && !string.IsNullOrEmpty(pFilter))
            {
                if (!pFilter.Contains("DetailTabID"))
                {
                    string[] strXVals = xValue.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // With no x columns, the system-prefixed Group1 and Group2 columns are used
                    // for each group whose field has a name.
                    if (strXVals.Length == 0)
                    {
                        List<string> aryNames = new List<string>();
                        if (Parameters.Group1.Field != null && !string.IsNullOrEmpty(Parameters.Group1.Field.Name))
                            aryNames.Add("~~*SYSTEM*~~" + "Group1");
                        if (Parameters.Group2.Field != null && !string.IsNullOrEmpty(Parameters.Group2.Field.Name))
                            aryNames.Add("~~*SYSTEM*~~" + "Group2");
                        strXVals = aryNames.ToArray();
                    }

                    StringBuilder sbFilter = new StringBuilder("");
                    // Splits on each '|' character and drops empty entries, so "A||B" yields "A"
                    // and "B".
                    string[] strFltVals = pFilter.Split("||".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < strXVals.Length; i++)
                    {
                        // A column with no matching value throws on strFltVals[i]; the exception
                        // is swallowed and that column adds no clause.
                        try
                        {
                            // Column names get the system prefix if it is missing, and single
                            // quotes in values are doubled, e.g. xValue "Group1,Group2" with
                            // values A and O'Neil gives ([~~*SYSTEM*~~Group1] = 'A') AND
                            // ([~~*SYSTEM*~~Group2] = 'O''Neil').
                            if (!strXVals[i].Contains("~~*SYSTEM*~~"))
                                strXVals[i] = "~~*SYSTEM*~~" + strXVals[i];
                            string strClause = string.Format("([{0}] = '{1}')", strXVals[i].Trim(), strFltVals[i].Trim().Replace("'", "''"));
                            // Checking sbFilter as well keeps a leading AND out of the filter when
                            // earlier clauses were skipped.
                            if (i > 0 && sbFilter.Length > 0)
                                sbFilter.Append(" AND ");
                            sbFilter.Append(strClause);
                        }
                        catch { }
                    }

                    this.Filter = sbFilter.ToString();
                }
                else
                    this.Filter = pFilter;
            }
        }
        /// <summary>
        /// Order matters: SetFilterValue replaces Filter and VerifySort trims Sort before both are
        /// passed to the DataView over the named table.
        /// </summary>
        internal DataView GetFilteredValues(string pFilter, string tableName, DataSet data)
        {
            this.SetFilterValue(pFilter);
            VerifySort(data.Tables[tableName]);
            return new DataView(data.Tables[tableName], this.Filter, this.Sort, DataViewRowState.CurrentRows);
        }
        /// <summary>
        /// Keeps only those comma-separated Sort entries that match a column of pTable as a whole
        /// string, and writes the survivors back; if none match, Sort becomes empty.
        /// </summary>
        public void VerifySort(DataTable pTable)
        {
            List<string> aryVals = new List<string>();
            string[] aryFldNames = this.Sort.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string fld in aryFldNames)
            {
                if (pTable.Columns.Contains(fld))
                    aryVals.Add(fld);
            }

            this.Sort = string.Join(",", aryVals.ToArray());
        }
        /// <summary>
        /// Only Group1 replaces the x value; Group2 and Group3 are appended to it, so with groups 1
        /// and 2 present the result is "Group1,Group2".
        /// </summary>
        public void SetDefaultXValue()
        {
            if (HasGroup1)
                _xVal = "Group1";
            if (HasGroup2)
                _xVal += ",Group2";
            if (HasGroup3)
                _xVal += ",Group3";
        }

        /// <summary>
        /// Collapses dt into one row per distinct combination of group values. Column 0 holds the
        /// summarised yValue, followed by the group columns and a RowCount; with
        /// SummaryFunctionType None, dt is returned unchanged.
        /// </summary>
        public DataTable ApplySummaryFunction(DataTable dt)
        {
            if (SummaryFunctionType == SummaryFunctionTypes.None)
                return dt;

            DataTable dtResult = new DataTable(dt.TableName);
            DataRow row = null;
            // All x entries except the last are treated as group columns, e.g. xValue
            // "Group1,Group2,Value" gives "Group1,Group2"; a single entry gives no groups.
            string strGroups = string.Join(",", xValue.Split(','), 0, xValue.Split(',').Length - 1);

            List<string> aryFldNames = new List<string>();
            aryFldNames.Add(yValue);
            if (strGroups.Length > 0)
                aryFldNames.AddRange(strGroups.Split(','));
            DataTable dtFltCopy;
            try
            {
                // For CountDistinct, duplicate value/group rows are removed first, so only
                // distinct values are counted; if a named column is missing, dt is returned
                // unchanged.
                dtFltCopy = dt.DefaultView.ToTable(SummaryFunctionType == SummaryFunctionTypes.CountDistinct, aryFldNames.ToArray());
            }
            catch
            {
                return dt;
            }

            // Column 0 becomes double for Average and int for the two counts; the other columns
            // keep their types.
            foreach (DataColumn col in dtFltCopy.Columns)
                dtResult.Columns.Add(col.ColumnName, col.Ordinal == 0 && SummaryFunctionType == SummaryFunctionTypes.Average ? typeof(double)
                    : col.Ordinal == 0 && (SummaryFunctionType == SummaryFunctionTypes.CountAll || SummaryFunctionType == SummaryFunctionTypes.CountDistinct) ? typeof(int)
                    : col.DataType);
            // Per-group row counter that supplies the counts and serves as the divisor for
            // Average.
            dtResult.Columns.Add("RowCount", typeof(short));


            string[] arrGroups = new string[0];
            if (strGroups.Length > 0)
                arrGroups = strGroups.Split(',');
            string[] arrPval = new string[arrGroups.Length];

            // Rows are sorted by the group columns so that equal groups are adjacent, and a new
            // result row starts whenever any group value differs from the previous row. With no
            // groups, only the first row starts one, giving a single total row.
            foreach (DataRow r in dtFltCopy.Select("", strGroups))
            {
                bool blnChanges = false;
                for (int i = 0; i < arrPval.Length; i++)
                {
                    blnChanges |= (arrPval[i] != Convert.ToString(r[arrGroups[i]]));
                    arrPval[i] = Convert.ToString(r[arrGroups[i]]);
                }

                if (blnChanges || row == null)
                {
                    row = dtResult.NewRow();
                    // Group values go after column 0, in the same order as strGroups.
                    row[0] = 0;
                    for (int i = 0; i < arrPval.Length; i++)
                        row[i + 1] = arrPval[i];
                    row["RowCount"] = 0;
                    dtResult.Rows.Add(row);
                }

                //set up as an increment counter
                row["RowCount"] = Convert.ToInt16(row["RowCount"]) + 1;

                // Today leaves column 0 at 0; the counts copy RowCount; Sum and Average add
                // non-null values. E.g. values 2, 4 and null in one group sum to 6 with RowCount
                // 3.
                switch (SummaryFunctionType)
                {
                    case SummaryFunctionTypes.Today:
                        break;
                    case SummaryFunctionTypes.CountAll:
                    case SummaryFunctionTypes.CountDistinct:
                        row[0] = row["RowCount"];
                        break;
                    case SummaryFunctionTypes.Sum:
                    case SummaryFunctionTypes.Average:
                        try
                        {
                            if (r[0] != DBNull.Value)
                                row[0] = Convert.ToDouble(row[0]) + Convert.ToDouble(r[0]);
                        }
                        catch { }
                        break;
                }


            }

            // Average divides the sum by RowCount, which includes null rows, so the example above
            // gives 6 / 3 = 2.
            if (SummaryFunctionType == SummaryFunctionTypes.Average)
            {
                foreach (DataRow r0 in dtResult.Rows)
                    r0[0] = Convert.ToDouble(r0[0]) / Convert.ToDouble(r0["RowCount"]);
            }


            // The x value is narrowed to the group columns, and drilldown is turned off for the
            // summarised data.
            if (arrGroups.Length > 0) 
                this.xValue = strGroups;

            this.AllowDrilldown = false;
            return dtResult;
        }
    }
}
