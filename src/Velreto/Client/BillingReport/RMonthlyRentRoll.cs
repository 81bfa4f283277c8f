/*
 * Builds the monthly rent roll report. GetReport reads the facility, Month, Year and Sort Order
 * from the XML Params string and turns Month and Year into the first day of that month. It fetches
 * the rows with a key from the cached SecurityContext, keeps them in dsData, binds them to
 * RptMonthlyRentRoll and fills the header formula fields. The user label comes from the
 * SecurityContext. The Month and Sort Order labels show the parameters' textvalue attributes.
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
	/// Summary description for RMonthlyRentRoll.
	/// </summary>
	public class RMonthlyRentRoll
	{
        /// <summary>
        /// Null until GetReport runs; afterwards it is the DataSet bound to the report.
        /// </summary>
        public DataSet dsData = null;

		public RMonthlyRentRoll()
		{
		}

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Parse the Params
            XmlDocument objDoc = new XmlDocument();
            objDoc.LoadXml(Params);

            // Specify TimeOut - This is a long report!!!
            NetworkDataAccess objDataAccess = new NetworkDataAccess();
            // This is the same 600000 as the Medicaid pending analysis, twice the value set for
            // the journals.
            objDataAccess.Timeout = 600000;

            int FacilityID = Convert.ToInt32(objDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Month and Year are read as integers. A month outside 1 to 12 or a year outside 1 to
            // 9999 parses here but makes the DateTime constructor below throw
            // ArgumentOutOfRangeException.
            int iMonth = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Month']/@value").Value.ToString());
            int iYear = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value.ToString());
            int SortOrder = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // The month start is built from the Month and Year values; with Month 3 and Year 2024
            // this gives March 1, 2024 under any culture.
            DateTime dtMonthDate = DateTime.SpecifyKind(new DateTime(iYear, iMonth, 1), DateTimeKind.Unspecified);

            // Invoke an object of the type Report
            RptMonthlyRentRoll rptMonthlyRentRoll = new RptMonthlyRentRoll();

            // returns the Report DataSet
            DataSet returnDS = objDataAccess.RptMonthlyRentRoll(
                FacilityID,
                dtMonthDate,
                SortOrder,
                ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The DataSet is stored before binding, so dsData and the report hold the same rows.
            this.dsData = returnDS;
            // The label formulas below are single-quoted strings. The facility and user names have
            // their single quotes doubled, and the Year label reuses the raw value attribute.
            rptMonthlyRentRoll.SetDataSource(returnDS);

            // Assign Text to all Label Fields
            ((FormulaFieldDefinition)((FieldObject)rptMonthlyRentRoll.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMonthlyRentRoll.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Monthly Rent Roll'";
            ((FormulaFieldDefinition)((FieldObject)rptMonthlyRentRoll.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN228'";
            ((FormulaFieldDefinition)((FieldObject)rptMonthlyRentRoll.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMonthlyRentRoll.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Month: " + objDoc.SelectSingleNode("/Report/Parameter[@name='Month']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMonthlyRentRoll.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Year: " + objDoc.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMonthlyRentRoll.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Sort Order: " + objDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

            // Returns the bound report; callers read its rows through dsData.
            return rptMonthlyRentRoll;
        }
    } 
}
