/*
 * Builds the data for a Treatment Administration Record report and hands it to a Crystal Reports
 * template. GetReport parses the parameter XML and loads the facility's raw tables into ds through
 * GetData.RptTAR. It can narrow residents to one unit, and it takes the earliest administration
 * date as the start of a 30-day window. BuildTARData then combines residents, schedules,
 * administrations and orders into rows for each scheduled slot, adds filler rows, and stores the
 * result in tarData. GetDocumentationInfo must run after BuildTARData, because it reads and
 * replaces the Docs table that BuildTARData copied into tarData. Last, the header formula fields
 * are set and tarData becomes the report's data source.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using System.Collections.Generic;
using Velreto.Client.EMR;
using Velreto.Client.ClientCaller;
namespace Velreto.Client.EMRBackUpReport
{
    /// <summary>
    /// Keeps its intermediate results in fields, so GetReport, BuildTARData and
    /// GetDocumentationInfo pass data through ds, tarData and ShowDetail rather than through
    /// parameters.
    /// </summary>
    public class RTar
    {
        /// <summary>
        /// Final report data: the TAR table, plus the Detail table that GetDocumentationInfo puts
        /// in place of the copied Docs table.
        /// </summary>
        private DataSet tarData;
        /// <summary>
        /// Raw tables returned by GetData.RptTAR. This class reads the ShowDetail, BaseInfo,
        /// Admins, Schedules, Orders and Docs tables from it, and swaps BaseInfo for a filtered
        /// copy when a unit is selected.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Labels joined into OrderTypes for the report header; GetReport appends six of them on
        /// each call.
        /// </summary>
        private List<string> typeIds = new List<string>();
        private string OrderTypes = "";
        /// <summary>
        /// Copied from the ShowMARTARDetail flag. When it equals 1, slots with no recorded
        /// administration get status 5 (past) or 4 (future) instead of 1. Its value is also printed
        /// into fldShowDetail.
        /// </summary>
        private int ShowDetail = 0;
        
        public RTar(){}

        /// <summary>
        /// ReportType and ReportID are not read here; Params is the XML that supplies the facility
        /// and unit. Each SelectSingleNode below returns null when its attribute is absent, and
        /// reading .Value from it then throws NullReferenceException.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            Velreto.Client.EMRReport.rptTar report = new Velreto.Client.EMRReport.rptTar();

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the
            // parameter XML references.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(Params);

            //add for org unit name
            int curOrgUnitID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // The unit name serves twice: as the BaseInfo filter below and as the "Unit Selected"
            // header text.
            string curOrgUnitName = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString();

            // Convert.ToInt32 requires each Treatments Type attribute to hold an integer string; a
            // non-numeric value throws FormatException.
            int generalSelected = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Treatments Type']/@General").Value);
            int treatmentNSelected = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Treatments Type']/@Treatment-Nursing").Value);
            int treatmentMSelected = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Treatments Type']/@Treatment-Medication").Value);
            int treatmentTSelected = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Treatments Type']/@Treatment-Therapy").Value);

            // The facility ID is the only argument to the data load, so every table in ds covers
            // the whole facility until the unit filter narrows BaseInfo.
            int facilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            GetData getData = new GetData();
            ds = getData.RptTAR(facilityID);
            // Assumes the ShowDetail table has at least one row and that ShowMARTARDetail is boxed
            // as an int. Otherwise the row index or the unboxing cast throws.
            ShowDetail = (int)ds.Tables["ShowDetail"].Rows[0]["ShowMARTARDetail"];
            
            DataView dvTmpData = new DataView();
            DataTable dtTmpData;

            //exists facility
            if (curOrgUnitID > 0)
            {
                // Keeps only residents whose UnitName equals "Unit: " plus the selected name.
                // Apostrophes are doubled so the name stays inside the filter's quoted literal: a
                // unit named North's Wing becomes 'Unit: North''s Wing'.
                dvTmpData = new DataView(ds.Tables["BaseInfo"], "UnitName = 'Unit: " + curOrgUnitName.Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);
                dtTmpData = ds.Tables["BaseInfo"];
                // The filtered view is turned into a table with the same name and swapped in,
                // because BuildTARData looks up ds.Tables["BaseInfo"] by name.
                ds.Tables.Remove(dtTmpData);
                ds.Tables.Add(dvTmpData.ToTable("BaseInfo"));
                ds.AcceptChanges();
            }

            // Sorting Admins by SchedDate ascending makes row 0 the earliest administration. If
            // Admins is empty, the index below throws.
            dvTmpData = new DataView(ds.Tables["Admins"], "", "SchedDate ASC", DataViewRowState.CurrentRows);

            DateTime BeginDate = DateTime.Parse(dvTmpData[0]["SchedDate"].ToString());
            // The window ends 30 days after the start: a BeginDate at day 1 gives EndDate at day
            // 31. That value caps recurrences and is printed as the End Date.
            DateTime EndDate = BeginDate.AddDays(30);

            // The first four labels are the treatment types and the last two the order kinds, in
            // the order the header shows them.
            typeIds.Add("General");
            typeIds.Add("Treatment-Nursing");
            typeIds.Add("Treatment-Medication");
            typeIds.Add("Treatment-Therapy");

            typeIds.Add("Scheduled");
            typeIds.Add("PRN");

            // On a first call this yields "General, Treatment-Nursing, Treatment-Medication,
            // Treatment-Therapy, Scheduled, PRN".
            OrderTypes = string.Format("{0}", string.Join(", ", typeIds.ToArray()));

            // BuildTARData must run first: it creates tarData, and GetDocumentationInfo then
            // replaces that DataSet's Docs table with Detail.
            BuildTARData(BeginDate, EndDate);

            GetDocumentationInfo();

            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldTitle"]).DataSource).Text = "'Treatment Administration Record (TAR)'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'Report #: EMRBU107'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'Username: " + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParam1"]).DataSource).Text = "'Unit Selected:  " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParam2"]).DataSource).Text = "'Status:  In-House, LOA, Hospital'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParam3"]).DataSource).Text = "'Begin Date:  " + BeginDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParam4"]).DataSource).Text = "'End Date:  " + EndDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParam5"]).DataSource).Text = "'Treatment Order Types:  " + OrderTypes + "'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParam6"]).DataSource).Text = "'Sort Order: Location'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldShowDetail"]).DataSource).Text = "'" + ShowDetail + "'";

            // The header formula fields above are set as single-quoted Crystal string literals,
            // with apostrophes doubled in the names taken from the cache and the XML. The report
            // then binds to tarData, which holds the TAR and Detail tables.
            report.SetDataSource(tarData);

            return (ReportClass)report;
        }

        #region
        /// <summary>
        /// Combines residents, schedules, administrations and orders into the TAR table. For each
        /// BaseInfo row it adds rows for each schedule, then a row for each order that produced
        /// none, then empty rows for window days with no row yet. Last, it wraps the table, with a
        /// copy of Docs, into tarData.
        /// </summary>
        private void BuildTARData(DateTime BeginDate, DateTime EndDate)
        {
            // Captured once, so every placeholder in this run is compared with the same instant
            // when choosing between past and future status.
            DateTime curDate = DateTime.Now;

            // Each row places one resident's order on one day: ColumnDate holds the day, and
            // SchedHour holds the time label or a PRN/US marker.
            DataTable dt = new DataTable("TAR");
            dt.Columns.Add(new DataColumn("ResidentName", typeof(string)));
            dt.Columns.Add(new DataColumn("EpisodeNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("ResidentNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("Location", typeof(string)));
            dt.Columns.Add(new DataColumn("PrimaryPhysician", typeof(string)));
            dt.Columns.Add(new DataColumn("BirthDate", typeof(DateTime)));            
            dt.Columns.Add(new DataColumn("EpisodeID", typeof(int)));
            dt.Columns.Add(new DataColumn("ClientID", typeof(int)));
            dt.Columns.Add(new DataColumn("ColumnDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("EMRScheduleID", typeof(int)));
            dt.Columns.Add(new DataColumn("EMROrderID", typeof(int)));
            dt.Columns.Add(new DataColumn("EMROrderAdministrationID", typeof(int)));
            dt.Columns.Add(new DataColumn("EMRScheduleDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("OrderDescription", typeof(string)));
            dt.Columns.Add(new DataColumn("EMROrderDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("SchedDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("SchedHour", typeof(string)));
            dt.Columns.Add(new DataColumn("ClinicianID", typeof(int)));
            dt.Columns.Add(new DataColumn("Clinician", typeof(string)));
            dt.Columns.Add(new DataColumn("ClinicianName", typeof(string)));
            dt.Columns.Add(new DataColumn("TaskType", typeof(string)));
            dt.Columns.Add(new DataColumn("EMROrderAdministrationStatusID", typeof(int)));
            dt.Columns.Add(new DataColumn("isPRN", typeof(int)));
            dt.Columns.Add(new DataColumn("xEMRTaskCancelReasonID", typeof(int)));
            dt.Columns.Add(new DataColumn("Allergy", typeof(string)));
            dt.Columns.Add(new DataColumn("Diagnosis", typeof(string)));
            dt.Columns.Add(new DataColumn("UnitName", typeof(string)));
            dt.Columns.Add(new DataColumn("SortOrder", typeof(string)));
            dt.AcceptChanges();

            // These tables come from ds after the unit filter, so only residents of the selected
            // unit are walked.
            DataTable dtBaseInfo = ds.Tables["BaseInfo"];
            DataTable dtScheds = ds.Tables["Schedules"];
            DataTable dtAdmins = ds.Tables["Admins"];
            DataTable dtOrder = ds.Tables["Orders"];

            foreach (DataRow drBaseInfo in dtBaseInfo.Rows)
            {
                int episodeID = (int)drBaseInfo["EpisodeID"];
                // EpisodeID is an int, so the filter uses it as a bare numeric literal with no
                // quoting.
                DataRow[] drArrayScheds = dtScheds.Select("EpisodeID = " + episodeID);

                for (int i = 0; i < drArrayScheds.Length; i++)
                {
                    DataRow drSched = drArrayScheds[i];

                    // Every schedule needs a matching Orders row. The branches below read
                    // drArrayOrders[0] without checking its length, so a schedule whose order is
                    // missing throws IndexOutOfRangeException.
                    DataRow[] drArrayOrders = dtOrder.Select("EpisodeID = " + episodeID + " AND EMROrderID = " + (int)drSched["EMRORderID"]);

                    // A RecurrenceFlag of 0 means a single slot: exactly one row is added, filled
                    // from its administration if one exists and otherwise from the schedule
                    // itself.
                    if ((int)drSched["RecurrenceFlag"] == 0)
                    {
                        DataRow dr = dt.NewRow();
                        // Only the first matching administration is used; any others for the same
                        // schedule are not read.
                        DataRow[] drAdmin = dtAdmins.Select("EpisodeID = " + episodeID + " AND EMRScheduleID = " + (int)drSched["EMRTaskScheduleID"]);
                        if (drAdmin.Length > 0)
                        {
                            dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                            dr["EpisodeNumber"] = drBaseInfo["EpisodeNumber"].ToString();
                            dr["ResidentNumber"] = drBaseInfo["ResidentNumber"].ToString();
                            dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                            dr["Location"] = drBaseInfo["Location"].ToString();
                            dr["PrimaryPhysician"] = drBaseInfo["PrimaryPhysician"].ToString();
                            // If BirthDate is DBNull the DateTime cast throws
                            // InvalidCastException, and the empty catch leaves the row's BirthDate
                            // null. The later copies of this step follow the same rule.
                            try
                            {
                                dr["BirthDate"] = (DateTime)drBaseInfo["BirthDate"];
                            }
                            catch { }
                            dr["EpisodeID"] = episodeID;
                            dr["ClientID"] = (int)drBaseInfo["ClientID"];
                            // ColumnDate is assigned as a string here, and the DateTime-typed
                            // column converts it back on assignment.
                            dr["ColumnDate"] = drAdmin[0]["SchedDate"].ToString();
                            dr["EMRScheduleID"] = (int)drAdmin[0]["EMRScheduleID"];
                            dr["EMROrderID"] = (int)drAdmin[0]["EMROrderID"];
                            dr["EMROrderAdministrationID"] = (int)drAdmin[0]["EMROrderAdministrationID"];
                            dr["EMRScheduleDate"] = (DateTime)drAdmin[0]["EMRScheduleDate"];
                            dr["OrderDescription"] = drArrayOrders[0]["Description"];
                            dr["EMROrderDate"] = (DateTime)drArrayOrders[0]["OrderDate"];
                            dr["SchedDate"] = (DateTime)drAdmin[0]["SchedDate"];
                            dr["SchedHour"] = drAdmin[0]["SchedHour"].ToString();
                            dr["ClinicianID"] = drAdmin[0]["ClinicianID"].ToString();
                            dr["Clinician"] = drAdmin[0]["Clinician"].ToString();
                            dr["ClinicianName"] = drAdmin[0]["ClinicianName"].ToString();
                            dr["TaskType"] = drSched["TaskType"].ToString();
                            dr["EMROrderAdministrationStatusID"] = (int)drAdmin[0]["EMROrderAdministrationStatusID"];
                            dr["isPRN"] = (int)drArrayOrders[0]["isPRN"];
                            dr["xEMRTaskCancelReasonID"] = (int)drAdmin[0]["xEMRTaskCancelReasonID"];
                            dr["Allergy"] = drBaseInfo["Allergy"].ToString();
                            dr["Diagnosis"] = drBaseInfo["Diagnosis"].ToString();
                            dr["UnitName"] = drBaseInfo["UnitName"].ToString();
                            dr["SortOrder"] = drBaseInfo["SortOrder"].ToString();
                        }
                        else
                        {
                            // No administration is recorded, so the slot is built from schedule
                            // data: administration ID 0, clinician fields empty, and a status
                            // chosen by date.
                            dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                            dr["EpisodeNumber"] = drBaseInfo["EpisodeNumber"].ToString();
                            dr["ResidentNumber"] = drBaseInfo["ResidentNumber"].ToString();
                            dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                            dr["Location"] = drBaseInfo["Location"].ToString();
                            dr["PrimaryPhysician"] = drBaseInfo["PrimaryPhysician"].ToString();
                            try
                            {
                                dr["BirthDate"] = (DateTime)drBaseInfo["BirthDate"];
                            }
                            catch { }
                            dr["EpisodeID"] = episodeID;
                            dr["ClientID"] = (int)drBaseInfo["ClientID"];
                            dr["ColumnDate"] = drSched["SchedDate"].ToString();
                            dr["EMRScheduleID"] = (int)drSched["EMRTaskScheduleID"];
                            dr["EMROrderID"] = (int)drSched["EMROrderID"];
                            dr["EMROrderAdministrationID"] = 0;
                            dr["EMRScheduleDate"] = (DateTime)drSched["EMRScheduleDate"];
                            dr["OrderDescription"] = drArrayOrders[0]["Description"];
                            dr["EMROrderDate"] = (DateTime)drArrayOrders[0]["OrderDate"];
                            dr["SchedDate"] = (DateTime)drSched["SchedDate"];
                            dr["SchedHour"] = drSched["SchedHour"].ToString();
                            dr["ClinicianID"] = 0;
                            dr["Clinician"] = "";
                            dr["ClinicianName"] = "";
                            dr["TaskType"] = drSched["TaskType"].ToString();
                            // With ShowDetail 1, an unrecorded slot whose EMRScheduleDate is at or
                            // before curDate gets 5 and a later one gets 4; with ShowDetail 0 both
                            // get 1. For example, a slot scheduled an hour ago under ShowDetail 1
                            // gets 5.
                            if ((DateTime)drSched["EMRScheduleDate"] <= curDate)
                            {
                                if (ShowDetail == 1)
                                {
                                    dr["EMROrderAdministrationStatusID"] = 5;
                                }
                                else
                                {
                                    dr["EMROrderAdministrationStatusID"] = 1;
                                }
                            }
                            else
                            {
                                if (ShowDetail == 1)
                                {
                                    //future date with Blank status
                                    dr["EMROrderAdministrationStatusID"] = 4;
                                }
                                else
                                {
                                    dr["EMROrderAdministrationStatusID"] = 1;
                                }
                            }
                            dr["isPRN"] = (int)drArrayOrders[0]["isPRN"];
                            dr["xEMRTaskCancelReasonID"] = 0;
                            dr["Allergy"] = drBaseInfo["Allergy"].ToString();
                            dr["Diagnosis"] = drBaseInfo["Diagnosis"].ToString();
                            dr["UnitName"] = drBaseInfo["UnitName"].ToString();
                            dr["SortOrder"] = drBaseInfo["SortOrder"].ToString();
                        }
                        dt.Rows.Add(dr);
                    }
                    else
                    {
                        // Recurring schedule: each occurrence in the range below becomes one row,
                        // filled from a matching administration when there is one.
                        TaskRecurrence tr = new TaskRecurrence();

                        //generate recurrence EMRScheduleDate
                        DateTime dtEndDateRecurrence = EndDate;
                        // The recurrence end is the earliest of EndDate, the schedule's EndDate
                        // pushed to 23:59:59 of that day, and the order's DiscontinueDate. For
                        // example, a window end at day 31, a schedule end at day 10 and a
                        // discontinue at day 5 08:00 give day 5 08:00. A DBNull in either column
                        // makes its cast throw, the empty catch swallows it, and that bound is
                        // skipped.
                        try
                        {
                            if (dtEndDateRecurrence > (DateTime)drSched["EndDate"])
                            {
                                dtEndDateRecurrence = Convert.ToDateTime(drSched["EndDate"]);
                                // Adding 23h 59m 59s makes the schedule's last day count in full,
                                // so a 21:00 dose on that day still falls before the bound.
                                dtEndDateRecurrence = dtEndDateRecurrence.AddHours(23);
                                dtEndDateRecurrence = dtEndDateRecurrence.AddMinutes(59);
                                dtEndDateRecurrence = dtEndDateRecurrence.AddSeconds(59);
                            }
                        }
                        catch { }

                        try
                        {
                            // Checked after the schedule bound, so the smaller of the two limits
                            // is kept.
                            if (dtEndDateRecurrence > (DateTime)drArrayOrders[0]["DiscontinueDate"])
                            {
                                dtEndDateRecurrence = (DateTime)drArrayOrders[0]["DiscontinueDate"];
                            }
                        }
                        catch { }
                        
                        // The range passed is BeginDate to the computed bound, together with the
                        // schedule's Recurrence text; each DateTime yielded becomes one row.
                        foreach (DateTime dtRecurrence in tr.GetOccurrences(BeginDate, dtEndDateRecurrence,drSched["Recurrence"].ToString()))
                        {
                            DataRow dr = dt.NewRow();
                            // An administration matches only when its EMRScheduleDate equals the
                            // occurrence instant exactly, as written by the date literal built
                            // from dtRecurrence.
                            DataRow[] drAdmin = dtAdmins.Select("EpisodeID = " + episodeID + " AND EMRScheduleID = " + drSched["EMRTaskScheduleID"] + " AND EMRScheduleDate = '" + dtRecurrence + "'");
                            if (drAdmin.Length > 0)
                            {
                                dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                                dr["EpisodeNumber"] = drBaseInfo["EpisodeNumber"].ToString();
                                dr["ResidentNumber"] = drBaseInfo["ResidentNumber"].ToString();
                                dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                                dr["Location"] = drBaseInfo["Location"].ToString();
                                dr["PrimaryPhysician"] = drBaseInfo["PrimaryPhysician"].ToString();
                                try
                                {
                                    dr["BirthDate"] = (DateTime)drBaseInfo["BirthDate"];
                                }
                                catch { }
                                dr["EpisodeID"] = episodeID;
                                dr["ClientID"] = (int)drBaseInfo["ClientID"];
                                dr["ColumnDate"] = drAdmin[0]["SchedDate"].ToString();
                                dr["EMRScheduleID"] = (int)drAdmin[0]["EMRScheduleID"];
                                dr["EMROrderID"] = (int)drAdmin[0]["EMROrderID"];
                                dr["EMROrderAdministrationID"] = (int)drAdmin[0]["EMROrderAdministrationID"];
                                dr["EMRScheduleDate"] = (DateTime)drAdmin[0]["EMRScheduleDate"];
                                dr["OrderDescription"] = drArrayOrders[0]["Description"];
                                dr["EMROrderDate"] = (DateTime)drArrayOrders[0]["OrderDate"];
                                dr["SchedDate"] = (DateTime)drAdmin[0]["SchedDate"];
                                dr["SchedHour"] = drAdmin[0]["SchedHour"].ToString();
                                dr["ClinicianID"] = drAdmin[0]["ClinicianID"].ToString();
                                dr["Clinician"] = drAdmin[0]["Clinician"].ToString();
                                dr["ClinicianName"] = drAdmin[0]["ClinicianName"].ToString();
                                dr["TaskType"] = drSched["TaskType"].ToString();
                                dr["EMROrderAdministrationStatusID"] = (int)drAdmin[0]["EMROrderAdministrationStatusID"];
                                dr["isPRN"] = (int)drArrayOrders[0]["isPRN"];
                                dr["xEMRTaskCancelReasonID"] = (int)drAdmin[0]["xEMRTaskCancelReasonID"];
                                dr["Allergy"] = drBaseInfo["Allergy"].ToString();
                                dr["Diagnosis"] = drBaseInfo["Diagnosis"].ToString();
                                dr["UnitName"] = drBaseInfo["UnitName"].ToString();
                                dr["SortOrder"] = drBaseInfo["SortOrder"].ToString();
                            }
                            else
                            {
                                // No administration for this occurrence, so the row is built from
                                // the occurrence time and the schedule, with IDs and clinician
                                // zeroed or empty.
                                dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                                dr["EpisodeNumber"] = drBaseInfo["EpisodeNumber"].ToString();
                                dr["ResidentNumber"] = drBaseInfo["ResidentNumber"].ToString();
                                dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                                dr["Location"] = drBaseInfo["Location"].ToString();
                                dr["PrimaryPhysician"] = drBaseInfo["PrimaryPhysician"].ToString();
                                try
                                {
                                    dr["BirthDate"] = (DateTime)drBaseInfo["BirthDate"];
                                }
                                catch { }
                                dr["EpisodeID"] = episodeID;
                                dr["ClientID"] = (int)drBaseInfo["ClientID"];
                                // Formatting and re-parsing drops the time, so ColumnDate and
                                // SchedDate hold the occurrence's day at midnight.
                                dr["ColumnDate"] = DateTime.Parse(dtRecurrence.ToString("MM/dd/yyyy"));
                                dr["EMRScheduleID"] = (int)drSched["EMRTaskScheduleID"];
                                dr["EMROrderID"] = (int)drSched["EMROrderID"];
                                dr["EMROrderAdministrationID"] = 0;
                                // The "HH" pattern is a 24-hour clock, so a 14:00 occurrence is
                                // parsed back as 14:00 and EMRScheduleDate matches the occurrence.
                                dr["EMRScheduleDate"] = DateTime.Parse(dtRecurrence.ToString("MM/dd/yyyy HH:mm:ss"));
                                dr["OrderDescription"] = drArrayOrders[0]["Description"];
                                dr["EMROrderDate"] = (DateTime)drArrayOrders[0]["OrderDate"];
                                dr["SchedDate"] = DateTime.Parse(dtRecurrence.ToString("MM/dd/yyyy"));
                                // For example, an occurrence at 14:05 gives "2:05PM".
                                dr["SchedHour"] = dtRecurrence.ToString("h:mmtt");
                                dr["ClinicianID"] = 0;
                                dr["Clinician"] = "";
                                dr["ClinicianName"] = "";
                                dr["TaskType"] = drSched["TaskType"].ToString();
                                // The occurrence itself is compared with curDate here; the status
                                // rules match the single-slot branch.
                                if (dtRecurrence <= curDate)
                                {
                                    if (ShowDetail == 1)
                                    {
                                        dr["EMROrderAdministrationStatusID"] = 5;
                                    }
                                    else
                                    {
                                        dr["EMROrderAdministrationStatusID"] = 1;
                                    }
                                }
                                else
                                {
                                    if (ShowDetail == 1)
                                    {
                                        //future date with Blank status
                                        dr["EMROrderAdministrationStatusID"] = 4;
                                    }
                                    else
                                    {
                                        dr["EMROrderAdministrationStatusID"] = 1;
                                    }
                                }
                                dr["isPRN"] = (int)drArrayOrders[0]["isPRN"];
                                dr["xEMRTaskCancelReasonID"] = 0;
                                dr["Allergy"] = drBaseInfo["Allergy"].ToString();
                                dr["Diagnosis"] = drBaseInfo["Diagnosis"].ToString();
                                dr["UnitName"] = drBaseInfo["UnitName"].ToString();
                                dr["SortOrder"] = drBaseInfo["SortOrder"].ToString();
                            }
                            dt.Rows.Add(dr);
                        }
                    }
                }

                //for PRN Order only
                DataRow[] drArrayEpisodeOrders = dtOrder.Select("EpisodeID = " + episodeID);
                // Any order of this episode that has no TAR row so far gets one row at BeginDate,
                // so orders with no slot in the window still appear. Its SchedHour is "PRN" when
                // isPRN is 1 and "US" otherwise.
                for (int i = 0; i < drArrayEpisodeOrders.Length; i++)
                {
                    DataRow drOrder = drArrayEpisodeOrders[i];
                    // Matches on episode and order ID against every row added to dt so far, which
                    // includes the schedule rows built above.
                    DataRow[] drArrayDistinct = dt.Select("EpisodeID = " + episodeID + " AND EMROrderID = " + (int)drOrder["EMROrderID"]);
                    if (drArrayDistinct.Length == 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                        dr["EpisodeNumber"] = drBaseInfo["EpisodeNumber"].ToString();
                        dr["ResidentNumber"] = drBaseInfo["ResidentNumber"].ToString();
                        dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                        dr["Location"] = drBaseInfo["Location"].ToString();
                        dr["PrimaryPhysician"] = drBaseInfo["PrimaryPhysician"].ToString();
                        try
                        {
                            dr["BirthDate"] = (DateTime)drBaseInfo["BirthDate"];
                        }
                        catch { }
                       
                        // Date only: BeginDate's time of day is dropped.
                        dr["ColumnDate"] = DateTime.Parse(BeginDate.ToString("MM/dd/yyyy"));

                        dr["EMRScheduleID"] = 0;
                        dr["EMROrderID"] = (int)drOrder["EMROrderID"];
                        dr["EMROrderAdministrationID"] = 0;
                        // The HH:mm:ss round trip keeps BeginDate's time of day, unlike ColumnDate
                        // and SchedDate.
                        dr["EMRScheduleDate"] = DateTime.Parse(BeginDate.ToString("MM/dd/yyyy HH:mm:ss"));
                        dr["OrderDescription"] = drOrder["Description"];
                        dr["EMROrderDate"] = (DateTime)drOrder["OrderDate"];
                        dr["SchedDate"] = DateTime.Parse(BeginDate.ToString("MM/dd/yyyy"));
                        
                        if ((int)drOrder["isPRN"] == 1)
                        {
                            dr["SchedHour"] = "PRN";
                        }
                        else
                        {
                            dr["SchedHour"] = "US";
                        }
                        // Status 1 is set here whatever ShowDetail holds.
                        dr["EMROrderAdministrationStatusID"] = 1;
                        dr["isPRN"] = (int)drOrder["isPRN"];
                        dr["Allergy"] = drBaseInfo["Allergy"].ToString();
                        dr["Diagnosis"] = drBaseInfo["Diagnosis"].ToString();
                        dr["UnitName"] = drBaseInfo["UnitName"].ToString();
                        dr["SortOrder"] = drBaseInfo["SortOrder"].ToString();

                        dt.Rows.Add(dr);
                    }
                }

                // Fills the window's days after BeginDate. The loop checks BeginDate+1 through
                // BeginDate+30 and adds a row for each day on which this episode has no row. For
                // example, if only +1 and +2 have rows, filler rows are added for +3 through +30.
                DateTime tempD = BeginDate;
                for (int i = 0; i < 30; i++)
                {
                    tempD = tempD.AddDays(1);

                    // ColumnDate is compared with tempD including tempD's time of day, so a row
                    // counts as found only when its ColumnDate equals that exact instant.
                    DataRow[] drAdminFound = dt.Select("EpisodeID = " + episodeID + " AND ColumnDate = '" + tempD + "'");
                    if (drAdminFound.Length == 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                        dr["EpisodeNumber"] = drBaseInfo["EpisodeNumber"].ToString();
                        dr["ResidentNumber"] = drBaseInfo["ResidentNumber"].ToString();
                        dr["ResidentName"] = drBaseInfo["ResidentName"].ToString();
                        dr["Location"] = drBaseInfo["Location"].ToString();
                        dr["PrimaryPhysician"] = drBaseInfo["PrimaryPhysician"].ToString();
                        try
                        {
                            dr["BirthDate"] = (DateTime)drBaseInfo["BirthDate"];
                        }
                        catch { }                        
                        // Filler rows carry only resident data and the day; the order, schedule
                        // and status columns stay null.
                        dr["ColumnDate"] = tempD;                        
                        dr["Allergy"] = drBaseInfo["Allergy"].ToString();
                        dr["Diagnosis"] = drBaseInfo["Diagnosis"].ToString();
                        dr["UnitName"] = drBaseInfo["UnitName"].ToString();
                        dr["SortOrder"] = drBaseInfo["SortOrder"].ToString();

                        dt.Rows.Add(dr);

                    }
                }
            }
            // AcceptChanges marks every added row as unchanged before the table is handed to the
            // DataSet.
            dt.AcceptChanges();

            dt.AcceptChanges();

            // The TAR table is wrapped in a new DataSet. Docs is copied because a DataTable that
            // already belongs to ds cannot be added to a second DataSet.
            tarData = new DataSet("TAR");
            tarData.Tables.Add(dt);
            tarData.Tables.Add(ds.Tables["Docs"].Copy());
            tarData.AcceptChanges();

        }

        /// <summary>
        /// Turns the Docs rows into Detail rows for the report and swaps them into tarData. It
        /// requires BuildTARData to have run, since tarData and its Docs copy are created there.
        /// </summary>
        private void GetDocumentationInfo()
        {
            DataTable dtDocs = tarData.Tables["Docs"];

            DataTable dt = new DataTable("Detail");
            dt.Columns.Add(new DataColumn("EMROrderID", typeof(int)));
            dt.Columns.Add(new DataColumn("EMRTaskStatusID", typeof(int)));
            dt.Columns.Add(new DataColumn("ResidentNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("DocumentID", typeof(int)));
            dt.Columns.Add(new DataColumn("TaskDate", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("StatusDate", typeof(string)));
            dt.Columns.Add(new DataColumn("OrderDescription", typeof(string)));
            dt.Columns.Add(new DataColumn("Clinician", typeof(string)));
            dt.Columns.Add(new DataColumn("Detail", typeof(string)));
            dt.AcceptChanges();

            foreach (DataRow drDocs in dtDocs.Rows)
            {
                // A non-empty CancelReason turns the document into one "Cancelled" row whose
                // Detail is the reason. The EMRTaskStatusID check keeps at most one such row per
                // task status, even if Docs repeats it.
                if (drDocs["CancelReason"].ToString().Length > 0)
                {
                    DataRow[] drCheck = dt.Select("EMRTaskStatusID = " + (int)drDocs["EMRTaskStatusID"]);
                    if (drCheck.Length == 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["EMROrderID"] = (int)drDocs["EMROrderID"];
                        dr["EMRTaskStatusID"] = (int)drDocs["EMRTaskStatusID"];
                        dr["ResidentNumber"] = drDocs["ResidentNumber"].ToString();
                        dr["DocumentID"] = (int)drDocs["DocumentID"];
                        dr["TaskDate"] = (DateTime)drDocs["TaskDate"];
                        dr["StatusDate"] = "Cancelled";
                        dr["OrderDescription"] = drDocs["OrderDescription"].ToString();
                        dr["Clinician"] = drDocs["Clinician"].ToString();
                        dr["Detail"] = drDocs["CancelReason"].ToString();

                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    // Otherwise Fields holds XML with documentation/set elements. Only sets whose
                    // documentId equals this row's DocumentID are expanded.
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(drDocs["Fields"].ToString());

                    foreach (XmlNode xmlNode in xmlDoc.SelectNodes("documentation/set"))
                    {
                        // documentId must be an integer string; a set without that attribute makes
                        // the Attributes lookup return null and the read throws.
                        int documentID = Convert.ToInt32(xmlNode.Attributes["documentId"].Value);
                        if ((int)drDocs["DocumentID"] == documentID)
                        {
                            foreach (XmlNode xmlNode1 in xmlNode.SelectNodes("requiredField"))
                            {
                                // Each requiredField becomes one row whose Detail is name=value: a
                                // name of "Site" and a value of "Left" give "Site=Left". Unlike
                                // the cancelled branch, these rows are not checked for duplicates.
                                DataRow dr = dt.NewRow();
                                dr["EMROrderID"] = (int)drDocs["EMROrderID"];
                                dr["EMRTaskStatusID"] = (int)drDocs["EMRTaskStatusID"];
                                dr["ResidentNumber"] = drDocs["ResidentNumber"].ToString();
                                dr["DocumentID"] = (int)drDocs["DocumentID"];
                                dr["TaskDate"] = (DateTime)drDocs["TaskDate"];
                                // hh:mmtt is a 12-hour clock, so a ModifyDate at 14:05 prints as
                                // "02:05PM" after the date.
                                dr["StatusDate"] = Convert.ToDateTime(drDocs["ModifyDate"]).ToString("MM/dd/yyyy hh:mmtt");
                                dr["OrderDescription"] = drDocs["OrderDescription"].ToString();
                                dr["Clinician"] = drDocs["Clinician"].ToString();

                                dr["Detail"] = xmlNode1.Attributes["name"].Value.ToString() + "=" + xmlNode1.Attributes["value"].Value.ToString();

                                dt.Rows.Add(dr);
                            }
                        }
                    }
                }
            }

            dt.AcceptChanges();

            // Docs is removed and Detail added, so the report's data source ends up holding only
            // TAR and Detail.
            tarData.Tables.Remove("Docs");
            tarData.Tables.Add(dt);

        }
        #endregion

    }
}
