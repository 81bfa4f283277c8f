/*
 * Turns an XML parameter string into a filled Crystal report. Each setting is read from a
 * /Report/Parameter node and parsed. The numeric and date settings are sent, with the cached
 * SecurityContext's org unit ID and key, to the server's RptPRICaseMix query, and the returned
 * DataSet is bound to an RptCaseMixDetail. The header fields are then set by rewriting formula
 * text. The display strings in the XML (textvalue, OrgUnitName, FacilityName, UserName) appear
 * only on the page and are not passed to the query.
 */
using System;
using System.Xml;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Server;

namespace Velreto.Client.PRI
{
    public class RPRICaseMixDetail
    {
        public RPRICaseMixDetail()
        { }

        /// <summary>
        /// Every parameter node must exist. A missing node makes SelectSingleNode return null, and
        /// the .Value access then throws. A non-numeric value or an unreadable date makes int.Parse
        /// or DateTime.Parse throw, so no report is built.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            // Unit Selection carries its ID in the OrgUnitID attribute rather than in value; its
            // display name is read from OrgUnitName further down.
            int UnitSelection = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // DateTime.Parse uses the current culture, so the date text must match the machine's
            // date format.
            DateTime BeginDate = System.DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
            DateTime EndDate = System.DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());
            int UserID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
            int LevelofCare = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
            int SortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // Both check-box parameters are read from a named Choice child. The parsed number goes
            // to the server unchanged and is shown as Yes or No below.
            int NoExclude = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='No Exclude']/Choice[@name='Suppress Exclude from Submission']/@value").Value.ToString());
            int ExcludeDischargePRI = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Exclude Discharge PRI']/Choice[@name='Exclude Residents with Discharge PRIs']/@value").Value.ToString());
            int AssessmentType = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Assessment Type']/@value").Value.ToString());
            int PrimaryPayor = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value.ToString());

            Server.PRI server = new Velreto.Server.PRI();
            // Arguments are positional and not in the order they were read, so any change here or
            // to the server method must keep both orders matched.
            DataSet ds = server.RptPRICaseMix(UnitSelection, NoExclude, ExcludeDischargePRI, LevelofCare, BeginDate, EndDate, SortOrder, AssessmentType, UserID, PrimaryPayor, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            RptCaseMixDetail rpt = new RptCaseMixDetail();
            rpt.SetDataSource(ds);
            FormulaFieldDefinition fd;

            // Each header field is found by object name, and its data source is cast to a formula.
            // A renamed object, or a field whose source is not a formula, throws here.
            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
            // Formula text is a Crystal string literal, so values are wrapped in single quotes and
            // inner quotes are doubled: A'B becomes 'A''B'.
            fd.Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource;
            fd.Text = "'" + "PRI Case Mix Detail Report" + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource;
            fd.Text = "'" + "CLN201" + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource;
            fd.Text = "'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource;
            // Dates use a month/day/year pattern with two-digit month and day. The / in a custom
            // format is the current culture's date separator.
            fd.Text = "'" + BeginDate.ToString("MM/dd/yyyy") + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldEndDate"]).DataSource;
            fd.Text = "'" + EndDate.ToString("MM/dd/yyyy") + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUnitSelection"]).DataSource;
            fd.Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldLevelofCare"]).DataSource;
            fd.Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.ToString().Replace("'", "''") + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldAssessmentType"]).DataSource;
            fd.Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Assessment Type']/@textvalue").Value.ToString().Replace("'", "''") + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldNoExclude"]).DataSource;
            // A value of 1 shows Yes; 0 and any other number show No.
            fd.Text = "'" + (NoExclude == 1 ? "Yes" : "No") + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldExcludeDischargePRI"]).DataSource;
            fd.Text = "'" + (ExcludeDischargePRI == 1 ? "Yes" : "No") + "'";

            fd = (FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPayor"]).DataSource;
            fd.Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.ToString().Replace("'", "''") + "'";

            return rpt;
        }
    }
}
