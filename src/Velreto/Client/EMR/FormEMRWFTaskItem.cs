/*
 * Lets the user pick one task library item for a workflow action and set how many hours until it
 * starts and how many days until it ends, keeping these choices in an XML parameter document. One
 * of the three Initialize methods fetches the action data set from the server and the parameter
 * XML, then calls LoadUI. LoadUI fills the grid with task items that have a "Role:" recipient,
 * builds the category and recipient filter lists, and preselects values from the XML. Grid clicks
 * and selection changes set EMRTaskLibraryID. Save reads the controls, validates them, writes the
 * three values back into the XML, and sends them to the server only when the workflow id is
 * positive.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.EMR
{
    public partial class FormEMRWFTaskItem : Form
    {
        public FormEMRWFTaskItem()
        {
            InitializeComponent();
        }
        //--- Global Variables
        private int _EMRWFActionID;
        /// <summary>
        /// After a successful Save with a positive workflow id, this holds the action id returned
        /// by the server update.
        /// </summary>
        public int EMRWFActionID
        {
            get { return _EMRWFActionID; }
            set { _EMRWFActionID = value; }
        }
        /// <summary>
        /// Row index of the last clicked or selected grid row, used only to read that row's hidden
        /// TaskLibraryID cell.
        /// </summary>
        private int CurrentRow;
        /// <summary>
        /// InitializeXML sets this to -1, so Save then edits ActionParms in memory and skips the
        /// server call.
        /// </summary>
        private int EMRWFWorkflowID;
        private int xEMRWFEventTypeID;
        private int xEMRWFActionTypeID;
        /// <summary>
        /// Parameter XML. LoadUI reads, and BuildOptionXml overwrites, the children of its first
        /// node that are named TaskLibraryID, StartIn and FinishOn.
        /// </summary>
        public XmlDocument ActionParms;
        /// <summary>
        /// Table 0 holds the action row, which has the ActionSchema or Parameters column; table 1
        /// holds the task library rows listed in the grid.
        /// </summary>
        DataSet dsAction;
        DataRow drEvent;
        /// <summary>
        /// Set to true only after a Save that passes IsValid.
        /// </summary>
        public bool ValidatedOption;

        /// <summary>
        /// dt is the unfiltered table of listed task items, keyed by EMRTaskLibraryID; dv is the
        /// filtered view that Apply builds over it.
        /// </summary>
        DataView dv;
        DataTable dt;

        /// <summary>
        /// StartIn and FinishOn are filled by ReadUI; -2 marks a conversion failure, and a FinishOn
        /// of -1 means no end.
        /// </summary>
        int EMRTaskLibraryID;
        int StartIn;
        int FinishOn;

        //Initializer for new record
        public void Initialize(int EMRWFWorkflowID, int xEMRWFEventTypeID, int xEMRWFActionTypeID, DataRow drEvent)
        {
            // Hidden while loading. An action id of 0 marks a new action, whose parameters start
            // from the action type's empty ActionSchema.
            this.Visible = false;
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            this.xEMRWFEventTypeID = xEMRWFEventTypeID;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;
            this._EMRWFActionID = 0;
            this.drEvent = drEvent;
            Velreto.Server.EMR server = new Velreto.Server.EMR();
            // The server calls pass the cached security context's OrgUnitID and a freshly
            // generated key.
            dsAction = server.EMRWFGetActionTypes(xEMRWFActionTypeID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            XmlDocument actionParms = new System.Xml.XmlDocument();
            // A null resolver stops LoadXml from fetching external resources referenced by the
            // XML.
            actionParms.XmlResolver = null;
            // The schema comes from the first row of table 0, so an empty table throws here.
            actionParms.LoadXml(dsAction.Tables[0].Rows[0]["ActionSchema"].ToString());
            ActionParms = actionParms;
            this.Visible = true;
            LoadUI();
        }
        //Initializer for existing record
        public void Initialize(int EMRWFWorkflowID, int EMRWFActionID, int xEMRWFActionTypeID, bool isNew, DataRow drEvent)
        {
            this.Visible = false;
            //---
            _EMRWFActionID = EMRWFActionID;
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;
            this.drEvent = drEvent;
            Velreto.Server.EMR server = new Velreto.Server.EMR();
            dsAction = server.EMRWFGetSingleAction(this._EMRWFActionID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            XmlDocument actionParms = new System.Xml.XmlDocument();
            actionParms.XmlResolver = null;
            // Parameters holds the saved values of an existing action, so LoadUI preselects them.
            actionParms.LoadXml(dsAction.Tables[0].Rows[0]["Parameters"].ToString());
            ActionParms = actionParms;
            this.Visible = true;
            LoadUI();
        }
        //Initializer for xml only
        public void InitializeXML(int xEMRWFActionTypeID, XmlDocument inActionParms, DataRow drEvent)
        {
            this.Visible = false;
            // -1 keeps Save from writing to the server.
            this.EMRWFWorkflowID = -1;
            this.drEvent = drEvent;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;
            // A document whose first node has no children is treated as empty and replaced by the
            // action type's schema. Otherwise the passed object itself is kept, so BuildOptionXml
            // writes into the caller's document.
            if (!inActionParms.FirstChild.HasChildNodes)
            {
                Velreto.Server.EMR server = new Velreto.Server.EMR();
                dsAction = server.EMRWFGetActionTypes(xEMRWFActionTypeID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                XmlDocument actionParms = new System.Xml.XmlDocument();
                actionParms.XmlResolver = null;
                actionParms.LoadXml(dsAction.Tables[0].Rows[0]["ActionSchema"].ToString());
                ActionParms = actionParms;
            }
            else
            {
                this.ActionParms = inActionParms;
                Velreto.Server.EMR server = new Velreto.Server.EMR();
                // The action types are still fetched because LoadUI needs table 1 for the grid.
                dsAction = server.EMRWFGetActionTypes(xEMRWFActionTypeID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }

            this.Visible = true;
            LoadUI();
        }

        private void LoadUI()
        {
            #region Prepare Datatables, and Dropdown
            // The primary key makes Rows.Add throw on a repeated EMRTaskLibraryID. The empty catch
            // below swallows it, so the first row with that id wins.
            dt = new DataTable();
            dt.Columns.Add(new DataColumn("EMRTaskLibraryID", typeof(int)));
            dt.Columns.Add(new DataColumn("TaskName", typeof(string)));
            dt.Columns.Add(new DataColumn("RecurDescription", typeof(string)));
            dt.Columns.Add(new DataColumn("TaskCategoryDescription", typeof(string)));
            dt.Columns.Add(new DataColumn("TaskType", typeof(string)));
            dt.Columns.Add(new DataColumn("Recipients", typeof(string)));
            dt.PrimaryKey = new DataColumn[] { dt.Columns["EMRTaskLibraryID"] };
            // The category and recipient tables are keyed on their text, so each value appears
            // once. " All" keeps its leading space because btnApply_Click compares against that
            // exact text.
            DataTable dtCat = new DataTable();
            dtCat.Columns.Add(new DataColumn("TaskCategoryDescription", typeof(string)));
            dtCat.PrimaryKey = new DataColumn[] { dtCat.Columns["TaskCategoryDescription"] };
            DataTable dtReciptes = new DataTable();
            dtReciptes.Columns.Add(new DataColumn("Name", typeof(string)));
            dtReciptes.PrimaryKey = new DataColumn[] { dtReciptes.Columns["Name"] };
            DataRow dRow = dtCat.NewRow();
            dRow["TaskCategoryDescription"] = " All";
            dtCat.Rows.Add(dRow);
            DataRow reRow = dtReciptes.NewRow();
            reRow["Name"] = " All";
            dtReciptes.Rows.Add(reRow);
            #endregion
            // Only rows whose Recipients text contains "Role:" are listed; every other row is
            // skipped entirely.
            foreach (DataRow r in dsAction.Tables[1].Rows)
            {
                DataRow _r = dt.NewRow();
                dRow = dtCat.NewRow();
                if (r["Recipients"].ToString().Contains("Role:"))
                {
                    dRow = dtCat.NewRow();
                    _r["EMRTaskLibraryID"] = (int)r["EMRTaskLibraryID"];
                    _r["TaskName"] = r["TaskName"].ToString();
                    string val = r["RecurDescription"].ToString();
                    try
                    {

                        // Cuts out the text from "effective" up to the last "at". For example,
                        // "Daily effective now at 9:00" becomes "Daily " + "at 9:00". If
                        // "effective" is missing, Substring(0, -1) throws and the original text is
                        // kept.
                        val = val.Substring(0, val.IndexOf("effective")) + val.Substring(val.LastIndexOf("at"));
                    }
                    catch
                    {
                    }
                    _r["RecurDescription"] = val;
                    _r["TaskCategoryDescription"] = r["TaskCategoryDescription"].ToString();
                    dRow["TaskCategoryDescription"] = r["TaskCategoryDescription"].ToString();
                    _r["TaskType"] = r["TaskType"].ToString();
                    _r["Recipients"] = r["Recipients"].ToString();
                    //--- Add to datatable   
                    try
                    {
                        dt.Rows.Add(_r);
                    }
                    catch { }
                    //--- Add to category combobox
                    try
                    {
                        // A category already in the table throws and is skipped by the empty
                        // catch.
                        dtCat.Rows.Add(dRow);
                        dtCat.AcceptChanges();
                    }
                    catch { }
                    // Recipients is split on ';', and each piece containing "Role:" becomes one
                    // filter entry; repeated roles are rejected by the key.
                    string[] str = r["Recipients"].ToString().Split(new char[] { ';' });
                    for (int i = 0; i < str.Length; i++)
                    {
                        try
                        {
                            if (str[i].Contains("Role:"))
                            {
                                reRow = dtReciptes.NewRow();
                                reRow["Name"] = str[i];

                                dtReciptes.Rows.Add(reRow);
                            }
                        }
                        catch { }
                    }
                }
            }
            // With AutoGenerateColumns off, only the designer's columns show, bound by
            // DataPropertyName to dt's columns.
            DataView dV = new DataView(dt, "", "TaskName ASC", DataViewRowState.CurrentRows);
            dgvTask.AutoGenerateColumns = false;
            dgvTask.DataSource = dV;
            //----
            DataView dVCat = new DataView(dtCat, "", "TaskCategoryDescription ASC", DataViewRowState.CurrentRows);
            cbxTaskCat.ValueMember = "TaskCategoryDescription";
            cbxTaskCat.DisplayMember = "TaskCategoryDescription";
            cbxTaskCat.DataSource = dVCat;
            //----
            DataView dVRecip = new DataView(dtReciptes, "", "Name ASC", DataViewRowState.CurrentRows);
            cbxRecipient.ValueMember = "Name";
            cbxRecipient.DisplayMember = "Name";
            cbxRecipient.DataSource = dVRecip;

            //---
            //Populate from existing record-----Only edit mode
            foreach (XmlNode xmlOption in ActionParms.ChildNodes[0])
            {
                switch (xmlOption.Name)
                {
                    case "TaskLibraryID":
                        try
                        {
                            // Non-numeric text gives 0, which leaves no row selected.
                            EMRTaskLibraryID = Convert.ToInt32(xmlOption.InnerText );
                        }
                        catch { EMRTaskLibraryID = 0; }
                        //--
                        if (EMRTaskLibraryID > 0)
                        {
                            // Indexes the sorted, unfiltered dV, whose order matches the grid
                            // rows, so x is both the view position and the grid row. Selecting the
                            // row raises SelectionChanged, which reads the same id back from the
                            // grid.
                            for (int x = 0; x < dt.Rows.Count; x++)
                            {
                                if ((int)dV[x]["EMRTaskLibraryID"] == EMRTaskLibraryID)
                                   {
                                    dgvTask.Rows[x].Selected = true;
                                    dgvTask.FirstDisplayedScrollingRowIndex = x; //---force to make this visible
                                    break;
                                }
                            }
                        }
                        break;
                    case "StartIn":
                        try
                        {
                            // numStartHours allows 0 to 24. Text that is not a number, or a value
                            // outside that range, throws and falls back to 0.
                            numStartHours.Value = Convert.ToInt32(xmlOption.InnerText);
                        }
                        catch { numStartHours.Value = 0; }
                        break;
                    case "FinishOn":
                        try
                        {
                            // A negative value means no end. A value of 0 is below numDueDays'
                            // minimum of 1, so the setter throws and the catch switches to no end
                            // with 1 days.
                            int val = Convert.ToInt32(xmlOption.InnerText);
                            if (val >= 0)
                            {
                                numDueDays.Value = val;
                                chkNoEnd.Checked = false;
                            }
                            else
                            {
                                chkNoEnd.Checked = true;
                                numDueDays.Enabled = false;
                            }
                        }
                        catch { numDueDays.Value = 1; numDueDays.Enabled = false; chkNoEnd.Checked = true; }
                        break;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cbxTaskCat_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Matches on column Name, not header text; returns -1 when no column matches.
        /// </summary>
        public int GetColumnIndex(string ColumnName)
        {
            int tmpIdx = -1;
            for (int x = 0; x < dgvTask.Columns.Count; x++)
            {
                if (dgvTask.Columns[x].Name == ColumnName)
                {
                    tmpIdx = x;
                    break;
                }
            }
            return tmpIdx;
        }
        private void dgvTask_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
                // A negative row index means a header click, so no task is read.
                if (e.RowIndex < 0) return;
                CurrentRow = e.RowIndex;
                // The chosen task is read when a cell's content is clicked or the selected row
                // changes. Until then, the id loaded from the XML stays in force.
                EMRTaskLibraryID = Convert.ToInt32(dgvTask[GetColumnIndex("TaskLibraryID"), CurrentRow].Value);
        }

        private void dgvTask_SelectionChanged(object sender, EventArgs e)
        {
                if (dgvTask.SelectedRows.Count == 0) return;
                // Reuses the click handler with column 0 and the first selected row's index;
                // MultiSelect is off, so only one row is selected.
                dgvTask_CellContentClick(sender, new DataGridViewCellEventArgs(0, dgvTask.SelectedRows[0].Index));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // ReadUI must run first, because IsValid checks the StartIn and FinishOn fields it
            // fills.
            ReadUI();
            if (IsValid())
            {
                BuildOptionXml();
                //--Update Database
                if (EMRWFWorkflowID > 0)
                {
                    // Only a positive workflow id is saved to the server; the returned id replaces
                    // _EMRWFActionID, which is 0 for a new action.
                    Velreto.Server.EMR server = new Velreto.Server.EMR();
                    _EMRWFActionID = server.EMRWFActionUpdate(EMRWFWorkflowID, _EMRWFActionID, xEMRWFActionTypeID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ActionParms.OuterXml.ToString(), ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
                ValidatedOption = true;
                // When the form is shown with ShowDialog, setting DialogResult closes it; a failed
                // validation leaves the dialog open.
                DialogResult = DialogResult.OK;
            }

        }

        private void ReadUI()
        {
            // -2 marks a failed conversion, so IsValid rejects it.
            try {StartIn = Convert.ToInt32(numStartHours.Value);}
            catch {StartIn = -2;}
            //-------
            if (!chkNoEnd.Checked)
            {
                 // The end value is read only when "No End Specified" is unchecked; when it is
                 // checked, FinishOn becomes -1.
                 try { FinishOn = Convert.ToInt32(numDueDays.Value); }
                catch { FinishOn = -2; }
            }
            else { FinishOn = -1; }
        }
        private bool IsValid()
        {
            string msg = "";
            //--Was a task library item selected
            if (EMRTaskLibraryID <= 0)
            {
                // Messages are collected so that every error is shown in a single box.
                msg = msg + "You must select a \"Task Library Item\"\r\n";
            }
            if (StartIn < 0)
            {
                msg = msg + "You must select a \"Valid Start\" In\r\n";
            }
            // -1 (no end) passes; only the -2 failure marker fails.
            if (FinishOn < -1)
            {
                msg = msg + "You must select a \"End In\" value\r\n";
            }
            if (msg.Length == 0) return true;

            System.Windows.Forms.MessageBox.Show("Please correct the following errors: \r\n" + msg, "Error", System.Windows.Forms.MessageBoxButtons.OK);
            return false;
        }
        //----
        private void BuildOptionXml()
        {
            // Only existing elements are overwritten; a name missing from the XML is not added.
            foreach (XmlNode xmlOption in ActionParms.ChildNodes[0])
            {
                switch (xmlOption.Name)
                {
                    case "TaskLibraryID":
                        xmlOption.InnerText = EMRTaskLibraryID.ToString();
                        break;
                    case "StartIn":
                        xmlOption.InnerText = StartIn.ToString();
                        break;
                    case "FinishOn":
                        xmlOption.InnerText = FinishOn.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Disables the day count while "No End Specified" is checked; ReadUI then stores -1
        /// regardless of the count.
        /// </summary>
        private void chkNoEnd_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNoEnd.Checked)
            {
                numDueDays.Enabled = false;
            }
            else
            {
                numDueDays.Enabled = true;
            }
        }

        private void dgvTask_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for each cell being formatted and colours the whole row by the hidden TaskType:
            // white for Common, a yellow tint for Uncommon, and light blue for anything else.
            int rowIdx = e.RowIndex;
            DataGridViewRow row = dgvTask.Rows[rowIdx];
            switch (row.Cells["TaskType"].Value.ToString())
            {
                case "Common":
                    row.DefaultCellStyle.BackColor = Color.White;
                    break;
                case "Uncommon":
                    row.DefaultCellStyle.BackColor = Color.FromArgb(255,246,165);
                    break;
                default:
                    row.DefaultCellStyle.BackColor = Color.FromArgb(219, 238, 255);
                    break;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Builds DataView filter expressions. Single quotes are doubled, so "Role:Nurse's
            // Aide" becomes 'Role:Nurse''s Aide'. The recipient filter is a LIKE substring match.
            string catFilter = cbxTaskCat.Text;
            string resFilter = cbxRecipient.Text;
            //---Category Filter
            if (cbxTaskCat.Text != " All")
                catFilter = "TaskCategoryDescription = '" + cbxTaskCat.Text.Replace("'", "''") + "'";
            else
                catFilter = "Len(TaskCategoryDescription) > 0";
            //---Recipient Filter
            if (cbxRecipient.Text != " All")
                resFilter = "Recipients like'%" + cbxRecipient.Text.Replace("'", "''") + "%'";
            else
                resFilter = "Len(Recipients) > 0";

            // The two filters are combined with AND. " All" maps to Len(...) > 0, which also hides
            // rows whose text is empty.
            dv = new DataView(dt, catFilter + " AND " + resFilter, "TaskName ASC", DataViewRowState.CurrentRows);
            dgvTask.AutoGenerateColumns = false;
            dgvTask.DataSource = dv;
        }
    }
}
