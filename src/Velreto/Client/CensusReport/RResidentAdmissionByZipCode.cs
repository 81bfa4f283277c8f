/*
 * Builds the resident admission by zip code report. The report object is created first; then the
 * unit, date range, sort order, facility, admission type and readmit values are read from the XML
 * parameters. These are sent with a security-context key to the server census proxy. The DataSet's
 * DOB column goes through the shared time-zone routine and is kept in dsData. Only the first table
 * is bound to the report before the heading formulas are filled from the XML and the cached user
 * name.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using System.Data;
    using System.Web;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.Xml;
    using Velreto.Client.Common;

    public class RResidentAdmissionByZipCode {

        /// <summary>
        /// Set to the server DataSet after the time-zone pass; remains null if any earlier step
        /// throws.
        /// </summary>
        public DataSet dsData;

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
                DateTime BeginDate2;
                DateTime EndDate2;        
                int SortOrder;
                int pOrgUnitID;
                int pAdmType;
                int pReadmit;

                // Create an XMLDocument with the filter parameters
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Params);
                
                // Create an instance of the ResidentAdmissionByZipCode report
                RptResidentAdmissionByZipCode Report = new RptResidentAdmissionByZipCode();

                // Retrieve the data from the Server
                DataSet ds = new DataSet();
                Velreto.Server.CensusReport RptResidentAdmissionProxy = new Velreto.Server.CensusReport();
                pOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
                // The dates come from the Begin Date and End Date parameters, not the Survey names
                // used by the QIS report. SpecifyKind removes any Local or Utc kind Parse might
                // assign.
                BeginDate2 = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
                EndDate2 = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
                SortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
                int pFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
                // Admission Type and Readmit each carry a numeric value for the query and a
                // textvalue shown in the heading.
                pAdmType = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@value").Value.ToString());
                pReadmit = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Readmit']/@value").Value.ToString());

                // Facility comes before unit in this call, the reverse of the QIS admission call,
                // and both are int, so swapping them would still compile. The security context is
                // fetched from the cache here and again for the user heading, so both lookups must
                // find a SecurityContext.
                ds = RptResidentAdmissionProxy.RptResidentAdmissionByZipCode(pFacilityID,pOrgUnitID, BeginDate2, EndDate2, pAdmType, pReadmit, SortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());


                // do the timezone conversions for appropriate columns using common function
                string pTZCode = doc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
                string[] safeCols = new string[] {};
                string[] dateCols = new string[] { "DOB" };
                // This runs in place on ds before the binding below, which hands only ds.Tables[0]
                // to the report's first table. Any further tables stay in dsData but are not
                // shown.
                CommonFunctions.TZProcessDataSet(ds, "server", pTZCode, safeCols, dateCols);

                //save to class for exposure
                dsData = ds;
                
                // Apply filters and bind the data source
                Report.Database.Tables[0].SetDataSource(ds.Tables[0]);
 
                // Set up the report headings
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Date Range: " + doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + " - " + doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Readmit: " + doc.SelectSingleNode("/Report/Parameter[@name='Readmit']/@textvalue").Value.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Admission Type: " + doc.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@textvalue").Value.Replace("'", "''") + "'";

                // Return the report object
                return Report;
        }
    }
}
