/*
 * Builds the Resident Out Of Facility report from an XML parameter string, serving two report
 * numbers from one layout. GetReport reads unit, a begin and end date, facility, sort order,
 * transfer type and a non-billable span flag. When ReportID is 55 it also reads a primary payor
 * and passes it with a hold span flag of 1; any other ID passes 0 for both. The returned DataSet
 * is time-zone processed, stored in dsData and bound to RptResidentOutOfFacility. The header is
 * filled, and the same ReportID test picks the report number and decides whether the payor heading
 * and payor filter line appear.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using System.Data.SqlClient;
using System.Web.Services;

namespace Velreto.Client.Report
{
    /// <summary>
    /// Summary description for RResidentOutOfFacility.
    /// </summary>
    public class RResidentOutOfFacility
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call after time zone processing. It stays
        /// null until a call gets there and is left unchanged when an earlier step throws.
        /// </summary>
        public System.Data.DataSet dsData = null;

        public RResidentOutOfFacility()
        {
        }



        /// <summary>
        /// Display the report
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, String Params)
        {
            // Read in the param values
            XmlDocument XMLParams = new XmlDocument();
            // LoadXml throws XmlException on malformed Params. Each node read below must exist, or
            // .Value throws NullReferenceException.
            XMLParams.LoadXml(Params);

            Velreto.Server.Report Rpt = new Velreto.Server.Report();
            // Set on the proxy before the data request, which is the only service call this method
            // makes.
            Rpt.Timeout = 600000;

            int UnitID = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // Both dates are parsed with the current culture and marked Unspecified, so they reach
            // the service without this machine's offset. The header shows the raw attribute
            // strings, not these parsed values.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int FacilityID = Convert.ToInt32(XMLParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int SortOrder = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int nTransferType = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Transfer Type']/@value").Value.ToString());
            // This flag sits one level deeper than the other parameters, on a Choice child that
            // has the same name as its Parameter. The path must match both names or the lookup
            // returns null and .Value throws. Unlike the payor, it is read for every ReportID.
            int ShowNBTransferSpans = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Show only Non Billable Transfer Spans']/Choice[@name='Show only Non Billable Transfer Spans']/@value").Value.ToString());
            RptResidentOutOfFacility Rpt1 = new RptResidentOutOfFacility();
            // Left unassigned here because each branch below assigns it exactly once.
            DataSet ds;

            // ReportID decides the call arguments here and the header fields further down. The two
            // tests must stay in step, so the payor filter is never sent without its header line.
            if (ReportID == 55)
            {
                // Read only inside this branch, so report IDs other than 55 need no Primary Payor
                // parameter; moving this line out of the branch would make those reports throw.
                int HMO = Int32.Parse(XMLParams.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value.ToString());    
                //Call the webservice to get the data to be displayed
                int ShowHoldTransferSpans = 1;
                // Arguments go as unit, dates, sort order, facility, payor, hold flag, transfer
                // type, non-billable flag, key. The hold flag is fixed at 1 here and never read
                // from the XML.
                ds = Rpt.GetResidentOutOfFacility(UnitID, BeginDate, EndDate, SortOrder, FacilityID, HMO, ShowHoldTransferSpans, nTransferType,ShowNBTransferSpans, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            else
            {
                // The payor and the hold flag are both sent as 0 here. All other arguments match
                // the branch above, in the same order.
                ds = Rpt.GetResidentOutOfFacility(UnitID, BeginDate, EndDate, SortOrder, FacilityID, 0,0, nTransferType, ShowNBTransferSpans,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            // TimeZone is read after the server call, so a missing attribute throws only after the
            // query has run.
            string tz = XMLParams.SelectSingleNode("/Report/@TimeZone").Value.ToString();

            // Processing runs before dsData is set and before binding, so both see the same rows.
            // DOB is the only column named, in the second list; the first list is empty.
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", tz, new string[] { }, new string[] { "DOB" });

            // Header fields below are found by name and cast to formula definitions, so renaming a
            // layout field or making it a non-formula field throws an exception. Begin and end
            // dates are copied unescaped as raw attribute text. The unit name and the transfer
            // type text have their quotes doubled.
            dsData = ds;
            //Bind the dataset to the report
            Rpt1.SetDataSource(ds);

            //Assign our values to the report fields
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XMLParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Out Of Facility Listing'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Transfer Type: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Transfer Type']/@textvalue").Value.Replace("'", "''") + "'";
            // For ID 55 the payor heading, report number FIN213 and a fifth filter line showing
            // the payor text are set. Any other ID gets CEN122, and PayorHeader and fldParameter5
            // keep whatever the layout defines.
            if (ReportID == 55)
            {
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["PayorHeader"]).DataSource).Text = "'Payor'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN213'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Primary Payor: " + XMLParams.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.Replace("'", "''") + "'";
            }
            else
            {
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)Rpt1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN122'";
            }
            // The header formulas are quoted literals, so single quotes in names are doubled
            // before they are placed in the formula text.
            return Rpt1;
        }

    }
}
