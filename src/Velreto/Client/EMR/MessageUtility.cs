/*
 * Builds Crystal Reports task and message list reports, filling each row with message text fetched
 * from the server. Both report methods follow the same path. They read the organization and user
 * name from the cached SecurityContext and wrap the message IDs in a small XML list. They then
 * fetch the texts in one server call, copy each text into its row by matching EMRWFMessageID, and
 * count the rows. Finally they set the report's formula fields through FormulaText. The event args
 * class only carries a TaskManagerFilter to handlers of a filter change.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Text;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

//Client
using Velreto.Client;
//Server
using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Holds the filter passed at construction; it is read-only, so handlers cannot swap the
    /// filter.
    /// </summary>
    public class TaskManagerFilterChangedEventArgs : EventArgs
    {
        private TaskManagerFilter _filter;
        public TaskManagerFilter Filter
        {
            get { return _filter; }
        }
        public TaskManagerFilterChangedEventArgs(TaskManagerFilter filter)
        {
            _filter = filter;
        }
    }

    /// <summary>
    /// Every working member is static, so this constructor is never needed to make a report.
    /// </summary>
    public class MessageUtility
    {
        public MessageUtility() { }

        /// <summary>
        /// Creates a task manager list (cue) report based on the predefined dataset.
        /// </summary>
        public static rptTaskManagerList GetTaskManagerListReport(int facilityID, TaskManagerFilter filter, 
            List<int> ids, dsTaskManagerList data)
        {
            //Get organization and username
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // The cast above throws if the cached object is not a SecurityContext, and a null
            // cache entry fails here with NullReferenceException.
            string organization = sc.OrgUnitName;
            string userName = sc.UserName;

            string copyData = "©" + System.DateTime.Today.Year.ToString() + " Northwind Software";

            //Get the filter summomary portions
            string recipients = filter.GetRecipientListString();
            // The filter's string methods give the summary text shown in the report header;
            // FormulaText quotes each one below.
            string completedBy = filter.GetCompletedUsersString();
            string messageTypes = filter.GetMessageTypeListString();
            string taskStatus = filter.GetTaskStatusString();
            string residentStatus = filter.GetResidentStatusString();
            string creationDates = filter.GetCreationDateString();
            string completionDates = filter.GetCompletionDateString();

            StringBuilder sb = new StringBuilder();
            // An empty ids list still yields a valid but empty "<Messages></Messages>" request.
            // For ids 5 and 9 the text is
            // "<Messages><MessageID>5</MessageID><MessageID>9</MessageID></Messages>".
            sb.Append("<Messages>");
            foreach (int mid in ids)
            {
                sb.AppendFormat("<MessageID>{0}</MessageID>", mid);
            }
            sb.Append("</Messages>");

            //bring in all messages   
            DataSet ds = new Velreto.Server.EMR().MessageTextSelectById(facilityID, sb.ToString(),
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //create our lookup views
            DataView viewResultList = new DataView(data.Messages, "", "EMRWFMessageID", DataViewRowState.CurrentRows);
            // Both views are sorted on EMRWFMessageID because DataView.Find searches on the sort
            // key. Without the sort, Find would throw.
            DataView viewMessageList = new DataView(ds.Tables[0], "", "EMRWFMessageID", DataViewRowState.CurrentRows);

            //get the Messages
            for (int i = 0; i < viewMessageList.Count; i++)
            {
                // A DBNull text becomes an empty string through ToString.
                string vim = viewMessageList[i]["Message"].ToString();
                // Each text is matched to its row by EMRWFMessageID; a text whose ID is not in
                // the list is skipped.
                int row = viewResultList.Find(viewMessageList[i]["EMRWFMessageID"]);
                // Find returns -1 when no row has the ID. If two rows share an ID, only the one
                // Find returns gets the text.
                if (row >= 0)
                    viewResultList[row].Row.SetField("Message", vim);
            }
            
            //get our counts
            DataRow[] mResults = data.Messages.Select("MessageType=0");
            // Rows with MessageType 0 count as messages and all other rows as tasks. For example,
            // 10 rows with 3 of type 0 give mCount 3 and taskCount 7.
            int mCount = mResults.Length;
            int taskCount = data.Messages.Count - mResults.Length;

            //fire up the report and populate it
            rptTaskManagerList report = new rptTaskManagerList();
            // The data source is set before the formula texts, and the counts above are taken from
            // the same table the report binds to.
            report.SetDataSource(data);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text =
                FormulaText(organization);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text =
                "'Task List'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text =
                FormulaText(userName);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldCopy"]).DataSource).Text =
                FormulaText(copyData);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldRecipients"]).DataSource).Text =
                FormulaText(recipients);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldMessageTypes"]).DataSource).Text =
                FormulaText(messageTypes);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldTaskStatus"]).DataSource).Text =
                FormulaText(taskStatus);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldResidentStatus"]).DataSource).Text =
                FormulaText(residentStatus);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldCreationDates"]).DataSource).Text =
                FormulaText(creationDates);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldCompletionDates"]).DataSource).Text =
                FormulaText(completionDates);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldCompletedBy"]).DataSource).Text =
                FormulaText(completedBy);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldTaskCount"]).DataSource).Text =
                "'" + taskCount.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldmCount"]).DataSource).Text =
                "'" + mCount.ToString() + "'";
            
            // The caller gets the report object with its data already bound and every header
            // formula set.
            return report;
        }
        /// <summary>
        /// Copies the view's rows into a new dsMessageList, then fills in message texts and sets
        /// the headers the same way as the task report. Only the rows visible through the DataView
        /// are copied, in its current sort order.
        /// </summary>
        public static rptMessageList GetMessageListReport(int facilityID, String roleList, String orgList, DataView data)
        {
            //Get organization and username
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            string organization = sc.OrgUnitName;
            string userName = sc.UserName;

            string copyData = "©" + System.DateTime.Today.Year.ToString() + " Northwind Software";

            //Get the list of messageid
            List<int> ids = new List<int>();

            //copy the data out to message list view
            dsMessageList data2 = new dsMessageList();

            foreach (DataRowView drv in data)
            {
                System.Data.DataRow x1 = drv.Row;
                // The new array is one slot longer than the source row, so a source row with N
                // values fills N+1 columns in the target table.
                object[] o = new object[x1.ItemArray.Length + 1];
                x1.ItemArray.CopyTo(o, 0);
                // The extra trailing slot starts as an empty string rather than DBNull.
                o[x1.ItemArray.Length] = "";
                data2.MessageList.Rows.Add(o);

                // The unboxing cast throws if EMRWFMessageID is DBNull or not an int.
                ids.Add((int)x1["EMRWFMessageID"]);
            }

            //build our message list
            StringBuilder sb = new StringBuilder();
            sb.Append("<Messages>");
            foreach (int mid in ids)
            {
                sb.AppendFormat("<MessageID>{0}</MessageID>", mid);
            }
            sb.Append("</Messages>");

            //bring in all messages
            DataSet ds = new Velreto.Server.EMR().MessageTextSelectById(facilityID, sb.ToString(),
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //create our lookup views
            DataView viewResultList = new DataView(data2.MessageList, "", "EMRWFMessageID", DataViewRowState.CurrentRows);
            // The sort on EMRWFMessageID is what lets the Find call below look up rows by ID.
            DataView viewMessageList = new DataView(ds.Tables[0], "", "EMRWFMessageID", DataViewRowState.CurrentRows);

            //get the Messages
            for (int i = 0; i < viewMessageList.Count; i++)
            {
                // A DBNull text becomes an empty string here.
                string vim = viewMessageList[i]["Message"].ToString();
                // Pairs rows by EMRWFMessageID key lookup; a text whose ID is not in the list is
                // skipped.
                int row = viewResultList.Find(viewMessageList[i]["EMRWFMessageID"]);
                // A row is changed only when its ID was found; rows with no returned text keep the
                // empty string set during the copy.
                if (row >= 0)
                    viewResultList[row].Row.SetField("Message", vim);
            }
            
            // Uses the same rule as the task report: type 0 counts as a message and every other
            // type as a task.
            DataRow[] mResults = data2.MessageList.Select("MessageType=0");
            int mCount = mResults.Length;
            int taskCount = data2.MessageList.Count - mResults.Length;

            //now do the thing.
            rptMessageList report = new rptMessageList();
            // The report binds to the copied dataset, not the caller's view, so the texts filled
            // in above appear only in the report.
            report.SetDataSource(data2);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text =
                FormulaText(organization);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text =
                "'Task List'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text =
                FormulaText(userName);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldCopy"]).DataSource).Text =
                FormulaText(copyData);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldRoles"]).DataSource).Text =
                "''";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldOrgUnits"]).DataSource).Text =
                FormulaText(orgList);
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldTaskCount"]).DataSource).Text =
                "'" + taskCount.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldmCount"]).DataSource).Text =
                "'" + mCount.ToString() + "'";

            return report;
        }

        //wraps a value as a quoted report formula string literal
        private static string FormulaText(string value)
        {
            // Turns a value into a report formula string literal: it doubles each embedded quote
            // and treats null as empty. For example, O'Neil becomes 'O''Neil', and null becomes
            // ''.
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }
    }
}
