/*
 * Builds the Summary Service Group Crystal report from an XML parameter string. GetReport reads
 * unit, status, begin date, sort order, facility, five service selections with their parent IDs,
 * and a non-therapy choice. It passes all of these in one proxy call and keeps the returned
 * DataSet in dsData. It then binds the DataSet to a new RptSummaryServiceGroup and sets header
 * formulas, turning the non-therapy choice into Yes or No text.
 */
using System;
using System.Data;
using Velreto.ServerProxy;
using Velreto.Server;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
namespace Velreto.Client.BillingReport
{
    public class RSummaryServiceGroup
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call; each call overwrites it.
        /// </summary>
        public DataSet dsData;
        public RSummaryServiceGroup()
        {
        }
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            int iOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // SpecifyKind clears any Local or Utc kind that DateTime.Parse assigned, so the date
            // reaches the proxy as entered. It is later printed as MM/dd/yyyy.
            DateTime dBeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int iSortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int iFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int iStatus = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());


            // Each of the five service parameters supplies a value and a parentvalue attribute.
            // All ten must be present and numeric, or SelectSingleNode yields null or int.Parse
            // throws.
            int iService1 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@value").Value.ToString());
            int iService1ParentID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@parentvalue").Value.ToString());

            int iService2 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@value").Value.ToString());
            int iService2ParentID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@parentvalue").Value.ToString());

            int iService3 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@value").Value.ToString());
            int iService3ParentID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@parentvalue").Value.ToString());

            int iService4 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@value").Value.ToString());
            int iService4ParentID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@parentvalue").Value.ToString());

            int iService5 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@value").Value.ToString());
            int iService5ParentID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@parentvalue").Value.ToString());


            // This value is read from a Choice child of the Non-Therapy Services parameter, not
            // from an attribute on the parameter itself.
            int iBillingType = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Non-Therapy Services']/Choice[@name='Include Non-Therapy Services']/@value").Value.ToString());


            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            // Allows the proxy a timeout of 300000 for this request.
            proxy.Timeout = 300000;
            // All five service IDs come first in order, then all five parent IDs in the same
            // order, then the billing type and the key from the cached SecurityContext. Because
            // these are all ints, a swapped position compiles and fails silently.
            dsData = proxy.GetSummaryServiceGroup(iOrgUnitID, iStatus, dBeginDate, iSortOrder, iFacilityID, iService1, iService2, iService3, iService4, iService5,
                iService1ParentID, iService2ParentID, iService3ParentID, iService4ParentID, iService5ParentID, iBillingType, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Header values become single-quoted Crystal formula strings. Quotes inside names are
            // doubled, so a unit called A'B is written as 'A''B'.
            ReportClass Content = new RptSummaryServiceGroup();
            // Binds the whole returned DataSet to the report.
            Content.SetDataSource(dsData);

            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text =
                    "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text =
                    "'Summary Service Group'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text =
                    "'FIN108'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text =
                    "'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text =
                "'Unit Selection: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text =
                "'Begin Date: " + dBeginDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text =
                "'Status: " + doc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.ToString() + "'";

            string sBillingType;
            // Only 0 reads as "No"; any other value such as 1 or 2 prints "Yes".
            if (iBillingType == 0)
            {
                sBillingType = "No";
            }
            else
            {
                sBillingType = "Yes";
            }

            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text =
                "'Include Non-Therapy Services: " + sBillingType + "'";

            return Content;
        }



    }
}
