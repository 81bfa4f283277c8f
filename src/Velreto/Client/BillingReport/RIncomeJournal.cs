/*
 * Builds the income journal report. GetReport reads filter values from an XML Params string,
 * fetches the rows through the server billing-report data access, binds them to an
 * RptIncomeJournal report and fills its header formula fields. The XML needs a Report element with
 * FacilityID, FacilityName and UserName attributes. It also needs Parameter children named
 * Insurance Payor, Unit Selection, Begin Date, End Date, Level of Care and Date Type. The fetched
 * DataSet is also kept in dsData.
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
    /// Summary description for RIncomeJournal.
    /// </summary>
    public class RIncomeJournal
    {
        /// <summary>
        /// Holds the DataSet from the last GetReport call, which is the same instance bound to the
        /// report; it stays null until GetReport has fetched data.
        /// </summary>
        public DataSet dsData = null;

        public RIncomeJournal()
        {
        }

        /// <summary>
        /// Each value comes from an XPath lookup. A missing node makes SelectSingleNode return
        /// null, so the .Value read throws. A non-numeric ID or an unparsable date throws
        /// FormatException. Either way nothing is fetched.
        /// </summary>
        public ReportClass GetReport(int ReportType,int ReportID,string Params)
        {
            //Parse the Params to Get Start Date & EndDate
            int CompareID=0;
            string CompareName = string.Empty;
            int PayorID=0;
            string PayorName = string.Empty;
            int OrgUnitID=0;
            DateTime dtBegin;
            DateTime dtEnd;
            int FacilityID=0;
            int levelId=0;
            int dateTypeId=0;

            XmlDocument objDoc = new XmlDocument();
            objDoc.LoadXml(Params);

            CompareID = Convert.ToInt32(objDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            CompareName = objDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            PayorID = Convert.ToInt32(objDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            PayorName = objDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // When the selected payor ID equals the master ID, the payor filter becomes 0 while
            // CompareID keeps its value. For example, MasterID 7 with PayorID 7 sends PayorID 0
            // and CompareID 7, while PayorID 9 would be sent as read. The payor label still shows
            // both names.
            if (CompareID == PayorID)
            {
                PayorID=0;
            }
            OrgUnitID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            // DateTime.Parse follows the current culture's date order. SpecifyKind marks the
            // result Unspecified without changing its clock value.
            dtBegin = DateTime.SpecifyKind(DateTime.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            dtEnd = DateTime.SpecifyKind(DateTime.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            FacilityID = Convert.ToInt32(objDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            levelId = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
            dateTypeId = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Date Type']/@value").Value.ToString());

            NetworkDataAccess objDataAccess = new NetworkDataAccess();
            objDataAccess.Timeout = 300000;

            // The access key is generated from the SecurityContext held in the client cache, so
            // one must be cached before a report is requested.
            string accessKey = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();

            DataSet returnDS = objDataAccess.RptIncomeJournalSelect(
                OrgUnitID,
                dtBegin,
                dtEnd,
                PayorID,
                levelId,
                FacilityID,
                dateTypeId,
                CompareID,
                accessKey);
            
            // save the returnDS and return the report.
            dsData = returnDS;
            RptIncomeJournal rptIncomeJournal = new RptIncomeJournal();
            // The labels that follow are formula fields, so each value is written as a
            // single-quoted formula string with every inner single quote doubled; St. Mary's
            // becomes 'St. Mary''s'. In MM/dd/yyyy the slash is the current culture's date
            // separator.
            rptIncomeJournal.SetDataSource(returnDS);

            // Assign Text to all Label Fields
            ((FormulaFieldDefinition)((FieldObject)rptIncomeJournal.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptIncomeJournal.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Income Journal'";
            ((FormulaFieldDefinition)((FieldObject)rptIncomeJournal.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN219'";
            ((FormulaFieldDefinition)((FieldObject)rptIncomeJournal.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptIncomeJournal.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + dtBegin.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptIncomeJournal.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + dtEnd.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptIncomeJournal.ReportDefinition.ReportObjects["fldUnitSelection"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptIncomeJournal.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'" + CompareName.Replace("'", "''") + " - " + PayorName.Replace("'", "''") + "'"; 
            ((FormulaFieldDefinition)((FieldObject)rptIncomeJournal.ReportDefinition.ReportObjects["fldLevelofCare"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptIncomeJournal.ReportDefinition.ReportObjects["fldDateType"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/Parameter[@name='Date Type']/@textvalue").Value + "'";

            return rptIncomeJournal;       
        }
    }
}
