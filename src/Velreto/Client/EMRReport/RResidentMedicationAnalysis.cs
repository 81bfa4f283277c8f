/*
 * Builds the resident medication analysis report from an XML parameter string. GetReport reads
 * every filter from attributes under /Report and its Parameter elements and passes them, with a
 * key from the cached SecurityContext, to a single call to RptEMRResidentMedicationAnalysis. It
 * keeps the returned DataSet in the public dsData field. It then writes header formula texts, each
 * built as a quoted literal, and binds the DataSet to a new report object.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;


namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for ResidentMedicationAnalysis.
	/// </summary>
    class RResidentMedicationAnalysis
    {
        #region public methods

        /// <summary>
        /// Starts as null; each GetReport call replaces it with that call's service result, so a
        /// caller should read it only after GetReport returns.
        /// </summary>
        public DataSet dsData = null;

        /// <summary>
        /// Reads the filter XML, fetches the medication analysis and fills the header fields.
        /// Unlike the task reports, it binds the service DataSet unchanged.
        /// </summary>
        public ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
        {
            // A fresh report object is created per call, so the header formula texts set below
            // never carry over from an earlier call.
            ReportClass oReport = new rptResidentMedicationAnalysis();
            XmlDocument xmlParams = new XmlDocument();
            // LoadXml throws on malformed text. Each SelectSingleNode(...).Value below throws a
            // NullReferenceException if its element or attribute is absent, except the three dates
            // read inside try blocks.
            xmlParams.LoadXml(pstrParams);

            int intFacilityID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value);
            int intOrgUnitID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            // Convert.ToBoolean on an int is true for any nonzero value, so "2" counts as set just
            // like "1". A non-numeric text such as "true" makes ToInt32 throw a FormatException.
            bool blnStatus_Inhouse = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value));
            bool blnStatus_Hospital = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value));
            bool blnStatus_LOA = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value));
            bool blnStatus_Discharged = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value));
            // Preadmit is read after Discharged here but is passed before it in the service call,
            // since that call's arguments are positional.
            bool blnStatus_Preadmit = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value));
            // Both discharge dates default to the current time when an attribute is missing or
            // cannot be parsed.
            DateTime dteDateBegin = DateTime.Now;
            DateTime dteDateEnd = DateTime.Now;
            // Any failure while parsing is swallowed, so a bad date does not stop the report and
            // falls back to now.
            try
            {
                // DateTime.Parse reads the text under the current thread culture, so the day and
                // month order depends on the settings of the machine running the client.
                dteDateBegin = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value);
            }
            catch { }
            try
            {
                // Each discharge date is parsed on its own, so one can fall back to now while the
                // other keeps its parsed value. Nothing checks that begin comes before end.
                dteDateEnd = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value);
            }
            catch { }

            // The as-of date also falls back to now, and the header shows whichever value was
            // used.
            DateTime dteAsOfDate = DateTime.Now;
            try
            {
                // The header prints this value as MM/dd/yyyy, so any time of day parsed here does
                // not appear in the header, though it still goes to the service.
                dteAsOfDate = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value);
            }
            catch { }
            // Each drug class is sent as its own flag; the attributes hold "0" or "1", changed to
            // bool by way of int.
            bool blnDrugClass_Antipsychotics = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Drug Classification']/@Antipsychotics").Value));
            bool blnDrugClass_Antidepressants = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Drug Classification']/@Antidepressants").Value));
            bool blnDrugClass_Antianxiety = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Drug Classification']/@Antianxiety").Value));
            bool blnDrugClass_Sedatives = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Drug Classification']/@Sedatives").Value));
            bool blnDrugClass_Anticoagulants = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Drug Classification']/@Anticoagulants").Value));
            bool blnDrugClass_Diuretics = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Drug Classification']/@Diuretics").Value));
            bool blnDrugClass_Antihypertensive = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Drug Classification']/@Antihypertensive").Value));
            // Eight drug-class flags are read, and all of them go to the service in this order,
            // after the as-of date.
            bool blnDrugClass_Diabetictherapy = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Drug Classification']/@Diabetictherapy").Value));
            // A missing attribute makes Value throw here; there is no default, unlike the date
            // fields.
            int intxDiagnosisID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='ICD-9 Code']/@xDiagnosisID").Value);
            // Order status flags use the same "0" or "1" conversion as the resident status flags
            // above.
            bool blnOrderStatus_Active = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Order Status']/@Active").Value));
            bool blnOrderStatus_Discontinued = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Order Status']/@Discontinued").Value));
            bool blnOrderStatus_Expired = Convert.ToBoolean(Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Order Status']/@Expired").Value));
            // This date is not wrapped in try/catch, so a missing or bad value stops the report.
            DateTime dteOrderStatus_BeginDate = Convert.ToDateTime(xmlParams.SelectSingleNode("/Report/Parameter[@name='Order Status']/@BeginDate").Value);
            // Only the number goes to the service. The header shows the separate textvalue
            // attribute of the same Parameter element, not this number.
            int intSortOrder = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

            //Set data source
            Server.EMRReport oProc = new Velreto.Server.EMRReport();
            // All twenty-five arguments are positional, so adding or reordering a filter means
            // changing this call and the server method together.
            DataSet dsData =
                oProc.RptEMRResidentMedicationAnalysis(intFacilityID, intOrgUnitID, blnStatus_Inhouse, blnStatus_Hospital,
                        blnStatus_LOA, blnStatus_Preadmit, blnStatus_Discharged, dteDateBegin, dteDateEnd, dteAsOfDate,
                            blnDrugClass_Antipsychotics, blnDrugClass_Antidepressants, blnDrugClass_Antianxiety,
                                blnDrugClass_Sedatives, blnDrugClass_Anticoagulants, blnDrugClass_Diuretics,
                                    blnDrugClass_Antihypertensive, blnDrugClass_Diabetictherapy, intxDiagnosisID,
                                        blnOrderStatus_Active, blnOrderStatus_Discontinued, blnOrderStatus_Expired,
                                            dteOrderStatus_BeginDate, intSortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            // Exposes the same DataSet the report is bound to.
            this.dsData = dsData;

            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldPrmOrgUnit"]).DataSource).Text = "'Unit Selected:  " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldPrmResidentStatus"]).DataSource).Text = "'Status:  " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldPrmAsOfDate"]).DataSource).Text = "'As Of Date:  " + dteAsOfDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldPrmDrugClasses"]).DataSource).Text = "'Selected Drug Classifications:  " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Drug Classification']/@textvalue").Value.Replace("'", "''") + "'";

            // An empty or blank code is shown as "None" in the header.
            string diagnosisCode = xmlParams.SelectSingleNode("/Report/Parameter[@name='ICD-9 Code']/@DiagnosisCode").Value;
            // Trim is used only for the blank test. A non-blank code goes into the header as read,
            // including any leading or trailing spaces.
            if (diagnosisCode.Trim().Length == 0)
                diagnosisCode = "None";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldPrmICD9Code"]).DataSource).Text = "'Selected ICD-9 Code:  " + diagnosisCode + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldPrmOrderStatus"]).DataSource).Text = "'Order Status:  " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Order Status']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldPrmSortOrder"]).DataSource).Text = "'Sort Order:  " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";
     
            // The formula texts are all set before binding, and both act on the same oReport that
            // the caller receives.
            oReport.SetDataSource(dsData);
            return oReport;
        }
        #endregion public methods
    }
}
