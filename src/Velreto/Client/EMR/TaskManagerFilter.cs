/*
 * Holds the task manager's filter settings and turns them into the summary lines of the printed
 * list. List settings are copied on the way in and the way out, so callers cannot change them
 * behind the filter's back. Copy makes a deep enough clone that the copy can be edited and thrown
 * away. Recipient and completed-user tables are handed back by reference, however, so changes to
 * them reach this filter. Each summary falls back to "All" when its part of the filter is off or
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// What the task manager lists: message types (0 message, 1 task), status (1 active, -1
    /// completed, 0 both), resident statuses, create/discharge/completion date ranges, the
    /// recipients and the users who completed tasks (tables of ID, Name). The summary strings head
    /// the printed task list.
    /// </summary>
    public class TaskManagerFilter
    {
        /// <summary>
        /// Both messages (0) and tasks (1) are listed by default.
        /// </summary>
        private List<int> messageTypes = new List<int>(new int[] { 0, 1 });
        // every resident status the filter dialog offers (its boxes' tags: in-house, referral, preadmit, LOA, hospital, discharged)
        private List<int> residentStatus = new List<int>(new int[] { 1, 10, 11, 80, 90, 100 });
        /// <summary>
        /// Starts at active only; it is changed only through SetMessageStatus.
        /// </summary>
        private int status = 1;
        /// <summary>
        /// Both tables start empty with string ID and Name columns; the setters bring back an empty
        /// table of this shape when given null.
        /// </summary>
        private DataTable recipients = NewUserTable();
        private DataTable completedUsers = NewUserTable();

        public bool UseCreateDate;
        public DateTime? CreateBeginDate;
        public DateTime? CreateEndDate;
        public DateTime? DischargeBeginDate;
        // Discharged is ticked from the start, and the filter dialog wants a discharge date with it: discharged up to today
        public DateTime? DischargeEndDate = DateTime.Today;
        public DateTime? CompletionBeginDate;
        public DateTime? CompletionEndDate;
        public bool SelectAllRecipients = true;
        public bool ShowUserAssignedTasks;
        public bool UseCompletionTracking;
        public bool OverdueOnly;

        private static DataTable NewUserTable()
        {
            DataTable dt = new DataTable("Recipients");
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            return dt;
        }

        public int Status
        {
            get { return status; }
        }

        public TaskManagerFilter Copy()
        {
            // MemberwiseClone already copies the flags and nullable dates by value; the lists and
            // tables are replaced so the copy does not share them with this filter.
            TaskManagerFilter f = (TaskManagerFilter)this.MemberwiseClone();
            f.messageTypes = new List<int>(messageTypes);
            f.residentStatus = new List<int>(residentStatus);
            f.recipients = recipients.Copy();
            f.completedUsers = completedUsers.Copy();
            return f;
        }

        public List<int> GetMessageTypes() { return new List<int>(messageTypes); }
        public void SetMessageTypes(List<int> Types) { messageTypes = new List<int>(Types); }
        public void SetMessageStatus(int Status) { status = Status; }
        public List<int> GetResidentStatusList() { return new List<int>(residentStatus); }
        public void SetResidentStatus(List<int> Statuses) { residentStatus = new List<int>(Statuses); }
        /// <summary>
        /// Returns the live table, not a copy, unlike the list getters.
        /// </summary>
        public DataTable GetRecipientData() { return recipients; }
        public void SetRecipientData(DataTable Recipients) { recipients = Recipients == null ? NewUserTable() : Recipients; }
        public void ClearRecipientData() { recipients.Clear(); }
        public DataTable GetCompletedUsersList() { return completedUsers; }
        public void SetCompletedUsersList(DataTable Users) { completedUsers = Users == null ? NewUserTable() : Users; }
        public void ClearCompletedUsersList() { completedUsers.Clear(); }

        private static string Names(DataTable dt, string All)
        {
            List<string> names = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                names.Add(dr["Name"].ToString());
            }
            // The names are joined in row order, for example "Ann, Bob"; an empty table gives the
            // fallback text.
            return names.Count == 0 ? All : string.Join(", ", names.ToArray());
        }

        private static string Range(DateTime? Begin, DateTime? End)
        {
            if (Begin == null && End == null)
            {
                return "All";
            }
            // A missing end leaves that side blank, as in "MM/dd/yyyy - ". The "/" in the format
            // is replaced by the current culture's date separator.
            return (Begin == null ? "" : Begin.Value.ToString("MM/dd/yyyy")) + " - " + (End == null ? "" : End.Value.ToString("MM/dd/yyyy"));
        }

        public string GetRecipientListString()
        {
            // SelectAllRecipients wins over the table, and an empty table also reads "All".
            return SelectAllRecipients ? "All" : Names(recipients, "All");
        }

        public string GetCompletedUsersString()
        {
            // The names are shown only when completion tracking is on.
            return UseCompletionTracking ? Names(completedUsers, "All") : "All";
        }

        public string GetMessageTypeListString()
        {
            List<string> s = new List<string>();
            if (messageTypes.Contains(0)) s.Add("Messages");
            if (messageTypes.Contains(1)) s.Add("Tasks");
            // An empty type list gives an empty string, not "All".
            return string.Join(", ", s.ToArray());
        }

        public string GetTaskStatusString()
        {
            // Example: status -1 with OverdueOnly set gives "Completed (overdue only)"; status 0
            // gives "Active, Completed".
            string s = status > 0 ? "Active" : (status < 0 ? "Completed" : "Active, Completed");
            return OverdueOnly ? s + " (overdue only)" : s;
        }

        public string GetResidentStatusString()
        {
            List<string> s = new List<string>();
            foreach (int i in residentStatus)
            {
                s.Add(i.ToString());
            }
            // The numeric codes are listed as they are, so the defaults read "1, 10, 11, 80, 90,
            // 100".
            return s.Count == 0 ? "All" : string.Join(", ", s.ToArray());
        }

        public string GetCreationDateString()
        {
            // With UseCreateDate off, any dates stored are ignored.
            return UseCreateDate ? Range(CreateBeginDate, CreateEndDate) : "All";
        }

        public string GetCompletionDateString()
        {
            // Unlike the creation range, this has no on/off flag: the dates alone decide, and with
            // none set it reads "All".
            return Range(CompletionBeginDate, CompletionEndDate);
        }
    }
}
