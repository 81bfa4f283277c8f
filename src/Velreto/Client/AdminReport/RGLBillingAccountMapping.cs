/*
 * Builds the general ledger billing account mapping report. GetReport reads the facility, the
 * payor pair and the service pair from the parameter XML, calls the maintenance report service,
 * stores and binds the returned DataSet, and writes header fields that echo the chosen payor,
 * service group and service. Only the adjusted payor id reaches the service; the master payor id
 * serves the adjustment alone and both text attributes serve the header.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;
using Velreto.Client.Common;
using System.Data;

namespace Velreto.Client.AdminReport
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly.
    /// </summary>
    class RGLBillingAccountMapping
    {
        public DataSet dsData;

        public RGLBillingAccountMapping()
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
            //Get the selection parameters.
            Int32 masterPayor = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string masterPayorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            // As in the check below, equal MasterID and PayorID (say both 12) send payor 0 to the
            // service, while a distinct PayorID such as 15 is sent as is.
            int payor = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string payorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            //Note the database utilizes the payor if one is set otherwise payor 1.  This implicit assumption does not hold as the UI sets
            //the actual text. Here we need to adjust the payor so we have meaningful report data.
            if (masterPayor == payor)
                payor = 0;

            // parentvalue is the service group and value the service; the service call likewise
            // takes the group before the service.
            int service_group_id = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service']/@parentvalue").Value.ToString());
            int service_id = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service']/@value").Value.ToString());
            
            //Create the report document
            RptGLBillingAccountMapping rpt = new RptGLBillingAccountMapping();
            // No dates or time-zone step are involved here, so the DataSet is bound without the
            // conversion the dated reports apply.
            DataSet ds = service.GetGLBillingAccountMapping(facility_id, payor, service_group_id, service_id, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = ds;
            rpt.SetDataSource(ds);
       
            //Set the report header.
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource.Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource.Text = "'General Ledger Billing Account Mapping'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource.Text = "'ADM403'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource.Text = "'Payor: " + masterPayorText.Replace("'", "''") + " - " + payorText.Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource.Text = "'Service Group: " + doc.SelectSingleNode("/Report/Parameter[@name='Service']/@parenttextvalue").Value.Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource.Text = "'Service: " + doc.SelectSingleNode("/Report/Parameter[@name='Service']/@textvalue").Value.Replace("'", "''") + "'";

            return rpt;
        }
    }
}
