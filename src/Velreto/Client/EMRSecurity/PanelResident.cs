/*
 * Shows and edits, for one facility and one user, which residents or which units that user is
 * restricted to, and saves the result through the EMR server object. Initialize checks access,
 * loads the security data set once and binds both combo boxes. BuildControls then redraws the page
 * from those cached rows for the current facility and user. RestrictType picks the mode: 1 fills
 * panel1 with one CtrlResidentSecurity row per resident, and any other value fills txtUnit and
 * dtUnit with units. The Initialized flag stops the handlers from acting while controls are
 * changed in code, and Dirty records unsaved edits until Save or a rebuild clears them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.EMRSecurity
{
    public partial class PanelResident : CustomUserControl, iEMRSecurity
    {
        /// <summary>
        /// UserID and FacilityID hold the current selection. BuildControls and Save filter and
        /// write by these fields, not by what the combo boxes show at that moment.
        /// </summary>
        private int UserID = 0;
        /// <summary>
        /// While false, the combo box and check box handlers do nothing. This lets code set
        /// selections and check states without setting off rebuilds or prompts.
        /// </summary>
        private bool Initialized = false;
        private int FacilityID = 0;
        /// <summary>
        /// Holds the server result. The EMRUser table feeds the user list and names, and the
        /// EMRSecurityResident table holds the saved restriction rows for every facility and user
        /// pair.
        /// </summary>
        private DataSet dsData;
        /// <summary>
        /// Holds one UnitID per selected unit in unit mode. It is created in Initialize, so
        /// BuildControls and the unit handlers need Initialize to have run first.
        /// </summary>
        private DataTable dtUnit;
        /// <summary>
        /// The value 1 means a restriction by resident. The handlers set 2 for units, and Save
        /// writes 1 or 2 to match.
        /// </summary>
        private int RestrictType = 1;
        private bool Dirty = false;

        public PanelResident()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The event arguments carry facility, user, the constant 1 and the user's name.
        /// BuildControls raises the event each time it runs.
        /// </summary>
        public delegate void ContextChangeEventHandler(object Panel, ContextChangeEventArgs ContextArgs);
        public event ContextChangeEventHandler OnContextChange;

        #region iEMRSecurity Members

        /// <summary>
        /// The FacilityID parameter hides the field of the same name. The unqualified FacilityID
        /// below is the parameter and this.FacilityID is the field.
        /// </summary>
        public void Initialize(int FacilityID, int AssignID, int AssignType, string AssignText)
        {
            // Binding data sources and setting SelectedValue below raise SelectedIndexChanged.
            // This keeps those handlers from rebuilding until setup is done.
            Initialized = false;
            SecurityContext secContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Access is granted only when CheckAccess returns exactly READ_WRITE (2). Any other level
            // hides the whole panel, and nothing else below runs.
            bool blnHasAccess = secContext.CheckAccess("EMR Resident Security", "", 0, true) == (int)AccessLevel.READ_WRITE;

            if (!blnHasAccess)
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
                dtUnit = new DataTable("UnitTab");
                dtUnit.Columns.Add(new DataColumn("UnitID", typeof(int)));

                Velreto.Server.EMR objEMR = new Velreto.Server.EMR();
                dsData = objEMR.SecurityResidentAdminSelect(secContext.GenerateKey());

                DataSet dsCache = (DataSet)Cache.GetCacheObject("OrgUnitSupport");
                // Takes only the OrgUnit rows whose xOrgUnitID equals 2, sorted by FullName, as
                // the facility list.
                DataView dvOrgUnit = new DataView(dsCache.Tables["OrgUnit"], "xOrgUnitID = 2", "FullName", DataViewRowState.CurrentRows);

                cmbFacility.DataSource = dvOrgUnit;
                cmbFacility.DisplayMember = "FullName";
                cmbFacility.ValueMember = "OrgUnitID";
                // Index 0 needs at least one facility row. The field then starts on the first
                // facility in sort order.
                cmbFacility.SelectedIndex = 0;

                DataView dvUser = new DataView(dsData.Tables["EMRUser"], "UserID > 0", "Name", DataViewRowState.CurrentRows);
                cmbUser.DataSource = dvUser;
                cmbUser.DisplayMember = "Name";
                cmbUser.ValueMember = "UserID";
                cmbUser.SelectedIndex = 0;
                this.FacilityID = (int)cmbFacility.SelectedValue;

                // A requested facility overrides the first entry. If setting SelectedValue throws,
                // the empty catch keeps the first facility and leaves the field as set just above.
                if (FacilityID > 0)
                {
                    try
                    {
                        cmbFacility.SelectedValue = FacilityID;
                        this.FacilityID = FacilityID;
                    }
                    catch
                    {
                    }
                }

                this.UserID = (int)cmbUser.SelectedValue;
                // Only an assignment of type 1 with a positive ID preselects a user. Any other
                // call keeps the first user by name.
                if (AssignType == 1 && AssignID > 0)
                {
                    this.UserID = AssignID;
                    cmbUser.SelectedValue = AssignID;
                }
                
                BuildControls();
                Initialized = true;
            }
        }

        public void BuildControls()
        {
            // Clears the UI and the unit table before refilling them, and clears Dirty. Any
            // unsaved edit is therefore dropped whenever the facility or user changes, Cancel is
            // chosen, or a save completes.
            Initialized = false;
            Dirty = false;
            txtUnit.Text = "";
            dtUnit.Rows.Clear();
            panel1.Controls.Clear();

            DataRow[] dr;
            if (OnContextChange != null)
            {
                string strUserName = "";
                // Looks up the display name for the context event. If no EMRUser row matches, the
                // name sent is empty.
                dr = dsData.Tables["EMRUser"].Select("UserID=" + UserID.ToString());
                if (dr.GetLength(0) > 0)
                {
                    strUserName = dr[0]["Name"].ToString();
                }
                OnContextChange(this, new ContextChangeEventArgs(FacilityID, UserID, 1, strUserName));
            }

            // Gathers every saved restriction row for the current pair. The first row's
            // RestrictType decides the mode for all of them. With no rows the mode stays 1 and the
            // resident panel is left empty.
            dr = dsData.Tables["EMRSecurityResident"].Select("FacilityID=" + FacilityID.ToString() + " AND UserID=" + UserID.ToString());

            RestrictType = 1;
            if (dr.GetLength(0) > 0)
            {
                RestrictType = (int)dr[0]["RestrictType"];
            }
            // Initialized is false here, so setting both check boxes does not run their handlers'
            // mode-switch logic.
            chkResident.Checked = (RestrictType == 1);
            chkUnit.Checked = !(RestrictType == 1);
            SetupUI();

            if (RestrictType == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                panel1.SuspendLayout();
                // Each row is placed 36 pixels below the one before. For example, i = 2 lands at y
                // = 72.
                for (int i = 0; i < dr.GetLength(0); i++)
                {
                    string strDOB = "";
                    try
                    {
                        // A DOB that is empty or can't be parsed leaves the date blank instead of
                        // stopping the build.
                        strDOB = DateTime.Parse(dr[i]["DOB"].ToString()).ToString("MM/dd/yyyy");
                    }
                    catch
                    {
                    }

                    CtrlResidentSecurity objControl = new CtrlResidentSecurity();
                    objControl.Initialize(dr[i]["FullName"].ToString(), dr[i]["ClientNumber"].ToString(), 
                        strDOB,
                        Convert.ToInt32(dr[i]["ReadOnly"].ToString()), 
                        Convert.ToInt32(dr[i]["RestrictID"].ToString()));
                    objControl.OnResidentUpdate += new CtrlResidentSecurity.ResidentUpdateEventHandler(objControl_OnResidentUpdate);
                    objControl.OnResidentDelete += new CtrlResidentSecurity.ResidentDeleteEventHandler(objControl_OnResidentDelete);
                    panel1.Controls.Add(objControl);
                    objControl.Location = new Point(0, i * 36);
                    objControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    objControl.Width = panel1.Width;
                }
                panel1.ResumeLayout(false);
                panel1.PerformLayout();
                Cursor.Current = Cursors.Default;
            }
            else
            {
                // Unit mode lists each unit's FullName, comma separated, in txtUnit and stores its
                // RestrictID in dtUnit. Save sends those IDs back later.
                for (int i = 0; i < dr.GetLength(0); i++)
                {
                    if (txtUnit.Text.Length > 0)
                    {
                        txtUnit.Text = txtUnit.Text + ", ";
                    }
                    txtUnit.Text = txtUnit.Text + dr[i]["FullName"].ToString();
                    DataRow drUnit = dtUnit.NewRow();
                    drUnit["UnitID"] = (int)dr[i]["RestrictID"];
                    dtUnit.Rows.Add(drUnit);
                }
            }

            Initialized = true;
        }

        private void RepositionControls()
        {
            Cursor.Current = Cursors.WaitCursor;
            // In an AutoScroll panel, child locations are relative to the scrolled origin.
            // Scrolling back to the top first makes i * 36 an absolute offset.
            panel1.AutoScrollPosition = new Point(0, 0);
            panel1.SuspendLayout();
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                panel1.Controls[i].Location = new Point(0, i * 36);
            }
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Removing a row leaves a gap, so the rest are restacked. Removal counts as an unsaved
        /// change.
        /// </summary>
        private void objControl_OnResidentDelete(object CtrlResident, EventArgs DeleteArgs)
        {
            panel1.Controls.Remove((Control)CtrlResident);
            RepositionControls();
            Dirty = true;
        }

        private void objControl_OnResidentUpdate(object CtrlResident, EventArgs UpdateArgs)
        {
            Dirty = true;
        }

        private void SetupUI()
        {
            // Only the controls for the active mode are enabled: the unit picker in unit mode,
            // both search buttons in resident mode.
            btnUnit.Enabled = !(RestrictType == 1);
            btnSearch.Enabled = RestrictType == 1;
            btnActiveSearch.Enabled = RestrictType == 1;
        }

        public bool EditMode
        {
            get { return Dirty; }
        }
        // FormStart asks the open page by this name before it switches pages.
        public bool CheckEditMode() { return EditMode; }

        #endregion

        private void cmbFacility_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Initialized)
            {
                if (Dirty)
                {
                    // Answering No puts back the previous facility with Initialized off, so
                    // restoring the selection does not re-enter this handler.
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        Initialized = false;
                        cmbFacility.SelectedValue = FacilityID;
                        Initialized = true;
                        return;
                    }
                }
                // Both Yes and a clean page reach this point. BuildControls rebuilds from dsData
                // and the unsaved edits are lost.
                FacilityID = (int)cmbFacility.SelectedValue;
                BuildControls();
            }
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Initialized)
            {
                if (Dirty)
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        Initialized = false;
                        cmbUser.SelectedValue = UserID;
                        Initialized = true;
                        return;
                    }
                }
                UserID = (int)cmbUser.SelectedValue;
                BuildControls();
            }
        }

        private void chkUnit_CheckedChanged(object sender, EventArgs e)
        {
            if (Initialized)
            {
                // Switching to unit mode discards the resident rows shown. Unchecking chkResident
                // here raises its handler, which finds chkUnit checked and does nothing.
                if (chkUnit.Checked)
                {
                    chkResident.Checked = false;
                    RestrictType = 2;
                    panel1.Controls.Clear();
                    Dirty = true;
                    SetupUI();
                }
                else
                {
                    // Unchecking this box while the other is also unchecked re-checks it, so one
                    // mode always stays selected. Initialized is restored to its earlier value,
                    // not forced to true.
                    if (!chkResident.Checked)
                    {
                        bool blnInitialize = Initialized;
                        Initialized = false;
                        chkUnit.Checked = true;
                        Initialized = blnInitialize;
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // On a clean page the rebuild runs with no prompt. On a dirty page it runs only when
            // Yes is chosen.
            if (!Dirty || MessageBox.Show("Are you sure you want to discard your changes?", "Cancel Confirmation", MessageBoxButtons.YesNo)
                == DialogResult.Yes)
            {
                BuildControls();
            }
        }

        private void chkResident_CheckedChanged(object sender, EventArgs e)
        {
            if (Initialized)
            {
                if (chkResident.Checked)
                {
                    chkUnit.Checked = false;
                    // Switching to resident mode empties the unit IDs that Save would send.
                    // txtUnit keeps its text until the next rebuild.
                    dtUnit.Rows.Clear();
                    RestrictType = 1;
                    Dirty = true;
                    SetupUI();
                }
                else
                {
                    if (!chkUnit.Checked)
                    {
                        bool blnInitialize = Initialized;
                        Initialized = false;
                        chkResident.Checked = true;
                        Initialized = blnInitialize;
                    }
                }
            }
        }

        /// <summary>
        /// This is a linear scan of panel1. Each child is cast to CtrlResidentSecurity, so only
        /// those rows may be added to panel1.
        /// </summary>
        private bool CheckDuplicateResident(int ResidentID)
        {
            foreach (CtrlResidentSecurity objControl in panel1.Controls)
            {
                if (objControl.ResidentID == ResidentID)
                {
                    return true;
                }
            }
            return false;
        }

        private void btnActiveSearch_Click(object sender, EventArgs e)
        {
            Common.frmActiveResidentSearch frmSearch = new Common.frmActiveResidentSearch();
            frmSearch.Initialize(FacilityID);
            frmSearch.StartPosition = FormStartPosition.CenterParent;
            frmSearch.ShowDialog(this.ParentForm);
            // Only a result with an EpisodeID above zero is added. Any other outcome of the dialog
            // adds nothing.
            if (frmSearch.EpisodeID > 0)
            {
                int intResidentID = frmSearch.ResidentID;
                string strResidentName = frmSearch.ResidentName;
                string strResidentNum = frmSearch.ResidentNum;
                string strDOB = frmSearch.DOB;
                AddSearchResult(strResidentName, strResidentNum, strDOB, intResidentID);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Census.FormClientSearch frmSearch = new Census.FormClientSearch(this.FacilityID);
            frmSearch.StartPosition = FormStartPosition.CenterParent;
            frmSearch.ShowDialog(this.ParentForm);
            if (frmSearch.SearchContext.EpisodeID > 0)
            {
                int intResidentID = frmSearch.SearchContext.ID;
                // Builds the name as last name, comma, first name, space, middle name. An empty
                // middle name leaves a trailing space.
                string strResidentName = frmSearch.SearchContext.LastName + ", " + frmSearch.SearchContext.FirstName + " " + frmSearch.SearchContext.MiddleName;
                string strResidentNum = frmSearch.SearchContext.ClientNumber;
                string strDOB = "";
                try
                {
                    strDOB = DateTime.Parse(frmSearch.SearchContext.DOB.ToString()).ToString("MM/dd/yyyy");
                }
                catch
                {
                }

                AddSearchResult(strResidentName, strResidentNum, strDOB, intResidentID);
            }
        }

        private void AddSearchResult(string ResidentName, string ResidentNum, string DOB, int ResidentID)
        {
            // A resident already on the panel is refused with a message, and Dirty is left
            // unchanged.
            if (CheckDuplicateResident(ResidentID))
            {
                MessageBox.Show("Can not add a duplicate Resident.");
            }
            else
            {
                CtrlResidentSecurity objControl = new CtrlResidentSecurity();
                objControl.Initialize(ResidentName, ResidentNum, DOB, 0, ResidentID);
                panel1.Controls.Add(objControl);
                objControl.OnResidentUpdate += new CtrlResidentSecurity.ResidentUpdateEventHandler(objControl_OnResidentUpdate);
                objControl.OnResidentDelete += new CtrlResidentSecurity.ResidentDeleteEventHandler(objControl_OnResidentDelete);

                // The child index after Add is the last position, so a fourth row goes to y = 108.
                objControl.Location = new Point(0, 36 * panel1.Controls.GetChildIndex(objControl));
                objControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                objControl.Width = panel1.Width;
                Dirty = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the server unless an edit was recorded.
            if (Dirty)
            {
                Cursor.Current = Cursors.WaitCursor;
                DataSet dsUpdate = new DataSet("UpdateDS");
                // Clone copies only the schema of EMRSecurityResident, so the update set starts
                // empty. An empty panel or unit list sends a table with no rows.
                dsUpdate.Tables.Add(dsData.Tables["EMRSecurityResident"].Clone());
                
                if (RestrictType == 1)
                {
                    // Each row keeps its own ReadOnly flag. Unit rows below always use 0.
                    foreach (CtrlResidentSecurity objControl in panel1.Controls)
                    {
                        DataRow drSave = dsUpdate.Tables["EMRSecurityResident"].NewRow();
                        drSave["ReadOnly"] = objControl.ReadOnly;
                        drSave["RestrictID"] = objControl.ResidentID;
                        drSave["RestrictType"] = 1;
                        dsUpdate.Tables["EMRSecurityResident"].Rows.Add(drSave);
                    }
                }
                else
                {
                    foreach (DataRow dr in dtUnit.Rows)
                    {
                        DataRow drSave = dsUpdate.Tables["EMRSecurityResident"].NewRow();
                        drSave["ReadOnly"] = 0;
                        drSave["RestrictID"] = Convert.ToInt32(dr["UnitID"].ToString());
                        drSave["RestrictType"] = 2;
                        dsUpdate.Tables["EMRSecurityResident"].Rows.Add(drSave);
                    }
                }
                


                Velreto.Server.EMR objEMR = new Velreto.Server.EMR();
                // Writes the new rows for the current user and facility, then reloads dsData so
                // BuildControls shows what the server now holds and clears Dirty.
                objEMR.SecurityResidentAdminUpdate(UserID, this.FacilityID, 
                    dsUpdate, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                dsData = objEMR.SecurityResidentAdminSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                BuildControls();
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Permissions Saved");
            }
            else
            {
                MessageBox.Show("There are no changes to save.");
            }
        }

        private void btnUnit_Click(object sender, EventArgs e)
        {
            frmUnitSelect frmUnit = new frmUnitSelect();
            // Passes the current dtUnit so the dialog can start from the present selection.
            frmUnit.Initialize(FacilityID, dtUnit);
            frmUnit.StartPosition = FormStartPosition.CenterParent;
            frmUnit.ShowDialog(this.ParentForm);
            // Only a saved dialog changes anything. In that case the unit list is fully replaced
            // by alSaved, and each entry is converted to an int.
            if (frmUnit.Saved)
            {
                Dirty = true;
                dtUnit.Rows.Clear();
                List<string> listUnits = frmUnit.alSaved;
                for (int i = 0; i < listUnits.Count; i++)
                {
                    dtUnit.Rows.Add(new object[] { Convert.ToInt32(listUnits[i]) });
                }

                DataSet dsOrgUnit = (DataSet)Cache.GetCacheObject("OrgUnitSupport");
                txtUnit.Text = "";
                foreach (DataRow dr in dtUnit.Rows)
                {
                    // Each name comes from the cached OrgUnit Name column. A unit ID with no
                    // matching row stays in dtUnit but is left out of txtUnit.
                    DataRow[] drOrgUnit = dsOrgUnit.Tables["OrgUnit"].Select("OrgUnitID=" + dr["UnitID"].ToString());
                    if (drOrgUnit.GetLength(0) > 0)
                    {
                        if (txtUnit.Text.Length > 0)
                        {
                            txtUnit.Text = txtUnit.Text + ", ";
                        }
                        txtUnit.Text = txtUnit.Text + drOrgUnit[0]["Name"].ToString();
                    }
                }
            }
        }
    }
}
