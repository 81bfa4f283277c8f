using Velreto.Client.Common;

namespace Velreto.Client.Census
{
    partial class PanelAdvanceDirectiveEdit
    {
        private System.ComponentModel.Container components = null;

        private VelretoButton btnDelete;
        private System.Windows.Forms.GroupBox grpAddEdit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private CustomComboBox cmbType;
        private VelretoButton btnAdd;
        private VelretoButton btnEdit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private DateTimePickerCustom dtpBeginDate;
        private CustomComboBox cmbContact;
        private VelretoButton btnCancel;
        private DataGridViewCustom dgAD;
        private System.Windows.Forms.TextBox txtNotes;
        private VelretoButton btnSave;
        private VelretoButton btnDown;
        private VelretoButton btnUp;
        private VelretoButton btnConsent;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgAD = new DataGridViewCustom();
            this.btnAdd = new VelretoButton();
            this.btnDelete = new VelretoButton();
            this.btnEdit = new VelretoButton();
            this.grpAddEdit = new System.Windows.Forms.GroupBox();
            this.cmbContact = new CustomComboBox();
            this.dtpBeginDate = new DateTimePickerCustom();
            this.btnCancel = new VelretoButton();
            this.btnSave = new VelretoButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbType = new CustomComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.btnDown = new VelretoButton();
            this.btnUp = new VelretoButton();
            this.btnConsent = new VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgAD)).BeginInit();
            this.grpAddEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgAD
            // 
            this.dgAD.AllowUserToAddRows = false;
            this.dgAD.AllowUserToDeleteRows = false;
            this.dgAD.AllowUserToResizeRows = false;
            this.dgAD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAD.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgAD.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgAD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgAD.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAD.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgAD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgAD.EnableHeadersVisualStyles = false;
            this.dgAD.EpisodeNumber = "";
            this.dgAD.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgAD.IsKeyStrokeEnabled = false;
            this.dgAD.KeyStrokeSearchField = "";
            this.dgAD.Location = new System.Drawing.Point(8, 8);
            this.dgAD.MultipleEpisodes = false;
            this.dgAD.MultiSelect = false;
            this.dgAD.Name = "dgAD";
            this.dgAD.PanelName = "";
            this.dgAD.ReadOnly = true;
            this.dgAD.RowHeadersVisible = false;
            this.dgAD.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgAD.RowTemplate.Height = 18;
            this.dgAD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAD.Size = new System.Drawing.Size(746, 363);
            this.dgAD.TabIndex = 0;
            this.dgAD.CurrentCellChanged += new System.EventHandler(this.dgAD_OnCurrentCellChanged);
            this.dgAD.Sorted += new System.EventHandler(this.dgAD_Sorted);
            this.dgAD.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgAD_DragDrop);
            this.dgAD.DragOver += new System.Windows.Forms.DragEventHandler(this.dgAD_DragOver);
            this.dgAD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgAD_MouseDown);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 377);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = true;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(170, 377);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(89, 377);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = true;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // grpAddEdit
            // 
            this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAddEdit.Controls.Add(this.cmbContact);
            this.grpAddEdit.Controls.Add(this.dtpBeginDate);
            this.grpAddEdit.Controls.Add(this.btnCancel);
            this.grpAddEdit.Controls.Add(this.btnSave);
            this.grpAddEdit.Controls.Add(this.label3);
            this.grpAddEdit.Controls.Add(this.label5);
            this.grpAddEdit.Controls.Add(this.label1);
            this.grpAddEdit.Controls.Add(this.cmbType);
            this.grpAddEdit.Controls.Add(this.label8);
            this.grpAddEdit.Controls.Add(this.txtNotes);
            this.grpAddEdit.Location = new System.Drawing.Point(8, 409);
            this.grpAddEdit.Name = "grpAddEdit";
            this.grpAddEdit.Size = new System.Drawing.Size(784, 188);
            this.grpAddEdit.TabIndex = 4;
            this.grpAddEdit.TabStop = false;
            // 
            // cmbContact
            // 
            this.cmbContact.AccessibleName = "Contact";
            this.cmbContact.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContact.Location = new System.Drawing.Point(382, 40);
            this.cmbContact.Name = "cmbContact";
            this.cmbContact.Size = new System.Drawing.Size(224, 21);
            this.cmbContact.TabIndex = 3;
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.AccessibleName = "Begin Date";
            this.dtpBeginDate.Location = new System.Drawing.Point(16, 40);
            this.dtpBeginDate.LowCalendar = 0;
            this.dtpBeginDate.MonthOnly = false;
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(120, 24);
            this.dtpBeginDate.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(698, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(612, 140);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(382, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Contact";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(16, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Begin Date";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(162, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Type";
            // 
            // cmbType
            // 
            this.cmbType.AccessibleName = "Type";
            this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType.Location = new System.Drawing.Point(162, 40);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(192, 21);
            this.cmbType.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(16, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 16);
            this.label8.TabIndex = 6;
            this.label8.Text = "Notes";
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNotes.Location = new System.Drawing.Point(16, 88);
            this.txtNotes.MaxLength = 4000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(590, 84);
            this.txtNotes.TabIndex = 4;
            // 
            // btnDown
            // 
            this.btnDown.AccessibleName = "Rank";
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDown.Icon = "arrow_dn_14";
            this.btnDown.Location = new System.Drawing.Point(760, 36);
            this.btnDown.Name = "btnDown";
            this.btnDown.ReadOnlyDisabled = false;
            this.btnDown.Size = new System.Drawing.Size(32, 24);
            this.btnDown.TabIndex = 35;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleName = "Rank";
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp.Icon = "arrow_up_14";
            this.btnUp.Location = new System.Drawing.Point(760, 8);
            this.btnUp.Name = "btnUp";
            this.btnUp.ReadOnlyDisabled = false;
            this.btnUp.Size = new System.Drawing.Size(32, 24);
            this.btnUp.TabIndex = 34;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnConsent
            // 
            this.btnConsent.AccessibleName = "Consent Button";
            this.btnConsent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConsent.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConsent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsent.Icon = "";
            this.btnConsent.Location = new System.Drawing.Point(664, 377);
            this.btnConsent.Name = "btnConsent";
            this.btnConsent.ReadOnlyDisabled = false;
            this.btnConsent.Size = new System.Drawing.Size(90, 23);
            this.btnConsent.TabIndex = 36;
            this.btnConsent.Text = "Consent ...";
            this.btnConsent.UseVisualStyleBackColor = false;
            this.btnConsent.Click += new System.EventHandler(this.btnConsent_Click);
            // 
            // PanelAdvanceDirectiveEdit
            // 
            this.Controls.Add(this.btnConsent);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.grpAddEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.dgAD);
            this.Name = "PanelAdvanceDirectiveEdit";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.dgAD)).EndInit();
            this.grpAddEdit.ResumeLayout(false);
            this.grpAddEdit.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
