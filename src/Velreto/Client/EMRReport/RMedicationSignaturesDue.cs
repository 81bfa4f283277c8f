/*
 * Builds the medication-signatures-due Crystal report from an XML parameter string. GetReport
 * reads the unit, date range, signature-type, order-type, overdue, clinician and sort parameters,
 * passes them to the server report call, and keeps the returned data set in dsData. It then fills
 * the report's header formula fields from the security context and the parameter text values, and
 * binds the first returned table to the report.
 */
using System;
using System.Data;
using System.Xml;
using Velreto.Server;
using Velreto.Client.EMR;
using CrystalDecisions;
using CrystalDecisions.Shared;

namespace Velreto.Client.EMRReport
{
    public class RMedicationSignaturesDue
    {
        /// <summary>
        /// Holds the full data set returned by the server after GetReport, even though the report
        /// itself is bound to its first table only.
        /// </summary>
        public DataSet dsData;

        //Returns the Custom Crystal Report, Binded with DataSet of signatures due
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
        {
            rptMedicationSignaturesDue rptMedicationSignaturesDue = new rptMedicationSignaturesDue();
            
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(pstrParams);

            int intFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value);
            int intOrgUnitID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);

            //Cheched if the date is valid or not
            DateTime dBeg = System.DateTime.MinValue;
            // When no begin date is supplied, it stays at DateTime.MinValue as a marker for an
            // open start; the header check below depends on this marker.
            DateTime dEnd = DateTime.Now;
            try {
                // A blank begin value is skipped before parsing, and an unparsable or missing one
                // is swallowed by the catch, so both leave the open start.
                if (xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.Trim().Length > 0)
                    dBeg = DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value);
            }
            catch { }
            try { dEnd = DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value); }
            catch { }
            
            // The end is moved to 23:59 of its day so signatures due later that day are included;
            // a missing or bad end date falls back to today.
            dEnd = new DateTime(dEnd.Year, dEnd.Month, dEnd.Day, 23, 59, 0);
            
            // The type and include flags must be integer text such as "0" or "1"; other text makes
            // Convert.ToInt32 throw and stops the report.
            bool blnSignatureTypeRenewal = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Signature Type']/@Renewal").Value));
            bool blnSignatureTypeDiscontinued = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Signature Type']/@Discontinued").Value));
            bool blnSignatureTypeNew = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Signature Type']/@New").Value));

            bool blnOrderTypeMedication = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@Medication").Value));
            bool blnOrderTypeGeneral = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@General").Value));
            bool blnOrderTypeTreatmentTherapy = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@TreatmentTherapy").Value));
            bool blnOrderTypeTreatmentNursing = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@TreatmentNursing").Value));
            bool blnIncludeOverdue = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Overdue']/@IncludeOverdue").Value));
            // The clinician is passed as an integer participant ID, and its display name is read
            // separately from the textvalue attribute.
            int intClinicianParticipantID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Clinician']/@value").Value);

            int intSortOrder = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

            Velreto.Server.EMRReport srv = new Velreto.Server.EMRReport();
            DataSet dsResult = srv.RptMedicationSignaturesDue(
                                  intFacilityID, intOrgUnitID, dBeg, dEnd, 
                                  blnSignatureTypeRenewal, blnSignatureTypeDiscontinued, blnSignatureTypeNew, 
                                  blnOrderTypeMedication, blnOrderTypeGeneral, blnOrderTypeTreatmentTherapy, blnOrderTypeTreatmentNursing, blnIncludeOverdue,
                                  intClinicianParticipantID, intSortOrder,
                                  ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            dsData = dsResult;
            
            // Header fields are Crystal formulas, so each value is wrapped as a single-quoted
            // string literal with embedded quotes doubled.
            CrystalDecisions.CrystalReports.Engine.FieldDefinition oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicationSignaturesDue.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicationSignaturesDue.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicationSignaturesDue.ReportDefinition.ReportObjects["fldUnit"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'" + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicationSignaturesDue.ReportDefinition.ReportObjects["fldDateRange"]).DataSource;
            // An open start shows "Dates through" with only the end date; otherwise both dates are
            // printed.
            if( dBeg > System.DateTime.MinValue)
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Begin Date:  " + dBeg.ToString("M/d/yyyy") + "    End Date:  " + dEnd.ToString("M/d/yyyy") + "'";
            else
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Dates through " + dEnd.ToString("M/d/yyyy") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicationSignaturesDue.ReportDefinition.ReportObjects["fldSignatureTypes"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'" + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Signature Type']/@textvalue").Value + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicationSignaturesDue.ReportDefinition.ReportObjects["fldOrderTypes"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'" + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@textvalue").Value.Replace("'", "''") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicationSignaturesDue.ReportDefinition.ReportObjects["fldClinician"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'" + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Clinician']/@textvalue").Value.Replace("'", "''") + "'";

            // The page-break attribute is written into the formula as text, so the report design
            // reads it from there.
            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptMedicationSignaturesDue.ReportDefinition.ReportObjects["fldPageBreakByResident"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'" + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Page Break by Resident']/@PageBreakByResident").Value + "'";

            // Only the first table of the result is bound, and to the report's first database
            // table.
            rptMedicationSignaturesDue.Database.Tables[0].SetDataSource(dsResult.Tables[0]);
            
            return rptMedicationSignaturesDue;
        }
    }
}
