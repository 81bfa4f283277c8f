/*
 * Two lists show the document types assigned to the selected chart category, ordered by SortOrder,
 * and those still available, ordered by Description. dsDocuments is the snapshot from the last
 * server load, and _dtAssigned and _dtUnAssigned are working copies. The move and order buttons
 * edit the working copies, and each of them then rebuilds the lists through PopulateUI. Save
 * compares the working assigned table with the snapshot, sends one maintenance call per difference
 * and reloads. Cancel copies the snapshot back. editmode marks unsaved work, and the category
 * dropdown and VisibleChanged handlers ask before dropping it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Lets staff assign document types to a chart category and order them; edits stay in local
    /// tables until Save sends the differences to the server.
    /// </summary>
    public class PanelChartCategoryAssignment : Velreto.Client.Common.CustomUserControl, iFacilitySetup
    {
        /// <summary>
        /// Taken from the session in Initialize and passed with every select and maintenance call.
        /// </summary>
        int OrgUnitID;
        /// <summary>
        /// Scratch value for the entry being moved. The move and order handlers set it, then use it
        /// to find and reselect the entry after PopulateUI rebinds the lists.
        /// </summary>
        int xEMRDocumentTypeID;
        int GroupFlag;
        /// <summary>
        /// Initialize overwrites this with the first category's ID, or with 0 when there are no
        /// categories.
        /// </summary>
        int xEMRChartCategoryID = 1;
        bool editmode = false;   // Tells the System that the User has Unsaved Changes
        DataSet dsDocuments;
        DataSet dsChartCats;
        DataTable _dtAssigned;
        DataTable _dtUnAssigned;
        DataView dvAssigned;
        DataView dvUnAssigned;
        /// <summary>
        /// Dropdown index at the time of the last list selection. A declined category change sets
        /// the dropdown back to it.
        /// </summary>
        int ChartCatIndex;
        /// <summary>
        /// Holds the pending-changes flag while a declined category change is undone.
        /// </summary>
        bool editmodehold = false;
        /// <summary>
        /// Re-entry guard shared by the two list SelectedIndexChanged handlers.
        /// </summary>
        bool bSwitch;

        #region Startup
        public PanelChartCategoryAssignment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True from the first move or reorder until Save, a confirmed Cancel, or a confirmed
        /// discard.
        /// </summary>
        public bool EditMode
        {
            get { return editmode; }
        }

        /// <summary>
        /// The order matters: categories must be bound before the first one is chosen, and
        /// xEMRChartCategoryID must be set before RefreshServerData loads that category for
        /// PopulateUI to show.
        /// </summary>
        public void Initialize()
        {
            // A CheckAccess result above 2 hides the panel and skips loading any data.
            SecurityContext lcontext = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");

            if (lcontext.CheckAccess("EMR Chart Category Assignment", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }

            OrgUnitID = lcontext.OrgUnitID;


            FillChartCategoryDD();

            if (dsChartCats.Tables[0].Rows.Count > 0)
            {
                ddChartCat.SelectedValue = (int)dsChartCats.Tables[0].Rows[0]["ID"];
            }
            // SelectedValue is null when there are no categories, so the cast throws and the
            // category falls back to 0.
            try
            {
                xEMRChartCategoryID = (int)ddChartCat.SelectedValue;
            }
            catch
            {
                xEMRChartCategoryID = 0;
            }

            RefreshServerData();
            PopulateUI();

            this.Visible = true;
        }

        /// <summary>
        /// Binds the Categories table of the global admin data, with ID as the value and
        /// Description as the text.
        /// </summary>
        private void FillChartCategoryDD()
        {
            Velreto.Server.EMR server = new Velreto.Server.EMR();
            dsChartCats = server.EMRGlobalAdmin_Select(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            ddChartCat.ValueMember = "ID";
            ddChartCat.DisplayMember = "Description";
            ddChartCat.DataSource = dsChartCats.Tables["Categories"];
        }


        /// <summary>
        /// Rebuilds both views and rebinds the lists; nothing is selected afterwards, so the move
        /// and order buttons start disabled.
        /// </summary>
        private void PopulateUI() 
        {
            // Assigned rows are shown by SortOrder, so while the values run 0 to n-1 an item's
            // list index equals its SortOrder, which MoveGridItem relies on. Available rows are
            // shown alphabetically.
            dvAssigned = new DataView(_dtAssigned, "", "SortOrder", DataViewRowState.CurrentRows);

            dvUnAssigned = new DataView(_dtUnAssigned, "", "Description", DataViewRowState.CurrentRows);

            // Clearing DataSource first makes the list rebind even when the table reference is
            // unchanged.
            lstAssigned.DataSource = null;
            lstAssigned.DataSource = dvAssigned;
            lstAssigned.DisplayMember = "Description";
            lstAssigned.ValueMember = "xEMRDocumentTypeID";
            lstAssigned.SelectedIndex = -1;

            lstAvailable.DataSource = null;
            lstAvailable.DataSource = dvUnAssigned;
            lstAvailable.DisplayMember = "Description";
            lstAvailable.ValueMember = "xEMRDocumentTypeID";
            lstAvailable.SelectedIndex = -1;

            btnLeft.Enabled = false;
            btnRight.Enabled = false;
            btnUp.Enabled = false;
            btnDown.Enabled = false;

        }
        #endregion
        
        /// <summary>
        /// Loads both document tables for the current xEMRChartCategoryID.
        /// </summary>
        private void RefreshServerData()
        {
            Velreto.Server.EMR server = new Velreto.Server.EMR();
            dsDocuments = server.EMRChartCategoryDocuments_Select(this.xEMRChartCategoryID, OrgUnitID, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // Work on copies so dsDocuments keeps the last loaded state, which Save compares
            // against and Cancel restores from.
            _dtAssigned = dsDocuments.Tables["DocsAssigned"].Copy();
            _dtUnAssigned = dsDocuments.Tables["DocsUnAssigned"].Copy();

            
        }

        /// <summary>
        /// A category change with pending edits asks first; declining puts the dropdown back to
        /// ChartCatIndex.
        /// </summary>
        private void ddChartCat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The newly chosen category row. Its ID becomes xEMRChartCategoryID in the confirmed
            // branch and in the plain-change branch.
            DataRowView temp = (DataRowView)this.ddChartCat.SelectedItem;
            if (editmode)
            {
                if (DialogResult.Yes == MessageBox.Show("You have Pending Changes, Continuing will lose the changes\n Do you want to continue and lose your changes?",
                    "Cancel Verification?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    // Confirmed: the pending edits are dropped by loading the new category from
                    // the server, and Save and Cancel are disabled.
                    this.editmode = false;
                    this.xEMRChartCategoryID = Convert.ToInt32(temp["ID"]);
                    RefreshServerData();
                    EnableButtons(false);
                    PopulateUI();
                    return;
                }
                else
                {
                    // The reset below fires this handler again, so editmode is cleared first to
                    // send that call into the ChartCatIndex branch, which restores the pending
                    // flag from editmodehold.
                    editmodehold = editmode;
                    editmode = false;
                    ddChartCat.SelectedIndex = ChartCatIndex;
                }
            }
            else if (ddChartCat.SelectedIndex == ChartCatIndex)
            {
                if (editmodehold)
                {
                    editmode = editmodehold;
                }
            }
            else if (ddChartCat.SelectedIndex > -1 )
            {
                this.xEMRChartCategoryID = Convert.ToInt32(temp["ID"]);
                RefreshServerData();
                PopulateUI();
            }

        }

        public bool CheckEditMode()
        {
            return false;
        }
        #region Server Stuff
        /// <summary>
        /// Moves the selected available entry to the end of the assigned list, marks pending edits,
        /// and reselects the entry on the assigned side.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            EnableButtons(true);
            editmode = true;

            // Right is enabled only while an available item is selected, so SelectedIndex is a
            // valid index into dvUnAssigned, the view the list is bound to.
            xEMRDocumentTypeID = Convert.ToInt32(dvUnAssigned[lstAvailable.SelectedIndex]["xEMRDocumentTypeID"]);
            GroupFlag = Convert.ToInt32(dvUnAssigned[lstAvailable.SelectedIndex]["GroupFlag"]);
            var tempnewrow = _dtAssigned.NewRow();
            tempnewrow["xEMRDocumentTypeID"] = xEMRDocumentTypeID;
            tempnewrow["GroupFlag"] = GroupFlag;
            tempnewrow["Description"] = dvUnAssigned[lstAvailable.SelectedIndex]["Description"];
            // Appends at the end of the current list, e.g. 4 assigned rows give the new row
            // SortOrder 4.
            tempnewrow["SortOrder"] = _dtAssigned.Rows.Count;
            _dtAssigned.Rows.Add(tempnewrow);
            // Row states are cleared because Save compares values with the snapshot and does not
            // read RowState.
            _dtAssigned.AcceptChanges();
            
            // With rows already at 0 to 3 the new row's 4 fits as it is. The renumbering matters
            // when earlier values had gaps.
            UpdateSortOrder();
            

            // A type ID can appear with more than one group flag, so both are needed to remove
            // only the moved entry.
            foreach(DataRow removeit in _dtUnAssigned.Select("xEMRDocumentTypeID = " + xEMRDocumentTypeID + " AND GroupFlag=" + GroupFlag))
            {
                _dtUnAssigned.Rows.Remove(removeit);
            }
            // The loop bound uses the table count, which equals the view count because the view
            // has no row filter.
            this.PopulateUI();
            for (int i = 0; i < _dtAssigned.Rows.Count; i++)
            {
                if (xEMRDocumentTypeID == (int)dvAssigned[i]["xEMRDocumentTypeID"] && GroupFlag == (int)dvAssigned[i]["GroupFlag"])
                {
                    this.lstAssigned.SelectedIndex = i;
                    this.lstAvailable.SelectedIndex = -1;
                    break;
                }
            }
            
        }

        /// <summary>
        /// Moves the selected assigned entry back to the available list, closes the gap in
        /// SortOrder, and reselects the entry on the available side.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            EnableButtons(true);
            editmode = true;

            // Left is enabled only while an assigned item is selected, so the index is valid for
            // dvAssigned.
            xEMRDocumentTypeID = Convert.ToInt32(dvAssigned[lstAssigned.SelectedIndex]["xEMRDocumentTypeID"]);
            GroupFlag = Convert.ToInt32(dvAssigned[lstAssigned.SelectedIndex]["GroupFlag"]);
            DataRow tempnewrow = _dtUnAssigned.NewRow();
            tempnewrow["xEMRDocumentTypeID"] = xEMRDocumentTypeID;
            tempnewrow["GroupFlag"] = GroupFlag;
            tempnewrow["Description"] = dvAssigned[lstAssigned.SelectedIndex]["Description"];
            // No SortOrder is set on the returned row, since the available list sorts by
            // Description.
            _dtUnAssigned.Rows.Add(tempnewrow);
            foreach (DataRow removeit in _dtAssigned.Select("xEMRDocumentTypeID = " + xEMRDocumentTypeID + " AND GroupFlag=" + GroupFlag))
            {
                _dtAssigned.Rows.Remove(removeit);
            }
            _dtAssigned.AcceptChanges();

            // Removing an entry leaves a gap. For example, removing SortOrder 1 from 0 to 3 leaves
            // 0, 2, 3, which this renumbers to 0, 1, 2, so list index and SortOrder line up again.
            UpdateSortOrder();

            this.PopulateUI();
            for (int i = 0; i < _dtUnAssigned.Rows.Count; i++)
            {
                if (xEMRDocumentTypeID == (int)dvUnAssigned[i]["xEMRDocumentTypeID"] && GroupFlag == (int)dvUnAssigned[i]["GroupFlag"])
                {
                    this.lstAvailable.SelectedIndex = i;
                    this.lstAssigned.SelectedIndex = -1;
                    break;
                }
            }
        }

        /// <summary>
        /// Runs two passes against the snapshot. The first sends working rows that are new or
        /// renumbered; the second sends snapshot rows whose type and group flag are no longer
        /// assigned. For example, swapping A at 0 and B at 1 sends both with their new orders in
        /// the first pass and nothing in the second. Calls go out one at a time.
        /// </summary>
        private void ChangeDocumentAssignments()
        {
            Velreto.Server.EMR server = new Velreto.Server.EMR();
                             
            foreach (DataRow row in _dtAssigned.Rows)
            {
                // An assigned row is sent when no row in the last loaded snapshot matches its type
                // ID, sort order and group flag together, so a reordered row is sent again with
                // its new SortOrder, not only a newly added one.
                if (dsDocuments.Tables["DocsAssigned"].Select("xEMRDocumentTypeID = " + (int)row["xEMRDocumentTypeID"] + " AND SortOrder = " + (int)row["SortOrder"] +
                    " AND GroupFlag=" + (int)row["GroupFlag"]).Length == 0)
                {
                    //Doesn't Exist
                    server.EMRChartDocumentCategoryMaint((int)row["xEMRDocumentTypeID"], this.xEMRChartCategoryID, this.OrgUnitID,
                        0, (int)row["SortOrder"], (int)row["GroupFlag"], ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
            }

            // Removal check matches on type ID and group flag only, so a row that merely moved is
            // not sent here; each snapshot row absent from the working table is sent with -1 and
            // sort order 0.
            foreach (DataRow row in dsDocuments.Tables["DocsAssigned"].Rows)
            {
                if (_dtAssigned.Select("xEMRDocumentTypeID = " + (int)row["xEMRDocumentTypeID"] + " AND GroupFlag = " + (int)row["GroupFlag"]).Length == 0)
                {
                    //Doesn't Exist
                    server.EMRChartDocumentCategoryMaint((int)row["xEMRDocumentTypeID"], this.xEMRChartCategoryID, this.OrgUnitID,
                        -1, 0, (int)row["GroupFlag"], ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
            }

        }

        #endregion
        

        /// <summary>
        /// Records the category that list edits belong to, so a declined category change can be
        /// undone.
        /// </summary>
        private void lstAvailable_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChartCatIndex = ddChartCat.SelectedIndex;
            if (!this.bSwitch)
            {
                // Only a real selection changes the buttons; a -1 from clearing or rebinding
                // leaves them as they are.
                if (lstAvailable.SelectedIndex > -1)
                {
                    this.btnLeft.Enabled = false;
                    this.btnRight.Enabled = true;
                    this.btnUp.Enabled = false;
                    this.btnDown.Enabled = false;
                    // Clearing the other list raises its SelectedIndexChanged; bSwitch stops that
                    // handler from resetting the buttons just set here.
                    bSwitch = true;
                    this.lstAssigned.SelectedIndex = -1;
                    bSwitch = false;
                }
            }
        }

        private void lstAssigned_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChartCatIndex = ddChartCat.SelectedIndex;
            if (!this.bSwitch)
            {
                if (lstAssigned.SelectedIndex > -1)
                {
                    this.btnLeft.Enabled = true;
                    this.btnRight.Enabled = false;
                    bSwitch = true;
                    this.lstAvailable.SelectedIndex = -1;
                    bSwitch = false;
                    // Reordering needs at least two items.
                    if (lstAssigned.Items.Count > 1)
                    {
                        this.btnUp.Enabled = true;
                        this.btnDown.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Hiding the panel with pending edits asks whether to drop them; on Yes the lists are
        /// cleared and edit mode ends.
        /// </summary>
        private void PanelChartCategoryAssignment_VisibleChanged(object sender, EventArgs e)
        {
            // If the user declines, nothing changes and the edits stay pending.
            if (editmode)
            {
                if (DialogResult.Yes == MessageBox.Show("You have Pending Changes, Continuing will lose the changes\n Do you want to continue and lose your changes?",
                    "Cancel Verification?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    editmode = false;
                    EnableButtons(false);
                    // Unbinding empties both lists but keeps the working tables and the snapshot.
                    // The next PopulateUI, from a category change or Initialize, binds them again.
                    lstAssigned.DataSource = null;
                    lstAvailable.DataSource = null;
                    btnLeft.Enabled = false;
                    btnRight.Enabled = false;
                }
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no edits, the first pass finds every row in the snapshot and the second finds
            // every snapshot row still assigned, so nothing is sent.
            ChangeDocumentAssignments();
            editmode = false;
            // Reload after saving so the snapshot matches the server for the next comparison.
            this.RefreshServerData();
            PopulateUI();
            EnableButtons(false);
        }

        /// <summary>
        /// Save and Cancel always share one state; true means there is something to save or
        /// discard.
        /// </summary>
        private void EnableButtons(bool change)
        {
            btnCancel.Enabled = change;
            btnSave.Enabled = change;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Does nothing without pending edits. On No the edits stay.
            if (editmode)
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?",
                    "Cancel Verification?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    editmode = false;
                    EnableButtons(false);
                    // Discarding restores the working tables from the snapshot taken at the last
                    // load.
                    _dtAssigned = dsDocuments.Tables["DocsAssigned"].Copy();
                    _dtUnAssigned = dsDocuments.Tables["DocsUnAssigned"].Copy();
                    PopulateUI();
                }
            }
        }

        /// <summary>
        /// Opens the chart layout dialog modally over the parent form. Nothing on this panel is
        /// reloaded afterwards.
        /// </summary>
        private void btnViewChartLayout_Click(object sender, EventArgs e)
        {
            
            FormChartViewAdmin myDialog = new FormChartViewAdmin();
            myDialog.Initialize();
            myDialog.Visible = false;
            myDialog.StartPosition = FormStartPosition.CenterParent;
            myDialog.ShowDialog(this.ParentForm);
        }


        #region Moving Things Around

        private void btnUp_Click(object sender, EventArgs e)
        {
            editmode = true;
            // Kept so MoveGridItem can reselect the item after the rebind. That lookup takes the
            // first row with this type ID and does not compare GroupFlag.
            xEMRDocumentTypeID = Convert.ToInt32(dvAssigned[lstAssigned.SelectedIndex]["xEMRDocumentTypeID"]);

            int ThisPos = lstAssigned.SelectedIndex;
            // Position 0 cannot move further up.
            if (ThisPos > 0)
            {
                MoveGridItem(ThisPos, -1);
            }
            else
            {
                MessageBox.Show("The item is already First");
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            editmode = true;
            xEMRDocumentTypeID = Convert.ToInt32(dvAssigned[lstAssigned.SelectedIndex]["xEMRDocumentTypeID"]);

            int ThisPos = lstAssigned.SelectedIndex;
            // The last position cannot move further down.
            if (ThisPos < lstAssigned.Items.Count - 1)
            {
                MoveGridItem(ThisPos, 1);
            }
            else
            {
                MessageBox.Show("The item is already Last");
            }
        }

        /// <summary>
        /// Swaps the SortOrder values at CurPos and CurPos + Direction, so it relies on SortOrder
        /// matching the list position; moving index 2 down gives the rows at 2 and 3 the values 3
        /// and 2.
        /// </summary>
        private void MoveGridItem(int CurPos, int Direction)
        {
            // Both rows are found by value in one pass. If no row held AltPos, only the selected
            // row would change and two rows would share a value.
            int AltPos = CurPos + Direction;
            foreach (DataRow thisrow in _dtAssigned.Rows)
            {
                if ((int)thisrow["SortOrder"] == CurPos)
                {
                    thisrow["SortOrder"] = AltPos;
                }
                else if ((int)thisrow["SortOrder"] == AltPos)
                {
                    thisrow["SortOrder"] = CurPos;
                }
            
            }
            _dtAssigned.AcceptChanges();
            EnableButtons(true);
            
            // Rebinding loses the selection, so the moved item is found again in the re-sorted
            // view and reselected.
            PopulateUI();

            for (int i = 0; i < _dtAssigned.Rows.Count; i++)
            {
                if (xEMRDocumentTypeID == (int)dvAssigned[i]["xEMRDocumentTypeID"])
                {
                    this.lstAssigned.SelectedIndex = i;
                    this.lstAvailable.SelectedIndex = -1;
                    break;
                }
            }

        }

        /// <summary>
        /// Numbers rows 0 to n-1 in their current SortOrder sequence, keeping the values
        /// contiguous after an add or remove.
        /// </summary>
        private void UpdateSortOrder()
        {
            //Resort the order to the current position of the Sort order

            DataRow[] orderedRows = _dtAssigned.Select("", "SortOrder");
            // The array is fixed before the loop, so renumbering does not reorder it while it
            // runs. For example, values 0, 2, 5 become 0, 1, 2.
            for (int i = 0; i <= orderedRows.Length-1; i++)
            {
                orderedRows[i]["SortOrder"] = i;
            }
            _dtAssigned.AcceptChanges();
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.CustomComboBox ddChartCat;
        private System.Windows.Forms.ListBox lstAvailable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lstAssigned;
        private Velreto.Client.Common.VelretoButton btnRight;
        private Velreto.Client.Common.VelretoButton btnLeft;
        private Velreto.Client.Common.VelretoButton btnViewChartLayout;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnDown;
        private Velreto.Client.Common.VelretoButton btnUp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The move, order, Save and Cancel buttons start disabled, and the
        /// handlers the list, dropdown and visibility logic rely on are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.ddChartCat = new Velreto.Client.Common.CustomComboBox();
            this.lstAvailable = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lstAssigned = new System.Windows.Forms.ListBox();
            this.btnRight = new Velreto.Client.Common.VelretoButton();
            this.btnLeft = new Velreto.Client.Common.VelretoButton();
            this.btnViewChartLayout = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnDown = new Velreto.Client.Common.VelretoButton();
            this.btnUp = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(58, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Chart Category";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(471, 512);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ddChartCat
            // 
            this.ddChartCat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddChartCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddChartCat.FormattingEnabled = true;
            this.ddChartCat.Location = new System.Drawing.Point(61, 68);
            this.ddChartCat.Name = "ddChartCat";
            this.ddChartCat.Size = new System.Drawing.Size(215, 21);
            this.ddChartCat.TabIndex = 4;
            this.ddChartCat.SelectedIndexChanged += new System.EventHandler(this.ddChartCat_SelectedIndexChanged);
            // 
            // lstAvailable
            // 
            this.lstAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lstAvailable.Location = new System.Drawing.Point(61, 124);
            this.lstAvailable.Name = "lstAvailable";
            this.lstAvailable.Size = new System.Drawing.Size(262, 381);
            this.lstAvailable.TabIndex = 22;
            this.lstAvailable.SelectedIndexChanged += new System.EventHandler(this.lstAvailable_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(58, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Available Document Type";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(372, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Assigned Document Type";
            // 
            // lstAssigned
            // 
            this.lstAssigned.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lstAssigned.Location = new System.Drawing.Point(375, 124);
            this.lstAssigned.Name = "lstAssigned";
            this.lstAssigned.Size = new System.Drawing.Size(262, 381);
            this.lstAssigned.TabIndex = 24;
            this.lstAssigned.SelectedIndexChanged += new System.EventHandler(this.lstAssigned_SelectedIndexChanged);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRight.Enabled = false;
            this.btnRight.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRight.Icon = "go_24";
            this.btnRight.Location = new System.Drawing.Point(327, 141);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(44, 32);
            this.btnRight.TabIndex = 26;
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLeft.Enabled = false;
            this.btnLeft.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeft.Icon = "back_24";
            this.btnLeft.Location = new System.Drawing.Point(327, 179);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(44, 32);
            this.btnLeft.TabIndex = 27;
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnViewChartLayout
            // 
            this.btnViewChartLayout.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnViewChartLayout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnViewChartLayout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewChartLayout.Icon = "view_24";
            this.btnViewChartLayout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnViewChartLayout.Location = new System.Drawing.Point(282, 62);
            this.btnViewChartLayout.Name = "btnViewChartLayout";
            this.btnViewChartLayout.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnViewChartLayout.Size = new System.Drawing.Size(147, 32);
            this.btnViewChartLayout.TabIndex = 28;
            this.btnViewChartLayout.Text = "View Chart Layout";
            this.btnViewChartLayout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnViewChartLayout.UseVisualStyleBackColor = false;
            this.btnViewChartLayout.Click += new System.EventHandler(this.btnViewChartLayout_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(557, 512);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDown.Enabled = false;
            this.btnDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Icon = "arrow_dn";
            this.btnDown.Location = new System.Drawing.Point(643, 179);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(38, 32);
            this.btnDown.TabIndex = 31;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUp.Enabled = false;
            this.btnUp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Icon = "arrow_up";
            this.btnUp.Location = new System.Drawing.Point(643, 141);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(38, 32);
            this.btnUp.TabIndex = 30;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // PanelChartCategoryAssignment
            // 
            this.AccessibleName = "Chart Category Assignment";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnViewChartLayout);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.lstAssigned);
            this.Controls.Add(this.lstAvailable);
            this.Controls.Add(this.ddChartCat);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "PanelChartCategoryAssignment";
            this.Size = new System.Drawing.Size(792, 560);
            this.VisibleChanged += new System.EventHandler(this.PanelChartCategoryAssignment_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
