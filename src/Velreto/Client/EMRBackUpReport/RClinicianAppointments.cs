/*
 * Builds a Crystal report of clinician appointments from an XML parameter string, for a window
 * from one day before now to three days after. Facility, unit, clinician and status choices are
 * read first. Appointments are then fetched for the facility and passed with the window to a
 * schedule helper. The result is filtered by status and clinician and kept only for residents of
 * the chosen unit. The remaining rows feed RptAppointmentsbyClinician, and any exception inside
 * the try yields an RptEmpty report carrying only facility name, report number and title.
 */
using System;
using System.Data;
using System.Xml;

using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client;
using Velreto.Client.ClientCaller;
using Velreto.Client.CareplanReport;
using Velreto.Client.EMROrders;

namespace Velreto.Client.EMRBackUpReport
{
    class RClinicianAppointments
    {
        public RClinicianAppointments()
        {
        }

        /// <summary>
        /// Params must hold a Report element with FacilityID and FacilityName attributes and
        /// Parameter children named Clinician, Unit Selection and Appointment Status; ReportType
        /// and ReportID are not read. Parsing happens before the try, so a missing node or bad
        /// number here throws to the caller instead of producing the empty report.
        /// </summary>
        public global::CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            // Get the properties and appointment data
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Params);
            // A Clinician value of 0 means every clinician, as the filter choice below shows.
            int ClinicianID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Clinician']/@value").Value.ToString());
            // Both bounds keep the current time of day, so the window is exactly four days long
            // rather than whole calendar days.
            DateTime BeginDate = DateTime.Now.AddDays(-1);
            DateTime EndDate = DateTime.Now.AddDays(3);

            int FacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int UnitID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);

            // Each flag arrives as an integer string, and any non-zero value counts as ticked.
            bool complete = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Appointment Status']/@Complete").Value));
            bool incomplete = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Appointment Status']/@Inclomplete").Value));
            bool cancelled = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Appointment Status']/@Cancelled").Value));

            string StatusText = "";
            if (incomplete)
            {
                // Ticking Incomplete also admits appointments whose status is Open.
                StatusText += "'Incomplete','Open',";
            }
            if (complete)
            {
                StatusText += "'Complete',";
            }
            if (cancelled)
            {
                StatusText += "'Cancelled'";
            }
            // If no status box is ticked, the text stays empty.
            if (StatusText.EndsWith(","))
            {
                // Example: Incomplete and Complete ticked give "'Incomplete','Open','Complete',",
                // and this drops the final comma; if Cancelled is also ticked the text already
                // ends in a quote and is left alone.
                StatusText = StatusText.Substring(0, StatusText.Length - 1);
            }

            GetData gd = new GetData();

            try
            {
                // Retreive Data
                DataSet dsAppts = gd.ClinicianAppointments(FacilityID);
                ScheduleHelper sh = new ScheduleHelper();
                // Only the first table of the helper's result is used, and it must carry
                // ApptStatus, ClinicianID and ResidentNumber columns for the filters below.
                DataSet dsFiltered = sh.AppointmentStatus(dsAppts, BeginDate, EndDate, "All");

                DataSet dsResidents = gd.GetResidents(FacilityID);
                DataView dv = new DataView();
                DataTable dtResidents = new DataTable();
                // Unit 0 keeps every resident of the facility; any other value keeps only
                // ResidentInfo rows with that UnitID.
                if (UnitID == 0)
                {
                    dtResidents = dsResidents.Tables["ResidentInfo"].Copy();
                }
                else
                {
                    dv = new DataView(dsResidents.Tables["ResidentInfo"], "UnitID = " + UnitID, "", DataViewRowState.CurrentRows);
                    dtResidents = dv.ToTable();
                }

                DataView dvFiltered = new DataView();
                if (ClinicianID == 0)
                {
                    // StatusText is spliced into an IN list, so with only Complete ticked the
                    // filter reads ApptStatus in ('Complete').
                    dvFiltered = new DataView(dsFiltered.Tables[0], "ApptStatus in ("+StatusText+")", "", DataViewRowState.CurrentRows);
                }
                else
                {
                    dvFiltered = new DataView(dsFiltered.Tables[0], "ApptStatus in (" + StatusText + ") AND ClinicianID = " + ClinicianID, "", DataViewRowState.CurrentRows);
                }
                DataTable dtFiltered = dvFiltered.ToTable();

                // Clone copies only the schema, giving an empty table with the same columns to
                // collect resident-matched rows.
                DataTable dtFinal = dtFiltered.Clone();
                foreach (DataRow dr in dtResidents.Rows)
                {
                    // An appointment is kept only when its ResidentNumber matches a resident of
                    // the chosen unit, so output follows resident order and appointments for other
                    // units drop out.
                    DataRow[] drc = dtFiltered.Select("ResidentNumber = " + dr["ClientNumber"].ToString());
                    foreach (DataRow drcc in drc)
                    {
                        dtFinal.ImportRow(drcc);
                    }
                }

                DataSet newds = new DataSet();
                newds.Tables.Add(dtFinal);

                // Header formulas take Crystal string literals: each value is wrapped in single
                // quotes with embedded quotes doubled, so A'B becomes 'A''B'. The status field
                // instead strips all quotes, so 'Complete','Cancelled' shows as
                // Complete,Cancelled.
                RptAppointmentsbyClinician ApptsbyClinician = new RptAppointmentsbyClinician();
                ApptsbyClinician.SetDataSource(newds);

                ((FormulaFieldDefinition)((FieldObject)ApptsbyClinician.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)ApptsbyClinician.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)ApptsbyClinician.ReportDefinition.ReportObjects["fldClinician"]).DataSource).Text = "'" + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Clinician']/@textvalue").Value.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)ApptsbyClinician.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + BeginDate.ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)((FieldObject)ApptsbyClinician.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + EndDate.ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)((FieldObject)ApptsbyClinician.ReportDefinition.ReportObjects["fldStatus"]).DataSource).Text = "'" + StatusText.ToString().Replace("'","") + "'";
                ((FormulaFieldDefinition)((FieldObject)ApptsbyClinician.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'Report #:EMRBU105'";
                ((FormulaFieldDefinition)((FieldObject)ApptsbyClinician.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Clinician Appointment Report'";

                return ApptsbyClinician;

            }
            catch
            {
                // Build & Return Report
                RptEmpty ClinicianAppointment = new RptEmpty();
                ((FormulaFieldDefinition)((FieldObject)ClinicianAppointment.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)ClinicianAppointment.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'EMRBU105'";
                ((FormulaFieldDefinition)((FieldObject)ClinicianAppointment.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Clinician Appointment Report'";
                // The facility name here comes from the cached security context, not from Params.
                return ClinicianAppointment;
            }

        }
    }
}
