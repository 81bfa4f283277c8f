/*
 * Lets the user pick a task set for a workflow event action, set a start offset in hours and an
 * end in days (or no end), and stores those choices in the action's XML parameters. Each of the
 * three Initialize methods loads dsAction from the server and fills ActionParms, then calls
 * LoadUI. LoadUI builds in-memory tables from dsAction's second table, binds the task-set grid,
 * and restores the saved values from the children of the XML root. Choosing a set, by click or by
 * selection change, sets EMRTaskSetID and refilters the task grid to that set. On Save, ReadUI,
 * IsValid and BuildOptionXml run in that order, and the XML is sent to the server only when the
 * workflow id is positive.
 */
#region

using System;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using Velreto.Server;

#endregion

namespace Velreto.Client.EMR
{
    public class FormEMRWFTaskSet : Form
    {
        /// <summary>
        /// Index of the row last clicked or selected in dgvTaskSet. It starts at 0, which LoadUI
        /// falls back on when the XML names no task set.
        /// </summary>
        int CurrentRow;
        /// <summary>
        /// A positive value makes btnSave_Click send the XML to the server. InitializeXML sets -1
        /// so the form edits the XML only.
        /// </summary>
        int EMRWFWorkflowID;
        int xEMRWFEventTypeID;
        int xEMRWFActionTypeID;
        /// <summary>
        /// Stays 0 for a new action until a save replaces it with the id returned by
        /// EMRWFActionUpdate.
        /// </summary>
        int _EMRWFActionID;

        /// <summary>
        /// LoadUI reads the TaskSetID, StartIn and FinishOn children of its root element, and
        /// BuildOptionXml rewrites them. The field is public, so the edited XML can still be read
        /// after the form closes.
        /// </summary>
        public XmlDocument ActionParms;
        /// <summary>
        /// Table 0 holds the schema or the saved parameters in its first row. Table 1 holds the
        /// task rows that LoadUI lists.
        /// </summary>
        DataSet dsAction;
        DataRow drEvent;
        /// <summary>
        /// Set to true only by a save that passed IsValid, and never reset to false.
        /// </summary>
        public bool ValidatedOption = false;

        /// <summary>
        /// One row per source task whose recipients include a role. dgvTask shows it through a view
        /// filtered to the current set.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// One row per distinct task set among the listed tasks. Its sorted view is bound to
        /// dgvTaskSet.
        /// </summary>
        DataTable dtTaskSet;
        /// <summary>
        /// 0 means no set has been chosen yet. It is set from the XML, from the first grid row, or
        /// by a click or selection change.
        /// </summary>
        int EMRTaskSetID = 0;
        /// <summary>
        /// Filled by ReadUI from numStartHours. It is -2 when the value could not be read.
        /// </summary>
        int StartIn;
        /// <summary>
        /// Filled by ReadUI: days to the end, -1 for no end, or -2 when the value could not be
        /// read.
        /// </summary>
        int FinishOn;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown numStartHours;
        private System.Windows.Forms.NumericUpDown numDueDays;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.CheckBox chkNoEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvTaskSet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridView dgvTask;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Recurrence;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn Recipients;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskType;

        public FormEMRWFTaskSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads back the action id, which after a server save is the id that EMRWFActionUpdate
        /// returned.
        /// </summary>
        public int EMRWFActionID
        {
            set
            {
                _EMRWFActionID = value;
            }
            get
            {
                return _EMRWFActionID;
            }
        }



        #region Constructor

        /// <summary>
        /// Sets up a new action. ActionParms starts from the action type's schema, and the action
        /// id is 0 until the first save.
        /// </summary>
        public void Initialize(int EMRWFWorkflowID
                                , int xEMRWFEventTypeID
                                , int xEMRWFActionTypeID
                                , DataRow drEvent)
        {

            // The form stays hidden while the server data loads and the grids are filled.
            this.Visible = false;
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            this.xEMRWFEventTypeID = xEMRWFEventTypeID;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;
            _EMRWFActionID = 0;

            this.drEvent = drEvent;

            // Every server call takes the OrgUnitID and a key from the SecurityContext held in the
            // client cache.
            Server.EMR sv = new Server.EMR();
            dsAction = sv.EMRWFGetActionTypes(xEMRWFActionTypeID
                        , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID
                        , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            ActionParms = new XmlDocument();
            // The first table is expected to hold at least one row, with the schema in it. LoadUI
            // reads the tasks from the second table.
            ActionParms.LoadXml(dsAction.Tables[0].Rows[0]["ActionSchema"].ToString());

            this.Visible = true;
            LoadUI();

        }

        /// <summary>
        /// Sets up an existing action. ActionParms is loaded from its saved Parameters.
        /// </summary>
        public void Initialize(int EMRWFWorkflowID
            , int EMRWFActionID
            , int xEMRWFActionTypeID
            , bool isNew
            , DataRow drEvent)
        {

            this.Visible = false;
            _EMRWFActionID = EMRWFActionID;
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;
            this.drEvent = drEvent;

            Server.EMR sv = new Server.EMR();
            // LoadUI also reads Tables[1] of this result, so the single-action query must return
            // the task rows as well as the Parameters row.
            dsAction = sv.EMRWFGetSingleAction(_EMRWFActionID
                        , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID
                        , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            ActionParms = new XmlDocument();
            ActionParms.LoadXml(dsAction.Tables[0].Rows[0]["Parameters"].ToString());

            this.Visible = true;
            LoadUI();

        }

        /// <summary>
        /// Works on parameters held by the caller, not on a stored action. If the root element has
        /// child nodes it is edited as given. Otherwise the action type's schema is used as a
        /// blank.
        /// </summary>
        public void InitializeXML(int xEMRWFActionTypeID
                                , System.Xml.XmlDocument inActionParms
                                , DataRow drEvent)
        {
            this.Visible = false;

            // -1 stops btnSave_Click from writing to the server.
            EMRWFWorkflowID = -1;
            this.drEvent = drEvent;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;

            // Assigning inActionParms keeps a reference to the caller's document, so a later
            // BuildOptionXml edits that same object in place.
            if (inActionParms.FirstChild.HasChildNodes) //see if it is new and/or brand new
            {
                this.ActionParms = inActionParms;

                Server.EMR sv = new Server.EMR();
                // Only Tables[1] of this result is used in this branch, for the task list.
                dsAction = sv.EMRWFGetActionTypes(xEMRWFActionTypeID
                            , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID
                            , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            }
            else //no action object....brand new
            {

                Server.EMR sv = new Server.EMR();
                dsAction = sv.EMRWFGetActionTypes(xEMRWFActionTypeID
                            , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID
                            , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // A fresh document is built from the schema here, so in this branch the caller's
                // inActionParms is never changed.
                XmlDocument tDoc = new XmlDocument();
                tDoc.LoadXml(dsAction.Tables[0].Rows[0]["ActionSchema"].ToString());

                this.ActionParms = tDoc;

            }


            this.Visible = true;
            LoadUI();
    }

        #endregion


        /// <summary>
        /// Builds the task and task-set tables from dsAction, selects the saved task set, and then
        /// loads the saved start and finish values.
        /// </summary>
        private void LoadUI()
        {

            // Both tables are rebuilt on each call, so nothing from an earlier load is carried
            // over.
            dt = new DataTable();
            dt.Columns.Add(new DataColumn("EMRTaskSetID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("EMRTaskLibraryID", typeof(Int32)));
            dt.Columns.Add(new DataColumn("TaskName", typeof(String)));
            dt.Columns.Add(new DataColumn("RecurDescription", typeof(String)));
            dt.Columns.Add(new DataColumn("TaskCategoryDescription", typeof(String)));
            dt.Columns.Add(new DataColumn("TaskType", typeof(String)));
            dt.Columns.Add(new DataColumn("Recipients", typeof(String)));


            dtTaskSet = new DataTable();
            dtTaskSet.Columns.Add(new DataColumn("EMRTaskSetID", typeof(Int32)));
            dtTaskSet.Columns.Add(new DataColumn("EMRTaskSetDescription", typeof(String)));
            dtTaskSet.PrimaryKey = new DataColumn[1] { dtTaskSet.Columns["EMRTaskSetID"] };



            foreach (DataRow dr in dsAction.Tables[1].Rows)
            {
                // Only tasks whose recipients include a role are listed, and only their task sets
                // are offered.
                if (dr["Recipients"].ToString().Contains("Role:"))
                {
                    DataRow ndr = dt.NewRow();
                    // The casts need the source columns to hold Int32 values. A DBNull there
                    // throws and stops the load.
                    ndr["EMRTaskSetID"] = (int)dr["xEMRTaskSetID"];
                    ndr["EMRTaskLibraryID"] = (int)dr["EMRTaskLibraryID"];
                    ndr["TaskName"] = dr["TaskName"].ToString();

                    string recurDesc = dr["RecurDescription"].ToString();
                    try
                    {
                        // Drops the text from "effective" up to the last "at", so "Daily effective
                        // now at 08:00" becomes "Daily at 08:00". If either word is absent,
                        // IndexOf or LastIndexOf returns -1, Substring throws, and the catch keeps
                        // the full text.
                        recurDesc = recurDesc.Substring(0, recurDesc.IndexOf("effective")) + recurDesc.Substring(recurDesc.LastIndexOf("at"));
                    }
                    catch
                    { }

                    ndr["RecurDescription"] = recurDesc;
                    ndr["TaskCategoryDescription"] = dr["TaskCategoryDescription"].ToString();
                    ndr["TaskType"] = dr["TaskType"].ToString();
                    ndr["Recipients"] = dr["Recipients"].ToString();
                    dt.Rows.Add(ndr);


                    DataRow tdr = dtTaskSet.NewRow();
                    tdr["EMRTaskSetID"] = (int)dr["xEMRTaskSetID"];
                    tdr["EMRTaskSetDescription"] = dr["TaskSetDescription"].ToString();
                    // dtTaskSet has EMRTaskSetID as its primary key, so adding a second row for
                    // the same set would throw. Many task rows share one set, so each set is added
                    // only once.
                    if (dtTaskSet.Select("EMRTaskSetID = " + (int)dr["xEMRTaskSetID"]).Length == 0)
                    {
                        dtTaskSet.Rows.Add(tdr);
                    }


                }
            }

            // The empty filter keeps every set. The sort puts them in alphabetical order of
            // description in the grid.
            DataView dvTS = new DataView(dtTaskSet, "", "EMRTaskSetDescription ASC", DataViewRowState.CurrentRows);
            dgvTaskSet.DataSource = dvTS;


            //Load the existing values
            foreach (XmlNode node in ActionParms.ChildNodes[0])
            {
                // Node names other than these three are skipped. Each case acts when its node is
                // reached in document order.
                switch (node.Name)
                {
                    case "TaskSetID":
                        try
                        {
                            EMRTaskSetID = Convert.ToInt32(node.InnerText);

                        }
                        catch
                        { EMRTaskSetID = 0; }

                        if (EMRTaskSetID > 0)
                        {
                            // The grid is bound to dvTS, sorted by description, so index i in the
                            // view is the same row index in dgvTaskSet.
                            for (int i = 0; i < dvTS.Count; i++)
                            {

                                if ((int)dvTS[i]["EMRTaskSetID"] == EMRTaskSetID)
                                {
                                    // Selecting a row raises SelectionChanged, which goes through
                                    // dgvTaskSet_CellContentClick and sets CurrentRow and
                                    // EMRTaskSetID for the matched set.
                                    dgvTaskSet.Rows[i].Selected = true;
                                    dgvTaskSet.FirstDisplayedScrollingRowIndex = i;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            dgvTask.ClearSelection();
                        }

                        break;

                    case "StartIn":
                        try
                        {
                            // numStartHours accepts 0 to 24. A stored value outside that range or
                            // not a number throws, and the catch shows 0.
                            numStartHours.Value = Convert.ToInt32(node.InnerText);
                        }
                        catch
                        {
                            numStartHours.Value = 0;
                        }
                        break;

                    case "FinishOn":
                        try
                        {
                            // A negative FinishOn means no end date. A value of 0 or more is a
                            // number of days, and numDueDays rejects anything below its minimum of
                            // 1, which sends 0 to the catch.
                            int fin = Convert.ToInt32(node.InnerText);
                            if (fin >= 0)
                            {
                                numDueDays.Value = fin;
                                chkNoEnd.Checked = false;
                            }
                            else
                            {
                                chkNoEnd.Checked = true;
                                // Setting Checked raises CheckedChanged only when the value
                                // changes, so the field is disabled here as well in case the box
                                // was already checked.
                                numDueDays.Enabled = false;
                            }
                        }
                        catch
                        {
                            // 1 is the minimum of numDueDays. Unreadable input is shown as no end.
                            numDueDays.Value = 1;
                            numDueDays.Enabled = false;
                            chkNoEnd.Checked = true;
                        }
                        break;
                }
            }

            // With no saved task set, the set in CurrentRow is used. That is row 0 on first load,
            // the first set by description. This needs at least one row and a grid column named
            // "EMRTaskSetID".
            if (EMRTaskSetID == 0)
            {
                EMRTaskSetID = Convert.ToInt32(dgvTaskSet[GetColumnIndex("EMRTaskSetID"), CurrentRow].Value);
            }


            // EMRTaskSetID is an int, so the filter string needs no quoting.
            DataView dv = new DataView(dt, "EMRTaskSetID = " + EMRTaskSetID, "", DataViewRowState.CurrentRows);
            // With automatic columns off, dgvTask shows only its designer columns, matched to dt
            // by their DataPropertyName.
            dgvTask.AutoGenerateColumns = false;
            dgvTask.DataSource = dv;
            dgvTask.ClearSelection();


        }

        /// <summary>
        /// Cancel leaves ActionParms and ValidatedOption exactly as they were.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }



        /// <summary>
        /// Returns -1 when no column of dgvTaskSet has that name.
        /// </summary>
        public int GetColumnIndex(string ColumnName)
        {
            int ColumnIndex = -1;
            // A linear search by column Name. The first match wins.
            for (int i = 0; i < dgvTaskSet.Columns.Count; i++)
            {
                if (dgvTaskSet.Columns[i].Name == ColumnName)
                {
                    ColumnIndex = i;
                    break;
                }
            }
            return ColumnIndex;
        }
     

        private void btnSave_Click(object sender, EventArgs e)
        {
            // ReadUI must come first, because IsValid checks the fields it fills. The XML is only
            // rewritten once the input has passed.
            ReadUI();
            if (IsValid())
            {
                // BuildOptionXml edits ActionParms in place. A failed validation never reaches it,
                // so the XML is left unchanged.
                BuildOptionXml();

                //update the ActionObject if it is not a new Alert
                if (this.EMRWFWorkflowID > 0)
                {
                    Server.EMR sv = new Server.EMR();
                    // The returned id is stored so EMRWFActionID reports it after the save.
                    _EMRWFActionID = sv.EMRWFActionUpdate(this.EMRWFWorkflowID, _EMRWFActionID
                        , this.xEMRWFActionTypeID
                        , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID
                        , this.ActionParms.OuterXml.ToString()
                        , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }

                ValidatedOption = true;
                // On a form shown with ShowDialog, setting DialogResult closes it. On a failed
                // validation the form stays open for correction.
                DialogResult = DialogResult.OK;

            }
        }

        /// <summary>
        /// Fills StartIn and FinishOn. -1 means no end and -2 marks a value that could not be read,
        /// which IsValid rejects.
        /// </summary>
        private void ReadUI()
        {
            try
            {
                // numStartHours has no decimal places and a range of 0 to 24, so this normally
                // yields a whole number in that range.
                StartIn = Convert.ToInt32(numStartHours.Value);
            }
            catch
            {
                StartIn = -2;
            }

            // While the no-end box is checked, the days field is ignored. For example, a box
            // showing 5 days still saves FinishOn as -1.
            if(!chkNoEnd.Checked)
            {
                try
                {
                    FinishOn = Convert.ToInt32(numDueDays.Value);
                }
                catch
                {
                    FinishOn = -2;
                }
            }
            else
            {
                FinishOn = -1;
            }

         

        }

        private Boolean IsValid()
        {
            // Each failed check appends its own line, so a single message box lists every problem
            // at once.
            string sErr = "";

            // A value of 0 or below means no set was ever assigned.
            if(EMRTaskSetID <=0)
            {
                sErr += "You must select a \"Task Set\"" + "\r\n";
            }

            if(StartIn < 0)
            {
                sErr += "You must select a \"Valid Start\" In" + "\r\n";
            }

            // -1 (no end) is allowed here. Only the -2 read failure is rejected.
            if(FinishOn < -1)
            {
                sErr += "You must select a \"End In\" value" + "\r\n";
            }


            if(sErr.Length==0)
            {
                return true;
            }
            else
            {
                MessageBox.Show("Please correct the following errors: " + "\r\n" +sErr, "Error",MessageBoxButtons.OK);
                return false;
            }
        }


        /// <summary>
        /// Only nodes already present under the root element are updated. A setting missing from
        /// the XML is not added.
        /// </summary>
        private void BuildOptionXml()
        {
            //Update the xml object
            foreach (XmlNode node in ActionParms.ChildNodes[0])
            {
                switch (node.Name)
                {
                    case "TaskSetID":
                        // For example, set 12 with a 4-hour start and no end gives the texts "12",
                        // "4" and "-1".
                        node.InnerText = EMRTaskSetID.ToString();
                        break;
                    case "StartIn":
                        node.InnerText = StartIn.ToString();
                        break;
                    case "FinishOn":
                        node.InnerText = FinishOn.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Makes the clicked set the current selection and filters the task list to its tasks.
        /// </summary>
        private void dgvTaskSet_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            CurrentRow = e.RowIndex;
            // The set id is read from the clicked row through the column whose Name is
            // "EMRTaskSetID".
            EMRTaskSetID = Convert.ToInt32(dgvTaskSet[GetColumnIndex("EMRTaskSetID"), CurrentRow].Value);

            // This is the same filter LoadUI applies at the end, so the task list always matches
            // EMRTaskSetID.
            DataView dv = new DataView(dt, "EMRTaskSetID = " + EMRTaskSetID, "", DataViewRowState.CurrentRows);
            dgvTask.AutoGenerateColumns = false;
            dgvTask.DataSource = dv;
            dgvTask.ClearSelection();
        }

        private void dgvTaskSet_SelectionChanged(object sender, EventArgs e)
        {
            // The selection can be empty, for example while the grid is being rebound.
            if (dgvTaskSet.SelectedRows.Count == 0)
            {
                return;
            }
            // MultiSelect is off, so at most one row is selected. Column 0 is passed only because
            // the click handler reads RowIndex alone.
            dgvTaskSet_CellContentClick(sender, new DataGridViewCellEventArgs(0, dgvTaskSet.SelectedRows[0].Index));
        }

        private void chkNoEnd_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the field is only visual. ReadUI checks chkNoEnd itself to decide on -1.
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
            // CellFormatting fires for each cell, so the row's back colour is set again for every
            // cell formatted in it.
            int currRow = e.RowIndex;

            DataGridViewRow dgvRow = dgvTask.Rows[currRow];

            // TaskType is a hidden column but still carries the value used to colour the row.
            // Every row gets a string there from ToString, so Value is not null.
            switch(dgvRow.Cells["TaskType"].Value.ToString())
            {
                // "Common" rows are white, "Uncommon" rows pale yellow, and every other type pale
                // blue.
                case "Common":
                    dgvRow.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    break;
                case "Uncommon":
                    dgvRow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 246, 165);
                    break;
                default:
                    dgvRow.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(219, 238, 255);
                    break;
            }
           
        }

        /// <summary>
        /// components is disposed only when disposing is true and it exists. base.Dispose then
        /// disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires every event handler used above. It also sets the limits
        /// the code relies on: numStartHours has a maximum of 24 and the default minimum of 0, and
        /// numDueDays has a minimum and starting value of 1. It runs in the constructor, so the
        /// grids exist before any Initialize call. dgvTask is disabled, so the task list is for
        /// viewing only.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle taskSetHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle taskHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEMRWFTaskSet));
            this.chkNoEnd = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numStartHours = new System.Windows.Forms.NumericUpDown();
            this.numDueDays = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.dgvTaskSet = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvTask = new System.Windows.Forms.DataGridView();
            this.TaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Recurrence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaskCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Recipients = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaskType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numStartHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDueDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaskSet)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTask)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkNoEnd
            // 
            this.chkNoEnd.AutoSize = true;
            this.chkNoEnd.Location = new System.Drawing.Point(384, 407);
            this.chkNoEnd.Name = "chkNoEnd";
            this.chkNoEnd.Size = new System.Drawing.Size(109, 17);
            this.chkNoEnd.TabIndex = 56;
            this.chkNoEnd.Text = "No End Specified";
            this.chkNoEnd.UseVisualStyleBackColor = true;
            this.chkNoEnd.CheckedChanged += new System.EventHandler(this.chkNoEnd_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(497, 408);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 55;
            this.label1.Text = "OR End in";
            // 
            // numStartHours
            // 
            this.numStartHours.Location = new System.Drawing.Point(296, 406);
            this.numStartHours.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numStartHours.Name = "numStartHours";
            this.numStartHours.Size = new System.Drawing.Size(45, 20);
            this.numStartHours.TabIndex = 54;
            // 
            // numDueDays
            // 
            this.numDueDays.Location = new System.Drawing.Point(560, 406);
            this.numDueDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDueDays.Name = "numDueDays";
            this.numDueDays.Size = new System.Drawing.Size(45, 20);
            this.numDueDays.TabIndex = 53;
            this.numDueDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(611, 408);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 45;
            this.label11.Text = "days";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(347, 408);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 46;
            this.label8.Text = "hours";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(250, 408);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 42;
            this.label9.Text = "Start in";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(902, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(816, 398);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 26;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvTaskSet
            // 
            this.dgvTaskSet.AllowUserToAddRows = false;
            this.dgvTaskSet.AllowUserToDeleteRows = false;
            this.dgvTaskSet.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTaskSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            taskSetHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            taskSetHeaderStyle.BackColor = System.Drawing.Color.Lavender;
            taskSetHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            taskSetHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            taskSetHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            taskSetHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            taskSetHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTaskSet.ColumnHeadersDefaultCellStyle = taskSetHeaderStyle;
            this.dgvTaskSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTaskSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgvTaskSet.EnableHeadersVisualStyles = false;
            this.dgvTaskSet.Location = new System.Drawing.Point(7, 19);
            this.dgvTaskSet.MultiSelect = false;
            this.dgvTaskSet.Name = "dgvTaskSet";
            this.dgvTaskSet.RowHeadersVisible = false;
            this.dgvTaskSet.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvTaskSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTaskSet.Size = new System.Drawing.Size(200, 354);
            this.dgvTaskSet.TabIndex = 60;
            this.dgvTaskSet.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTaskSet_CellContentClick);
            this.dgvTaskSet.SelectionChanged += new System.EventHandler(this.dgvTaskSet_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "EMRTaskSetDescription";
            this.dataGridViewTextBoxColumn1.FillWeight = 96F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Task Set Description";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 200;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvTask);
            this.groupBox1.Location = new System.Drawing.Point(235, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(747, 380);
            this.groupBox1.TabIndex = 61;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Task Set Items";
            // 
            // dgvTask
            // 
            this.dgvTask.AllowUserToAddRows = false;
            this.dgvTask.AllowUserToDeleteRows = false;
            this.dgvTask.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTask.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            taskHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            taskHeaderStyle.BackColor = System.Drawing.Color.Lavender;
            taskHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            taskHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            taskHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            taskHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            taskHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTask.ColumnHeadersDefaultCellStyle = taskHeaderStyle;
            this.dgvTask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTask.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TaskName,
            this.Recurrence,
            this.TaskCategory,
            this.Recipients,
            this.TaskType});
            this.dgvTask.Enabled = false;
            this.dgvTask.EnableHeadersVisualStyles = false;
            this.dgvTask.Location = new System.Drawing.Point(8, 19);
            this.dgvTask.MultiSelect = false;
            this.dgvTask.Name = "dgvTask";
            this.dgvTask.RowHeadersVisible = false;
            this.dgvTask.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvTask.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTask.Size = new System.Drawing.Size(733, 354);
            this.dgvTask.TabIndex = 60;
            this.dgvTask.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTask_CellFormatting);
            // 
            // TaskName
            // 
            this.TaskName.DataPropertyName = "TaskName";
            this.TaskName.FillWeight = 50F;
            this.TaskName.HeaderText = "Task Name";
            this.TaskName.MinimumWidth = 180;
            this.TaskName.Name = "TaskName";
            this.TaskName.ReadOnly = true;
            this.TaskName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Recurrence
            // 
            this.Recurrence.DataPropertyName = "RecurDescription";
            this.Recurrence.FillWeight = 1F;
            this.Recurrence.HeaderText = "Recurrence";
            this.Recurrence.MinimumWidth = 180;
            this.Recurrence.Name = "Recurrence";
            // 
            // TaskCategory
            // 
            this.TaskCategory.DataPropertyName = "TaskCategoryDescription";
            this.TaskCategory.FillWeight = 1F;
            this.TaskCategory.HeaderText = "Task Category";
            this.TaskCategory.MinimumWidth = 126;
            this.TaskCategory.Name = "TaskCategory";
            // 
            // Recipients
            // 
            this.Recipients.DataPropertyName = "Recipients";
            this.Recipients.FillWeight = 50F;
            this.Recipients.HeaderText = "Recipient(s)";
            this.Recipients.Name = "Recipients";
            // 
            // TaskType
            // 
            this.TaskType.DataPropertyName = "TaskType";
            this.TaskType.FillWeight = 1F;
            this.TaskType.HeaderText = "Task Type";
            this.TaskType.MinimumWidth = 126;
            this.TaskType.Name = "TaskType";
            this.TaskType.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvTaskSet);
            this.groupBox2.Location = new System.Drawing.Point(10, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(212, 380);
            this.groupBox2.TabIndex = 62;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Task Sets";
            // 
            // FormEMRWFTaskSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(994, 441);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkNoEnd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.numStartHours);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.numDueDays);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEMRWFTaskSet";
            this.Text = "Event Task (Task Set)";
            ((System.ComponentModel.ISupportInitialize)(this.numStartHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDueDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaskSet)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTask)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
