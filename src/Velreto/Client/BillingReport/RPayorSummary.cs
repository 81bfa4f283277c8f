/*
 * Builds the Payor Summary report. GetReport reads the unit, separate begin and end dates,
 * facility, billing status and level of care from the XML parameters. It fetches a DataSet from
 * the billing report server straight into dsData, then binds that same DataSet to a
 * RptPayorSummary. The header formula fields are filled from the XML, including the user name,
 * which here comes from the report's UserName attribute rather than the cached security context.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.ServerProxy;

namespace Velreto.Client.BillingReport
{
    public class RPayorSummary
    {
        public DataSet dsData;

        public RPayorSummary()
        {
        }
        
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument srcDoc = new XmlDocument();
            srcDoc.LoadXml(Params);

            //Unit Selection
            int intUnitId = int.Parse(srcDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            //Date Range
            DateTime dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(srcDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // Begin and end are separate Begin Date and End Date parameters, each read from its
            // own value attribute.
            DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Parse(srcDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            int intFacilityID = Convert.ToInt32(srcDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Billed Status and Level of Care drive the query by their numeric value and appear in
            // the header by their textvalue.
            int intBillingStatus = int.Parse(srcDoc.SelectSingleNode("/Report/Parameter[@name='Billed Status']/@value").Value.ToString());
            int intLevelOfCare = int.Parse(srcDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

            Velreto.Server.BillingReport s = new Velreto.Server.BillingReport();
            // This call gets 600000, twice the limit the other reports set, which is ten minutes
            // if counted in milliseconds.
            s.Timeout = 600000;
            // The security context supplies only the key here; dsData is assigned before binding,
            // so it already holds the new data if binding later throws.
            this.dsData = s.RptPayorSummary(intUnitId, dtBeginDate, dtEndDate, intFacilityID, intBillingStatus, intLevelOfCare, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());


            RptPayorSummary rpt = new RptPayorSummary();
            // The header below joins both dates, each as MM/dd/yyyy, into one Date Range line
            // separated by a dash.
            rpt.SetDataSource(this.dsData);

            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + srcDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Payor Summary'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN216'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + srcDoc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit: " + srcDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Date Range: " + dtBeginDate.ToString("MM/dd/yyyy") + " - " + dtEndDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Billed Status: " + srcDoc.SelectSingleNode("/Report/Parameter[@name='Billed Status']/@textvalue").Value.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Level of Care: " + srcDoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.ToString().Replace("'", "''") + "'";

            return rpt;
        }
    }
}
