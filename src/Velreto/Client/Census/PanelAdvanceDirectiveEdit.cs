/*
 * Shows a client's advance directives in a grid ordered by Rank and edits one directive at a time
 * in the group box under it. Initialize loads the directive, contact and consent tables plus the
 * directive-type lookup, binds them, selects a row and leaves the inputs locked. Add and Edit
 * unlock the inputs through SetReadOnly(false), and Save checks them with IsValid before sending
 * only the changed rows. A successful save, delete or reorder, and an OK from the consent dialog,
 * each end by calling Initialize again to reload from the server. The handlers share the grid's
 * binding position, midxCurrentRow, mblnSuspendCellChange, EditMode and Action to decide when to
 * prompt before discarding edits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Census;
using Velreto.Client.ClientCaller;
using Velreto.Client.Common;
using Velreto.Client.EMR;

namespace Velreto.Client.Census
{
    public partial class PanelAdvanceDirectiveEdit : CustomUserControl
    {
        #region Class Declarations
        /// <summary>
        /// Holds "Add" or "Edit" while the inputs are unlocked and "" otherwise; btnSave uses it to
        /// choose between a new row and the selected one, and IsValid uses it to decide whether the
        /// selected row is left out of the duplicate check.
        /// </summary>
        string Action="";
        /// <summary>
        /// True while the inputs are unlocked; SetReadOnly sets it to the inverse of its argument,
        /// and btnCancel and the current-cell handler read it to decide whether to ask before
        /// discarding.
        /// </summary>
        bool EditMode;
        /// <summary>
        /// Id of the directive Initialize reselects after a reload; 0 makes it select the first row
        /// instead.
        /// </summary>
        int iAdvanceDirectiveID;
        /// <summary>
        /// Time of the last automatic scroll during a drag, used to limit scrolling to one step per
        /// second.
        /// </summary>
        DateTime LastScroll = DateTime.Now;
        /// <summary>
        /// Set around the programmatic reselection in dgAD_OnCurrentCellChanged so the event that
        /// reselection raises does not prompt a second time.
        /// </summary>
        bool mblnSuspendCellChange;
        /// <summary>
        /// int.MinValue is a sentinel that never equals a real position, so the next current-cell
        /// change is always treated as a move to a new row.
        /// </summary>
        int midxCurrentRow = int.MinValue;
        /// <summary>
        /// Grid row indexes where a drag started and where it was dropped; DragDrop turns them into
        /// a rank change.
        /// </summary>
        int intRowDragBegin;
        int intRowDragEnd;
        /// <summary>
        /// View over the AdvanceDirective table; every grid position used in this class is an index
        /// into this view.
        /// </summary>
        DataView dvAD;
        /// <summary>
        /// ds carries the AdvanceDirective, Contact and Consent tables for the client; xds carries
        /// the xAdvanceDirective type lookup.
        /// </summary>
        DataSet ds, xds;
        /// <summary>
        /// Rebuilt before most server calls, but the drag-drop and up/down rank calls use whichever
        /// instance was created last.
        /// </summary>
        Server.Client c;
        ClientContext CurrentClient;
        SecurityContext sContext;
        #endregion

        #region Constructors
        //Constructors
        public PanelAdvanceDirectiveEdit()
        {
            //Required Component Designer Functions
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        //Public Methods
        public bool Initialize() {
            // Both contexts are read from the cache on each call, so every reload picks up the
            // current user and client.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            EditMode = false;
            mblnSuspendCellChange = false;
            midxCurrentRow = int.MinValue;
            CurrentClient = (ClientContext)Cache.GetCacheObject("ClientContext");
            // Without access the panel is hidden and false is returned before any data is loaded.
            if (sContext.CheckAccess("Directives", "", CurrentClient.EpisodeID, true) == (int)AccessLevel.NO_ACCESS)
            {
                this.Visible = false;
                return false;
            }
            else
            {
                this.Visible = true;
            }
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ds = xds = null;

            c = new Server.Client();
            GetData set = new GetData();
            // The three tables read below (AdvanceDirective, Contact, Consent) all come from this
            // one call.
            ds = set.GetAdvanceDirectives(CurrentClient.ID);
            xds = set.AdvanceDirectiveSupport();
            
            cmbType.DataSource = xds.Tables["xAdvanceDirective"];
            cmbType.DisplayMember = "Description";
            cmbType.ValueMember = "xAdvanceDirectiveID";
            cmbContact.DataSource = ds.Tables["Contact"];
            cmbContact.DisplayMember = "FullName";
            cmbContact.ValueMember = "EntityID";

            // OriginalRows shows the original version of each row, so values assigned in btnSave
            // are not shown until the next reload.
            dvAD = new DataView(ds.Tables["AdvanceDirective"], "", "EffectiveDate", System.Data.DataViewRowState.OriginalRows);
            // Columns are built only on the first call; later calls just rebind the new view.
            if (dgAD.Columns.Count == 0)
            {
                dgAD.RowHeadersVisible = false;
                dgAD.AutoGenerateColumns = false;
                dgAD.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                // Drag reordering is turned on only with read-write access to Rank for the current
                // episode.
                dgAD.AllowDrop = sContext.CheckAccess("Directives", "Rank", CurrentClient.EpisodeID, true) == (int)AccessLevel.READ_WRITE;
                dgAD.PanelName = "Directives";

                DataGridViewColumnCustom colDDP = new DataGridViewColumnCustom();
                colDDP.DataPropertyName = "Rank";
                colDDP.HeaderText = "Rank";
                colDDP.MinimumWidth = 60;
                colDDP.FillWeight = 1;
                dgAD.AddGridColumn(colDDP);

                //Notes
                DataGridViewNotesColumn colNotes = new DataGridViewNotesColumn();
                colNotes.DataPropertyName = "HasNotes";
                colNotes.HeaderText = "Notes";
                colNotes.MinimumWidth = 35;
                colNotes.FillWeight = 1;
                dgAD.AddGridColumn(colNotes);

                //Date open
                DataGridViewShortDateColumn colStartDate = new DataGridViewShortDateColumn();
                colStartDate.DataPropertyName = "EffectiveDate";
                colStartDate.HeaderText = "Begin Date";
                colStartDate.MinimumWidth = 80;
                colStartDate.FillWeight = 3;
                dgAD.AddGridColumn(colStartDate);

                DataGridViewColumnCustom colType = new DataGridViewColumnCustom();
                colType.DataPropertyName = "xDescription";
                colType.HeaderText = "Type";
                colType.MinimumWidth = 335;
                colType.FillWeight = 60;
                dgAD.AddGridColumn(colType);

                DataGridViewColumnCustom colCName = new DataGridViewColumnCustom();
                colCName.DataPropertyName = "ContactName";
                colCName.HeaderText = "Contact Name";
                colCName.MinimumWidth = 236;
                colCName.FillWeight = 35;
                dgAD.AddGridColumn(colCName);

                // Columns are not sortable, so grid order always follows Rank, which the drag and
                // up/down positions depend on.
                foreach (DataGridViewColumn col in dgAD.Columns) { col.SortMode = DataGridViewColumnSortMode.NotSortable; }
            }
            dgAD.DataSource = dvAD;
            // The Rank sort replaces the EffectiveDate sort given to the view, so position 0 is
            // the row with the lowest Rank.
            dvAD.Sort = "Rank";
            dgAD.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgAD.AutoResizeColumns();
            // Reselects the row that was saved last; if its id is not in the view, this loop
            // selects nothing.
            if (iAdvanceDirectiveID != 0)
            {
                for (int x = 0; x < dvAD.Count; x++)
                {
                    if (Convert.ToInt32(dvAD[x]["AdvanceDirectiveID"]) == iAdvanceDirectiveID)
                    {
                        dgAD.SelectGridRowByIndex(x);
                        break;
                    }
                }
            }
            else if (dvAD.Count > 0)
                dgAD.SelectGridRowByIndex(0);

            // The inputs are cleared and locked first, then refilled from whichever row is now
            // selected.
            ClearUI();
            SetReadOnly(true);
            // A second check with episode 0 and false can still turn drag reordering off after the
            // episode check above turned it on.
            if (sContext.CheckAccess("Directives", "Rank", 0, false) != (int)AccessLevel.READ_WRITE)
            {
                dgAD.AllowDrop = false;
            }
            sContext.SetPanelSecurity(Controls,"Directives");
            PopulateUI();
            // The Consent table's first row decides the button: hidden unless ConsentSupport is
            // above 0 and the user has read-write ConsentButton access.
            if ((int)ds.Tables["Consent"].Rows[0]["ConsentSupport"] > 0)
            {
                if (sContext.CheckAccess("Directives", "ConsentButton", this.CurrentClient.EpisodeID, true) == (int)AccessLevel.READ_WRITE)
                {
                    btnConsent.Visible = true;
                }
                else
                {
                    btnConsent.Visible = false;
                }
            }
            else
            {
                btnConsent.Visible = false;
            }
            // An asterisk is added to the button text when ConsentMod is above 0.
            if ((int)ds.Tables["Consent"].Rows[0]["ConsentMod"] > 0)
            {
                btnConsent.Text = "Consent ... *";
            }
            Cursor.Current = System.Windows.Forms.Cursors.Default;

            return true;
        }
        #endregion
        #region Protected Methods
        //Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Private Methods
        //Validation
        bool IsValid()
        {
            // Every failed check adds a line to one message, so the user sees all problems in a
            // single box.
            bool b = true;
            string strMessage = "";

            if (dtpBeginDate.Text.Length == 0)
            {
                b = false;
                strMessage += "Begin Date Required\n";
            }
            else
            {
                // CheckValidDate runs only when some text was entered; an empty box gets its own
                // message.
                if (!dtpBeginDate.CheckValidDate())
                {
                    b = false;
                    strMessage += "Invalid Begin Date\n";
                }
            }
            if (cmbType.SelectedIndex < 0)
            {
                b = false;
                strMessage += "Type Required\n";
            }
            if (cmbContact.SelectedIndex < 0)
            {
                b = false;
                strMessage += "Contact Required\n";
            }

            // The duplicate scan runs only after the checks above pass, because it casts the
            // selected type to int and parses the date text.
            if (b)
            {
                if (Action == "Add")
                {
                    for (int index = 0; index < dvAD.Count; index++)
                    {
                        // On Add, any listed row with the same type and the same begin date is a
                        // duplicate; for example, type 3 on 01/05/2020 blocks a second type 3 on
                        // that date but allows it on 01/06/2020.
                        if (((int)cmbType.SelectedValue == (int)dvAD[index]["xAdvanceDirectiveID"]) && (DateTime.Parse(dtpBeginDate.Text) == (DateTime)dvAD[index]["EffectiveDate"]))
                        {
                            b = false;
                            strMessage += "Cannot Add Duplicate Directives\n";
                        }
                    }
                }
                else
                {
                    for (int index = 0; index < dvAD.Count; index++)
                    {
                        // On Edit, the row at the grid's current position is skipped, so saving a
                        // directive with its own type and date does not match itself.
                        if (((int)cmbType.SelectedValue == (int)dvAD[index]["xAdvanceDirectiveID"]) && (DateTime.Parse(dtpBeginDate.Text) == (DateTime)dvAD[index]["EffectiveDate"]) && (index != this.dgAD.BindingContext[dvAD].Position))
                        {
                            b = false;
                            strMessage += "Cannot Add Duplicate Directives\n";
                        }
                    }
                }
            }
            if (!b)
            {
                MessageBox.Show(strMessage, "Error: Directive");
            }

            return b;
        }
        //Attributes
        //This function returns a true if the user is editing data, false if the data is in ReadOnly mode 
        public bool CheckEditMode()
        {
            return EditMode;
        }
        //Methods
        private void ClearUI()
        {
            // Moving each combo's binding position to 0 and then setting SelectedIndex to -1
            // leaves both combos blank.
            dtpBeginDate.ClearDate();
            cmbType.BindingContext[xds.Tables["xAdvanceDirective"]].Position = 0;
            cmbType.SelectedIndex = -1;

            cmbContact.BindingContext[ds.Tables["Contact"]].Position = 0;
            cmbContact.SelectedIndex = -1;
            txtNotes.Text = "";
            // Clearing Action here is why btnAdd sets "Add" only after calling ClearUI.
            Action = "";
        }
        //This set will determine when UI allows editing and when the UI is locked down
        private void SetReadOnly(bool b)
        {
            // true locks the inputs and enables Add; false unlocks the inputs and enables only
            // Save and Cancel among the buttons.
            dtpBeginDate.SetReadOnly(b);
            dtpBeginDate.TabStop = !b;
            cmbType.Enabled = !b;
            cmbType.TabStop = !b;
            cmbContact.Enabled = !b;
            cmbContact.TabStop = !b;
            txtNotes.ReadOnly = b;
            txtNotes.TabStop = !b;

            //Buttons
            btnAdd.Enabled = b;
            btnAdd.TabStop = b;
            btnSave.Enabled = !b;
            btnSave.TabStop = !b;
            btnCancel.Enabled = !b;
            btnCancel.TabStop = !b;

            // Edit, Delete and the rank buttons need a selected row; for example, with 3 rows and
            // position 2, Up is enabled but Down is not, since 2 < 2 is false.
            int pos = dgAD.BindingContext[dvAD].Position;
            if (pos > -1)
            {
                btnEdit.Enabled = b;
                btnEdit.TabStop = b;
                btnDelete.Enabled = b;
                btnDelete.TabStop = b;
                btnUp.Enabled = b && pos > 0 && sContext.CheckAccess("Directives", "Rank", CurrentClient.EpisodeID, true) == (int)AccessLevel.READ_WRITE;
                btnDown.Enabled = b && pos < (dvAD.Count - 1) && sContext.CheckAccess("Directives", "Rank", CurrentClient.EpisodeID, true) == (int)AccessLevel.READ_WRITE;
            }
            else
            {
                btnEdit.Enabled = false;
                btnEdit.TabStop = false;
                btnDelete.Enabled = false;
                btnDelete.TabStop = false;

                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }

            EditMode = !b; //used by "CheckEditMode" used by census main to determine if it can add/delete users
            // Panel security is applied last so it can override the enable states set above.
            sContext.SetPanelSecurity(Controls, "Directives");

        }
        /// <summary>
        /// Clears and unlocks the inputs for a new directive and drops the grid selection, so
        /// clicking any row afterwards counts as a row change and prompts.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            //Add
            ClearUI();
            SetReadOnly(false);
            sContext.SetPanelSecurity(Controls, "Directives");
            Action = "Add";
            dgAD.ClearSelection();
            midxCurrentRow = int.MinValue;
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            c = new Server.Client();
            // Records the edited position so a current-cell event that stays on this row does not
            // prompt.
            midxCurrentRow = dgAD.BindingContext[dvAD].Position;
            // Loads a fresh copy of the directive from the server instead of using the grid's row.
            DataRow row = c.GetAdvanceDirectiveOne((int)dvAD[midxCurrentRow]["AdvanceDirectiveID"], sContext.GenerateKey()).Tables["AdvanceDirective"].Rows[0];

            dtpBeginDate.Text = ((DateTime)row["EffectiveDate"]).ToString("MM/dd/yyyy");

            try
            {
                // If assigning the stored type or contact throws, the catch blanks that combo.
                cmbType.SelectedValue = row["xAdvanceDirectiveID"];
            }
            catch
            {
                cmbType.BindingContext[xds.Tables["xAdvanceDirective"]].Position = 0;
                cmbType.SelectedValue = -1; //need to blank it out
            }

            try
            {
                cmbContact.SelectedValue = row["ContactID"];
            }
            catch
            {
                cmbContact.BindingContext[ds.Tables["Contact"]].Position = 0;
                cmbContact.SelectedValue = -1; //need to blank it out
            }
            txtNotes.Text = row["Notes"].ToString();
            //Methods
            SetReadOnly(false);
            Action = "Edit";


        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int pos = dgAD.BindingContext[dvAD].Position;
            // Nothing happens with no selected row or if the user answers No.
            if ((pos > -1) && DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected record?", "Delete Record?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                c = new Server.Client();
                // Any nonzero result from the server is treated as a failed delete.
                if (0 != c.DeleteAdvanceDirective((int)dvAD[pos]["AdvanceDirectiveID"], sContext.GenerateKey()))
                {
                    MessageBox.Show("There was an error deleting the record.", "Error: Directives");
                }
                else
                {
                    // The event text is read from the row before the reload; commas are removed
                    // from the description because they separate the key=value pairs.
                    string EventData = EMR.Common.BuildEventData("DirectiveType=" + dvAD[pos]["xDescription"].ToString().Replace(",", "") + ",DirectiveTypeID=" + dvAD[pos]["xAdvanceDirectiveID"].ToString());
                    EMR.Common.InsertQueue(32, EventData);
                    // Resets the reselect id so the reload selects the first row.
                    iAdvanceDirectiveID = 0;
                    Initialize();
                }
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                mblnSuspendCellChange = false;
                DataRow row;
                if (Action == "Add")
                {
                    // The new row gets id 0 and the client id, and is added to the table so the
                    // dataset reports it as a change.
                    row = ds.Tables["AdvanceDirective"].NewRow();
                    row["AdvanceDirectiveID"] = 0;
                    row["ClientID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).ID;
                    ds.Tables["AdvanceDirective"].Rows.Add(row);
                }
                else
                {
                    // Edit writes into the view's row at the selected position.
                    row = dvAD[dgAD.BindingContext[dvAD].Position].Row;
                }
                row["EffectiveDate"] = DateTime.Parse(dtpBeginDate.Text);
                try
                {
                    row["ContactID"] = cmbContact.SelectedValue;
                }
                catch
                {
                    // A contact that cannot be assigned is stored as 0, whereas a type that cannot
                    // be assigned leaves the row's previous value in place.
                    row["ContactID"] = 0;
                }
                try
                {
                    row["xAdvanceDirectiveID"] = cmbType.SelectedValue;
                }
                catch
                { }
                row["Notes"] = txtNotes.Text;

                c = new Server.Client();
                // With no pending changes no server call is made, and the stored id alone decides
                // whether this counts as a success.
                int iID = iAdvanceDirectiveID;
                if (ds.HasChanges()) {
                    iID = c.SetAdvanceDirective(ds.GetChanges(), sContext.GenerateKey());
                }
                // A positive id means the save succeeded; it is kept so Initialize reselects the
                // saved row.
                if (iID > 0)
                {
                    string strType = "";
                    try { strType = ((DataRowView)cmbType.SelectedItem)["Description"].ToString().Replace(",", ""); }
                    catch { }
                    string EventData = EMR.Common.BuildEventData("EditType=" + Action + ",DirectiveType=" + strType + ",DirectiveTypeID=" + cmbType.SelectedValue.ToString());
                    EMR.Common.InsertQueue(22, EventData);
                    iAdvanceDirectiveID = iID;
                    Initialize();
                }
                else
                {
                    MessageBox.Show("There was a problem saving your changes.", "Error: Directive");
                    // Rejecting changes removes an added row or restores the edited values, and
                    // edit mode stays on so the user can try again.
                    ds.Tables["AdvanceDirective"].RejectChanges();
                    EditMode = true;
                }
            }

        }
        private void btnCancel_Click(object sender, EventArgs e)
        {

            // Outside edit mode the button does nothing; in edit mode the user must confirm the
            // discard.
            if ((EditMode && (DialogResult.Yes == MessageBox.Show("Are you sure you wish to discard changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))))
            {
                Action = "";
                // The position is kept so the same row is reselected after the inputs are refilled
                // from it.
                int pos = dgAD.BindingContext[dvAD].Position;
                SetReadOnly(true);
                PopulateUI();
                dgAD.SelectGridRowByIndex(pos);
            }
        }
        //selection changed event
        private void dgAD_Sorted(object sender, EventArgs e)
        {
            if (dgAD.CurrentRow != null)
            {
                // Reselects the current row after a sort so the selection follows the moved row.
                this.dgAD.SelectGridRowByIndex(this.dgAD.CurrentRow.Index);
            }
        }
        private void dgAD_OnCurrentCellChanged(object sender, EventArgs e)
        {
            // A change counts only when the binding position differs from the remembered row and
            // the change did not come from the reselection below.
            int idxNewRow = dgAD.BindingContext[dvAD].Position;

            if (!(mblnSuspendCellChange) && (idxNewRow != midxCurrentRow))
            {
                // If the user keeps the edits, the grid goes back to the old row with the suspend
                // flag set; otherwise edit mode ends and the inputs show the new row, locked.
                if ((EditMode && (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))))
                {
                    mblnSuspendCellChange = true;
                    dgAD.SelectGridRowByIndex(midxCurrentRow);
                    mblnSuspendCellChange = false;
                }
                else
                {
                    EditMode = false;
                    PopulateUI();
                    SetReadOnly(true);
                }
            }
        }
        private void dgAD_DragOver(System.Object obj, System.Windows.Forms.DragEventArgs dro)
        {

            dro.Effect = DragDropEffects.Move;
            // Scrolls at most once a second, by one step, when the pointer is within 20 pixels of
            // the grid's top or bottom in screen coordinates.
            if (LastScroll.AddSeconds(1) < DateTime.Now)
            {
                if (dro.Y < dgAD.RectangleToScreen(dgAD.DisplayRectangle).Y + 20)
                {
                    dgAD.ScrollUp();
                }
                else if (dro.Y > dgAD.RectangleToScreen(dgAD.DisplayRectangle).Y + dgAD.Height - 20)
                {
                    dgAD.ScrollDown();
                }

                LastScroll = DateTime.Now;
            }
        }
        private void dgAD_MouseDown(System.Object obj, System.Windows.Forms.MouseEventArgs mea)
        {
            // A press on a row starts a drag carrying the DataRow of the grid's current row, and
            // stores the pressed row index as the drag start; a press outside any row (index -1)
            // starts nothing.
            int RI = dgAD.HitTest(mea.X, mea.Y).RowIndex;
            if (RI > -1)
            {
                intRowDragBegin = RI;
                DataRow obj2 = dvAD[dgAD.CurrentRow.Index].Row;

                DoDragDrop(obj2, DragDropEffects.Move);
            }
        }
        private void dgAD_DragDrop(System.Object obj, System.Windows.Forms.DragEventArgs dea)
        {
            DataRow row = (DataRow)dea.Data.GetData(typeof(System.Data.DataRow));
            // Subtracting the grid's location before PointToClient turns the screen drop point
            // into grid-local coordinates for HitTest.
            Point pt = PointToClient(new Point(dea.X - dgAD.Location.X, dea.Y - dgAD.Location.Y));
            intRowDragEnd = dgAD.HitTest(pt.X, pt.Y).RowIndex;
            // A difference of 0 (dropped on itself) or -1 (dropped on the next row) leaves the
            // order as it is, so nothing is sent and no reload happens.
            int iVal = intRowDragBegin - intRowDragEnd;
            if (iVal != 0 && iVal != -1)
            {
                if (intRowDragEnd == -1)
                {
                    if (dgAD.HitTest(pt.X, pt.Y).Type.ToString() == "None")
                    {//We are in the datagrid, but below all rows
                        // A drop below the last row uses Count as the target, which moves the
                        // directive to the end.
                        intRowDragEnd = dvAD.Count; //This will bring this item to the end
                    }
                }
                if (intRowDragEnd != -1)
                {
                    // Moving down targets end - 1 because the rows below close the gap when the
                    // dragged row leaves; for example, begin 1 and end 4 sends (1, 3).
                    if (intRowDragBegin < intRowDragEnd)
                    {
                        c.SetAdvanceDirectiveRank(CurrentClient.ID, intRowDragBegin, (intRowDragEnd - 1), sContext.GenerateKey());
                    }
                    else
                    {
                        c.SetAdvanceDirectiveRank(CurrentClient.ID, intRowDragBegin, intRowDragEnd, sContext.GenerateKey());
                    }
                }
                // Reloads even when the drop landed on no row and no rank call was made.
                Initialize();
            }
        }
        private void PopulateUI()
        {
            int pos = dgAD.BindingContext[dvAD].Position;
            // With no selected row the inputs are left as they are and only the rank buttons are
            // updated.
            if (pos > -1)
            {
                DataRow AD = dvAD[pos].Row;
                dtpBeginDate.Text = ((DateTime)AD["EffectiveDate"]).ToString("MM/dd/yyyy");

                try
                {
                    cmbType.SelectedValue = AD["xAdvanceDirectiveID"];
                }
                catch
                {
                    cmbType.BindingContext[xds.Tables["xAdvanceDirective"]].Position = 0;
                    cmbType.SelectedValue = -1; //need to blank it out
                }

                try
                {
                    cmbContact.SelectedValue = AD["ContactID"];
                }
                catch
                {
                    cmbContact.BindingContext[ds.Tables["Contact"]].Position = 0;
                    cmbContact.SelectedValue = -1;
                }

                txtNotes.Text = AD["Notes"].ToString();
            }
            if (sContext.CheckAccess("Directives", "Rank", CurrentClient.EpisodeID, true) == (int)AccessLevel.READ_WRITE)
            {
                btnUp.Enabled = (pos > 0);
                btnDown.Enabled = (pos < (dvAD.Count - 1));
            }
            else
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
            // Resets to the sentinel so the next current-cell change is treated as a move to a new
            // row.
            midxCurrentRow = int.MinValue;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // Moving down is refused with a message when the selected row is already last.
            int iCurPos = dgAD.BindingContext[dvAD].Position;
            //Check for bounday cases - invalid
            if (iCurPos < dvAD.Count - 1)
            {
                MoveGridItem(iCurPos, 1);
            }
            else
            {
                MessageBox.Show("This directive is already ranked last");
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            int iCurPos = dgAD.BindingContext[dvAD].Position;
            if (iCurPos > 0)
            {
                MoveGridItem(iCurPos, -1);
            }
            else
            {
                MessageBox.Show("This directive is already ranked first");
            }
        }
        private void MoveGridItem(int CurPos, int Direction)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The target position is one step from the current one; after the reload, the row
            // whose Rank is target + 1 is selected, so moving position 2 down selects the row with
            // Rank 4.
            int iRef = CurPos + Direction;
            c.SetAdvanceDirectiveRank(CurrentClient.ID, CurPos, iRef, sContext.GenerateKey());
            Initialize();
            PositionGrid(iRef + 1);
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        private void PositionGrid(int Rank)
        {
            // If no row has the given Rank, the selection stays cleared.
            dgAD.ClearSelection();
            for (int x = 0; x < dvAD.Count; x++)
            {
                if (Convert.ToInt32(dvAD[x]["Rank"]) == Rank)
                {
                    dgAD.SelectGridRowByIndex(x);
                    break;
                }
            }
        }
        #endregion

        private void btnConsent_Click(object sender, EventArgs e)
        {
            // open form to edit consent
            frmHL7Consent frm = new frmHL7Consent();
            // The dialog is initialized before it is shown, and only an OK result reloads the
            // panel, refreshing the consent flags and button text.
            frm.Initialize();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK )
            {
                // requery on refresh
                Initialize();
            }
        }
    }
}
