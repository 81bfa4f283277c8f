/*
 * Builds the Payment/Adjustment Journal By Service Crystal report from an XML parameter string.
 * GetReport reads the payor, facility, transaction dates, sort order, transaction code and five
 * service/level-of-care pairs from Params. It sends them, with a key from the cached
 * SecurityContext, to the BillingReport web service and binds the returned DataSet to
 * RptPaymentAdjustmentJournal. It then fills the header formula fields with quoted text, including
 * a service caption built from the parameters' display text, and keeps the fetched DataSet in
 * dsData for the caller.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Xml;
using System.Web.Services.Protocols;

namespace Velreto.Client.BillingReport
{
    /// <summary>
    /// dsData is overwritten by every GetReport call, so it holds the rows behind the most recently
    /// built report and is null until the first call.
    /// </summary>
    public class RARPaymentAdjustmentJournalByService
    {
        // Fields
        public DataSet dsData;
        // Methods
        public RARPaymentAdjustmentJournalByService()
        {
        }

        /// <summary>
        /// Params must be a Report element carrying every attribute and Parameter node read below.
        /// A missing node makes SelectSingleNode return null and the .Value access throw, and a
        /// non-numeric or non-date value throws from the parse calls, in both cases before any
        /// service call is made.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);
            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            // The proxy timeout here is 300000, half the 600000 the other reports in this folder
            // give the same proxy.
            proxy.Timeout = 300000;
            int masterPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string masterPayorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int parentPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string parentPayorText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // When the chosen payor is the master payor itself, the payor filter is sent as 0 and
            // only masterPayorID names it. For example, MasterID 12 with PayorID 12 is sent as
            // master 12 and payor 0, while PayorID 15 under master 12 stays 15.
            if (masterPayorID == parentPayorID) parentPayorID = 0;
            int facilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // SpecifyKind clears any Local or Utc kind that Parse may assign, so each date reaches
            // the proxy as the plain calendar value that was entered.
            DateTime transBeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime transEndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int sortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int transactionCode = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Transaction Code']/@value").Value.ToString());
            int service1ID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@value").Value.ToString());
            // Each Service N parameter carries the service ID in value and its level of care in
            // parentvalue. The service call below takes the five service IDs first and then the
            // five level-of-care IDs, so the argument order must follow that grouping.
            int levelOfCareID1 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@parentvalue").Value.ToString());
            int service2ID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@value").Value.ToString());
            int levelOfCareID2 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@parentvalue").Value.ToString());
            int service3ID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@value").Value.ToString());
            int levelOfCareID3 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@parentvalue").Value.ToString());
            int service4ID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@value").Value.ToString());
            int levelOfCareID4 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@parentvalue").Value.ToString());
            int service5ID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@value").Value.ToString());
            int levelOfCareID5 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@parentvalue").Value.ToString());

            RptPaymentAdjustmentJournal report = new RptPaymentAdjustmentJournal();
            // The SecurityContext must already be in the cache, or the cast result is null and
            // GenerateKey throws before the request is sent.
            DataSet ds = proxy.GetARPaymentAdjustmentJournalByService(facilityID, transBeginDate, transEndDate, sortOrder, transactionCode, parentPayorID, service1ID, service2ID, service3ID, service4ID, service5ID, levelOfCareID1, levelOfCareID2, levelOfCareID3, levelOfCareID4, levelOfCareID5, masterPayorID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dsData = ds;
            // Formula text is set after binding. Each value becomes a Crystal string literal: it
            // is wrapped in single quotes with embedded apostrophes doubled, so Payor's Plan
            // becomes 'Payor''s Plan'. The begin and end dates are shown as the raw parameter
            // text, not the parsed DateTime values.
            report.SetDataSource(ds);
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'Payment/Adjustment Journal By Service'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldReportNum"].DataSource).Text = "'FIN314'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldPayor"].DataSource).Text = "'" + (masterPayorText + " - " + parentPayorText).Replace("'", "''") + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldBeginDate"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldEndDate"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldTransactionType"].DataSource).Text = "'" + doc.SelectSingleNode("/Report/Parameter[@name='Transaction Code']/@textvalue").Value.Replace("'", "''") + "'";

            // The caption is built from the textvalue attributes of the services, not from their
            // IDs.
            string strService = "";
            // If any one of the five service IDs is 0, the caption is "All" no matter what the
            // others hold. For example, IDs 4, 7, 0, 9, 2 give "All". Only when all five are
            // nonzero does the else branch list them.
            if (service1ID == 0 || service2ID == 0 || service3ID == 0 || service4ID == 0 || service5ID == 0) {
                strService = "All";
            } else { 
                // Service 1 needs no separator because the string is still empty at this point.
                if (service1ID > 0) strService = strService + doc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@textvalue").Value.ToString();
                if (service2ID > 0) {
                    // A comma is added only when text is already present. An ID that is neither 0
                    // nor positive adds nothing, so the next positive service then starts the list
                    // without a leading comma.
                    if (strService.Length > 0) {
                        strService = strService + ", " + doc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@textvalue").Value.ToString();
                    } else {
                        strService = strService + doc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@textvalue").Value.ToString();
                    }
                }
                if (service3ID > 0) {
                    if (strService.Length > 0) { 
                         strService = strService + ", " + doc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@textvalue").Value.ToString();
                    } else {
                         strService = strService + doc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@textvalue").Value.ToString();
                    }
                }
                if (service4ID > 0) {
                    if (strService.Length > 0) {
                        strService = strService + ", " + doc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@textvalue").Value.ToString();
                    } else { 
                        strService = strService + doc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@textvalue").Value.ToString();
                    }
                }
                // Example: IDs 4, 7, 9, 2, 5 with display texts A to E produce "A, B, C, D, E",
                // shown as 'Services: A, B, C, D, E'.
                if (service5ID > 0) {
                    if (strService.Length > 0) { 
                        strService = strService + ", " + doc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@textvalue").Value.ToString();
                    } else { 
                        strService = strService + doc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@textvalue").Value.ToString();
                    }
                }
            }
            ((FormulaFieldDefinition)report.ReportDefinition.ReportObjects["fldService"].DataSource).Text = "'Services: " + strService.ToString().Replace("'", "''") + "'";

            // The returned report already carries its data and header text, so the caller can
            // render or export it directly.
            return report;
        }
    }
}
