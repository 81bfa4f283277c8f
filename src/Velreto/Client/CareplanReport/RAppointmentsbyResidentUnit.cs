/*
 * Builds a Crystal report of appointments for the residents of one organisational unit from an XML
 * parameter string. GetReport reads the unit, dates, sort order, facility, status and time zone
 * from the XML. It fetches a DataSet from the server, recalculates appointment status, and
 * converts times from server time to the client zone. Unlike the per-resident report, it binds the
 * whole DataSet without re-sorting it, so row order is whatever the server and status steps leave.
 * The processed DataSet is kept in dsData, and the header formula fields, including a unit name,
 * are filled with quoted literals.
 */
using System;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.CareplanReport
{
    class RAppointmentsbyResidentUnit
    {
        /// <summary>
        /// Set to the processed DataSet just before the report is bound, so it holds the same data
        /// the report shows.
        /// </summary>
        public DataSet dsData;
        public ReportClass GetReport(int ReportType, int ReportID, String Params)
        {

            //Get Parameters
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Params);
            // The unit is read from the OrgUnitID attribute of the Unit Selection parameter rather
            // than from its value attribute; a missing node throws on .Value.
            Int32 unitID = Int32.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            
            // The parsed dates are marked Unspecified so that an offset in the text cannot leave
            // them tagged as Local or Utc.
            DateTime dtBegin = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
            DateTime dtEnd   = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
            Int32 sortOrder = Int32.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            Int32 FacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            string status = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Appointment Status']/@value").Value.ToString();

            //Get Data from Server
            Velreto.Server.CareplanReport server = new Velreto.Server.CareplanReport();
            // Unlike the per-resident call, the raw Params string is not passed here; the unit ID
            // and parsed values carry the selection.
            DataSet ds = server.GetAppointmentsbyResidentUnit(unitID, dtBegin, dtEnd, FacilityID, sortOrder, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Calculate Status
            Velreto.Client.EMROrders.ScheduleHelper scheduleHelper = new Velreto.Client.EMROrders.ScheduleHelper();
            // Status is computed on server-time values because the time zone conversion comes
            // after it.
            ds = scheduleHelper.AppointmentStatus(ds, dtBegin, dtEnd, status);

            // process timezone
            string clientTimeZone = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // Converts from "server" time to the zone given by the Report element's TimeZone
            // attribute.
            Common.CommonFunctions.TZProcessDataSet(ds, "server", clientTimeZone);
            
            dsData = ds;

            RptAppointmentsbyResidentUnit myrpt = new RptAppointmentsbyResidentUnit();
            // The whole DataSet is bound rather than a sorted table, so rows keep the order the
            // server and status steps produced.
            myrpt.SetDataSource(ds);

            // Load Report Headers
            FieldDefinition header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldFacility"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            // The user name comes from the cached SecurityContext, and its single quotes are
            // doubled so the Crystal string literal stays closed.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldUsername"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // The unit header uses the OrgUnitName attribute of the same Unit Selection node that
            // supplied unitID; quotes are doubled as for the facility name.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldUnit"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            
            // The dates are written month first, so 15 July 2024 becomes '07/15/2024'.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldBeginDate"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + dtBegin.ToString("MM/dd/yyyy") + "'";

            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldEndDate"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + dtEnd.ToString("MM/dd/yyyy") + "'";

            // Shows the human-readable textvalue of the sort order, not the number sent to the
            // server.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldSortOrder"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldStatus"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + status.ToString() + "'";
            
            return myrpt;

        }
    }
}
