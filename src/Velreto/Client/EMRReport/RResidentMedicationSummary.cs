/*
 * Builds the resident medication summary Crystal report from an XML parameter string. GetReport
 * reads the facility, unit, resident-status flags, discharge window, as-of date, diagnosis and
 * sort order from that XML. It passes them, with a key from the cached SecurityContext, to
 * Velreto.Server.EMRReport to fetch a DataSet. It writes the choices into the report's formula
 * fields as captions and binds the DataSet last. The fetched DataSet is also kept in dsData for
 * the caller.
 */
using System;
using System.Data;

using System.Xml;
using Velreto.Server;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.EMROrders;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Resident Medication Summary Report
	/// </summary>
	internal class RResidentMedicationSummary
	{
        /// <summary>
        /// Holds the DataSet from the most recent GetReport call; it stays null until GetReport has
        /// run once.
        /// </summary>
        public System.Data.DataSet dsData;

        public RResidentMedicationSummary()
        {
        }

        /// <summary>
        /// Only pstrParams is read here; it must be a /Report document whose attributes are all
        /// present, or the Value lookups throw on a null node.
        /// </summary>
        public ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
        {
            rptResidentMedicationSummary myReport = new rptResidentMedicationSummary();

            //Load Parameter string into Xml Document for easy parsing
            XmlDocument docParameters = new XmlDocument();
            // LoadXml throws XmlException on malformed XML, so no report object is returned in
            // that case.
            docParameters.LoadXml(pstrParams);
            
            //Get Parameter Values
            int intFacilityID = Convert.ToInt32(docParameters.SelectSingleNode("/Report/@FacilityID").Value);
            
            
            int intOrgUnitID = Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);

            // Status flags arrive as integers: "1" gives true, "0" gives false, any other integer
            // gives true, and non-numeric text throws FormatException.
            bool bolInHouse = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value));
            bool bolHospital = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value));
            bool bolLOA = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value));
            bool bolDischarged = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value));
            bool bolPreadmit = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value));
            

            // A missing or unparsable discharge date is swallowed by the empty catch below and
            // leaves the value at DateTime.Now.
            DateTime datDischargeBegin = DateTime.Now;
            DateTime datDischargeEnd = DateTime.Now; ;
            try
            {
                datDischargeBegin = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value);
            }
            catch { }

            try
            {
                datDischargeEnd = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value);
            }
            catch { }

            DateTime datAsOfDate = DateTime.Now;
            try
            {
                // As with the discharge dates, a bad or absent as-of date falls back to the
                // current moment; that same value is later printed as the caption.
                datAsOfDate = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value);
            }
            catch { }

            
            // The diagnosis ID and sort order are read without a fallback, so a missing attribute
            // stops report generation with an exception.
            int intDiagnosisID = Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='ICD-9 Code']/@xDiagnosisID").Value);
            int intSortOrder = Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

            
            //Create new report Object
            Velreto.Server.EMRReport objReport = new Velreto.Server.EMRReport();

            //Get the report data from the database
            DataSet myReportData = objReport.RptEMRResidentMedicationSummary(intFacilityID, intOrgUnitID,
                bolInHouse, bolHospital, bolLOA, bolPreadmit, bolDischarged, datDischargeBegin, datDischargeEnd, datAsOfDate,
                intDiagnosisID, intSortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // dsData refers to the same DataSet object that is bound to the report below, not a
            // separate copy.
            dsData = myReportData;

            //Set Report Parameter field on Report (Because pulling from a stored procedure)
            FieldDefinition myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            // Formula text is a single-quoted Crystal string literal, so an apostrophe in a name
            // is doubled; "O'Neil" becomes 'Username: O''Neil'.
            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmOrgUnit"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'Unit Selected:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmResidentStatus"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'Status:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
            // The as-of caption always has a value, because datAsOfDate falls back to
            // DateTime.Now.
            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmAsOfDate"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'As Of Date:  " + datAsOfDate.ToString("MM/dd/yyyy") + "'";

            string diagnosisCode = docParameters.SelectSingleNode("/Report/Parameter[@name='ICD-9 Code']/@DiagnosisCode").Value;
            // A blank or whitespace-only code prints as "None"; for example, "  " trims to length
            // 0.
            if (diagnosisCode.Trim().Length == 0) diagnosisCode = "None";
            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmICD9Code"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'Selected ICD-9 Code:  " + diagnosisCode + "'";

            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmSortOrder"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'Sort Order:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

            //Bind report data to Report
            myReport.SetDataSource(myReportData);           
            
            return myReport;
        }

		}

}
