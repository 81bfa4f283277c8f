using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Report;
using System;
using System.Data;
using System.Xml;

namespace Velreto.Client.Report
{
    public abstract class VelretoCrystalReport
    {
        public const string ORG_UNIT_DEFAULT_NAME = "Unit Selection";
        public const string COPYRIGHT_TEXT = "© {0}  Example Corp.";

        private XmlDocument reportParams;
        protected ReportClass crystalReport;
        private DataSet dataSource;

        protected int reportType;
        protected int reportID;

        public const string REPORT_NAME_XPATH = "/Report/@DisplayName";
        public const string FACILITY_XPATH = "/Report/@FacilityID";
        public const string ORG_UNIT_ID_XPATH = "/Report/Parameter[@name='{0}']/@OrgUnitID";
        public const string ORG_UNIT_NAME_XPATH = "/Report/Parameter[@name='{0}']/@OrgUnitName";

        public const string REPORT_NUMBER_LABEL = "Report #";
        public const string USERNAME_LABEL = "Username";

        public const string REPORT_NUMBER_FIELD = "fldReportNumber";
        public const string REPORT_NAME_FIELD = "fldReportName";
        public const string FACILITY_NAME_FIELD = "fldFacility";
        public const string USERNAME_FIELD = "fldUser";
        public const string COPYRIGHT_FIELD = "fldCopyright";

        public DataSet DataSource
        {
            get { return this.dataSource; }
            // Setting the data also binds it to the Crystal report, so crystalReport must already
            // exist; GetReport creates it before BuildReport runs.
            set
            {
                this.dataSource = value;
                this.crystalReport.SetDataSource(DataSource);
            }
        }

        public int ReportType
        {
            get { return this.reportType; }
        }

        public int ReportID
        {
            get { return this.reportID; }
        }

        protected class ReportName
        {
            public string DisplayName { get; set; }
            public string FullName { get; set; }
            public string Number { get; set; }

            private ReportName()
            {
                this.DisplayName = string.Empty;
                this.FullName = string.Empty;
                this.Number = string.Empty;
            }

            public ReportName(string reportName)
                : this()
            {
                if (reportName != null)
                {
                    this.FullName = reportName;

                    // The display name is split at the first space only, so "CEN158 Resident
                    // Listing" gives Number "CEN158" and DisplayName "Resident Listing". A name
                    // with no space leaves a one-element array, and that element is then used as
                    // the DisplayName as well.
                    string[] nameArray = this.FullName.Split(new Char[] { ' ' }, 2);
                    this.Number = nameArray[0];
                    this.DisplayName = nameArray.Length > 1 ? nameArray[1] : nameArray[0];
                }
            }
        }

        /// <summary>
        /// GetReport calls this before BuildReport, and every AddParameter call edits the report it
        /// returns.
        /// </summary>
        public abstract ReportClass GetInstance();

        public bool GetBoolean(string xpath)
        {
            var node = this.reportParams.SelectSingleNode(xpath);

            if (node == null)
            {
                return false;
            }

            // Only the exact text "1" counts as true; a missing node, "0" or "true" all give
            // false.
            return node.Value == "1";
        }

        public int GetInteger(string xpath)
        {
            var node = this.reportParams.SelectSingleNode(xpath);
            var value = 0;

            if (node != null && int.TryParse(node.Value, out value))
            {
                return value;
            }

            // int.MinValue marks a missing or non-numeric value and keeps it apart from a real 0.
            // GetFacilityID and GetOrgUnitID pass this value through unchanged.
            return int.MinValue;
        }

        public string GetString(string xpath)
        {
            var node = this.reportParams.SelectSingleNode(xpath);

            if (node == null)
            {
                return null;
            }

            return node.Value.ToString();
        }

        public DateTime GetDateTime(string xpath)
        {
            return GetDateTime(xpath, DateTime.MinValue);
        }

        public DateTime GetDateTime(string xpath, DateTime OnErrorValue)
        {
            DateTime result = DateTime.MinValue;
            // A missing node, or text that DateTime.TryParse rejects, returns OnErrorValue; the
            // one-argument overload sets that to DateTime.MinValue.
            if (this.reportParams.SelectSingleNode(xpath) != null && DateTime.TryParse(this.reportParams.SelectSingleNode(xpath).Value, out result))
            {
                return result;
            }
            return OnErrorValue;
        }

        public int GetFacilityID()
        {
            return GetInteger(FACILITY_XPATH);
        }

        public int GetOrgUnitID()
        {
            return GetOrgUnitID(ORG_UNIT_DEFAULT_NAME);
        }

        public int GetOrgUnitID(string name)
        {
            // The name fills the Parameter selector, so the default name gives
            // /Report/Parameter[@name='Unit Selection']/@OrgUnitID.
            return GetInteger(string.Format(ORG_UNIT_ID_XPATH, name));
        }

        public string GetOrgUnitName()
        {
            return GetOrgUnitName(ORG_UNIT_DEFAULT_NAME);
        }

        public string GetOrgUnitName(string name)
        {
            return GetString(string.Format(ORG_UNIT_NAME_XPATH, name));
        }

        private SecurityContext GetSecurityContext()
        {
            return (SecurityContext)Cache.GetCacheObject("SecurityContext");
        }

        public string GetFacilityName()
        {
            // The facility name comes from the SecurityContext's OrgUnitName, not from the XML
            // document.
            return GetSecurityContext().OrgUnitName;
        }

        public string GetUserName()
        {
            return GetSecurityContext().UserName;
        }

        public string GetSecurityKey()
        {
            return GetSecurityContext().GenerateKey();
        }

        /// <summary>
        /// Values are wrapped in single quotes as a Crystal string literal, and embedded quotes are
        /// doubled. An unknown field name throws ArgumentException.
        /// </summary>
        public void AddParameter(string fieldName, string value)
        {
            // Matches by name; if several objects share a name, only the first one enumerated is
            // set.
            foreach (ReportObject reportObject in this.crystalReport.ReportDefinition.ReportObjects)
            {
                if (reportObject.Name == fieldName)
                {
                    ((FormulaFieldDefinition)((FieldObject)reportObject).DataSource).Text = "'" + value.Replace("'", "''") + "'";
                    return;
                }
            }

            throw new ArgumentException(string.Format("The report field '{0}' does not exist on the report!", fieldName));
        }

        public void AddParameter(string fieldName, string displayName, string value)
        {
            // Label and value become one literal: (fldUser, "Username", "a'b") sets the text
            // 'Username: a''b'.
            AddParameter(fieldName, string.Format("{0}: {1}", displayName, value));
        }

        public void AddParameter(string fieldName, string displayName, bool value)
        {
            AddParameter(fieldName, displayName, (value ? "Yes" : "No"));
        }

        public void AddParameter(string fieldName, string displayName, DateTime value)
        {
            // Dates are written in MM/dd/yyyy form, and the time of day is dropped.
            AddParameter(fieldName, displayName, value.ToString("MM/dd/yyyy"));
        }

        public virtual ReportClass GetReport(int reportType, int reportID, string reportParams)
        {
            this.reportType = reportType;
            this.reportID = reportID;

            this.reportParams = new XmlDocument();
            this.reportParams.LoadXml(reportParams);

            this.crystalReport = GetInstance();
            // BuildReport runs before the header fields are set, so if a subclass sets the same
            // field names, the values below overwrite them.
            this.BuildReport();

            // A missing DisplayName attribute gives null, and ReportName then leaves Number and
            // DisplayName empty.
            var reportName = new ReportName(GetString(REPORT_NAME_XPATH));
            AddParameter(REPORT_NUMBER_FIELD, REPORT_NUMBER_LABEL, reportName.Number);
            AddParameter(REPORT_NAME_FIELD, reportName.DisplayName);

            AddParameter(FACILITY_NAME_FIELD, GetFacilityName());
            AddParameter(USERNAME_FIELD, USERNAME_LABEL, GetUserName());

            try 
            {
                AddParameter(COPYRIGHT_FIELD, string.Format(COPYRIGHT_TEXT, DateTime.Now.Year));
            } 
            catch 
            {

            }

            return this.crystalReport;
        }

        public abstract void BuildReport();
    }
}
