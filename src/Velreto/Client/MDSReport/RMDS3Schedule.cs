/*
 * Builds one of two MDS 3.0 schedule Crystal reports, choosing the report class, title and number
 * from ReportID. GetReport parses the facility, unit, date range, sort order, schedule type and
 * omit-processed flag from the XML parameters. It calls the server's rptMDS3Schedule_Select with a
 * key from the cached SecurityContext. Only the "Schedule" table of the result is bound, and the
 * header formula fields are filled from the parameters and the chosen title.
 */
using System;
using System.Data; 
using System.Web;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.MDSReport;
namespace Velreto.Client.MDSReport
{
    public class RMDS3Schedule
    {
        /// <summary>
        /// This holds the full DataSet returned by the server, although only its Schedule table is
        /// bound to the report.
        /// </summary>
        public DataSet dsData;
        public RMDS3Schedule()
        {

        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xdParams = new XmlDocument();
            xdParams.LoadXml(Params);
            // The variable is declared as the base ReportClass so that either generated report
            // class can be assigned to it.
            ReportClass rdMDSReport;
            string rptTitle = "";
            string rptNumber = "";

            // A ReportID of 261 gives the coordinators layout with number CLN503. Any other value
            // gives the clinicians layout with number CLN504.
            if (ReportID == 261)
            {
                rdMDSReport = new RptMDS3Schedule();
                rptTitle = "MDS 3.0 Schedule - Coordinators";
                rptNumber = "CLN503";
            }
            else
            {
                rdMDSReport = new RptMDS3ScheduleClinicians();
                rptTitle = "MDS 3.0 Schedule - Clinicians";
                rptNumber = "CLN504";
            }

            // A missing node throws on Value before conversion. An empty attribute makes
            // Convert.ToInt32 throw FormatException.
            int intFacilityID = Convert.ToInt32(xdParams.SelectSingleNode("/Report/@FacilityID").Value);

            int intOrgUnitID = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);

            // Despite the int prefix, these are DateTime values, marked Unspecified after parsing.
            DateTime intBeginDate = DateTime.SpecifyKind(DateTime.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value), DateTimeKind.Unspecified);

            DateTime intEndDate = DateTime.SpecifyKind(DateTime.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value), DateTimeKind.Unspecified);

            int intSortOrder = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

            int intStatusID = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value);

            int intScheduleType = int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@value").Value);

            // The attribute is parsed as an int and then converted to bool. "0" gives false; any
            // other number, such as 1 or -1, gives true.
            bool boolOmitProcessed = Convert.ToBoolean(int.Parse(xdParams.SelectSingleNode("/Report/Parameter[@name='Omit processed assessments']/@OmitProcessed").Value));

            DataSet dsData;

            Velreto.Server.MDSReport objMDS = new Velreto.Server.MDSReport();
            objMDS.Timeout = 10 * 60 * 1000;	// 10 min timeout
            // The arguments run facility, unit, begin, end, schedule type, omit flag, sort order,
            // key. This differs from the parse order, so match the server signature when editing.
            dsData = objMDS.rptMDS3Schedule_Select(intFacilityID, intOrgUnitID, intBeginDate, intEndDate, intScheduleType, boolOmitProcessed, intSortOrder,
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey() );

            this.dsData = dsData;
            // The table indexer returns null when the DataSet has no table named "Schedule".
            rdMDSReport.SetDataSource(dsData.Tables["Schedule"]);	// Use the dataset you created

            FieldDefinition def = rdMDSReport.ReportDefinition.ReportObjects["fldFacilityName"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'" + xdParams.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + "'";

            // rptTitle and rptNumber are inserted without quote doubling; both are fixed literals
            // set above.
            def = rdMDSReport.ReportDefinition.ReportObjects["fldReportTitle"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'" + rptTitle + "'";

            def = rdMDSReport.ReportDefinition.ReportObjects["fldReportNumber"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'" + rptNumber + "'";

            def = rdMDSReport.ReportDefinition.ReportObjects["fldUser"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter1"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'Unit Selected: " + xdParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            // Both dates are shown as the raw attribute text, not the parsed DateTime.
            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter2"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'Begin Date: " + xdParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";

            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter3"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'End Date: " + xdParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";

            // The sort order displays the textvalue attribute, while intSortOrder was parsed from
            // value.
            def = rdMDSReport.ReportDefinition.ReportObjects["fldParameter4"].DataSource;
            ((FormulaFieldDefinition)def).Text = "'Sort Order: " + xdParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

            return rdMDSReport;
        }
    }
}
