/*
 * Builds the AR Reimbursement Detail Crystal report from an XML parameter string. GetReport reads
 * payor, date, period and facility attributes from the XML and passes them to the server-side
 * BillingReport to get a DataSet. It binds that DataSet to the report and then sets its header
 * formula fields from the same XML. dsData keeps the DataSet from the most recent call.
 */
using System;
using System.Xml;

namespace Velreto.Client.BillingReport
{
    class RARReimbursementDetail
    {
        /// <summary>
        /// Public and overwritten on each GetReport call; null until the first call finishes its
        /// server query.
        /// </summary>
        public System.Data.DataSet dsData;
        public RARReimbursementDetail()
        {
        }

        /// <summary>
        /// Params must contain every node queried below. A missing node makes SelectSingleNode
        /// return null, so the following .Value throws a NullReferenceException, and a non-numeric
        /// ID makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument oXmlDom = new XmlDocument();
            oXmlDom.LoadXml(Params);
            // All four payor values (master ID and text, payor ID and text) are attributes of the
            // one 'Insurance Payor' Parameter element.
            int intExpectedMasterID = Convert.ToInt32(oXmlDom.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string strExpectedMasterText = oXmlDom.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();

            int intExpectedPayorID = Convert.ToInt32(oXmlDom.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string strExpectedPayorText = oXmlDom.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            
            // With MasterID=5 and PayorID=5, the server is called with payor 0 and master 5. The
            // display text still shows both names.
            if (intExpectedMasterID == intExpectedPayorID)
            {
                intExpectedPayorID = 0;
            }

            //Initialize Report Dates 
            XmlNode oNode1 = oXmlDom.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
            // DateTime.Parse uses the current culture. SpecifyKind resets the kind to Unspecified,
            // even for strings carrying an offset, so that no Local or UTC kind is attached to the
            // dates.
            DateTime dReportStartDate = DateTime.SpecifyKind(DateTime.Parse(oNode1.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime dReportEndDate = DateTime.SpecifyKind(DateTime.Parse(oNode1.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);

            //Initialize Period Dates 
            XmlNode oNode2 = oXmlDom.SelectSingleNode("/Report/Parameter[@name='Period Dates']");
            DateTime dPeriodStartDate = DateTime.SpecifyKind(DateTime.Parse(oNode2.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
            DateTime dPeriodEndDate = DateTime.SpecifyKind(DateTime.Parse(oNode2.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);

            //Initialize Period Type 
            int intPeriodType = Convert.ToInt32(oXmlDom.SelectSingleNode("/Report/Parameter[@name='Period Type']/@value").Value.ToString());

            // Unlike the other values, FacilityID is read from an attribute of the Report root,
            // not from a Parameter element.
            int intFacilityID = Convert.ToInt32(oXmlDom.SelectSingleNode("/Report/@FacilityID").Value.ToString()); 	
            
            Velreto.Server.BillingReport oReport = new Velreto.Server.BillingReport();

            // Payor ID comes before master ID in this argument list. The key comes from the cached
            // "SecurityContext" object, and the cast requires that cached object to be a
            // SecurityContext.
            dsData = oReport.RptARReimbursementDetail(dReportStartDate, dReportEndDate, intExpectedPayorID, intExpectedMasterID, intFacilityID,
                dPeriodStartDate, dPeriodEndDate, intPeriodType, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            RptARReimbursementDetail rep = new RptARReimbursementDetail();
            // After binding, each header formula's text is replaced with a Crystal string literal
            // in single quotes. Embedded quotes in XML-supplied names are doubled, so O'Neil
            // becomes 'O''Neil'. Dates are shown as MM/dd/yyyy, e.g. 03/01/2024.
            rep.SetDataSource(dsData);
            //Populate fields for report
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rep.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + oXmlDom.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rep.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'" + "AR Reimbursement Detail" + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rep.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'" + "FIN377" + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rep.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + oXmlDom.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            //Date Range 
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rep.ReportDefinition.ReportObjects["DateRange"]).DataSource).Text = "'" + "Date Range: " + dReportStartDate.ToString("MM/dd/yyyy") + " - " + dReportEndDate.ToString("MM/dd/yyyy") + "'";

            //Payor 
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rep.ReportDefinition.ReportObjects["Payor"]).DataSource).Text = "'" + "Payor/Plan: " + strExpectedMasterText.Replace("'", "''") + "/" + strExpectedPayorText.Replace("'", "''") + "'";

            //Period Type
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rep.ReportDefinition.ReportObjects["PeriodType"]).DataSource).Text = "'" + "Period Type: " + oXmlDom.SelectSingleNode("/Report/Parameter[@name='Period Type']/@textvalue").Value.ToString() + "'";

            //Period Dates
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rep.ReportDefinition.ReportObjects["PeriodDates"]).DataSource).Text = "'" + "Period Dates: " + dPeriodStartDate.ToString("MM/dd/yyyy") + " - " + dPeriodEndDate.ToString("MM/dd/yyyy") + "'";

            // The typed report is returned as its ReportClass base, with data bound and all header
            // fields set.
            return rep;
        }
    }
}
