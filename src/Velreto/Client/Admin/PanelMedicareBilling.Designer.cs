namespace Velreto.Client.Admin
{
    partial class PanelMedicareBilling
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.grpIDNumbers = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSubmitterID = new System.Windows.Forms.TextBox();
            this.cmbUseResidentNumber = new Velreto.Client.Common.CustomComboBox();
            this.lblUseResidentNumber = new System.Windows.Forms.Label();
            this.txtSubID = new System.Windows.Forms.TextBox();
            this.lblSubID = new System.Windows.Forms.Label();
            this.txtMcrReceiverID = new System.Windows.Forms.TextBox();
            this.lblMcrReceiverID = new System.Windows.Forms.Label();
            this.grpBillingPreferences = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.lblSelect = new System.Windows.Forms.Label();
            this.cmbSortOrder = new Velreto.Client.Common.CustomComboBox();
            this.lblSortOrder = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpMPPR = new System.Windows.Forms.GroupBox();
            this.chkEnforceMPPR = new System.Windows.Forms.CheckBox();
            this.grpEvalDates = new System.Windows.Forms.GroupBox();
            this.chkEvalDates = new System.Windows.Forms.CheckBox();
            this.grpIDNumbers.SuspendLayout();
            this.grpBillingPreferences.SuspendLayout();
            this.grpMPPR.SuspendLayout();
            this.grpEvalDates.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // grpIDNumbers
            // 
            this.grpIDNumbers.Controls.Add(this.label4);
            this.grpIDNumbers.Controls.Add(this.txtSubmitterID);
            this.grpIDNumbers.Controls.Add(this.cmbUseResidentNumber);
            this.grpIDNumbers.Controls.Add(this.lblUseResidentNumber);
            this.grpIDNumbers.Controls.Add(this.txtSubID);
            this.grpIDNumbers.Controls.Add(this.lblSubID);
            this.grpIDNumbers.Controls.Add(this.txtMcrReceiverID);
            this.grpIDNumbers.Controls.Add(this.lblMcrReceiverID);
            this.grpIDNumbers.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpIDNumbers.Location = new System.Drawing.Point(8, 46);
            this.grpIDNumbers.Name = "grpIDNumbers";
            this.grpIDNumbers.Size = new System.Drawing.Size(779, 123);
            this.grpIDNumbers.TabIndex = 1;
            this.grpIDNumbers.TabStop = false;
            this.grpIDNumbers.Text = "Identification Numbers";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(96, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Medicare Submitter ID#";
            // 
            // txtSubmitterID
            // 
            this.txtSubmitterID.Location = new System.Drawing.Point(376, 42);
            this.txtSubmitterID.MaxLength = 15;
            this.txtSubmitterID.Name = "txtSubmitterID";
            this.txtSubmitterID.Size = new System.Drawing.Size(144, 20);
            this.txtSubmitterID.TabIndex = 2;
            // 
            // cmbUseResidentNumber
            // 
            this.cmbUseResidentNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUseResidentNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUseResidentNumber.Location = new System.Drawing.Point(376, 94);
            this.cmbUseResidentNumber.Name = "cmbUseResidentNumber";
            this.cmbUseResidentNumber.Size = new System.Drawing.Size(144, 21);
            this.cmbUseResidentNumber.TabIndex = 4;
            // 
            // lblUseResidentNumber
            // 
            this.lblUseResidentNumber.Location = new System.Drawing.Point(96, 94);
            this.lblUseResidentNumber.Name = "lblUseResidentNumber";
            this.lblUseResidentNumber.Size = new System.Drawing.Size(272, 16);
            this.lblUseResidentNumber.TabIndex = 0;
            this.lblUseResidentNumber.Text = "Use Resident Number as Medical Record Number?";
            // 
            // txtSubID
            // 
            this.txtSubID.Location = new System.Drawing.Point(376, 68);
            this.txtSubID.MaxLength = 4;
            this.txtSubID.Name = "txtSubID";
            this.txtSubID.Size = new System.Drawing.Size(144, 20);
            this.txtSubID.TabIndex = 3;
            // 
            // lblSubID
            // 
            this.lblSubID.Location = new System.Drawing.Point(96, 68);
            this.lblSubID.Name = "lblSubID";
            this.lblSubID.Size = new System.Drawing.Size(88, 16);
            this.lblSubID.TabIndex = 7;
            this.lblSubID.Text = "Sub ID";
            // 
            // txtMcrReceiverID
            // 
            this.txtMcrReceiverID.Location = new System.Drawing.Point(376, 16);
            this.txtMcrReceiverID.MaxLength = 15;
            this.txtMcrReceiverID.Name = "txtMcrReceiverID";
            this.txtMcrReceiverID.Size = new System.Drawing.Size(144, 20);
            this.txtMcrReceiverID.TabIndex = 1;
            // 
            // lblMcrReceiverID
            // 
            this.lblMcrReceiverID.Location = new System.Drawing.Point(96, 16);
            this.lblMcrReceiverID.Name = "lblMcrReceiverID";
            this.lblMcrReceiverID.Size = new System.Drawing.Size(136, 16);
            this.lblMcrReceiverID.TabIndex = 5;
            this.lblMcrReceiverID.Text = "Medicare Receiver ID#";
            // 
            // grpBillingPreferences
            // 
            this.grpBillingPreferences.Controls.Add(this.label3);
            this.grpBillingPreferences.Controls.Add(this.label2);
            this.grpBillingPreferences.Controls.Add(this.label1);
            this.grpBillingPreferences.Controls.Add(this.rad3);
            this.grpBillingPreferences.Controls.Add(this.rad2);
            this.grpBillingPreferences.Controls.Add(this.rad1);
            this.grpBillingPreferences.Controls.Add(this.lblSelect);
            this.grpBillingPreferences.Controls.Add(this.cmbSortOrder);
            this.grpBillingPreferences.Controls.Add(this.lblSortOrder);
            this.grpBillingPreferences.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpBillingPreferences.Location = new System.Drawing.Point(8, 175);
            this.grpBillingPreferences.Name = "grpBillingPreferences";
            this.grpBillingPreferences.Size = new System.Drawing.Size(779, 154);
            this.grpBillingPreferences.TabIndex = 2;
            this.grpBillingPreferences.TabStop = false;
            this.grpBillingPreferences.Text = "Medicare Billing Preferences";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(112, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(280, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Bill Medicare Co-Insurance Before Medicare Bill";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(112, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(264, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Bill Medicare/Bill Medicare Co-Insurance";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(112, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(296, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Bill Medicare/Post Payment/Bill Medicare Co-Insurance";
            // 
            // rad3
            // 
            this.rad3.Location = new System.Drawing.Point(96, 126);
            this.rad3.Name = "rad3";
            this.rad3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rad3.Size = new System.Drawing.Size(16, 16);
            this.rad3.TabIndex = 8;
            // 
            // rad2
            // 
            this.rad2.Location = new System.Drawing.Point(96, 102);
            this.rad2.Name = "rad2";
            this.rad2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rad2.Size = new System.Drawing.Size(16, 16);
            this.rad2.TabIndex = 7;
            // 
            // rad1
            // 
            this.rad1.Location = new System.Drawing.Point(96, 78);
            this.rad1.Name = "rad1";
            this.rad1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rad1.Size = new System.Drawing.Size(16, 16);
            this.rad1.TabIndex = 6;
            // 
            // lblSelect
            // 
            this.lblSelect.Location = new System.Drawing.Point(96, 54);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(120, 16);
            this.lblSelect.TabIndex = 5;
            this.lblSelect.Text = "Select One:";
            // 
            // cmbSortOrder
            // 
            this.cmbSortOrder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortOrder.Location = new System.Drawing.Point(232, 26);
            this.cmbSortOrder.Name = "cmbSortOrder";
            this.cmbSortOrder.Size = new System.Drawing.Size(144, 21);
            this.cmbSortOrder.TabIndex = 0;
            // 
            // lblSortOrder
            // 
            this.lblSortOrder.Location = new System.Drawing.Point(96, 26);
            this.lblSortOrder.Name = "lblSortOrder";
            this.lblSortOrder.Size = new System.Drawing.Size(80, 16);
            this.lblSortOrder.TabIndex = 4;
            this.lblSortOrder.Text = "Sort Order:";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(703, 497);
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
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(617, 497);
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
            // grpMPPR
            // 
            this.grpMPPR.Controls.Add(this.chkEnforceMPPR);
            this.grpMPPR.Location = new System.Drawing.Point(8, 335);
            this.grpMPPR.Name = "grpMPPR";
            this.grpMPPR.Size = new System.Drawing.Size(779, 58);
            this.grpMPPR.TabIndex = 3;
            this.grpMPPR.TabStop = false;
            this.grpMPPR.Text = "Multiple Procedure Payment Reduction Pricing";
            // 
            // chkEnforceMPPR
            // 
            this.chkEnforceMPPR.AutoSize = true;
            this.chkEnforceMPPR.Location = new System.Drawing.Point(96, 26);
            this.chkEnforceMPPR.Name = "chkEnforceMPPR";
            this.chkEnforceMPPR.Size = new System.Drawing.Size(325, 17);
            this.chkEnforceMPPR.TabIndex = 0;
            this.chkEnforceMPPR.Text = "Enforce Multiple Procedure Payment Reduction (MPPR) Pricing";
            this.chkEnforceMPPR.UseVisualStyleBackColor = true;
            // 
            // grpEvalDates
            // 
            this.grpEvalDates.Controls.Add(this.chkEvalDates);
            this.grpEvalDates.Location = new System.Drawing.Point(8, 399);
            this.grpEvalDates.Name = "grpEvalDates";
            this.grpEvalDates.Size = new System.Drawing.Size(779, 55);
            this.grpEvalDates.TabIndex = 4;
            this.grpEvalDates.TabStop = false;
            this.grpEvalDates.Text = "Medicare B Therapy Eval Dates";
            // 
            // chkEvalDates
            // 
            this.chkEvalDates.AutoSize = true;
            this.chkEvalDates.Location = new System.Drawing.Point(96, 26);
            this.chkEvalDates.Name = "chkEvalDates";
            this.chkEvalDates.Size = new System.Drawing.Size(173, 17);
            this.chkEvalDates.TabIndex = 0;
            this.chkEvalDates.Text = "Use Eval Dates from any Payor";
            this.chkEvalDates.UseVisualStyleBackColor = true;
            // 
            // PanelMedicareBilling
            // 
            this.AccessibleName = "Medicare Administration";
            this.Controls.Add(this.grpEvalDates);
            this.Controls.Add(this.grpMPPR);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpBillingPreferences);
            this.Controls.Add(this.grpIDNumbers);
            this.Controls.Add(this.btnEdit);
            this.Name = "PanelMedicareBilling";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpIDNumbers.ResumeLayout(false);
            this.grpIDNumbers.PerformLayout();
            this.grpBillingPreferences.ResumeLayout(false);
            this.grpMPPR.ResumeLayout(false);
            this.grpMPPR.PerformLayout();
            this.grpEvalDates.ResumeLayout(false);
            this.grpEvalDates.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

		private Velreto.Client.Common.VelretoButton btnEdit;
		private System.Windows.Forms.GroupBox grpIDNumbers;
		private System.Windows.Forms.Label lblMcrReceiverID;
		private System.Windows.Forms.TextBox txtMcrReceiverID;
		private System.Windows.Forms.Label lblSubID;
		private System.Windows.Forms.TextBox txtSubID;
		private System.Windows.Forms.GroupBox grpBillingPreferences;
		private System.Windows.Forms.Label lblSortOrder;
		private Velreto.Client.Common.CustomComboBox cmbSortOrder;
		private System.Windows.Forms.Label lblSelect;
		private System.Windows.Forms.RadioButton rad2;
		private System.Windows.Forms.RadioButton rad3;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.ComponentModel.Container components = null;
		private bool bDataChanged = false;
		private System.Data.DataSet ds;
		private System.Data.DataSet xds;
		private System.Windows.Forms.RadioButton rad1;
        private Velreto.Server.Maintenance m;
        private System.Windows.Forms.Label lblUseResidentNumber;
		private Velreto.Client.Common.CustomComboBox cmbUseResidentNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtSubmitterID;
		private System.Windows.Forms.GroupBox grpMPPR;
		private System.Windows.Forms.CheckBox chkEnforceMPPR;
        private bool editmode = false;
        private SecurityContext sContext;
        private System.Windows.Forms.GroupBox grpEvalDates;
        private System.Windows.Forms.CheckBox chkEvalDates;
    }
}
