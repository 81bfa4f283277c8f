namespace Velreto.Client.PRI
{
	partial class PanelDischargeEdit
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.cmbResidentWasLocated = new Velreto.Client.Common.CustomComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.txtRoomNum = new System.Windows.Forms.TextBox();
			this.txtUnitNum = new System.Windows.Forms.TextBox();
			this.dtpcInitAdmission = new Velreto.Client.Common.DateTimePickerCustom();
			this.label14 = new System.Windows.Forms.Label();
			this.cmbPrimaryPayor = new Velreto.Client.Common.CustomComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cmbBedRetension = new Velreto.Client.Common.CustomComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cmbDischargeReason = new Velreto.Client.Common.CustomComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtMedicare = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtMedicaid = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cmbSex = new Velreto.Client.Common.CustomComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.dtpcDOB = new Velreto.Client.Common.DateTimePickerCustom();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtMedicalRecordNum = new System.Windows.Forms.TextBox();
			this.dtpcDischargeDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtMiddleInit = new System.Windows.Forms.TextBox();
			this.txtFirstInit = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtSSN = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Button";
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEdit.Icon = "edit_24";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(24, 16);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
			this.btnEdit.Size = new System.Drawing.Size(80, 32);
			this.btnEdit.TabIndex = 0;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.cmbResidentWasLocated);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.txtRoomNum);
			this.groupBox1.Controls.Add(this.txtUnitNum);
			this.groupBox1.Controls.Add(this.dtpcInitAdmission);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.cmbPrimaryPayor);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.cmbBedRetension);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.cmbDischargeReason);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.txtMedicare);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.txtMedicaid);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.cmbSex);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.dtpcDOB);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.txtMedicalRecordNum);
			this.groupBox1.Controls.Add(this.dtpcDischargeDate);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtMiddleInit);
			this.groupBox1.Controls.Add(this.txtFirstInit);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtLastName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtSSN);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.btnSave);
			this.groupBox1.Controls.Add(this.btnCancel);
			this.groupBox1.Location = new System.Drawing.Point(24, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(736, 528);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(72, 64);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(120, 16);
			this.label17.TabIndex = 35;
			this.label17.Text = "Resident Was Located";
			// 
			// cmbResidentWasLocated
			// 
			this.cmbResidentWasLocated.AccessibleName = "Resident Was Located";
			this.cmbResidentWasLocated.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbResidentWasLocated.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbResidentWasLocated.Location = new System.Drawing.Point(208, 64);
			this.cmbResidentWasLocated.Name = "cmbResidentWasLocated";
			this.cmbResidentWasLocated.Size = new System.Drawing.Size(144, 21);
			this.cmbResidentWasLocated.TabIndex = 1;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(72, 224);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(100, 16);
			this.label16.TabIndex = 33;
			this.label16.Text = "Unit #";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(72, 192);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(100, 16);
			this.label15.TabIndex = 32;
			this.label15.Text = "Room #";
			// 
			// txtRoomNum
			// 
			this.txtRoomNum.AccessibleName = "Room #";
			this.txtRoomNum.Location = new System.Drawing.Point(208, 192);
			this.txtRoomNum.MaxLength = 5;
			this.txtRoomNum.Name = "txtRoomNum";
			this.txtRoomNum.Size = new System.Drawing.Size(40, 20);
			this.txtRoomNum.TabIndex = 7;
			// 
			// txtUnitNum
			// 
			this.txtUnitNum.AccessibleName = "Unit #";
			this.txtUnitNum.Location = new System.Drawing.Point(208, 224);
			this.txtUnitNum.MaxLength = 2;
			this.txtUnitNum.Name = "txtUnitNum";
			this.txtUnitNum.Size = new System.Drawing.Size(32, 20);
			this.txtUnitNum.TabIndex = 8;
			// 
			// dtpcInitAdmission
			// 
			this.dtpcInitAdmission.AccessibleName = "Date of Initial Admission";
			this.dtpcInitAdmission.Location = new System.Drawing.Point(208, 320);
			this.dtpcInitAdmission.LowCalendar = 0;
			this.dtpcInitAdmission.MonthOnly = false;
			this.dtpcInitAdmission.Name = "dtpcInitAdmission";
			this.dtpcInitAdmission.Size = new System.Drawing.Size(104, 24);
			this.dtpcInitAdmission.TabIndex = 11;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(72, 320);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(128, 16);
			this.label14.TabIndex = 28;
			this.label14.Text = "Date of Initial Admission";
			// 
			// cmbPrimaryPayor
			// 
			this.cmbPrimaryPayor.AccessibleName = "Primary Payor";
			this.cmbPrimaryPayor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbPrimaryPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrimaryPayor.Location = new System.Drawing.Point(208, 416);
			this.cmbPrimaryPayor.Name = "cmbPrimaryPayor";
			this.cmbPrimaryPayor.Size = new System.Drawing.Size(121, 21);
			this.cmbPrimaryPayor.TabIndex = 14;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(72, 416);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(80, 16);
			this.label13.TabIndex = 26;
			this.label13.Text = "Primary Payor";
			// 
			// cmbBedRetension
			// 
			this.cmbBedRetension.AccessibleName = "Bed Retention";
			this.cmbBedRetension.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbBedRetension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBedRetension.Location = new System.Drawing.Point(208, 480);
			this.cmbBedRetension.Name = "cmbBedRetension";
			this.cmbBedRetension.Size = new System.Drawing.Size(121, 21);
			this.cmbBedRetension.TabIndex = 16;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(72, 480);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(96, 16);
			this.label12.TabIndex = 24;
			this.label12.Text = "Bedhold";
			// 
			// cmbDischargeReason
			// 
			this.cmbDischargeReason.AccessibleName = "Discharge Reason";
			this.cmbDischargeReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDischargeReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDischargeReason.Location = new System.Drawing.Point(208, 448);
			this.cmbDischargeReason.Name = "cmbDischargeReason";
			this.cmbDischargeReason.Size = new System.Drawing.Size(232, 21);
			this.cmbDischargeReason.TabIndex = 15;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(72, 448);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(100, 16);
			this.label11.TabIndex = 22;
			this.label11.Text = "Discharge Reason";
			// 
			// txtMedicare
			// 
			this.txtMedicare.AccessibleName = "Medicare #";
			this.txtMedicare.Location = new System.Drawing.Point(208, 384);
			this.txtMedicare.MaxLength = 10;
			this.txtMedicare.Name = "txtMedicare";
			this.txtMedicare.Size = new System.Drawing.Size(100, 20);
			this.txtMedicare.TabIndex = 13;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(72, 384);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 16);
			this.label10.TabIndex = 20;
			this.label10.Text = "Medicare #";
			// 
			// txtMedicaid
			// 
			this.txtMedicaid.AccessibleName = "Medicaid #";
			this.txtMedicaid.Location = new System.Drawing.Point(208, 352);
			this.txtMedicaid.MaxLength = 11;
			this.txtMedicaid.Name = "txtMedicaid";
			this.txtMedicaid.Size = new System.Drawing.Size(100, 20);
			this.txtMedicaid.TabIndex = 12;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(72, 352);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 16);
			this.label9.TabIndex = 18;
			this.label9.Text = "Medicaid #";
			// 
			// cmbSex
			// 
			this.cmbSex.AccessibleName = "Sex";
			this.cmbSex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSex.Location = new System.Drawing.Point(208, 288);
			this.cmbSex.Name = "cmbSex";
			this.cmbSex.Size = new System.Drawing.Size(104, 21);
			this.cmbSex.TabIndex = 10;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(72, 288);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 16);
			this.label8.TabIndex = 16;
			this.label8.Text = "Sex";
			// 
			// dtpcDOB
			// 
			this.dtpcDOB.AccessibleName = "Date of Birth";
			this.dtpcDOB.Location = new System.Drawing.Point(208, 256);
			this.dtpcDOB.LowCalendar = 0;
			this.dtpcDOB.MonthOnly = false;
			this.dtpcDOB.Name = "dtpcDOB";
			this.dtpcDOB.Size = new System.Drawing.Size(104, 24);
			this.dtpcDOB.TabIndex = 9;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(72, 256);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 16);
			this.label7.TabIndex = 14;
			this.label7.Text = "Date of Birth";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(72, 160);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(104, 16);
			this.label6.TabIndex = 13;
			this.label6.Text = "Medical Record No.";
			// 
			// txtMedicalRecordNum
			// 
			this.txtMedicalRecordNum.AccessibleName = "Medical Record Number";
			this.txtMedicalRecordNum.Location = new System.Drawing.Point(208, 160);
			this.txtMedicalRecordNum.MaxLength = 9;
			this.txtMedicalRecordNum.Name = "txtMedicalRecordNum";
			this.txtMedicalRecordNum.Size = new System.Drawing.Size(100, 20);
			this.txtMedicalRecordNum.TabIndex = 6;
			// 
			// dtpcDischargeDate
			// 
			this.dtpcDischargeDate.AccessibleName = "Date of Discharge";
			this.dtpcDischargeDate.Location = new System.Drawing.Point(208, 128);
			this.dtpcDischargeDate.LowCalendar = 0;
			this.dtpcDischargeDate.MonthOnly = false;
			this.dtpcDischargeDate.Name = "dtpcDischargeDate";
			this.dtpcDischargeDate.Size = new System.Drawing.Size(104, 24);
			this.dtpcDischargeDate.TabIndex = 5;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(72, 128);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 10;
			this.label5.Text = "Date of Discharge";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(560, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "Resident Middle Init";
			// 
			// txtMiddleInit
			// 
			this.txtMiddleInit.AccessibleName = "Resident Middle Init";
			this.txtMiddleInit.Location = new System.Drawing.Point(672, 96);
			this.txtMiddleInit.MaxLength = 1;
			this.txtMiddleInit.Name = "txtMiddleInit";
			this.txtMiddleInit.Size = new System.Drawing.Size(24, 20);
			this.txtMiddleInit.TabIndex = 4;
			// 
			// txtFirstInit
			// 
			this.txtFirstInit.AccessibleName = "Resident First Init";
			this.txtFirstInit.Location = new System.Drawing.Point(512, 96);
			this.txtFirstInit.MaxLength = 1;
			this.txtFirstInit.Name = "txtFirstInit";
			this.txtFirstInit.Size = new System.Drawing.Size(24, 20);
			this.txtFirstInit.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(400, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Resident First Init";
			// 
			// txtLastName
			// 
			this.txtLastName.AccessibleName = "Resident Last Name";
			this.txtLastName.Location = new System.Drawing.Point(208, 96);
			this.txtLastName.MaxLength = 10;
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(168, 20);
			this.txtLastName.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(72, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Resident Last Name";
			// 
			// txtSSN
			// 
			this.txtSSN.AccessibleName = "SSN";
			this.txtSSN.Location = new System.Drawing.Point(208, 32);
			this.txtSSN.MaxLength = 11;
			this.txtSSN.Name = "txtSSN";
			this.txtSSN.Size = new System.Drawing.Size(168, 20);
			this.txtSSN.TabIndex = 0;
			this.txtSSN.Leave += new System.EventHandler(this.txtSSN_OnLeave);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(72, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "SSN";
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(564, 490);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 17;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(650, 490);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnBack
			// 
			this.btnBack.AccessibleName = "Back Button";
			this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBack.Icon = "arrow_back_vista_24";
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(110, 16);
			this.btnBack.Name = "btnBack";
			this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "Back";
			this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// PanelDischargeEdit
			// 
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnEdit);
			this.Name = "PanelDischargeEdit";
			this.Size = new System.Drawing.Size(800, 600);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
