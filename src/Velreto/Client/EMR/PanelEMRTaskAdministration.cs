/*
 * Loads a facility's task settings from the server into the form: up to four shifts, a default
 * chart home page, a care group assignment style, and which roles accept tasks in each child unit.
 * It saves them back as one DataSet. Initialize fetches the data, fills the start-time lists and
 * then calls PopulateUI; Edit, Save and Cancel toggle the shared editmode and isDirty flags. The
 * role checklist shows one unit at a time, so UpdateTaskAcceptance must copy its checks into
 * dtTaskAcceptance before CurrentUnitID moves or the table is saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Velreto.Client;
using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    public partial class PanelEMRTaskAdministration : CustomUserControl, iFacilitySetup
    {
        /// <summary>
        /// Server result holding the EMRTaskAdministration, EMRTaskShift and
        /// xREFEMRTaskAcceptanceRole tables; it is replaced by each RefreshServerData call.
        /// </summary>
        DataSet dsEMR;
        /// <summary>
        /// In the shown code editmode and isDirty are always set and cleared together; editmode
        /// gates Cancel, the unit handler and the visibility reset.
        /// </summary>
        bool editmode = false;
        bool isDirty = false;
        /// <summary>
        /// Holds the Roles table used to build the role checklist.
        /// </summary>
        DataSet dsFacilityUsers = null;
        /// <summary>
        /// Working copy of the acceptance rows (OrgUnitID, EMRWFRoleID, FacilityID); edits go here
        /// so Cancel can discard them by copying again from dsEMR.
        /// </summary>
        DataTable dtTaskAcceptance;
        /// <summary>
        /// Unit whose roles the checklist is showing; 0 matches the "All" row PopulateUI puts first
        /// in cboUnit.
        /// </summary>
        int CurrentUnitID = 0;

        public PanelEMRTaskAdministration()
        {
            InitializeComponent();
        }

        #region iFaciltySetup Members
        public bool CheckEditMode()
        {
            // Always returns false, whatever the current state of the panel.
            return false;
        }
        public bool EditMode
        {
            get { return editmode; }
        }

        public void Initialize()
        {

            // When the returned access level is greater than READ_WRITE, the panel hides itself
            // and loads no data.
            if (((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("Task Administration", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }
            // Must come before PopulateUI, which reads dsEMR and dtTaskAcceptance.
            RefreshServerData();

            // The designer's hourly items are replaced here, so the lists must be rebuilt before
            // PopulateUI selects stored times by their text.
            this.cmbShift1Start.Items.Clear();
            this.cmbShift2Start.Items.Clear();
            this.cmbShift3Start.Items.Clear();
            this.cmbShift4Start.Items.Clear();

            // A blank first item keeps index 0 free, so isValid can reject an unset time with
            // SelectedIndex <= 0.
            this.cmbShift1Start.Items.Add("");
            this.cmbShift2Start.Items.Add("");
            this.cmbShift3Start.Items.Add("");
            this.cmbShift4Start.Items.Add("");

            DateTime beginTime = Convert.ToDateTime("1/1/2000 12:00:00 AM");
            // Runs from midnight up to, but not including, the next midnight in 30-minute steps:
            // 48 items, "12:00 AM", "12:30 AM", "01:00 AM" through "11:30 PM".
            for (DateTime time = Convert.ToDateTime("1/1/2000 12:00:00 AM"); DateTime.Compare(time, beginTime.AddDays(1)) < 0; time = time.AddMinutes(30))
            {
                cmbShift1Start.Items.Add(time.ToString("hh:mm tt"));
                cmbShift2Start.Items.Add(time.ToString("hh:mm tt"));
                cmbShift3Start.Items.Add(time.ToString("hh:mm tt"));
                cmbShift4Start.Items.Add(time.ToString("hh:mm tt"));
            }

            PopulateUI();

            this.Visible = true;
        }

        private void EnableButtons()
        {
            // Edit is available only while not dirty; Save and Cancel only while dirty.
            btnEdit.Enabled = !isDirty;
            btnCancel.Enabled = isDirty;
            btnSave.Enabled = isDirty;
        }

        #endregion

        private void PopulateUI()
        {
            DataRow dr;
            int iRoleID;
            DataRow drAdmin;
            // Only the first admin row is used. Stored style 0 selects index 1 ("Resident") and 1
            // selects index 2 ("Location"); the +1 skips the blank item, and ReadUI subtracts it
            // again.
            if (dsEMR.Tables["EMRTaskAdministration"].Rows.Count >= 1)
            {
                drAdmin = dsEMR.Tables["EMRTaskAdministration"].Rows[0];
                cmbHomePage.SelectedItem = drAdmin["ChartHomePage"].ToString();
                cmbCareGroupAssignmentStyle.SelectedIndex = (int)drAdmin["CareGroupAssignmentStyle"] + 1;
            }
            if (dsEMR.Tables["EMRTaskShift"].Rows.Count >= 1)
            {
                foreach (DataRow drShifts in dsEMR.Tables["EMRTaskShift"].Rows)
                {
                    int ShiftID;
                    ShiftID = (int)drShifts["ShiftID"];

                    // ShiftIDs 1 to 4 fill the matching row of controls; any other ID is ignored.
                    // Times are formatted the same way as the list items so SelectedItem can match
                    // them.
                    switch (ShiftID)
                    {
                        case 1:
                            chkShift1.Checked = true;
                            txtShift1Name.Text = drShifts["ShiftName"].ToString();
                            cmbShift1Start.SelectedItem = Convert.ToDateTime(drShifts["StartTime"]).ToString("hh:mm tt");
                            break;
                        case 2:
                            chkShift2.Checked = true;
                            txtShift2Name.Text = drShifts["ShiftName"].ToString();
                            cmbShift2Start.SelectedItem = Convert.ToDateTime(drShifts["StartTime"]).ToString("hh:mm tt");
                            break;
                        case 3:
                            chkShift3.Checked = true;
                            txtShift3Name.Text = drShifts["ShiftName"].ToString();
                            cmbShift3Start.SelectedItem = Convert.ToDateTime(drShifts["StartTime"]).ToString("hh:mm tt");
                            break;
                        case 4:
                            chkShift4.Checked = true;
                            txtShift4Name.Text = drShifts["ShiftName"].ToString();
                            cmbShift4Start.SelectedItem = Convert.ToDateTime(drShifts["StartTime"]).ToString("hh:mm tt");
                            break;
                    }
                }
            }
            //populate combobox
            DataTable orgdt = ((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["OrgUnit"];
            // Lists the org units whose ParentID is the user's OrgUnitID, then inserts an "All"
            // row with OrgUnitID 0 at the top.
            DataTable orgDataTable = new DataView(orgdt, "ParentID = " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, "", DataViewRowState.CurrentRows).ToTable();
            dr = orgDataTable.NewRow();
            dr["OrgUnitID"] = 0;
            dr["Name"] = "All";
            orgDataTable.Rows.InsertAt(dr, 0);
            // Binding can raise SelectedIndexChanged, but the handler does nothing outside edit
            // mode.
            cboUnit.DataSource = orgDataTable;
            cboUnit.DisplayMember = "Name";
            cboUnit.ValueMember = "OrgUnitID";
            //populate roles
            cblRoles.Clear();
            dsFacilityUsers = new Velreto.Server.EMR().EMRWFGetFacilityUsers(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            iRoleID = 0;
            foreach (DataRow drRole in dsFacilityUsers.Tables["Roles"].Rows)
            {
                // Drops the first character of the role ID and parses the rest, so an ID of "a7"
                // gives key 7; this key is compared with EMRWFRoleID in SetRoles and
                // UpdateTaskAcceptance.
                iRoleID = Convert.ToInt32(drRole["ID"].ToString().Substring(1, drRole["ID"].ToString().Length - 1));
                cblRoles.AddItem(drRole["Name"].ToString(), false, false, iRoleID.ToString(), "");
            }
            SetRoles();
        }
        private void SetRoles()
        {
            // Clears every check, then checks only the roles whose acceptance rows belong to
            // CurrentUnitID.
            cblRoles.ClearChecked();

            int iRoleID = 0;
            if (cblRoles.Count > 0)
            {
                foreach (DataRow dr in dtTaskAcceptance.Select("OrgUnitID=" + CurrentUnitID.ToString()))
                {
                    iRoleID = Convert.ToInt32(dr["EMRWFRoleID"].ToString());
                    cblRoles.SetChecked(iRoleID.ToString(), true);
                }
            }
        }//set checked roles
        private void RefreshServerData()
        {
            Velreto.Server.EMR emr = new Velreto.Server.EMR();
            dsEMR = emr.EMRTaskAdministration_Select(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // Copying keeps later edits to the working table out of dsEMR, which Cancel copies
            // from again.
            dtTaskAcceptance = dsEMR.Tables["xREFEMRTaskAcceptanceRole"].Copy();

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The flags are cleared only when isValid passes. When it fails, nothing is sent,
            // and the form keeps its edits.
            if (!isValid())
            {
                return;
            }
            // Flags are cleared before the reload so EnableButtons and SetGroupBoxVisibility below
            // leave the panel in read-only state.
            editmode = false;
            isDirty = false;
            // ReadUI also writes the current unit's checked roles into dtTaskAcceptance before it
            // is sent.
            DataSet dsNew = ReadUI();

            new Velreto.Server.EMR().EMRTaskAdministration_Update(dsNew, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The server data is reloaded and CurrentUnitID goes back to 0 before PopulateUI, so
            // the checklist shows the "All" unit as cboUnit rebinds to that row.
            ClearUI();
            RefreshServerData();
            CurrentUnitID = 0;
            PopulateUI();
            EnableButtons();
            SetGroupBoxVisibility();
        }

        private void SetGroupBoxVisibility()
        {
            // Despite the name, this sets Enabled, not Visible, so every input group is editable
            // only while isDirty is true.
            groupBox1.Enabled = isDirty;
            groupBox2.Enabled = isDirty;
            groupBox3.Enabled = isDirty;
            groupBox4.Enabled = isDirty;
        }

        private void ClearUI()
        {
            // Only shift controls are reset; the home page, style and roles are set again by
            // PopulateUI, the first two only when an admin row exists.
            chkShift1.Checked = false;
            chkShift2.Checked = false;
            chkShift3.Checked = false;
            chkShift4.Checked = false;

            txtShift1Name.Text = "";
            txtShift2Name.Text = "";
            txtShift3Name.Text = "";
            txtShift4Name.Text = "";

            cmbShift1Start.SelectedIndex = -1;
            cmbShift2Start.SelectedIndex = -1;
            cmbShift3Start.SelectedIndex = -1;
            cmbShift4Start.SelectedIndex = -1;

        }

        private DataSet ReadUI()
        {
            DataSet dsSaveDS = new DataSet("SaveDS");
            // Builds TaskAdmin and EMRTaskShift tables; AcceptChanges leaves each added row in the
            // Unchanged state.
            DataTable admin = new DataTable("TaskAdmin");
            admin.Columns.Add(new DataColumn("ChartHomePage", typeof(string)));
            admin.Columns.Add(new DataColumn("CareGroupAssignmentStyle", typeof(int)));
            dsSaveDS.Tables.Add(admin);

            DataTable shifts = new DataTable("EMRTaskShift");
            shifts.Columns.Add(new DataColumn("ShiftID", typeof(int)));
            shifts.Columns.Add(new DataColumn("ShiftName", typeof(string)));
            shifts.Columns.Add(new DataColumn("StartTime", typeof(DateTime)));
            dsSaveDS.Tables.Add(shifts);
            dsSaveDS.AcceptChanges();

            DataRow drAdmin = dsSaveDS.Tables["TaskAdmin"].NewRow();
            // The blank home page item is allowed by isValid, so this can be an empty string.
            drAdmin["ChartHomePage"] = cmbHomePage.SelectedItem;
            drAdmin["CareGroupAssignmentStyle"] = cmbCareGroupAssignmentStyle.SelectedIndex - 1;
            dsSaveDS.Tables["TaskAdmin"].Rows.Add(drAdmin);
            dsSaveDS.AcceptChanges();

            // Only checked shifts get a row. Each start time is put on 1/1/2000, so "07:30 AM"
            // becomes 7:30 on that date.
            if (chkShift1.Checked == true)
            {
                DataRow drShifts = dsSaveDS.Tables["EMRTaskShift"].NewRow();
                drShifts["ShiftID"] = 1;
                drShifts["ShiftName"] = txtShift1Name.Text;
                drShifts["StartTime"] = Convert.ToDateTime("1/1/2000 " + cmbShift1Start.SelectedItem.ToString());
                dsSaveDS.Tables["EMRTaskShift"].Rows.Add(drShifts);
                dsSaveDS.Tables["EMRTaskShift"].AcceptChanges();
            }
            if (chkShift2.Checked == true)
            {
                DataRow drShifts = dsSaveDS.Tables["EMRTaskShift"].NewRow();
                drShifts["ShiftID"] = 2;
                drShifts["ShiftName"] = txtShift2Name.Text;
                drShifts["StartTime"] = Convert.ToDateTime("1/1/2000 " + cmbShift2Start.SelectedItem.ToString());
                dsSaveDS.Tables["EMRTaskShift"].Rows.Add(drShifts);
                dsSaveDS.Tables["EMRTaskShift"].AcceptChanges();
            }

            if (chkShift3.Checked == true)
            {
                DataRow drShifts = dsSaveDS.Tables["EMRTaskShift"].NewRow();
                drShifts["ShiftID"] = 3;
                drShifts["ShiftName"] = txtShift3Name.Text;
                drShifts["StartTime"] = Convert.ToDateTime("1/1/2000 " + cmbShift3Start.SelectedItem.ToString());
                dsSaveDS.Tables["EMRTaskShift"].Rows.Add(drShifts);
                dsSaveDS.Tables["EMRTaskShift"].AcceptChanges();
            }
            if (chkShift4.Checked == true)
            {
                DataRow drShifts = dsSaveDS.Tables["EMRTaskShift"].NewRow();
                drShifts["ShiftID"] = 4;
                drShifts["ShiftName"] = txtShift4Name.Text;
                drShifts["StartTime"] = Convert.ToDateTime("1/1/2000 " + cmbShift4Start.SelectedItem.ToString());
                dsSaveDS.Tables["EMRTaskShift"].Rows.Add(drShifts);
                dsSaveDS.Tables["EMRTaskShift"].AcceptChanges();
            }
            // Writes the visible checks into dtTaskAcceptance first, then adds that working table
            // itself to the save set.
            UpdateTaskAcceptance();
            dsSaveDS.Tables.Add(dtTaskAcceptance);
            return dsSaveDS;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Does nothing outside edit mode or when the user answers No.
            if (editmode)
            {
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Cancel Verification?", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation))
                {
                    editmode = false;
                    isDirty = false;
                    EnableButtons();
                    SetGroupBoxVisibility();
                    // Discards role edits by copying the acceptance table again from the last
                    // server load, then shows the "All" unit.
                    dtTaskAcceptance = null;
                    dtTaskAcceptance = dsEMR.Tables["xREFEMRTaskAcceptanceRole"].Copy();
                    CurrentUnitID = 0;
                    ClearUI();
                    PopulateUI();
                }
            }
        }

        private void PanelEMRDataMapping_VisibleChanged(object sender, EventArgs e)
        {
            // Only the flags and enabled states are reset; control values and dtTaskAcceptance are
            // left as they are.
            if (editmode)
            {
                editmode = false;
                isDirty = false;
                EnableButtons();
                SetGroupBoxVisibility();
            }
        }

        private bool isValid()
        {
            // Collects every problem into one message instead of stopping at the first.
            string msg = "";

            if (chkShift1.Checked == true)
            {
                if (txtShift1Name.Text.Length == 0)
                {
                    msg = msg + "You must enter the first \"Shift Name\" Field.\n\r";
                }
                if (cmbShift1Start.SelectedIndex <= 0)
                {
                    msg = msg + "You must select the \"Shift 1 Start Time\" Field.\n\r";
                }
            }
            if (chkShift2.Checked == true)
            {
                if (txtShift2Name.Text.Length == 0)
                {
                    msg = msg + "You must enter the second \"Shift Name\" Field.\n\r";
                }
                if (cmbShift2Start.SelectedIndex <= 0)
                {
                    msg = msg + "You must select the \"Shift 2 Start Time\" Field.\n\r";
                }

                // Shifts 2 to 4 are compared only with shift 1, and only when both names and both
                // times are set. On the fixed day 12:30 AM is earlier than 07:00 AM, so a 12:30 AM
                // shift 2 after a 07:00 AM shift 1 is rejected.
                if (txtShift1Name.Text.Length > 0 && txtShift2Name.Text.Length > 0 && cmbShift1Start.SelectedItem != null && cmbShift2Start.SelectedItem != null)
                {
                    if (Convert.ToDateTime("1/1/2000 " + cmbShift2Start.SelectedItem.ToString()) < Convert.ToDateTime("1/1/2000 " + cmbShift1Start.SelectedItem.ToString()))
                    {
                        msg = msg + txtShift2Name.Text + " Cannot start before Shift " + txtShift1Name.Text + ".\n\r";
                    }
                }
            }
            if (chkShift3.Checked == true)
            {
                if (txtShift3Name.Text.Length == 0)
                {
                    msg = msg + "You must enter the third \"Shift Name\" Field.\n\r";
                }
                if (cmbShift3Start.SelectedIndex <= 0)
                {
                    msg = msg + "You must select the \"Shift 3 Start Time\" Field.\n\r";
                }
                if (txtShift1Name.Text.Length > 0 && txtShift3Name.Text.Length > 0 && cmbShift1Start.SelectedItem != null && cmbShift3Start.SelectedItem != null)
                {
                    if (Convert.ToDateTime("1/1/2000 " + cmbShift3Start.SelectedItem.ToString()) < Convert.ToDateTime("1/1/2000 " + cmbShift1Start.SelectedItem.ToString()))
                    {
                        msg = msg + txtShift3Name.Text + " Cannot start before Shift " + txtShift1Name.Text + ".\n\r";
                    }
                }
            }

            if (chkShift4.Checked == true)
            {
                if (txtShift4Name.Text.Length == 0)
                {
                    msg = msg + "You must enter the fourth \"Shift Name\" Field.\n\r";
                }
                if (cmbShift4Start.SelectedIndex <= 0)
                {
                    msg = msg + "You must select the \"Shift 4 Start Time\" Field.\n\r";
                }
                if (txtShift1Name.Text.Length > 0 && txtShift4Name.Text.Length > 0 && cmbShift1Start.SelectedItem != null && cmbShift4Start.SelectedItem != null)
                {
                    if (Convert.ToDateTime("1/1/2000 " + cmbShift4Start.SelectedItem.ToString()) < Convert.ToDateTime("1/1/2000 " + cmbShift1Start.SelectedItem.ToString()))
                    {
                        msg = msg + txtShift4Name.Text + " Cannot start before Shift " + txtShift1Name.Text + ".\n\r";
                    }
                }
            }
            // Index 0, the blank item, passes here, unlike the care group check below.
            if (cmbHomePage.SelectedIndex < 0)
            {
                msg = msg + "You must select the \"Default Chart Home Page\" Field.\n\r";
            }
            if (cmbCareGroupAssignmentStyle.SelectedIndex <= 0)
            {
                msg = msg + "You must select the \"Default Care Group Assignment\" Field.\n\r";
            }
            if (msg.Length == 0)
            { return true; }
            else
            {
                MessageBox.Show(msg, "Please Correct the following Errors:");
                return false;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            isDirty = true;
            editmode = true;
            EnableButtons();
            SetGroupBoxVisibility();
            // Shows the saved checks for CurrentUnitID now that the lists can be edited.
            SetRoles();
        }

        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (editmode)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Runs before SetRoles: UpdateTaskAcceptance saves the checks under the unit that
                // was shown and then moves CurrentUnitID to the new selection. With roles 3 and 5
                // checked for unit 0, switching to unit 12 stores rows (0,3) and (0,5), then shows
                // unit 12's rows.
                UpdateTaskAcceptance();
                SetRoles();
                Cursor.Current = Cursors.Default;
            }
        }
        private void UpdateTaskAcceptance()
        {
            DataRow datarow;
            // Replaces the current unit's rows wholesale: old rows are removed, then one row is
            // added per checked key, so unchecked roles vanish and duplicates cannot build up.
            foreach (DataRow dr in dtTaskAcceptance.Select("OrgUnitID = " + CurrentUnitID))
            {
                dtTaskAcceptance.Rows.Remove(dr);
            }

            List<string> aKeys = cblRoles.GetCheckedKeys();
            for (int i = 0; i < aKeys.Count; i++)
            {
                datarow = dtTaskAcceptance.NewRow();
                datarow["OrgUnitID"] = CurrentUnitID;
                datarow["EMRWFRoleID"] = System.Convert.ToInt32(aKeys[i]);
                // FacilityID is always the user's OrgUnitID, whichever unit is selected.
                datarow["FacilityID"] = ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                dtTaskAcceptance.Rows.Add(datarow);
            }
            try
            {
                // If the cast throws, the exception is swallowed and CurrentUnitID keeps its
                // previous value.
                CurrentUnitID = (int)cboUnit.SelectedValue;
            }
            catch
            {
            }

        }

    }
}
