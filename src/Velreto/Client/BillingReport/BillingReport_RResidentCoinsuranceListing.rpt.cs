/*
 * Builds the coinsurance-by-resident Crystal report from an XML parameter string. GetReport reads
 * unit, status flags, discharge and as-of dates, level of care, payor, coinsurance type, sort
 * order and facility from the XML, and packs them into a one-row DataSet. It passes that set
 * through TZProcessDataSet, then sends it with a key from the cached SecurityContext to the
 * server's RptResidentCoinsuranceList. It keeps the result in dsData, time-zone processes its
 * AdmitDate column and binds it to RptResidentCoinsuranceListing. Last, it overwrites the report's
 * header formula fields with titles and parameter captions, and every caption taken from the XML
 * goes through EscapeFormulaString.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.BillingReport {
    /// <summary>
    /// Create it with the no-argument constructor; a single GetReport call does all the work and
    /// returns the bound report.
    /// </summary>
    internal class RResidentCoinsuranceListing {
        /// <summary>
        /// GetReport replaces this with the server's result on each call, and it is the set passed
        /// to SetDataSource.
        /// </summary>
        public DataSet dsData;

        public RResidentCoinsuranceListing() {

        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a single-quoted Crystal formula
        /// literal: O'Neil becomes O''Neil, and the formula text 'O''Neil' prints O'Neil. A null
        /// input comes back as null.
        /// </summary>
        private static string EscapeFormulaString(string value) {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Params must be well-formed XML with a Report root element. LoadXml throws XmlException
        /// otherwise, before any server call is made.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params) {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(Params);

            // Attributes read outside a try block are required. A missing node makes .Value throw
            // NullReferenceException, and non-integer text makes int.Parse throw FormatException.
            // Neither is caught, so GetReport fails.
            int intUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            // The four status flags come from attributes of one Status parameter node and go to
            // the server unchanged as integers.
            int intInHouse = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            int intHospital = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            int intLOA = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            int intDischarged = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());

            // The empty catch means a missing Include Discharge node or unparsable date text
            // leaves DateTime.Now in place instead of failing the report. The end date below works
            // the same way.
            DateTime dteDischargeBeginDate = DateTime.Now;
            try {
                dteDischargeBeginDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Include Discharge']/@DischargeBeginDate").Value.ToString());
            } catch { }
            DateTime dteDischargeEndDate = DateTime.Now;
            try {
                dteDischargeEndDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Include Discharge']/@DischargeEndDate").Value.ToString());
            } catch { }

            // The same fallback applies here. Because the header prints dteOperDate, a missing or
            // bad As of Date shows the current date.
            DateTime dteOperDate = DateTime.Now;
            try {
                dteOperDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString());
            } catch { }

            int intLevelOfCare = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString());

            // The master and payor text codes are kept only for the Payor header caption. The IDs
            // go into the parameter row.
            int intDefaultMasterID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string strDefaultMasterCode = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int intPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string strPayorCode = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // When the payor is the master itself, the payor ID is sent as 0 while MasterID keeps
            // the value. For example, MasterID 12 and PayorID 12 send MasterID 12 and PayorID 0.
            // The header still shows both codes.
            if (intDefaultMasterID == intPayorID) {
                intPayorID = 0;
            }

            int intCoinsuranceType = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Coinsurance Type']/@value").Value.ToString());
            int intSortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

            int intFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            // The table is named Parms. Its column names and types are what
            // RptResidentCoinsuranceList receives, so a new parameter needs a column here and a
            // value in the row below.
            DataSet dsParams = new DataSet();
            dsParams.Tables.Add("Parms");
            dsParams.Tables[0].Columns.Add("OrgUnitID", typeof(int));
            dsParams.Tables[0].Columns.Add("InHouse", typeof(int));
            dsParams.Tables[0].Columns.Add("Hospital", typeof(int));
            dsParams.Tables[0].Columns.Add("LOA", typeof(int));
            dsParams.Tables[0].Columns.Add("Discharged", typeof(int));
            dsParams.Tables[0].Columns.Add("DischargeBeginDate", typeof(DateTime));
            dsParams.Tables[0].Columns.Add("DischargeEndDate", typeof(DateTime));
            dsParams.Tables[0].Columns.Add("AsOfDate", typeof(DateTime));
            dsParams.Tables[0].Columns.Add("LevelOfCareID", typeof(int));
            dsParams.Tables[0].Columns.Add("MasterID", typeof(int));
            dsParams.Tables[0].Columns.Add("PayorID", typeof(int));
            dsParams.Tables[0].Columns.Add("CoinsuranceType", typeof(int));
            dsParams.Tables[0].Columns.Add("SortOrder", typeof(int));
            dsParams.Tables[0].Columns.Add("FacilityID", typeof(int));

            System.Data.DataRow dr = dsParams.Tables[0].NewRow();
            dr["OrgUnitID"] = intUnitID;
            dr["InHouse"] = intInHouse;
            dr["Hospital"] = intHospital;
            dr["LOA"] = intLOA;
            dr["Discharged"] = intDischarged;
            dr["DischargeBeginDate"] = dteDischargeBeginDate;
            dr["DischargeEndDate"] = dteDischargeEndDate;
            dr["AsOfDate"] = dteOperDate;
            dr["LevelOfCareID"] = intLevelOfCare;
            dr["MasterID"] = intDefaultMasterID;
            dr["PayorID"] = intPayorID;
            dr["CoinsuranceType"] = intCoinsuranceType;
            dr["SortOrder"] = intSortOrder;
            dr["FacilityID"] = intFacilityID;
            dsParams.Tables[0].Rows.Add(dr);
            // AcceptChanges sets the added row's state to Unchanged before the set is processed
            // and sent.
            dsParams.AcceptChanges();

            Velreto.Server.BillingReport oBillingReport = new Server.BillingReport();

            // The parameter set is processed with "server" as both zones before the call. The
            // result is processed afterwards from "server" to the report's own TimeZone.
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsParams, "server", "server");
            //Get the data from the server
            dsData = oBillingReport.RptResidentCoinsuranceList(dsParams, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // TimeZone is required but read only after the server call, so a missing attribute
            // fails after the data has already been fetched.
            string strTimeZone = doc.SelectSingleNode("/Report/@TimeZone").Value.ToString();

            // Only the AdmitDate column is named for time-zone processing. Other date columns in
            // the result are left as returned.
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsData, "server", strTimeZone, new string[] { "AdmitDate" });

            RptResidentCoinsuranceListing oReport = new RptResidentCoinsuranceListing();

            // The header captions set below are formula fields. Each cast takes the named
            // FieldObject's formula definition, and its Text is replaced with a quoted string
            // literal.
            oReport.SetDataSource(dsData);

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldFacilityName"])).DataSource).Text = "'" + EscapeFormulaString(doc.SelectSingleNode("/Report/@FacilityName").Value.ToString()) + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldReportTitle"])).DataSource).Text = "'Coinsurance Listing by Resident'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldReportNumber"])).DataSource).Text = "'FIN230'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldUsername"])).DataSource).Text = "'" + EscapeFormulaString(doc.SelectSingleNode("/Report/@UserName").Value.ToString()) + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldPayor"])).DataSource).Text = "'Payor: " + EscapeFormulaString(strDefaultMasterCode) + " - " + EscapeFormulaString(strPayorCode) + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldStatus"])).DataSource).Text = "'Status:  " + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldAsOfDate"])).DataSource).Text = "'As of Date: " + dteOperDate.ToString("MM/dd/yyyy") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldUnit"])).DataSource).Text = "'Unit: " + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString()) + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldLOC"])).DataSource).Text = "'Level of Care: " + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldCoinsuranceType"])).DataSource).Text = "'Coinsurance Type: " + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Coinsurance Type']/@textvalue").Value.ToString()) + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)(oReport.ReportDefinition.ReportObjects["fldSortOrder"])).DataSource).Text = "'Sort Order: " + EscapeFormulaString(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.ToString()) + "'";

            // The As of Date caption uses the custom format MM/dd/yyyy, giving month, day and
            // four-digit year, with "/" taken from the current culture's date separator.
            return oReport;
        }


    }
}
