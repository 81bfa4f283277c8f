/*
 * Builds the resident primary physician listing as a Crystal report object. GetReport fills a
 * one-row parameter table from the XML: unit, status flags, an optional discharge range, a
 * required as-of date, sort order and facility. The table passes through
 * CommonFunctions.TZProcessDataSet to the server's GetResidentPrimaryPhysicianListing. The result
 * is kept in dsData and bound to a new RptPrimaryPhysicianListing, and the header formula fields
 * are set to quoted literals. No empty-result check is made, so a report comes back even when the
 * data has no rows.
 */
using System;
using System.Xml;
using System.Data;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.CensusReport
{
    public class RPrimaryPhysicianListing
    {
        /// <summary>
        /// Set by GetReport to the dataset it bound to the report; null before the first call and
        /// replaced on each call.
        /// </summary>
        public DataSet dsData;

        public RPrimaryPhysicianListing()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmlParams = new XmlDocument();
            xmlParams.LoadXml(Params);

            Velreto.ServerProxy.CensusReport objCensusReport = new Velreto.Server.CensusReport();

            //set parameters
            DataSet dsParams = new DataSet();
            // The table shares its name with the mailing-label parameters but carries only the
            // twelve columns below.
            dsParams.Tables.Add("LabelsByOrgUnit");
            dsParams.Tables[0].Columns.Add("UnitID", typeof(Int32));
            dsParams.Tables[0].Columns.Add("InHouse", typeof(Int32));
            dsParams.Tables[0].Columns.Add("Hospital", typeof(Int32));
            dsParams.Tables[0].Columns.Add("LOA", typeof(Int32));
            dsParams.Tables[0].Columns.Add("Preadmit", typeof(Int32));
            dsParams.Tables[0].Columns.Add("Referral", typeof(Int32));
            dsParams.Tables[0].Columns.Add("Discharged", typeof(Int32));
            dsParams.Tables[0].Columns.Add("DischargeBeginDate", typeof(DateTime));
            dsParams.Tables[0].Columns.Add("DischargeEndDate", typeof(DateTime));
            dsParams.Tables[0].Columns.Add("AsOfDate", typeof(DateTime));
            dsParams.Tables[0].Columns.Add("SortOrder", typeof(Int32));
            dsParams.Tables[0].Columns.Add("FacilityID", typeof(Int32));
            

            DataRow newRow;
            newRow = dsParams.Tables[0].NewRow();
            newRow["UnitID"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            newRow["InHouse"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            newRow["Hospital"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            newRow["LOA"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            newRow["Preadmit"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
            newRow["Referral"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
            newRow["Discharged"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            // A missing or unparseable discharge date stores DBNull instead of throwing, so either
            // end of the range may be left open.
            try
            {
                newRow["DischargeBeginDate"] = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString());
            }
            catch
            {
                newRow["DischargeBeginDate"] = DBNull.Value;
            }
            try
            {
                newRow["DischargeEndDate"] = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString());
            }
            catch
            {
                newRow["DischargeEndDate"] = DBNull.Value;
            }
            // Unlike the discharge dates, the as-of date has no try/catch: a missing attribute or
            // unparseable value throws out of GetReport.
            newRow["AsOfDate"] = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='As Of Date']/@value").Value.ToString());
            newRow["FacilityID"] = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            newRow["SortOrder"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());


            dsParams.Tables[0].Rows.Add(newRow);

            // Processed after the row is added and before the server call, in the same order as
            // the mailing-label report.
            CommonFunctions.TZProcessDataSet(dsParams, "server", "server");

            DataSet dsProgressReport = new DataSet();
            dsProgressReport =
                objCensusReport.GetResidentPrimaryPhysicianListing(dsParams,((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The dataset kept in dsData is the one bound to the report, so callers can read the
            // rows behind it.
            dsData = dsProgressReport;

            RptPrimaryPhysicianListing rpt = new RptPrimaryPhysicianListing();
            // Each formula field set below gets a Crystal string literal in single quotes. Single
            // quotes inside the facility, user, unit and status text are doubled so the literal
            // stays closed: Oak's Home becomes 'Oak''s Home'. The as-of date is inserted as read.
            rpt.SetDataSource(dsProgressReport);

            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Primary Physician Listing'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN149'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Status: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'As of Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='As Of Date']/@value").Value + "'";


            // The report is returned even when dsData holds no rows; there is no "NOROWS" marker
            // on this path.
            return rpt;

        }

    }



}
