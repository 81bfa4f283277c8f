/*
 * Holds one table that pairs financial-system users with clinical-system users, and lets the user
 * review, pair, unpair, confirm and save those pairings. Initialize stores the table, and
 * RefreshMatchData binds three views over it: the main grid sorted by match strength, and two
 * picker lists of one-sided rows. The selection handlers keep the chosen rows in fields. Add Match
 * opens the picker for the missing side, Select merges the picked row into the current row and
 * deletes the picked row, and Remove Match splits a pair back into two rows. After each edit the
 * table is committed and all grids are rebound. Save writes the grid's Confirm and Dismiss ticks
 * into the table, sends a copy to the server, and then takes the server's reply or restores the
 * table that was sent.
 */
using System;
using System.Data;

namespace Velreto.Client.Admin
{
    /// <summary>
    /// Summary description for frmUserMatching.
    /// </summary>
    public class frmUserMatching : System.Windows.Forms.Form
    {
        #region [ Class Declarations]
        /// <summary>
        /// Each dtMatch row is one of three kinds. A paired row has both Username and CUsername
        /// set. A financial-only row has CUsername = ''. A clinical-only row has Username = ''.
        /// Every edit below keeps rows in one of these shapes, because the unmatched lists are
        /// filtered on the empty strings.
        /// </summary>
        public DataTable dtMatch;
        /// <summary>
        /// View of the financial-only rows (CUsername = ''), rebuilt by each RefreshMatchData and
        /// bound to rgvFinNoMatch.
        /// </summary>
        private DataView dvFNM;
        /// <summary>
        /// View of the clinical-only rows (Username = ''), rebuilt by each RefreshMatchData and
        /// bound to rgvClinNoMatch.
        /// </summary>
        private DataView dvCNM;
        /// <summary>
        /// Row view currently selected in rgvData, or null until a row is selected. btnMatch_Click
        /// reads it.
        /// </summary>
        private DataRowView drvMatch;
        /// <summary>
        /// 1 means the picker offers clinical users for a financial row, 2 means financial users
        /// for a clinical row. btnMatch_Click sets it and btnSelect_Click reads it. Select is only
        /// enabled after btnMatch_Click has set it.
        /// </summary>
        private int MatchTo;
        /// <summary>
        /// Cached IDs and names of the last row picked or unpaired. The two picker handlers and
        /// btnRemoveMatch_Click overwrite them.
        /// </summary>
        private int FUserID;
        private int CUserID;
        private string FUserName = "";
        private string FLastName = "";
        private string FFirstName = "";
        private string CUserName = "";
        private string CLastName = "";
        private string CFirstName = "";
        private string CGroup = "";
        #endregion
        #region [ Designer Declarations ]
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Picker lists for each side. Both sit at the same spot inside groupBox1, and
        /// btnMatch_Click shows only one of them.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView rgvFinNoMatch;
        private Telerik.WinControls.UI.RadGridView rgvClinNoMatch;
        /// <summary>
        /// Picker panel. It starts hidden, btnMatch_Click shows it, and a selection change or a
        /// completed Select hides it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Add Match and Remove Match sit at almost the same place. rgvData_CurrentRowChanged shows
        /// exactly one of them for the selected row.
        /// </summary>
        private Velreto.Client.Common.VelretoButton btnMatch;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.VelretoButton btnRemoveMatch;
        /// <summary>
        /// Main review grid, bound to a view of every current row of dtMatch.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView rgvData;
        /// <summary>
        /// Disabled at design time. Only btnMatch_Click enables it, and only when the list it shows
        /// has rows.
        /// </summary>
        private Velreto.Client.Common.VelretoButton btnSelect;

        /// <summary>
        /// The grids stay unbound until Initialize supplies the table.
        /// </summary>
        public frmUserMatching()
        {
            InitializeComponent();
        }
        #endregion
        #region [ Code ]
        /// <summary>
        /// Keeps the caller's table itself, not a copy, so edits made here show up in the caller's
        /// table until a save replaces the field with the server's copy.
        /// </summary>
        public void Initialize(DataTable dtMatch)
        {
            this.dtMatch = dtMatch;
            // Selecting the first row fires rgvData_CurrentRowChanged, which sets drvMatch.
            // The RowCount guard skips this when the table is empty; btnMatch_Click then does
            // nothing while drvMatch is null.
            RefreshMatchData();
            if (this.rgvData.RowCount >= 1)
            {
                this.rgvData.Rows[0].IsSelected = true; 
            }
        }
        /// <summary>
        /// Caches the row picked in the clinical list. If the row cannot be read, the catch leaves
        /// the fields unchanged.
        /// </summary>
        private void rgvClinNoMatch_CurrentRowChanged(object sender, Telerik.WinControls.UI.CurrentRowChangedEventArgs e)
        {
            try
            {
                DataRowView drvSelected = (DataRowView)e.CurrentRow.DataBoundItem;
                // Any exception here is swallowed, for example when CurrentRow is null during a
                // rebind. The cached fields then keep their previous values.
                CUserID = Convert.ToInt32(drvSelected["UserID"]);
                CUserName = drvSelected["Username"].ToString();
                CLastName = drvSelected["LastName"].ToString();
                CFirstName = drvSelected["FirstName"].ToString();
                CGroup = drvSelected["CGroup"].ToString();
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the clinical handler, for the financial list. Read failures are
        /// swallowed and the fields keep their last values.
        /// </summary>
        private void rgvFinNoMatch_CurrentRowChanged(object sender, Telerik.WinControls.UI.CurrentRowChangedEventArgs e)
        {
            try
            {
                DataRowView drvSelected = (DataRowView)e.CurrentRow.DataBoundItem;
                FUserID = Convert.ToInt32(drvSelected["UserID"]);
                FUserName = drvSelected["Username"].ToString();
                FLastName = drvSelected["LastName"].ToString();
                FFirstName = drvSelected["FirstName"].ToString();
            }
            catch { }
        }

        /// <summary>
        /// Opens the picker for the side the selected row lacks. Example: a row with Username
        /// "finuser" and empty CUsername gives MatchTo = 1 and shows the clinical list.
        /// </summary>
        private void btnMatch_Click(object sender, System.EventArgs e)
        {
            // Select is disabled before any other check, so an enabled state left from an earlier
            // opening cannot survive an empty list or a null selection.
            this.btnSelect.Enabled = false;
            if (drvMatch == null)
            {
                return;
            }
            groupBox1.Visible = true;
            // A row with a financial username needs a clinical partner (MatchTo = 1). Otherwise
            // the row is clinical-only and needs a financial partner (MatchTo = 2). Select stays
            // disabled when the chosen list is empty.
            if (drvMatch["UserName"].ToString().Length > 0)
            {
                MatchTo = 1;
                // Each label and its grid share a location with the other side's pair, so the two
                // sides are toggled together.
                label2.Visible = true;
                rgvClinNoMatch.Visible = true;
                label1.Visible = false;
                rgvFinNoMatch.Visible = false;
                if (rgvClinNoMatch.RowCount > 0)
                {
                    this.btnSelect.Enabled = true;
                }

            }
            else
            {
                MatchTo = 2;
                label1.Visible = true;
                rgvFinNoMatch.Visible = true;
                label2.Visible = false;
                rgvClinNoMatch.Visible = false;
                if (rgvFinNoMatch.RowCount > 0)
                {
                    this.btnSelect.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Splits the selected paired row into a financial-only row and a new clinical-only row.
        /// Example: finuser/clinuser becomes finuser with blank clinical columns, plus a new row
        /// with UserID 0 and CUsername clinuser, and each reappears in its unmatched list.
        /// </summary>
        private void btnRemoveMatch_Click(object sender, System.EventArgs e)
        {
            Telerik.WinControls.UI.GridViewRowInfo change = this.rgvData.CurrentRow;
            this.drvMatch = (DataRowView)change.DataBoundItem;
            this.FUserName = this.drvMatch["Username"].ToString();
            this.FLastName = this.drvMatch["LastName"].ToString();
            this.FFirstName = this.drvMatch["FirstName"].ToString();
            this.CUserName = this.drvMatch["CUsername"].ToString();
            this.CFirstName = this.drvMatch["CFirstName"].ToString();
            this.CLastName = this.drvMatch["CLastName"].ToString();
            this.CGroup = this.drvMatch["CGroup"].ToString();
            // The clinical values are captured before the row is cleared below, so that they can
            // be moved into the new clinical-only row.
            this.CUserID = Convert.ToInt32(this.drvMatch["CUserID"]);

            // Apostrophes are doubled so that a name like O'Neil stays a valid filter literal.
            // Only the first row with this username is changed.
            DataRow[] rowCUpdate = this.dtMatch.Select("username = '" + this.drvMatch["Username"].ToString().Replace("'", "''") + "'");
            // MatchStrength becomes "" so the row sorts with the unmatched rows at the bottom of
            // rgvData. AcceptMatch and Dismiss are reset, so the row no longer carries a
            // confirmation.
            rowCUpdate[0]["CUsername"]="";
            rowCUpdate[0]["CFirstName"]="";
            rowCUpdate[0]["CLastName"]="";
            rowCUpdate[0]["CGroup"]="";
            rowCUpdate[0]["MatchStrength"]="";
            rowCUpdate[0]["AcceptMatch"]=false;
            rowCUpdate[0]["CUserID"]=0;
            rowCUpdate[0]["Dismiss"]=0;

            // The removed clinical user goes back to the table as a clinical-only row, so it
            // reappears in the clinical unmatched list.
            DataRow newRow = this.dtMatch.NewRow();
            // UserID 0 and empty financial columns give the clinical-only shape. ReadGrid's
            // UserID/CUserID lookup also relies on 0 for an empty side.
            newRow["UserID"]=0;
            newRow["Username"]="";
            newRow["FirstName"]="";
            newRow["LastName"]="";
            newRow["CUserID"]=this.CUserID;
            newRow["CUsername"]=this.CUserName;
            newRow["CFirstName"]=this.CFirstName;
            newRow["CLastName"]=this.CLastName;
            newRow["CGroup"]=this.CGroup;
            newRow["MatchStrength"]="";
            newRow["AcceptMatch"]=false;
            newRow["Dismiss"]=0;
            this.dtMatch.Rows.Add(newRow);

            // Committing after each edit leaves every row Unchanged. Removed rows therefore
            // disappear outright instead of lingering as Deleted.
            this.dtMatch.AcceptChanges();
            // Rebinds all three grids, so both rows produced by the split appear in their lists.
            this.RefreshMatchData();
        }

        /// <summary>
        /// Builds three new views over the same table on each call, so every grid shows the same
        /// committed rows. Example: one paired, one financial-only and one clinical-only row give 3
        /// rows in rgvData and 1 in each picker list.
        /// </summary>
        private void RefreshMatchData()
        {
            // MatchStrength sorts as a string, descending. "Strong" comes before "Possible", then
            // "Manual", then "" (unmatched rows), because S > P > M > empty.
            DataView dvMatch = new DataView(this.dtMatch, "", "MatchStrength DESC, LastName ASC, FirstName ASC", DataViewRowState.CurrentRows);
            // Nulling the DataSource before assigning forces the grid to rebind to the new view
            // instead of keeping its old bindings.
            this.rgvData.DataSource = null;
            this.rgvData.DataSource = dvMatch;
            // In a filter expression a DBNull CUsername does not equal '', so only rows holding an
            // empty string appear in the financial list.
            this.dvFNM = new DataView(this.dtMatch, "CUsername = ''", "LastName ASC, FirstName ASC", DataViewRowState.CurrentRows);
            this.rgvFinNoMatch.DataSource = null;
            this.rgvFinNoMatch.DataSource = this.dvFNM;
            this.dvCNM = new DataView(this.dtMatch, "Username = ''", "LastName ASC, FirstName ASC", DataViewRowState.CurrentRows);
            this.rgvClinNoMatch.DataSource = null;
            this.rgvClinNoMatch.DataSource = this.dvCNM;
        }
        /// <summary>
        /// Returns OK whether or not a save happened. The caller can read the public dtMatch field
        /// for the current table.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// ReadGrid must run first: it moves the Confirm and Dismiss ticks from the grid into the
        /// table, and only the table is sent.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            //get datatable
            this.ReadGrid();
            DataSet toUni =  new DataSet();
            // Copy detaches the table, because a DataTable can belong to only one DataSet.
            toUni.Tables.Add(this.dtMatch.Copy());
            //pass datatable to Unity save method
            try
            {
                // The key passed with the DataSet comes from the SecurityContext object in the
                // client cache. Any failure of the lookup or the call goes to the catch below.
                DataSet ret = new Velreto.Server.UserAdmin().UnitySaveUserMatch(toUni, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                //set form level dataset = to result
                toUni.Clear();
                toUni.AcceptChanges();
                // On success the server's reply becomes the working table, replacing all local
                // edits.
                this.dtMatch = ret.Tables[0].Copy();
                this.RefreshMatchData();
            }
            catch(Exception ex)
            {
                Velreto.Client.Common.frmUnityError unityfError = new Velreto.Client.Common.frmUnityError();
                unityfError.Initialize(ex);
                unityfError.ShowDialog();
                // On failure the table that was sent is restored. Then the AcceptMatch flags that
                // ReadGrid set are cleared, so that the next save reads them again from the grid's
                // Confirm ticks; the Dismiss ticks stay in the bound table.
                this.dtMatch = toUni.Tables[0].Copy();
                this.ResetTrueFalse();
                this.RefreshMatchData();
            }
            // Runs after both the success path and the error path, once any error dialog has
            // closed.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Completes a manual pair. Example with MatchTo = 1: the financial-only row finuser takes
        /// clinuser's clinical columns and "Manual", and clinuser's clinical-only row is removed,
        /// so the table has one row fewer.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            if (MatchTo == 1)
            {
                // drv views the clinical-only row that is removed at the end of this branch. Its
                // values must be copied before Rows.Remove detaches it.
                DataRowView drv = (DataRowView)this.rgvClinNoMatch.CurrentRow.DataBoundItem;
                // The target is the first row whose Username equals the selected row's.
                DataRowView data = (DataRowView)this.rgvData.CurrentRow.DataBoundItem;
                DataRow[] row1 = this.dtMatch.Select("Username = '" + data["Username"].ToString().Replace("'", "''") + "'");
                row1[0]["CUserID"] = Convert.ToInt32(drv["CUserID"]);
                row1[0]["CUsername"] = drv["CUsername"].ToString();
                row1[0]["CFirstName"] = drv["CFirstName"].ToString();
                row1[0]["CLastName"] = drv["CLastName"].ToString();
                row1[0]["CGroup"] = drv["CGroup"].ToString();
                // A new manual pair starts unconfirmed and without Dismiss, so it needs a Confirm
                // tick before ReadGrid marks it accepted.
                row1[0]["Dismiss"] = 0;
                row1[0]["AcceptMatch"] = false;
                row1[0]["MatchStrength"] = "Manual";
                // The source row is found by an empty Username plus its CUsername, so the paired
                // row just updated with the same CUsername is not matched.
                DataRow[] row = this.dtMatch.Select("Username = '' AND CUsername = '" + drv["CUsername"].ToString().Replace("'", "''") + "'");
                this.dtMatch.Rows.Remove(row[0]);
                this.dtMatch.AcceptChanges();
            }
            else
            {
                // The target is the first row whose CUsername equals the selected clinical-only
                // row's. It takes the picked row's UserID and financial names.
                DataRowView drv = (DataRowView)this.rgvFinNoMatch.CurrentRow.DataBoundItem;
                DataRowView dataC = (DataRowView)this.rgvData.CurrentRow.DataBoundItem;
                DataRow[] rowC = this.dtMatch.Select("CUsername = '" + dataC["CUsername"].ToString().Replace("'", "''") + "'");
                rowC[0]["UserID"] = Convert.ToInt32(drv["UserID"]);
                rowC[0]["Username"] = drv["Username"].ToString();
                rowC[0]["FirstName"] = drv["FirstName"].ToString();
                rowC[0]["LastName"] = drv["LastName"].ToString();
                rowC[0]["MatchStrength"] = "Manual";
                // The financial-only row is matched by its Username plus an empty CUsername, which
                // excludes the clinical row just given the same Username.
                DataRow[] row = this.dtMatch.Select("Username = '" + drv["Username"].ToString().Replace("'", "''") + "' AND CUsername = ''");
                this.dtMatch.Rows.Remove(row[0]);
                this.dtMatch.AcceptChanges();
            }
            // Rebinding changes both picker lists, so the panel is hidden. Add Match must reopen
            // it for the next selection.
            this.RefreshMatchData();
            groupBox1.Visible = false;
        }

        /// <summary>
        /// Keeps drvMatch in step with the main grid's selection and chooses which of the two
        /// overlapping buttons is shown.
        /// </summary>
        private void rgvData_CurrentRowChanged(object sender, Telerik.WinControls.UI.CurrentRowChangedEventArgs e)
        {
            // The picker panel belongs to the previously selected row, so it is hidden whenever
            // the main selection moves.
            if (this.groupBox1.Visible)
            {
                this.groupBox1.Visible = false;
            }
            Telerik.WinControls.UI.GridViewRowInfo change = this.rgvData.CurrentRow;
            // With no current row, drvMatch and the buttons keep their last state.
            if (change != null)
            {
                this.drvMatch = (DataRowView)change.DataBoundItem;
                // Only rows with both sides filled can be unpaired. Any other row can only receive
                // a match.
                if (this.drvMatch["UserName"].ToString().Length > 0 && this.drvMatch["CUsername"].ToString().Length > 0)
                {
                    this.btnRemoveMatch.Visible = true;
                    this.btnMatch.Visible = false;

                }
                else
                {
                    this.btnRemoveMatch.Visible = false;
                    this.btnMatch.Visible = true;
                }
            }
        }

        private void rgvData_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            // Cell elements are reused as the grid scrolls, so every branch sets Enabled
            // explicitly. Otherwise a disabled checkbox could carry over to another row.
            if (e.CellElement is Telerik.WinControls.UI.GridCheckBoxCellElement)
            {
                // When the clinical cell value is null, every checkbox is enabled, Dismiss
                // included.
                if (e.Row.Cells["ClinUsername"].Value != null)
                {
                    if (e.Column.Name == "Dismiss")
                    {
                        // "No Clinical Access" can be ticked only on rows that have no clinical
                        // user.
                        if (e.Row.Cells["ClinUsername"].Value.ToString().Length > 0)
                        {
                            e.CellElement.Children[0].Enabled = false;
                        }
                        else
                        {
                            e.CellElement.Children[0].Enabled = true;
                        }
                    }
                    else
                    {
                        e.CellElement.Children[0].Enabled = true;
                    }
                }
                else
                {
                    e.CellElement.Children[0].Enabled = true;
                }
            }

        }
        #endregion

        #region [ Methods ]

        /// <summary>
        /// Copies the main grid's ticks into the table before a save. Example: a confirmed row with
        /// UserID 12 and CUserID 40 runs the filter "UserID = 12 AND CUserID = 40", and the first
        /// row found gets AcceptMatch = true.
        /// </summary>
        private void ReadGrid()
        {
            foreach (Telerik.WinControls.UI.GridViewRowInfo row in this.rgvData.Rows)
            {
                // Only confirmed rows are written back. The table row is found by its
                // UserID/CUserID pair, where unmatched sides are 0.
                if (row.Cells["Confirm"].Value != null && Convert.ToBoolean(row.Cells["Confirm"].Value))
                {
                    DataRowView drvData = (DataRowView)row.DataBoundItem;
                    DataRow[] drv = dtMatch.Select("UserID = " + Convert.ToInt32(drvData["UserID"]) + " AND CUserID = " + Convert.ToInt32(drvData["CUserID"]));
                    drv[0]["AcceptMatch"] = true;
                   
                    // A ticked Dismiss sets the flag. A null cell clears it. An unticked, non-null
                    // cell leaves the existing value.
                    if (row.Cells["Dismiss"].Value != null)
                    {
                        if (Convert.ToBoolean(row.Cells["Dismiss"].Value))
                        {
                            drv[0]["Dismiss"] = true;
                        }
                    }
                    else
                    {
                        drv[0]["Dismiss"] = false;
                    }
                    
                }
            }
            // Commits the flags so the copy sent by btnSave_Click holds them as current, Unchanged
            // values.
            dtMatch.AcceptChanges();
        }

        /// <summary>
        /// Used only on the save error path, after the table that was sent has been restored.
        /// </summary>
        private void ResetTrueFalse()
        {
            // This clears every AcceptMatch flag, including any that came from the server. Dismiss
            // stays: the grid's No Clinical Access column is bound to it and holds the user's ticks.
            DataRow[] rows = dtMatch.Select("AcceptMatch = 1");
            foreach (DataRow row in rows)
            {
                row["AcceptMatch"] = false;
            }
            dtMatch.AcceptChanges();
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose. base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.GroupDescriptor groupDescriptor2 = new Telerik.WinControls.Data.GroupDescriptor();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor2 = new Telerik.WinControls.Data.SortDescriptor();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.GroupDescriptor groupDescriptor3 = new Telerik.WinControls.Data.GroupDescriptor();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor3 = new Telerik.WinControls.Data.SortDescriptor();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.ConditionalFormattingObject conditionalFormattingObject1 = new Telerik.WinControls.UI.ConditionalFormattingObject();
            Telerik.WinControls.UI.ConditionalFormattingObject conditionalFormattingObject2 = new Telerik.WinControls.UI.ConditionalFormattingObject();
            Telerik.WinControls.UI.ConditionalFormattingObject conditionalFormattingObject3 = new Telerik.WinControls.UI.ConditionalFormattingObject();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.rgvFinNoMatch = new Telerik.WinControls.UI.RadGridView();
            this.rgvClinNoMatch = new Telerik.WinControls.UI.RadGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMatch = new Velreto.Client.Common.VelretoButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rgvData = new Telerik.WinControls.UI.RadGridView();
            this.btnRemoveMatch = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.rgvFinNoMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvFinNoMatch.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClinNoMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClinNoMatch.MasterTemplate)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvData.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // rgvFinNoMatch
            // 
            this.rgvFinNoMatch.AutoSizeRows = true;
            this.rgvFinNoMatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgvFinNoMatch.Location = new System.Drawing.Point(6, 36);
            // 
            // 
            // 
            this.rgvFinNoMatch.MasterTemplate.AllowAddNewRow = false;
            this.rgvFinNoMatch.MasterTemplate.AllowDeleteRow = false;
            this.rgvFinNoMatch.MasterTemplate.AllowEditRow = false;
            this.rgvFinNoMatch.MasterTemplate.AllowRowResize = false;
            this.rgvFinNoMatch.MasterTemplate.AutoExpandGroups = true;
            gridViewTextBoxColumn7.FieldName = "Username";
            gridViewTextBoxColumn7.HeaderText = "Username";
            gridViewTextBoxColumn7.Name = "User Name";
            gridViewTextBoxColumn7.Width = 80;
            gridViewTextBoxColumn8.FieldName = "LastName";
            gridViewTextBoxColumn8.HeaderText = "Last Name";
            gridViewTextBoxColumn8.Name = "LastName";
            gridViewTextBoxColumn8.Width = 130;
            gridViewTextBoxColumn9.FieldName = "FirstName";
            gridViewTextBoxColumn9.HeaderText = "First Name";
            gridViewTextBoxColumn9.Name = "FirstName";
            gridViewTextBoxColumn9.Width = 100;
            this.rgvFinNoMatch.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9});
            this.rgvFinNoMatch.MasterTemplate.EnableAlternatingRowColor = true;
            this.rgvFinNoMatch.MasterTemplate.EnableFiltering = true;
            sortDescriptor2.PropertyName = "cBeginDate";
            groupDescriptor2.GroupNames.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor2});
            this.rgvFinNoMatch.MasterTemplate.GroupDescriptors.AddRange(new Telerik.WinControls.Data.GroupDescriptor[] {
            groupDescriptor2});
            this.rgvFinNoMatch.MasterTemplate.ShowFilteringRow = false;
            this.rgvFinNoMatch.MasterTemplate.ShowHeaderCellButtons = true;
            this.rgvFinNoMatch.Name = "rgvFinNoMatch";
            this.rgvFinNoMatch.ReadOnly = true;
            this.rgvFinNoMatch.ShowGroupPanel = false;
            this.rgvFinNoMatch.ShowHeaderCellButtons = true;
            this.rgvFinNoMatch.Size = new System.Drawing.Size(350, 185);
            this.rgvFinNoMatch.TabIndex = 21;
            this.rgvFinNoMatch.Text = "radGridView1";
            this.rgvFinNoMatch.Visible = false;
            this.rgvFinNoMatch.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.rgvFinNoMatch_CurrentRowChanged);
            // 
            // rgvClinNoMatch
            // 
            this.rgvClinNoMatch.AutoSizeRows = true;
            this.rgvClinNoMatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgvClinNoMatch.Location = new System.Drawing.Point(6, 36);
            // 
            // 
            // 
            this.rgvClinNoMatch.MasterTemplate.AllowAddNewRow = false;
            this.rgvClinNoMatch.MasterTemplate.AllowDeleteRow = false;
            this.rgvClinNoMatch.MasterTemplate.AllowEditRow = false;
            this.rgvClinNoMatch.MasterTemplate.AllowRowResize = false;
            this.rgvClinNoMatch.MasterTemplate.AutoExpandGroups = true;
            gridViewTextBoxColumn12.FieldName = "CUsername";
            gridViewTextBoxColumn12.HeaderText = "Username";
            gridViewTextBoxColumn12.Name = "User Name";
            gridViewTextBoxColumn12.Width = 80;
            gridViewTextBoxColumn13.FieldName = "CLastName";
            gridViewTextBoxColumn13.HeaderText = "Last Name";
            gridViewTextBoxColumn13.Name = "LastName";
            gridViewTextBoxColumn13.Width = 130;
            gridViewTextBoxColumn14.FieldName = "CFirstName";
            gridViewTextBoxColumn14.HeaderText = "First Name";
            gridViewTextBoxColumn14.Name = "FirstName";
            gridViewTextBoxColumn14.Width = 100;
            this.rgvClinNoMatch.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn12,
            gridViewTextBoxColumn13,
            gridViewTextBoxColumn14});
            this.rgvClinNoMatch.MasterTemplate.EnableAlternatingRowColor = true;
            this.rgvClinNoMatch.MasterTemplate.EnableFiltering = true;
            sortDescriptor3.PropertyName = "cBeginDate";
            groupDescriptor3.GroupNames.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor3});
            this.rgvClinNoMatch.MasterTemplate.GroupDescriptors.AddRange(new Telerik.WinControls.Data.GroupDescriptor[] {
            groupDescriptor3});
            this.rgvClinNoMatch.MasterTemplate.ShowFilteringRow = false;
            this.rgvClinNoMatch.MasterTemplate.ShowHeaderCellButtons = true;
            this.rgvClinNoMatch.Name = "rgvClinNoMatch";
            this.rgvClinNoMatch.ReadOnly = true;
            this.rgvClinNoMatch.ShowGroupPanel = false;
            this.rgvClinNoMatch.ShowHeaderCellButtons = true;
            this.rgvClinNoMatch.Size = new System.Drawing.Size(350, 185);
            this.rgvClinNoMatch.TabIndex = 22;
            this.rgvClinNoMatch.Text = "radGridView1";
            this.rgvClinNoMatch.Visible = false;
            this.rgvClinNoMatch.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.rgvClinNoMatch_CurrentRowChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.rgvFinNoMatch);
            this.groupBox1.Controls.Add(this.rgvClinNoMatch);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(9, 358);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(365, 260);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Non-Matched Users";
            this.groupBox1.Visible = false;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Enabled = false;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSelect.Icon = "add_16";
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(12, 227);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(75, 26);
            this.btnSelect.TabIndex = 34;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Financial System Users";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "Clinical System Users";
            this.label2.Visible = false;
            // 
            // btnMatch
            // 
            this.btnMatch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMatch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnMatch.Icon = "plus_16";
            this.btnMatch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMatch.Location = new System.Drawing.Point(12, 306);
            this.btnMatch.Name = "btnMatch";
            this.btnMatch.Padding = new System.Windows.Forms.Padding(0, 0, 27, 0);
            this.btnMatch.ReadOnlyDisabled = false;
            this.btnMatch.Size = new System.Drawing.Size(120, 26);
            this.btnMatch.TabIndex = 31;
            this.btnMatch.Text = "Add Match";
            this.btnMatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMatch.UseVisualStyleBackColor = false;
            this.btnMatch.Click += new System.EventHandler(this.btnMatch_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.rgvData);
            this.groupBox2.Controls.Add(this.btnMatch);
            this.groupBox2.Controls.Add(this.btnRemoveMatch);
            this.groupBox2.Location = new System.Drawing.Point(9, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(927, 340);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Potential Matched Users";
            // 
            // rgvData
            // 
            this.rgvData.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.rgvData.Cursor = System.Windows.Forms.Cursors.Default;
            this.rgvData.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rgvData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rgvData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rgvData.Location = new System.Drawing.Point(6, 20);
            // 
            // 
            // 
            this.rgvData.MasterTemplate.AllowAddNewRow = false;
            this.rgvData.MasterTemplate.AllowDeleteRow = false;
            this.rgvData.MasterTemplate.AllowRowResize = false;
            this.rgvData.MasterTemplate.AutoExpandGroups = true;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.FieldName = "Username";
            gridViewTextBoxColumn1.HeaderText = "Fin Username";
            gridViewTextBoxColumn1.Name = "Username";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 91;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.FieldName = "LastName";
            gridViewTextBoxColumn2.HeaderText = "Fin Last Name";
            gridViewTextBoxColumn2.Name = "LastName";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 93;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.FieldName = "FirstName";
            gridViewTextBoxColumn3.HeaderText = "Fin First Name";
            gridViewTextBoxColumn3.Name = "FirstName";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 94;
            conditionalFormattingObject1.ApplyToRow = true;
            conditionalFormattingObject1.CellBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            conditionalFormattingObject1.CellForeColor = System.Drawing.Color.Empty;
            conditionalFormattingObject1.Name = "Strong";
            conditionalFormattingObject1.RowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            conditionalFormattingObject1.RowForeColor = System.Drawing.Color.Empty;
            conditionalFormattingObject1.TValue1 = "Strong";
            conditionalFormattingObject2.ApplyToRow = true;
            conditionalFormattingObject2.CellBackColor = System.Drawing.Color.Empty;
            conditionalFormattingObject2.CellForeColor = System.Drawing.Color.Empty;
            conditionalFormattingObject2.Name = "Possible";
            conditionalFormattingObject2.RowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            conditionalFormattingObject2.RowForeColor = System.Drawing.Color.Empty;
            conditionalFormattingObject2.TValue1 = "Possible";
            conditionalFormattingObject3.ApplyToRow = true;
            conditionalFormattingObject3.CellBackColor = System.Drawing.Color.Empty;
            conditionalFormattingObject3.CellForeColor = System.Drawing.Color.Empty;
            conditionalFormattingObject3.Name = "Manual";
            conditionalFormattingObject3.RowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            conditionalFormattingObject3.RowForeColor = System.Drawing.Color.Empty;
            conditionalFormattingObject3.TValue1 = "Manual";
            gridViewTextBoxColumn4.ConditionalFormattingObjectList.Add(conditionalFormattingObject1);
            gridViewTextBoxColumn4.ConditionalFormattingObjectList.Add(conditionalFormattingObject2);
            gridViewTextBoxColumn4.ConditionalFormattingObjectList.Add(conditionalFormattingObject3);
            gridViewTextBoxColumn4.EnableExpressionEditor = false;
            gridViewTextBoxColumn4.FieldName = "MatchStrength";
            gridViewTextBoxColumn4.HeaderText = "Match Strength";
            gridViewTextBoxColumn4.Name = "MatchStrength";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 99;
            gridViewTextBoxColumn5.EnableExpressionEditor = false;
            gridViewTextBoxColumn5.FieldName = "CUsername";
            gridViewTextBoxColumn5.HeaderText = "Clin Username";
            gridViewTextBoxColumn5.Name = "ClinUsername";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 94;
            gridViewTextBoxColumn6.EnableExpressionEditor = false;
            gridViewTextBoxColumn6.FieldName = "CLastName";
            gridViewTextBoxColumn6.HeaderText = "Clin Last Name";
            gridViewTextBoxColumn6.Name = "ClinLastName";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 97;
            gridViewTextBoxColumn10.EnableExpressionEditor = false;
            gridViewTextBoxColumn10.FieldName = "CFirstName";
            gridViewTextBoxColumn10.HeaderText = "Clin First Name";
            gridViewTextBoxColumn10.Name = "ClinFirstName";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 98;
            gridViewTextBoxColumn11.FieldName = "CGroup";
            gridViewTextBoxColumn11.HeaderText = "Clin Group";
            gridViewTextBoxColumn11.Name = "CGroup";
            gridViewTextBoxColumn11.Width = 74;
            gridViewCheckBoxColumn1.AllowFiltering = false;
            gridViewCheckBoxColumn1.EnableExpressionEditor = false;
            gridViewCheckBoxColumn1.FieldName = "Confirm";
            gridViewCheckBoxColumn1.HeaderText = "Confirm";
            gridViewCheckBoxColumn1.MinWidth = 20;
            gridViewCheckBoxColumn1.Name = "Confirm";
            gridViewCheckBoxColumn1.Width = 47;
            gridViewCheckBoxColumn2.AllowFiltering = false;
            gridViewCheckBoxColumn2.FieldName = "Dismiss";
            gridViewCheckBoxColumn2.HeaderText = "No Clinical Access";
            gridViewCheckBoxColumn2.Name = "Dismiss";
            gridViewCheckBoxColumn2.Width = 97;
            this.rgvData.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11,
            gridViewCheckBoxColumn1,
            gridViewCheckBoxColumn2});
            this.rgvData.MasterTemplate.EnableFiltering = true;
            this.rgvData.MasterTemplate.ShowFilteringRow = false;
            this.rgvData.MasterTemplate.ShowHeaderCellButtons = true;
            this.rgvData.Name = "rgvData";
            this.rgvData.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rgvData.ShowGroupPanel = false;
            this.rgvData.ShowHeaderCellButtons = true;
            this.rgvData.Size = new System.Drawing.Size(915, 280);
            this.rgvData.TabIndex = 33;
            this.rgvData.Text = "radGridView1";
            this.rgvData.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvData_CellFormatting);
            this.rgvData.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.rgvData_CurrentRowChanged);
            // 
            // btnRemoveMatch
            // 
            this.btnRemoveMatch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRemoveMatch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnRemoveMatch.Icon = "minus_16";
            this.btnRemoveMatch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveMatch.Location = new System.Drawing.Point(12, 307);
            this.btnRemoveMatch.Name = "btnRemoveMatch";
            this.btnRemoveMatch.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnRemoveMatch.ReadOnlyDisabled = false;
            this.btnRemoveMatch.Size = new System.Drawing.Size(120, 26);
            this.btnRemoveMatch.TabIndex = 32;
            this.btnRemoveMatch.Text = "Remove Match";
            this.btnRemoveMatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveMatch.UseVisualStyleBackColor = false;
            this.btnRemoveMatch.Click += new System.EventHandler(this.btnRemoveMatch_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(770, 358);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 32;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(856, 358);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 33;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmUserMatching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(942, 626);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmUserMatching";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Match Review";
            ((System.ComponentModel.ISupportInitialize)(this.rgvFinNoMatch.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvFinNoMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClinNoMatch.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClinNoMatch)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgvData.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
