/*
 * Administers PRI assessor records for the current org unit. A read-only grid lists the assessors,
 * and a group box below it holds the inputs for one record. Initialize checks access, fetches the
 * assessor table, binds the grid and fills the inputs from the current row, and it runs again
 * after every save, delete and cancel. Add and Edit set Action and unlock the inputs through
 * SetReadOnly, SaveChanges validates and sends only changed rows, and the grid's cell-change
 * handler refills the inputs or asks before dropping an edit. The fields bDataChanged, editmode,
 * iCurrentRow and AssessorID carry state between these steps.
 */
#region
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

#endregion

namespace Velreto.Client.Admin
{
    /// <summary>
    /// The panel keeps one record open at a time, and every save, delete or cancel rebuilds its
    /// whole state through Initialize instead of patching it.
    /// </summary>
    public class PanelPRIAssessor : CustomUserControl, iFacilitySetup
    {
        #region

        
        /// <summary>
        /// Raised by DataChanged on any text edit or committed title choice, and read by Cancel and
        /// GetDataChanged. Initialize and a read-only SetReadOnly clear it, while an editable
        /// SetReadOnly sets it, so right after Add or Edit it is already true and Cancel asks
        /// before discarding even if nothing was typed.
        /// </summary>
        private bool bDataChanged;
        /// <summary>
        /// Holds a copy of the cached salutation table that cmbTitle binds to; each Initialize
        /// builds a fresh one.
        /// </summary>
        private DataSet xds;
        private DataSet ds;        
        private Velreto.Server.Maintenance m;

        #endregion


        #region Constructor
        /// <summary>
        /// Builds the controls only. Nothing is fetched and no access check runs until Initialize
        /// is called, so the grid and inputs stay empty until then.
        /// </summary>
        public PanelPRIAssessor()
        {
            InitializeComponent();
        }
        #endregion


        #region Properties


        /// <summary>
        /// True from Add or Edit until the next read-only SetReadOnly. The grid handler uses it to
        /// decide whether leaving a row must be confirmed first.
        /// </summary>
        public bool EditMode
        {
            get { return editmode; }
        }


        #endregion

        #region Windows Designer


        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base control
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();}
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Designer

        private System.ComponentModel.Container components;

        #region Windows Designer Controls

        #region CustomUserControls
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnAdd;
        /// <summary>
        /// Its CurrentCellChanged event drives row switching. It stays read-only, so every edit
        /// goes through the inputs in the group box.
        /// </summary>
        private DataGridCustom dgAssessors;
        #endregion

        #region Standard

        /// <summary>
        /// Holds the inputs together with Save and Cancel. SetReadOnly and SetChanges reach these
        /// controls by recursing into this group's Controls.
        /// </summary>
        private System.Windows.Forms.GroupBox grpPRI;





        /// <summary>
        /// The designer limits this to 5 characters. IsValid checks only that it is not empty, and
        /// it is stored as text in AssessorNumber.
        /// </summary>
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Label lblNumber;
        /// <summary>
        /// Optional: an empty Text is saved as DBNull, and a non-empty one must parse.
        /// </summary>
        private DateTimePickerCustom dtpEndDate;
        private DateTimePickerCustom dtpStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        /// <summary>
        /// Its SelectedValue is the xSalutationID saved with the row, taken from the copied
        /// salutation table.
        /// </summary>
        private CustomComboBox cmbTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtMI;
        private System.Windows.Forms.Label lblMI;
        private System.Windows.Forms.TextBox txtFirst;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.TextBox txtLast;
        private System.Windows.Forms.Label lblLast;
        #endregion

        #endregion
        
        #region Private Data members

        /// <summary>
        /// "Add" or "Edit" from the grid buttons, and "" after Initialize. SaveChanges treats
        /// anything but "Add" as an edit of the row at CurrentRowIndex.
        /// </summary>
        private string Action;
        /// <summary>
        /// Backing value of EditMode; only SetReadOnly and the grid handler write it.
        /// </summary>
        private bool editmode;
        /// <summary>
        /// Raised only while the grid handler moves the position back itself.
        /// </summary>
        private bool bBack;
        /// <summary>
        /// The row to reselect on the next Initialize. It is set from the server's save result or
        /// from the row above a deleted one, and 0 means no reselection.
        /// </summary>
        private int AssessorID;
        /// <summary>
        /// Table index the inputs were last filled from. It starts at 0 and is set when the grid
        /// handler accepts a row change and by Delete.
        /// </summary>
        private int iCurrentRow;
        
        #endregion


        #region Windows Designer Generated Code
        /// <summary>
        /// Designer-built layout: the grid at the top, Add, Edit and Delete beneath it, and the
        /// input group with Save and Cancel at the bottom. Only the Click and CurrentCellChanged
        /// hookups affect the logic.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.dgAssessors = new Velreto.Client.Common.DataGridCustom();
            this.grpPRI = new System.Windows.Forms.GroupBox();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpStartDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.cmbTitle = new Velreto.Client.Common.CustomComboBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtMI = new System.Windows.Forms.TextBox();
            this.lblMI = new System.Windows.Forms.Label();
            this.txtFirst = new System.Windows.Forms.TextBox();
            this.lblFirst = new System.Windows.Forms.Label();
            this.txtLast = new System.Windows.Forms.TextBox();
            this.lblLast = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgAssessors)).BeginInit();
            this.grpPRI.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(690, 178);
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
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(604, 178);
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
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(170, 298);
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
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(89, 298);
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
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 298);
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
            // dgAssessors
            // 
            this.dgAssessors.AllowSorting = false;
            this.dgAssessors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAssessors.BackColor = System.Drawing.Color.White;
            this.dgAssessors.BackgroundColor = System.Drawing.Color.White;
            this.dgAssessors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgAssessors.CaptionVisible = false;
            this.dgAssessors.DataMember = "";
            this.dgAssessors.EpisodeNumber = "";
            this.dgAssessors.FlatMode = true;
            this.dgAssessors.ForeColor = System.Drawing.Color.Black;
            this.dgAssessors.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dgAssessors.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgAssessors.Location = new System.Drawing.Point(8, 8);
            this.dgAssessors.MultipleEpisodes = false;
            this.dgAssessors.MultiSelect = false;
            this.dgAssessors.Name = "dgAssessors";
            this.dgAssessors.PanelName = null;
            this.dgAssessors.ParentRowsVisible = false;
            this.dgAssessors.ReadOnly = true;
            this.dgAssessors.RowHeadersVisible = false;
            this.dgAssessors.SelectionBackColor = System.Drawing.Color.White;
            this.dgAssessors.SelectionForeColor = System.Drawing.Color.Black;
            this.dgAssessors.Size = new System.Drawing.Size(776, 284);
            this.dgAssessors.TabIndex = 0;
            this.dgAssessors.CurrentCellChanged += new System.EventHandler(this.dgAssessors_OnCurrentCellChanged);
            // 
            // grpPRI
            // 
            this.grpPRI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpPRI.Controls.Add(this.txtNumber);
            this.grpPRI.Controls.Add(this.btnSave);
            this.grpPRI.Controls.Add(this.btnCancel);
            this.grpPRI.Controls.Add(this.lblNumber);
            this.grpPRI.Controls.Add(this.dtpEndDate);
            this.grpPRI.Controls.Add(this.dtpStartDate);
            this.grpPRI.Controls.Add(this.lblEndDate);
            this.grpPRI.Controls.Add(this.lblStartDate);
            this.grpPRI.Controls.Add(this.cmbTitle);
            this.grpPRI.Controls.Add(this.lblTitle);
            this.grpPRI.Controls.Add(this.txtMI);
            this.grpPRI.Controls.Add(this.lblMI);
            this.grpPRI.Controls.Add(this.txtFirst);
            this.grpPRI.Controls.Add(this.lblFirst);
            this.grpPRI.Controls.Add(this.txtLast);
            this.grpPRI.Controls.Add(this.lblLast);
            this.grpPRI.Location = new System.Drawing.Point(8, 330);
            this.grpPRI.Name = "grpPRI";
            this.grpPRI.Size = new System.Drawing.Size(776, 216);
            this.grpPRI.TabIndex = 4;
            this.grpPRI.TabStop = false;
            this.grpPRI.Text = "PRI Assessors";
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(80, 136);
            this.txtNumber.MaxLength = 5;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(144, 20);
            this.txtNumber.TabIndex = 4;
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(80, 120);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(112, 16);
            this.lblNumber.TabIndex = 13;
            this.lblNumber.Text = "Assessor Number";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(448, 136);
            this.dtpEndDate.LowCalendar = 0;
            this.dtpEndDate.MonthOnly = false;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(128, 24);
            this.dtpEndDate.TabIndex = 6;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(288, 136);
            this.dtpStartDate.LowCalendar = 0;
            this.dtpStartDate.MonthOnly = false;
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(120, 24);
            this.dtpStartDate.TabIndex = 5;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(448, 120);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(72, 16);
            this.lblEndDate.TabIndex = 15;
            this.lblEndDate.Text = "End Date";
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(288, 120);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(88, 16);
            this.lblStartDate.TabIndex = 14;
            this.lblStartDate.Text = "Start Date";
            // 
            // cmbTitle
            // 
            this.cmbTitle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTitle.Location = new System.Drawing.Point(616, 72);
            this.cmbTitle.Name = "cmbTitle";
            this.cmbTitle.Size = new System.Drawing.Size(56, 21);
            this.cmbTitle.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(616, 56);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(48, 16);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "Title";
            // 
            // txtMI
            // 
            this.txtMI.Location = new System.Drawing.Point(504, 72);
            this.txtMI.MaxLength = 1;
            this.txtMI.Name = "txtMI";
            this.txtMI.Size = new System.Drawing.Size(56, 20);
            this.txtMI.TabIndex = 2;
            // 
            // lblMI
            // 
            this.lblMI.Location = new System.Drawing.Point(504, 56);
            this.lblMI.Name = "lblMI";
            this.lblMI.Size = new System.Drawing.Size(56, 16);
            this.lblMI.TabIndex = 11;
            this.lblMI.Text = "MI";
            // 
            // txtFirst
            // 
            this.txtFirst.Location = new System.Drawing.Point(288, 72);
            this.txtFirst.MaxLength = 20;
            this.txtFirst.Name = "txtFirst";
            this.txtFirst.Size = new System.Drawing.Size(160, 20);
            this.txtFirst.TabIndex = 1;
            // 
            // lblFirst
            // 
            this.lblFirst.Location = new System.Drawing.Point(288, 56);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(64, 16);
            this.lblFirst.TabIndex = 10;
            this.lblFirst.Text = "First";
            // 
            // txtLast
            // 
            this.txtLast.Location = new System.Drawing.Point(80, 72);
            this.txtLast.MaxLength = 30;
            this.txtLast.Name = "txtLast";
            this.txtLast.Size = new System.Drawing.Size(144, 20);
            this.txtLast.TabIndex = 0;
            // 
            // lblLast
            // 
            this.lblLast.Location = new System.Drawing.Point(80, 56);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(72, 16);
            this.lblLast.TabIndex = 9;
            this.lblLast.Text = "Last";
            // 
            // PanelPRIAssessor
            // 
            this.AccessibleName = "PRI Assessor Administration";
            this.Controls.Add(this.grpPRI);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgAssessors);
            this.Name = "PanelPRIAssessor";
            this.Size = new System.Drawing.Size(795, 560);
            ((System.ComponentModel.ISupportInitialize)(this.dgAssessors)).EndInit();
            this.grpPRI.ResumeLayout(false);
            this.grpPRI.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Implementation

        #region iFacilitySetup Members

        /// <summary>
        /// Shows the panel only for access level 2 on "PRI Assessor Administration", and returns
        /// false with the panel hidden otherwise. It also reloads the assessors from the server,
        /// reselects AssessorID when it is non-zero, and leaves the form read-only.
        /// </summary>
        public bool Initialize()
        {
            // Any level other than READ_WRITE stops here, before the salutation copy or the server
            // fetch happens.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Assessor Administration", "", 0, true)
                != (int)AccessLevel.READ_WRITE)
            {
                Visible = false;

                return false;
            }

            Visible = true;
            // Locks the inputs, disables Save and Cancel and enables Add, Edit and Delete. Edit
            // and Delete are adjusted again below once it is known whether a row is selected.
            SetReadOnly(Controls, true);
            
            this.xds = new DataSet();
            // The salutation table is copied so the combo binds to its own table and not to the
            // cached one.
            this.xds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xSalutation"].Copy());
            this.cmbTitle.DataSource = xds.Tables["xSalutation"];
            this.cmbTitle.DisplayMember = "Description";
            this.cmbTitle.ValueMember = "xSalutationID";

            m = new Velreto.Server.Maintenance();
            // The table is fetched again on every Initialize, and the grid is rebound below to
            // what this call returns.
            ds = m.GetFacilityAdmin_PRIAssessor(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The grid style is built only once, because Initialize runs again after every save,
            // delete and cancel.
            if (dgAssessors.TableStyles.Count == 0)
            {
                DataGridTableStyle timeStyle = new DataGridTableStyle();
                timeStyle.RowHeadersVisible = false;

                // Must match the "Assessor" table name, or the grid shows default columns instead
                // of these three.
                timeStyle.MappingName = "Assessor";
                // Widths 476 + 150 + 150 = 776, the grid's own width, so with row headers hidden
                // the three columns exactly fill it.
                DataGridTextBoxColumnCustom col7 = new DataGridTextBoxColumnCustom();
                col7.MappingName = "FullName";
                col7.HeaderText = "Name";
                col7.Width = 476;
                timeStyle.GridColumnStyles.Add(col7);
                DataGridTextBoxColumnCustom col1 = new DataGridTextBoxColumnCustom();
                col1.MappingName = "StartDate";
                col1.HeaderText = "Start Date";
                col1.Format = "MM/dd/yyyy";
                col1.Width = 150;
                timeStyle.GridColumnStyles.Add(col1);
                DataGridTextBoxColumnCustom col8 = new DataGridTextBoxColumnCustom();
                col8.MappingName = "EndDate";
                col8.HeaderText = "End Date";
                col8.Format = "MM/dd/yyyy";
                col8.Width = 150;
                timeStyle.GridColumnStyles.Add(col8);
               
                dgAssessors.TableStyles.Add(timeStyle);
            }
        
            dgAssessors.Enabled = true;
            dgAssessors.DataSource = ds.Tables["Assessor"];

            // Back to no pending action; Add or Edit must set it again before the next save.
            Action = "";
            
            txtLast.Text = "";
            txtFirst.Text = "";
            txtMI.Text = "";            
            // Needs the salutation table to have at least one row, because index 0 is set
            // directly.
            cmbTitle.SelectedIndex = 0;            
            txtNumber.Text = "";
            dtpStartDate.ClearDate();
            dtpEndDate.ClearDate();
                                          
            // Puts the grid back on the assessor just saved, or on the row chosen after a delete.
            // If the ID is not found, the default position stays.
            if (AssessorID != 0)
            {
                // The loop does not stop at a match, so each match sets Position and with
                // duplicate IDs the last one wins. For example, AssessorID 7 found at index 3 sets
                // Position to 3.
                for (int i = 0; i < ds.Tables["Assessor"].Rows.Count; i++)
                {
                    if ((int) ds.Tables["Assessor"].Rows[i]["AssessorID"] == AssessorID)
                    {                        
                        // Moving Position can raise CurrentCellChanged. SetReadOnly has already
                        // cleared edit mode, so the handler then takes its non-edit branch and
                        // refills the inputs without asking.
                        dgAssessors.BindingContext[dgAssessors.DataSource].Position = i;
                    }
                }
            }
            // The steps below are the same row-to-input copy that PopulateUI performs, written
            // inline.
            DataTable primary = ds.Tables["Assessor"];
            // CurrentRowIndex is used directly as an index into the table rows. This holds because
            // AllowSorting is false, so grid order matches table order.
            if (dgAssessors.CurrentRowIndex > -1)
            {                              
                txtLast.Text = primary.Rows[dgAssessors.CurrentRowIndex]["LastName"].ToString();
                txtFirst.Text = primary.Rows[dgAssessors.CurrentRowIndex]["FirstName"].ToString();
                txtMI.Text = primary.Rows[dgAssessors.CurrentRowIndex]["MiddleName"].ToString();
                txtNumber.Text = primary.Rows[dgAssessors.CurrentRowIndex]["AssessorNumber"].ToString();
                // A title value the combo cannot take falls back to 0.
                try
                {
                    cmbTitle.SelectedValue = primary.Rows[dgAssessors.CurrentRowIndex]["xSalutationID"];
                }
                catch
                {
                    cmbTitle.SelectedValue = 0;
                }
            
                // A null date fails the cast, and the picker then keeps the cleared value from
                // above.
                try
                {
                    dtpStartDate.Text =
                        ((DateTime) primary.Rows[dgAssessors.CurrentRowIndex]["StartDate"]).ToString("MM/dd/yyyy");
                }
                catch
                {
                }
                try
                {
                    dtpEndDate.Text =
                        ((DateTime) primary.Rows[dgAssessors.CurrentRowIndex]["EndDate"]).ToString("MM/dd/yyyy");
                }
                catch
                {
                }
            }
            // Filling the fields raises TextChanged, so bDataChanged is reset at the end, after
            // the handlers are hooked up here.
            SetChanges(Controls);            
            
            // Edit and Delete need a selected row. With an empty table both stay disabled.
            if (dgAssessors.CurrentRowIndex > -1)
            {
                this.btnDelete.Enabled = true;
                this.btnEdit.Enabled = true;                
            }            
            else
            {
                this.btnDelete.Enabled = false;
                this.btnEdit.Enabled = false;                
            }

            bDataChanged = false;
            return true;

        }

        /// <summary>
        /// Collects every problem into one message instead of stopping at the first. The end date
        /// is optional, but when it is given it must parse.
        /// </summary>
        public bool IsValid()
        {
            bool validFlag = true;
            // Messages are appended in a fixed order. For example, an empty last name with an
            // unparsable start date gives "Last Name Required.\nInvalid Start Date.\n".
            string errorMessage = "";

            // Title and middle initial are not checked here; the combo always has a selection
            // after Initialize or Add.
            if (txtLast.Text.Length == 0)
            {
                validFlag = false;
                errorMessage = errorMessage + "Last Name Required.\n";
            }
            if (txtFirst.Text.Length == 0)
            {
                validFlag = false;
                errorMessage = errorMessage + "First Name Required.\n";
            }
            if (txtNumber.Text.Length == 0)
            {
                validFlag = false;
                errorMessage = errorMessage + "Assessor Number Required.\n";
            }
            if (dtpStartDate.Text.Length == 0)
            {
                validFlag = false;
                errorMessage = errorMessage + "Start Date Required.\n";
            }
            else
            {
                try
                {
                    DateTime.Parse(dtpStartDate.Text);
                }
                catch
                {
                    validFlag = false;
                    errorMessage = errorMessage + "Invalid Start Date.\n";
                }
            }

            if (dtpEndDate.Text.Length > 0)
            {
                try
                {
                    DateTime.Parse(dtpEndDate.Text);
                }
                catch
                {
                    validFlag = false;
                    errorMessage = errorMessage + "Invalid End Date.\n";
                }
            }                

            if (!validFlag)
            {
                // The user sees all problems in one dialog, and the caller gets only false.
                MessageBox.Show(errorMessage, "Error: PRI");
            }

            return validFlag;
        }

        /// <summary>
        /// Writes the form into a new row for "Add" and into the selected row for "Edit". Only
        /// changed rows are sent to the server. Returns false only when validation fails.
        /// </summary>
        public bool SaveChanges()
        {
            if (IsValid())
            {
                DataRow primary;
                DataTable l = ds.Tables["Assessor"];
                if (Action == "Add")
                {
                    primary = l.NewRow();
                    // A new row goes out with AssessorID 0, and the ID the server returns is kept
                    // so Initialize can reselect that row.
                    primary["AssessorID"] = 0;
                    primary["OrgUnitID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                    primary["xAssessorID"] = 1;                    
                    // Unbound while the row is added (Initialize binds it again): a Mono DataGrid bound to an empty
                    // list fails inside on the first row added and never moves its current row again, not even on a click.
                    dgAssessors.DataSource = null;
                    l.Rows.Add(primary);                  
                }
                else
                {
                    // Relies on a selected row, which Initialize requires before it enables Edit.
                    primary = l.Rows[dgAssessors.CurrentRowIndex];
                }
                
                primary["LastName"] = txtLast.Text;
                primary["FirstName"] = txtFirst.Text;
                primary["MiddleName"] = txtMI.Text;
                primary["xSalutationID"] = cmbTitle.SelectedValue;
                if (dtpStartDate.Text.Length > 0)
                {
                    // IsValid has already confirmed that a non-empty start or end date parses, so
                    // these Parse calls do not throw on this path.
                    primary["StartDate"] = DateTime.Parse(dtpStartDate.Text);
                }
                else
                {
                    primary["StartDate"] = System.DBNull.Value;
                }
                if (dtpEndDate.Text.Length > 0)
                {
                    primary["EndDate"] = DateTime.Parse(dtpEndDate.Text);
                }
                else
                {
                    primary["EndDate"] = System.DBNull.Value;
                }
                primary["AssessorNumber"] = txtNumber.Text;

                m = new Velreto.Server.Maintenance();
                // When nothing changed, retValue stays equal to the current AssessorID. A positive
                // value still reloads the panel, which returns it to read-only.
                int retValue = AssessorID;
                // Called before HasChanges, so the check below sees the set as this call leaves
                // it.
                Common.CommonFunctions.TZProcessDataSet(ds, "server", "server");
                if (ds.HasChanges())
                {
                    retValue = m.SetFacilityAdmin_PRIAssessor(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }

                // A result of 0 or less leaves the form as it is. An added row is taken back out
                // of the table, while edits to an existing row stay.
                if (retValue > 0)
                {
                    // For example, a server result of 42 makes Initialize reselect the row whose
                    // AssessorID is 42 after it reloads.
                    AssessorID = retValue;                    
                    Initialize();
                }
                else if (Action == "Add")
                {
                    l.Rows.Remove(primary);
                }

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Delegates to Initialize, so clearing also reloads from the server and checks access
        /// again; the bool result is dropped.
        /// </summary>
        public void ClearUI()
        {                      
            Initialize();
        }

        /// <summary>
        /// Reports the flag that Cancel reads before deciding whether to ask.
        /// </summary>
        public bool GetDataChanged() { return bDataChanged; }
        /// <summary>
        /// Overrides that flag from outside. False makes the next Cancel reload without asking.
        /// </summary>
        public void SetDataChanged(bool b) { bDataChanged = b; }

        #endregion

        #region Controls
        #region Button Handlers
        /// <summary>
        /// The result is dropped. A failed validation leaves the form in edit mode with the typed
        /// values and the message already shown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveChanges();
        }

        /// <summary>
        /// Asks before discarding only when input has changed. Either way, Initialize reloads from
        /// the server and leaves edit mode.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (bDataChanged)
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Answering No keeps edit mode and the typed values as they are.
                    Initialize();
                }
            }
            else
            {
                Initialize();
            }
        }
        #endregion

        #region Input - Changed
        /// <summary>
        /// Hooks every text box and committed combo selection below this collection to the change
        /// flag. The grid and its children are skipped, so moving around the grid never counts as
        /// an edit.
        /// </summary>
        private void SetChanges(Control.ControlCollection collControl)
        {
            foreach (Control c in collControl)
            {
                // Because recursion happens only inside this branch, skipping the grid also skips
                // every control nested in it.
                if (!(c is Common.DataGridCustom))
                {                    
                    if (c is TextBox)
                    {
                        ((TextBox) c).TextChanged += new EventHandler(this.DataChanged);
                    }
                    
                    if (c is CustomComboBox)
                        ((CustomComboBox) c).SelectionChangeCommitted += new EventHandler(this.DataChanged);
                    
                    SetChanges(c.Controls);
                }
            }
        }
        /// <summary>
        /// Shared by every hooked input. It only raises the flag and never clears it.
        /// </summary>
        protected void DataChanged(object sender, EventArgs e)
        {
            bDataChanged = true;
        }
        #endregion

        #region Accessory

        /// <summary>
        /// Walks the whole control tree. Inputs become editable when bFlag is false. Save and
        /// Cancel are enabled only while editing, and every other button only while read-only, so
        /// Add, Edit and Delete cannot be pressed during an edit.
        /// </summary>
        private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
        {
            foreach (Control c in collControl)
            {

                if (c is TextBox)
                {
                    ((TextBox)c).ReadOnly = bFlag;
                    ((TextBox)c).TabStop = !bFlag;
                }

                if (c is CustomComboBox)
                    ((CustomComboBox)c).Enabled = !bFlag;

                if (c is DateTimePickerCustom)
                    ((DateTimePickerCustom)c).SetReadOnly(bFlag);

                // Buttons are matched by Name, so renaming btnSave or btnCancel in the designer
                // would reverse when they are enabled.
                if (c is Button)
                {
                    if (((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel")
                    {
                        c.Enabled = !bFlag;
                    }
                    else
                    {
                        ((Button)c).Enabled = bFlag;
                    }
                }

                
                // Recurses into every child, which is how the inputs and buttons inside grpPRI are
                // reached.
                SetReadOnly(c.Controls, bFlag);
            }

            // Read-only mode clears the change flag and edit mode, and editable mode sets both.
            // The recursive calls set them too, but every call sets the same values.
            bDataChanged = !bFlag;
            editmode = !bFlag;
        }
        #endregion

        

        #region Datagrid Events
        protected void dgAssessors_OnCurrentCellChanged(object sender, EventArgs e)
        {
            
            // bBack is raised while this handler moves the position back itself, so the change
            // that move raises is ignored instead of asking the question again.
            if (!bBack)
            {
                // iCurrentRow holds the row the form was last filled from. Moves within that same
                // row, such as a cell change, do nothing.
                if (dgAssessors.CurrentRowIndex != iCurrentRow)
                {
                    // In edit mode, leaving the row throws away unsaved input. Answering No moves
                    // the grid back to iCurrentRow and keeps the edit open.
                    if (EditMode)
                    {
                        if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {

                            bBack = true;
                            dgAssessors.BindingContext[dgAssessors.DataSource].Position = iCurrentRow;
                            bBack = false;
                            // Mono's DataGrid ignores that move while it raises this event for the click (the grid
                            // stays on the clicked row, which Save then writes), so the row is put back after it.
                            BeginInvoke(new MethodInvoker(delegate { dgAssessors.CurrentRowIndex = iCurrentRow; }));
                        }
                        else
                        {
                            bBack = false;
                            // Position now points at the newly chosen row. For example, clicking
                            // row 4 while iCurrentRow is 2 sets iCurrentRow to 4 and refills the
                            // inputs from row 4.
                            iCurrentRow = dgAssessors.BindingContext[dgAssessors.DataSource].Position;
                            PopulateUI();
                            bDataChanged = false;
                            editmode = false;
                            // Locks the inputs and enables Add, Edit and Delete again. This also
                            // clears bDataChanged and editmode, the same values the two lines
                            // above set.
                            SetReadOnly(Controls, true);

                        }
                    }
                    else
                    {
                        // Not editing, so the row change is taken without asking and the inputs
                        // are refilled from the new row.
                        bBack = false;
                        iCurrentRow = dgAssessors.BindingContext[dgAssessors.DataSource].Position;
                        PopulateUI();
                        bDataChanged = false;
                        editmode = false;
                        SetReadOnly(Controls, true);
                    }

                }
            }
        }
        #endregion

        #region Grid Buttons

        /// <summary>
        /// Clears the inputs, opens them for editing and sets Action so that SaveChanges builds a
        /// new row instead of overwriting the selected one.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Action = "Add";            
            txtFirst.Text = "";
            txtLast.Text = "";
            txtMI.Text = "";
            txtNumber.Text = "";
            cmbTitle.SelectedIndex = 0;
            dtpStartDate.ClearDate();
            dtpEndDate.ClearDate();
            // The grid stays enabled, so picking another row during the add goes through the
            // discard question in the grid handler.
            SetReadOnly(Controls, false);
        }

        /// <summary>
        /// Edits the selected row in place. SaveChanges writes back to the row at CurrentRowIndex.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Whatever row is current when Save is pressed is the one written. The grid handler's
            // discard question guards row changes in between.
            Action = "Edit";
            
            SetReadOnly(Controls, false);
        }

        /// <summary>
        /// The server returns 0 when it deletes the row and -1 when the assessor is in use on a
        /// PRI. The deleted row's ID is read before anything else moves the grid.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgAssessors.CurrentRowIndex > -1)
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure you want to delete the selected item?", "Delete Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    m = new Velreto.Server.Maintenance();
                    int retValue = m.FacilityAdmin_DeletePRIAssessor((int)ds.Tables["Assessor"].Rows[dgAssessors.CurrentRowIndex]["AssessorID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // Any result other than 0 or -1 leaves the panel unchanged and shows no
                    // message.
                    if (retValue == 0)
                    {
                        // After a delete, the row above becomes the one to reselect. When the
                        // first row is deleted, AssessorID is left as it was.
                        if (dgAssessors.CurrentRowIndex > 0)
                        {
                            iCurrentRow = dgAssessors.CurrentRowIndex - 1;
                            AssessorID = (int)( (DataTable) dgAssessors.DataSource).Rows[dgAssessors.CurrentRowIndex - 1]["AssessorID"];
                        }
                        // The local table is never altered by the delete; the reload is what drops
                        // the row from the grid.
                        Initialize();
                    }
                    else if (retValue == -1)
                        MessageBox.Show("Cannot delete an assessor associated with a PRI.", "Error: Delete Assessor");
                }
            }            
        }

        /// <summary>
        /// Copies the current grid row into the inputs. It does nothing when no row is selected,
        /// and a null start or end date keeps the picker's current value.
        /// </summary>
        public void PopulateUI()
        {
            // Called by the grid handler after iCurrentRow is updated. Values come from the
            // Assessor table at CurrentRowIndex, which matches the grid row because sorting is
            // off.
            DataTable primary = ds.Tables["Assessor"];
            if (dgAssessors.CurrentRowIndex > -1)
            {                              
                txtLast.Text = primary.Rows[dgAssessors.CurrentRowIndex]["LastName"].ToString();
                txtFirst.Text = primary.Rows[dgAssessors.CurrentRowIndex]["FirstName"].ToString();
                txtMI.Text = primary.Rows[dgAssessors.CurrentRowIndex]["MiddleName"].ToString();
                txtNumber.Text = primary.Rows[dgAssessors.CurrentRowIndex]["AssessorNumber"].ToString();
                // A title value the combo rejects falls back to 0 instead of stopping the fill.
                try
                {
                    cmbTitle.SelectedValue = primary.Rows[dgAssessors.CurrentRowIndex]["xSalutationID"];
                }
                catch
                {
                    cmbTitle.SelectedValue = 0;
                }
                
                try
                {
                    dtpStartDate.Text =
                        ((DateTime) primary.Rows[dgAssessors.CurrentRowIndex]["StartDate"]).ToString("MM/dd/yyyy");
                }
                catch
                {
                }
                try
                {
                    dtpEndDate.Text =
                        ((DateTime) primary.Rows[dgAssessors.CurrentRowIndex]["EndDate"]).ToString("MM/dd/yyyy");
                }
                catch
                {
                }
            }
        }
        #endregion
        #endregion

        #endregion


    }
}
