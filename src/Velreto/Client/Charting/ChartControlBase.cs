/*
 * Base Windows Forms user control for dashboard items (charts, gauges, listings and document
 * fields) that turns a stored XML chart definition into data-bound series. GetChart and
 * GetChartFromRow take a chart record, either from the cached "EMRChart" DataSet or from the EMR
 * web service, build the concrete container for its type, and call Initialize. Initialize checks
 * functional security, then parses each mapping source into a DataSource on Mapping through
 * MapDataSource. Once data arrives, Map shapes the DataSet for the container kind and then calls
 * OnDataMapped. Hover and DrillDown apply the same drill-down flags, and DrillDown opens a modal
 * detail listing while IsDrilling blocks re-entry. The service proxy and both security contexts
 * are static fields, so every chart instance shares them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Dundas.Charting.WinControl;

using Velreto.Client.EMRData;
using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.EMRSecurity;
using Velreto.Client;

namespace Velreto.Client.Charting
{
    /// <summary>
    /// Describes an object that can be plugged-in as a new chart type
    /// </summary>
    public class ChartControlBase : System.Windows.Forms.UserControl, ICloneable
    {
        protected EventHandler<EventArgs> DataMapped;
        /// <summary>
        /// Backing field for IsDrilling; assigning it directly skips the cursor change that the
        /// property setter makes.
        /// </summary>
        protected bool mblnIsDrilling;
        private DataMapping _mapping;
        /// <summary>
        /// Static, so one service proxy is shared by all chart instances and created on first use
        /// through EMRWeb.
        /// </summary>
        protected static Velreto.Server.EMR mobjEMR;
        /// <summary>
        /// Filled from the client cache on first read of Context; while the cache yields null,
        /// every read queries the cache again.
        /// </summary>
        protected static SecurityContext mSContext;
        protected static EMRSecurityContext mobjEMRSecurity;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gets or sets a value that indicates if the chart is in a flashing/drilling state
        /// </summary>
        public bool IsDrilling
        {
            get { return mblnIsDrilling; }
            // Besides storing the flag, the setter switches the control's cursor, so the wait
            // cursor shows for exactly as long as a drill-down is running.
            set
            {
                mblnIsDrilling = value;
                if (mblnIsDrilling)
                    Cursor = Cursors.WaitCursor;
                else
                    Cursor = Cursors.Default;
            }
        }

        protected static Velreto.Server.EMR EMRWeb
        {
            get
            {
                // Lazy creation: the first caller of any instance constructs the proxy, and later
                // callers reuse it.
                if (mobjEMR == null)
                    mobjEMR = new Velreto.Server.EMR();

                return mobjEMR;
            }
        }

        protected static SecurityContext Context
        {
            get
            {
                // The cast fails if the cached object is not a SecurityContext; a missing entry
                // leaves the field null.
                if (mSContext == null)
                    mSContext = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");

                return mSContext;
            }
        }

        protected static EMRSecurityContext EMRSecurity
        {
            get
            {
                // Same lazy cache lookup as Context; MapDataSource and Initialize depend on this
                // returning a non-null context unless admin mode skips the check.
                if (mobjEMRSecurity == null)
                    mobjEMRSecurity = (EMRSecurityContext)Velreto.Client.Cache.GetCacheObject("EMRSecurityContext");

                return mobjEMRSecurity;
            }
        }

        /// <summary>
        /// Filter text handed to drill-down listings; the getter turns null into empty.
        /// </summary>
        string _filter = string.Empty;
        bool _allowDrilldown = true;

        /// <summary>
        /// Initializes a new instance of the chart control
        /// </summary>
        public ChartControlBase()
        {
            InitializeComponent();
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of the object
        /// </summary>
        /// <returns>A copy of the object</returns>
        public object Clone()
        {
            // MemberwiseClone is a shallow copy, so reference fields such as the colors list end
            // up shared with the original. Only the mapping is cloned separately, and because the
            // field is read directly rather than through Mapping, a mapping must already exist.
            ChartControlBase result = this.MemberwiseClone() as ChartControlBase;
            result._mapping = (DataMapping)_mapping.Clone();

            return result;
        }

        #endregion

        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        /// <value>The filter.</value>
        public string Filter
        {
            get
            {
                // Normalising null here means callers of Filter never have to null-check it, even
                // after Filter has been set to null.
                if (_filter == null)
                {
                    _filter = string.Empty;
                }
                return _filter;
            }
            set { _filter = value; }
        }

        /// <summary>
        /// Gets or sets the allow drilldown.
        /// </summary>
        /// <value>The allow drilldown.</value>
        public bool AllowDrilldown
        {
            get { return _allowDrilldown; }
            set { _allowDrilldown = value; }
        }

        string _displayName;
        int _id;
        int _recordStatus;
        string _description;
        List<Color> _colors;

        protected bool mblnIsSampleData;
        protected bool mblnIsInitialized;

        /// <summary>
        /// Gets and sets the DisplayName
        /// </summary>
        virtual public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// Gets the number of Series this chart is using
        /// </summary>
        public int SeriesCount
        {
            // Reading Mapping creates an empty mapping if none exists, so this returns 0 rather
            // than throwing on a fresh control.
            get { return Mapping.DataSources.Count; }
        }

        /// <summary>
        /// Gets and sets the ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the Record Status
        /// </summary>
        public int RecordStatus
        {
            get { return _recordStatus; }
            set { _recordStatus = value; }
        }

        /// <summary>
        /// Gets and sets the Description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Gets or sets the DataMapping to used for the chart
        /// </summary>
        public DataMapping Mapping
        {
            get
            {
                // The default mapping name comes from the ID at first access, e.g. ID 42 gives
                // "42_mapping". ID should therefore be set before anything touches Mapping.
                if (_mapping == null)
                    _mapping = new DataMapping(_id.ToString() + "_mapping", this);

                return _mapping;
            }
            set { _mapping = value; }
        }

        /// <summary>
        /// The colors for each series
        /// </summary>
        public List<Color> Colors
        {
            get
            {
                if (_colors == null)
                    _colors = new List<Color>();

                return _colors;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates the use of sample data
        /// </summary>
        public bool IsSampleData
        {
            get { return mblnIsSampleData; }
            set { mblnIsSampleData = value; }
        }

        /// <summary>
        /// Gets a value that indicates if the chart has been initialized
        /// </summary>
        public bool IsInitialized
        {
            get { return mblnIsInitialized; }
        }

        /// <summary>
        /// Use this member to determine if all the selected data sources are resident-specific
        /// </summary>
        public bool IsResidentSpecific
        {
            // With no sources this is true; otherwise only the first data source decides, whatever
            // the other sources report.
            get { return Mapping == null || Mapping.DataSources == null || Mapping.DataSources.Count <= 0 || Mapping.DataSources[0].IsResidentSpecific; }
        }

        bool _adminMode;
        /// <summary>
        /// Gets and sets the admin mode
        /// </summary>
        public bool AdminMode
        {
            get { return _adminMode; }
            set { _adminMode = value; }
        }

        bool _selected;
        /// <summary>
        /// Gets the selected status
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
        }

        /// <summary>
        /// Gets the type of this ChartControlBase -- Required
        /// </summary>
        virtual public ChartType Type
        {
            get
            {
                // Classification by runtime type: anything that is neither a gauge nor a listing
                // reports Chart unless a subclass overrides Type.
                if (this is GaugeContainer)
                    return ChartType.Gauge;
                else if (this is ListingContainer)
                    return ChartType.List;
                else
                    return ChartType.Chart;
            }
        }


        /// <summary>
        /// Adds hookup for a multi-series chart
        /// </summary>
        /// <param name="pstrTableName"></param>
        /// <param name="pSource"></param>
        virtual public void AddSeries(string pstrTableName, DataSource pSource)
        {
            // Copies every field of the given source except sort and filter, which are passed as
            // empty strings, and records the table name under which the data will be found.
            Mapping.AddDataSource(pSource.Name, pSource.ReportID,
                    pstrTableName, pSource.xValue, pSource.yValue, pSource.LegendText, string.Empty, string.Empty,
                    pSource.Parameters, pSource.Color, pSource.AllowDrilldown,pSource.SummaryFunctionType);
        }

        /// <summary>
        /// Adds hookup for a multi-series chart
        /// </summary>
        /// <param name="name">Display name of the series</param>
        /// <param name="reportId">ID of the Advanced Report, identifier only</param>
        /// <param name="xValue">Name of the xvalue -- selector of data</param>
        /// <param name="yValue">Name of the yvalue -- selector of data</param>
        /// <param name="parameters">Parameters to acquire data with</param>
        virtual public void AddSeries(string name, string reportId, string xValue, string yValue, SummaryDataReader parameters)
        {
            // Short form used when there is no legend text, color, drill-down flag or summary
            // function; those take the mapping's defaults.
            Mapping.AddDataSource(name, reportId, string.Empty, xValue, yValue, string.Empty, string.Empty, parameters);
        }

        /// <summary>
        /// Adds hookup for a multi-series chart
        /// </summary>
        /// <param name="name">Display name of the series</param>
        /// <param name="reportId">ID of the Advanced Report, identifier only</param>
        /// <param name="xValue">Name of the xvalue -- selector of data</param>
        /// <param name="yValue">Name of the yvalue -- selector of data</param>
        /// <param name="yLabel">Legend Text</param>
        /// <param name="color">Series Color</param>
        /// <param name="parameters">Parameters to acquire data with</param>
        virtual public void AddSeries(string name, string reportId, string xValue, string yValue, string yLabel, Color color, SummaryDataReader parameters, bool pAllowDrilldown,SummaryFunctionTypes pSummaryFunctionType)
        {
            Mapping.AddDataSource(name, reportId, string.Empty, xValue, yValue, yLabel, string.Empty, string.Empty, parameters, color, pAllowDrilldown,pSummaryFunctionType);
        }

        /// <summary>
        /// Gets the chart XML from the chart object
        /// </summary>
        /// <returns>The XML for this invoker</returns>
        virtual public string GetTemplate()
        {
            // Each concrete chart type has to override this; the base version only throws.
            throw new Exception("This method must be implemented in an inheriting class.");
        }

        /// <summary>
        /// Checks if this chart has been databound or not: i.e. has a DataReader
        /// </summary>
        virtual public bool IsDatabound()
        {
            // Starts from true and ANDs in each source, so a chart with no data sources counts as
            // databound. Any source whose report ID has no data in the mapping makes the result
            // false.
            bool result = true;

            foreach (DataSource source in Mapping.DataSources)
            {
                result &= Mapping.ContainsData(source.ReportID);
            }

            return result;
        }

        virtual public void Initialize(string template)
        {
            this.Initialize(template, false);
        }

        virtual public void Initialize(string template, bool pblnIsAdminMode)
        {
            // Stored first because MapDataSource reads _adminMode to decide whether to skip
            // field-level security.
            _adminMode = pblnIsAdminMode;
            XmlDocument xml = new XmlDocument();
            // Throws if the template is not well-formed XML, before any security check runs.
            xml.LoadXml(template);

            // A functional-security result below 3 grants access, and admin mode skips the check.
            // With 3 or above the control is hidden and none of its sources are mapped.
            if (pblnIsAdminMode || EMRSecurity.CheckFunctionalSecurity("Dashboard Charts", "Dashboard Chart", this.ID.ToString(), "", "") < 3)
            {
                // Each source element under any mapping element becomes one series through
                // MapDataSource, in document order.
                XmlNodeList mappings = xml.SelectNodes("//mapping/source");

                foreach (XmlNode mapping in mappings)
                    this.MapDataSource(mapping, EMRSecurity);

                // Drill-down permission is checked separately from view permission. This happens
                // even in admin mode, where it is the only security call.
                _allowDrilldown = EMRSecurity.CheckFunctionalSecurity("Dashboard Charts", "Dashboard Chart", this.ID.ToString(), "Allow Drilldown", "") < 3;
            }
            else
                this.Visible = false;
        }

        public static ChartControlBase GetChartFromRow(dsChart.EMRChartRow row)
        {
            return GetChartFromRow(row, false);
        }

        public static ChartControlBase GetChartFromRow(dsChart.EMRChartRow row, bool pblnIsAdminMode)
        {
            ChartControlBase result = null;
            // The stored type ID is cast straight to ChartType. A value with no case leaves result
            // null, so the method returns null, while StopLight throws.
            switch ((ChartType)row.xEMRChartTypeID)
            {
                case ChartType.Chart:
                    ChartContainer container = new ChartContainer();

                    // ID is set before Initialize because the security checks and the default
                    // mapping name both use it.
                    container.ID = row.EMRChartID;
                    container.Initialize(row.ChartDefinitions, pblnIsAdminMode);

                    result = container;
                    break;
                case ChartType.Gauge:
                    GaugeContainer gauge = new GaugeContainer();

                    gauge.ID = row.EMRChartID;
                    gauge.Initialize(row.ChartDefinitions, pblnIsAdminMode);

                    result = gauge;
                    break;
                case ChartType.List:
                    // Listings are built by a factory that reads the definition, rather than by a
                    // plain constructor.
                    ListingContainer list = ListingContainer.GetListContainer(row.ChartDefinitions);

                    list.ID = row.EMRChartID;
                    list.Initialize(row.ChartDefinitions, pblnIsAdminMode);

                    result = list;
                    break;
                case ChartType.DocumentField:
                    FieldContainer field = new FieldContainer();

                    field.ID = row.EMRChartID;
                    field.Initialize(row.ChartDefinitions, pblnIsAdminMode);

                    result = field;
                    break;
                case ChartType.StopLight:
                    throw new Exception("Chart Type currently not supported or not valid.");
            }

            // Unmatched types return null without copying any row metadata.
            if (result == null)
                return result;

            // Display metadata comes from the row after Initialize, so it overwrites anything the
            // template set.
            result.DisplayName = row.DisplayName;
            result.Description = row.Description;
            result.RecordStatus = row.RecordStatus;

            return result;
        }

        public static ChartControlBase GetChart(int id, bool admin)
        {
            DataSet data = null;

            // A cached "EMRChart" DataSet takes priority. Otherwise the service is asked for this
            // ID with a key generated from the cached SecurityContext.
            if (Velreto.Client.Cache.CheckCacheExists("EMRChart"))
                data = (DataSet)Velreto.Client.Cache.GetCacheObject("EMRChart");
            else
                data = EMRWeb.GetEMRChart(id, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

            dsChart dataSet = new dsChart();

            if (data.Tables.Count == 0)
                return null;

            // Merging into the typed dsChart table lets the selected row be cast to EMRChartRow
            // below.
            dataSet.EMRChart.Merge(data.Tables[0]);

            if (dataSet.EMRChart.Rows.Count == 0)
                return null;

            // The cached set may hold several charts, so the row is picked by ID; only the first
            // match is used.
            DataRow[] rows = dataSet.EMRChart.Select("EMRChartID=" + id);

            if (rows.Length == 0)
                return null;

            return ChartControlBase.GetChartFromRow((dsChart.EMRChartRow)rows[0], admin);
        }

        public virtual void OnChartClick(object sender, MouseEventArgs e)
        {
            // Concrete charts override this to respond to clicks; the base version throws.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Sets the hand cursor only when the point under the mouse belongs to a data source that
        /// can actually be drilled into. Each early return leaves the cursor as it was.
        /// </summary>
        protected virtual void OnChartHover(object sender, MouseEventArgs e)
        {
            if (this.IsDrilling)
                return;

            if (this.AdminMode || this.IsSampleData || !this.AllowDrilldown)
                return;

            if (this.Mapping == null || this.Mapping.DataSources.Count == 0)
                return;

            DataSource src = null;

            if (this is ChartContainer)
            {
                // The Dundas hit test gives the series under the mouse, which is matched to the
                // first data source whose Name equals the series name.
                Dundas.Charting.WinControl.Series temp = ((ChartContainer)this).DundasChart.HitTest(e.X, e.Y).Series;

                if (temp != null)
                    src = this.Mapping.DataSources.Find(delegate(DataSource match)
                    {
                        return match.Name == temp.Name;
                    });
            }
            else if (this is GaugeContainer)
            {
                // Gauges and listings treat any hit as the first data source, because only that
                // one is consulted.
                if (((GaugeContainer)this).Gauge.HitTest(e.X, e.Y) != null)
                    src = this.Mapping.DataSources[0];
            }
            else if (this is ListingContainer)
            {
                if (((ListingContainer)this).ListingGrid.GridViewElement.HitTest(new Point(e.X, e.Y)))
                {
                    src = this.Mapping.DataSources[0];
                }
            }

            if (src != null)
            {
                if (!src.AllowDrilldown)
                    return;

                // Mirrors the checks in DrillDown: parameters must exist and allow drill-down, and
                // FilteredDetail sources are already at detail level.
                if (src.Parameters == null || !src.Parameters.AllowDrilldown || src.Parameters.Type == SummaryDataType.FilteredDetail)
                    return;

                this.Cursor = Cursors.Hand;
            }
            else
            {
                // Only a miss resets the cursor; hitting a source that cannot drill leaves it
                // unchanged.
                this.Cursor = Cursors.Default;
            }
        }

        public virtual void SetSeries(string name, System.Collections.IEnumerable dataSource, string xValue, string yValue, string xLabel, string yLabel, SummaryDataReader parameters, Color color)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void SetSeries(string name, DataSource source)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void SetStyles(XmlDocument styles)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void SetLayoutFromTemplate(string template)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void SetChartType(int displayType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void SetMapping(XmlNode mappingNode)
        {
            try
            {
                _mapping = new DataMapping(mappingNode.SelectSingleNode("@name").Value, this);
            }
            catch { }
        }

        public virtual void FitChart(Control container)
        {
            //Do nothing, implement in inheriting class
        }

        /// <summary>
        /// Reads one source element into Mapping. Every attribute except name is optional. A
        /// missing attribute makes SelectSingleNode return null, so reading Value throws, the empty
        /// catch runs, and the default stays. A missing name attribute is not caught and ends
        /// Initialize with an exception.
        /// </summary>
        void MapDataSource(XmlNode dataSource, EMRSecurityContext security)
        {
            string display = dataSource.SelectSingleNode("@name").Value;
            string tablename = string.Empty;

            try
            {
                tablename = dataSource.SelectSingleNode("@tablename").Value;
            }
            catch { }

            string reportID = string.Empty;

            try
            {
                reportID = dataSource.SelectSingleNode("@reportid").Value;
            }
            catch { }

            string xvalue = "";

            try
            {
                xvalue = dataSource.SelectSingleNode("@xvalue").Value;
            }
            catch { }

            string yvalue = "";
            try
            {
                yvalue = dataSource.SelectSingleNode("@yvalue").Value;
            }
            catch { }

            string ylabel = "";
            try
            {
                ylabel = dataSource.SelectSingleNode("@ylabel").Value;
            }
            catch { }

            Color color = Color.Empty;
            try
            {
                // Accepts HTML-style colors such as "#FF0000" or named colors; anything unparsable
                // leaves Color.Empty.
                color = ColorTranslator.FromHtml(dataSource.SelectSingleNode("@color").Value);
            }
            catch { }

            string sort = "";
            try
            {
                // The leading // searches from the document root, so every source gets the first
                // sort element anywhere in the template; the filter below works the same way.
                sort = dataSource.SelectSingleNode("//sort").InnerText;
            }
            catch { }

            string filter = "";
            try
            {
                filter = dataSource.SelectSingleNode("//filter").InnerText;
            }
            catch { }

            SummaryDataReader parameters = null;
            try
            {
                // A report ID that is empty or not numeric throws here and is swallowed, leaving
                // parameters null, so the source is still added without summary parameters.
                int id = Convert.ToInt32(reportID);
                DataSet result = EMRWeb.EMRDataSummarySelect(id, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                if (result != null && result.Tables.Contains("SummaryInfo"))
                {
                    DataTable table = result.Tables["SummaryInfo"];
                    if (table.Rows.Count > 0)
                    {
                        string name = table.Rows[0]["SummaryName"].ToString();
                        SummaryDataType summaryType = (SummaryDataType)Convert.ToInt32(table.Rows[0]["SummaryType"]);
                        XmlDocument info = new XmlDocument();
                        info.LoadXml(table.Rows[0]["SummaryInfo"].ToString());
                        XmlDocument fields = new XmlDocument();
                        int documentID = 0;

                        try
                        {
                            // Missing or non-integer DocumentID leaves 0, which also bypasses the
                            // field-security check below.
                            documentID = (int)table.Rows[0]["DocumentID"];
                        }
                        catch { }

                        // A field-security result of 3 on the y field drops this source
                        // completely: the method returns before AddDataSource.
                        if (!_adminMode && documentID != 0 && security.CheckFieldSecurity(documentID, yvalue) == 3)
                            return;

                        // Only FilteredDetail summaries load report fields. Blank text leaves an
                        // empty XmlDocument, while a parse failure sets fields to null.
                        if (summaryType == SummaryDataType.FilteredDetail)
                        {
                            try
                            {
                                string fieldsXml = table.Rows[0]["ReportFields"].ToString().Trim();
                                if (fieldsXml != string.Empty)
                                    fields.LoadXml(fieldsXml);
                            }
                            catch
                            {
                                fields = null;
                            }
                        }

                        int combineOption = 0;
                        try
                        {
                            combineOption = (int)table.Rows[0]["CombineOption"];
                        }
                        catch { }

                        parameters = SummaryDataReader.GetReader(name, summaryType, info, fields, documentID, combineOption);
                    }
                }
            }
            catch { }

            // The summary parameters set the default; an explicit @allowdrilldown attribute
            // overrides it.
            bool allowDrilldown = false;

            if (parameters != null)
            {
                allowDrilldown = parameters.AllowDrilldown;
            }

            try
            {
                // The attribute is parsed as a number, so "0" is false and any other integer is
                // true; text like "true" fails and keeps the earlier value.
                allowDrilldown = Convert.ToBoolean(Convert.ToInt16(dataSource.SelectSingleNode("@allowdrilldown").Value));
            }
            catch { }

            SummaryFunctionTypes sum = 0;

            try
            {
                // The enum converter parses the attribute by member name; a missing or unknown
                // value leaves 0.
                sum = (SummaryFunctionTypes)TypeDescriptor.GetConverter(typeof(SummaryFunctionTypes)).ConvertFromString(dataSource.SelectSingleNode("@summaryFunction").Value);
            }
            catch { }

            Mapping.AddDataSource(display, reportID, tablename, xvalue, yvalue, ylabel, sort, filter, parameters, color, allowDrilldown,sum);
        }



        protected string GetMappingResult()
        {
            // Reads the field directly, so it throws if no mapping has been created yet.
            return _mapping.GetResult();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // In admin mode, MouseClick and Click are not passed to the base control, so
            // subscribers receive neither event.
            if (!this.AdminMode)
                base.OnMouseClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (!this.AdminMode)
                base.OnClick(e);
        }

        public void Deselect()
        {
            // Clears the selection border along with the flag.
            BorderStyle = BorderStyle.None;
            _selected = false;
        }

        public void Map()
        {
            Mapping.Map();
        }

        /// <summary>
        /// Binds one data source's returned DataSet to the control in the way its container kind
        /// needs, then calls OnDataMapped.
        /// </summary>
        public void Map(DataSource pSource, DataSet data)
        {
            var v = this as ChartControlBase;
            if (Filter == null)
            {
                Filter = "";
            }
            if (this is ChartContainer)
            {
                // A chart needs at least one known result table and both axis names; otherwise it
                // returns before OnDataMapped is called.
                if (!data.Tables.Contains("DetailTab")
                    && !data.Tables.Contains("SummaryTab1")
                    && !data.Tables.Contains("SummaryTab2"))
                    return;

                if (pSource.yValue == "" || pSource.xValue == "")
                    return;

                string xvalue = pSource.xValue;

                DataTable temp = null;

                // Table priority: SummaryTab2 if present, then DetailTab for FilteredDetail
                // sources, else SummaryTab1.
                if (data.Tables.Contains("SummaryTab2"))
                {
                    temp = GetSourceData(pSource, "SummaryTab2", data);
                }
                else if (pSource.Parameters != null && pSource.Parameters.Type == SummaryDataType.FilteredDetail)
                {
                    temp = this.GetSourceData(pSource, "DetailTab", data);
                }
                else
                {
                    temp = GetSourceData(pSource, "SummaryTab1", data);
                }

                // The axis label defaults to the report ID and is replaced by the parameters' x
                // label when that is non-empty.
                string display = pSource.ReportID;

                if (pSource.Parameters != null && pSource.Parameters.GetXLabel() != string.Empty)
                {
                    display = pSource.Parameters.GetXLabel();
                }
                ((ChartContainer)v).SetSeries(pSource.Name, temp.Rows, "SortedValue", display, pSource);
                // Puts back the xValue captured before SetSeries, undoing any change the series
                // setup made to the source.
                pSource.xValue = xvalue;

            }
            else if (this is GaugeContainer)
            {
                string tabname = "SummaryTab1";
                if (pSource.Parameters != null)
                {
                    // Gauges read the table named by their parameters; a missing table makes the
                    // indexer return null and SetSeries receives nothing usable.
                    tabname = pSource.Parameters.GetTableName();
                }

                ((GaugeContainer)v).SetSeries(data.Tables[tabname].Rows, pSource);
            }
            else if (this is ListingContainer)
            {
                ListingContainer container = this as ListingContainer;
                // Only default listings get a sort and have the source registered on their
                // mapping; other list types take the DataSet as it is.
                if (container.ListType == ListingTypes.Default)
                {
                    string sort = "";
                    if (pSource.Parameters != null)
                    {
                        try
                        {
                            if (pSource.HasGroup1)
                            {
                                // Group sorting applies only to summary kinds, e.g. groups 1 and 3
                                // present give "Group1Sort,Group3Sort". An exception here is
                                // swallowed and leaves the source's Sort unchanged.
                                if (pSource.Parameters.Type == SummaryDataType.Summary
                                        || pSource.Parameters.Type == SummaryDataType.CombinedSummary)
                                {
                                    sort = "Group1Sort";

                                    if (pSource.HasGroup2)
                                    {
                                        sort += ",Group2Sort";
                                    }
                                    if (pSource.HasGroup3)
                                    {
                                        sort += ",Group3Sort";
                                    }
                                }
                            }

                            pSource.Sort = sort;
                        }
                        catch { }
                    }

                    container.Mapping.SetDataSource(pSource, data);
                }
                container.SetSeries(data);
            }
            else
            {
                //Do nothing for FieldContainer Types
            }

            // Called for every container kind, including field containers, unless the chart branch
            // returned early.
            OnDataMapped();
        }

        public virtual void OnDataMapped()
        {
        }

        /// <summary>
        /// Returns the rows for a chart series as a table with a "SortedValue" label column.
        /// String-typed y columns produce a new table that is cached in the DataSet under a key, so
        /// later calls reuse it.
        /// </summary>
        DataTable GetSourceData(DataSource pSource, string tableName, DataSet data)
        {
            // Key example: xValue "Unit, Floor", yValue "Count", function None gives "Unit
            // Floor_Count_None". Commas are removed, not the spaces after them.
            string tablekey = pSource.xValue.Replace(",", "").Trim() + "_" + pSource.yValue.Trim() + "_"+ pSource.SummaryFunctionType;

            if (data.Tables.Contains(tablekey))
            {
                return data.Tables[tablekey];
            }
            else
            {
                DataTable source = data.Tables[tableName];

                // The y column must exist in the named table; otherwise col is null and reading
                // its DataType below throws.
                DataColumn col = source.Columns[pSource.yValue];

                string sort = string.Empty;

                // Sorts by whichever group sort columns exist, in group order; with no Group1Sort
                // the view keeps the table's row order.
                if (source.Columns.Contains("Group1Sort"))
                {
                    sort = "Group1Sort";

                    if (source.Columns.Contains("Group2Sort"))
                    {
                        sort += ",Group2Sort";
                    }
                    if (source.Columns.Contains("Group3Sort"))
                    {
                        sort += ",Group3Sort";
                    }
                }

                DataView view = new DataView(data.Tables[tableName], string.Empty, sort, DataViewRowState.CurrentRows);

                DataTable sorted = null;
                
                
                if(pSource.SummaryFunctionType != SummaryFunctionTypes.None)
                {
                    // The summary function works on a sorted copy, so the DataSet's original table
                    // is not changed.
                    sorted = pSource.ApplySummaryFunction(view.ToTable());
                }
                else
                {
                    sorted = view.ToTable();
                }


                // The type is taken from the source column, not from the summarised table. A
                // string y column is rebuilt as label plus double value, and text that cannot be
                // parsed becomes 0.
                if (col.DataType == typeof(string))
                {
                    DataTable temp = new DataTable(tablekey);
                    temp.Columns.Add("SortedValue", typeof(string));
                    temp.Columns.Add(pSource.yValue, typeof(double));

                    foreach (DataRow row in sorted.Rows)
                    {
                        string sortValue = this.GetSortedColumnLabel(row, pSource);

                        double yvalue = 0;

                        try
                        {
                            yvalue = Convert.ToDouble(row[pSource.yValue].ToString());
                        }
                        catch { }

                        temp.Rows.Add(sortValue, yvalue);
                    }

                    temp.AcceptChanges();

                    // Adding the table under tablekey lets the Contains check at the top return it
                    // on the next call, which skips sorting and summarising.
                    data.Tables.Add(temp);

                    sorted = temp;
                }
                else if (!sorted.Columns.Contains("SortedValue"))
                {
                    sorted.Columns.Add(new DataColumn("SortedValue", typeof(string)));

                    foreach (DataRow row in sorted.Rows)
                    {
                        row["SortedValue"] = this.GetSortedColumnLabel(row, pSource);
                    }
                }


                return sorted;
            }
        }

        /// <summary>
        /// Builds the x label for a row. A single column is used as is. Otherwise each
        /// comma-separated name found as a column is joined with " - ", e.g. Unit "A" and Floor "2"
        /// give "A - 2". Names with no matching column are skipped.
        /// </summary>
        string GetSortedColumnLabel(DataRow row, DataSource pSource)
        {
            string sortValue = string.Empty;

            if (row.Table.Columns.Contains(pSource.xValue))
            {
                sortValue = Convert.ToString(row[pSource.xValue]);
            }
            else
            {
                string[] xval = pSource.xValue.Split(',');

                foreach (string x in xval)
                {
                    if (row.Table.Columns.Contains(x.Trim()))
                    {
                        sortValue += Convert.ToString(row[x.Trim()]) + " - ";
                    }
                }

                // TrimEnd removes the trailing separator, but it also strips any hyphens or spaces
                // at the end of the last value itself.
                sortValue = sortValue.TrimEnd(new char[] { '-', ' ' });
            }

            return sortValue;
        }

        public void DrillDown(DataSource source, int summaryID)
        {
            this.DrillDown(source, summaryID, "");
        }
        public void DrillDown(DataSource source, int summaryID, string filter)
        {
            // Re-entry guard: a second click while the preview is open does nothing.
            if (this.IsDrilling)
                return;

            if (source.Parameters == null || source.Parameters.Type == SummaryDataType.FilteredDetail)
                return;

            // Drill-down needs permission at three levels: this chart, the source, and the
            // source's summary parameters.
            if (!this._allowDrilldown || !source.AllowDrilldown || !source.Parameters.AllowDrilldown)
                return;

            // int.MinValue stays when the report ID is not numeric, so the reportID > 0 test below
            // blocks drilling for non-numeric, zero or negative IDs.
            int reportID = int.MinValue;
            try
            {
                reportID = Convert.ToInt32(source.ReportID);
            }
            catch { }

            if (reportID > 0)
            {
                // Setting the flag shows the wait cursor and makes OnChartHover and DrillDown
                // return at once until it is cleared.
                this.IsDrilling = true;

                // The summary fetched is the one named by summaryID, not the source's report ID.
                DataSet data = EMRWeb.EMRDataSummarySelect(summaryID, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // With no summary info the flag is cleared again before returning, restoring the
                // default cursor.
                if (!data.Tables.Contains("SummaryInfo") || data.Tables["SummaryInfo"].Rows.Count == 0)
                {
                    this.IsDrilling = false;
                    return;
                }

                DataRow summaryRow = data.Tables["SummaryInfo"].Rows[0];
                string name = summaryRow["SummaryName"].ToString();

                string tableName = "DetailTab";

                XmlDocument info = new XmlDocument();
                info.LoadXml(summaryRow["SummaryInfo"].ToString());
                int documentID = 0;

                try
                {
                    documentID = (int)summaryRow["DocumentID"];
                }
                catch { }

                // The detail source uses summaryID as its report ID, reads the DetailTab table,
                // and is always FilteredDetail, which keeps the preview itself from drilling
                // further.
                DataSource pSource = new DataSource(name, summaryID.ToString(), tableName, source.xValue, source.yValue, "", "", new SummaryDataReader(name, SummaryDataType.FilteredDetail, info, documentID));

                ListingContainer newContainer = new ListingContainer();
                newContainer.BackColor = this.BackColor;
                if (this is ListingContainer)
                {
                    // A listing passes its settings on to the preview with the column list
                    // emptied.
                    Admin.ListContainerSettings settings = ((ListingContainer)this).GetSettings();
                    settings.Columns.Clear();
                    newContainer.SetSettings(settings);
                }

                newContainer.Filter = filter;
                // Detail data comes from this chart's mapping, looked up by the summary ID as a
                // string.
                newContainer.Mapping.SetDataSource(pSource, Mapping.GetDataSet(summaryID.ToString()));
                newContainer.SetEnableGrouping(true);
                newContainer.SetEnableFiltering(true);


                Admin.frmChartPreview preview = new Admin.frmChartPreview();
                preview.Initialize(newContainer);
                preview.StartPosition = FormStartPosition.CenterParent;
                // The title is the source name when the legend is empty, otherwise the legend text
                // followed by " Details".
                preview.Text = source.LegendText.Length == 0 ? source.Name : source.LegendText + " Details";
                // ShowDialog blocks until the preview closes; only then is IsDrilling cleared.
                preview.ShowDialog(this);
                this.IsDrilling = false;
            }
        }

        public bool IsSpecial()
        {
            // Document fields and non-default listings count as special; the cast is reached only
            // when Type reports List.
            return this.Type == ChartType.DocumentField
                || (this.Type == ChartType.List && ((ListingContainer)this).ListType != ListingTypes.Default);
        }

        protected string GetTableName(SummaryDataReader parameters)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base control disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: font-based auto scaling and double buffering for this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "ChartControlBase";
            this.ResumeLayout(false);
        }
    }
}
