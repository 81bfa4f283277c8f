/*
 * Provides an admin panel for maintaining pick-list choices. A left list names 42 choice lists, a
 * right list shows the choices of the selected list from a schema DataSet fetched from the server,
 * and a group box edits one choice. Initialize checks access, fetches the schema, builds the
 * one-table DataSet sent on save and selects a list; that selection drives
 * lstFields_SelectedIndexChanged, which binds the choices and applies per-list lock rules. Add and
 * Edit put one pending row in dtAdmin and switch to edit mode, and Save validates, sends that
 * DataSet and on success calls Initialize again to reload and reselect. The two list handlers
 * share the stored indexes and the bBack flag, so a declined discard prompt can restore the
 * earlier selection.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Web.Services.Protocols;
using System.Data;
using System.Security.Cryptography;

namespace Velreto.Client.Admin
{
    /// <summary>
    /// Holds all state for one admin session. Initialize must run before the list handlers do real
    /// work, because they read xds, dtAdmin, dsCache and sc, which Initialize sets.
    /// </summary>
    public class PanelCensusAdminA : CustomUserControl, iCensusAdmin
    {
        #region Members
        /// <summary>
        /// Add and Edit are on in browse mode and Save and Cancel in edit mode, as SetReadOnly
        /// switches them. The list handlers then turn Add or Edit back off for locked lists.
        /// </summary>
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.Label lblFieldName;
        private System.Windows.Forms.Label lblDataChoices;
        /// <summary>
        /// Sorted in the designer, so the lists appear alphabetically whatever order the
        /// constructor adds them in; iFieldIndex records its SelectedIndex.
        /// </summary>
        private System.Windows.Forms.ListBox lstFields;
        /// <summary>
        /// Bound to one table of xds at a time. The handlers and IsValid cast its DataSource back
        /// to DataTable and read rows by SelectedIndex; this works because the list is not sorted
        /// and so keeps the table's row order.
        /// </summary>
        private System.Windows.Forms.ListBox lstChoices;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Replaced by a fresh server fetch on each Initialize. The field handler binds lstChoices
        /// straight to its tables, so a reload changes what the choice list shows.
        /// </summary>
        private DataSet xds;				// Xml schema holding all choices
        /// <summary>
        /// Created anew in Initialize and holding only dtAdmin; btnSave_Click passes this whole
        /// DataSet to SetCensusAdmin.
        /// </summary>
        private DataSet ds;					//  data set for choices being edited
        /// <summary>
        /// Created in Initialize. The panel calls GetCensusAdmin on it to load the choices and
        /// SetCensusAdmin to save one.
        /// </summary>
        private Velreto.Server.Maintenance m;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtShortDesc;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblShortDesc;
        private System.Windows.Forms.GroupBox grpAdmin;
        /// <summary>
        /// Holds at most one pending row between Add or Edit and Save or Cancel; btnSave_Click and
        /// IsValid read that row as Rows[0].
        /// </summary>
        private DataTable dtAdmin;
        private Label lblCode;
        private TextBox txtCode;
        /// <summary>
        /// True from Add or Edit until a save succeeds, Cancel is accepted or a discard is
        /// confirmed. Both list handlers and Cancel use it to decide whether to show the discard
        /// prompt.
        /// </summary>
        private bool editmode = false;		
        /// <summary>
        /// Set only while the list handlers restore the previous selection after the user declines
        /// to discard edits; it stops the restore from re-entering the handlers and prompting
        /// again.
        /// </summary>
        private bool bBack = false;			//flag for when the lstChoices_selectchange is called with this.back() so no infinite loop occurs
        /// <summary>
        /// ID the server returned from the last save; a value above zero means the save succeeded.
        /// </summary>
        private int iChoiceID = -1;
        /// <summary>
        /// Last choice index the choices handler accepted. Together with iFieldIndex it forms the
        /// pair each handler compares against to detect a real change, and a declined discard
        /// restores both.
        /// </summary>
        private int iChoiceIndex = 0;
        /// <summary>
        /// Written by the field handler only after binding. Initialize sets it to -1 only to force
        /// a reload.
        /// </summary>
        private int iFieldIndex = 0;
        /// <summary>
        /// Remembers the last field shown so Initialize can return to it after a reload instead of
        /// the default list.
        /// </summary>
        private string FieldItem = "";
        private Label lblMapping;
        /// <summary>
        /// Shown only for the five lists that have a CMS mapping. Its SelectedValue becomes the
        /// pending row's CMSMappingID on save.
        /// </summary>
        private CustomComboBox cmbCMSMapping;
        /// <summary>
        /// Cached lookup DataSet read in Initialize; its tables feed cmbCMSMapping for the mapped
        /// lists.
        /// </summary>
        private DataSet dsCache;
        /// <summary>
        /// Replaced by the cached SecurityContext in Initialize. The lock rules read
        /// IntegratedFacility and AccountLinked from it.
        /// </summary>
        SecurityContext sc = new SecurityContext();
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds the controls and fills the list of choice lists; no data is loaded until
        /// Initialize runs. Each name added here must exactly match a case in the switch in
        /// lstFields_SelectedIndexChanged, or selecting it binds no new table.
        /// </summary>
        public PanelCensusAdminA()
        {
            // This call is required to design the control's layout.
            InitializeComponent();

            lstFields.Items.Add("Accommodation Levels");
            lstFields.Items.Add("Acuity Levels");
            lstFields.Items.Add("Address Type");
            lstFields.Items.Add("Ambulance Procedures");
            lstFields.Items.Add("Bed Attributes");
            lstFields.Items.Add("Bed Change Reason");
            lstFields.Items.Add("Bed Charge");
            lstFields.Items.Add("Citizenship");
            lstFields.Items.Add("Clinician Type");
            lstFields.Items.Add("Collection Action");
            lstFields.Items.Add("Collection Category");
            lstFields.Items.Add("Contact Relationship");
            lstFields.Items.Add("Contact Type");
            lstFields.Items.Add("Counties");
            lstFields.Items.Add("Directives");
            lstFields.Items.Add("Disciplines");
            lstFields.Items.Add("External Facility Type");
            lstFields.Items.Add("Gender");
            lstFields.Items.Add("HCPCS Modifiers");
            lstFields.Items.Add("Hospital Transfer Reason");
            lstFields.Items.Add("Insurance Level");
            lstFields.Items.Add("Level of Care");
            lstFields.Items.Add("LOA Reasons");
            lstFields.Items.Add("Name Suffix");
            lstFields.Items.Add("Nationality");
            lstFields.Items.Add("P/G/A Close Reasons");
            lstFields.Items.Add("Phone Number Type");
            lstFields.Items.Add("Progress Note Topic");
            lstFields.Items.Add("Religion");
            lstFields.Items.Add("Title");
            lstFields.Items.Add("Transportation Company");
            lstFields.Items.Add("Admission Source");
            lstFields.Items.Add("Discharge Reasons");
            lstFields.Items.Add("Race");
            lstFields.Items.Add("Marital Status");
            lstFields.Items.Add("Language");
            lstFields.Items.Add("Transportation Site");
            lstFields.Items.Add("Escort Name");
            lstFields.Items.Add("Appointment Type");
            lstFields.Items.Add("Referral/Preadmit Close Reason");
            lstFields.Items.Add("Appointment Cancel Reason");
            lstFields.Items.Add("Unique Identifier");
        }
        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Reports whether an add or edit is pending, as set by SetReadOnly; it has no setter.
        /// </summary>
        public bool EditMode
        {
            get
            {
                return editmode;
            }
        }
        /// <summary>
        /// Returns false and hides the panel when the access check fails; otherwise it reloads
        /// everything and returns true. btnSave_Click calls it again after a save, which rebuilds
        /// ds and dtAdmin and so drops any pending row.
        /// </summary>
        public bool Initialize()
        {
            // Read fresh on every call, so a context replaced in the cache is picked up on reload.
            sc = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
            //Verify security permissions
            if (sc.CheckAccess("Data Choices Administration", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                // Returning here skips the server fetch, so on a first call xds, ds and dtAdmin
                // stay unset.
                this.Visible = false;
                return false;
            }
            else
            {
                this.Visible = true;
            }

            // Setup
            m = new Velreto.Server.Maintenance();

            // The key from GenerateKey accompanies each server call; the whole choice schema is
            // fetched once here and again after every successful save.
            xds = m.GetCensusAdmin(sc.GenerateKey());
            // Read on each Initialize, so the combo bindings in the field handler use the current
            // cached tables.
            dsCache = (DataSet)Velreto.Client.Cache.GetCacheObject("MDSPRISupport");
            // Each call makes a new DataSet; the earlier one, with its dtAdmin and any pending
            // row, is dropped.
            ds = new DataSet();

            // create empty table that retains choice column names
            dtAdmin = new DataTable("Admin"); ;
            // These columns match what the buttons fill: btnAdd_Click and btnEdit_Click set ID and
            // Type, and btnSave_Click sets the texts, Code and CMSMappingID.
            dtAdmin.Columns.Add(new DataColumn("ID", typeof(System.Int32)));
            dtAdmin.Columns.Add(new DataColumn("Description", typeof(System.String)));
            dtAdmin.Columns.Add(new DataColumn("ShortDesc", typeof(System.String)));
            dtAdmin.Columns.Add(new DataColumn("Type", typeof(System.String)));
            dtAdmin.Columns.Add(new DataColumn("Code", typeof(System.String)));
            dtAdmin.Columns.Add(new DataColumn("CMSMappingID", typeof(System.Int32)));
            ds.Tables.Add(dtAdmin);

            // Set to initial state
            ClearUI();
            // SetReadOnly(true) also clears editmode, so selecting a list below never raises the
            // discard prompt.
            SetReadOnly(true);
            iFieldIndex = 0;
            iChoiceIndex = 0;
            editmode = false;
            // Setting SelectedItem can itself raise the field handler. The explicit call below
            // then binds the list again, so the choices always come from the newly fetched xds.
            if (FieldItem != "")
            {
                lstFields.SelectedItem = FieldItem;
            }
            else
            {
                // Accommodation Levels sorts first in lstFields, so a first load opens at index 0.
                lstFields.SelectedItem = "Accommodation Levels";
            }
            // Forcing iFieldIndex to -1 makes the handler's change test pass, so the selected list
            // always reloads even when the same field is reselected after a save.
            iFieldIndex = -1;
            lstFields_SelectedIndexChanged(this, new EventArgs());

            // Reselects the choice just saved by ID; iChoiceID stays -1 until a save succeeds, and
            // -1 matches no row, so the list keeps whatever index the reload left.
            for (int i = 0; i < ((DataTable)lstChoices.DataSource).Rows.Count; i++)
            {
                // If several rows share the ID, the last one wins. Setting SelectedIndex raises
                // lstChoices_SelectedIndexChanged, which fills the text boxes for that row.
                // Example: a save that returns 17 selects the row whose ID is 17.
                if (iChoiceID == (int)((DataTable)lstChoices.DataSource).Rows[i]["ID"])
                {
                    lstChoices.SelectedIndex = i;
                }
            }

            return true;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstFields = new System.Windows.Forms.ListBox();
            this.lstChoices = new System.Windows.Forms.ListBox();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.lblFieldName = new System.Windows.Forms.Label();
            this.lblDataChoices = new System.Windows.Forms.Label();
            this.grpAdmin = new System.Windows.Forms.GroupBox();
            this.cmbCMSMapping = new Velreto.Client.Common.CustomComboBox();
            this.lblMapping = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblShortDesc = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtShortDesc = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.grpAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstFields
            // 
            this.lstFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lstFields.ItemHeight = 16;
            this.lstFields.Location = new System.Drawing.Point(8, 27);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(336, 404);
            this.lstFields.Sorted = true;
            this.lstFields.TabIndex = 1;
            this.lstFields.TabStop = false;
            this.lstFields.SelectedIndexChanged += new System.EventHandler(this.lstFields_SelectedIndexChanged);
            // 
            // lstChoices
            // 
            this.lstChoices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstChoices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lstChoices.ItemHeight = 16;
            this.lstChoices.Location = new System.Drawing.Point(416, 27);
            this.lstChoices.Name = "lstChoices";
            this.lstChoices.Size = new System.Drawing.Size(351, 404);
            this.lstChoices.TabIndex = 3;
            this.lstChoices.TabStop = false;
            this.lstChoices.SelectedIndexChanged += new System.EventHandler(this.lstChoices_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 442);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(89, 442);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(572, 33);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(658, 33);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblFieldName
            // 
            this.lblFieldName.AutoSize = true;
            this.lblFieldName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFieldName.Location = new System.Drawing.Point(8, 8);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(79, 16);
            this.lblFieldName.TabIndex = 0;
            this.lblFieldName.Text = "Field Name";
            // 
            // lblDataChoices
            // 
            this.lblDataChoices.AutoSize = true;
            this.lblDataChoices.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDataChoices.Location = new System.Drawing.Point(413, 8);
            this.lblDataChoices.Name = "lblDataChoices";
            this.lblDataChoices.Size = new System.Drawing.Size(95, 16);
            this.lblDataChoices.TabIndex = 2;
            this.lblDataChoices.Text = "Data Choices";
            // 
            // grpAdmin
            // 
            this.grpAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpAdmin.Controls.Add(this.cmbCMSMapping);
            this.grpAdmin.Controls.Add(this.lblMapping);
            this.grpAdmin.Controls.Add(this.btnCancel);
            this.grpAdmin.Controls.Add(this.btnSave);
            this.grpAdmin.Controls.Add(this.txtCode);
            this.grpAdmin.Controls.Add(this.lblCode);
            this.grpAdmin.Controls.Add(this.lblShortDesc);
            this.grpAdmin.Controls.Add(this.lblDescription);
            this.grpAdmin.Controls.Add(this.txtShortDesc);
            this.grpAdmin.Controls.Add(this.txtDescription);
            this.grpAdmin.Location = new System.Drawing.Point(8, 474);
            this.grpAdmin.Name = "grpAdmin";
            this.grpAdmin.Size = new System.Drawing.Size(759, 80);
            this.grpAdmin.TabIndex = 6;
            this.grpAdmin.TabStop = false;
            this.grpAdmin.Text = "Admin";
            // 
            // cmbCMSMapping
            // 
            this.cmbCMSMapping.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCMSMapping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCMSMapping.Location = new System.Drawing.Point(343, 40);
            this.cmbCMSMapping.Name = "cmbCMSMapping";
            this.cmbCMSMapping.Size = new System.Drawing.Size(223, 22);
            this.cmbCMSMapping.TabIndex = 10;
            // 
            // lblMapping
            // 
            this.lblMapping.Location = new System.Drawing.Point(343, 24);
            this.lblMapping.Name = "lblMapping";
            this.lblMapping.Size = new System.Drawing.Size(72, 16);
            this.lblMapping.TabIndex = 9;
            this.lblMapping.Text = "CMS Type";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(343, 40);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(104, 21);
            this.txtCode.TabIndex = 5;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(343, 24);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(72, 16);
            this.lblCode.TabIndex = 4;
            this.lblCode.Text = "Code";
            // 
            // lblShortDesc
            // 
            this.lblShortDesc.Location = new System.Drawing.Point(241, 24);
            this.lblShortDesc.Name = "lblShortDesc";
            this.lblShortDesc.Size = new System.Drawing.Size(96, 16);
            this.lblShortDesc.TabIndex = 2;
            this.lblShortDesc.Text = "Short Description";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(24, 24);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(136, 16);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description";
            // 
            // txtShortDesc
            // 
            this.txtShortDesc.Location = new System.Drawing.Point(244, 40);
            this.txtShortDesc.MaxLength = 10;
            this.txtShortDesc.Name = "txtShortDesc";
            this.txtShortDesc.Size = new System.Drawing.Size(81, 21);
            this.txtShortDesc.TabIndex = 3;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(24, 40);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(203, 21);
            this.txtDescription.TabIndex = 1;
            // 
            // PanelCensusAdminA
            // 
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstChoices);
            this.Controls.Add(this.lstFields);
            this.Controls.Add(this.grpAdmin);
            this.Controls.Add(this.lblDataChoices);
            this.Controls.Add(this.lblFieldName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "PanelCensusAdminA";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpAdmin.ResumeLayout(false);
            this.grpAdmin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region UI Events

        /// <summary>
        /// Runs on user selection and is also called directly by Initialize. It binds the chosen
        /// list, sets the text limits, shows the code and mapping controls and applies the lock
        /// rules. bBack makes it return at once while a selection is being restored.
        /// </summary>
        private void lstFields_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (bBack == false)
            {
                // Index changes fire even when the value is unchanged or is being restored;
                // comparing with the stored indexes skips reloads that would wipe the edit state.
                if (lstFields.SelectedIndex!=iFieldIndex || lstChoices.SelectedIndex!=iChoiceIndex)
                {
                    // Answering No puts both lists back to their stored indexes and leaves edit
                    // mode and the pending row untouched.
                    if (editmode && System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        bBack = true;
                        lstFields.SelectedIndex = iFieldIndex;
                        lstChoices.SelectedIndex = iChoiceIndex;
                        bBack = false;
                        return;
                    }
                    
                    // The group box caption names the list being edited.
                    grpAdmin.Text= this.lstFields.SelectedItem.ToString();
                    // Runs before the new table is bound, so the texts and the combo never show
                    // values from the previous list.
                    ClearUI();				// blank out data in textboxes
                    SetReadOnly(true);		// disable buttons and textboxes

                    // Puts the label text back to its default each time a list is chosen.
                    this.lblDescription.Text = "Description";
                    // Any pending add or edit row is discarded, so a later Save without Add or
                    // Edit has no row to work on.
                    dtAdmin.Clear();
                    // Only these five lists carry a CMS mapping; the combo is rebound to the
                    // matching cached lookup table. DataSource is cleared first so the new
                    // ValueMember and DisplayMember are set before the new table is bound.
                    if (lstFields.SelectedItem.ToString() == "Admission Source")
                    {
                        cmbCMSMapping.Visible = true;
                        lblMapping.Visible = true;
                        cmbCMSMapping.DataSource = null;
                        cmbCMSMapping.ValueMember = "xMedicareAdmissionSourceID";
                        cmbCMSMapping.DisplayMember = "Description";
                        // If the cache has no table of this name, the combo is bound to null and
                        // offers no entries.
                        cmbCMSMapping.DataSource = dsCache.Tables["xMedicareAdmissionSource"];
                    }
                    else if (lstFields.SelectedItem.ToString() == "Discharge Reasons")
                    {
                        cmbCMSMapping.Visible = true;
                        lblMapping.Visible = true;
                        cmbCMSMapping.DataSource = null;
                        cmbCMSMapping.ValueMember = "xMedicareDischargeReasonID";
                        cmbCMSMapping.DisplayMember = "Description";
                        cmbCMSMapping.DataSource = dsCache.Tables["xMedicareDischargeReason"];
                    }
                    else if (lstFields.SelectedItem.ToString() == "Race")
                    {
                        // Example: choosing Race shows the combo bound to the cached xMedicareRace
                        // table, and the xMedicareRaceID of the entry picked is the value saved.
                        cmbCMSMapping.Visible = true;
                        lblMapping.Visible = true;
                        cmbCMSMapping.DataSource = null;
                        cmbCMSMapping.ValueMember = "xMedicareRaceID";
                        cmbCMSMapping.DisplayMember = "Description";
                        cmbCMSMapping.DataSource = dsCache.Tables["xMedicareRace"];
                    }
                    else if (lstFields.SelectedItem.ToString() == "Marital Status")
                    {
                        cmbCMSMapping.Visible = true;
                        lblMapping.Visible = true;
                        cmbCMSMapping.DataSource = null;
                        cmbCMSMapping.ValueMember = "xMedicareMaritalStatusID";
                        cmbCMSMapping.DisplayMember = "Description";
                        cmbCMSMapping.DataSource = dsCache.Tables["xMedicareMaritalStatus"];
                    }
                    else if (lstFields.SelectedItem.ToString() == "Language")
                    {
                        cmbCMSMapping.Visible = true;
                        lblMapping.Visible = true;
                        cmbCMSMapping.DataSource = null;
                        cmbCMSMapping.ValueMember = "xMedicareLanguageID";
                        cmbCMSMapping.DisplayMember = "Description";
                        cmbCMSMapping.DataSource = dsCache.Tables["xMedicareLanguage"];
                    }
                    else
                    {
                        // Other lists keep the combo hidden. Its old binding stays but is not
                        // used, because btnSave_Click and the choices handler check Visible first.
                        cmbCMSMapping.Visible = false;
                        lblMapping.Visible = false;
                    }

                    // Must be set before the switch so Initialize can return to this field after a
                    // save.
                    FieldItem = lstFields.SelectedItem.ToString();
                    // load appropriate data
                    switch (lstFields.SelectedItem.ToString())
                    {
                        case "Transportation Company":
                            // Binding a new DataSource can raise lstChoices_SelectedIndexChanged.
                            // iFieldIndex still holds the old value at that point, so the choice
                            // handler treats it as a change and fills the texts for the new row.
                            lstChoices.DataSource = xds.Tables["xTransportationCompany"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 30;
                            break;
						case "Transportation Site":
							lstChoices.DataSource = xds.Tables["xPickupSite"];
							lstChoices.DisplayMember = "Description";
							lstChoices.ValueMember = "ID";
							txtDescription.MaxLength = 100;
							break;
						case "Ambulance Procedures":
							lstChoices.DataSource = xds.Tables["xAmbulanceProcedure"];
							lstChoices.DisplayMember = "Description";
							lstChoices.ValueMember = "ID";
							txtDescription.MaxLength = 30;
							break;
                        case "Disciplines":
                            lstChoices.DataSource = xds.Tables["CPDisciplines"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;
                        case "P/G/A Close Reasons":
                            lstChoices.DataSource = xds.Tables["PGACloseReasons"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;
                        case "Acuity Levels":
                            lstChoices.DataSource = xds.Tables["xAcuity"];
                            // Acuity Levels shows the FullDescription column in the list, while
                            // the text box, the duplicate check and the save all work on
                            // Description.
                            lstChoices.DisplayMember = "FullDescription";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 30;
                            break;
                        case "Gender":
                            lstChoices.DataSource = xds.Tables["xGender"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 7;
                            break;
                        case "Nationality":
                            lstChoices.DataSource = xds.Tables["xNationality"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 25;
                            break;
                        case "Name Suffix":
                            lstChoices.DataSource = xds.Tables["xSuffix"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 3;
                            break;
                        case "Title":
                            lstChoices.DataSource = xds.Tables["xSalutation"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 4;
                            break;
                        case "Religion":
                            lstChoices.DataSource = xds.Tables["xReligion"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 25;
                            break;
                        case "Citizenship":
                            lstChoices.DataSource = xds.Tables["xCitizenship"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 25;
                            break;
                        case "Address Type":
                            lstChoices.DataSource = xds.Tables["xAddress"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 10;
                            break;
                        case "Phone Number Type":
                            lstChoices.DataSource = xds.Tables["xPhoneNumber"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 11;
                            break;
                        case "Bed Change Reason":
                            lstChoices.DataSource = xds.Tables["xClientBedReason"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 20;
                            break;
                        case "Level of Care":
                            lstChoices.DataSource = xds.Tables["xLevelOfCare"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 20;
                            break;
                        case "Contact Type":
                            lstChoices.DataSource = xds.Tables["xContact"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 20;
                            break;
                        case "Contact Relationship":
                            lstChoices.DataSource = xds.Tables["xContactRelationship"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 20;
                            break;
                        case "Directives":
                            lstChoices.DataSource = xds.Tables["xAdvanceDirective"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 25;
                            break;
                        case "Hospital Transfer Reason":
                            lstChoices.DataSource = xds.Tables["xTransferReason"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 30;
                            break;
						case "LOA Reasons":
							lstChoices.DataSource = xds.Tables["xAbsenceCode"];
							lstChoices.DisplayMember = "Description";
							lstChoices.ValueMember = "ID";
							txtDescription.MaxLength = 30;
							break;
                        case "Clinician Type":
                            lstChoices.DataSource = xds.Tables["xClinician"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 30;
                            break;
                        case "External Facility Type":
                            lstChoices.DataSource = xds.Tables["xExternalOrgUnit"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 30;
                            break;
                        case "Accommodation Levels":
                            lstChoices.DataSource = xds.Tables["xAccommodation"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 15;
                            break;
                        case "Bed Attributes":
                            lstChoices.DataSource = xds.Tables["xBedAttribute"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 10;
                            break;
                        case "Counties":
                            lstChoices.DataSource = xds.Tables["xCounty"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 30;
                            break;
						case "HCPCS Modifiers":
                            lstChoices.DataSource = xds.Tables["xHCPCSModifier"];
							// HCPCS Modifiers lists its rows by Code, but the text box and the
							// duplicate check in IsValid still use Description.
							lstChoices.DisplayMember = "Code";
							lstChoices.ValueMember = "ID";
							txtDescription.MaxLength = 30;
							break;
						case "Bed Charge":
							lstChoices.DataSource = xds.Tables["Service"];
							lstChoices.DisplayMember = "Description";
							lstChoices.ValueMember = "ID";
							txtDescription.MaxLength = 100;
							break;
                        case "Collection Action":
                            lstChoices.DataSource = xds.Tables["xCollectionAction"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 50;
                            break;
                        case "Collection Category":
                            lstChoices.DataSource = xds.Tables["xCollectionCategory"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 50;
                            break;
                        case "Admission Source":
                            lstChoices.DataSource = xds.Tables["xReferringCat"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;
                        case "Discharge Reasons":
                            lstChoices.DataSource = xds.Tables["xDischargeReason"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;
                        case "Race":
                            lstChoices.DataSource = xds.Tables["xRace"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;
                        case "Marital Status":
                            lstChoices.DataSource = xds.Tables["xMaritalStatus"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;
                        case "Language":
                            lstChoices.DataSource = xds.Tables["xLanguage"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;
                        case "Escort Name":
                            lstChoices.DataSource = xds.Tables["xEscort"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;
                        case "Appointment Type":
                            lstChoices.DataSource = xds.Tables["xAppointmentType"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;

                        // txtShortDesc.MaxLength is set only here; other lists keep whatever limit
                        // was last set, which is 10 from the designer.
                        case "Referral/Preadmit Close Reason":
                            lstChoices.DataSource = xds.Tables["xReferralPreadmitCloseReason"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            txtShortDesc.MaxLength = 10;
                            break;
                        case "Progress Note Topic":
                            lstChoices.DataSource = xds.Tables["xProgressNoteTopic"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            txtShortDesc.MaxLength = 10;
                            break;
                        case "Insurance Level":
                            lstChoices.DataSource = xds.Tables["xInsuranceLevel"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 20;
                            break;
                        case "Appointment Cancel Reason":
                            lstChoices.DataSource = xds.Tables["xEMROrderNotAdministeredReason"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;
                        case "Unique Identifier":
                            lstChoices.DataSource = xds.Tables["xUniqueIdentifier"];
                            lstChoices.DisplayMember = "Description";
                            lstChoices.ValueMember = "ID";
                            txtDescription.MaxLength = 100;
                            break;
                    }

                    // (as on Windows, the new list starts at its first choice: under Mono a new DataSource can leave none selected)
                    if (lstChoices.SelectedIndex < 0 && lstChoices.Items.Count > 0)
                        lstChoices.SelectedIndex = 0;
                    // Only these four lists expose a Code; this list must match the one in
                    // lstChoices_SelectedIndexChanged, which reads the Code column for the same
                    // set.
                    if (lstFields.SelectedItem.ToString() == "Counties" || lstFields.SelectedItem.ToString() == "Acuity Levels" || lstFields.SelectedItem.ToString() == "Ambulance Procedures" || lstFields.SelectedItem.ToString() == "HCPCS Modifiers")
                    {
                        lblCode.Visible = true;
                        txtCode.Visible = true;
                    }
                    else
                    {
                        lblCode.Visible = false;
                        txtCode.Visible = false;
                    }
                    // Rules for which lists are locked. These run after SetReadOnly(true) has
                    // enabled both buttons, so each branch only switches buttons off or back on.
                    // Discharge Reasons and Admission Source are locked only for integrated or
                    // linked accounts.
                    if (lstFields.Text == "Discharge Reasons" || lstFields.Text == "Admission Source")
                    {
                        // IntegratedFacility and AccountLinked are compared with 1. Any other
                        // value leaves both buttons as SetReadOnly(true) left them, which is on.
                        if (sc.IntegratedFacility == 1 || sc.AccountLinked == 1)
                        {
                            btnEdit.Enabled = false;
                            btnAdd.Enabled = false;
                        }
                    }
                    else if (lstFields.Text == "Gender" ||lstFields.Text == "Accommodation Levels")
                    {
                        // Gender and Accommodation Levels can only be viewed.
                        btnEdit.Enabled = false;
                        btnAdd.Enabled = false;
                    }
                    else if (lstFields.Text == "Acuity Levels" || lstFields.Text == "Bed Charge")
                    {
                        // Edit stays on, so existing Acuity Levels and Bed Charge rows can still
                        // change; btnEdit_Click then makes their Code read-only.
                        btnAdd.Enabled = false;
                    }
                    else if (lstFields.Text == "Phone Number Type" && (int)((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["ID"] < 5)
                    {
                        // Example: a Phone Number Type choice with ID 3 turns Edit off and leaves
                        // Add on. A choice with ID 5 fails this test and reaches the final else,
                        // which turns both buttons on. The test uses whichever choice is selected
                        // when this runs.
                        btnEdit.Enabled = false;
                    }
                    else if (lstFields.Text == "Progress Note Topic" && (int)((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["ID"] < 2)
                    {
                        // Progress Note Topic and Address Type protect choices whose ID is below
                        // 2.
                        btnEdit.Enabled = false;
                    }
                    else if (lstFields.Text == "Address Type" && (int)((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["ID"] < 2)
                    {
                        btnEdit.Enabled = false;
                    }
                    else if (lstFields.Text == "Title" || lstFields.Text == "Name Suffix" || lstFields.Text == "Race" || lstFields.Text == "Language" || lstFields.Text == "Marital Status" || lstFields.Text == "Religion" || lstFields.Text == "Contact Relationship" || lstFields.Text == "Directives")
                    {
                        // Language, Marital Status and Race can be edited, but btnEdit_Click
                        // leaves only their CMS mapping writable. The other five lists in this
                        // group can only be viewed.
                        if (lstFields.Text == "Language" || lstFields.Text == "Marital Status" || lstFields.Text == "Race")
                        {
                            btnEdit.Enabled = true;
                        }
                        else
                        {
                            this.btnEdit.Enabled = false;
                        }
                        btnAdd.Enabled = false;
                    }
                    else
                    {
                        // Every list not named in the rules above gets both buttons on.
                        btnAdd.Enabled = true;
                        btnEdit.Enabled = true;
                    }
                    // Stored only after the reload so a declined discard can restore the earlier
                    // field.
                    iFieldIndex = lstFields.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Asks before discarding only in edit mode. Answering No returns with the pending row and
        /// the texts untouched.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (editmode && System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
			ClearUI();				// blank out data in textboxes
			// SetReadOnly(true) runs before the index change, so editmode is already false; if the
			// choices handler is raised, it does not prompt a second time.
			SetReadOnly(true);		// disable buttons and textboxes
			// Cancel resets the selection to the first choice; the handler may not fire if index 0
			// was already selected, so dtAdmin is cleared here as well.
			if (lstChoices.Items.Count>0)
				lstChoices.SelectedIndex = 0;
            dtAdmin.Clear();
        }
        /// <summary>
        /// Mirrors the field handler for a change of choice. Once the change is accepted, it clears
        /// the pending row, fills the texts from the selected row and reapplies the lock rules for
        /// the current list. It also runs when Initialize or btnCancel_Click set an index, and when
        /// the field handler binds a new table.
        /// </summary>
        private void lstChoices_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			if (bBack == false)
			{
                if (lstFields.SelectedIndex!=iFieldIndex || lstChoices.SelectedIndex!=iChoiceIndex)
                {
					// Uses the same prompt and restore as the field handler; either list's handler
					// restores both stored indexes.
					if (editmode && System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
						bBack = true;
                        lstFields.SelectedIndex = iFieldIndex;
                        lstChoices.SelectedIndex = iChoiceIndex;
						bBack = false;
						return;
                    }

					ClearUI();				// blank out data in textboxes
					SetReadOnly(true);		// disable buttons and textboxes
                    // Clearing dtAdmin here drops any pending Add or Edit row once the user
                    // accepts discarding it.
                    dtAdmin.Clear();

					// display selected item
					if (lstChoices.SelectedIndex>-1)
					{
						// Description is shown in the box even for lists that display another
						// column, such as Acuity Levels and HCPCS Modifiers.
						this.txtDescription.Text = ((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["Description"].ToString();
						// A null ShortDesc converts to an empty string, so the box is blank for
						// choices that have none.
						this.txtShortDesc.Text = ((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["ShortDesc"].ToString();
					}

                    // Special code -- add and delete code
                    if (lstChoices.SelectedIndex > -1 && (this.lstFields.Text == "Counties" || this.lstFields.Text == "Acuity Levels" || this.lstFields.SelectedItem.ToString() == "Ambulance Procedures" || lstFields.SelectedItem.ToString() == "HCPCS Modifiers"))
                    {
                        this.txtCode.Text = ((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["Code"].ToString();
                    }
                    else
                    {
                        this.txtCode.Text = "";
                    }

                    if (cmbCMSMapping.Visible)
                    {
                        // Rows without a CMS mapping hold DBNull, which fails the int cast; the
                        // exception is swallowed and the combo stays cleared by ClearUI.
                        try
                        {
                            cmbCMSMapping.SelectedValue =  (int)((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["CMSMappingID"];
                        }
                        catch { }
                    }

                    // Same lock rules as the field handler, plus one extra rule for P/G/A Close
                    // Reasons below.
                    if (lstFields.Text == "Discharge Reasons" || lstFields.Text == "Admission Source")
                    {
                        if (sc.IntegratedFacility == 1 || sc.AccountLinked == 1)
                        {
                            btnEdit.Enabled = false;
                            btnAdd.Enabled = false;
                        }
                    }
                    else if (lstFields.Text == "Gender" || lstFields.Text == "Accommodation Levels")
                    {
                        btnEdit.Enabled = false;
                        btnAdd.Enabled = false;
                    }
                    else if (lstFields.Text == "Acuity Levels" || lstFields.Text == "Bed Charge")
                    {
                        btnAdd.Enabled = false;
                    }
                    else if (lstFields.Text == "Phone Number Type" && (int)((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["ID"] < 5)
						{
                        btnEdit.Enabled = false;
						}
                    else if (lstFields.Text == "Progress Note Topic" && (int)((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["ID"] < 2)
					{
							btnEdit.Enabled = false;
					}
                    else if (lstFields.Text == "Address Type" && (int)((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["ID"] < 2)
					{
							btnEdit.Enabled = false;
					}
                    else if (lstFields.Text == "P/G/A Close Reasons" && (int)((DataTable)this.lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["ID"] == 4)
                    {
                        // Example: selecting the P/G/A Close Reasons choice with ID 4 turns Edit
                        // off while Add stays on. Any other ID reaches the final else and turns
                        // both on.
                        btnEdit.Enabled = false;
                    }
                    else if (lstFields.Text == "Title" || lstFields.Text == "Name Suffix" || lstFields.Text == "Race" || lstFields.Text == "Language" || lstFields.Text == "Marital Status" || lstFields.Text == "Religion" || lstFields.Text == "Contact Relationship" || lstFields.Text == "Directives")
                    {
                        if (lstFields.Text == "Language" || lstFields.Text == "Marital Status" || lstFields.Text == "Race")
                        {
                            btnEdit.Enabled = true;
                        }
                        else
                        {
                            this.btnEdit.Enabled = false;
                        }
                        btnAdd.Enabled = false;
                    }
					else
					{
						btnAdd.Enabled = true;
						btnEdit.Enabled = true;
					}
                    // Stored last so a declined discard can return to the choice shown before.
                    iChoiceIndex = lstChoices.SelectedIndex;
                }
            }
        }
        /// <summary>
        /// Saves the single pending row in dtAdmin, put there by Add or Edit. An ID of 0 in that
        /// row marks an add and any other ID an edit.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Nothing is saved while IsValid finds an error; the pending row and edit mode stay as
            // they are.
            if (IsValid())
            {
                // Save is enabled only in edit mode, where Add or Edit has put exactly one row
                // here.
                DataRow dr = dtAdmin.Rows[0];
                dr["Description"] = txtDescription.Text;
                // A blank or whitespace-only short description is stored as null rather than as an
                // empty string.
                if (txtShortDesc.Text.Trim().Length == 0)
                {
                    dr["ShortDesc"] = DBNull.Value;
                }
                else
                {
                    dr["ShortDesc"] = txtShortDesc.Text;
                }
                // Code is written for every list. Lists whose code box is hidden send an empty
                // string, because ClearUI and the choices handler blank it.
                dr["Code"] = txtCode.Text;
                // Stays 0 when the list has no mapping or nothing is selected, since a null
                // SelectedValue fails the cast and is swallowed.
                int cmsID = 0;
                if (cmbCMSMapping.Visible)
                {
                    try
                    {
                        cmsID = (int)cmbCMSMapping.SelectedValue;
                    }
                    catch { }

                }
                // Example: a Race choice whose selected mapping has value 3 saves CMSMappingID 3,
                // and a Gender choice saves 0.
                dr["CMSMappingID"] = cmsID;
                // The SecurityContext is read from the cache again to produce the key for this
                // call.
                SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                
                // The server returns the saved choice ID, or a value of zero or less on failure;
                // on failure edit mode and the row are kept so the user can try again.
                iChoiceID = m.SetCensusAdmin(ds, sc.GenerateKey());
                if (iChoiceID > 0)						
                {
                    // Reloads the schema and reselects the saved field and choice; this also
                    // leaves edit mode.
                    Initialize();		
                }
                else
                {
                    MessageBox.Show("There was an error saving your changes.  Please try again.");
                }
            }
        }
		
        /// <summary>
        /// Starts a new choice in the current list. It clears the texts and enters edit mode, then
        /// queues a row with ID 0 whose other columns btnSave_Click fills. The description limit
        /// stays the one the field handler set.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
			//  prep form for new choice
            ClearUI();
            // Edit mode also turns Add and Edit off, so this one row is the only one that can be
            // pending.
            SetReadOnly(false);						

            // create a new data row to insert into the memory table added in init
            // this new row is used in the server to determine if it's update or add
            DataRow dr = dtAdmin.NewRow();
            // ID 0 tells IsValid and the server this row is a new choice; Type carries the list
            // name shown.
            dr["ID"] = 0;
            dr["Type"] = this.lstFields.Text;
            dtAdmin.Rows.Add(dr);
        }
        /// <summary>
        /// Opens the selected choice for change, keeping the texts the choices handler filled, and
        /// queues a row that carries that choice's ID. Index 0 is accepted only in Disciplines;
        /// otherwise it shows a message instead.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // Index 0 cannot be edited except in Disciplines, so the first entry of each other
            // list is protected.
            if (lstChoices.SelectedIndex > 0 || lstFields.SelectedItem.ToString() == "Disciplines")
            {
                // This unlocks every text box. The steps below then lock again what the list does
                // not allow, so they must come after this call.
                this.SetReadOnly(false);				//remove the lock on the buttons and fields
                // The Code of Acuity Levels and Bed Charge rows is shown but cannot be changed.
                if (lstFields.SelectedItem.ToString() == "Acuity Levels" || lstFields.SelectedItem.ToString() == "Bed Charge")
                {
                    this.txtCode.ReadOnly = true;
                    this.txtCode.TabStop = false;
                }
                else
                {
                    this.txtCode.ReadOnly = false;
                    this.txtCode.TabStop = true;
                }
                // For these lists only the CMS mapping can change; the texts stay read-only.
                if (lstFields.SelectedItem.ToString() == "Race" || lstFields.SelectedItem.ToString() == "Language" || lstFields.SelectedItem.ToString() == "Marital Status")
                {
                    this.txtDescription.ReadOnly = true;
                    this.txtShortDesc.ReadOnly = true;
                    this.txtDescription.TabStop = false;
                    this.txtShortDesc.TabStop = false;
                }

                // create a new data row to insert into the memory table added in init
                // this new row is used on the server to determine if it's update or add
                DataRow dr = dtAdmin.NewRow();
                dr["Type"] = this.lstFields.Text;
                // The existing ID marks this as an update of that choice.
                dr["ID"] = ((DataTable)lstChoices.DataSource).Rows[lstChoices.SelectedIndex]["ID"];
                dtAdmin.Rows.Add(dr);
            }
            else
            {
                MessageBox.Show("Please select a valid choice to edit.");
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Shows all errors in one message box and returns false if any is found. Duplicates are
        /// compared ignoring case and surrounding spaces, e.g. " male " matches "Male". Expects the
        /// pending row in dtAdmin.Rows[0].
        /// </summary>
        private bool IsValid()
        {
            bool ans = true;
            ArrayList lstError = new ArrayList();
            
            //Check for valid values 
            if (txtDescription.Text.Length == 0) 
            {
                lstError.Add("Description Required.");
                ans = false;
            }
            
            // check for any dups
            //  -> on a new entry
            //  -> on an edit

            DataRow dr = dtAdmin.Rows[0];
            // Duplicates are looked for only within the list now bound, not across lists.
            DataTable dt = (DataTable)lstChoices.DataSource;
            // ID 0 comes from btnAdd_Click; any other ID means btnEdit_Click built the row.
            if ((int)dr["ID"] == 0)		//new entry?
            {
                // For a new entry every row counts, so any match is an error and the loop stops at
                // the first one.
                foreach (DataRow drcheck in dt.Rows)
                {
                    if (this.txtDescription.Text.ToUpper().Trim() == drcheck["Description"].ToString().ToUpper().Trim())
                    {
                        ans = false;
                        lstError.Add("Duplicate value entered.");
                        break;
                    }
                }
            }
            else      //edit
            {
                foreach (DataRow drcheck in dt.Rows)
                {
                    // On an edit the row being edited is skipped, so saving it with its own
                    // unchanged description is not a duplicate.
                    if (this.txtDescription.Text.ToUpper().Trim() == drcheck["Description"].ToString().ToUpper().Trim() && (DataRow)drcheck != (DataRow)dt.Rows[lstChoices.SelectedIndex])
                    {
                        ans = false;
                        lstError.Add("Duplicate value entered.");
                        break;
                    }
                }
            }


            // The errors are joined into a single message, with a line break after each one.
            string strError = "";					//construct the errors found and display as a message box
            if (!ans)
            {
                foreach (object obj in lstError)
                {
                    strError = strError + (string)obj + "\n";
                }
                System.Windows.Forms.MessageBox.Show(strError, "Error: Global Admin", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return ans;
        }
        /// <summary>
        /// Blanks the three texts and the mapping combo. It leaves dtAdmin and the lock state
        /// alone, so callers clear the pending row and call SetReadOnly themselves.
        /// </summary>
        private void ClearUI()
        {
            this.txtDescription.Text = "";
            this.txtShortDesc.Text = "";
            this.txtCode.Text = "";
            // Moving the binding position to 0 and then setting SelectedIndex to -1 leaves the
            // combo showing no mapping.
            if (cmbCMSMapping.DataSource != null)
            {
                ((CurrencyManager)cmbCMSMapping.BindingContext[cmbCMSMapping.DataSource]).Position = 0;
            }
            cmbCMSMapping.SelectedIndex = -1;
        }
        /// <summary>
        /// true gives browse mode, with texts locked, Add and Edit on and Save and Cancel off;
        /// false gives the reverse. editmode follows the flag, so callers must set the lock rules
        /// for the buttons after calling this.
        /// </summary>
        private void SetReadOnly(bool bFlag)
        {
            //Set UI controls read only property
            this.txtDescription.ReadOnly = bFlag;
            // TabStop is always the opposite of ReadOnly, so Tab skips locked boxes.
            this.txtDescription.TabStop = !bFlag;
            this.txtShortDesc.ReadOnly = bFlag;
            this.txtShortDesc.TabStop = !bFlag;
            this.txtCode.ReadOnly = bFlag;
            this.txtCode.TabStop = !bFlag;

            // buttons
            this.btnAdd.Enabled = bFlag;
            this.btnEdit.Enabled = bFlag;
            // The mapping combo can be used only in edit mode; whether it is visible depends on
            // the list chosen.
            cmbCMSMapping.Enabled = !bFlag;
            this.btnSave.Enabled = !bFlag;
            this.btnCancel.Enabled = !bFlag;

            // Track EditMode
            editmode = !bFlag;
        }
        #endregion
    }
}
