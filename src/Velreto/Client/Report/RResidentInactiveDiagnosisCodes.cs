/*
 * Builds the resident inactive diagnosis codes report from an XML parameter string. GetReport
 * reads the date range, sort order and facility, and passes them to the server proxy, which has no
 * unit filter for this report. It converts the returned dates to the report's time zone, stores
 * the data in dsData and binds it to the Crystal report. Finally it fills the header formulas.
 */
using System;
using System.Xml;
using System.Data;
using CrystalDecisions.Windows;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using System.Windows.Forms;

namespace Velreto.Client.Report
{
    public class RResidentInactiveDiagnosisCodes
    {
        /// <summary>
        /// Holds the DataSet that GetReport last bound, and is null before the first call.
        /// </summary>
        public DataSet dsData;

        public RResidentInactiveDiagnosisCodes()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument x = new XmlDocument();
            x.LoadXml(Params);
            Server.Report Report = new Server.Report();

            // Both dates are required. Marking them as Unspecified keeps them as the calendar
            // values that were given.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse((x.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString()));
            int FacilityID = System.Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());
 
            RptResidentInactiveDiagnosisCodes rpt = new RptResidentInactiveDiagnosisCodes();

            // The proxy takes BeginDate, FacilityID and EndDate in that order, which differs from
            // the order in which they are parsed above.
            DataSet ds = Report.GetResidentInactiveDiagnosisCodes(BeginDate, FacilityID, EndDate, SortOrder, ((SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).GenerateKey());

            String TimeZone = x.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // Besides DOB, the Diagnosis Begin Date and Diagnosis End Date columns are also named
            // in the second column list.
            CommonFunctions.TZProcessDataSet(ds, "server", TimeZone, new string[] { }, new string[] { "DOB", "Diagnosis Begin Date", "Diagnosis End Date" });

            dsData = ds;

            // The header shows the dates as one range: 'Date Range: ', then the begin text, ' - ',
            // then the end text, each exactly as it appears in the XML. The facility and user
            // names have their quotes doubled for the single-quoted formula literals.
            rpt.SetDataSource(ds);

            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + x.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Inactive Diagnosis Codes'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN116'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Date Range: " + x.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + " - " + x.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            // dsData and the returned report share the same DataSet.
            return rpt;
        }

    }   
}
