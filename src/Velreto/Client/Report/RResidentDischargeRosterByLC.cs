/*
 * Builds the resident discharge roster grouped by level of care, in a plain variant and a
 * payor-filtered variant chosen by ReportID. GetReport reads the unit, date range, sort order,
 * facility, level of care and expired-resident choice from the XML. Only when ReportID is 57 does
 * it also read the insurance payor, which changes the arguments sent to the server proxy. The
 * result is shifted to the report's time zone, stored in dsData and bound to the Crystal report.
 * Header formulas are then set, and the payor heading, payor line and report number FIN215 apply
 * only to ID 57.
 */
using System;
using System.Xml;
using System.Data;
using CrystalDecisions.Windows;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using System.Windows.Forms;

namespace Velreto.Client.Report
{
    public class RResidentDischargeRosterByLC
    {
        /// <summary>
        /// Holds the DataSet that GetReport last bound, and is null before the first call.
        /// </summary>
        public DataSet dsData;

        public RResidentDischargeRosterByLC()
        {
        }

        /// <summary>
        /// Params must be XML with a Report root that has FacilityID, FacilityName and TimeZone
        /// attributes and the Parameter elements queried below. A missing attribute makes the
        /// .Value access throw, and non-numeric text makes int.Parse throw.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument x = new XmlDocument();
            x.LoadXml(Params);
            Server.Report Report = new Server.Report();

            int UnitID = int.Parse((x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString()));
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse((x.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString()));
            int FacilityID = System.Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The level of care is sent to the server as its numeric value, while the header later
            // shows its textvalue attribute.
            int LevelOfCareID = int.Parse((x.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString()));
            int IncludeExpired = int.Parse((x.SelectSingleNode("/Report/Parameter[@name='Expired Residents']/Choice[@name='Include Expired Residents Only']/@value").Value.ToString()));

            RptResidentDischargeRosterByLC rpt = new RptResidentDischargeRosterByLC();

            // ds is assigned in both branches below, so it is always set before TZProcessDataSet
            // runs.
            DataSet ds;

            string PayorTypeString = "";
            string PayorString = "";

            // ReportID 57 is the payor-filtered variant and requires the Insurance Payor parameter
            // in the XML.
            if (ReportID == 57)
            {
                int MasterID = System.Convert.ToInt32(x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
                PayorTypeString = x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
                int InsuranceID = System.Convert.ToInt32(x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
                PayorString = x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

                // With ID 57, the chosen InsuranceID and the constant 1 fill the two positions
                // after LevelOfCareID.
                ds = Report.GetResidentDischargeRosterByLC(UnitID, BeginDate, EndDate, SortOrder, FacilityID, LevelOfCareID, InsuranceID, 1, IncludeExpired, ((SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).GenerateKey());
            }
            else
            {
                // Every other ID sends 0 and 0 in those two positions, and the Insurance Payor
                // parameter is never read.
                ds = Report.GetResidentDischargeRosterByLC(UnitID, BeginDate, EndDate, SortOrder, FacilityID, LevelOfCareID, 0, 0, IncludeExpired, ((SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).GenerateKey());
            }

            String TimeZone = x.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The returned rows are processed from server time to the report's TimeZone, with DOB
            // named in the second column list.
            CommonFunctions.TZProcessDataSet(ds, "server", TimeZone, new string[] { }, new string[] { "DOB" });

            dsData = ds;

            // Formula texts are single-quoted Crystal string literals, so quotes inside names are
            // doubled: A'B becomes 'A''B'.
            rpt.SetDataSource(ds);

            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + x.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Discharge Roster By L/C'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Level Of Care: " + x.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Unit Selected: " + x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Begin Date: " + x.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'End Date: " + x.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            // For ID 57, the PayorHeader heading, the fifth parameter line (formatted 'Primary
            // Payor: Type - Name') and number FIN215 are set. Otherwise only the number CEN124 is
            // set, and PayorHeader keeps the text from the report definition.
            if (ReportID == 57)
            {
                ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["PayorHeader"]).DataSource).Text = "'Payor'";
                ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Primary Payor: " + PayorTypeString.Replace("'", "''") + " - " + PayorString.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN215'";
            }
            else
            {
                ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN124'";
            }
            // dsData and the returned report share the same DataSet.
            return rpt;
        }

    }   
}
