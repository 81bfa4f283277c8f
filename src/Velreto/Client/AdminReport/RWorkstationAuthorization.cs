/*
 * Builds the workstation authorization report. GetReport reads the facility, a date range, a user
 * name, two include flags and a sort order from the parameter XML, fetches a DataSet from the
 * maintenance report service, shifts its dates into the report time zone and only then creates and
 * binds the report. Header fields echo the selections, with the two flags shown as Yes or No.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;
using Velreto.Client.Common;
using System.Data;

namespace Velreto.Client.AdminReport
{
    public class RWorkstationAuthorization
    {
        public DataSet dsData;

        public RWorkstationAuthorization()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            // Convert Params into an XmlDoc.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            //Get the data.
            Velreto.Server.MaintenanceReport service = new Velreto.Server.MaintenanceReport();
            int facility_id = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            // Both dates hang off one Report Dates node as date1 and date2; if that node is
            // missing nodeReportDates is null and the next line throws NullReferenceException, as
            // it does if either attribute is absent.
            XmlNode nodeReportDates = doc.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            DateTime begin_date = DateTime.SpecifyKind(DateTime.Parse(nodeReportDates.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime end_date = DateTime.SpecifyKind(DateTime.Parse(nodeReportDates.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);

            // The user is passed to the service by its display text, not by an id.
            string sUser = doc.SelectSingleNode("/Report/Parameter[@name='User Select']/@textvalue").Value.ToString();
            // Each flag is the value attribute of a named Choice under its parameter; the integer
            // itself goes to the service, and only the header text is derived from it.
            int include_denied = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/Choice[@name='Include Denied Requests']/@value").Value.ToString());
            int include_deauthorized = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Deauthorized Workstations']/Choice[@name='Include Deauthorized Workstations']/@value").Value.ToString());

            int sort_order = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            string sInclude_Denied = "No";

            // Only exactly 1 prints Yes; 0, 2 or any other number prints No, though the service
            // still receives the raw number.
            if (include_denied == 1)
                sInclude_Denied = "Yes";

            string sInclude_Deauthorized = "No";
            if (include_deauthorized == 1)
                sInclude_Deauthorized = "Yes";

            DataSet ds = service.RptWorkstationAuthorization(facility_id, begin_date, end_date, sUser, include_denied, include_deauthorized, sort_order, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //UPDATE THE DATES TO LOCAL TIMEZONE
            string sTZ = doc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The conversion runs on the DataSet before rpt is created, while begin_date and
            // end_date stay as parsed, so the header dates are not time-zone adjusted.
            CommonFunctions.TZProcessDataSet(ds, "server", sTZ);

            //Create the report document,
            RptWorkstationAuthorization rpt = new RptWorkstationAuthorization();
            // The header dates use the MM/dd/yyyy format, where the slash stands for the current
            // culture's date separator, so the printed separator can be other than a slash.
            rpt.SetDataSource(ds);


            //Set the report header.
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource.Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource.Text = "'Workstation Authorization Report'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource.Text = "'ADM103'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource.Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource.Text = "'Begin Date: " + begin_date.ToString("MM/dd/yyyy") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource.Text = "'End Date: " + end_date.ToString("MM/dd/yyyy") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource.Text = "'Include Denied Requests: " + sInclude_Denied + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter6"]).DataSource.Text = "'Include Deauthorized Requests: " + sInclude_Deauthorized + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource.Text = "'User: " + sUser.Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource.Text = "'Sort Order: " + doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.ToString() + "'";

            return rpt;
        }
    }
}
