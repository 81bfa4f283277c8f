/*
 * Manages care group templates for one unit, shift and role. The caller passes a data set holding
 * Templates and Counts tables to Initialize, which binds the template list and the unit/role/shift
 * filter. Filter changes and template saves, copies, deletes and activations all end in RefreshMe,
 * which reloads the data set from the server and re-initializes the assignment panel for the
 * selected template. Two fields carry the shared state: EMRCareGroupTemplateID tracks which
 * template the list, counts and panel show, and EditMode records the pending operation and is sent
 * to the server in the update row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.ServerProxy;

namespace Velreto.Client.EMR
{
    public partial class frmCareGroupTemplateAdmin : Form
    {
        /// <summary>
        /// Read from the cache in Initialize; ProcessSave needs it for the facility id and the
        /// request key, so Initialize must run before any save.
        /// </summary>
        Velreto.Client.SecurityContext sContext;

        /// <summary>
        /// Role and shift tables from the caller, passed on to the filter control and to the
        /// assignment panel on every refresh.
        /// </summary>
        DataTable pdtRoles;
        DataTable pdtShifts;

        /// <summary>
        /// Current filter values; ctlUnitFilter_RefreshFilter overwrites them, and RefreshMe and
        /// ProcessSave send them to the server.
        /// </summary>
        int RoleID = 0;
        int UnitID = 0;
        int EMRTaskShiftID = 0;
        /// <summary>
        /// Template whose counts, status and assignments are shown; 0 means none is selected, and
        /// RefreshMe then uses the first Counts row.
        /// </summary>
        int EMRCareGroupTemplateID = 0;

        /// <summary>
        /// Pending operation sent to the server: 0 idle, 1 add, 2 edit, 3 copy, 4 activate, -1
        /// delete; Cancel and Close treat only values above 0 as unsaved.
        /// </summary>
        int EditMode = 0;

        /// <summary>
        /// Holds the Templates and Counts tables; RefreshMe replaces it with a fresh server result
        /// each time.
        /// </summary>
        DataSet dsResidentManager;

        public frmCareGroupTemplateAdmin()
        {
            InitializeComponent();
            // The stored value has the form "width,height", the same format FormClosing writes,
            // for example "900,700"; an empty value keeps the designer size.
            string _sz = AppConfiguration.ReadConfigurationValue("EMR.frmCareGroupTemplateAdmin.WindowSize");
            if (_sz.Length > 0)
            {
                Width = Convert.ToInt32(_sz.Split(',')[0]);
                Height = Convert.ToInt32(_sz.Split(',')[1]);
            }
        }

        public void Initialize(DataSet pdsResidentManager, DataTable dtRoles, DataTable dtShifts, int EMRTaskShiftID, int RoleID, int UnitID)
        {
            pdtRoles = dtRoles;
            pdtShifts = dtShifts;
            dsResidentManager = pdsResidentManager;
            this.RoleID = RoleID;
            this.UnitID = UnitID;
            this.EMRTaskShiftID = EMRTaskShiftID;
            // Caches the security context before the filter is initialized, because the filter
            // needs its unit name.
            sContext = (Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext");

            ctlUnitFilter.Initialize(pdtRoles, pdtShifts, this.EMRTaskShiftID, this.RoleID, this.UnitID, sContext.OrgUnitName);

            // Binds the caller's data set; no server call is made until a refresh is triggered.
            PopulateUI();
        }

        private void PopulateUI()
        {
            // The panel stays disabled unless an active template is found below.
            panelCareGroupAssignment1.Enabled = false;

            lstTemplates.DataSource = dsResidentManager.Tables["Templates"];
            lstTemplates.ValueMember = "EMRCareGroupTemplateID";
            lstTemplates.DisplayMember = "TemplateName";          

            // Preselects the first template whose Active is 1; if none is active, nothing is
            // selected and the assignment panel stays disabled.
            DataRow[] _rows = dsResidentManager.Tables["Templates"].Select("Active = 1");
            if (_rows.Length > 0)
            {
                lstTemplates.SelectValue((int)_rows[0]["EMRCareGroupTemplateID"]);
                chkActive.Checked = true;
                btnActivate.Enabled = false;
                panelCareGroupAssignment1.Enabled = true;
            }

            btnTemplateAdd.Enabled = true;
            txtTemplateName.Enabled = txtDescription.Enabled = btnTemplateSave.Enabled = btnTemplateCancel.Enabled = false;
            // Edit, Delete and Copy act on a selected template, so they are only enabled when the
            // list has entries.
            if (lstTemplates.Items.Count > 0)
            {
                btnTemplateEdit.Enabled = btnTemplateDelete.Enabled = btnTemplateCopy.Enabled = true;
            }
            else
            {
                btnTemplateEdit.Enabled = btnTemplateDelete.Enabled = btnTemplateCopy.Enabled = false;
            }
        }

        private void group_OnSetRefresh(object ControlField, EventArgs RefreshArgs)
        {
            // The assignment panel raises this after its own changes, so the template list and
            // counts are reloaded.
            RefreshMe();
        }

        private void RefreshMe()
        {
            RefreshMe(true);
        }

        private void RefreshMe(bool UpdateList)
        {
            //do a fresh data bind as the ListView clears out the display strings
            Cursor.Current = Cursors.WaitCursor;

            // Reloads all templates and counts for the facility and the current unit, shift and
            // role.
            dsResidentManager = new Server.EMR().EMRCareGroupsAssignment_Select(((Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID ,UnitID,EMRTaskShiftID,RoleID ,((Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey() );

            if (UpdateList)
            {
                txtDescription.Text = "";
                txtTemplateName.Text = "";
                chkActive.Checked = false;

                // The handler is detached while rebinding so clearing and resetting the data
                // source does not run selection logic against a half-bound list.
                lstTemplates.SelectedIndexChanged -= new System.EventHandler(lstTemplates_SelectedIndexChanged);
                lstTemplates.DataSource = null;
                lstTemplates.DisplayMember = "";
                lstTemplates.ValueMember = "";
                lstTemplates.DataSource = dsResidentManager.Tables["Templates"];
                lstTemplates.ValueMember = "EMRCareGroupTemplateID";
                lstTemplates.DisplayMember = "TemplateName";
                PopulateUI();
                lstTemplates.SelectedIndexChanged += new System.EventHandler(lstTemplates_SelectedIndexChanged);
            }
            // Keeps the previous selection if that template still exists, for example after an
            // edit; if it was deleted or is 0, falls back to the active template or clears the
            // selection.
            if (dsResidentManager.Tables["Templates"].Select("EMRCareGroupTemplateID = " + EMRCareGroupTemplateID).Length == 0)
            {
                DataRow[] dr = dsResidentManager.Tables["Templates"].Select("Active = 1");
                if (dr.Length == 0)
                    lstTemplates.SelectedIndex = -1;
                else
                {
                    // With the handler attached, this selection may raise SelectedIndexChanged,
                    // which can change EMRCareGroupTemplateID and reload through RefreshMe(false);
                    // that nested call never calls the handler, so the recursion stops there.
                    lstTemplates.SelectValue((int)dr[0]["EMRCareGroupTemplateID"]);
                    panelCareGroupAssignment1.Enabled = true;
                }
            }
            else
            {
                lstTemplates.SelectValue(EMRCareGroupTemplateID);
                panelCareGroupAssignment1.Enabled = true;
            }
            // PopulateUI selected with the handler detached, so the fields and id follow the selection here.
            if (UpdateList)
                lstTemplates_SelectedIndexChanged(this, new EventArgs());

            //If no Templates exist, the count, form level, will not have a record, use the universe count
            if (EMRCareGroupTemplateID == 0)
            {
                // The first Counts row is used as the overall count when no template is selected.
                ctlUnitFilter.RefreshCounts(dsResidentManager.Tables["Counts"].Rows[0]);
            }
            else
            {
                try
                {
                    // If no Counts row matches the template, indexing drCounts throws and the
                    // catch falls back to the first row.
                    DataRow[] drCounts = dsResidentManager.Tables["Counts"].Select("EMRCareGroupTemplateID = " + EMRCareGroupTemplateID);
                    ctlUnitFilter.RefreshCounts(drCounts[0]);
                }
                catch
                {
                    ctlUnitFilter.RefreshCounts(dsResidentManager.Tables["Counts"].Rows[0]);
                }
            }

            //reset all permissions
            btnTemplateAdd.Enabled = true;
            if (lstTemplates.Items.Count > 0)
            {
                btnTemplateEdit.Enabled = btnTemplateDelete.Enabled = btnTemplateCopy.Enabled = true;
            }
            else
            {
                btnTemplateEdit.Enabled = btnTemplateDelete.Enabled = btnTemplateCopy.Enabled = false;
            }
            btnTemplateSave.Enabled = btnTemplateCancel.Enabled = false;

            // Re-initializes the panel after every reload so it reads the new data set for the
            // current template, shift and role.
            panelCareGroupAssignment1.Initialize(dsResidentManager, pdtShifts, pdtRoles, UnitID, ctlUnitFilter.ShiftID, ctlUnitFilter.RoleID, EMRCareGroupTemplateID, false);

            if (lstTemplates.Items.Count > 0)
            {
                panelCareGroupAssignment1.Enabled = true;
            }
            else
            {
                panelCareGroupAssignment1.Enabled = false;
            }

            // Runs after the panel is initialized because it writes to the panel's status image
            // and label.
            SetStatus();

            // Text fields only become editable through Add or Edit.
            txtTemplateName.Enabled = txtDescription.Enabled = false;

            Cursor.Current = Cursors.Default;
        }

        private void SetStatus()
        {
            PanelCareGroupAssignment _Panel = panelCareGroupAssignment1;

            //get the specific unit with held count 
            DataView _dv = new DataView(dsResidentManager.Tables["Counts"], "EMRCareGroupTemplateID = " + EMRCareGroupTemplateID, "", DataViewRowState.CurrentRows);

            if (_dv.Count > 0)
            {
                // Style 0 compares Residents with Assignees and any other style compares Beds with
                // Assignees. Example: style 0 with 12 residents and 12 assignees shows Go; style 1
                // with 20 beds and 18 assignees shows STOP.
                if ((int)_dv[0]["CareGroupAssignmentStyle"]  == 0)
                {
                    if ((int)_dv[0]["Residents"] == (int)_dv[0]["Assignees"])
                    {
                        _Panel.pbStatus.Visible = true;
                        _Panel.pbStatus.Image = _Panel.DURList.Images[2];
                        _Panel.lblStatus.Visible = true;
                        _Panel.lblStatus.Text = "Go! Resident assignment is complete for this Unit and Shift.";
                    }
                    else
                    {
                        _Panel.pbStatus.Visible = true;
                        _Panel.pbStatus.Image = _Panel.DURList.Images[0];
                        _Panel.lblStatus.Visible = true;
                        _Panel.lblStatus.Text = "STOP! Resident assignment is not complete for this Unit and Shift.";
                    }
                }
                else
                {
                    if ((int)_dv[0]["Beds"] == (int)_dv[0]["Assignees"])
                    {
                        _Panel.pbStatus.Visible = true;
                        _Panel.pbStatus.Image = _Panel.DURList.Images[2];
                        _Panel.lblStatus.Visible = true;
                        _Panel.lblStatus.Text = "Go! Resident assignment is complete for this Unit and Shift.";
                    }
                    else
                    {
                        _Panel.pbStatus.Visible = true;
                        _Panel.pbStatus.Image = _Panel.DURList.Images[0];
                        _Panel.lblStatus.Visible = true;
                        _Panel.lblStatus.Text = "STOP! Resident assignment is not complete for this Unit and Shift.";
                    }
                }
            }
            else
            {
                // With no counts row for the template, for example when none is selected, the
                // status shows STOP.
                _Panel.pbStatus.Visible = true;
                _Panel.pbStatus.Image = _Panel.DURList.Images[0];
                _Panel.lblStatus.Visible = true;
                _Panel.lblStatus.Text = "STOP! Resident assignment is not complete for this Unit and Shift.";
            }
        }

        private void ctlUnitFilter_RefreshFilter(object sender, EventArgs e)
        {
            Server.EMR svrAdmin = new Server.EMR();
            ctrlUnitRoleShiftFilter iCtl = (ctrlUnitRoleShiftFilter)sender;
            // Copies the filter's new unit, shift and role before RefreshMe, because the server
            // query uses these fields.
            UnitID = iCtl.UnitID;
            EMRTaskShiftID = iCtl.ShiftID;
            RoleID = iCtl.RoleID;
            RefreshMe();
            // Syncs the text fields and Activate button with whatever RefreshMe left selected.
            lstTemplates_SelectedIndexChanged(this, new EventArgs());
        }

        private void btnTemplateAdd_Click(object sender, EventArgs e)
        {
            // A new template starts blank and inactive; the assignment panel is hidden while the
            // name and description are entered.
            EditMode = 1;
            txtDescription.Enabled = true;
            txtTemplateName.Enabled = true;
            txtDescription.Text = txtTemplateName.Text = "";
            btnTemplateAdd.Enabled = btnTemplateEdit.Enabled = btnTemplateDelete.Enabled = btnTemplateCopy.Enabled = false;
            btnTemplateSave.Enabled = btnTemplateCancel.Enabled = true;
            panelCareGroupAssignment1.Visible = false;
            chkActive.Checked = false;
        }

        private void btnTemplateEdit_Click(object sender, EventArgs e)
        {
            // Only name and description become editable; the template id stays, so the server
            // receives the current template to update.
            EditMode = 2;
            txtDescription.Enabled = txtTemplateName.Enabled = true;
            btnTemplateAdd.Enabled = btnTemplateEdit.Enabled = btnTemplateDelete.Enabled = btnTemplateCopy.Enabled = false;
            btnTemplateSave.Enabled = btnTemplateCancel.Enabled = true;
        }

        private void btnTemplateCopy_Click(object sender, EventArgs e)
        {
            // Copy saves at once, with no validation, using the selected template's name,
            // description and id.
            EditMode = 3;
            ProcessSave();
        }

        private void btnTemplateDelete_Click(object sender, EventArgs e)
        {
            // The active template cannot be deleted; the check relies on chkActive reflecting the
            // current selection.
            if (chkActive.Checked)
            {
                System.Windows.Forms.MessageBox.Show("You cannot delete the Active Care Group template", "Active Template Delete!");
                return;
            }

            // If the user answers No, EditMode stays -1; Cancel and Close only test for values
            // above 0, so they do not report unsaved changes.
            EditMode = -1;  //Delete

            if (System.Windows.Forms.MessageBox.Show("Are you sure you want to delete this Care Group Template?\r\n" +
                    "This will delete all Care Groups and cannot be undone", "Delete Care Group Template?", System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) ==
                            System.Windows.Forms.DialogResult.Yes)
            {
               ProcessSave();
            }
        }

        private void btnTemplateSave_Click(object sender, EventArgs e)
        {
            if (isValid())
            {
                ProcessSave();
            }
        }

        /// <summary>
        /// Shows any error in a message box and returns false.
        /// </summary>
        private Boolean isValid()
        {
            String _error = "";

            // Verify
            if (txtTemplateName.Text.Length == 0)
            {
                _error = "Field \"TemplateName\" is Required";
            }
            else
            {
                // Uniqueness is only checked when adding. Quotes are doubled for the DataTable
                // filter syntax, so O'Neil becomes 'O''Neil'.
                if (EditMode == 1)
                {
                    if (dsResidentManager.Tables["Templates"].Select("TemplateName = '" + txtTemplateName.Text.Replace("'", "''") + "'").Length > 0 )
                    {
                        _error = "Field \"TemplateName\" value " + txtTemplateName.Text + " must be unique";
                    }
                }
            }
            if (_error.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show("Please correct the following errors:\r\n" + _error, "Template Naming Error!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the current operation to the server as a one-row table named Update, stores the
        /// returned template id, reloads, and then resets EditMode.
        /// </summary>
        private void ProcessSave()
        {
            DataSet _Update_DataSet = new DataSet();
            DataTable _Update_Table = new DataTable("Update");
            _Update_Table.Columns.Add(new DataColumn("FacilityID", Type.GetType("System.Int32")));
            _Update_Table.Columns.Add(new DataColumn("UnitID", Type.GetType("System.Int32")));
            _Update_Table.Columns.Add(new DataColumn("RoleID", Type.GetType("System.Int32")));
            _Update_Table.Columns.Add(new DataColumn("EMRTaskShiftID", Type.GetType("System.Int32")));
            _Update_Table.Columns.Add(new DataColumn("TemplateName", Type.GetType("System.String")));
            _Update_Table.Columns.Add(new DataColumn("Description", Type.GetType("System.String")));
            _Update_Table.Columns.Add(new DataColumn("EditMode", Type.GetType("System.Int32")));
            _Update_Table.Columns.Add(new DataColumn("Active", Type.GetType("System.Int32")));
            _Update_Table.Columns.Add(new DataColumn("EMRCareGroupTemplateID", Type.GetType("System.Int32")));
            _Update_DataSet.Tables.Add(_Update_Table);

            DataRow _new_Row = _Update_DataSet.Tables["Update"].NewRow();
            _new_Row["FacilityID"] = sContext.OrgUnitID;
            _new_Row["UnitID"] = UnitID;
            _new_Row["RoleID"] = RoleID;
            _new_Row["EMRTaskShiftID"] = EMRTaskShiftID;

            _new_Row["TemplateName"] = txtTemplateName.Text;
            _new_Row["Description"] = txtDescription.Text;
            _new_Row["EditMode"] = EditMode;
            // Only activation sends Active = 1; every other mode sends 0.
            if (EditMode == 4)
            {
                _new_Row["Active"] = 1;
            }
            else
            {
                _new_Row["Active"] = 0;
            }
            // Add sends id 0, while edit, copy, delete and activate send the selected template's
            // id.
            if (EditMode == 1)
            {
                _new_Row["EMRCareGroupTemplateID"] = 0;
            }
            else
            {
                _new_Row["EMRCareGroupTemplateID"] = EMRCareGroupTemplateID;
            }

            _Update_DataSet.Tables["Update"].Rows.Add(_new_Row);
            // Accepting changes moves the row from Added to Unchanged before the data set is sent.
            _Update_DataSet.AcceptChanges();

            Server.EMR svrAdmin = new Server.EMR();

            // The returned id becomes the selection target; if RefreshMe cannot find it, as after
            // a delete, it falls back to the active template.
            EMRCareGroupTemplateID = svrAdmin.EMRCareGroupTemplate_Update(_Update_DataSet, sContext.GenerateKey());
            RefreshMe();
            EditMode = 0;
        }

        private void btnTemplateCancel_Click(object sender, EventArgs e)
        {
            // Confirmation is only asked when an add or edit is pending; confirming reloads the
            // server data, which discards the typed values.
            if (EditMode > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("There are currently unsaved changes on this panel, cancel and lose all changes?",
                        "Cancel and lose changes?", System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) ==
                            System.Windows.Forms.DialogResult.Yes)
                {
                    RefreshMe();
                    EditMode = 0;
                }
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            EditMode = 4;
            ProcessSave();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Also counts unsaved edits inside the assignment panel, using its Save button's
            // enabled state as the signal.
            if ((EditMode > 0) || (panelCareGroupAssignment1.btnSave.Enabled))
            {
                if (System.Windows.Forms.MessageBox.Show("There are currently unsaved changes on this panel, Close and lose all changes?",
                        "Close and lose changes?", System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) ==
                                System.Windows.Forms.DialogResult.Yes)
                {
                    // Both close paths return OK to the caller.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void lstTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) leaves the fields and the current template unchanged.
            if (lstTemplates.SelectedIndex >= 0)
            {
                DataRowView _view = (DataRowView)lstTemplates.SelectedItem.DataBoundItem;
                txtTemplateName.Text = _view["TemplateName"].ToString();
                txtDescription.Text = _view["Description"].ToString();
                if ((int)_view["Active"] == 1)
                {
                    chkActive.Checked = true;
                    btnActivate.Enabled = false;
                }
                else
                {
                    chkActive.Checked = false;
                    btnActivate.Enabled = true;
                }

                // Only a different template triggers a reload. RefreshMe(false) keeps the list
                // binding and refreshes counts, panel and status for the new id.
                if (EMRCareGroupTemplateID != (int)_view["EMRCareGroupTemplateID"])
                {
                    EMRCareGroupTemplateID = (int)_view["EMRCareGroupTemplateID"];
                    RefreshMe(false);
                }
            }
        }

        private void frmCareGroupTemplateAdmin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved as "width,height" for the constructor to read next time.
            AppConfiguration.WriteConfigurationValue("EMR.frmCareGroupTemplateAdmin.WindowSize", this.Width + "," + this.Height);
        }

        private void EnableEdit(Boolean pEnable)
        {
            // True makes the name editable and disables the four list buttons; false reverses
            // both.
            txtTemplateName.ReadOnly = !pEnable;
            btnTemplateAdd.Enabled = btnTemplateEdit.Enabled = btnTemplateCopy.Enabled = btnTemplateDelete.Enabled = !pEnable;
        }
    }
}
