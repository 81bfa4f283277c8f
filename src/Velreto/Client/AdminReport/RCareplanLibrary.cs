/*
 * Builds the careplan library report for one facility. The facility id from the parameter XML is
 * sent with a security key to the maintenance report service, and the returned DataSet is stored
 * in dsData and bound to the report before its header fields are set.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;
using Velreto.Client.Common;
using System.Data;

namespace Velreto.Client.AdminReport
{
    public class RCareplanLibrary
    {
        /// <summary>
        /// GetReport overwrites this with each new DataSet it binds.
        /// </summary>
        public DataSet dsData;

        public RCareplanLibrary()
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
            
            //Create the report document,
            RptCareplanLibrary rpt = new RptCareplanLibrary();
            // The cached SecurityContext is read twice, once for the key and once for the header
            // user name; a null or differently typed cache entry makes either line throw.
            DataSet ds = service.GetCareplanLibrary(facility_id, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = ds;
            rpt.SetDataSource(ds);

            //Set the report header.
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource.Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource.Text = "'Careplan Library'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource.Text = "'ADM402'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            return rpt;
        }
    }
}
