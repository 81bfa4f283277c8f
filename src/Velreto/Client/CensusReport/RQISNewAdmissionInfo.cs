/*
 * Builds the QIS new admission Crystal report from an XML parameter string. The unit, survey start
 * and end dates, sort order and facility are read from the XML and sent with a security-context
 * key to the server census proxy, which returns a DataSet. The DataSet's DOB column goes through
 * the shared time-zone routine, is kept in dsData and is bound to the report. The report's heading
 * formula fields are then filled from the same XML and the cached user name.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using System.Data;
    using System.Web;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.Xml;
    using Velreto.Client.Common;
	
	
    public class RQISNewAdmissionInfo {

        /// <summary>
        /// Holds the DataSet last bound by GetReport so callers can read the rows after the call;
        /// it stays null if an earlier step throws.
        /// </summary>
        public DataSet dsData;

        /// <summary>
        /// Params must be XML rooted at a Report element with FacilityID, FacilityName and TimeZone
        /// attributes plus Parameter children. If a node is missing, SelectSingleNode returns null
        /// and the following .Value throws NullReferenceException.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
                DateTime BeginDate2;
                DateTime EndDate2;        
                int SortOrder;
                int pOrgUnitID;

                // Create an XMLDocument with the filter parameters
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Params);

                // Retrieve the data from the Server
                Velreto.Server.CensusReport RptQISNewAdmissionProxy = new Velreto.Server.CensusReport();
                // Unit Selection carries its ID and display name as separate attributes: OrgUnitID
                // feeds the query and OrgUnitName later feeds the heading. int.Parse throws
                // FormatException on a non-integer value.
                pOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
                // SpecifyKind removes any Local or Utc kind that Parse may attach, so the date
                // reaches the server as a plain calendar value. The heading later shows the raw
                // attribute text, not this parsed value.
                BeginDate2 = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Survey Start Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
                EndDate2 = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Survey End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
                SortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
                int pFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
                
                // Create a Security Context
                SecurityContext securityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                string contextKey = securityContext.GenerateKey();

                // Retrieve the XML data from the server
                DataSet ds = new DataSet();
                // Arguments are positional (unit, start, end, sort, facility, key), so swapping
                // two int arguments would still compile but query different rows.
                ds = RptQISNewAdmissionProxy.RptQISNewAdmissionSelect(pOrgUnitID, BeginDate2, EndDate2, SortOrder, pFacilityID, contextKey);

                // do the timezone conversions for appropriate columns using common function
                string pTZCode = doc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
                string[] safeCols = new string[] {};
                string[] dateCols = new string[] { "DOB" };
                // The call's result is not assigned, so any change is made in place on ds before
                // it is exposed and bound. DOB is the only date column listed, and no column is
                // exempted.
                CommonFunctions.TZProcessDataSet(ds, "server", pTZCode, safeCols, dateCols);

                //save to class for exposure
                dsData = ds;
           
                // Create a report object and apply filters and bind to dataset
                RptQISNewAdmissionInfo Report = new RptQISNewAdmissionInfo();
                // Each heading formula below must be a Crystal string literal in single quotes, so
                // free text has every quote doubled. Without that, a unit or user name containing
                // an apostrophe would end the literal early and break the formula.
                Report.SetDataSource(ds);
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'QIS New Admission Information'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN168'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + securityContext.UserName.ToString().Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Survey Start Date: " + doc.SelectSingleNode("/Report/Parameter[@name='Survey Start Date']/@value").Value + "'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Survey End Date: " + doc.SelectSingleNode("/Report/Parameter[@name='Survey End Date']/@value").Value + "'";
                ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Sort Order: " + doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.Replace("'", "''") + "'";

                // Return the report object
                return Report;
        }
    }
}
