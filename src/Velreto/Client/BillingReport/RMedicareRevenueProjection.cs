/*
 * Builds the Medicare revenue projection report. It reads the facility, service date range, unit
 * and level of care from an XML Params string and fetches the projection DataSet with a key from
 * the cached SecurityContext. It stores the DataSet in dsData, binds it to
 * RptMedicareRevenueProjection and fills the header formula fields. The user label comes from the
 * SecurityContext rather than the XML, and the date labels print the raw parameter strings rather
 * than reformatted dates.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Server;

//Used for Data Access
using NetworkDataAccess = Velreto.Server.BillingReport;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Summary description for RMedicareRevenueProjection.
	/// </summary>
	public class RMedicareRevenueProjection
	{
        /// <summary>
        /// Holds the DataSet of the last GetReport call; null before the first.
        /// </summary>
        public DataSet dsData = null;

		public RMedicareRevenueProjection()
		{
		}

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument objDoc = new XmlDocument();
            objDoc.LoadXml(Params);

            NetworkDataAccess objDataAccess = new NetworkDataAccess();
            objDataAccess.Timeout = 300000;

            // Extract the report parameters
            int FacilityID = Convert.ToInt32(objDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // This report's date parameters are named Service Begin Date and Service End Date, not
            // Begin Date and End Date. XML built with the other names makes the lookup return null
            // and the .Value read throw.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // UnitID and LevelofCare go through int.Parse, which throws FormatException on empty
            // or non-numeric text.
            int UnitID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int LevelofCare = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

            // Invoke Report Object for Report.
            RptMedicareRevenueProjection rptMedicareRevenueProjection = new RptMedicareRevenueProjection();

            // Returns the Report DataSet
            DataSet returnDS = objDataAccess.GetMedicareRevenueProjection(BeginDate, EndDate, FacilityID, UnitID, LevelofCare, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The same DataSet is kept in dsData and bound to the report, so callers see exactly
            // the report's rows.
            this.dsData = returnDS;
            rptMedicareRevenueProjection.SetDataSource(returnDS);

            // Assign Text to all Label Fields
            ((FormulaFieldDefinition)((FieldObject)rptMedicareRevenueProjection.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicareRevenueProjection.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Medicare Revenue Projection'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicareRevenueProjection.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN343'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicareRevenueProjection.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicareRevenueProjection.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Service Begin Date: " + objDoc.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicareRevenueProjection.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Service End Date: " + objDoc.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicareRevenueProjection.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + objDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            // This report's field names (fldFacilityName, fldReportTitle, fldParameter1 to 3)
            // differ from the journal reports and must match its own report definition.
            return rptMedicareRevenueProjection;
        }
    }
}
