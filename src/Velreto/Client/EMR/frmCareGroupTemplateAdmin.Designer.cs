namespace Velreto.Client.EMR
{
    partial class frmCareGroupTemplateAdmin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCareGroupTemplateAdmin));
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.btnActivate = new Velreto.Client.Common.VelretoButton();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTemplateAdd = new Velreto.Client.Common.VelretoButton();
            this.btnTemplateCancel = new Velreto.Client.Common.VelretoButton();
            this.btnTemplateSave = new Velreto.Client.Common.VelretoButton();
            this.btnTemplateEdit = new Velreto.Client.Common.VelretoButton();
            this.btnTemplateDelete = new Velreto.Client.Common.VelretoButton();
            this.btnTemplateCopy = new Velreto.Client.Common.VelretoButton();
            this.velretoFieldLabel1 = new Velreto.Client.Common.VelretoFieldLabel();
            this.txtTemplateName = new System.Windows.Forms.TextBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.velretoFieldLabel2 = new Velreto.Client.Common.VelretoFieldLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstTemplates = new Velreto.Client.Common.VelretoListView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panelCareGroupAssignment1 = new PanelCareGroupAssignment();
            this.ctlUnitFilter = new ctrlUnitRoleShiftFilter();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTemplates)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(737, 592);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 23, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(95, 32);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnActivate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnActivate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivate.Icon = "check_green_24";
            this.btnActivate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActivate.Location = new System.Drawing.Point(636, 592);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnActivate.ReadOnlyDisabled = false;
            this.btnActivate.Size = new System.Drawing.Size(95, 32);
            this.btnActivate.TabIndex = 3;
            this.btnActivate.Text = "Activate";
            this.btnActivate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineDirection = Velreto.Client.Common.VelretoLineDirection.Vertical;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(204, 4);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(3, 615);
            this.ctlLine1.TabIndex = 4;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(113, 123, 54);
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Select a template filter.";
            // 
            // btnTemplateAdd
            // 
            this.btnTemplateAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTemplateAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplateAdd.ForeColor = System.Drawing.Color.Black;
            this.btnTemplateAdd.Icon = "add_16";
            this.btnTemplateAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplateAdd.Location = new System.Drawing.Point(9, 184);
            this.btnTemplateAdd.Name = "btnTemplateAdd";
            this.btnTemplateAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnTemplateAdd.ReadOnlyDisabled = false;
            this.btnTemplateAdd.Size = new System.Drawing.Size(75, 26);
            this.btnTemplateAdd.TabIndex = 23;
            this.btnTemplateAdd.Text = "Add";
            this.btnTemplateAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTemplateAdd.UseVisualStyleBackColor = false;
            this.btnTemplateAdd.Click += new System.EventHandler(this.btnTemplateAdd_Click);
            // 
            // btnTemplateCancel
            // 
            this.btnTemplateCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTemplateCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTemplateCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplateCancel.ForeColor = System.Drawing.Color.Black;
            this.btnTemplateCancel.Icon = "cancel_24";
            this.btnTemplateCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplateCancel.Location = new System.Drawing.Point(531, 178);
            this.btnTemplateCancel.Name = "btnTemplateCancel";
            this.btnTemplateCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnTemplateCancel.ReadOnlyDisabled = false;
            this.btnTemplateCancel.Size = new System.Drawing.Size(80, 32);
            this.btnTemplateCancel.TabIndex = 22;
            this.btnTemplateCancel.Text = "Cancel";
            this.btnTemplateCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTemplateCancel.UseVisualStyleBackColor = false;
            this.btnTemplateCancel.Click += new System.EventHandler(this.btnTemplateCancel_Click);
            // 
            // btnTemplateSave
            // 
            this.btnTemplateSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTemplateSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTemplateSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplateSave.ForeColor = System.Drawing.Color.Black;
            this.btnTemplateSave.Icon = "save_24";
            this.btnTemplateSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplateSave.Location = new System.Drawing.Point(445, 178);
            this.btnTemplateSave.Name = "btnTemplateSave";
            this.btnTemplateSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnTemplateSave.ReadOnlyDisabled = false;
            this.btnTemplateSave.Size = new System.Drawing.Size(80, 32);
            this.btnTemplateSave.TabIndex = 24;
            this.btnTemplateSave.Text = "Save";
            this.btnTemplateSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTemplateSave.UseVisualStyleBackColor = false;
            this.btnTemplateSave.Click += new System.EventHandler(this.btnTemplateSave_Click);
            // 
            // btnTemplateEdit
            // 
            this.btnTemplateEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTemplateEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplateEdit.ForeColor = System.Drawing.Color.Black;
            this.btnTemplateEdit.Icon = "edit_16";
            this.btnTemplateEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplateEdit.Location = new System.Drawing.Point(90, 184);
            this.btnTemplateEdit.Name = "btnTemplateEdit";
            this.btnTemplateEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnTemplateEdit.ReadOnlyDisabled = false;
            this.btnTemplateEdit.Size = new System.Drawing.Size(75, 26);
            this.btnTemplateEdit.TabIndex = 25;
            this.btnTemplateEdit.Text = "Edit";
            this.btnTemplateEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTemplateEdit.UseVisualStyleBackColor = false;
            this.btnTemplateEdit.Click += new System.EventHandler(this.btnTemplateEdit_Click);
            // 
            // btnTemplateDelete
            // 
            this.btnTemplateDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTemplateDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplateDelete.ForeColor = System.Drawing.Color.Black;
            this.btnTemplateDelete.Icon = "del_16";
            this.btnTemplateDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplateDelete.Location = new System.Drawing.Point(252, 184);
            this.btnTemplateDelete.Name = "btnTemplateDelete";
            this.btnTemplateDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnTemplateDelete.ReadOnlyDisabled = false;
            this.btnTemplateDelete.Size = new System.Drawing.Size(75, 26);
            this.btnTemplateDelete.TabIndex = 26;
            this.btnTemplateDelete.Text = "Delete";
            this.btnTemplateDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTemplateDelete.UseVisualStyleBackColor = false;
            this.btnTemplateDelete.Click += new System.EventHandler(this.btnTemplateDelete_Click);
            // 
            // btnTemplateCopy
            // 
            this.btnTemplateCopy.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTemplateCopy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplateCopy.ForeColor = System.Drawing.Color.Black;
            this.btnTemplateCopy.Icon = "change_16";
            this.btnTemplateCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplateCopy.Location = new System.Drawing.Point(171, 184);
            this.btnTemplateCopy.Name = "btnTemplateCopy";
            this.btnTemplateCopy.Padding = new System.Windows.Forms.Padding(0, 0, 13, 0);
            this.btnTemplateCopy.ReadOnlyDisabled = false;
            this.btnTemplateCopy.Size = new System.Drawing.Size(75, 26);
            this.btnTemplateCopy.TabIndex = 27;
            this.btnTemplateCopy.Text = "Copy";
            this.btnTemplateCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTemplateCopy.UseVisualStyleBackColor = false;
            this.btnTemplateCopy.Click += new System.EventHandler(this.btnTemplateCopy_Click);
            // 
            // velretoFieldLabel1
            // 
            this.velretoFieldLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.velretoFieldLabel1.Font = new System.Drawing.Font("Verdana", 9F);
            this.velretoFieldLabel1.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.velretoFieldLabel1.Location = new System.Drawing.Point(334, 26);
            this.velretoFieldLabel1.Name = "velretoFieldLabel1";
            this.velretoFieldLabel1.Size = new System.Drawing.Size(278, 17);
            this.velretoFieldLabel1.TabIndex = 28;
            this.velretoFieldLabel1.Text = "Template Name";
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTemplateName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTemplateName.Location = new System.Drawing.Point(334, 49);
            this.txtTemplateName.Multiline = true;
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(278, 32);
            this.txtTemplateName.TabIndex = 30;
            // 
            // chkActive
            // 
            this.chkActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActive.AutoSize = true;
            this.chkActive.Enabled = false;
            this.chkActive.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkActive.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.chkActive.Location = new System.Drawing.Point(443, 24);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(69, 20);
            this.chkActive.TabIndex = 31;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescription.Location = new System.Drawing.Point(334, 104);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(278, 68);
            this.txtDescription.TabIndex = 33;
            // 
            // velretoFieldLabel2
            // 
            this.velretoFieldLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.velretoFieldLabel2.Font = new System.Drawing.Font("Verdana", 9F);
            this.velretoFieldLabel2.ForeColor = System.Drawing.Color.FromArgb(1, 86, 149);
            this.velretoFieldLabel2.Location = new System.Drawing.Point(334, 84);
            this.velretoFieldLabel2.Name = "velretoFieldLabel2";
            this.velretoFieldLabel2.Size = new System.Drawing.Size(278, 17);
            this.velretoFieldLabel2.TabIndex = 32;
            this.velretoFieldLabel2.Text = "Description";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lstTemplates);
            this.groupBox1.Controls.Add(this.txtTemplateName);
            this.groupBox1.Controls.Add(this.txtDescription);
            this.groupBox1.Controls.Add(this.velretoFieldLabel2);
            this.groupBox1.Controls.Add(this.btnTemplateCancel);
            this.groupBox1.Controls.Add(this.chkActive);
            this.groupBox1.Controls.Add(this.btnTemplateAdd);
            this.groupBox1.Controls.Add(this.btnTemplateSave);
            this.groupBox1.Controls.Add(this.velretoFieldLabel1);
            this.groupBox1.Controls.Add(this.btnTemplateEdit);
            this.groupBox1.Controls.Add(this.btnTemplateCopy);
            this.groupBox1.Controls.Add(this.btnTemplateDelete);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(113, 123, 54);
            this.groupBox1.Location = new System.Drawing.Point(212, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(622, 220);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Manage Templates";
            // 
            // lstTemplates
            // 
            this.lstTemplates.AllowColumnReorder = false;
            this.lstTemplates.AllowColumnResize = false;
            this.lstTemplates.AllowEdit = false;
            this.lstTemplates.AllowRemove = false;
            this.lstTemplates.DisplayDetailMember = "";
            this.lstTemplates.EnableKineticScrolling = true;
            this.lstTemplates.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTemplates.HotTracking = false;
            this.lstTemplates.ItemBorder = true;
            this.lstTemplates.ItemBorderColor = System.Drawing.Color.LightGray;
            this.lstTemplates.ItemSize = new System.Drawing.Size(200, 25);
            this.lstTemplates.Location = new System.Drawing.Point(9, 20);
            this.lstTemplates.Name = "lstTemplates";
            this.lstTemplates.Size = new System.Drawing.Size(318, 152);
            this.lstTemplates.TabIndex = 44;
            this.lstTemplates.Text = "velretoListView1";
            this.lstTemplates.SelectedIndexChanged += new System.EventHandler(this.lstTemplates_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.panelCareGroupAssignment1);
            this.groupBox2.Location = new System.Drawing.Point(212, 225);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(622, 358);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            // 
            // panelCareGroupAssignment1
            // 
            this.panelCareGroupAssignment1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCareGroupAssignment1.BackColor = System.Drawing.SystemColors.Window;
            this.panelCareGroupAssignment1.Location = new System.Drawing.Point(6, 12);
            this.panelCareGroupAssignment1.Name = "panelCareGroupAssignment1";
            this.panelCareGroupAssignment1.ReadOnly = false;
            this.panelCareGroupAssignment1.Size = new System.Drawing.Size(610, 340);
            this.panelCareGroupAssignment1.TabIndex = 1;
            this.panelCareGroupAssignment1.OnSetRefresh += new PanelCareGroupAssignment.SetRefreshEventHandler(this.group_OnSetRefresh);
            // 
            // ctlUnitFilter
            // 
            this.ctlUnitFilter.BackColor = System.Drawing.SystemColors.Window;
            this.ctlUnitFilter.IsInitialized = false;
            this.ctlUnitFilter.Location = new System.Drawing.Point(12, 25);
            this.ctlUnitFilter.Name = "ctlUnitFilter";
            this.ctlUnitFilter.RoleID = int.MinValue;
            this.ctlUnitFilter.ShiftID = int.MinValue;
            this.ctlUnitFilter.Size = new System.Drawing.Size(186, 279);
            this.ctlUnitFilter.TabIndex = 3;
            this.ctlUnitFilter.UnitID = int.MinValue;
            this.ctlUnitFilter.UnitName = "";
            this.ctlUnitFilter.RefreshFilter += new System.EventHandler(this.ctlUnitFilter_RefreshFilter);
            // 
            // frmCareGroupTemplateAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(844, 652);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctlLine1);
            this.Controls.Add(this.ctlUnitFilter);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(860, 668);
            this.Name = "frmCareGroupTemplateAdmin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Care Group Templates";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCareGroupTemplateAdmin_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTemplates)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Velreto.Client.Common.VelretoButton btnClose;
        private PanelCareGroupAssignment panelCareGroupAssignment1;
        private ctrlUnitRoleShiftFilter ctlUnitFilter;
        private Velreto.Client.Common.VelretoButton btnActivate;
        private Velreto.Client.Common.ctlLine ctlLine1;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.VelretoButton btnTemplateAdd;
        private Velreto.Client.Common.VelretoButton btnTemplateCancel;
        private Velreto.Client.Common.VelretoButton btnTemplateSave;
        private Velreto.Client.Common.VelretoButton btnTemplateEdit;
        private Velreto.Client.Common.VelretoButton btnTemplateDelete;
        private Velreto.Client.Common.VelretoButton btnTemplateCopy;
        private Velreto.Client.Common.VelretoFieldLabel velretoFieldLabel1;
        private System.Windows.Forms.TextBox txtTemplateName;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.TextBox txtDescription;
        private Velreto.Client.Common.VelretoFieldLabel velretoFieldLabel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Velreto.Client.Common.VelretoListView lstTemplates;
    }
}
