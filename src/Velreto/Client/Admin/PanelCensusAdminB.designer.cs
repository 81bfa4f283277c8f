namespace Velreto.Client.Admin
{
    partial class PanelCensusAdminB
    {
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private System.Windows.Forms.ListBox lstFields;
        private System.Windows.Forms.ListBox lstValues;
        private System.Windows.Forms.GroupBox grpAssociation;
        private System.Windows.Forms.Label lblField;
        private System.Windows.Forms.Label lblListValues;
        private System.Windows.Forms.Label lblPayor;
        private Velreto.Client.Common.CustomComboBox cmbPayor;
        private System.Windows.Forms.Label lblValues;
        private System.Windows.Forms.ContextMenu cmnuEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.Windows.Forms.MenuItem mnuData;
        private System.Windows.Forms.MenuItem mnuAssociation;
        private Velreto.Client.Common.CheckBoxList chklstChoice;
        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            this.lstFields = new System.Windows.Forms.ListBox();
            this.lstValues = new System.Windows.Forms.ListBox();
            this.grpAssociation = new System.Windows.Forms.GroupBox();
            this.chklstChoice = new Velreto.Client.Common.CheckBoxList();
            this.lblValues = new System.Windows.Forms.Label();
            this.cmbPayor = new Velreto.Client.Common.CustomComboBox();
            this.lblPayor = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.lblField = new System.Windows.Forms.Label();
            this.lblListValues = new System.Windows.Forms.Label();
            this.cmnuEdit = new System.Windows.Forms.ContextMenu();
            this.mnuData = new System.Windows.Forms.MenuItem();
            this.mnuAssociation = new System.Windows.Forms.MenuItem();
            this.grpAssociation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstFields
            // 
            this.lstFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lstFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lstFields.ItemHeight = 16;
            this.lstFields.Location = new System.Drawing.Point(11, 27);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(351, 212);
            this.lstFields.TabIndex = 1;
            this.lstFields.TabStop = false;
            this.lstFields.SelectedIndexChanged += new System.EventHandler(this.lstFields_OnSelectedIndexChanged);
            // 
            // lstValues
            // 
            this.lstValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lstValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lstValues.ItemHeight = 16;
            this.lstValues.Location = new System.Drawing.Point(405, 27);
            this.lstValues.Name = "lstValues";
            this.lstValues.Size = new System.Drawing.Size(363, 212);
            this.lstValues.TabIndex = 3;
            this.lstValues.TabStop = false;
            this.lstValues.SelectedIndexChanged += new System.EventHandler(this.lstValues_OnSelectedIndexChanged);
            // 
            // grpAssociation
            // 
            this.grpAssociation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpAssociation.Controls.Add(this.chklstChoice);
            this.grpAssociation.Controls.Add(this.cmbPayor);
            this.grpAssociation.Controls.Add(this.lblValues);
            this.grpAssociation.Controls.Add(this.lblPayor);
            this.grpAssociation.Location = new System.Drawing.Point(11, 250);
            this.grpAssociation.Name = "grpAssociation";
            this.grpAssociation.Size = new System.Drawing.Size(757, 256);
            this.grpAssociation.TabIndex = 8;
            this.grpAssociation.TabStop = false;
            this.grpAssociation.Text = "Association";
            // 
            // chklstChoice
            // 
            this.chklstChoice.AutoScroll = true;
            this.chklstChoice.BackColor = System.Drawing.SystemColors.Window;
            this.chklstChoice.EnableInside = true;
            this.chklstChoice.HasChanged = false;
            this.chklstChoice.LabelSize = 3;
            this.chklstChoice.ListType = Velreto.Client.Common.CheckBoxListType.Standard;
            this.chklstChoice.Location = new System.Drawing.Point(448, 40);
            this.chklstChoice.Name = "chklstChoice";
            this.chklstChoice.Size = new System.Drawing.Size(280, 208);
            this.chklstChoice.TabIndex = 4;
            // 
            // lblValues
            // 
            this.lblValues.AutoSize = true;
            this.lblValues.Location = new System.Drawing.Point(445, 21);
            this.lblValues.Name = "lblValues";
            this.lblValues.Size = new System.Drawing.Size(120, 13);
            this.lblValues.TabIndex = 2;
            this.lblValues.Text = "Payor Code/Description";
            // 
            // cmbPayor
            // 
            this.cmbPayor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayor.Location = new System.Drawing.Point(16, 40);
            this.cmbPayor.Name = "cmbPayor";
            this.cmbPayor.Size = new System.Drawing.Size(176, 21);
            this.cmbPayor.TabIndex = 1;
            this.cmbPayor.SelectionChangeCommitted += new System.EventHandler(this.cmbPayor_OnSelectionChangeCommitted);
            // 
            // lblPayor
            // 
            this.lblPayor.AutoSize = true;
            this.lblPayor.Location = new System.Drawing.Point(13, 21);
            this.lblPayor.Name = "lblPayor";
            this.lblPayor.Size = new System.Drawing.Size(34, 13);
            this.lblPayor.TabIndex = 0;
            this.lblPayor.Text = "Payor";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(602, 512);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(688, 512);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(516, 512);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblField
            // 
            this.lblField.AutoSize = true;
            this.lblField.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblField.Location = new System.Drawing.Point(8, 8);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(79, 16);
            this.lblField.TabIndex = 0;
            this.lblField.Text = "Field Name";
            // 
            // lblListValues
            // 
            this.lblListValues.AutoSize = true;
            this.lblListValues.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblListValues.Location = new System.Drawing.Point(402, 8);
            this.lblListValues.Name = "lblListValues";
            this.lblListValues.Size = new System.Drawing.Size(95, 16);
            this.lblListValues.TabIndex = 2;
            this.lblListValues.Text = "Data Choices";
            // 
            // cmnuEdit
            // 
            this.cmnuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuData,
            this.mnuAssociation});
            // 
            // mnuData
            // 
            this.mnuData.Index = 0;
            this.mnuData.Text = "Data";
            this.mnuData.Click += new System.EventHandler(this.mnuData_Click);
            // 
            // mnuAssociation
            // 
            this.mnuAssociation.Index = 1;
            this.mnuAssociation.Text = "Association";
            this.mnuAssociation.Click += new System.EventHandler(this.mnuAssociation_Click);
            // 
            // PanelCensusAdminB
            // 
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpAssociation);
            this.Controls.Add(this.lstValues);
            this.Controls.Add(this.lstFields);
            this.Controls.Add(this.lblListValues);
            this.Controls.Add(this.lblField);
            this.Name = "PanelCensusAdminB";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpAssociation.ResumeLayout(false);
            this.grpAssociation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
