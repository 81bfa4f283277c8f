/*
 * Builds the Service Group Summary by Day Crystal report from an XML parameter string. GetReport
 * reads the payor pair, unit, service date range, facility, service group, restorative and
 * level-of-care values from the XML. It passes them as separate arguments, with a key from the
 * cached SecurityContext, to the server's GetServiceGroupSummarybyDay and stores the result in
 * dsData. That DataSet is bound to RptServiceGroupSummarybyDay, whose heading formulas are then
 * filled from the XML and the parsed dates.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;


namespace Velreto.Client.BillingReport
{
    public class RServiceGroupSummarybyDay
    {
        /// <summary>
        /// Set directly from the server result, with no time zone step as in the private pay
        /// report; it is null until GetReport reaches the server call.
        /// </summary>
        public DataSet dsData;

        public RServiceGroupSummarybyDay()
        {

        }

        /// <summary>
        /// ReportType and ReportID are ignored. Every value read below is required, and a missing
        /// node or an unparsable number or date throws before the server is called.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument doc = new XmlDocument();
            // Malformed Params throws XmlException here.
            doc.LoadXml(Params);

            int master_payor_id = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string master_payor_text = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int payor_id = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string payor_text = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // When the chosen payor is the master itself, 0 is sent as payor_id. For example,
            // MasterID 12 with PayorID 12 sends master 12 and payor 0, while PayorID 15 sends 15.
            // The heading still shows both texts.
            if (master_payor_id == payor_id) payor_id = 0;

            int UnitID = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // SpecifyKind leaves the parsed ticks unchanged and only sets Kind to Unspecified,
            // dropping the Local tag that Parse gives to text carrying an offset.
            DateTime serv_begin_date = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime serv_end_date = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int FacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int Service_Group = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@value").Value.ToString());
            int Restorative = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@value").Value.ToString());
            int LevelofCare = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

            Velreto.Server.BillingReport o = new Velreto.Server.BillingReport();
            // Allows 600000 for this call, twice the private pay report's setting.
            o.Timeout = 600000;
            // The arguments are positional and must keep this order: the dates follow UnitID, and
            // master_payor_id comes after FacilityID.
            dsData = o.GetServiceGroupSummarybyDay(UnitID, serv_begin_date, serv_end_date, Service_Group, payor_id, Restorative, FacilityID, master_payor_id, LevelofCare, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            ReportClass rptReport = new RptServiceGroupSummarybyDay();

            // The user heading is taken from the UserName attribute in Params, not from the
            // SecurityContext. Dates print with MM/dd/yyyy, where '/' is replaced by the current
            // culture's date separator.
            rptReport.SetDataSource(dsData);

            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Service Group Summary by Day'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN382'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selection: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Service Begin Date: " + serv_begin_date.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Service End Date: " + serv_end_date.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Service Group: " + doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Payor: " + master_payor_text.Replace("'", "''") + " - " + payor_text.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Restorative: " + doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Level of Care: " + doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") +"'";


            // The report returned here is bound to the same DataSet instance that dsData refers
            // to.
            return rptReport;

        }
    }
}
