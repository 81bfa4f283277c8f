/*
 * Builds the restorative/maintenance service group summary over a range of whole months. GetReport
 * reads month and year numbers, five service and group id pairs and the non-therapy flag from the
 * XML. It passes them with a cached security key to the server proxy, binds the whole returned
 * dataset to the report and fills its header and parameter formula fields. The dataset stays in
 * dsData after the call.
 */
using System;

using System.Xml;
using Velreto.ServerProxy;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;


namespace Velreto.Client.BillingReport
{
    public class RTherapyRestMainServiceGroupSummary
    {

        /// <summary>
        /// Holds the dataset from the latest GetReport call; each call replaces it.
        /// </summary>
        public DataSet dsData;
        public RTherapyRestMainServiceGroupSummary()
        {
        }

        /// <summary>
        /// Doubles single quotes so the value cannot end the single-quoted formula literal it is
        /// put into, so A'B becomes 'A''B'; null is returned unchanged.
        /// </summary>
        private static string EscapeFormulaString(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Each attribute read below must exist and parse as an integer; otherwise .Value on a null
        /// node or int.Parse throws before the server is called.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmldoc;
            xmldoc = new XmlDocument();
            // Clearing the resolver stops LoadXml from fetching DTDs or external entities named in
            // the parameter XML.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(Params);

            // Despite its name, BeginDate holds a month number from @monthvalue, and EndDate does
            // the same; the years are read separately from @yearvalue, so a range is four integers
            // and not two DateTime values.
            int BeginDate = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@monthvalue").Value.ToString());
            int EndDate = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@monthvalue").Value.ToString());
            int BeginYear = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@yearvalue").Value.ToString());
            int EndYear = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@yearvalue").Value.ToString());
            int FacilityID = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            // Each service slot yields a service id from @value and its group id from
            // @parentvalue, and the server takes the five services before the five groups.
            int ServiceID1 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@value").Value.ToString());
            int ServiceGroupID1 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@parentvalue").Value.ToString());
            int ServiceID2 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@value").Value.ToString());
            int ServiceGroupID2 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@parentvalue").Value.ToString());
            int ServiceID3 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@value").Value.ToString());
            int ServiceGroupID3 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@parentvalue").Value.ToString());
            int ServiceID4 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@value").Value.ToString());
            int ServiceGroupID4 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@parentvalue").Value.ToString());
            int ServiceID5 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@value").Value.ToString());
            int ServiceGroupID5 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@parentvalue").Value.ToString());
            // The flag comes from a Choice child of the parameter and is sent unchanged; it also
            // picks the Yes/No label below.
            int NonTherapy = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Non-Therapy Services']/Choice[@name='Include Non-Therapy Services']/@value").Value.ToString());

            Velreto.Server.BillingReport report = new Velreto.Server.BillingReport();
            // Sets a 300000 timeout on the proxy before the single blocking call.
            report.Timeout = 300000;

            // Months and years are passed interleaved as begin month, begin year, end month, end
            // year, and the last argument is a new key from the cached SecurityContext, which must
            // be present.
            dsData = report.GetTherapyRestorativeMaintenanceServiceGroupSummary(BeginDate,
                                                                                BeginYear,
                                                                                EndDate,
                                                                                EndYear,
                                                                                FacilityID,
                                                                                ServiceID1,
                                                                                ServiceID2,
                                                                                ServiceID3,
                                                                                ServiceID4,
                                                                                ServiceID5,
                                                                                ServiceGroupID1,
                                                                                ServiceGroupID2,
                                                                                ServiceGroupID3,
                                                                                ServiceGroupID4,
                                                                                ServiceGroupID5,
                                                                                NonTherapy,
                                                                                ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()
                                                                                );

            // The whole dataset is handed to the report in one call, with no extra table copy.
            // Each named object below must be a field backed by a formula or the cast throws; each
            // Text gets a quoted literal, with user-supplied names escaped.
            RptTherapyRestMainServiceGroupSummary report1 = new RptTherapyRestMainServiceGroupSummary();
            report1.SetDataSource(dsData);
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/@FacilityName").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Restorative/Maintenance Service Group Summary'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN112'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/@UserName").Value.ToString()) + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Begin Date: " + BeginDate.ToString() + "/01/" + BeginYear.ToString() + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'End Date: " + EndDate.ToString() + "/" + System.DateTime.DaysInMonth(EndYear, EndDate).ToString() + "/" + EndYear.ToString() + "'";

            // The range label always starts on day 01 of the begin month and ends on the last day
            // of the end month, with the month not zero-padded. For end month 2 in a non-leap
            // year, DaysInMonth returns 28 and the label reads 2/28/ followed by the year. A month
            // outside 1 to 12 makes DaysInMonth throw ArgumentOutOfRangeException. A flag of 0
            // prints No and anything else prints Yes.
            string strNonTherapy;
            if (NonTherapy == 0)
                strNonTherapy = "No";
            else
                strNonTherapy = "Yes";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Include Non-Therapy Services: " + strNonTherapy + "'";

            // Returns the report with its data source and all labels set.
            return report1;
        }

    }
}
