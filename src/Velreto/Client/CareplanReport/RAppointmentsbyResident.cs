/*
 * Builds a Crystal report of appointments per resident from an XML parameter string. GetReport
 * reads the dates, sort order, facility, status and time zone from the XML and fetches a DataSet
 * from the server. It passes that DataSet through ScheduleHelper.AppointmentStatus and then a
 * server-to-client time zone step. It then sorts the first table by AppointmentDate and binds that
 * copy to the report. The header formula fields are filled with quoted literals, and the processed
 * DataSet is also exposed through dsData.
 */
using System;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.CareplanReport
{
    class RAppointmentsbyResident
    {
        /// <summary>
        /// Holds the DataSet after status and time zone processing but before sorting; it is
        /// assigned only when GetReport gets past those steps.
        /// </summary>
        public DataSet dsData;
        public ReportClass GetReport(int ReportType, int ReportID, String Params)
        {

            //Get Parameters
            XmlDocument xmlDoc = new XmlDocument();
            // Every parameter read below is required: SelectSingleNode returns null for a missing
            // node, and the following .Value access then throws.
            xmlDoc.LoadXml(Params);
            // SpecifyKind(Unspecified) drops any Local or Utc kind that DateTime.Parse infers from
            // an offset in the text, so the dates stay plain wall-clock values.
            DateTime dtBegin = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
            DateTime dtEnd   = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
            Int32 sortOrder = Int32.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            Int32 FacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            string status = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Appointment Status']/@value").Value.ToString();
            
            //Get Data from Server
            Velreto.Server.CareplanReport server = new Velreto.Server.CareplanReport();
            // The raw Params string is passed along with the values parsed from it; the key comes
            // from the SecurityContext held in the client cache.
            DataSet ds = server.GetAppointmentsbyResident(Params,dtBegin, dtEnd, FacilityID, sortOrder, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            // Calculate Status
            Velreto.Client.EMROrders.ScheduleHelper scheduleHelper = new Velreto.Client.EMROrders.ScheduleHelper();
            // AppointmentStatus runs before the time zone step, so it compares the begin and end
            // dates with the server-time values; its result replaces ds.
            ds = scheduleHelper.AppointmentStatus(ds, dtBegin, dtEnd, status);

            // process timezone
            string clientTimeZone = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // Converts values from "server" time to the client zone named in the Report element's
            // TimeZone attribute.
            Common.CommonFunctions.TZProcessDataSet(ds, "server", clientTimeZone);
            
            dsData = ds;

            //Sort by appointment date
            DataView dvAppointments = new DataView(ds.Tables[0], "", "AppointmentDate ASC", DataViewRowState.CurrentRows);

            // ToTable copies the rows in view order, so the report receives them ascending by
            // AppointmentDate; the empty filter keeps every current row, and only Tables[0]
            // reaches the report.
            DataTable dtAppointments = dvAppointments.ToTable();

            RptAppointmentsbyResident myrpt = new RptAppointmentsbyResident();
            myrpt.SetDataSource(dtAppointments);
            
            // Load Report Headers
            FieldDefinition header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldFacility"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            
            // Formula text must be a quoted string literal, so embedded single quotes are doubled:
            // a name O'Neil becomes 'O''Neil'.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldUsername"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            // The date headers are formatted month first, so 3 February 2024 is shown as
            // '02/03/2024'.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldBeginDate"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + dtBegin.ToString("MM/dd/yyyy") + "'";

            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldEndDate"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + dtEnd.ToString("MM/dd/yyyy") + "'";

            // The header shows the textvalue label of the sort order, while the server call used
            // the numeric value attribute.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldSortOrder"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";


            // The status text is shown exactly as it was passed to AppointmentStatus.
            header = (FieldDefinition)(myrpt.ReportDefinition.ReportObjects["fldStatus"] as FieldObject).DataSource;
            (header as FormulaFieldDefinition).Text = "'" + status.ToString() + "'";
            
            return myrpt;

        }
    }
}
