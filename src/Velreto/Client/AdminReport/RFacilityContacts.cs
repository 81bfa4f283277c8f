/*
 * Builds the facility contacts report for one facility and contact type. Both ids come from the
 * parameter XML, the service returns a DataSet, and three of its tables are bound one by one to
 * the matching report tables before the header is filled; the DataSet is also kept in dsData.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;
using Velreto.Client.Common;
using System.Data;

namespace Velreto.Client.AdminReport
{
    public class RFacilityContacts
    {
        public DataSet dsData;

        public RFacilityContacts()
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
            // Contact Type is read from its value attribute with int.Parse, so a missing node
            // throws NullReferenceException and a non-numeric value throws FormatException.
            int contact_type = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Contact Type']/@value").Value.ToString());

            //Create the report document,
            RptFacilityContacts rpt = new RptFacilityContacts();
            DataSet ds = service.GetFacilityContacts(facility_id, contact_type, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.dsData = ds;
            // Each report table is bound to the DataSet table of the same name instead of binding
            // the whole DataSet at once, so Addresses, FacilityContacts and PhoneNumbers must
            // exist on both sides; ds.Tables returns null for a name the DataSet lacks.
            rpt.Database.Tables["Addresses"].SetDataSource(ds.Tables["Addresses"]);
            rpt.Database.Tables["FacilityContacts"].SetDataSource(ds.Tables["FacilityContacts"]);
            rpt.Database.Tables["PhoneNumbers"].SetDataSource(ds.Tables["PhoneNumbers"]);

            //Set the report header.
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource.Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource.Text = "'Facility Contacts'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource.Text = "'ADM401'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource.Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource.Text = "'Facility: " + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            return rpt;
        }
    }
}
