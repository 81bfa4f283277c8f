/*
 * Builds the bed pricing report from an XML parameter string. GetReport reads the payor, service,
 * facility, date range and sort order from the Report element, fetches a DataSet from the
 * maintenance report service, shifts its dates to the report time zone, binds it and fills the
 * header fields. Every node read here must exist, because each lookup dereferences .Value directly
 * and a missing node throws NullReferenceException.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;
using Velreto.Client.Common;
using System.Data;

namespace Velreto.Client.AdminReport
{
    public class RBedPricingReport
    {
        public DataSet dsData;

        public RBedPricingReport()
        {
        }

        /// <summary>
        /// Params must be well-formed XML under a Report root; LoadXml throws XmlException
        /// otherwise, before any service call is made.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            // Convert Params into an XmlDoc.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            //Get the data.
            Velreto.Server.MaintenanceReport service = new Velreto.Server.MaintenanceReport();

            //Get the selection parameters.
            Int32 masterPayor = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string masterPayorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            // MasterID and PayorID go through Convert.ToInt32, so a non-numeric attribute throws
            // FormatException; the two text attributes are used only in the header.
            int payor = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string payorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            //Note the database utilizes the payor if one is set otherwise payor 1.  This implicit assumption does not hold as the UI sets
            //the actual text. Here we need to adjust the payor so we have meaningful report data.
            if (masterPayor == payor)
                payor = 0;

            // By this point payor is 0 whenever PayorID equalled MasterID (MasterID 5 with PayorID
            // 5 sends 0, PayorID 7 sends 7), and masterPayor is passed on unchanged; the Service
            // parameter's value is the service and its parentvalue the group.
            int service_id = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service']/@value").Value);
            int service_group_id = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service']/@parentvalue").Value);
            int facility_id = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // SpecifyKind keeps the parsed clock time but drops any Local or Utc kind that
            // DateTime.Parse may assign, and parsing follows the current culture.
            DateTime begin_date = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime end_date = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int sort_order = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString()); 

            //Create the report document
            rptBedPricing1 rpt = new rptBedPricing1();

            DataSet ds = service.RptBedPricing(facility_id, masterPayor, payor, service_group_id, service_id, begin_date, end_date, sort_order, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //UPDATE THE DATES TO LOCAL TIMEZONE
            string sTZ = doc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The conversion runs on the DataSet before SetDataSource, while the Begin Date and
            // End Date header text below comes from the raw attributes and is not converted.
            CommonFunctions.TZProcessDataSet(ds, "server", sTZ);

            // After binding, each header FieldObject gets formula text wrapped in single quotes so
            // it prints as a literal; apostrophes in names are doubled so the literal is not cut
            // short, and every ReportObjects name must match a field in the report layout.
            rpt.SetDataSource(ds);

            //Set the report header.
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource.Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource.Text = "'Bed Pricing Report'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource.Text = "'ADM301'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource.Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource.Text = "'Insurance: " + masterPayorText.Replace("'", "''") + "/" + payorText.Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource.Text = "'Service: " + doc.SelectSingleNode("/Report/Parameter[@name='Service']/@textvalue").Value.Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource.Text = "'Begin Date: " + doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource.Text = "'End Date: " + doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource.Text = "'Sort Order: " + doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.ToString() + "'";

            return rpt;
        }
    }
}
