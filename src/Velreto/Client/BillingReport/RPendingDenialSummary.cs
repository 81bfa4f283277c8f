/*
 * Builds the Billed Pending/Denial Summary Crystal report from an XML parameter string. GetReport
 * parses the XML and reads the facility, unit, payor, as-of date, primary-payor flag, a show-all
 * flag and five pairs of pending/denial codes. It sends these, along with the raw XML and a
 * security key, to the server BillingReport proxy. It then binds the returned DataSet to
 * RptPendingDenialSummary and fills the header and parameter formula fields from the same XML. The
 * DataSet is also kept in dsData, so the caller can reach the rows after the report is returned.
 */
namespace Velreto.Client.BillingReport {
    
    using System;
    using System.Xml;
    using System.Data;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    
    public class RPendingDenialSummary {
        
        /// <summary>
        /// Holds the DataSet from the most recent GetReport call; it is null until the first call
        /// and is replaced on each later one.
        /// </summary>
        public DataSet dsData;
        
        public RPendingDenialSummary() {
        }
        
        /// <summary>
        /// Params must be a Report element carrying FacilityID and FacilityName attributes, with
        /// Parameter children named as in the XPath queries below. If any queried node is missing,
        /// SelectSingleNode returns null and the following .Value throws NullReferenceException.
        /// Non-numeric text makes int.Parse throw. In either case no report is returned.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params) {
            XmlDocument paramDoc = new XmlDocument();
            paramDoc.LoadXml(Params);
            Velreto.Server.BillingReport billing = new Velreto.Server.BillingReport();
            // In the same unit as the 900000 the statement reports label as 15 minutes, 600000
            // allows ten minutes for the server call.
            billing.Timeout = 600000;
            int nFacilityID = Convert.ToInt32(paramDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int nOrgUnitID = int.Parse(paramDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int nPayorID = int.Parse(paramDoc.SelectSingleNode("/Report/Parameter[@name='Payor']/@value").Value.ToString());
            // DateTime.Parse follows the current culture. SpecifyKind then marks the result
            // Unspecified, so it carries no Local or UTC kind, and the clock value Parse produced
            // is left unchanged.
            DateTime dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(paramDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // Passed to the server as an int; the header label later shows Yes only when this
            // value is exactly 1.
            int nPrimaryPayorOnly = int.Parse(paramDoc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/Choice[@name='Show Primary Payor Only']/@value").Value.ToString());
            // Each code slot needs both a value1 and a value2 attribute, though either may be
            // empty; an empty value1 later keeps that slot off the header.
            string sCode1Value1 = paramDoc.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 1']/@value1").Value.ToString();
            string sCode2Value1 = paramDoc.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 2']/@value1").Value.ToString();
            string sCode3Value1 = paramDoc.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 3']/@value1").Value.ToString();
            string sCode4Value1 = paramDoc.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 4']/@value1").Value.ToString();
            string sCode5Value1 = paramDoc.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 5']/@value1").Value.ToString();
            // Read from a Choice element nested under its Parameter, the same layout the Primary
            // Payor flag uses.
            int nShowAllCodes = int.Parse(paramDoc.SelectSingleNode("/Report/Parameter[@name='Show All Codes']/Choice[@name='Show All Codes']/@value").Value.ToString());
            string sCode1Value2 = paramDoc.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 1']/@value2").Value.ToString();
            string sCode2Value2 = paramDoc.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 2']/@value2").Value.ToString();
            string sCode3Value2 = paramDoc.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 3']/@value2").Value.ToString();
            string sCode4Value2 = paramDoc.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 4']/@value2").Value.ToString();
            string sCode5Value2 = paramDoc.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 5']/@value2").Value.ToString();
            RptPendingDenialSummary rpt1 = new RptPendingDenialSummary();
            // Sends every parsed value plus the whole Params string. The final argument is the key
            // from GenerateKey on the SecurityContext held in Cache; the cast throws
            // InvalidCastException if that entry holds a different type.
            DataSet ds = billing.GetPendingDenialSummary(nOrgUnitID, nPayorID, nPrimaryPayorOnly, dtAsOfDate, nFacilityID, Params, sCode1Value1, sCode2Value1, sCode3Value1, sCode4Value1, sCode5Value1, nShowAllCodes, sCode1Value2, sCode2Value2, sCode3Value2, sCode4Value2, sCode5Value2, ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
            dsData = ds;
            // Binds the server rows to the report. The statements that follow replace the text of
            // each header formula with a single-quoted string literal, so a FacilityName of North
            // becomes the formula 'North'. The casts require each named object to exist, to be a
            // FieldObject, and to draw its data from a formula.
            rpt1.SetDataSource(ds);
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldFacilityName"])).DataSource)).Text = ("\'" 
                        + (paramDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString() + "\'"));
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldReportTitle"])).DataSource)).Text = "\'Billed Pending/Denial Summary\'";
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldReportNumber"])).DataSource)).Text = "\'FIN372\'";
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldUser"])).DataSource)).Text = ("\'" 
                        + (((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName.ToString() + "\'"));
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter1"])).DataSource)).Text = ("\'Unit Selected: " 
                        + (paramDoc.SelectSingleNode("/Report/Parameter[@name=\'Unit Selection\']/@OrgUnitName").Value + "\'"));
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter2"])).DataSource)).Text = ("\'As of Date: " 
                        + (paramDoc.SelectSingleNode("/Report/Parameter[@name=\'As of Date\']/@value").Value + "\'"));
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter3"])).DataSource)).Text = ("\'Payor: " 
                        + (paramDoc.SelectSingleNode("/Report/Parameter[@name=\'Payor\']/@textvalue").Value + "\'"));
            // Reads the same Primary Payor node as nPrimaryPayorOnly. A value of exactly 1 shows
            // Yes; any other value, such as 0 or 2, shows No.
            string primaryPayorOnlyText;
            if ((int.Parse(paramDoc.SelectSingleNode("/Report/Parameter[@name=\'Primary Payor\']/Choice[@name=\'Show Primary Payor Only\']/@value").Value.ToString()) == 1)) {
                primaryPayorOnlyText = "Yes";
            }
            else {
                primaryPayorOnlyText = "No";
            }
            ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter4"])).DataSource)).Text = ("\'Primary Payor Only: " 
                        + (primaryPayorOnlyText + "\'"));
            // Code slots 1 to 5 fill fldParameter5 through fldParameter9. A slot is written only
            // when its value1 is non-empty; otherwise the field keeps the text stored in the
            // report definition. With value1 A1 and value2 B2 the field reads Pending Denial Code
            // 1: A1 and B2; with value2 empty it reads Pending Denial Code 1: A1.
            if ((sCode1Value1 != "")) {
                string PDCode1 = "";
                if ((sCode1Value2.Length == 0)) {
                    PDCode1 = sCode1Value1;
                }
                else {
                    PDCode1 = (sCode1Value1 + (" and " + sCode1Value2));
                }
                ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter5"])).DataSource)).Text = ("\'Pending Denial Code 1: " 
                            + (PDCode1 + "\'"));
            }
            // Same rule as code 1, written to fldParameter6.
            if ((sCode2Value1 != "")) {
                string PDCode2 = "";
                if ((sCode2Value2.Length == 0)) {
                    PDCode2 = sCode2Value1;
                }
                else {
                    PDCode2 = (sCode2Value1 + (" and " + sCode2Value2));
                }
                ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter6"])).DataSource)).Text = ("\'Pending Denial Code 2: " 
                            + (PDCode2 + "\'"));
            }
            // Same rule as code 1, written to fldParameter7.
            if ((sCode3Value1 != "")) {
                string PDCode3 = "";
                if ((sCode3Value2.Length == 0)) {
                    PDCode3 = sCode3Value1;
                }
                else {
                    PDCode3 = (sCode3Value1 + (" and " + sCode3Value2));
                }
                ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter7"])).DataSource)).Text = ("\'Pending Denial Code 3: " 
                            + (PDCode3 + "\'"));
            }
            // Same rule as code 1, written to fldParameter8.
            if ((sCode4Value1 != "")) {
                string PDCode4 = "";
                if ((sCode4Value2.Length == 0)) {
                    PDCode4 = sCode4Value1;
                }
                else {
                    PDCode4 = (sCode4Value1 + (" and " + sCode4Value2));
                }
                ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter8"])).DataSource)).Text = ("\'Pending Denial Code 4: " 
                            + (PDCode4 + "\'"));
            }
            // Same rule as code 1, written to fldParameter9.
            if ((sCode5Value1 != "")) {
                string PDCode5 = "";
                if ((sCode5Value2.Length == 0)) {
                    PDCode5 = sCode5Value1;
                }
                else {
                    PDCode5 = (sCode5Value1 + (" and " + sCode5Value2));
                }
                ((FormulaFieldDefinition)(((FieldObject)(rpt1.ReportDefinition.ReportObjects["fldParameter9"])).DataSource)).Text = ("\'Pending Denial Code 5: " 
                            + (PDCode5 + "\'"));
            }
            // The returned report is bound to the same DataSet that dsData now references.
            return rpt1;
        }
    }
}
