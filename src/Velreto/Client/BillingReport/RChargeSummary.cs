/*
 * Builds four billing and census reports from an XML parameter string. Each GetReport loads the
 * XML, reads IDs, dates and choice flags by XPath, asks a new server BillingReport object for a
 * DataSet, and binds that DataSet to a typed Crystal report. Header and parameter formula fields
 * are filled with single-quoted text, so each printed line shows what the user chose. The printed
 * user name, where it comes from the SecurityContext, and the key passed to the server are both
 * read from Cache, so that object must be cached before any GetReport call. A missing required
 * node or an unparsable number makes the call throw; only the charge summary's service dates fall
 * back to DateTime.MinValue.
 */
using System;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
    public class RChargeSummary
    {
        /// <summary>
        /// Set by GetReport to the DataSet the report was bound to. It is replaced on each call and
        /// is null until the first call.
        /// </summary>
        public System.Data.DataSet dsData;

        public RChargeSummary()
        {

        }


        /// <summary>
        /// Params must hold a Report root with FacilityID and FacilityName attributes, and
        /// Parameter elements named Insurance Payor, Unit Selection, Transaction Dates, Ancillaries
        /// and General Ledger Accounts. Reading Value from any of these when it is missing throws a
        /// NullReferenceException; only Service Dates may be absent.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, String Params)
        {

            XmlDocument doc = new XmlDocument();
            // LoadXml throws an XmlException on malformed text, before any server object is
            // created or called.
            doc.LoadXml(Params);

            Velreto.Server.BillingReport s = new Velreto.Server.BillingReport();
            // 15 * 60 * 1000 gives 900,000; read as milliseconds, that is fifteen minutes.
            s.Timeout = 15 * 60 * 1000;
            // Both IDs and both display texts come from attributes of the single Insurance Payor
            // element.
            int MasterID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int PayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // When the two IDs match, PayorID becomes 0 before the server call, while the label
            // still shows both texts. For example, MasterID 7 and PayorID 7 send MasterID 7 and
            // PayorID 0.
            if (MasterID == PayorID)
                PayorID = 0;
            int UnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int FacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            System.Xml.XmlNode n = doc.SelectSingleNode("/Report/Parameter[@name='Transaction Dates']");
            // Transaction dates are required: a missing node or unparsable text throws.
            // DateTime.Parse uses the current culture, and SpecifyKind clears the Local kind that
            // Parse sets when the text carries an offset.
            DateTime TxnBegDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime TxnEndDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            // k is null when there is no Service Dates element. The try blocks below then catch
            // that NullReferenceException along with missing attributes and parse errors.
            System.Xml.XmlNode k = doc.SelectSingleNode("/Report/Parameter[@name='Service Dates']");
            DateTime ServBegDate = DateTime.MinValue;
            DateTime ServEndDate = DateTime.MinValue;
            // Each date is parsed on its own, so a valid begin date survives a bad end date. Any
            // failure leaves DateTime.MinValue, which is still passed to the server unchanged.
            try
            {
                ServBegDate = DateTime.SpecifyKind(DateTime.Parse(k.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            }
            catch
            {
                ServBegDate = DateTime.MinValue;
            }
            try
            {
                ServEndDate = DateTime.SpecifyKind(DateTime.Parse(k.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            }
            catch
            {
                ServEndDate = DateTime.MinValue;
            }

            // The ancillary flag goes to the server as the raw integer. 0 prints No, and any other
            // value, such as 1 or 2, prints Yes.
            int AncillaryValue = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Ancillaries']/Choice[@name='Include Ancillary Charges']/@value").Value.ToString());
            // The general ledger flag only feeds the Include Summary label below and is not passed
            // to GetChargeSummary.
            int GeneralLedgerValue = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='General Ledger Accounts']/Choice[@name='Include General Ledger Accounts']/@value").Value.ToString());
            string AncillaryValue1 = null;
            if (AncillaryValue == 0)
            {
                AncillaryValue1 = "No";
            }
            else
            { AncillaryValue1 = "Yes"; }
            string summaryinclude = null;
            if (GeneralLedgerValue == 0)
            {
                summaryinclude = "No";
            }
            else { summaryinclude = "Yes"; }
            // Every formula text is wrapped in single quotes so Crystal reads it as a string
            // literal. Text taken from Params or the user name has each ' doubled to keep the
            // literal closed, so a unit named Oak's Wing becomes 'Unit Selected: Oak''s Wing'.
            RptChargeSummary rptChargesummary = new RptChargeSummary();
            ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'Charge Summary'";
            ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN30C'";
            ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'Transaction Begin Date: " + TxnBegDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Transaction End Date: " + TxnEndDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text = "'Payor: " + MasterText.Replace("'", "''") + " - " + PayorText.Replace("'", "''") + "'";
            // Only a date later than MinValue is printed, so a missing or unparsable service date
            // reads None Selected. In MM/dd/yyyy each / is the culture's date separator, giving
            // 03/15/2024 for 15 March 2024 under en-US.
            if (ServBegDate > DateTime.MinValue)
                ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldParameter5"].DataSource).Text = "'Service Begin Date: " + ServBegDate.ToString("MM/dd/yyyy") + "'";
            else
                ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldParameter5"].DataSource).Text = "'Service Begin Date: None Selected'";
            // This test is independent of the begin date, so one side can print a date while the
            // other prints None Selected.
            if (ServEndDate > DateTime.MinValue)
                ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldParameter6"].DataSource).Text = "'Service End Date: " + ServEndDate.ToString("MM/dd/yyyy") + "'";
            else
                ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldParameter6"].DataSource).Text = "'Service End Date: None Selected'";
            ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldParameter7"].DataSource).Text = "'Include Ancillary Charges: " + AncillaryValue1 + "'";
            ((FormulaFieldDefinition)rptChargesummary.ReportDefinition.ReportObjects["fldParameter8"].DataSource).Text = "'Include Summary: " + summaryinclude + "'";


            // The SecurityContext is fetched from Cache again here. GenerateKey's result is the
            // last argument, after the nine report filters.
            System.Data.DataSet ds = s.GetChargeSummary(FacilityID, TxnBegDate, TxnEndDate, PayorID, MasterID, ServBegDate, ServEndDate, AncillaryValue, UnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            dsData = ds;
            rptChargesummary.SetDataSource(ds);
            return rptChargesummary;
        }
    }

    /// <summary>
    /// Produces the twelve-plus month A/R aging by resident report from period dates, an as-of
    /// date, status and aging choices, and advance and merge flags.
    /// </summary>
    public class R12MonthAgingByResident
    {
        public System.Data.DataSet dsData;

        public R12MonthAgingByResident()
        {

        }


        /// <summary>
        /// Params must also hold a Period Dates element with date1, date2 and date3 attributes,
        /// which become the aging begin, aging end and as-of dates. All three are required and are
        /// parsed with the current culture.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, String Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            Velreto.Server.BillingReport s = new Velreto.Server.BillingReport();
            // This uses the same 900,000 limit as the charge summary.
            s.Timeout = 15 * 60 * 1000;
            int MasterID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int PayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // As in the charge summary, equal master and payor IDs send PayorID 0.
            if (MasterID == PayorID)
                PayorID = 0;
            int UnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int FacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            System.Xml.XmlNode n = doc.SelectSingleNode("/Report/Parameter[@name='Period Dates']");
            DateTime RangeBegDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime RangeEndDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(n.Attributes["date3"].Value.ToString()), DateTimeKind.Unspecified);

            int ARStatusFlag = 0;
            int AgingDateFlag = 0;
            // These two flags come from Parameter elements nested inside a top-level Parameter,
            // and the first match in document order is used. The same nested nodes supply the
            // textvalue labels printed later.
            AgingDateFlag = int.Parse(doc.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@value").Value.ToString());
            ARStatusFlag = int.Parse(doc.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@value").Value.ToString());
            // Advance payments and advance adjustments are two Choice elements under one
            // Parameter. Each integer goes to the server unchanged; only its label is turned into
            // Yes or No.
            int AdvancePaymentIndicator = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Payments']/@value").Value.ToString());
            int AdvanceAdjustmentIndicator = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Include Advance Payments and Adjustments']/Choice[@name='Include Advance Adjustments']/@value").Value.ToString());

            int MergeResidentEpisodeIndicator = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Merge Resident Episodes']/Choice[@name='Merge Episodes']/@value").Value.ToString());

            int MergePendingIndicator = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Merge Pending']/Choice[@name='Combine Pending and Non Pending Amounts']/@value").Value.ToString());

            string AdvancePayments = null;
            string AdvanceAdjustments = null;
            string MERGERESDIENTEPISODES = null;
            // Unlike the other flags, pending merge prints Yes only for exactly 1. A value of 2 is
            // sent to the server as 2 but prints No, while the advance and episode flags print Yes
            // for any non-zero value.
            string MergePendingIndicator1 = "No";
            if (MergePendingIndicator == 1)
                MergePendingIndicator1 = "Yes";


            //Advance Payments
            if (AdvancePaymentIndicator == 0)
            {
                AdvancePayments = "No";
            }
            else
            {
                AdvancePayments = "Yes";
            }

            //Advance Adjustments
            if (AdvanceAdjustmentIndicator == 0)
            {
                AdvanceAdjustments = "No";
            }
            else
            {
                AdvanceAdjustments = "Yes";
            }

            // MERGERESIDENT EPISODE

            if (MergeResidentEpisodeIndicator == 0)
            {
                MERGERESDIENTEPISODES = "No";
            }
            else
            {
                MERGERESDIENTEPISODES = "Yes";
            }

            // fldParameter8 holds the aging end date, printed between fields 3 and 4. fldTotal and
            // fldAsOfDate are set as well, and every field name used here must exist in the
            // RptARAgingbyMonth12A definition.
            RptARAgingbyMonth12A rptRptARAgingbyMonth12 = new RptARAgingbyMonth12A();
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'A/R Aging by 12+ Months by Resident'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN30D'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'As of Date: " + AsOfDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Aging Begin Date: " + RangeBegDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter8"].DataSource).Text = "'Aging End Date: " + RangeEndDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text = "'Payor: " + MasterText.Replace("'", "''") + " - " + PayorText.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter5"].DataSource).Text = "'AR Status: " + doc.SelectSingleNode("/Report/Parameter/Parameter[@name='AR Status']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldTotal"].DataSource).Text = "'Total Due'";

            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter6"].DataSource).Text = "'Aging Date: " + doc.SelectSingleNode("/Report/Parameter/Parameter[@name='Aging Date']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter7"].DataSource).Text = "'Advance Payments: " + AdvancePayments + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter9"].DataSource).Text = "'Advance Adjustments: " + AdvanceAdjustments + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter10"].DataSource).Text = "'Merge Resident Episodes: " + MERGERESDIENTEPISODES + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldAsOfDate"].DataSource).Text = "'" + AsOfDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)rptRptARAgingbyMonth12.ReportDefinition.ReportObjects["fldParameter11"].DataSource).Text = "'Combine Pending and Non Pending Accounts: " + MergePendingIndicator1 + "'";


            // The fourteen arguments run in a fixed order: unit, payor, as-of date, aging range,
            // facility, the two flags, the advance indicators, master, the merge indicators and
            // the key. UnitID comes first here, unlike in GetChargeSummary.
            System.Data.DataSet ds = s.GetARAgingbyMonth12(UnitID, PayorID, AsOfDate, RangeBegDate, RangeEndDate, FacilityID, ARStatusFlag, AgingDateFlag, AdvancePaymentIndicator, AdvanceAdjustmentIndicator, MasterID, MergeResidentEpisodeIndicator, MergePendingIndicator, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // As in the charge summary, dsData keeps this call's DataSet.
            dsData = ds;


            rptRptARAgingbyMonth12.SetDataSource(ds);
            return rptRptARAgingbyMonth12;
        }
    }
    /// <summary>
    /// Produces the census PBJ report for one facility and fiscal quarter, and passes the user's
    /// choice about an XML submission file to the server.
    /// </summary>
    public class RCensusPBJ
    {
        public System.Data.DataSet dsData;

        public RCensusPBJ()
        {
        }
        /// <summary>
        /// Unlike the other reports, this one sets no Timeout and sends the cached user ID as well
        /// as the key. It takes the printed user name from the Report element's UserName attribute
        /// rather than from the SecurityContext.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, String Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            int FacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Fiscal Quarter holds an integer value and a textvalue label. The integer goes to the
            // server, and the label is printed in fldParameter1.
            int FiscalQuarter = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Fiscal Quarter']/@value").Value.ToString());
            int XMLFileExportPreference = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='XML Submission File']/Choice[@name='Generate XML Submission File in Files/Report Export']/@value").Value.ToString());

            Velreto.Server.BillingReport s;
            s = new Velreto.Server.BillingReport();
            // The server result is stored directly in dsData and then bound, so dsData is already
            // set if a later formula step throws.
            dsData = s.RptCensusPBJ(FacilityID, FiscalQuarter,
                 XMLFileExportPreference, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            RptCensusPBJ c = new RptCensusPBJ();
            c.SetDataSource(dsData);


            ((FormulaFieldDefinition)c.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)c.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'Census PBJ'";
            ((FormulaFieldDefinition)c.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN235'";
            ((FormulaFieldDefinition)c.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)c.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Fiscal Quarter: " + doc.SelectSingleNode("/Report/Parameter[@name='Fiscal Quarter']/@textvalue").Value.ToString() + "'";

            string XMLFileExportUsePreference;
            // Only 1 prints Yes; 0 or any other value prints No. The raw integer has already been
            // sent to the server above.
            if (XMLFileExportPreference == 1)
                XMLFileExportUsePreference = "Yes";
            else
                XMLFileExportUsePreference = "No";

            ((FormulaFieldDefinition)c.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'XML Submission File: " + XMLFileExportUsePreference + "'";
            return c;
        }
    }

    /// <summary>
    /// Produces the daily census by payor report with resident detail for one calendar month.
    /// Unlike the other three classes, it keeps no dsData field.
    /// </summary>
    public class RDailyCensusByPayorDetail
    {
        public RDailyCensusByPayorDetail()
        {
        }
        /// <summary>
        /// Params must hold integer Month and Year values, plus Unit Selection, Group Third Party,
        /// Include Bedhold Days, Resident Selection and Insurance Payor parameters.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, String Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);
            Velreto.Server.BillingReport s;
            s = new Velreto.Server.BillingReport();
            // 5 * 60 * 1000 gives 300,000, a third of the 900,000 used by the charge summary and
            // aging reports.
            s.Timeout = 5 * 60 * 1000;
            int iUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            string Month = doc.SelectSingleNode("/Report/Parameter[@name='Month']/@value").Value.ToString();
            string Year = doc.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value.ToString();
            // The date is built from the Month and Year values, for example 2 and 2024 give
            // February 1, 2024 under any culture.
            DateTime ReportDate = DateTime.SpecifyKind(new DateTime(int.Parse(Year), int.Parse(Month), 1), DateTimeKind.Unspecified);
            // Adding one month and subtracting one day gives the month's last day. For February
            // 2024, March 1 minus one day yields February 29.
            DateTime DateTo = DateTime.SpecifyKind((ReportDate.AddMonths(1)).AddDays(-1), DateTimeKind.Unspecified);
            int iThirdPartyPayer = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Group Third Party']/Choice[@name='Group Third Party Payors']/@value").Value.ToString());
            int iBedHold = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Include Bedhold Days']/Choice[@name='Include Bedhold Days']/@value").Value.ToString());
            int iFacilityid = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int ResidentID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Resident Selection']/@ResidentID").Value.ToString());
            int MasterID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int PayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // Equal master and payor IDs send PayorID 0, as in the other reports.
            if (MasterID == PayorID)
                PayorID = 0;

            string ParameterText = "Resident Name: ";
            // A ResidentID of 0 or below prints All. Otherwise the resident's name is read and its
            // quotes are doubled, so the ResidentName attribute is needed only when an ID above 0
            // is chosen.
            if (ResidentID > 0)
                ParameterText += doc.SelectSingleNode("/Report/Parameter[@name='Resident Selection']/@ResidentName").Value.ToString().Replace("'", "''");
            else
                ParameterText += "All";

            RptDailyCensusByPayorDetail1 rptRptDailyCensusByPayorDetail1 = new RptDailyCensusByPayorDetail1();
            // The month bounds run from the first day to the last, and both flags go to the server
            // as raw integers.
            System.Data.DataSet ds = s.RptDailyCensusByPayorDetail(iUnitID, ReportDate, DateTo, iThirdPartyPayer,
                iBedHold, iFacilityid, ResidentID, MasterID, PayorID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The report is bound before the formulas are set. The printed Report Date joins the
            // current culture's month name with the Year text as sent, so 2 and 2024 print
            // February 2024 under English cultures.
            rptRptDailyCensusByPayorDetail1.SetDataSource(ds);
            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = "'Daily Census By Payor - Resident Detail'";
            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN234'";
            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = "'Report Date: " + ReportDate.ToString("MMMM") + " " + Year + "'";
            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text = "'" + ParameterText + "'";
            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldParameter5"].DataSource).Text = "'Payor: " + MasterText.Replace("'", "''") + " - " + PayorText.Replace("'", "''") + "'";
            string usePref;
            // usePref is reused for both Yes or No labels, and each time only 1 gives Yes.
            if (iThirdPartyPayer == 1)
                usePref = "Yes";
            else
                usePref = "No";
            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldParameter6"].DataSource).Text = "'Group Third Party Payors: " + usePref + "'";
            // The bedhold flag follows the same rule, and its label goes to fldParameter3.
            if (iBedHold == 1)
                usePref = "Yes";
            else
                usePref = "No";
            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = "'Include Bedhold Days: " + usePref + "'";
            ((FormulaFieldDefinition)rptRptDailyCensusByPayorDetail1.ReportDefinition.ReportObjects["fldParameter7"].DataSource).Text = "'" + ds.Tables["Table2"].Rows.Count.ToString() + "'";
            // fldParameter7 above holds the row count of the table named Table2 as quoted text,
            // for example '42'. If no table by that name is returned, the Tables indexer gives
            // null and reading Rows throws before the report is returned.
            return rptRptDailyCensusByPayorDetail1;
        }
    }
}
