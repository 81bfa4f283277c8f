namespace Velreto.Client.Census {
    partial class PanelPrograms {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpProgramDetails;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.TextBox txtNotes;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblExpirationDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblNote;
        private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpcExpirationDate;
        private Velreto.Client.Common.VelretoButton btnGo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkEpisodes;
        private System.Windows.Forms.Panel pnlProgramsHide;
        private Velreto.Client.Common.DataGridViewCustom dgPrograms;
        private Velreto.Client.Common.VelretoButton btnCalculator;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.ctlProgramDisplay ctlProgramDisplay1;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.label1 = new System.Windows.Forms.Label();
            this.chkEpisodes = new System.Windows.Forms.CheckBox();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.grpProgramDetails = new System.Windows.Forms.GroupBox();
            this.ctlProgramDisplay1 = new Velreto.Client.Common.ctlProgramDisplay();
            this.btnCalculator = new Velreto.Client.Common.VelretoButton();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblNote = new System.Windows.Forms.Label();
            this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcExpirationDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlProgramsHide = new System.Windows.Forms.Panel();
            this.dgPrograms = new Velreto.Client.Common.DataGridViewCustom();
            this.grpProgramDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrograms)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGo
            // 
            this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "change_24";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(701, 279);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnGo.ReadOnlyDisabled = false;
            this.btnGo.Size = new System.Drawing.Size(85, 32);
            this.btnGo.TabIndex = 9;
            this.btnGo.Text = "Refresh";
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(599, 286);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "View All Episodes";
            // 
            // chkEpisodes
            // 
            this.chkEpisodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEpisodes.Location = new System.Drawing.Point(577, 285);
            this.chkEpisodes.Name = "chkEpisodes";
            this.chkEpisodes.Size = new System.Drawing.Size(16, 16);
            this.chkEpisodes.TabIndex = 7;
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(13, 279);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = true;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 4;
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
            this.btnDelete.Location = new System.Drawing.Point(175, 279);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = true;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 6;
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
            this.btnEdit.Location = new System.Drawing.Point(94, 279);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = true;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // grpProgramDetails
            // 
            this.grpProgramDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpProgramDetails.Controls.Add(this.ctlProgramDisplay1);
            this.grpProgramDetails.Controls.Add(this.btnCalculator);
            this.grpProgramDetails.Controls.Add(this.lblEndDate);
            this.grpProgramDetails.Controls.Add(this.txtNotes);
            this.grpProgramDetails.Controls.Add(this.lblExpirationDate);
            this.grpProgramDetails.Controls.Add(this.btnSave);
            this.grpProgramDetails.Controls.Add(this.btnCancel);
            this.grpProgramDetails.Controls.Add(this.lblStartDate);
            this.grpProgramDetails.Controls.Add(this.dtpcBeginDate);
            this.grpProgramDetails.Controls.Add(this.lblNote);
            this.grpProgramDetails.Controls.Add(this.dtpcEndDate);
            this.grpProgramDetails.Controls.Add(this.dtpcExpirationDate);
            this.grpProgramDetails.Controls.Add(this.label2);
            this.grpProgramDetails.Location = new System.Drawing.Point(13, 317);
            this.grpProgramDetails.Name = "grpProgramDetails";
            this.grpProgramDetails.Size = new System.Drawing.Size(773, 271);
            this.grpProgramDetails.TabIndex = 0;
            this.grpProgramDetails.TabStop = false;
            this.grpProgramDetails.Text = "Program Details";
            // 
            // ctlProgramDisplay1
            // 
            this.ctlProgramDisplay1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctlProgramDisplay1.DefaultToAll = false;
            this.ctlProgramDisplay1.dtA = null;
            this.ctlProgramDisplay1.dtQ = null;
            this.ctlProgramDisplay1.Location = new System.Drawing.Point(19, 38);
            this.ctlProgramDisplay1.Name = "ctlProgramDisplay1";
            this.ctlProgramDisplay1.Program_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.ctlProgramDisplay1.Size = new System.Drawing.Size(526, 29);
            this.ctlProgramDisplay1.TabIndex = 27;
            // 
            // btnCalculator
            // 
            this.btnCalculator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCalculator.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCalculator.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalculator.Icon = "calculator_20";
            this.btnCalculator.Location = new System.Drawing.Point(271, 83);
            this.btnCalculator.Name = "btnCalculator";
            this.btnCalculator.ReadOnlyDisabled = false;
            this.btnCalculator.Size = new System.Drawing.Size(32, 32);
            this.btnCalculator.TabIndex = 23;
            this.btnCalculator.UseVisualStyleBackColor = false;
            this.btnCalculator.Click += new System.EventHandler(this.btnCalculator_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEndDate.Location = new System.Drawing.Point(312, 73);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(96, 16);
            this.lblEndDate.TabIndex = 21;
            this.lblEndDate.Text = "End Date";
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(19, 138);
            this.txtNotes.MaxLength = 600;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(739, 89);
            this.txtNotes.TabIndex = 13;
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblExpirationDate.Location = new System.Drawing.Point(142, 73);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(123, 16);
            this.lblExpirationDate.TabIndex = 19;
            this.lblExpirationDate.Text = "Expected End Date";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(592, 233);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(678, 233);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStartDate
            // 
            this.lblStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStartDate.Location = new System.Drawing.Point(16, 73);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(96, 16);
            this.lblStartDate.TabIndex = 15;
            this.lblStartDate.Text = "Start Date";
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.AccessibleName = "Begin Date";
            this.dtpcBeginDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtpcBeginDate.Location = new System.Drawing.Point(19, 91);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new System.Drawing.Size(120, 24);
            this.dtpcBeginDate.TabIndex = 14;
            // 
            // lblNote
            // 
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNote.Location = new System.Drawing.Point(16, 120);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(96, 16);
            this.lblNote.TabIndex = 17;
            this.lblNote.Text = "Note";
            // 
            // dtpcEndDate
            // 
            this.dtpcEndDate.AccessibleName = "End Date";
            this.dtpcEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtpcEndDate.Location = new System.Drawing.Point(315, 91);
            this.dtpcEndDate.LowCalendar = 0;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new System.Drawing.Size(120, 24);
            this.dtpcEndDate.TabIndex = 20;
            // 
            // dtpcExpirationDate
            // 
            this.dtpcExpirationDate.AccessibleName = "Expiration Date";
            this.dtpcExpirationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtpcExpirationDate.Location = new System.Drawing.Point(145, 91);
            this.dtpcExpirationDate.LowCalendar = 0;
            this.dtpcExpirationDate.MonthOnly = false;
            this.dtpcExpirationDate.Name = "dtpcExpirationDate";
            this.dtpcExpirationDate.Size = new System.Drawing.Size(120, 24);
            this.dtpcExpirationDate.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(16, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.TabIndex = 26;
            this.label2.Text = "Program";
            // 
            // pnlProgramsHide
            // 
            this.pnlProgramsHide.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProgramsHide.Location = new System.Drawing.Point(3, 3);
            this.pnlProgramsHide.Name = "pnlProgramsHide";
            this.pnlProgramsHide.Size = new System.Drawing.Size(794, 594);
            this.pnlProgramsHide.TabIndex = 10;
            this.pnlProgramsHide.Visible = false;
            // 
            // dgPrograms
            // 
            this.dgPrograms.AccessibleName = "PanelPrograms";
            this.dgPrograms.AllowUserToAddRows = false;
            this.dgPrograms.AllowUserToDeleteRows = false;
            this.dgPrograms.AllowUserToResizeRows = false;
            this.dgPrograms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPrograms.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPrograms.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgPrograms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgPrograms.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPrograms.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPrograms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgPrograms.EnableHeadersVisualStyles = false;
            this.dgPrograms.EpisodeNumber = "";
            this.dgPrograms.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgPrograms.IsKeyStrokeEnabled = false;
            this.dgPrograms.KeyStrokeSearchField = "";
            this.dgPrograms.Location = new System.Drawing.Point(13, 15);
            this.dgPrograms.MultipleEpisodes = false;
            this.dgPrograms.MultiSelect = false;
            this.dgPrograms.Name = "dgPrograms";
            this.dgPrograms.PanelName = "";
            this.dgPrograms.ReadOnly = true;
            this.dgPrograms.RowHeadersVisible = false;
            this.dgPrograms.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgPrograms.RowTemplate.Height = 18;
            this.dgPrograms.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPrograms.Size = new System.Drawing.Size(773, 258);
            this.dgPrograms.TabIndex = 11;
            this.dgPrograms.TabStop = false;
            this.dgPrograms.CurrentCellChanged += new System.EventHandler(this.dgPrograms_CurrentCellChanged);
            this.dgPrograms.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgPrograms_RowPrePaint);
            // 
            // PanelPrograms
            // 
            this.AccessibleName = "Programs";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgPrograms);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkEpisodes);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grpProgramDetails);
            this.Controls.Add(this.pnlProgramsHide);
            this.Name = "PanelPrograms";
            this.Size = new System.Drawing.Size(800, 600);
            this.grpProgramDetails.ResumeLayout(false);
            this.grpProgramDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrograms)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
