/*
 * Builds the resident discharge roster report in one of two variants, chosen by ReportID.
 * GetReport reads the unit, date range, sort order, facility and expired-resident choice from the
 * XML parameters. It adds the insurance payor filter only when ReportID is 56, and passes
 * everything as separate arguments to the server proxy. The returned DataSet is shifted to the
 * report's time zone, stored in dsData and bound to the Crystal report. The header formulas are
 * then filled, with report number FIN214 for ID 56 and CEN123 otherwise.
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
    public class RResidentDischargeRoster
    {
        /// <summary>
        /// Holds the DataSet that GetReport last bound, and is null before the first call.
        /// </summary>
        public DataSet dsData;

        public RResidentDischargeRoster()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            // ReportID 56 selects the payor-filtered variant. Any other ID, for example 55, gives
            // the plain roster.
            bool FIN214 = (ReportID == 56);

            XmlDocument x = new XmlDocument();
            x.LoadXml(Params);
            int UnitID = int.Parse((x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString()));
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse((x.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString()));
            int FacilityID = System.Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The expired-residents flag is the value of the named Choice inside the Expired
            // Residents parameter. If that Choice is missing, SelectSingleNode returns null and
            // this line throws.
            int IncludeExpired = int.Parse((x.SelectSingleNode("/Report/Parameter[@name='Expired Residents']/Choice[@name='Include Expired Residents Only']/@value").Value.ToString()));

            RptResidentDischargeRoster rpt = new RptResidentDischargeRoster();
            
            // These are the values used when ReportID is not 56: InsuranceID 0 goes to the server
            // and both payor strings stay empty.
            int InsuranceID = 0;
            string PayorString = "";
            string PayorTypeString = "";

            // Only this variant reads the Insurance Payor parameter, so the XML for the other
            // variant may leave it out.
            if (FIN214)
            {
                int MasterID = System.Convert.ToInt32(x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
                PayorTypeString = x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
                InsuranceID = System.Convert.ToInt32(x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
                PayorString = x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            }

            Server.Report Report = new Server.Report();
            // The arguments follow the proxy's order: after InsuranceID comes the constant 1, then
            // IncludeExpired, then the key from the cached SecurityContext.
            DataSet ds = Report.GetResidentDischargeRoster(UnitID, BeginDate, EndDate, SortOrder, FacilityID, InsuranceID, 1, IncludeExpired, ((SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).GenerateKey());

            String TimeZone = x.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The returned rows are processed from server time to the report's TimeZone, with DOB
            // named in the second column list.
            CommonFunctions.TZProcessDataSet(ds, "server", TimeZone, new string[] { }, new string[] {"DOB"});

            dsData = ds;

            // Formula texts are single-quoted Crystal string literals, so quotes inside values are
            // doubled (A'B becomes 'A''B'). The date texts are inserted exactly as they appear in
            // the XML.
            rpt.SetDataSource(ds);

            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" +x.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)(Velreto.Client.Cache.GetCacheObject("SecurityContext"))).UserName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + x.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + x.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            // Only for ID 56, fldParameter4 combines the payor type and payor as 'Primary Payor:
            // Type - Name', with quotes doubled in both parts.
            if (FIN214)
            {
                ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Primary Payor: " + PayorTypeString.Replace("'", "''") + " - " + PayorString.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN214'";
            }
            else
            {
                ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN123'";
            }

            return rpt;
        }
    }
}
