/*
 * Builds the remaining Medicare Part A days report. The unit, sort order, facility and an optional
 * include-all-residents flag are read from the XML parameters and sent with a security-context key
 * to the server census proxy. The returned DataSet is kept in dsData and bound to the report. The
 * heading formulas are then filled, including a Yes/No text derived from the flag and the current
 * date.
 */
namespace Velreto.Client.CensusReport {
    using System;
    using System.Data;
    using System.Web;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.Xml;

    public class RRemainingMedADays {

        /// <summary>
        /// Set to the server DataSet just before binding; remains null if any earlier step throws.
        /// </summary>
        public DataSet dsData;

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Filter parameters
            int pOrgUnitID;
            int SortOrder;
            int pRTFlag;
            string pMedicareOnly;

            
           // Create an XMLDocument with the filter parameters
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            // Retrieve the data from the Server
            Velreto.Server.CensusReport RptMedADaysRemaining = new Velreto.Server.CensusReport();
            pOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            pMedicareOnly = "Yes";
            // These defaults apply when the optional choice is absent: the flag is 0 and the
            // heading reads Yes.
            pRTFlag = 0;
            try
            {
                // The empty catch turns a missing choice node (NullReferenceException) or a
                // non-numeric value (FormatException) into the default 0. Because of this, this
                // parameter is optional while the others are required.
                pRTFlag = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Include All Residents']/Choice[@name='Include residents when Medicare Part A not primary payor']/@value").Value.ToString());
            }
            catch
            {
            }
            // Only the value 1 changes the heading text; whatever integer was parsed is the one
            // sent to the server.
            if ( pRTFlag == 1 )
            {
                pMedicareOnly = "No";
            }
            
            SortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int pFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            // Create a Security Context
            SecurityContext securityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            string contextKey = securityContext.GenerateKey();

            // Retrieve the XML data from the server
            DataSet ds = RptMedADaysRemaining.RptRemainingMedADays(pFacilityID, pOrgUnitID, SortOrder, pRTFlag, contextKey) ;

            //save to class for exposure
            dsData = ds;

            // Create a report object and apply filters and bind to dataset
            RptMedADaysRemaining1 Report = new RptMedADaysRemaining1();
            // Heading text escapes embedded single quotes by doubling them inside the quoted
            // Crystal literal. The as-of date comes from the local clock when the report is built,
            // formatted MM/dd/yyyy. fldParameter3 is not set here.
            Report.SetDataSource(ds);
            ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Remaining Medicare Part A Days'";
            ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN173'";
            ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + securityContext.UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Residents with Current Medicare Only: " + pMedicareOnly + "'";
            ((FormulaFieldDefinition)((FieldObject)Report.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + System.DateTime.Now.ToString("MM/dd/yyyy") + "'";

            // Return the report object
            return Report;
        }
    }
}
