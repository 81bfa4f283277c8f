/*
 * Holds one saved report view: its identity, titles, type, column lists and layout definition.
 * Initialize loads it from a database row, and Save writes it back as the XML that GetResult
 * produces. Column lists are created on first access, so they are never null. The summary data
 * reader loads on demand and must exist before GetDetailColumns or the security checks behind
 * ShowDetails can look up the document ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Velreto.Client.EMRData;
using System.Xml;
using System.Security;
using Velreto.Client.EMRSecurity;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.EMRReportView
{
    /// <summary>
    /// Numeric values are stored in the ReportType column and cast back in Initialize.
    /// </summary>
    public enum ReportViewTypes
    {
        Standard = 1,
        Detail = 2,
        Hybrid = 3
    }

    public class ReportView
    {
        #region Fields
        public EMRSecurityContext Context
        {
            // Read from the cache on every access.
            get { return (EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext"); }
        }

        /// <summary>
        /// -1 marks a view not yet saved; Save replaces it with the server's new ID.
        /// </summary>
        private int _reportId = -1;
        private int _summary = -1;
        private int _status = 1;
        private ReportViewTypes _type = ReportViewTypes.Standard;
        private bool _showDetails = false;
        private string _title;
        private string _desc;
        private string _summaryTitle;
        private string mstrReportSetRelationLabel = string.Empty;

        private ColumnSettingsList _columns = null;
        private SummaryColumnList _summaryColumns = null;
        private ColumnSettingsList _details = null;
        private string _reportDefinition;

        private SummaryDataReader _reader = null;
        #endregion

        #region Properties

        public int ID
        {
            get { return (_reportId); }
            set { _reportId = value; }
        }

        public bool ShowDetails
        {
            get
            {
                // Reading this may load the reader and runs a security check; GetResult saves only
                // the stored flag.
                return _showDetails && HasDrilldownPermission();
            }
            set { _showDetails = value; }
        }

        public int SummaryID
        {
            get { return (_summary); }
        }
        public int RecordStatus
        {
            get { return (_status); }
            set { _status = value; }
        }
        public ReportViewTypes ReportType
        {
            get { return _type; }
            set { _type = value; }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public string Description
        {
            get { return _desc; }
            set { _desc = value; }
        }

        public string SummaryTitle
        {
            get { return (_summaryTitle); }
        }
        public ColumnSettingsList Columns
        {
            get
            {
                // Created on first access so callers never receive null; the two lists below work
                // the same way.
                if (_columns == null)
                {
                    _columns = new ColumnSettingsList();
                }
                return _columns;
            }
            set { _columns = value; }
        }
        public SummaryColumnList SummaryColumns
        {
            get
            {
                if (_summaryColumns == null)
                {
                    _summaryColumns = new SummaryColumnList();
                }
                return _summaryColumns;
            }
            set
            {
                _summaryColumns = value;
            }
        }
        public ColumnSettingsList DetailColumns
        {
            get
            {
                if (_details == null)
                {
                    _details = new ColumnSettingsList();
                }
                return (_details);
            }
            set
            {
                _details = value;
            }
        }
        public string ReportDefinition
        {
            get { return _reportDefinition; }
            set { _reportDefinition = value; }
        }
        public SummaryDataReader Reader
        {
            get { return _reader; }
        }
        public string ReportSetRelationLabel
        {
            get { return mstrReportSetRelationLabel; }
            set { mstrReportSetRelationLabel = value; }
        }
        #endregion

        #region Constructors
        public ReportView()
        {

        }
        #endregion

        public void Initialize(DataRow row)
        {
            if (row != null)
            {
                this._reportId = Convert.ToInt32(row["EMRReportViewID"]);
                this._summary = Convert.ToInt32(row["EMRDataSummaryID"]);
                this._title = Convert.ToString(row["Title"]);
                this._desc = Convert.ToString(row["Description"]);
                this._status = Convert.ToInt32(row["RecordStatus"]);
                this._type = (ReportViewTypes)Convert.ToInt32(row["ReportType"]);

                XmlDocument rDoc = new XmlDocument();
                // Definition must be well-formed XML; LoadXml throws otherwise, and the fields set
                // above keep their new values.
                rDoc.LoadXml(row["Definition"].ToString());

                this.Columns.Initialize(rDoc.SelectSingleNode("//reportview/columns"));

                this.SummaryColumns.Initialize(rDoc.SelectSingleNode("//reportview/summarycolumns"));

                this.DetailColumns.Initialize(rDoc.SelectSingleNode("//reportview/detailcolumns"));

                // A missing attribute or node makes SelectSingleNode return null, and the caught
                // exception leaves the field unchanged; the two blocks below behave the same.
                try
                {
                    _summaryTitle = rDoc.SelectSingleNode("//@summaryname").Value;
                }
                catch { }
                try
                {
                    // Accepts "true" or "false" in any letter case, matching the True or False
                    // that GetResult writes.
                    _showDetails = Convert.ToBoolean(rDoc.SelectSingleNode("//@showdetails").Value);
                }
                catch { }

                try
                {
                    // Stored as the outer XML of the Report element, so the definition round-trips
                    // through GetResult.
                    _reportDefinition = rDoc.SelectSingleNode("//reportview/Report").OuterXml;
                }
                catch { }

                mstrReportSetRelationLabel = SummaryData.GetSummaryStandardRelationString(_summary);
            }

        }

        private string GetResult()
        {
            // Attributes carry the escaped summary title, the summary ID and the stored
            // showdetails flag; the content follows in the order columns, summary columns, detail
            // columns, then the report definition when one exists.
            string rResult = string.Format(@"<reportview summaryname=""{3}"" summaryid=""{2}"" showdetails=""{4}"">
{0}
{1}
{6}
{5}
</reportview>", this.Columns.GetResults(), this.SummaryColumns.GetResults(), this._summary, SecurityElement.Escape(_summaryTitle), _showDetails, (string.IsNullOrEmpty(ReportDefinition) == true ? "" : ReportDefinition), this.DetailColumns.GetResults("detailcolumns"));

            return rResult;
        }

        #region Summary
        /// <summary>
        /// Uses the supplied reader instead of loading one.
        /// </summary>
        public void SetSummary(int id, string title, SummaryDataReader reader)
        {
            _summary = id;
            _summaryTitle = title;
            _reader = reader;
        }

        /// <summary>
        /// Always loads a new reader for the new ID, replacing any current one.
        /// </summary>
        public void SetSummary(int id, string title)
        {
            _summary = id;
            _summaryTitle = title;

            // sets _reader
            GetReader(id);
        }

        private void GetReader(int id)
        {
            _reader = SummaryDataReader.GetReader(id);
        }

        /// <summary>
        /// Loads only when no reader is set, so a reader given to SetSummary is kept.
        /// </summary>
        public void GetReader()
        {
            if (_reader == null)
            {
                _reader = SummaryDataReader.GetReader(_summary);
            }
        }

        #endregion

        #region Save

        internal void Save()
        {
            ServerProxy.EMR rServer = new Server.EMR();

            SecurityContext rContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // A fresh key from the cached security context goes with each save.
            string rKey = rContext.GenerateKey();

            int newID = rServer.EMRReportViewSave(this.ID, this.Title, this.SummaryID, this.Description, (int)this.ReportType, this.RecordStatus, GetResult(), rKey);
            // Only a new view takes the returned ID; a result of -1 leaves it unsaved.
            if (ID == -1 && newID != -1)
            {
                _reportId = newID;
            }
        }
        #endregion

        /// <summary>
        /// Checks if there are visible fields in the detail columns that the user has permission for. If no visible fields are there, or the user does not have permission, the drilldown will not be shown.
        /// </summary>
        /// <returns></returns>
        public bool HasDrilldownPermission()
        {
            bool visible = false;
            // The document ID comes from the reader, so it is loaded first.
            GetReader();
            // True once any visible detail column has a permission other than None; with no
            // visible columns the result is false.
            foreach (ColumnSettings setting in DetailColumns.FindAll(delegate(ColumnSettings s) { return s.Visible; }))
                visible |= Context.CheckFieldSummarySecurity(Reader.GetDocID(SummaryID), setting.DataMember) != FieldSummarySecurityType.None;
            return visible;
        }

        /// <summary>
        /// Returns the visible detail columns whose permission value is above zero. It does not
        /// load the reader itself, so GetReader must run first, as SetSummaryData does.
        /// </summary>
        internal List<ColumnSettings> GetDetailColumns()
        {
            List<ColumnSettings> rList = new List<ColumnSettings>();

            foreach (ColumnSettings setting in DetailColumns.FindAll(delegate(ColumnSettings s) { return s.Visible; }))

                if (Context.CheckFieldSummarySecurity(Reader.GetDocID(SummaryID), setting.DataMember) > 0)
                    rList.Add(setting);

            return rList;
        }
    }
}
