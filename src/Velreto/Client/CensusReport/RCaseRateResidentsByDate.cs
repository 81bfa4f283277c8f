/*
 * Builds the Case Rate Residents By Date Range Crystal report from an XML parameter string.
 * GetReport reads facility, unit, payor and date values from the parameters and fetches rows from
 * the server-side CensusReport object. It keeps that DataSet in dsData, binds it to the
 * RptCaseRateResidentsByDate design and writes the header formula fields as quoted literal text.
 * The SecurityContext cached under that name supplies both the key sent with the fetch and the
 * printed user name.
 */
using System;
using System.Data;
using System.Xml;
using System.Web.Services;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
namespace Velreto.Client.CensusReport
{
    public class RCaseRateResidentsByDate 
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call so callers can reach the raw rows; it
        /// is null until GetReport has run.
        /// </summary>
        public DataSet dsData;
        public RCaseRateResidentsByDate()
        {

        }

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Get ParamDoc
            XmlDocument ParamDoc = new XmlDocument();
            // Params must be well-formed XML with a Report root. Every lookup below selects an
            // attribute by name, and a missing one makes SelectSingleNode return null, so the
            // .Value after it throws.
            ParamDoc.LoadXml(Params);

            Velreto.Server.CensusReport CR = new Velreto.Server.CensusReport();

            int MasterId = System.Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterName = ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            // The equal-id check below changes only what reaches the server. With MasterID 5 and
            // PayorID 5, the call gets MasterId 5 and PayorId 0. With MasterID 5 and PayorID 9,
            // both pass unchanged. The label still prints both names.
            int PayorId = System.Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorName = ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            //if Master and Payor are the same, resolve to master payor
            if (MasterId == PayorId) PayorId = 0;
            int OrgId = int.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            // DateTime.Parse follows the current culture. The parsed dates go to the server and
            // are printed back through ToShortDateString.
            DateTime BeginDate = DateTime.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
            DateTime EndDate = DateTime.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());




            int FacilityId = Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            DataSet Case_Rate_Residents_By_Date_DataSet = new DataSet();
            // The final argument is a key generated from the cached SecurityContext, and the cast
            // requires the cache entry to be that type.
            Case_Rate_Residents_By_Date_DataSet = CR.RptCaseRateResidentsByDate(FacilityId, OrgId, MasterId, PayorId, BeginDate, EndDate, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dsData = Case_Rate_Residents_By_Date_DataSet;
            
            //Draw Report
            RptCaseRateResidentsByDate CensusReport = new RptCaseRateResidentsByDate();
            // Each header formula is then replaced by a Crystal string literal: the text is
            // wrapped in single quotes and inner quotes are doubled, so a name A'B becomes 'A''B'.
            // Each named object must exist in the design as a field backed by a formula, or its
            // casts fail.
            CensusReport.SetDataSource(Case_Rate_Residents_By_Date_DataSet);


            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + ParamDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Case Rate Residents By Date Range'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN176'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam1"]).DataSource).Text = "'Unit Selected: " + ParamDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam2"]).DataSource).Text = "'Begin Date: " + BeginDate.ToShortDateString() +  "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam3"]).DataSource).Text = "'End Date: " + EndDate.ToShortDateString() + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam4"]).DataSource).Text = "'Insurance/Payor: " + MasterName.Replace("'", "''") + " - " + PayorName.Replace("'", "''") + "'";
            // dsData refers to the same DataSet that was bound to this report.
            return CensusReport;
        }
    }
}
