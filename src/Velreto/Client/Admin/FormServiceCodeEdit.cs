/*
 * Lists service code rows (a date range with HCPCS and revenue codes) in a grid and lets the user
 * add, edit and delete them. Initialize loads the rows from the server, builds the grid style
 * once, binds the grid and restores the selection. Picking a row fills the fields through
 * PopulateUI and returns to browse mode. Add and Edit switch to edit mode through
 * SetReadOnly(false). Save runs IsValid, writes one DataRow, sends only the changed rows to the
 * server and calls Initialize again when it succeeds. The handlers share the mode, the dirty flag
 * and the remembered selection (iServiceIndex, iServiceID), reading and resetting them in turn.
 */
#region Imports

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;
using Velreto.ServerProxy;

#endregion

namespace Velreto.Client.Admin
{
    /// <summary>
    /// Edits the date-ranged HCPCS and revenue codes of one service, or of all services for a
    /// payer. Every save or delete reloads the list from the server.
    /// </summary>
    public class FormServiceCodeEdit : System.Windows.Forms.Form
    {
        #region Global Vars

        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.GroupBox grpServiceCodes;
        private System.Windows.Forms.Label lblStartDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
        private System.Windows.Forms.Label lblHCPCS;
        private System.Windows.Forms.TextBox txtHCPCS;
        private System.Windows.Forms.Label lblRevenue;
        private System.Windows.Forms.TextBox txtRevenue;
        private Velreto.Client.Common.DataGridCustom dgCodes;
        /// <summary>
        /// Service code rows loaded by Initialize. The grid binds to its ServiceCode table, and
        /// Save edits that table before sending its changes.
        /// </summary>
        private System.Data.DataSet ds;
        /// <summary>
        /// ServiceCodeID of a row for the next Initialize to reselect. 0 means reselect by
        /// iServiceIndex instead. It is set after a successful save and cleared on a row change and
        /// on a delete.
        /// </summary>
        private int iServiceID;
        /// <summary>
        /// Grid row index last accepted as current. The row-change handler compares against it to
        /// detect a real move, and puts the grid back to it when the user keeps their edits.
        /// </summary>
        private int iServiceIndex;
        /// <summary>
        /// Set only by SetReadOnly, as the inverse of its flag.
        /// </summary>
        private bool EditMode;
        private bool bBack;
        /// <summary>
        /// False while Initialize runs and set true at its end.
        /// </summary>
        private bool bInitialized;
        /// <summary>
        /// Row that Save last wrote to. It stays set after a failed save, and Initialize resets it.
        /// </summary>
        private System.Data.DataRow drFinal;

        /// <summary>
        /// Dirty flag read by Cancel, Close and the row-change handler before edits are thrown
        /// away.
        /// </summary>
        private bool mblnHasFormDataChanged;

        private System.ComponentModel.Container components = null;
        private Velreto.Client.Common.VelretoButton btnRevenue;
        private Velreto.Client.Common.VelretoButton btnHCPCS;
        private VelretoButton btnClose;

        /// <summary>
        /// Server proxy. A new instance is created before most server calls.
        /// </summary>
        private Velreto.Server.Maintenance m;
        /// <summary>
        /// Service the dialog is tied to. When it is 0, the service stored in a row comes from the
        /// group and service combos.
        /// </summary>
        private int ServiceID;
        private Velreto.Client.Common.CustomComboBox cmbGroup;
        private Velreto.Client.Common.CustomComboBox cmbService;
        private System.Windows.Forms.Label lblServiceGroup;
        private System.Windows.Forms.Label lblService;
        /// <summary>
        /// Passed to the server load and written into new rows. When it is 0 the combos are hidden
        /// and the grid has no Service Name column.
        /// </summary>
        private int PayorID;
        /// <summary>
        /// Copy of the cached ServiceSupport set. It feeds both combos and the group lookup in
        /// PopulateUI.
        /// </summary>
        private System.Data.DataSet dsService;
        /// <summary>
        /// Either "Add", "Edit" or empty. IsValid and Save read it to tell a new row from an edit
        /// of the current one.
        /// </summary>
        private string Action = "";

        #endregion Global Vars

        /// <summary>
        /// The change handlers are attached after Initialize. The first load fills the fields while
        /// EditMode is false, so those fills would not set the flag anyway.
        /// </summary>
        public FormServiceCodeEdit(int ServiceID, int PayorID)
        {
            InitializeComponent();
            Initialize(ServiceID, PayorID);

            this.dtpStartDate.DateChanged += new EventHandler(OnFormDataChanged);
            this.dtpEndDate.DateChanged += new EventHandler(OnFormDataChanged);
            this.txtHCPCS.TextChanged += new EventHandler(OnFormDataChanged);
            this.txtRevenue.TextChanged += new EventHandler(OnFormDataChanged);
            this.cmbService.SelectedValueChanged += new EventHandler(OnFormDataChanged); 
        }

        private void OnFormDataChanged(object sender, EventArgs e)
        {
            // Changes only count while in edit mode, and the |= keeps the flag set once it is
            // true. Filling the fields while browsing never marks the form dirty. SetReadOnly
            // clears the flag.
            this.mblnHasFormDataChanged |= this.EditMode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reloads and rebinds everything, and is the common end of Save, Delete and Cancel. The
        /// order matters. Browse mode is set first. The combos are rebuilt before ClearUI resets
        /// them. The grid is rebound before the selection is restored.
        /// </summary>
        public void Initialize(int ServiceID, int PayorID)
        {
            this.ServiceID = ServiceID;
            this.PayorID = PayorID;

            this.bInitialized = false;
            SetReadOnly(true);
            Action = "";

            // With no row held, the next Save of an Add creates a new one.
            this.drFinal = null;

            //Retreive data from database
            this.m = new Velreto.Server.Maintenance();
            // Reloading replaces the whole data set from the server, so any unsaved row is dropped
            // here.
            this.ds = m.GetServiceCode(ServiceID, PayorID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // With no payer the combos are hidden; a nonzero payer adds the group/service pickers
            // and a Service Name column.
            if (PayorID == 0)
            {
                this.lblService.Visible = this.lblServiceGroup.Visible = false;
                this.cmbGroup.Visible = this.cmbService.Visible = false;
            }
            else
            {
                this.lblService.Visible = this.lblServiceGroup.Visible = true;
                this.cmbGroup.Visible = this.cmbService.Visible = true;

                // A copy is taken so the " All" row added below never reaches the cached data set.
                // Since Initialize runs after every save, delete and cancel, each run starts from
                // a fresh copy and holds one " All" row.
                this.dsService = ((DataSet)Cache.GetCacheObject("ServiceSupport")).Copy();

                 // The group combo lists only rows with xServiceID 0. PopulateUI uses the same
                 // test to treat a stored service as a group.
                 DataView dv = new DataView(this.dsService.Tables["Service"], "(ParentID > 1 OR ServiceID = 2) AND xServiceID = 0 AND ServiceID <> 23", "ServiceIDName", DataViewRowState.CurrentRows);
                this.cmbGroup.DataSource = dv;
                this.cmbGroup.ValueMember = "ServiceID";
                this.cmbGroup.DisplayMember = "ServiceIDName";
                // The first group is selected before SelectedValue is read below, so iVal starts
                // from that group.
                this.cmbGroup.SelectedIndex = 0;

                string oStr = "";
                int iVal = 0;
                try
                {
                    // If the group has no usable value, iVal stays 0 and the service list holds
                    // only rows with ParentID 0 plus " All".
                    iVal = (int)this.cmbGroup.SelectedValue;
                }
                catch { }

                DataRow drSelect = this.dsService.Tables["Service"].NewRow();
                // The leading space sorts " All" ahead of the real names in ServiceIDName order.
                drSelect["ServiceIDName"] = " All";
                drSelect["ServiceID"] = 0;
                this.dsService.Tables["Service"].Rows.Add(drSelect);

                // For group 5 the filter is "ParentID = 5 OR ServiceID = 0": that group's children
                // plus " All".
                oStr = "ParentID = " + iVal.ToString() + " OR ServiceID = 0";
                // The view is live over the table, so its ServiceID = 0 clause picks up the " All"
                // row just added.
                DataView dv1 = new DataView(this.dsService.Tables["Service"], oStr, "ServiceIDName", DataViewRowState.CurrentRows);
                this.cmbService.DataSource = dv1;
                this.cmbService.ValueMember = "ServiceID";
                this.cmbService.DisplayMember = "ServiceIDName";
            }

            // ClearUI runs only after the combos are bound, because with ServiceID 0 it resets
            // their selection.
            ClearUI();

            //Add datagrid formatting
            if (this.dgCodes.TableStyles.Count == 0)
            {
                DataGridTableStyle dgts = new System.Windows.Forms.DataGridTableStyle();
                dgts.RowHeadersVisible = false;
                // The style takes effect because the grid is bound to the table named ServiceCode
                // below.
                dgts.MappingName = "ServiceCode";

                Velreto.Client.Common.DataGridTextBoxColumnCustom d = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                d.MappingName = "StartDate";
                d.HeaderText = "Start Date";
                // The grid shows the same MM/dd/yyyy text that PopulateUI writes into the pickers.
                d.Format = "MM/dd/yyyy";
                d.Width = 100;
                dgts.GridColumnStyles.Add(d);

                Velreto.Client.Common.DataGridTextBoxColumnCustom d1 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                d1.MappingName = "EndDate";
                d1.HeaderText = "End Date";
                d1.Format = "MM/dd/yyyy";
                d1.Width = 100;
                dgts.GridColumnStyles.Add(d1);

                int iAdd = 0;
                //Add Service Name column if used for Admin grid
                if (PayorID > 0)
                {
                    Velreto.Client.Common.DataGridTextBoxColumnCustom d2 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                    d2.MappingName = "ServiceName";
                    d2.HeaderText = "Service Name";
                    d2.Width = 200;
                    dgts.GridColumnStyles.Add(d2);
                }
                else
                {
                    // Without the 200-wide Service Name column, the 100 added to each code column
                    // keeps the total width the same. 100+100+128+128+200 = 556 either way.
                    iAdd = 100;
                }

                Velreto.Client.Common.DataGridTextBoxColumnCustom d3 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                d3.MappingName = "HCode";
                d3.HeaderText = "HCPCS";
                d3.Width = 128 + iAdd;
                dgts.GridColumnStyles.Add(d3);

                Velreto.Client.Common.DataGridTextBoxColumnCustom d4 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                d4.MappingName = "RCode";
                d4.HeaderText = "Revenue";
                d4.Width = 128 + iAdd;
                dgts.GridColumnStyles.Add(d4);

                this.dgCodes.TableStyles.Add(dgts);
            }

            // Clearing the source first forces the grid to rebind to the freshly loaded table.
            this.dgCodes.DataSource = null;
            this.dgCodes.DataSource = this.ds.Tables["ServiceCode"];

            //Select given Service
            if (this.iServiceID == 0)
            {
                this.dgCodes.CurrentRowIndex = this.iServiceIndex;

                dgCodes_OnCurrentCellChanged(this, new EventArgs());
            }
            else
            {
                // The saved row is found by ServiceCodeID because its position in the reloaded
                // table is not known. If no row matches, nothing is selected here and the fields
                // stay as ClearUI left them.
                for (int i = 0; i < ((DataTable)this.dgCodes.DataSource).Rows.Count; i++)
                {
                    if ((int)((DataTable)this.dgCodes.DataSource).Rows[i]["ServiceCodeID"] == this.iServiceID)
                    {
                        // Setting the index to -1 guarantees the change handler sees a different
                        // row and fills the fields.
                        this.iServiceIndex = -1;
                        this.dgCodes.CurrentRowIndex = i;

                        dgCodes_OnCurrentCellChanged(this, new EventArgs());
                        break;
                    }
                }
            }

            this.bInitialized = true;
            this.mblnHasFormDataChanged = false;
        }

        /// <summary>
        /// Runs every check and gathers each failure into one message, which is shown once. It
        /// returns false on any failure. The dates are read from the picker text, and the code
        /// check asks the server on each call.
        /// </summary>
        private bool IsValid()
        {
            bool bValid = true;
            string sError = "";
            m = new Velreto.Server.Maintenance();

            // An empty picker and an unreadable date give different messages. CheckValidDate runs
            // only when there is text.
            if (this.dtpStartDate.Text.Length == 0)
            {
                bValid = false;
                sError += "Start Date Required\n";
            }
            else if (!this.dtpStartDate.CheckValidDate())
            {
                bValid = false;
                sError += "Invalid Start Date\n";
            }

            if (this.dtpEndDate.Text.Length == 0)
            {
                bValid = false;
                sError += "End Date Required\n";
            }
            else if (!this.dtpEndDate.CheckValidDate())
            {
                bValid = false;
                sError += "Invalid End Date\n";
            }

            // Checked only when the dialog is not tied to a service. Index -1 is the state that
            // ClearUI and a group change leave behind.
            if (ServiceID == 0 && cmbService.SelectedIndex == -1)
            {
                bValid = false;
                sError += "Service required\n";
            }

            // Parse runs only when both dates passed the checks above. The end must be strictly
            // later, so a one-day period (same start and end) is rejected.
            if (bValid && DateTime.Parse(this.dtpEndDate.Text) <= DateTime.Parse(this.dtpStartDate.Text))
            {
                bValid = false;
                sError += "End Date must be after Start Date\n";
            }

            //Perform check for overlapping dates
            if (bValid)
            {
                DateTime dStart = DateTime.Parse(this.dtpStartDate.Text);
                DateTime dEnd = DateTime.Parse(this.dtpEndDate.Text);
                bool bNoOverlap = true;
                // When the dialog is not tied to one service, overlaps are checked only against
                // rows for the service picked in the combo.
                int iServiceIDScan = this.ServiceID > 0 ? this.ServiceID : ((int)cmbService.SelectedValue == 0 ? (int)cmbGroup.SelectedValue : (int)cmbService.SelectedValue);
                // For example, with service 7 picked, only rows of service 7 are scanned. With "
                // All" picked under group 5, rows stored with ServiceID 5 are scanned, which is
                // the ID Save would store.
                foreach (DataRow drScan in this.ds.Tables["ServiceCode"].Rows)
                {
                    if (iServiceIDScan != (int)drScan["ServiceID"])
                        continue;

                    // Bounds are inclusive, so touching periods count as overlapping. For example,
                    // an existing 01/01–01/31 rejects a new start of 01/31. The third test catches
                    // a new period that fully encloses an existing one.
                    if ((dStart >= (DateTime)drScan["StartDate"] && dStart <= (DateTime)drScan["EndDate"]) ||
                        (dEnd >= (DateTime)drScan["StartDate"] && dEnd <= (DateTime)drScan["EndDate"]) ||
                        (dStart <= (DateTime)drScan["StartDate"] && dEnd >= (DateTime)drScan["EndDate"]))
                    {
                        // The row being edited is not compared with itself. During an Add,
                        // CurrentRowIndex still points at whatever row was selected, so that row
                        // must be checked like any other. The grid index is used against the table
                        // rows directly, which depends on the grid order matching the table order
                        // (sorting is off).
                        if (drScan != this.ds.Tables["ServiceCode"].Rows[this.dgCodes.CurrentRowIndex] || this.Action == "Add")
                        {
                            bNoOverlap = false;
                        }
                    }
                }

                if (!bNoOverlap)
                {
                    bValid = false;
                    sError += "Can't overlap service code dates\n";
                }
            }

            // ServiceCheckCodes returns bit flags. 1 flags the first entry (HCPCS) and 4 flags the
            // third (revenue); the middle slot is passed empty. A flag is ignored when its field
            // is blank. The check runs even after earlier failures, so all errors appear in one
            // message.
            int iError = this.m.ServiceCheckCodes(new string[] { txtHCPCS.Text, "", txtRevenue.Text }, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            //Check HCPCS validity
            if (this.txtHCPCS.Text.Length > 0 && (iError & 1) == 1)
            {
                bValid = false;
                sError += "Invalid HCPCS Code\n";
            }
            //Check Revenue validity
            if (this.txtRevenue.Text.Length > 0 && (iError & 4) == 4)
            {
                bValid = false;
                sError += "Invalid Revenue Code\n";
            }



            // Each failure appears on its own line.
            if (!bValid)
                MessageBox.Show(sError, "Error: Service Code Admin");

            return bValid;
        }

        /// <summary>
        /// Called back by the chooser; an unknown key is ignored.
        /// </summary>
        public void SetTextbox(string strValue, string strFileName)
        {
            switch (strFileName)
            {
                case "hcpcs":
                    this.txtHCPCS.Text = strValue;
                    break;
                case "revenue":
                    this.txtRevenue.Text = strValue;
                    break;
            }
        }

        /// <summary>
        /// The chooser is modal. Its value arrives through SetTextbox, and in edit mode the text
        /// change marks the form changed through OnFormDataChanged.
        /// </summary>
        private void btnRevenue_Click(object sender, EventArgs e)
        {
            FormServiceCodeChoose frm = new FormServiceCodeChoose(this);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Only btnHCPCS is wired here. A button reusing this handler needs a name of "btn" plus a
        /// key that SetTextbox matches, or the chosen value is dropped.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            // The chooser key is the button name without its "btn" prefix, lower-cased. "btnHCPCS"
            // becomes "hcpcs", which is the value SetTextbox matches on.
            FormServiceCodeChoose frm = new FormServiceCodeChoose(((Button)sender).Name.ToString().Substring(3).ToLower(), this);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// true is browse mode and false is edit mode; EditMode is its inverse. The change flag is
        /// reset here, so callers fill fields first and switch mode after.
        /// </summary>
        private void SetReadOnly(bool bFlag)
        {
            this.dtpStartDate.SetReadOnly(bFlag);
            this.dtpStartDate.TabStop = !bFlag;

            this.dtpEndDate.SetReadOnly(bFlag);
            this.dtpEndDate.TabStop = !bFlag;

            this.txtHCPCS.ReadOnly = bFlag;
            this.txtHCPCS.TabStop = !bFlag;

            this.txtRevenue.ReadOnly = bFlag;
            this.txtRevenue.TabStop = !bFlag;

            // Add, Edit and Delete work only in browse mode, and Save and Cancel only in edit
            // mode, so one edit is open at a time.
            this.btnAdd.Enabled = bFlag;
            this.btnEdit.Enabled = bFlag;
            this.btnDelete.Enabled = bFlag;

            this.btnSave.Enabled = !bFlag;
            this.btnCancel.Enabled = !bFlag;

            this.btnHCPCS.Enabled = !bFlag;
            this.btnRevenue.Enabled = !bFlag;

            // The combos accept input only while editing, though PopulateUI still sets them in
            // browse mode.
            this.cmbService.Enabled = !bFlag;
            this.cmbGroup.Enabled = !bFlag;

            this.EditMode = !bFlag;

            this.mblnHasFormDataChanged = false;
        }

        /// <summary>
        /// Empties the entry fields. With ServiceID 0 it also moves the group to its first entry
        /// and leaves no service selected.
        /// </summary>
        private void ClearUI()
        {
            this.dtpStartDate.ClearDate();
            this.dtpEndDate.ClearDate();
            this.txtHCPCS.Text = "";
            this.txtRevenue.Text = "";

            if (ServiceID == 0)
            {
                // Changing the group index rebinds cmbService through
                // cmbGroup_SelectedIndexChanged, so the service is reset after that.
                this.cmbGroup.SelectedIndex = 0;
                ((CurrencyManager)this.cmbService.BindingContext[this.cmbService.DataSource]).Position = 0;
                this.cmbService.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Copies the current grid row into the fields, or clears them when no row is current. The
        /// dates are written as MM/dd/yyyy text, which IsValid and Save parse back.
        /// </summary>
        private void PopulateUI()
        {
            if (this.dgCodes.CurrentRowIndex > -1)
            {
                DataRow dr = ((DataTable)this.dgCodes.DataSource).Rows[this.dgCodes.CurrentRowIndex];
                this.dtpStartDate.Text = ((DateTime)dr["StartDate"]).ToString("MM/dd/yyyy");
                this.dtpEndDate.Text = ((DateTime)dr["EndDate"]).ToString("MM/dd/yyyy");
                this.txtHCPCS.Text = dr["HCode"].ToString();
                this.txtRevenue.Text = dr["RCode"].ToString();

                if (ServiceID == 0)
                {
                    // Any exception in this lookup leaves the combos as they were set up to that
                    // point.
                    try
                    {
                        DataRow[] drService = this.dsService.Tables["Service"].Select("ServiceID=" + dr["ServiceID"].ToString(), "", DataViewRowState.CurrentRows);
                        if (drService.GetLength(0) > 0)
                        {
                            // An xServiceID of 0 means the stored service is itself a group. It is
                            // shown as that group with " All". This mirrors Save, where " All"
                            // (value 0) stores the group's ID.
                            if ((int)drService[0]["xServiceID"] == 0)
                            {
                                this.cmbGroup.SelectedValue = (int)dr["ServiceID"];
                                this.cmbService.SelectedValue = 0;
                            }
                            else
                            {
                                // The group is set first, because a group change rebinds
                                // cmbService to that group's children. For example, a row with
                                // ServiceID 12 whose service row has ParentID 5 selects group 5
                                // and then service 12.
                                this.cmbGroup.SelectedValue = (int)drService[0]["ParentID"];
                                this.cmbService.SelectedValue = (int)dr["ServiceID"];
                            }
                        }
                    }
                    catch { }
                }
            }
            else
            {
                ClearUI();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid is read-only with sorting off. The code fields accept at most 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServiceCodeEdit));
            this.dgCodes = new Velreto.Client.Common.DataGridCustom();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.grpServiceCodes = new System.Windows.Forms.GroupBox();
            this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
            this.cmbService = new Velreto.Client.Common.CustomComboBox();
            this.lblServiceGroup = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.btnRevenue = new Velreto.Client.Common.VelretoButton();
            this.btnHCPCS = new Velreto.Client.Common.VelretoButton();
            this.txtRevenue = new System.Windows.Forms.TextBox();
            this.txtHCPCS = new System.Windows.Forms.TextBox();
            this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpStartDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblRevenue = new System.Windows.Forms.Label();
            this.lblHCPCS = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgCodes)).BeginInit();
            this.grpServiceCodes.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgCodes
            // 
            this.dgCodes.AllowSorting = false;
            this.dgCodes.BackColor = System.Drawing.Color.White;
            this.dgCodes.BackgroundColor = System.Drawing.Color.White;
            this.dgCodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgCodes.CaptionVisible = false;
            this.dgCodes.DataMember = "";
            this.dgCodes.EpisodeNumber = "";
            this.dgCodes.FlatMode = true;
            this.dgCodes.ForeColor = System.Drawing.Color.Black;
            this.dgCodes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgCodes.Location = new System.Drawing.Point(16, 16);
            this.dgCodes.MultipleEpisodes = false;
            this.dgCodes.MultiSelect = false;
            this.dgCodes.Name = "dgCodes";
            this.dgCodes.PanelName = "";
            this.dgCodes.ParentRowsVisible = false;
            this.dgCodes.ReadOnly = true;
            this.dgCodes.RowHeadersVisible = false;
            this.dgCodes.SelectionBackColor = System.Drawing.Color.White;
            this.dgCodes.SelectionForeColor = System.Drawing.Color.Black;
            this.dgCodes.Size = new System.Drawing.Size(656, 155);
            this.dgCodes.TabIndex = 0;
            this.dgCodes.TabStop = false;
            this.dgCodes.CurrentCellChanged += new System.EventHandler(this.dgCodes_OnCurrentCellChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(16, 180);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(97, 180);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(178, 180);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(484, 89);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(570, 89);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpServiceCodes
            // 
            this.grpServiceCodes.BackColor = System.Drawing.SystemColors.Window;
            this.grpServiceCodes.Controls.Add(this.cmbGroup);
            this.grpServiceCodes.Controls.Add(this.cmbService);
            this.grpServiceCodes.Controls.Add(this.lblServiceGroup);
            this.grpServiceCodes.Controls.Add(this.lblService);
            this.grpServiceCodes.Controls.Add(this.btnRevenue);
            this.grpServiceCodes.Controls.Add(this.btnHCPCS);
            this.grpServiceCodes.Controls.Add(this.btnCancel);
            this.grpServiceCodes.Controls.Add(this.txtRevenue);
            this.grpServiceCodes.Controls.Add(this.btnSave);
            this.grpServiceCodes.Controls.Add(this.txtHCPCS);
            this.grpServiceCodes.Controls.Add(this.dtpEndDate);
            this.grpServiceCodes.Controls.Add(this.dtpStartDate);
            this.grpServiceCodes.Controls.Add(this.lblRevenue);
            this.grpServiceCodes.Controls.Add(this.lblHCPCS);
            this.grpServiceCodes.Controls.Add(this.lblEndDate);
            this.grpServiceCodes.Controls.Add(this.lblStartDate);
            this.grpServiceCodes.Location = new System.Drawing.Point(16, 215);
            this.grpServiceCodes.Name = "grpServiceCodes";
            this.grpServiceCodes.Size = new System.Drawing.Size(656, 131);
            this.grpServiceCodes.TabIndex = 5;
            this.grpServiceCodes.TabStop = false;
            this.grpServiceCodes.Text = "Service Codes";
            // 
            // cmbGroup
            // 
            this.cmbGroup.AccessibleName = "Service";
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(299, 48);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(168, 21);
            this.cmbGroup.TabIndex = 2;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // cmbService
            // 
            this.cmbService.AccessibleName = "Service";
            this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService.Location = new System.Drawing.Point(482, 48);
            this.cmbService.Name = "cmbService";
            this.cmbService.Size = new System.Drawing.Size(168, 21);
            this.cmbService.TabIndex = 3;
            // 
            // lblServiceGroup
            // 
            this.lblServiceGroup.AutoSize = true;
            this.lblServiceGroup.Location = new System.Drawing.Point(299, 32);
            this.lblServiceGroup.Name = "lblServiceGroup";
            this.lblServiceGroup.Size = new System.Drawing.Size(75, 13);
            this.lblServiceGroup.TabIndex = 12;
            this.lblServiceGroup.Text = "Service Group";
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(482, 32);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(43, 13);
            this.lblService.TabIndex = 13;
            this.lblService.Text = "Service";
            // 
            // btnRevenue
            // 
            this.btnRevenue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRevenue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRevenue.Icon = "";
            this.btnRevenue.Location = new System.Drawing.Point(367, 94);
            this.btnRevenue.Name = "btnRevenue";
            this.btnRevenue.ReadOnlyDisabled = false;
            this.btnRevenue.Size = new System.Drawing.Size(75, 23);
            this.btnRevenue.TabIndex = 7;
            this.btnRevenue.Text = "Select...";
            this.btnRevenue.UseVisualStyleBackColor = false;
            this.btnRevenue.Click += new System.EventHandler(this.btnRevenue_Click);
            // 
            // btnHCPCS
            // 
            this.btnHCPCS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHCPCS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHCPCS.Icon = "";
            this.btnHCPCS.Location = new System.Drawing.Point(134, 94);
            this.btnHCPCS.Name = "btnHCPCS";
            this.btnHCPCS.ReadOnlyDisabled = false;
            this.btnHCPCS.Size = new System.Drawing.Size(75, 23);
            this.btnHCPCS.TabIndex = 5;
            this.btnHCPCS.Text = "Select...";
            this.btnHCPCS.UseVisualStyleBackColor = false;
            this.btnHCPCS.Click += new System.EventHandler(this.btn_Click);
            // 
            // txtRevenue
            // 
            this.txtRevenue.Location = new System.Drawing.Point(233, 96);
            this.txtRevenue.MaxLength = 20;
            this.txtRevenue.Name = "txtRevenue";
            this.txtRevenue.Size = new System.Drawing.Size(128, 20);
            this.txtRevenue.TabIndex = 6;
            this.txtRevenue.TextChanged += new System.EventHandler(this.txtRevenue_TextChanged);
            // 
            // txtHCPCS
            // 
            this.txtHCPCS.Location = new System.Drawing.Point(16, 96);
            this.txtHCPCS.MaxLength = 20;
            this.txtHCPCS.Name = "txtHCPCS";
            this.txtHCPCS.Size = new System.Drawing.Size(112, 20);
            this.txtHCPCS.TabIndex = 4;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(158, 48);
            this.dtpEndDate.LowCalendar = 0;
            this.dtpEndDate.MonthOnly = false;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(125, 24);
            this.dtpEndDate.TabIndex = 1;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(16, 48);
            this.dtpStartDate.LowCalendar = 0;
            this.dtpStartDate.MonthOnly = false;
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(129, 24);
            this.dtpStartDate.TabIndex = 0;
            // 
            // lblRevenue
            // 
            this.lblRevenue.AutoSize = true;
            this.lblRevenue.Location = new System.Drawing.Point(230, 77);
            this.lblRevenue.Name = "lblRevenue";
            this.lblRevenue.Size = new System.Drawing.Size(51, 13);
            this.lblRevenue.TabIndex = 15;
            this.lblRevenue.Text = "Revenue";
            this.lblRevenue.Click += new System.EventHandler(this.lblRevenue_Click);
            // 
            // lblHCPCS
            // 
            this.lblHCPCS.AutoSize = true;
            this.lblHCPCS.Location = new System.Drawing.Point(13, 77);
            this.lblHCPCS.Name = "lblHCPCS";
            this.lblHCPCS.Size = new System.Drawing.Size(43, 13);
            this.lblHCPCS.TabIndex = 14;
            this.lblHCPCS.Text = "HCPCS";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(159, 29);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(52, 13);
            this.lblEndDate.TabIndex = 11;
            this.lblEndDate.Text = "End Date";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(13, 29);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(55, 13);
            this.lblStartDate.TabIndex = 10;
            this.lblStartDate.Text = "Start Date";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(592, 177);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormServiceCodeEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(688, 358);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpServiceCodes);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgCodes);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormServiceCodeEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit Service Codes";
            ((System.ComponentModel.ISupportInitialize)(this.dgCodes)).EndInit();
            this.grpServiceCodes.ResumeLayout(false);
            this.grpServiceCodes.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Clearing happens before edit mode starts, so the emptied fields do not count as a
            // change.
            ClearUI();
            SetReadOnly(false);
            // Set after the mode switch. IsValid skips its same-row exclusion for "Add", and Save
            // creates a new row for it.
            Action = "Add";
        }
        /// <summary>
        /// Edit keeps the fields as PopulateUI filled them. Save then writes into the current grid
        /// row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.dgCodes.CurrentRowIndex > -1)
            {
                SetReadOnly(false);
                Action = "Edit";
            }
            else
            {
                MessageBox.Show("Please select a valid service code", "Error: Service Codes");
            }
        }

        /// <summary>
        /// Deletes on the server by the current row's ServiceCodeID and then reloads. The local
        /// table is not changed first.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgCodes.CurrentRowIndex > -1)
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure you want to delete the selected item?", "Delete Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    m = new Velreto.Server.Maintenance();
                    m.DeleteServiceCode((int)((DataTable)this.dgCodes.DataSource).Rows[this.dgCodes.CurrentRowIndex]["ServiceCodeID"], ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // After a delete, the first row is selected.
                    this.iServiceIndex = 0;
                    this.iServiceID = 0;
                    Initialize(ServiceID, PayorID);
                }
            }
            else
            {
                MessageBox.Show("Please select a valid service code", "Error: Service Codes");
            }
        }

        /// <summary>
        /// Writes the fields into one DataRow, sends the changed rows and reloads on success. When
        /// IsValid fails nothing is written and the form stays in edit mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                // drFinal is cleared only by Initialize. If the server save fails, the next Save
                // of an Add reuses the same new row instead of adding a duplicate new row.
                if (this.drFinal == null || Action != "Add" || this.drFinal.RowState != DataRowState.Added)
                {
                    if (Action == "Add")
                    {
                        drFinal = this.ds.Tables["ServiceCode"].NewRow();
                        drFinal["ServiceCodeID"] = 0;
                        drFinal["PayorID"] = PayorID;
                        // Unbound while the row is added (Initialize binds it again): a Mono DataGrid bound to an empty
                        // list fails inside on the first row added and never moves its current row again, not even on a click.
                        this.dgCodes.DataSource = null;
                        this.ds.Tables["ServiceCode"].Rows.Add(drFinal);
                    }
                    else
                    {
                        // For an Edit, the row is taken by the grid index at the moment Save is
                        // pressed.
                        drFinal = ((DataTable)this.dgCodes.DataSource).Rows[this.dgCodes.CurrentRowIndex];
                    }
                }
                // The columns are set between BeginEdit and EndEdit, so the row's change events
                // fire once, at EndEdit.
                drFinal.BeginEdit();
                int iServiceIDTemp = 0;

                if (this.ServiceID == 0)
                {
                    // Choosing " All" stores the group ID itself as the service.
                    if ((int)this.cmbService.SelectedValue == 0)
                    {
                        iServiceIDTemp = (int)this.cmbGroup.SelectedValue;
                    }
                    else
                    {
                        iServiceIDTemp = (int)this.cmbService.SelectedValue;
                    }
                }

                drFinal["ServiceID"] = ServiceID > 0 ? ServiceID : iServiceIDTemp;
                drFinal["StartDate"] = DateTime.Parse(this.dtpStartDate.Text);
                drFinal["EndDate"] = DateTime.Parse(this.dtpEndDate.Text);
                drFinal["HCode"] = this.txtHCPCS.Text;
                drFinal["RCode"] = this.txtRevenue.Text;
                drFinal.EndEdit();

                m = new Velreto.Server.Maintenance();
                // When there is nothing to send, iID keeps the current iServiceID.
                int iID = this.iServiceID;

                // This runs before HasChanges and GetChanges, so whatever it does to the data set
                // is part of what gets sent.
                CommonFunctions.TZProcessDataSet(this.ds, "server", "server");

                if (ds.HasChanges())
                {
                    // GetChanges holds only the added, modified or deleted rows. The returned
                    // value is treated as the saved row's ID.
                    iID = m.SetServiceCode(this.ds.GetChanges(), ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }

                // A positive ID means the save succeeded. Keeping it in iServiceID makes
                // Initialize reselect the saved row.
                if (iID > 0)
                {
                    this.iServiceID = iID;
                    Initialize(ServiceID, PayorID);
                }
                else
                {
                    MessageBox.Show("There was a problem saving your changes", "Error: Service Codes");
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Without changes, or once the user agrees, reloading discards the edits.
            if (this.EditMode && mblnHasFormDataChanged && DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            // Initialize also returns to browse mode and reselects by iServiceID or iServiceIndex
            // as they stand.
            Initialize(ServiceID, PayorID);
        }

        /// <summary>
        /// Runs on real grid moves and also when Initialize calls it directly.
        /// </summary>
        private void dgCodes_OnCurrentCellChanged(object sender, EventArgs e)
        {
            // bBack is raised while the row is being put back, because setting CurrentRowIndex
            // fires this handler again and would otherwise prompt a second time.
            if (!this.bBack)
            {
                // !bInitialized forces the fields to be filled during Initialize, even when the
                // selected index is unchanged.
                if (this.dgCodes.CurrentRowIndex != this.iServiceIndex || !bInitialized)
                {
                    if (this.EditMode && mblnHasFormDataChanged && DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        this.bBack = true;
                        // The move is undone when the user keeps the changes.
                        this.dgCodes.CurrentRowIndex = this.iServiceIndex;
                        this.bBack = false;
                        // Mono's DataGrid ignores that move while it raises this event for the click (the grid
                        // stays on the clicked row, which Save then writes), so the row is put back after it.
                        BeginInvoke(new MethodInvoker(delegate { this.dgCodes.CurrentRowIndex = this.iServiceIndex; }));
                    }
                    else
                    {
                        // Clearing iServiceID makes a later Initialize (after Cancel) restore the
                        // selection by index rather than by ID.
                        this.iServiceIndex = this.dgCodes.CurrentRowIndex;
                        this.iServiceID = 0;
                        // The fields are cleared before being filled, and browse mode is set last.
                        // Filling therefore counts as no change, and any edit in progress ends.
                        ClearUI();
                        PopulateUI();
                        SetReadOnly(true);
                    }
                }
            }
        }

        /// <summary>
        /// Closes without saving. Unsaved edits are dropped only after the user confirms, when the
        /// flag is set.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.EditMode && mblnHasFormDataChanged && DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            Close();
        }

        /// <summary>
        /// Rebuilds the service list for the chosen group. It also runs when ClearUI and PopulateUI
        /// change the group.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbGroup.SelectedIndex >= 0)
            {
                string oStr = "";
                int iVal = 0;
                try
                {
                    // A group value that cannot be read as an int falls back to 0.
                    iVal = (int)this.cmbGroup.SelectedValue;
                }
                catch { }

                oStr = "ParentID = " + iVal.ToString() + " OR ServiceID = 0";
                DataView dv = new DataView(this.dsService.Tables["Service"], oStr, "ServiceIDName", DataViewRowState.CurrentRows);

                this.cmbService.ValueMember = "ServiceID";
                this.cmbService.DisplayMember = "ServiceIDName";
                // Each new view sits over the same table, so the " All" row appears in every list.
                this.cmbService.DataSource = dv;
                ((CurrencyManager)this.cmbService.BindingContext[this.cmbService.DataSource]).Position = 0;
                // No service stays selected after a group change; IsValid then requires one when
                // ServiceID is 0.
                this.cmbService.SelectedIndex = -1;
            }
        }
        #endregion

        /// <summary>
        /// Change tracking for this field goes through OnFormDataChanged, which the constructor
        /// attaches.
        /// </summary>
        private void txtRevenue_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblRevenue_Click(object sender, EventArgs e)
        {

        }
        
    }
}
