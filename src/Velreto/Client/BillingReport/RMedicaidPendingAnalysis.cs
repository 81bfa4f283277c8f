/*
 * Builds the Medicaid pending analysis report. GetReport parses the date range and facility from
 * the XML Params string, fetches the rows through the server data access with a security key,
 * binds them to RptMedicaidPendingAnalysis and writes the header formula fields. The fetched
 * DataSet goes straight into dsData, and that field is what gets bound.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

//Used for Data Access
using NetworkDataAccess = Velreto.Server.BillingReport;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Summary description for RMedicaidPendingAnalysis.
	/// </summary>
	public class RMedicaidPendingAnalysis
	{
        /// <summary>
        /// Set by GetReport to the fetched rows. The report is bound to this field, so both refer
        /// to one DataSet.
        /// </summary>
        public DataSet dsData = null;
	
		public RMedicaidPendingAnalysis()
		{
		}

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Parse the Params to Get Start Date & EndDate
            DateTime dtBegin;
            DateTime dtEnd;
            int FacilityID=0;

            XmlDocument objDoc = new XmlDocument();
            objDoc.LoadXml(Params);  

            // Both dates are parsed with the current culture and marked Unspecified. A missing
            // parameter node throws before any data is requested.
            dtBegin = DateTime.SpecifyKind(DateTime.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            dtEnd = DateTime.SpecifyKind(DateTime.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            FacilityID=Convert.ToInt32(objDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            // Specify TimeOut - This is a long report!!!
            NetworkDataAccess objDataAccess = new NetworkDataAccess();
            // This is twice the 300000 set for the income and log journals.
            objDataAccess.Timeout = 600000;

            string accessKey = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();

            dsData = objDataAccess.RptMedicaidPendingAnalysisSelect(
                dtBegin,
                dtEnd,
                FacilityID,
                accessKey);

            // Return the report
            RptMedicaidPendingAnalysis rptMedicaidPendingAnalysis = new RptMedicaidPendingAnalysis();
            // Header labels are single-quoted formula strings. Names have their single quotes
            // doubled, and dates use MM/dd/yyyy.
            rptMedicaidPendingAnalysis.SetDataSource(dsData);

            // Assign Text to all Label Fields
            ((FormulaFieldDefinition)((FieldObject)rptMedicaidPendingAnalysis.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicaidPendingAnalysis.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Medicaid Pending Analysis'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicaidPendingAnalysis.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN226'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicaidPendingAnalysis.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicaidPendingAnalysis.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + dtBegin.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMedicaidPendingAnalysis.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + dtEnd.ToString("MM/dd/yyyy") + "'";

            // Returns the bound report; the same rows stay readable through dsData.
            return rptMedicaidPendingAnalysis;
        }
    }
}
