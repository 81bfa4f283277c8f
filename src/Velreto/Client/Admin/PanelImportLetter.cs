/*
 * Windows Forms admin panel that lists collection letter templates in a grid and opens either the
 * system template form or the PDF upload form to add or edit one. Initialize checks access, then
 * RefreshGrid loads the templates and two lookup tables from the billing server into ds and dv,
 * and PopulateUI matches drTemplate, the Edit and Delete buttons and the type combo to the
 * selected template. Row clicks set drTemplate and CollectionLetterTemplateID. Add or Edit set
 * mode and start an add or edit. Next opens the form chosen by the combo index, then reloads the
 * grid and selects a row again. Delete sends CollectionLetterTemplateID to the server and lists
 * any tasks that block it. Initialize has to run before any handler, because all of them read ds
 * and dv.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.Client.Common;
using System.Web;
using System.Collections.Generic;




namespace Velreto.Client.Admin
{
    public class PanelImportLetter : Velreto.Client.Common.CustomUserControl
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The instance created here is replaced in Initialize by the cached one. Its OrgUnitID and
        /// GenerateKey feed every server call on this panel.
        /// </summary>
        private SecurityContext sc = new SecurityContext();

        private GroupBox groupBox1;
        private VelretoButton btnEdit;
        private VelretoButton btnAdd;
        /// <summary>
        /// Holds 0 after Add and 1 after Edit. It is passed unchanged to whichever form Next opens.
        /// </summary>
        private int mode;
        private GroupBox groupBox2;
        private VelretoButton btnNext;
        /// <summary>
        /// Replaced as a whole on every RefreshGrid, so rows taken from an earlier ds belong to the
        /// old tables.
        /// </summary>
        private DataSet ds = null;
        /// <summary>
        /// Sorted view over the Templates table that the grid binds to. CurrencyManager positions
        /// index into this view.
        /// </summary>
        private DataView dv = null;
        private DataGridViewCustom dgdDocs;
        private CustomComboBox cmbTemplateType;
        private VelretoButton btnCancel;
        private VelretoButton btnDelete;
        /// <summary>
        /// The row handed to the letter forms. It can be a detached new row whose ID is 0.
        /// </summary>
        private DataRow drTemplate = null;
        private DataTable dtCollectionAccountStatus;
        private DataTable dtFacilityInfo;
        /// <summary>
        /// ID of the selected template, 0 when none is known. Delete acts on it, and the panel
        /// returns to it after a form closes or a cancel.
        /// </summary>
        private int CollectionLetterTemplateID;

        /// <summary>
        /// Builds the controls only. Data is not loaded until Initialize is called.
        /// </summary>
        public PanelImportLetter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer component container when disposing from code, then lets the base
        /// class release the child controls.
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgdDocs = new Velreto.Client.Common.DataGridViewCustom();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnNext = new Velreto.Client.Common.VelretoButton();
            this.cmbTemplateType = new Velreto.Client.Common.CustomComboBox();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdDocs)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgdDocs);
            this.groupBox1.Location = new System.Drawing.Point(92, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(540, 435);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Letter Templates";
            // 
            // dgdDocs
            // 
            this.dgdDocs.AllowUserToAddRows = false;
            this.dgdDocs.AllowUserToDeleteRows = false;
            this.dgdDocs.AllowUserToResizeRows = false;
            this.dgdDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgdDocs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdDocs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgdDocs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdDocs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdDocs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgdDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgdDocs.EnableHeadersVisualStyles = false;
            this.dgdDocs.EpisodeNumber = "";
            this.dgdDocs.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgdDocs.IsKeyStrokeEnabled = false;
            this.dgdDocs.KeyStrokeSearchField = "";
            this.dgdDocs.Location = new System.Drawing.Point(8, 19);
            this.dgdDocs.MultipleEpisodes = false;
            this.dgdDocs.MultiSelect = false;
            this.dgdDocs.Name = "dgdDocs";
            this.dgdDocs.PanelName = "";
            this.dgdDocs.ReadOnly = true;
            this.dgdDocs.RowHeadersVisible = false;
            this.dgdDocs.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgdDocs.RowTemplate.Height = 18;
            this.dgdDocs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdDocs.Size = new System.Drawing.Size(524, 410);
            this.dgdDocs.TabIndex = 26;
            this.dgdDocs.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdDocs_CellContentClick);
            this.dgdDocs.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdDocs_CellContentClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnNext);
            this.groupBox2.Controls.Add(this.cmbTemplateType);
            this.groupBox2.Location = new System.Drawing.Point(92, 490);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(540, 62);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Create Template";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(452, 19);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleName = "";
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Enabled = false;
            this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Icon = "arrow_fwd_vista_24";
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(219, 19);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnNext.ReadOnlyDisabled = true;
            this.btnNext.Size = new System.Drawing.Size(80, 32);
            this.btnNext.TabIndex = 13;
            this.btnNext.Text = "Next";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.bntNext_Click);
            // 
            // cmbTemplateType
            // 
            this.cmbTemplateType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTemplateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplateType.Enabled = false;
            this.cmbTemplateType.Items.AddRange(new object[] {
            "",
            "System Template",
            "Upload Template (.pdf)"});
            this.cmbTemplateType.Location = new System.Drawing.Point(15, 26);
            this.cmbTemplateType.Name = "cmbTemplateType";
            this.cmbTemplateType.Size = new System.Drawing.Size(198, 21);
            this.cmbTemplateType.TabIndex = 22;
            this.cmbTemplateType.SelectedIndexChanged += new System.EventHandler(this.cmbTemplateType_SelectedIndexChanged);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(173, 458);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = true;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(92, 458);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = true;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(254, 458);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // PanelImportLetter
            // 
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelImportLetter";
            this.Size = new System.Drawing.Size(800, 600);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdDocs)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Always reports that no edit is pending.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        public void Initialize()
        {
            // The cached context replaces the field's initial instance before the access check and
            // every later server call.
            this.sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // A hidden user returns before any data is loaded, so ds and dv stay null. The other
            // handlers assume Initialize has loaded them.
            if (sc.CheckAccess("Import Letter Template", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
            {
                Visible = false;
                return;
            }
            
            // RefreshGrid has to come first, because PopulateUI reads ds and dv.
            RefreshGrid();
            PopulateUI();

            this.Visible = true;
        }

        /// <summary>
        /// Matches drTemplate, Edit and Delete and the type combo to CollectionLetterTemplateID. It
        /// is called from Initialize, PositionGrid and after a delete.
        /// </summary>
        private void PopulateUI()
        {


            // With no templates, a detached row with ID 0 stands in for drTemplate. NewRow does
            // not add it to the table, so the grid stays empty.
            if (dv.Count < 1)
            {
                drTemplate = ds.Tables["Templates"].NewRow();
                drTemplate["CollectionLetterTemplateID"] = 0;
                cmbTemplateType.SelectedIndex = 0;
                btnEdit.Enabled = btnDelete.Enabled = false;
            }
            else
            {
                 btnEdit.Enabled = btnDelete.Enabled = true;
                 // The filter is built from an int, so no quoting is needed. Before any row has
                 // been clicked or saved, CollectionLetterTemplateID is still 0. Then nothing
                 // matches and drTemplate keeps its earlier value.
                 DataRow[] drTemplateEdit = ds.Tables["Templates"].Select("CollectionLetterTemplateID = " + CollectionLetterTemplateID);
                if (drTemplateEdit.Length > 0)
                {
                    drTemplate = drTemplateEdit[0];

                
                    // Setting SelectedIndex raises cmbTemplateType_SelectedIndexChanged, which
                    // decides again whether Next is enabled. A TemplateType other than 1 or 2
                    // leaves the combo as it was.
                    if((int)drTemplate["TemplateType"] == 2)// upload template
                    {
                        cmbTemplateType.SelectedIndex = 2;
                    }
                     
                    if((int)drTemplate["TemplateType"] == 1)
                    {
                        cmbTemplateType.SelectedIndex = 1;
                    }
                }
                


            }
        }

        /// <summary>
        /// One server call returns the Templates, CollectionAccountStatuses and FacilityInfo tables
        /// together for the user's org unit.
        /// </summary>
        private void RefreshGrid()
        {
            Velreto.Server.Billing billingObject = new Velreto.Server.Billing();

            ds = billingObject.CollectionLetterTemplate_Select(sc.OrgUnitID,sc.GenerateKey());

            dgdDocs.AutoGenerateColumns = false;

            // Columns are added only on the first load. Later refreshes only rebind the new view.
            // AutoGenerateColumns is false, so only these three columns appear.
            if (dgdDocs.Columns.Count == 0)
            {
                DataGridTableStyle grdStyle = new DataGridTableStyle();
                grdStyle.RowHeadersVisible = false;
                grdStyle.MappingName = "Templates";

                DataGridViewColumnCustom GridColumn1 = new DataGridViewColumnCustom();
                GridColumn1.DataPropertyName = "CollectionLetterTemplateID";
                GridColumn1.HeaderText = "System ID";
                GridColumn1.MinimumWidth = 60;
                GridColumn1.FillWeight = 10;
                dgdDocs.AddGridColumn(GridColumn1);

                DataGridViewColumnCustom GridColumn2 = new DataGridViewColumnCustom();
                GridColumn2.DataPropertyName = "Template";
                GridColumn2.HeaderText = "Template Name";
                GridColumn2.MinimumWidth = 240;
                GridColumn2.FillWeight = 80;
                dgdDocs.AddGridColumn(GridColumn2);

                // This column shows ImportDate as a short date under the header Modified Date.
                DataGridViewShortDateColumn GridColumn6 = new DataGridViewShortDateColumn();
                GridColumn6.DataPropertyName = "ImportDate";
                GridColumn6.HeaderText = "Modified Date";
                GridColumn6.MinimumWidth = 100;
                GridColumn6.FillWeight = 10;
                dgdDocs.AddGridColumn(GridColumn6);
                    
            }

            // Grid order, and so every CurrencyManager position, follows this Template sort.
            dv = new DataView(ds.Tables["Templates"], "", "Template ASC", DataViewRowState.CurrentRows);

            // These tables come from the same call as the templates and are passed only to the
            // system template form.
            dtCollectionAccountStatus = ds.Tables["CollectionAccountStatuses"];
            dtFacilityInfo = ds.Tables["FacilityInfo"];


            

            // Binding a new view means BindingContext[dv] now returns a different CurrencyManager
            // from the one used before the refresh.
            dgdDocs.DataSource = dv;
        }

        /// <summary>
        /// The position must be an index into dv, which is sorted by Template name, not into the
        /// table. That is why this scans the view in order. If the ID is not in the view, the
        /// position and the form are left unchanged.
        /// </summary>
        private void PositionGrid(int MoveID)
        {
            // For example, if the view holds Alpha with ID 9 and then Beta with ID 4, a MoveID of
            // 4 leaves iPos at 1, and that becomes the Position.
            CurrencyManager cmPanel = (CurrencyManager)BindingContext[dv];

            int iPos = 0;
            bool isFound = false;
            foreach (DataRowView dr in dv)
            {
                if ((int)dr["CollectionLetterTemplateID"] == MoveID)
                {
                    isFound = true;
                    break;
                }

                iPos++;
            }

            if (isFound)
            {
                cmPanel.Position = iPos;
                // PopulateUI reads CollectionLetterTemplateID, not the grid position. Callers set
                // that field to MoveID before calling here.
                PopulateUI();
            }
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // mode is passed to the letter forms: 0 when adding, 1 when editing.
            mode = 0;

            // NewRow gives a row with the Templates schema but does not add it to the table. The
            // form receives it through drTemplate.
            drTemplate = ds.Tables["Templates"].NewRow();
            drTemplate["CollectionLetterTemplateID"] =  0;
    
            btnAdd.Enabled = btnEdit.Enabled = btnDelete.Enabled = false;
            btnNext.Enabled = btnCancel.Enabled = true;

            cmbTemplateType.Enabled = true;
            // If the index changes, the SelectedIndexChanged handler turns Next off again, because
            // index 0 is the blank item. The user then has to choose a type.
            cmbTemplateType.SelectedIndex = 0;

        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            mode = 1;

                 CurrencyManager cmPanel = (CurrencyManager)BindingContext[dv];

                // Position is -1 when the view has no rows. In that case drTemplate keeps its
                // previous value.
                if (cmPanel.Position >= 0)
                {
                    // Finds the table row behind the current view row by its ID. Indexing [0]
                    // assumes the Select found it.
                    DataRow[] drTemplateEdit = ds.Tables["Templates"].Select("CollectionLetterTemplateID = " + (int)dv[cmPanel.Position]["CollectionLetterTemplateID"]);
                    drTemplate = drTemplateEdit[0];
                }

            btnAdd.Enabled = btnEdit.Enabled = btnDelete.Enabled = false;
            btnNext.Enabled = btnCancel.Enabled = true;
            // When editing, the template type cannot change. Next opens the form for the type
            // already shown in the combo.
            cmbTemplateType.Enabled = false;
        

        }

        /// <summary>
        /// Loads the clicked template's row, ID and type so that Edit, Delete and Next work on it.
        /// </summary>
        private void dgdDocs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            CurrencyManager cmPanel = (CurrencyManager)BindingContext[dv];

            // CellClick and CellContentClick both land here. The current row of dv, not the
            // clicked cell, decides which template is loaded.
            if (cmPanel.Position >= 0)
            {
                DataRow[] drTemplateEdit = ds.Tables["Templates"].Select("CollectionLetterTemplateID = " + (int)dv[cmPanel.Position]["CollectionLetterTemplateID"]);
                drTemplate = drTemplateEdit[0];
                CollectionLetterTemplateID = (int)drTemplateEdit[0]["CollectionLetterTemplateID"];

                // The combo items are ordered blank, System Template, Upload Template, so a
                // TemplateType of 1 or 2 maps straight onto the item index. A new type value would
                // need a matching item at that index.
                cmbTemplateType.SelectedIndex = (int)drTemplate["TemplateType"];
             }
        }

        private void bntNext_Click(object sender, EventArgs e)
        {
            // Index 0 or -1 opens no form, but the buttons are still reset at the end of this
            // method.
            if (cmbTemplateType.SelectedIndex == 1) //system template
            {
                frmLetterTemplate Letter = new frmLetterTemplate();


                Letter.Visible = false;
                // The form receives mode, the current drTemplate and the Templates table, together
                // with the two lookup tables loaded with it.
                Letter.Initialize(mode, drTemplate, ds.Tables["Templates"], dtCollectionAccountStatus, dtFacilityInfo);
                // ShowDialog blocks until the form closes, so the result and the ID below are read
                // after the user is done.
                Letter.ShowDialog(this);

                // The ID is read back whether the dialog was accepted or cancelled. A value of 0
                // means no saved record to return to.
                CollectionLetterTemplateID = Letter.CollectionLetterTemplateID;

                if (Letter.DialogResult == DialogResult.OK)
                {

                    // RefreshGrid replaces ds and dv. It must run before PositionGrid, which binds
                    // to the new dv. Rows held from the old ds, such as drTemplate, no longer
                    // belong to the current tables.
                    RefreshGrid();

                    if (CollectionLetterTemplateID > 0)
                    {
                        PositionGrid(CollectionLetterTemplateID);
                    }
                    else // canceled new record added
                    {
                        // With no ID to return to, the highest CollectionLetterTemplateID is
                        // selected. For example, with IDs 3, 7 and 5 the row with ID 7 is chosen.
                        DataView dvLetterTemplate = new DataView(ds.Tables["Templates"], "", "CollectionLetterTemplateID DESC", DataViewRowState.CurrentRows);
                        if (dvLetterTemplate.Count > 0)
                        {
                            CollectionLetterTemplateID = (int)dvLetterTemplate[0]["CollectionLetterTemplateID"];
                            PositionGrid(CollectionLetterTemplateID);
                        }
                        else
                        {
                            // An empty list leaves nothing to select, so the combo is cleared to
                            // no item.
                            cmbTemplateType.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    if (CollectionLetterTemplateID > 0)
                    {
                        PositionGrid(CollectionLetterTemplateID);

                    }
                    else // canceled new record added
                    {
                        DataView dvLetterTemplate = new DataView(ds.Tables["Templates"], "", "CollectionLetterTemplateID DESC", DataViewRowState.CurrentRows);
                        if (dvLetterTemplate.Count > 0)
                        {
                            CollectionLetterTemplateID = (int)dvLetterTemplate[0]["CollectionLetterTemplateID"];
                            PositionGrid(CollectionLetterTemplateID);

                        }
                        else
                        {
                            cmbTemplateType.SelectedIndex = -1;
                        }
                    }
                }
            }
            else if (cmbTemplateType.SelectedIndex == 2) //upload template - pdf
            {
                // The upload branch handles the result the same way as the system template branch,
                // but the form receives only the Templates table.
                frmUploadLetter uploadLetter = new frmUploadLetter();

                uploadLetter.Visible = false;
                uploadLetter.Initialize(mode, drTemplate, ds.Tables["Templates"]);
                uploadLetter.ShowDialog(this);

                CollectionLetterTemplateID = uploadLetter.CollectionLetterTemplateID;

                if (uploadLetter.DialogResult == DialogResult.OK)
                {

                    RefreshGrid();

                    if (CollectionLetterTemplateID > 0)
                    {
                        PositionGrid(CollectionLetterTemplateID);
                    }
                    else // canceled new record added
                    {
                        DataView dvLetterTemplate = new DataView(ds.Tables["Templates"], "", "CollectionLetterTemplateID DESC", DataViewRowState.CurrentRows);
                        if (dvLetterTemplate.Count > 0)
                        {
                            CollectionLetterTemplateID = (int)dvLetterTemplate[0]["CollectionLetterTemplateID"];
                            PositionGrid(CollectionLetterTemplateID);
                        }
                        else
                        {
                            cmbTemplateType.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    if (CollectionLetterTemplateID > 0)
                    {
                        PositionGrid(CollectionLetterTemplateID);

                    }
                    else // canceled new record added
                    {
                        DataView dvLetterTemplate = new DataView(ds.Tables["Templates"], "", "CollectionLetterTemplateID DESC", DataViewRowState.CurrentRows);
                        if (dvLetterTemplate.Count > 0)
                        {
                            CollectionLetterTemplateID = (int)dvLetterTemplate[0]["CollectionLetterTemplateID"];
                            PositionGrid(CollectionLetterTemplateID);

                        }
                        else
                        {
                            cmbTemplateType.SelectedIndex = -1;
                        }
                    }
                }
            }


            // Turning Add and Edit back on ends the add or edit state that
            // cmbTemplateType_SelectedIndexChanged checks, and the type combo is locked again.
            btnAdd.Enabled = btnEdit.Enabled = btnEdit.Enabled = true;
            btnNext.Enabled = btnCancel.Enabled = cmbTemplateType.Enabled = false;

        }

        /// <summary>
        /// Ends an add or edit without opening a form or calling the server. drTemplate keeps
        /// whatever Add or Edit assigned to it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnAdd.Enabled = btnEdit.Enabled = btnEdit.Enabled = true;
            btnNext.Enabled = btnCancel.Enabled = cmbTemplateType.Enabled = false;

            // With rows present, the last known ID is reselected. If it is no longer in the view,
            // PositionGrid changes nothing.
            if (dv.Count > 0)
                PositionGrid(CollectionLetterTemplateID);
            else
            {
                cmbTemplateType.SelectedIndex = -1;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
           // The delete acts on CollectionLetterTemplateID, which was last set by a row click, a
           // closed form or an earlier delete, not by reading the grid position here.
           if (DialogResult.Yes == MessageBox.Show("You are about to delete this letter template. Are you sure?", "Delete Letter Template?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {

                  Velreto.Server.Billing billing = new Velreto.Server.Billing();
                  // The returned DataSet's Err table is empty when the delete went through, and
                  // has one row per blocking task otherwise.
                  DataSet dsDelete = billing.CollectionLetterTemplate_Delete(CollectionLetterTemplateID, sc.GenerateKey());

                // Each Err row names a collection status task that still uses the template.
                // Returning here leaves the grid and the selection as they were.
                if (dsDelete.Tables["Err"].Rows.Count > 0)
                {
                    string errStr = "";
                    foreach (DataRow dr in dsDelete.Tables["Err"].Rows)
                    {
                        // Each blocking task is put on its own line, below the message text.
                        errStr += "\r\n" + dr["Err"].ToString();
                    }

                    MessageBox.Show("The template cannot be deleted, it is in use for the following Collection Status Tasks: " + errStr, "Template Cannot be Deleted");
                    return;
                }
                else
                {
                    RefreshGrid();

                    if (dv.Count > 0)
                    {
                        // After a delete, the first row in name order becomes the selection.
                        CollectionLetterTemplateID = (int)dv[0]["CollectionLetterTemplateID"];
                        PositionGrid(CollectionLetterTemplateID);
                    }
                    else
                    {
                        cmbTemplateType.SelectedIndex = -1;

                    }

                    // PopulateUI runs after the refresh so the Edit and Delete buttons follow
                    // whether any rows remain.
                    this.PopulateUI();
                }
               
            }
        }

        /// <summary>
        /// This also fires when code sets SelectedIndex, for example from a row click or
        /// PopulateUI. During an edit, clicking a row whose TemplateType is 1 sets index 1 while
        /// Add is off, so Next becomes enabled.
        /// </summary>
        private void cmbTemplateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Next is enabled only for a non-blank type while an add or edit is in progress, which
            // is when Add or Edit has been turned off.
            if (cmbTemplateType.SelectedIndex > 0 && (!btnAdd.Enabled || !btnEdit.Enabled))
            {
                btnNext.Enabled = true;
            }
            else
            {
                btnNext.Enabled = false;
            }

        }
}
}
