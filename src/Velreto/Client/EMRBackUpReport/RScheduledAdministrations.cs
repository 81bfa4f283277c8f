/*
 * Builds the resident schedules and administrations report for a window from the start of
 * yesterday to 23:59 tomorrow. GetReport turns the schedule-type and administration-status
 * checkboxes into ID lists. It then loads residents for the chosen unit along with the
 * organisation unit's schedules and administration records, and expands each schedule into dated
 * occurrences. For each occurrence GetTaskStatus adds at most one row to the shared display table.
 * It reads the administration table and status filter that GetReport stores in fields beforehand,
 * so it must run only after those are set. The filled table feeds RptScheduledAdministrations, and
 * any exception in the try yields an RptEmpty report instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client;
using Velreto.Client.ClientCaller;
using Velreto.Client.EMR;

namespace Velreto.Client.EMRBackUpReport
{
    public class RScheduledAdministrations
    {
        /// <summary>
        /// Resident, administration and display tables are held as fields so GetTaskStatus can
        /// reach them without parameters; dtSR accumulates every output row.
        /// </summary>
        private DataTable dtResident = new DataTable();
        private DataTable dtAdmin = new DataTable();
        private DataTable dtSR = new DataTable();
        /// <summary>
        /// Comma-separated administration status IDs and their display text, set in GetReport and
        /// read for each occurrence by GetTaskStatus.
        /// </summary>
        private string StatusFilter = "";
        private string StatusDesc = "";

        public RScheduledAdministrations()
        {
        }

        /// <summary>
        /// Params must hold a Report element with FacilityID, FacilityName and Parameter children
        /// for Unit Selection, Schedule Type and Administration Status; ReportType and ReportID are
        /// unused. Parsing and filter building happen before the try, so failures there reach the
        /// caller rather than the empty report.
        /// </summary>
        public global::CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            // Get the properties and appointment data
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Params);

            int FacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int UnitID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // Back-up set name and organisation unit come from the cached security context, not
            // from Params; schedules below are fetched by this OrgUnitID while residents are
            // fetched by FacilityID.
            string BackupSetName = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).BackUpDir.ToString();
            int OrgUnitID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
            DateTime BeginDate = DateTime.Now.AddDays(-1);
            // Truncating to midnight and extending to 23:59 makes the window whole calendar days:
            // run at any time on day D, it spans D-1 00:00:00 to D+1 23:59:00.
            BeginDate = new DateTime(BeginDate.Year, BeginDate.Month, BeginDate.Day, 0, 0, 0);
            DateTime EndDate = DateTime.Now.AddDays(1);
            EndDate = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day, 23, 59, 0);

            // Each checkbox attribute holds an integer string, and any non-zero value counts as
            // ticked.
            bool ctrlQuickMed = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@Medication").Value));
            bool ctrlMedication = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@MedicationTreatments").Value));
            bool ctrlTreatments = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@TreatmentNursing").Value));
            bool ctrlGeneral = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@General").Value));
            bool ctrlTasks = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Schedule Type']/@Task").Value));

            bool ctrlAdministered = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Administered").Value));
            bool ctrlNotAdministered = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@NotAdministered").Value));
            bool ctrlCancelled = Convert.ToBoolean(Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Cancelled").Value));

            string typefilter = ""; 
            string typedesc = "";

            // Each ticked type appends its TaskType IDs and a label, and Tasks covers three IDs at
            // once. Example: Tasks and Medication give "0,1,2,5," and "Common, Uncommon,
            // Documentation, Medication, ", which the trims below shorten to "0,1,2,5" and drop
            // the final ", ".
            if (ctrlTasks)
            {
                typefilter += "0,1,2,";
                typedesc += "Common, Uncommon, Documentation, ";
            }
            if (ctrlGeneral)
            {
                typefilter += "3,";
                typedesc += "General, ";
            }
            if (ctrlTreatments)
            {
                typefilter += "4,";
                typedesc += "Treatment-Nursing, ";
            }
            if (ctrlMedication)
            {
                typefilter += "5,";
                typedesc += "Medication, ";
            }
            if (ctrlQuickMed)
            {
                typefilter += "6,";
                typedesc += "Medication Rounds, ";
            }
            // If no type box is ticked, typefilter stays empty and the schedule filter below fails
            // inside the try, so the empty-report fallback handles it.
            if (typefilter.EndsWith(","))
            {
                typefilter = typefilter.Substring(0, typefilter.Length - 1);
            }
            if (typedesc.EndsWith(", "))
            {
                typedesc = typedesc.Substring(0, typedesc.Length - 2);
            }

            // Reset so values from an earlier call on this instance do not carry over.
            StatusFilter = "";
            StatusDesc = "";
            if (ctrlNotAdministered)
            {
                StatusFilter += "0,";
                StatusDesc += "No Administration, ";
            }
            if (ctrlAdministered)
            {
                // Administered covers two status IDs, so ticking only it yields "10, 99," trimmed
                // to "10, 99"; the space inside the IN list does not affect matching.
                StatusFilter += "10, 99,";
                StatusDesc += "Administered, ";
            }
            if (ctrlCancelled)
            {
                StatusFilter += "80,";
                StatusDesc += "Cancelled, ";
            }
            // This trim runs outside the try, so it must tolerate an empty status selection.
            if (StatusFilter.EndsWith(","))
            {
                StatusFilter = StatusFilter.Substring(0, StatusFilter.Length - 1);
            }
            if (StatusDesc.EndsWith(", "))
            {
                StatusDesc = StatusDesc.Substring(0, StatusDesc.Length - 2);
            }

            GetData gd = new GetData();

            try
            {
                // Get Residents and reside schedule info
                DataSet dsResidents = gd.GetResidents(FacilityID);
                DataView dv = new DataView();
                // Unit 0 keeps all residents; otherwise only ResidentInfo rows with that UnitID.
                if (UnitID == 0)
                {
                    dtResident = dsResidents.Tables["ResidentInfo"].Copy();
                }
                else
                {
                    dv = new DataView(dsResidents.Tables["ResidentInfo"], "UnitID = " + UnitID, "", DataViewRowState.CurrentRows);
                    dtResident = dv.ToTable();
                }

                // Get EMRSchedules
                DataSet dsSchedules = gd.ScheduledAdministrations(OrgUnitID);
                // Keeps only schedules whose TaskType is in the chosen list, e.g. TaskType in
                // (0,1,2,5); the administrations table is not filtered here and is searched per
                // occurrence instead.
                dv = new DataView(dsSchedules.Tables["Schedules"],"TaskType in ("+typefilter+")","",DataViewRowState.CurrentRows);
                DataTable dtSchedules = dv.ToTable();
                dtAdmin = dsSchedules.Tables["Admins"];

                // Create Display Data Table
                dtSR.Columns.Add(new DataColumn("ResidentName", System.Type.GetType("System.String")));
                // GetTaskStatus fills these columns by name. EpisodeID, the three IDs, Complete
                // and Incomplete are Int32, and ScheduleDate is a DateTime. Admission and
                // administration dates are stored as preformatted strings.
                dtSR.Columns.Add(new DataColumn("ResidentNumber", System.Type.GetType("System.String")));
                dtSR.Columns.Add(new DataColumn("Location", System.Type.GetType("System.String")));
                dtSR.Columns.Add(new DataColumn("AdmitDate", System.Type.GetType("System.String")));
                dtSR.Columns.Add(new DataColumn("EpisodeID", System.Type.GetType("System.Int32")));
                dtSR.Columns.Add(new DataColumn("EMROrderID", System.Type.GetType("System.Int32")));
                dtSR.Columns.Add(new DataColumn("EMRScheduleID", System.Type.GetType("System.Int32")));
                dtSR.Columns.Add(new DataColumn("OrderDescription", System.Type.GetType("System.String")));
                dtSR.Columns.Add(new DataColumn("TaskDescription", System.Type.GetType("System.String")));
                dtSR.Columns.Add(new DataColumn("TaskType", System.Type.GetType("System.String")));
                dtSR.Columns.Add(new DataColumn("ScheduleDate", System.Type.GetType("System.DateTime")));
                dtSR.Columns.Add(new DataColumn("Status", System.Type.GetType("System.String")));
                dtSR.Columns.Add(new DataColumn("AdminBy", System.Type.GetType("System.String")));
                dtSR.Columns.Add(new DataColumn("AdminDate", System.Type.GetType("System.String")));
                dtSR.Columns.Add(new DataColumn("Complete", System.Type.GetType("System.Int32")));
                dtSR.Columns.Add(new DataColumn("Incomplete", System.Type.GetType("System.Int32")));
                dtSR.Columns.Add(new DataColumn("CancelReason", System.Type.GetType("System.String")));

                TaskRecurrence tr = new TaskRecurrence();

                foreach (DataRow dr in dtResident.Rows)
                {
                    // Schedules are matched to residents through EpisodeID; the cast requires the
                    // resident's EpisodeID to be a boxed Int32, otherwise the exception sends the
                    // call to the empty report.
                    DataRow[] drTasks = dtSchedules.Select("EpisodeID = " + (int)dr["EpisodeID"]);

                    foreach (DataRow drT in drTasks)
                    {
                        // RecurrenceFlag 1 marks a repeating schedule, expanded into one date per
                        // occurrence. Any other value is treated as a single task at
                        // SchedStartDate, which is used as given without comparing it to the
                        // window.
                        if ((int)drT["RecurrenceFlag"] == 1)
                        {
                            // Recurrence Schedule
                            DateTime maxDate = EndDate;
                            // A database null converts to an empty string, so only schedules with
                            // a discontinue date take this branch. The end is pulled back to that
                            // date when it falls on or before EndDate; for example, a discontinue
                            // date of noon today limits occurrences to noon today.
                            if (drT["DiscontinueDate"].ToString().Length > 0)
                            {
                                if (DateTime.Compare((DateTime)drT["DiscontinueDate"], EndDate) <= 0)
                                {
                                    maxDate = (DateTime)drT["DiscontinueDate"];
                                }
                            }
                            // Occurrences come from the recurrence text between the window start
                            // and the capped end; a null result adds no rows for that schedule.
                            List<DateTime> ApptDates = tr.GetOccurrences(BeginDate, maxDate, drT["Recurrence"].ToString());
                            if (ApptDates != null)
                            {
                                for (int i=0; i < ApptDates.Count; i++)
                                {
                                    GetTaskStatus(drT, dr, ApptDates[i]);    
                                }
                            }
                        }
                        else
                        {
                            // Single Schedule
                            GetTaskStatus(drT, dr, (DateTime)drT["SchedStartDate"]);
                        }
                    }
                }

                // The report receives a one-table DataSet holding only the display rows.
                DataSet newds = new DataSet();
                newds.Tables.Add(dtSR);

                RptScheduledAdministrations rsa = new RptScheduledAdministrations();

                // Header formulas take quoted Crystal string literals with embedded quotes
                // doubled. typedesc and StatusDesc are built only from fixed labels without
                // apostrophes, so they are inserted as they are.
                rsa.SetDataSource(newds);

                ((FormulaFieldDefinition)((FieldObject)rsa.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)rsa.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Schedules and Administrations'";
                ((FormulaFieldDefinition)((FieldObject)rsa.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'EMRBU103'";
                ((FormulaFieldDefinition)((FieldObject)rsa.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)rsa.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Back-Up Set: " + BackupSetName.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)rsa.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Begin Date: " + BeginDate.ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)((FieldObject)rsa.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'End Date: " + EndDate.ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)((FieldObject)rsa.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Task Type(s): " + typedesc + "'";
                ((FormulaFieldDefinition)((FieldObject)rsa.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Task Status: " + StatusDesc + "'";

                return rsa;
            }
            catch
            {
                // Build & Return Report
                RptEmpty ScheduledAdmin = new RptEmpty();
                ((FormulaFieldDefinition)((FieldObject)ScheduledAdmin.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)ScheduledAdmin.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'EMRBU103'";
                ((FormulaFieldDefinition)((FieldObject)ScheduledAdmin.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Scheduled Administrations Report'";
                // Reached for any exception in the try, such as a failed cast or Select. The
                // facility name is taken from the cached security context instead of Params.
                return ScheduledAdmin;
            }
        }

        /// <summary>
        /// Adds at most one display row for one occurrence of a schedule for one resident. It first
        /// looks for an administration with the same occurrence date, schedule and a status in
        /// StatusFilter, and reports the first match. Otherwise it adds a "No Administration" row
        /// only when that status was selected and no administration of any status exists for the
        /// occurrence. Example: if only Cancelled is ticked and the occurrence was administered
        /// with status 10, neither branch adds a row.
        /// </summary>
        private void GetTaskStatus(DataRow drSched, DataRow drResident, DateTime ApptDate)
        {
            DataRow drR = dtSR.NewRow();
            drR["ResidentName"] = drResident["ResidentName"];
            drR["ResidentNumber"] = drResident["ClientNumber"];
            drR["Location"] = drResident["Location"];
            // The admission date is converted through a string and reformatted as MM/dd/yyyy for
            // display.
            drR["AdmitDate"] = Convert.ToDateTime(drResident["BeginDate"].ToString()).ToString("MM/dd/yyyy");
            drR["EpisodeID"] = drSched["EpisodeID"];
            drR["EMROrderID"] = drSched["EMROrderID"];
            drR["EMRScheduleID"] = drSched["EMRScheduleID"];
            drR["OrderDescription"] = drSched["OrderDescription"];
            drR["TaskDescription"] = drSched["TaskDescription"];
            // The displayed TaskType comes from the VTaskType column, not the numeric TaskType
            // used for filtering.
            drR["TaskType"] = drSched["VTaskType"];
            drR["ScheduleDate"] = ApptDate;

            // Matches on the exact occurrence date and time, the schedule ID and the selected
            // status IDs, e.g. EMROrderAdministrationStatusID IN (10, 99); a record for another
            // time on the same day does not match.
            DataRow[] drAdmins = dtAdmin.Select("TaskScheduleDate = '" + ApptDate.ToString() + "' AND EMRScheduleID = " + (int)drSched["EMRScheduleID"] + " AND EMROrderAdministrationStatusID IN (" + StatusFilter + ")");

            // Found Administered, Check Filter for Not Administered
            if (drAdmins.Length > 0)
            {
                // When several records match, only the first in table order is shown.
                drR["Status"] = ConvertStatus((int)drAdmins[0]["EMROrderAdministrationStatusID"]);
                drR["AdminBy"] = drAdmins[0]["ClinicianName"].ToString();
                // AdminDate is stored as a string with a two-digit year and a 12-hour clock with
                // AM/PM.
                drR["AdminDate"] = Convert.ToDateTime(drAdmins[0]["AdminDate"].ToString()).ToString("MM/dd/yy hh:mm tt");
                // Complete receives isComplete and Incomplete receives its opposite.
                drR["Complete"] = isComplete((int)drAdmins[0]["EMROrderAdministrationStatusID"]);
                drR["Incomplete"] = isComplete((int)drAdmins[0]["EMROrderAdministrationStatusID"]) == 1 ? 0 : 1;
                drR["CancelReason"] = drAdmins[0]["TaskCancelReason"].ToString();
                dtSR.Rows.Add(drR);
            }

            else
            {
                // Not Administered
                if (StatusDesc.Contains("No Administration") && dtAdmin.Select("TaskScheduleDate = '" + ApptDate.ToString() + "' AND EMRScheduleID = " + (int)drSched["EMRScheduleID"]).Length == 0)
                {
                    // Both flags are 0 here, whereas an administered row has exactly one of
                    // Complete and Incomplete set to 1.
                    drR["Status"] = "No Administration";
                    drR["AdminBy"] = "";
                    drR["AdminDate"] = "";
                    drR["Complete"] = 0;
                    drR["Incomplete"] = 0;
                    drR["CancelReason"] = "";
                    dtSR.Rows.Add(drR);
                }
            }
        }

        /// <summary>
        /// Maps status 0 to "No Administration", 10 to "Complete", and both 80 and 99 to
        /// "Cancelled"; any other ID gives an empty string. The local StatusDesc hides the field of
        /// the same name, so the field keeps its filter text.
        /// </summary>
        private string ConvertStatus(int StatusID)
        {
            string StatusDesc = "";

            if (StatusID == 0)
            {
                StatusDesc = "No Administration";
            }
            else if (StatusID == 10)
            {
                StatusDesc = "Complete";
            }
            else if (StatusID == 80)
            {
                StatusDesc = "Cancelled";
            }
            else if (StatusID == 99)
            {
                StatusDesc = "Cancelled";
            }

            return StatusDesc;
        }

        /// <summary>
        /// Returns 0 for status 0 and 80 and 1 for every other ID, including 10 and 99.
        /// </summary>
        private int isComplete(int StatusID)
        {
            // 80 is Canceled for all Schedule Types

            int complete = 0;
            if (StatusID == 0 || StatusID == 80)
            {
                complete = 0;
            }
            else
            {
                complete = 1;
            }
            return complete;

        }
    }
}
