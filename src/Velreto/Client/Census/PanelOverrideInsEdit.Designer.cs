using System;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// The layout of the UB-04 claim override page (its controls are declared with the rest of the
	/// class in PanelOverrideInsEdit.cs): patient, codes, payers and insured in full-width boxes,
	/// diagnosis, reason, procedure, FL 81, clinician and remark boxes below them, the buttons at
	/// the bottom. Initialize packs these boxes when summary billing shows only the primary payer.
	/// </summary>
	public partial class PanelOverrideInsEdit
	{
		private void InitializeComponent()
		{
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			this.txtCondCode5 = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.cmbInsuranceCode1 = new Velreto.Client.Common.CustomComboBox();
			this.cmbSourceCode1 = new Velreto.Client.Common.CustomComboBox();
			this.txtPayorID1 = new System.Windows.Forms.TextBox();
			this.txtPriInsuranceName = new System.Windows.Forms.TextBox();
			this.txtOtherProvider3 = new System.Windows.Forms.TextBox();
			this.txtOtherProvider2 = new System.Windows.Forms.TextBox();
			this.txtOtherProvider1 = new System.Windows.Forms.TextBox();
			this.label50 = new System.Windows.Forms.Label();
			this.cmbInsuranceCode3 = new Velreto.Client.Common.CustomComboBox();
			this.cmbInsuranceCode2 = new Velreto.Client.Common.CustomComboBox();
			this.cmbSourceCode3 = new Velreto.Client.Common.CustomComboBox();
			this.label48 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.cmbSourceCode2 = new Velreto.Client.Common.CustomComboBox();
			this.txtPayorID3 = new System.Windows.Forms.TextBox();
			this.txtPayorID2 = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.txtTerInsuranceName = new System.Windows.Forms.TextBox();
			this.txtSecInsuranceName = new System.Windows.Forms.TextBox();
			this.txtPriorPayment4 = new System.Windows.Forms.TextBox();
			this.txtPriorPayment3 = new System.Windows.Forms.TextBox();
			this.txtPriorPayment2 = new System.Windows.Forms.TextBox();
			this.txtPriorPayment1 = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.txtBenefitCertInd3 = new System.Windows.Forms.TextBox();
			this.txtBenefitCertInd2 = new System.Windows.Forms.TextBox();
			this.txtReleaseCertInd3 = new System.Windows.Forms.TextBox();
			this.txtReleaseCertInd2 = new System.Windows.Forms.TextBox();
			this.txtBenefitCertInd1 = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.txtReleaseCertInd1 = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.txtProviderNum3 = new System.Windows.Forms.TextBox();
			this.txtProviderNum2 = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.txtProviderNum1 = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.txtCondCode4 = new System.Windows.Forms.TextBox();
			this.txtCondCode3 = new System.Windows.Forms.TextBox();
			this.dtpcOccCodeDate7 = new Velreto.Client.Common.DateTimePickerCustom();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dtpcOccCodeDate6 = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcOccCodeDate5 = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcOccCodeDate4 = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcOccCodeDate3 = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcOccCodeDate2 = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcOccCodeDate1 = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtOccCode8 = new System.Windows.Forms.TextBox();
			this.txtOccCode7 = new System.Windows.Forms.TextBox();
			this.txtOccCode6 = new System.Windows.Forms.TextBox();
			this.txtOccCode5 = new System.Windows.Forms.TextBox();
			this.txtOccCode4 = new System.Windows.Forms.TextBox();
			this.txtOccCode3 = new System.Windows.Forms.TextBox();
			this.txtOccCode2 = new System.Windows.Forms.TextBox();
			this.txtOccCode1 = new System.Windows.Forms.TextBox();
			this.dtpcOccCodeDate8 = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtCondCode2 = new System.Windows.Forms.TextBox();
			this.txtCondCode1 = new System.Windows.Forms.TextBox();
			this.txtCondCode6 = new System.Windows.Forms.TextBox();
			this.txtCondCode7 = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dtpcProcCodeDate3 = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcProcCodeDate2 = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcProcCodeDate1 = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcProcCodeDate4 = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcProcCodeDate5 = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtProcCode3 = new System.Windows.Forms.TextBox();
			this.txtProcCode4 = new System.Windows.Forms.TextBox();
			this.txtProcCode2 = new System.Windows.Forms.TextBox();
			this.txtProcCode1 = new System.Windows.Forms.TextBox();
			this.dtpcProcCodeDate6 = new Velreto.Client.Common.DateTimePickerCustom();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.btnCode9 = new Velreto.Client.Common.VelretoButton();
			this.txtDiagCode9 = new System.Windows.Forms.TextBox();
			this.btnCode8 = new Velreto.Client.Common.VelretoButton();
			this.txtDiagCode8 = new System.Windows.Forms.TextBox();
			this.btnCode7 = new Velreto.Client.Common.VelretoButton();
			this.btnCode6 = new Velreto.Client.Common.VelretoButton();
			this.btnCode5 = new Velreto.Client.Common.VelretoButton();
			this.btnCode4 = new Velreto.Client.Common.VelretoButton();
			this.btnCode3 = new Velreto.Client.Common.VelretoButton();
			this.txtDiagCode7 = new System.Windows.Forms.TextBox();
			this.txtDiagCode6 = new System.Windows.Forms.TextBox();
			this.txtDiagCode5 = new System.Windows.Forms.TextBox();
			this.txtDiagCode4 = new System.Windows.Forms.TextBox();
			this.txtDiagCode3 = new System.Windows.Forms.TextBox();
			this.txtDiagCode2 = new System.Windows.Forms.TextBox();
			this.btnCode2 = new Velreto.Client.Common.VelretoButton();
			this.btnCode1 = new Velreto.Client.Common.VelretoButton();
			this.txtDiagCode1 = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.EmployeeName3 = new System.Windows.Forms.TextBox();
			this.EmployeeName2 = new System.Windows.Forms.TextBox();
			this.EmployeeName1 = new System.Windows.Forms.TextBox();
			this.DocControl3 = new System.Windows.Forms.TextBox();
			this.DocControl2 = new System.Windows.Forms.TextBox();
			this.DocControl1 = new System.Windows.Forms.TextBox();
			this.TreatAuthCode3 = new System.Windows.Forms.TextBox();
			this.TreatAuthCode2 = new System.Windows.Forms.TextBox();
			this.TreatAuthCode1 = new System.Windows.Forms.TextBox();
			this.label59 = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.txtMI3 = new System.Windows.Forms.TextBox();
			this.txtMI2 = new System.Windows.Forms.TextBox();
			this.txtMI1 = new System.Windows.Forms.TextBox();
			this.txtFirstName3 = new System.Windows.Forms.TextBox();
			this.txtFirstName2 = new System.Windows.Forms.TextBox();
			this.txtFirstName1 = new System.Windows.Forms.TextBox();
			this.txtGroupNum3 = new System.Windows.Forms.TextBox();
			this.txtGroupNum2 = new System.Windows.Forms.TextBox();
			this.txtGroupNum1 = new System.Windows.Forms.TextBox();
			this.txtGroupName3 = new System.Windows.Forms.TextBox();
			this.txtGroupName2 = new System.Windows.Forms.TextBox();
			this.txtGroupName1 = new System.Windows.Forms.TextBox();
			this.txtSSN3 = new System.Windows.Forms.TextBox();
			this.txtSSN2 = new System.Windows.Forms.TextBox();
			this.txtSSN1 = new System.Windows.Forms.TextBox();
			this.txtRelation3 = new System.Windows.Forms.TextBox();
			this.txtRelation2 = new System.Windows.Forms.TextBox();
			this.txtRelation1 = new System.Windows.Forms.TextBox();
			this.txtName3 = new System.Windows.Forms.TextBox();
			this.txtName2 = new System.Windows.Forms.TextBox();
			this.txtName1 = new System.Windows.Forms.TextBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.txtReasonDiagCode3 = new System.Windows.Forms.TextBox();
			this.btnReasonCode3 = new Velreto.Client.Common.VelretoButton();
			this.txtReasonDiagCode2 = new System.Windows.Forms.TextBox();
			this.btnReasonCode2 = new Velreto.Client.Common.VelretoButton();
			this.txtReasonDiagCode1 = new System.Windows.Forms.TextBox();
			this.btnReasonCode1 = new Velreto.Client.Common.VelretoButton();
			this.txtDiagCode10 = new System.Windows.Forms.TextBox();
			this.btnCode10 = new Velreto.Client.Common.VelretoButton();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.FL81C3 = new System.Windows.Forms.TextBox();
			this.FL81D3 = new System.Windows.Forms.TextBox();
			this.FL81B3 = new System.Windows.Forms.TextBox();
			this.FL81A3 = new System.Windows.Forms.TextBox();
			this.FL81C2 = new System.Windows.Forms.TextBox();
			this.FL81D2 = new System.Windows.Forms.TextBox();
			this.FL81B2 = new System.Windows.Forms.TextBox();
			this.FL81A2 = new System.Windows.Forms.TextBox();
			this.FL81D1 = new System.Windows.Forms.TextBox();
			this.FL81C1 = new System.Windows.Forms.TextBox();
			this.FL81B1 = new System.Windows.Forms.TextBox();
			this.FL81A1 = new System.Windows.Forms.TextBox();
			this.txtProcCode5 = new System.Windows.Forms.TextBox();
			this.txtProcCode6 = new System.Windows.Forms.TextBox();
			this.txtPatientNameID = new System.Windows.Forms.TextBox();
			this.txtPatientMI = new System.Windows.Forms.TextBox();
			this.txtAdmissionType = new System.Windows.Forms.TextBox();
			this.dtpcAdmissionDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcBirthDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.cmbDischargeHour = new Velreto.Client.Common.CustomComboBox();
			this.txtDischargeHour = new System.Windows.Forms.TextBox();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.cmbAdmissionSource = new Velreto.Client.Common.CustomComboBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.txtRemarks = new System.Windows.Forms.TextBox();
			this.cmbClinician4 = new Velreto.Client.Common.CustomComboBox();
			this.txtValueCode11 = new System.Windows.Forms.TextBox();
			this.cmbClinician3 = new Velreto.Client.Common.CustomComboBox();
			this.txtValueCode10 = new System.Windows.Forms.TextBox();
			this.cmbClinician2 = new Velreto.Client.Common.CustomComboBox();
			this.txtPatientFirst = new System.Windows.Forms.TextBox();
			this.txtValueCode12 = new System.Windows.Forms.TextBox();
			this.cmbClinician1 = new Velreto.Client.Common.CustomComboBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.txtValueCode9 = new System.Windows.Forms.TextBox();
			this.txtValueCode8 = new System.Windows.Forms.TextBox();
			this.txtValueCode7 = new System.Windows.Forms.TextBox();
			this.txtValueCode6 = new System.Windows.Forms.TextBox();
			this.txtValueCode5 = new System.Windows.Forms.TextBox();
			this.txtValueAmount12 = new System.Windows.Forms.TextBox();
			this.txtValueAmount11 = new System.Windows.Forms.TextBox();
			this.txtValueAmount10 = new System.Windows.Forms.TextBox();
			this.txtValueAmount9 = new System.Windows.Forms.TextBox();
			this.txtValueAmount8 = new System.Windows.Forms.TextBox();
			this.txtValueAmount7 = new System.Windows.Forms.TextBox();
			this.txtValueAmount6 = new System.Windows.Forms.TextBox();
			this.txtValueAmount5 = new System.Windows.Forms.TextBox();
			this.txtValueAmount4 = new System.Windows.Forms.TextBox();
			this.txtValueAmount3 = new System.Windows.Forms.TextBox();
			this.txtValueCode4 = new System.Windows.Forms.TextBox();
			this.txtValueCode3 = new System.Windows.Forms.TextBox();
			this.txtValueAmount2 = new System.Windows.Forms.TextBox();
			this.txtValueCode2 = new System.Windows.Forms.TextBox();
			this.txtValueCode1 = new System.Windows.Forms.TextBox();
			this.txtValueAmount1 = new System.Windows.Forms.TextBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtReserveDays = new System.Windows.Forms.TextBox();
			this.txtPatientControlNumber = new System.Windows.Forms.TextBox();
			this.txtBillType = new System.Windows.Forms.TextBox();
			this.txtPatientName = new System.Windows.Forms.TextBox();
			this.cmbSex = new Velreto.Client.Common.CustomComboBox();
			this.cmbMaritalStatus = new Velreto.Client.Common.CustomComboBox();
			this.txtAdmissionHour = new System.Windows.Forms.TextBox();
			this.cmbAdmissionHour = new Velreto.Client.Common.CustomComboBox();
			this.cmbPatientStatus = new Velreto.Client.Common.CustomComboBox();
			this.txtMedicalRecordNumber = new System.Windows.Forms.TextBox();
			this.dtpcOccSpanCodeDate4b = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcOccSpanCodeDate4a = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtOccSpanCode4 = new System.Windows.Forms.TextBox();
			this.dtpcOccSpanCodeDate3b = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcOccSpanCodeDate3a = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtOccSpanCode3 = new System.Windows.Forms.TextBox();
			this.dtpcOccSpanCodeDate1b = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcOccSpanCodeDate2b = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcOccSpanCodeDate2a = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcOccSpanCodeDate1a = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtOccSpanCode2 = new System.Windows.Forms.TextBox();
			this.txtOccSpanCode1 = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.btnCode109 = new Velreto.Client.Common.VelretoButton();
			this.txtDiagCode109 = new System.Windows.Forms.TextBox();
			this.btnCode108 = new Velreto.Client.Common.VelretoButton();
			this.txtDiagCode108 = new System.Windows.Forms.TextBox();
			this.btnCode107 = new Velreto.Client.Common.VelretoButton();
			this.btnCode106 = new Velreto.Client.Common.VelretoButton();
			this.btnCode105 = new Velreto.Client.Common.VelretoButton();
			this.btnCode104 = new Velreto.Client.Common.VelretoButton();
			this.btnCode103 = new Velreto.Client.Common.VelretoButton();
			this.txtDiagCode107 = new System.Windows.Forms.TextBox();
			this.txtDiagCode106 = new System.Windows.Forms.TextBox();
			this.txtDiagCode105 = new System.Windows.Forms.TextBox();
			this.txtDiagCode104 = new System.Windows.Forms.TextBox();
			this.txtDiagCode103 = new System.Windows.Forms.TextBox();
			this.txtDiagCode102 = new System.Windows.Forms.TextBox();
			this.btnCode102 = new Velreto.Client.Common.VelretoButton();
			this.btnCode101 = new Velreto.Client.Common.VelretoButton();
			this.txtDiagCode101 = new System.Windows.Forms.TextBox();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.txtReasonDiagCode103 = new System.Windows.Forms.TextBox();
			this.btnReasonCode103 = new Velreto.Client.Common.VelretoButton();
			this.txtReasonDiagCode102 = new System.Windows.Forms.TextBox();
			this.btnReasonCode102 = new Velreto.Client.Common.VelretoButton();
			this.txtReasonDiagCode101 = new System.Windows.Forms.TextBox();
			this.btnReasonCode101 = new Velreto.Client.Common.VelretoButton();
			this.txtDiagCode1010 = new System.Windows.Forms.TextBox();
			this.btnCode1010 = new Velreto.Client.Common.VelretoButton();
			this.btnX4 = new Velreto.Client.Common.VelretoButton();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Text = "Patient";
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Size = new System.Drawing.Size(756, 145);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Controls.Add(this.txtPatientControlNumber);
			this.groupBox1.Controls.Add(this.txtMedicalRecordNumber);
			this.groupBox1.Controls.Add(this.txtBillType);
			this.groupBox1.Controls.Add(this.txtReserveDays);
			this.groupBox1.Controls.Add(this.txtPatientName);
			this.groupBox1.Controls.Add(this.txtPatientFirst);
			this.groupBox1.Controls.Add(this.txtPatientMI);
			this.groupBox1.Controls.Add(this.txtPatientNameID);
			this.groupBox1.Controls.Add(this.dtpcBirthDate);
			this.groupBox1.Controls.Add(this.cmbSex);
			this.groupBox1.Controls.Add(this.cmbMaritalStatus);
			this.groupBox1.Controls.Add(this.dtpcAdmissionDate);
			this.groupBox1.Controls.Add(this.cmbAdmissionHour);
			this.groupBox1.Controls.Add(this.txtAdmissionHour);
			this.groupBox1.Controls.Add(this.txtAdmissionType);
			this.groupBox1.Controls.Add(this.cmbAdmissionSource);
			this.groupBox1.Controls.Add(this.cmbDischargeHour);
			this.groupBox1.Controls.Add(this.txtDischargeHour);
			this.groupBox1.Controls.Add(this.cmbPatientStatus);
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Patient Control No.", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(150, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Medical Record No.", Location = new System.Drawing.Point(162, 18), Size = new System.Drawing.Size(130, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Bill Type", Location = new System.Drawing.Point(296, 18), Size = new System.Drawing.Size(60, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Reserve Days", Location = new System.Drawing.Point(360, 18), Size = new System.Drawing.Size(60, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Patient Last Name", Location = new System.Drawing.Point(8, 59), Size = new System.Drawing.Size(150, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "First Name", Location = new System.Drawing.Point(162, 59), Size = new System.Drawing.Size(120, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "MI", Location = new System.Drawing.Point(286, 59), Size = new System.Drawing.Size(30, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Patient ID", Location = new System.Drawing.Point(320, 59), Size = new System.Drawing.Size(110, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Birth Date", Location = new System.Drawing.Point(434, 59), Size = new System.Drawing.Size(100, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Sex", Location = new System.Drawing.Point(538, 59), Size = new System.Drawing.Size(80, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Marital Status", Location = new System.Drawing.Point(622, 59), Size = new System.Drawing.Size(110, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Admission Date", Location = new System.Drawing.Point(8, 100), Size = new System.Drawing.Size(100, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Adm. Hour", Location = new System.Drawing.Point(112, 100), Size = new System.Drawing.Size(60, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Adm. Type", Location = new System.Drawing.Point(220, 100), Size = new System.Drawing.Size(60, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Admission Source", Location = new System.Drawing.Point(284, 100), Size = new System.Drawing.Size(150, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Dis. Hour", Location = new System.Drawing.Point(438, 100), Size = new System.Drawing.Size(60, 15) });
			this.groupBox1.Controls.Add(new System.Windows.Forms.Label() { Text = "Patient Status", Location = new System.Drawing.Point(546, 100), Size = new System.Drawing.Size(150, 15) });
			// 
			// groupBox2
			// 
			this.groupBox2.Text = "Condition Codes";
			this.groupBox2.Location = new System.Drawing.Point(4, 155);
			this.groupBox2.Size = new System.Drawing.Size(756, 63);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Controls.Add(this.txtCondCode1);
			this.groupBox2.Controls.Add(this.txtCondCode2);
			this.groupBox2.Controls.Add(this.txtCondCode3);
			this.groupBox2.Controls.Add(this.txtCondCode4);
			this.groupBox2.Controls.Add(this.txtCondCode5);
			this.groupBox2.Controls.Add(this.txtCondCode6);
			this.groupBox2.Controls.Add(this.txtCondCode7);
			this.groupBox2.Controls.Add(this.btnX4);
			this.groupBox2.Controls.Add(new System.Windows.Forms.Label() { Text = "1", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox2.Controls.Add(new System.Windows.Forms.Label() { Text = "2", Location = new System.Drawing.Point(52, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox2.Controls.Add(new System.Windows.Forms.Label() { Text = "3", Location = new System.Drawing.Point(96, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox2.Controls.Add(new System.Windows.Forms.Label() { Text = "4", Location = new System.Drawing.Point(140, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox2.Controls.Add(new System.Windows.Forms.Label() { Text = "5", Location = new System.Drawing.Point(184, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox2.Controls.Add(new System.Windows.Forms.Label() { Text = "6", Location = new System.Drawing.Point(228, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox2.Controls.Add(new System.Windows.Forms.Label() { Text = "7", Location = new System.Drawing.Point(272, 18), Size = new System.Drawing.Size(40, 15) });
			// 
			// groupBox3
			// 
			this.groupBox3.Text = "Occurrence Codes";
			this.groupBox3.Location = new System.Drawing.Point(4, 224);
			this.groupBox3.Size = new System.Drawing.Size(756, 89);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Controls.Add(this.txtOccCode1);
			this.groupBox3.Controls.Add(this.dtpcOccCodeDate1);
			this.groupBox3.Controls.Add(this.txtOccCode2);
			this.groupBox3.Controls.Add(this.dtpcOccCodeDate2);
			this.groupBox3.Controls.Add(this.txtOccCode3);
			this.groupBox3.Controls.Add(this.dtpcOccCodeDate3);
			this.groupBox3.Controls.Add(this.txtOccCode4);
			this.groupBox3.Controls.Add(this.dtpcOccCodeDate4);
			this.groupBox3.Controls.Add(this.txtOccCode5);
			this.groupBox3.Controls.Add(this.dtpcOccCodeDate5);
			this.groupBox3.Controls.Add(this.txtOccCode6);
			this.groupBox3.Controls.Add(this.dtpcOccCodeDate6);
			this.groupBox3.Controls.Add(this.txtOccCode7);
			this.groupBox3.Controls.Add(this.dtpcOccCodeDate7);
			this.groupBox3.Controls.Add(this.txtOccCode8);
			this.groupBox3.Controls.Add(this.dtpcOccCodeDate8);
			this.groupBox3.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox3.Controls.Add(new System.Windows.Forms.Label() { Text = "Date", Location = new System.Drawing.Point(52, 18), Size = new System.Drawing.Size(100, 15) });
			this.groupBox3.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(156, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox3.Controls.Add(new System.Windows.Forms.Label() { Text = "Date", Location = new System.Drawing.Point(200, 18), Size = new System.Drawing.Size(100, 15) });
			this.groupBox3.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(304, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox3.Controls.Add(new System.Windows.Forms.Label() { Text = "Date", Location = new System.Drawing.Point(348, 18), Size = new System.Drawing.Size(100, 15) });
			this.groupBox3.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(452, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox3.Controls.Add(new System.Windows.Forms.Label() { Text = "Date", Location = new System.Drawing.Point(496, 18), Size = new System.Drawing.Size(100, 15) });
			// 
			// groupBox4
			// 
			this.groupBox4.Text = "Occurrence Span Codes";
			this.groupBox4.Location = new System.Drawing.Point(4, 319);
			this.groupBox4.Size = new System.Drawing.Size(756, 89);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Controls.Add(this.txtOccSpanCode1);
			this.groupBox4.Controls.Add(this.dtpcOccSpanCodeDate1a);
			this.groupBox4.Controls.Add(this.dtpcOccSpanCodeDate1b);
			this.groupBox4.Controls.Add(this.txtOccSpanCode2);
			this.groupBox4.Controls.Add(this.dtpcOccSpanCodeDate2a);
			this.groupBox4.Controls.Add(this.dtpcOccSpanCodeDate2b);
			this.groupBox4.Controls.Add(this.txtOccSpanCode3);
			this.groupBox4.Controls.Add(this.dtpcOccSpanCodeDate3a);
			this.groupBox4.Controls.Add(this.dtpcOccSpanCodeDate3b);
			this.groupBox4.Controls.Add(this.txtOccSpanCode4);
			this.groupBox4.Controls.Add(this.dtpcOccSpanCodeDate4a);
			this.groupBox4.Controls.Add(this.dtpcOccSpanCodeDate4b);
			this.groupBox4.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox4.Controls.Add(new System.Windows.Forms.Label() { Text = "From", Location = new System.Drawing.Point(52, 18), Size = new System.Drawing.Size(100, 15) });
			this.groupBox4.Controls.Add(new System.Windows.Forms.Label() { Text = "Through", Location = new System.Drawing.Point(156, 18), Size = new System.Drawing.Size(100, 15) });
			this.groupBox4.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(260, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox4.Controls.Add(new System.Windows.Forms.Label() { Text = "From", Location = new System.Drawing.Point(304, 18), Size = new System.Drawing.Size(100, 15) });
			this.groupBox4.Controls.Add(new System.Windows.Forms.Label() { Text = "Through", Location = new System.Drawing.Point(408, 18), Size = new System.Drawing.Size(100, 15) });
			// 
			// groupBox5
			// 
			this.groupBox5.Text = "Value Codes";
			this.groupBox5.Location = new System.Drawing.Point(4, 414);
			this.groupBox5.Size = new System.Drawing.Size(756, 115);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Controls.Add(this.txtValueCode1);
			this.groupBox5.Controls.Add(this.txtValueAmount1);
			this.groupBox5.Controls.Add(this.txtValueCode2);
			this.groupBox5.Controls.Add(this.txtValueAmount2);
			this.groupBox5.Controls.Add(this.txtValueCode3);
			this.groupBox5.Controls.Add(this.txtValueAmount3);
			this.groupBox5.Controls.Add(this.txtValueCode4);
			this.groupBox5.Controls.Add(this.txtValueAmount4);
			this.groupBox5.Controls.Add(this.txtValueCode5);
			this.groupBox5.Controls.Add(this.txtValueAmount5);
			this.groupBox5.Controls.Add(this.txtValueCode6);
			this.groupBox5.Controls.Add(this.txtValueAmount6);
			this.groupBox5.Controls.Add(this.txtValueCode7);
			this.groupBox5.Controls.Add(this.txtValueAmount7);
			this.groupBox5.Controls.Add(this.txtValueCode8);
			this.groupBox5.Controls.Add(this.txtValueAmount8);
			this.groupBox5.Controls.Add(this.txtValueCode9);
			this.groupBox5.Controls.Add(this.txtValueAmount9);
			this.groupBox5.Controls.Add(this.txtValueCode10);
			this.groupBox5.Controls.Add(this.txtValueAmount10);
			this.groupBox5.Controls.Add(this.txtValueCode11);
			this.groupBox5.Controls.Add(this.txtValueAmount11);
			this.groupBox5.Controls.Add(this.txtValueCode12);
			this.groupBox5.Controls.Add(this.txtValueAmount12);
			this.groupBox5.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox5.Controls.Add(new System.Windows.Forms.Label() { Text = "Amount", Location = new System.Drawing.Point(52, 18), Size = new System.Drawing.Size(90, 15) });
			this.groupBox5.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(146, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox5.Controls.Add(new System.Windows.Forms.Label() { Text = "Amount", Location = new System.Drawing.Point(190, 18), Size = new System.Drawing.Size(90, 15) });
			this.groupBox5.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(284, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox5.Controls.Add(new System.Windows.Forms.Label() { Text = "Amount", Location = new System.Drawing.Point(328, 18), Size = new System.Drawing.Size(90, 15) });
			this.groupBox5.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(422, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox5.Controls.Add(new System.Windows.Forms.Label() { Text = "Amount", Location = new System.Drawing.Point(466, 18), Size = new System.Drawing.Size(90, 15) });
			// 
			// groupBox6
			// 
			this.groupBox6.Text = "Payers";
			this.groupBox6.Location = new System.Drawing.Point(4, 535);
			this.groupBox6.Size = new System.Drawing.Size(756, 208);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Controls.Add(this.label23);
			this.groupBox6.Controls.Add(this.txtPriInsuranceName);
			this.groupBox6.Controls.Add(this.label25);
			this.groupBox6.Controls.Add(this.txtProviderNum1);
			this.groupBox6.Controls.Add(this.label28);
			this.groupBox6.Controls.Add(this.txtReleaseCertInd1);
			this.groupBox6.Controls.Add(this.label29);
			this.groupBox6.Controls.Add(this.txtBenefitCertInd1);
			this.groupBox6.Controls.Add(this.label27);
			this.groupBox6.Controls.Add(this.txtPriorPayment1);
			this.groupBox6.Controls.Add(this.label50);
			this.groupBox6.Controls.Add(this.txtOtherProvider1);
			this.groupBox6.Controls.Add(this.label24);
			this.groupBox6.Controls.Add(this.txtSecInsuranceName);
			this.groupBox6.Controls.Add(this.txtProviderNum2);
			this.groupBox6.Controls.Add(this.txtReleaseCertInd2);
			this.groupBox6.Controls.Add(this.txtBenefitCertInd2);
			this.groupBox6.Controls.Add(this.txtPriorPayment2);
			this.groupBox6.Controls.Add(this.txtOtherProvider2);
			this.groupBox6.Controls.Add(this.label26);
			this.groupBox6.Controls.Add(this.txtTerInsuranceName);
			this.groupBox6.Controls.Add(this.txtProviderNum3);
			this.groupBox6.Controls.Add(this.txtReleaseCertInd3);
			this.groupBox6.Controls.Add(this.txtBenefitCertInd3);
			this.groupBox6.Controls.Add(this.txtPriorPayment3);
			this.groupBox6.Controls.Add(this.txtOtherProvider3);
			this.groupBox6.Controls.Add(this.label44);
			this.groupBox6.Controls.Add(this.txtPriorPayment4);
			this.groupBox6.Controls.Add(this.label46);
			this.groupBox6.Controls.Add(this.txtPayorID1);
			this.groupBox6.Controls.Add(this.label47);
			this.groupBox6.Controls.Add(this.cmbSourceCode1);
			this.groupBox6.Controls.Add(this.label48);
			this.groupBox6.Controls.Add(this.cmbInsuranceCode1);
			this.groupBox6.Controls.Add(this.label45);
			this.groupBox6.Controls.Add(this.txtPayorID2);
			this.groupBox6.Controls.Add(this.cmbSourceCode2);
			this.groupBox6.Controls.Add(this.cmbInsuranceCode2);
			this.groupBox6.Controls.Add(this.label49);
			this.groupBox6.Controls.Add(this.txtPayorID3);
			this.groupBox6.Controls.Add(this.cmbSourceCode3);
			this.groupBox6.Controls.Add(this.cmbInsuranceCode3);
			// 
			// groupBox7
			// 
			this.groupBox7.Text = "Insured";
			this.groupBox7.Location = new System.Drawing.Point(4, 749);
			this.groupBox7.Size = new System.Drawing.Size(756, 208);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Controls.Add(this.txtName1);
			this.groupBox7.Controls.Add(this.txtFirstName1);
			this.groupBox7.Controls.Add(this.txtMI1);
			this.groupBox7.Controls.Add(this.txtRelation1);
			this.groupBox7.Controls.Add(this.txtSSN1);
			this.groupBox7.Controls.Add(this.txtGroupName1);
			this.groupBox7.Controls.Add(this.txtGroupNum1);
			this.groupBox7.Controls.Add(this.txtName2);
			this.groupBox7.Controls.Add(this.txtFirstName2);
			this.groupBox7.Controls.Add(this.txtMI2);
			this.groupBox7.Controls.Add(this.txtRelation2);
			this.groupBox7.Controls.Add(this.txtSSN2);
			this.groupBox7.Controls.Add(this.txtGroupName2);
			this.groupBox7.Controls.Add(this.txtGroupNum2);
			this.groupBox7.Controls.Add(this.txtName3);
			this.groupBox7.Controls.Add(this.txtFirstName3);
			this.groupBox7.Controls.Add(this.txtMI3);
			this.groupBox7.Controls.Add(this.txtRelation3);
			this.groupBox7.Controls.Add(this.txtSSN3);
			this.groupBox7.Controls.Add(this.txtGroupName3);
			this.groupBox7.Controls.Add(this.txtGroupNum3);
			this.groupBox7.Controls.Add(this.label57);
			this.groupBox7.Controls.Add(this.TreatAuthCode1);
			this.groupBox7.Controls.Add(this.label58);
			this.groupBox7.Controls.Add(this.DocControl1);
			this.groupBox7.Controls.Add(this.label59);
			this.groupBox7.Controls.Add(this.EmployeeName1);
			this.groupBox7.Controls.Add(this.TreatAuthCode2);
			this.groupBox7.Controls.Add(this.DocControl2);
			this.groupBox7.Controls.Add(this.EmployeeName2);
			this.groupBox7.Controls.Add(this.TreatAuthCode3);
			this.groupBox7.Controls.Add(this.DocControl3);
			this.groupBox7.Controls.Add(this.EmployeeName3);
			this.groupBox7.Controls.Add(new System.Windows.Forms.Label() { Text = "Insured Last Name", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(120, 15) });
			this.groupBox7.Controls.Add(new System.Windows.Forms.Label() { Text = "First Name", Location = new System.Drawing.Point(132, 18), Size = new System.Drawing.Size(100, 15) });
			this.groupBox7.Controls.Add(new System.Windows.Forms.Label() { Text = "MI", Location = new System.Drawing.Point(236, 18), Size = new System.Drawing.Size(30, 15) });
			this.groupBox7.Controls.Add(new System.Windows.Forms.Label() { Text = "Rel.", Location = new System.Drawing.Point(270, 18), Size = new System.Drawing.Size(40, 15) });
			this.groupBox7.Controls.Add(new System.Windows.Forms.Label() { Text = "Insured ID", Location = new System.Drawing.Point(314, 18), Size = new System.Drawing.Size(100, 15) });
			this.groupBox7.Controls.Add(new System.Windows.Forms.Label() { Text = "Group Name", Location = new System.Drawing.Point(418, 18), Size = new System.Drawing.Size(120, 15) });
			this.groupBox7.Controls.Add(new System.Windows.Forms.Label() { Text = "Group No.", Location = new System.Drawing.Point(542, 18), Size = new System.Drawing.Size(100, 15) });
			// 
			// groupBox8
			// 
			this.groupBox8.Text = "Diagnosis (ICD-9)";
			this.groupBox8.Location = new System.Drawing.Point(4, 963);
			this.groupBox8.Size = new System.Drawing.Size(180, 227);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Controls.Add(this.txtDiagCode1);
			this.groupBox8.Controls.Add(this.btnCode1);
			this.groupBox8.Controls.Add(this.txtDiagCode2);
			this.groupBox8.Controls.Add(this.btnCode2);
			this.groupBox8.Controls.Add(this.txtDiagCode3);
			this.groupBox8.Controls.Add(this.btnCode3);
			this.groupBox8.Controls.Add(this.txtDiagCode4);
			this.groupBox8.Controls.Add(this.btnCode4);
			this.groupBox8.Controls.Add(this.txtDiagCode5);
			this.groupBox8.Controls.Add(this.btnCode5);
			this.groupBox8.Controls.Add(this.txtDiagCode6);
			this.groupBox8.Controls.Add(this.btnCode6);
			this.groupBox8.Controls.Add(this.txtDiagCode7);
			this.groupBox8.Controls.Add(this.btnCode7);
			this.groupBox8.Controls.Add(this.txtDiagCode8);
			this.groupBox8.Controls.Add(this.btnCode8);
			this.groupBox8.Controls.Add(this.txtDiagCode9);
			this.groupBox8.Controls.Add(this.btnCode9);
			this.groupBox8.Controls.Add(this.txtDiagCode10);
			this.groupBox8.Controls.Add(this.btnCode10);
			this.groupBox8.Controls.Add(new System.Windows.Forms.Label() { Text = "1", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(56, 15) });
			this.groupBox8.Controls.Add(new System.Windows.Forms.Label() { Text = "2", Location = new System.Drawing.Point(96, 18), Size = new System.Drawing.Size(56, 15) });
			this.groupBox8.Controls.Add(new System.Windows.Forms.Label() { Text = "3", Location = new System.Drawing.Point(8, 59), Size = new System.Drawing.Size(56, 15) });
			this.groupBox8.Controls.Add(new System.Windows.Forms.Label() { Text = "4", Location = new System.Drawing.Point(96, 59), Size = new System.Drawing.Size(56, 15) });
			this.groupBox8.Controls.Add(new System.Windows.Forms.Label() { Text = "5", Location = new System.Drawing.Point(8, 100), Size = new System.Drawing.Size(56, 15) });
			this.groupBox8.Controls.Add(new System.Windows.Forms.Label() { Text = "6", Location = new System.Drawing.Point(96, 100), Size = new System.Drawing.Size(56, 15) });
			this.groupBox8.Controls.Add(new System.Windows.Forms.Label() { Text = "7", Location = new System.Drawing.Point(8, 141), Size = new System.Drawing.Size(56, 15) });
			this.groupBox8.Controls.Add(new System.Windows.Forms.Label() { Text = "8", Location = new System.Drawing.Point(96, 141), Size = new System.Drawing.Size(56, 15) });
			this.groupBox8.Controls.Add(new System.Windows.Forms.Label() { Text = "9", Location = new System.Drawing.Point(8, 182), Size = new System.Drawing.Size(56, 15) });
			this.groupBox8.Controls.Add(new System.Windows.Forms.Label() { Text = "10", Location = new System.Drawing.Point(96, 182), Size = new System.Drawing.Size(56, 15) });
			// 
			// groupBox13
			// 
			this.groupBox13.Text = "Diagnosis (ICD-10)";
			this.groupBox13.Location = new System.Drawing.Point(188, 963);
			this.groupBox13.Size = new System.Drawing.Size(180, 227);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Controls.Add(this.txtDiagCode101);
			this.groupBox13.Controls.Add(this.btnCode101);
			this.groupBox13.Controls.Add(this.txtDiagCode102);
			this.groupBox13.Controls.Add(this.btnCode102);
			this.groupBox13.Controls.Add(this.txtDiagCode103);
			this.groupBox13.Controls.Add(this.btnCode103);
			this.groupBox13.Controls.Add(this.txtDiagCode104);
			this.groupBox13.Controls.Add(this.btnCode104);
			this.groupBox13.Controls.Add(this.txtDiagCode105);
			this.groupBox13.Controls.Add(this.btnCode105);
			this.groupBox13.Controls.Add(this.txtDiagCode106);
			this.groupBox13.Controls.Add(this.btnCode106);
			this.groupBox13.Controls.Add(this.txtDiagCode107);
			this.groupBox13.Controls.Add(this.btnCode107);
			this.groupBox13.Controls.Add(this.txtDiagCode108);
			this.groupBox13.Controls.Add(this.btnCode108);
			this.groupBox13.Controls.Add(this.txtDiagCode109);
			this.groupBox13.Controls.Add(this.btnCode109);
			this.groupBox13.Controls.Add(this.txtDiagCode1010);
			this.groupBox13.Controls.Add(this.btnCode1010);
			this.groupBox13.Controls.Add(new System.Windows.Forms.Label() { Text = "1", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(56, 15) });
			this.groupBox13.Controls.Add(new System.Windows.Forms.Label() { Text = "2", Location = new System.Drawing.Point(96, 18), Size = new System.Drawing.Size(56, 15) });
			this.groupBox13.Controls.Add(new System.Windows.Forms.Label() { Text = "3", Location = new System.Drawing.Point(8, 59), Size = new System.Drawing.Size(56, 15) });
			this.groupBox13.Controls.Add(new System.Windows.Forms.Label() { Text = "4", Location = new System.Drawing.Point(96, 59), Size = new System.Drawing.Size(56, 15) });
			this.groupBox13.Controls.Add(new System.Windows.Forms.Label() { Text = "5", Location = new System.Drawing.Point(8, 100), Size = new System.Drawing.Size(56, 15) });
			this.groupBox13.Controls.Add(new System.Windows.Forms.Label() { Text = "6", Location = new System.Drawing.Point(96, 100), Size = new System.Drawing.Size(56, 15) });
			this.groupBox13.Controls.Add(new System.Windows.Forms.Label() { Text = "7", Location = new System.Drawing.Point(8, 141), Size = new System.Drawing.Size(56, 15) });
			this.groupBox13.Controls.Add(new System.Windows.Forms.Label() { Text = "8", Location = new System.Drawing.Point(96, 141), Size = new System.Drawing.Size(56, 15) });
			this.groupBox13.Controls.Add(new System.Windows.Forms.Label() { Text = "9", Location = new System.Drawing.Point(8, 182), Size = new System.Drawing.Size(56, 15) });
			this.groupBox13.Controls.Add(new System.Windows.Forms.Label() { Text = "10", Location = new System.Drawing.Point(96, 182), Size = new System.Drawing.Size(56, 15) });
			// 
			// groupBox11
			// 
			this.groupBox11.Text = "Reason for Visit (ICD-9)";
			this.groupBox11.Location = new System.Drawing.Point(372, 963);
			this.groupBox11.Size = new System.Drawing.Size(180, 104);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Controls.Add(this.txtReasonDiagCode1);
			this.groupBox11.Controls.Add(this.btnReasonCode1);
			this.groupBox11.Controls.Add(this.txtReasonDiagCode2);
			this.groupBox11.Controls.Add(this.btnReasonCode2);
			this.groupBox11.Controls.Add(this.txtReasonDiagCode3);
			this.groupBox11.Controls.Add(this.btnReasonCode3);
			this.groupBox11.Controls.Add(new System.Windows.Forms.Label() { Text = "1", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(56, 15) });
			this.groupBox11.Controls.Add(new System.Windows.Forms.Label() { Text = "2", Location = new System.Drawing.Point(96, 18), Size = new System.Drawing.Size(56, 15) });
			this.groupBox11.Controls.Add(new System.Windows.Forms.Label() { Text = "3", Location = new System.Drawing.Point(8, 59), Size = new System.Drawing.Size(56, 15) });
			// 
			// groupBox15
			// 
			this.groupBox15.Text = "Procedures";
			this.groupBox15.Location = new System.Drawing.Point(556, 963);
			this.groupBox15.Size = new System.Drawing.Size(204, 268);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Controls.Add(this.txtProcCode1);
			this.groupBox15.Controls.Add(this.dtpcProcCodeDate1);
			this.groupBox15.Controls.Add(this.txtProcCode2);
			this.groupBox15.Controls.Add(this.dtpcProcCodeDate2);
			this.groupBox15.Controls.Add(this.txtProcCode3);
			this.groupBox15.Controls.Add(this.dtpcProcCodeDate3);
			this.groupBox15.Controls.Add(this.txtProcCode4);
			this.groupBox15.Controls.Add(this.dtpcProcCodeDate4);
			this.groupBox15.Controls.Add(this.txtProcCode5);
			this.groupBox15.Controls.Add(this.dtpcProcCodeDate5);
			this.groupBox15.Controls.Add(this.txtProcCode6);
			this.groupBox15.Controls.Add(this.dtpcProcCodeDate6);
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(56, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Date", Location = new System.Drawing.Point(68, 18), Size = new System.Drawing.Size(100, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(8, 59), Size = new System.Drawing.Size(56, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Date", Location = new System.Drawing.Point(68, 59), Size = new System.Drawing.Size(100, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(8, 100), Size = new System.Drawing.Size(56, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Date", Location = new System.Drawing.Point(68, 100), Size = new System.Drawing.Size(100, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(8, 141), Size = new System.Drawing.Size(56, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Date", Location = new System.Drawing.Point(68, 141), Size = new System.Drawing.Size(100, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(8, 182), Size = new System.Drawing.Size(56, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Date", Location = new System.Drawing.Point(68, 182), Size = new System.Drawing.Size(100, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Code", Location = new System.Drawing.Point(8, 223), Size = new System.Drawing.Size(56, 15) });
			this.groupBox15.Controls.Add(new System.Windows.Forms.Label() { Text = "Date", Location = new System.Drawing.Point(68, 223), Size = new System.Drawing.Size(100, 15) });
			// 
			// groupBox14
			// 
			this.groupBox14.Text = "Reason for Visit (ICD-10)";
			this.groupBox14.Location = new System.Drawing.Point(372, 1073);
			this.groupBox14.Size = new System.Drawing.Size(180, 104);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Controls.Add(this.txtReasonDiagCode101);
			this.groupBox14.Controls.Add(this.btnReasonCode101);
			this.groupBox14.Controls.Add(this.txtReasonDiagCode102);
			this.groupBox14.Controls.Add(this.btnReasonCode102);
			this.groupBox14.Controls.Add(this.txtReasonDiagCode103);
			this.groupBox14.Controls.Add(this.btnReasonCode103);
			this.groupBox14.Controls.Add(new System.Windows.Forms.Label() { Text = "1", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(56, 15) });
			this.groupBox14.Controls.Add(new System.Windows.Forms.Label() { Text = "2", Location = new System.Drawing.Point(96, 18), Size = new System.Drawing.Size(56, 15) });
			this.groupBox14.Controls.Add(new System.Windows.Forms.Label() { Text = "3", Location = new System.Drawing.Point(8, 59), Size = new System.Drawing.Size(56, 15) });
			// 
			// groupBox12
			// 
			this.groupBox12.Text = "FL 81";
			this.groupBox12.Location = new System.Drawing.Point(4, 1196);
			this.groupBox12.Size = new System.Drawing.Size(364, 115);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Controls.Add(this.FL81A1);
			this.groupBox12.Controls.Add(this.FL81B1);
			this.groupBox12.Controls.Add(this.FL81C1);
			this.groupBox12.Controls.Add(this.FL81D1);
			this.groupBox12.Controls.Add(this.FL81A2);
			this.groupBox12.Controls.Add(this.FL81B2);
			this.groupBox12.Controls.Add(this.FL81C2);
			this.groupBox12.Controls.Add(this.FL81D2);
			this.groupBox12.Controls.Add(this.FL81A3);
			this.groupBox12.Controls.Add(this.FL81B3);
			this.groupBox12.Controls.Add(this.FL81C3);
			this.groupBox12.Controls.Add(this.FL81D3);
			this.groupBox12.Controls.Add(new System.Windows.Forms.Label() { Text = "A", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(70, 15) });
			this.groupBox12.Controls.Add(new System.Windows.Forms.Label() { Text = "B", Location = new System.Drawing.Point(82, 18), Size = new System.Drawing.Size(70, 15) });
			this.groupBox12.Controls.Add(new System.Windows.Forms.Label() { Text = "C", Location = new System.Drawing.Point(156, 18), Size = new System.Drawing.Size(70, 15) });
			this.groupBox12.Controls.Add(new System.Windows.Forms.Label() { Text = "D", Location = new System.Drawing.Point(230, 18), Size = new System.Drawing.Size(70, 15) });
			// 
			// groupBox10
			// 
			this.groupBox10.Text = "Clinicians";
			this.groupBox10.Location = new System.Drawing.Point(556, 1237);
			this.groupBox10.Size = new System.Drawing.Size(204, 186);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Controls.Add(this.cmbClinician1);
			this.groupBox10.Controls.Add(this.cmbClinician2);
			this.groupBox10.Controls.Add(this.cmbClinician3);
			this.groupBox10.Controls.Add(this.cmbClinician4);
			this.groupBox10.Controls.Add(new System.Windows.Forms.Label() { Text = "Attending", Location = new System.Drawing.Point(8, 18), Size = new System.Drawing.Size(170, 15) });
			this.groupBox10.Controls.Add(new System.Windows.Forms.Label() { Text = "Operating", Location = new System.Drawing.Point(8, 59), Size = new System.Drawing.Size(170, 15) });
			this.groupBox10.Controls.Add(new System.Windows.Forms.Label() { Text = "Other", Location = new System.Drawing.Point(8, 100), Size = new System.Drawing.Size(170, 15) });
			this.groupBox10.Controls.Add(new System.Windows.Forms.Label() { Text = "Other", Location = new System.Drawing.Point(8, 141), Size = new System.Drawing.Size(170, 15) });
			// 
			// groupBox9
			// 
			this.groupBox9.Text = "Remarks";
			this.groupBox9.Location = new System.Drawing.Point(4, 1429);
			this.groupBox9.Size = new System.Drawing.Size(756, 84);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Controls.Add(this.txtRemarks);
			// 
			// txtPatientControlNumber
			// 
			this.txtPatientControlNumber.Location = new System.Drawing.Point(8, 33);
			this.txtPatientControlNumber.Size = new System.Drawing.Size(150, 21);
			this.txtPatientControlNumber.Name = "txtPatientControlNumber";
			// 
			// txtMedicalRecordNumber
			// 
			this.txtMedicalRecordNumber.Location = new System.Drawing.Point(162, 33);
			this.txtMedicalRecordNumber.Size = new System.Drawing.Size(130, 21);
			this.txtMedicalRecordNumber.Name = "txtMedicalRecordNumber";
			// 
			// txtBillType
			// 
			this.txtBillType.Location = new System.Drawing.Point(296, 33);
			this.txtBillType.Size = new System.Drawing.Size(60, 21);
			this.txtBillType.Name = "txtBillType";
			// 
			// txtReserveDays
			// 
			this.txtReserveDays.Location = new System.Drawing.Point(360, 33);
			this.txtReserveDays.Size = new System.Drawing.Size(60, 21);
			this.txtReserveDays.Name = "txtReserveDays";
			// 
			// txtPatientName
			// 
			this.txtPatientName.Location = new System.Drawing.Point(8, 74);
			this.txtPatientName.Size = new System.Drawing.Size(150, 21);
			this.txtPatientName.Name = "txtPatientName";
			// 
			// txtPatientFirst
			// 
			this.txtPatientFirst.Location = new System.Drawing.Point(162, 74);
			this.txtPatientFirst.Size = new System.Drawing.Size(120, 21);
			this.txtPatientFirst.Name = "txtPatientFirst";
			// 
			// txtPatientMI
			// 
			this.txtPatientMI.Location = new System.Drawing.Point(286, 74);
			this.txtPatientMI.Size = new System.Drawing.Size(30, 21);
			this.txtPatientMI.Name = "txtPatientMI";
			// 
			// txtPatientNameID
			// 
			this.txtPatientNameID.Location = new System.Drawing.Point(320, 74);
			this.txtPatientNameID.Size = new System.Drawing.Size(110, 21);
			this.txtPatientNameID.Name = "txtPatientNameID";
			// 
			// dtpcBirthDate
			// 
			this.dtpcBirthDate.Location = new System.Drawing.Point(434, 74);
			this.dtpcBirthDate.Size = new System.Drawing.Size(100, 21);
			this.dtpcBirthDate.Name = "dtpcBirthDate";
			// 
			// cmbSex
			// 
			this.cmbSex.Location = new System.Drawing.Point(538, 74);
			this.cmbSex.Size = new System.Drawing.Size(80, 21);
			this.cmbSex.Name = "cmbSex";
			// 
			// cmbMaritalStatus
			// 
			this.cmbMaritalStatus.Location = new System.Drawing.Point(622, 74);
			this.cmbMaritalStatus.Size = new System.Drawing.Size(110, 21);
			this.cmbMaritalStatus.Name = "cmbMaritalStatus";
			// 
			// dtpcAdmissionDate
			// 
			this.dtpcAdmissionDate.Location = new System.Drawing.Point(8, 115);
			this.dtpcAdmissionDate.Size = new System.Drawing.Size(100, 21);
			this.dtpcAdmissionDate.Name = "dtpcAdmissionDate";
			// 
			// cmbAdmissionHour
			// 
			this.cmbAdmissionHour.Location = new System.Drawing.Point(112, 115);
			this.cmbAdmissionHour.Size = new System.Drawing.Size(60, 21);
			this.cmbAdmissionHour.Name = "cmbAdmissionHour";
			// 
			// txtAdmissionHour
			// 
			this.txtAdmissionHour.Location = new System.Drawing.Point(176, 115);
			this.txtAdmissionHour.Size = new System.Drawing.Size(40, 21);
			this.txtAdmissionHour.Name = "txtAdmissionHour";
			// 
			// txtAdmissionType
			// 
			this.txtAdmissionType.Location = new System.Drawing.Point(220, 115);
			this.txtAdmissionType.Size = new System.Drawing.Size(60, 21);
			this.txtAdmissionType.Name = "txtAdmissionType";
			// 
			// cmbAdmissionSource
			// 
			this.cmbAdmissionSource.Location = new System.Drawing.Point(284, 115);
			this.cmbAdmissionSource.Size = new System.Drawing.Size(150, 21);
			this.cmbAdmissionSource.Name = "cmbAdmissionSource";
			// 
			// cmbDischargeHour
			// 
			this.cmbDischargeHour.Location = new System.Drawing.Point(438, 115);
			this.cmbDischargeHour.Size = new System.Drawing.Size(60, 21);
			this.cmbDischargeHour.Name = "cmbDischargeHour";
			// 
			// txtDischargeHour
			// 
			this.txtDischargeHour.Location = new System.Drawing.Point(502, 115);
			this.txtDischargeHour.Size = new System.Drawing.Size(40, 21);
			this.txtDischargeHour.Name = "txtDischargeHour";
			// 
			// cmbPatientStatus
			// 
			this.cmbPatientStatus.Location = new System.Drawing.Point(546, 115);
			this.cmbPatientStatus.Size = new System.Drawing.Size(150, 21);
			this.cmbPatientStatus.Name = "cmbPatientStatus";
			// 
			// txtCondCode1
			// 
			this.txtCondCode1.Location = new System.Drawing.Point(8, 33);
			this.txtCondCode1.Size = new System.Drawing.Size(40, 21);
			this.txtCondCode1.Name = "txtCondCode1";
			this.txtCondCode1.Leave += new System.EventHandler(this.txtCondCode1_Leave);
			// 
			// txtCondCode2
			// 
			this.txtCondCode2.Location = new System.Drawing.Point(52, 33);
			this.txtCondCode2.Size = new System.Drawing.Size(40, 21);
			this.txtCondCode2.Name = "txtCondCode2";
			this.txtCondCode2.Leave += new System.EventHandler(this.txtCondCode2_Leave);
			// 
			// txtCondCode3
			// 
			this.txtCondCode3.Location = new System.Drawing.Point(96, 33);
			this.txtCondCode3.Size = new System.Drawing.Size(40, 21);
			this.txtCondCode3.Name = "txtCondCode3";
			this.txtCondCode3.Leave += new System.EventHandler(this.txtCondCode3_Leave);
			// 
			// txtCondCode4
			// 
			this.txtCondCode4.Location = new System.Drawing.Point(140, 33);
			this.txtCondCode4.Size = new System.Drawing.Size(40, 21);
			this.txtCondCode4.Name = "txtCondCode4";
			this.txtCondCode4.Leave += new System.EventHandler(this.txtCondCode4_Leave);
			// 
			// txtCondCode5
			// 
			this.txtCondCode5.Location = new System.Drawing.Point(184, 33);
			this.txtCondCode5.Size = new System.Drawing.Size(40, 21);
			this.txtCondCode5.Name = "txtCondCode5";
			this.txtCondCode5.Leave += new System.EventHandler(this.txtCondCode5_Leave);
			// 
			// txtCondCode6
			// 
			this.txtCondCode6.Location = new System.Drawing.Point(228, 33);
			this.txtCondCode6.Size = new System.Drawing.Size(40, 21);
			this.txtCondCode6.Name = "txtCondCode6";
			this.txtCondCode6.Leave += new System.EventHandler(this.txtCondCode6_Leave);
			// 
			// txtCondCode7
			// 
			this.txtCondCode7.Location = new System.Drawing.Point(272, 33);
			this.txtCondCode7.Size = new System.Drawing.Size(40, 21);
			this.txtCondCode7.Name = "txtCondCode7";
			this.txtCondCode7.Leave += new System.EventHandler(this.txtCondCode7_Leave);
			// 
			// btnX4
			// 
			this.btnX4.Location = new System.Drawing.Point(316, 33);
			this.btnX4.Size = new System.Drawing.Size(90, 23);
			this.btnX4.Text = "X4 Remarks";
			this.btnX4.ReadOnlyDisabled = false;
			this.btnX4.Name = "btnX4";
			this.btnX4.Click += new System.EventHandler(this.btnX4_Click);
			// 
			// txtOccCode1
			// 
			this.txtOccCode1.Location = new System.Drawing.Point(8, 33);
			this.txtOccCode1.Size = new System.Drawing.Size(40, 21);
			this.txtOccCode1.Name = "txtOccCode1";
			// 
			// dtpcOccCodeDate1
			// 
			this.dtpcOccCodeDate1.Location = new System.Drawing.Point(52, 33);
			this.dtpcOccCodeDate1.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccCodeDate1.Name = "dtpcOccCodeDate1";
			// 
			// txtOccCode2
			// 
			this.txtOccCode2.Location = new System.Drawing.Point(156, 33);
			this.txtOccCode2.Size = new System.Drawing.Size(40, 21);
			this.txtOccCode2.Name = "txtOccCode2";
			// 
			// dtpcOccCodeDate2
			// 
			this.dtpcOccCodeDate2.Location = new System.Drawing.Point(200, 33);
			this.dtpcOccCodeDate2.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccCodeDate2.Name = "dtpcOccCodeDate2";
			// 
			// txtOccCode3
			// 
			this.txtOccCode3.Location = new System.Drawing.Point(304, 33);
			this.txtOccCode3.Size = new System.Drawing.Size(40, 21);
			this.txtOccCode3.Name = "txtOccCode3";
			// 
			// dtpcOccCodeDate3
			// 
			this.dtpcOccCodeDate3.Location = new System.Drawing.Point(348, 33);
			this.dtpcOccCodeDate3.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccCodeDate3.Name = "dtpcOccCodeDate3";
			// 
			// txtOccCode4
			// 
			this.txtOccCode4.Location = new System.Drawing.Point(452, 33);
			this.txtOccCode4.Size = new System.Drawing.Size(40, 21);
			this.txtOccCode4.Name = "txtOccCode4";
			// 
			// dtpcOccCodeDate4
			// 
			this.dtpcOccCodeDate4.Location = new System.Drawing.Point(496, 33);
			this.dtpcOccCodeDate4.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccCodeDate4.Name = "dtpcOccCodeDate4";
			// 
			// txtOccCode5
			// 
			this.txtOccCode5.Location = new System.Drawing.Point(8, 59);
			this.txtOccCode5.Size = new System.Drawing.Size(40, 21);
			this.txtOccCode5.Name = "txtOccCode5";
			// 
			// dtpcOccCodeDate5
			// 
			this.dtpcOccCodeDate5.Location = new System.Drawing.Point(52, 59);
			this.dtpcOccCodeDate5.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccCodeDate5.Name = "dtpcOccCodeDate5";
			// 
			// txtOccCode6
			// 
			this.txtOccCode6.Location = new System.Drawing.Point(156, 59);
			this.txtOccCode6.Size = new System.Drawing.Size(40, 21);
			this.txtOccCode6.Name = "txtOccCode6";
			// 
			// dtpcOccCodeDate6
			// 
			this.dtpcOccCodeDate6.Location = new System.Drawing.Point(200, 59);
			this.dtpcOccCodeDate6.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccCodeDate6.Name = "dtpcOccCodeDate6";
			// 
			// txtOccCode7
			// 
			this.txtOccCode7.Location = new System.Drawing.Point(304, 59);
			this.txtOccCode7.Size = new System.Drawing.Size(40, 21);
			this.txtOccCode7.Name = "txtOccCode7";
			// 
			// dtpcOccCodeDate7
			// 
			this.dtpcOccCodeDate7.Location = new System.Drawing.Point(348, 59);
			this.dtpcOccCodeDate7.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccCodeDate7.Name = "dtpcOccCodeDate7";
			// 
			// txtOccCode8
			// 
			this.txtOccCode8.Location = new System.Drawing.Point(452, 59);
			this.txtOccCode8.Size = new System.Drawing.Size(40, 21);
			this.txtOccCode8.Name = "txtOccCode8";
			// 
			// dtpcOccCodeDate8
			// 
			this.dtpcOccCodeDate8.Location = new System.Drawing.Point(496, 59);
			this.dtpcOccCodeDate8.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccCodeDate8.Name = "dtpcOccCodeDate8";
			// 
			// txtOccSpanCode1
			// 
			this.txtOccSpanCode1.Location = new System.Drawing.Point(8, 33);
			this.txtOccSpanCode1.Size = new System.Drawing.Size(40, 21);
			this.txtOccSpanCode1.Name = "txtOccSpanCode1";
			// 
			// dtpcOccSpanCodeDate1a
			// 
			this.dtpcOccSpanCodeDate1a.Location = new System.Drawing.Point(52, 33);
			this.dtpcOccSpanCodeDate1a.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccSpanCodeDate1a.Name = "dtpcOccSpanCodeDate1a";
			// 
			// dtpcOccSpanCodeDate1b
			// 
			this.dtpcOccSpanCodeDate1b.Location = new System.Drawing.Point(156, 33);
			this.dtpcOccSpanCodeDate1b.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccSpanCodeDate1b.Name = "dtpcOccSpanCodeDate1b";
			// 
			// txtOccSpanCode2
			// 
			this.txtOccSpanCode2.Location = new System.Drawing.Point(260, 33);
			this.txtOccSpanCode2.Size = new System.Drawing.Size(40, 21);
			this.txtOccSpanCode2.Name = "txtOccSpanCode2";
			// 
			// dtpcOccSpanCodeDate2a
			// 
			this.dtpcOccSpanCodeDate2a.Location = new System.Drawing.Point(304, 33);
			this.dtpcOccSpanCodeDate2a.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccSpanCodeDate2a.Name = "dtpcOccSpanCodeDate2a";
			// 
			// dtpcOccSpanCodeDate2b
			// 
			this.dtpcOccSpanCodeDate2b.Location = new System.Drawing.Point(408, 33);
			this.dtpcOccSpanCodeDate2b.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccSpanCodeDate2b.Name = "dtpcOccSpanCodeDate2b";
			// 
			// txtOccSpanCode3
			// 
			this.txtOccSpanCode3.Location = new System.Drawing.Point(8, 59);
			this.txtOccSpanCode3.Size = new System.Drawing.Size(40, 21);
			this.txtOccSpanCode3.Name = "txtOccSpanCode3";
			// 
			// dtpcOccSpanCodeDate3a
			// 
			this.dtpcOccSpanCodeDate3a.Location = new System.Drawing.Point(52, 59);
			this.dtpcOccSpanCodeDate3a.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccSpanCodeDate3a.Name = "dtpcOccSpanCodeDate3a";
			// 
			// dtpcOccSpanCodeDate3b
			// 
			this.dtpcOccSpanCodeDate3b.Location = new System.Drawing.Point(156, 59);
			this.dtpcOccSpanCodeDate3b.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccSpanCodeDate3b.Name = "dtpcOccSpanCodeDate3b";
			// 
			// txtOccSpanCode4
			// 
			this.txtOccSpanCode4.Location = new System.Drawing.Point(260, 59);
			this.txtOccSpanCode4.Size = new System.Drawing.Size(40, 21);
			this.txtOccSpanCode4.Name = "txtOccSpanCode4";
			// 
			// dtpcOccSpanCodeDate4a
			// 
			this.dtpcOccSpanCodeDate4a.Location = new System.Drawing.Point(304, 59);
			this.dtpcOccSpanCodeDate4a.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccSpanCodeDate4a.Name = "dtpcOccSpanCodeDate4a";
			// 
			// dtpcOccSpanCodeDate4b
			// 
			this.dtpcOccSpanCodeDate4b.Location = new System.Drawing.Point(408, 59);
			this.dtpcOccSpanCodeDate4b.Size = new System.Drawing.Size(100, 21);
			this.dtpcOccSpanCodeDate4b.Name = "dtpcOccSpanCodeDate4b";
			// 
			// txtValueCode1
			// 
			this.txtValueCode1.Location = new System.Drawing.Point(8, 33);
			this.txtValueCode1.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode1.Name = "txtValueCode1";
			// 
			// txtValueAmount1
			// 
			this.txtValueAmount1.Location = new System.Drawing.Point(52, 33);
			this.txtValueAmount1.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount1.Name = "txtValueAmount1";
			// 
			// txtValueCode2
			// 
			this.txtValueCode2.Location = new System.Drawing.Point(146, 33);
			this.txtValueCode2.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode2.Name = "txtValueCode2";
			// 
			// txtValueAmount2
			// 
			this.txtValueAmount2.Location = new System.Drawing.Point(190, 33);
			this.txtValueAmount2.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount2.Name = "txtValueAmount2";
			// 
			// txtValueCode3
			// 
			this.txtValueCode3.Location = new System.Drawing.Point(284, 33);
			this.txtValueCode3.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode3.Name = "txtValueCode3";
			// 
			// txtValueAmount3
			// 
			this.txtValueAmount3.Location = new System.Drawing.Point(328, 33);
			this.txtValueAmount3.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount3.Name = "txtValueAmount3";
			// 
			// txtValueCode4
			// 
			this.txtValueCode4.Location = new System.Drawing.Point(422, 33);
			this.txtValueCode4.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode4.Name = "txtValueCode4";
			// 
			// txtValueAmount4
			// 
			this.txtValueAmount4.Location = new System.Drawing.Point(466, 33);
			this.txtValueAmount4.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount4.Name = "txtValueAmount4";
			// 
			// txtValueCode5
			// 
			this.txtValueCode5.Location = new System.Drawing.Point(8, 59);
			this.txtValueCode5.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode5.Name = "txtValueCode5";
			// 
			// txtValueAmount5
			// 
			this.txtValueAmount5.Location = new System.Drawing.Point(52, 59);
			this.txtValueAmount5.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount5.Name = "txtValueAmount5";
			// 
			// txtValueCode6
			// 
			this.txtValueCode6.Location = new System.Drawing.Point(146, 59);
			this.txtValueCode6.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode6.Name = "txtValueCode6";
			// 
			// txtValueAmount6
			// 
			this.txtValueAmount6.Location = new System.Drawing.Point(190, 59);
			this.txtValueAmount6.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount6.Name = "txtValueAmount6";
			// 
			// txtValueCode7
			// 
			this.txtValueCode7.Location = new System.Drawing.Point(284, 59);
			this.txtValueCode7.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode7.Name = "txtValueCode7";
			// 
			// txtValueAmount7
			// 
			this.txtValueAmount7.Location = new System.Drawing.Point(328, 59);
			this.txtValueAmount7.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount7.Name = "txtValueAmount7";
			// 
			// txtValueCode8
			// 
			this.txtValueCode8.Location = new System.Drawing.Point(422, 59);
			this.txtValueCode8.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode8.Name = "txtValueCode8";
			// 
			// txtValueAmount8
			// 
			this.txtValueAmount8.Location = new System.Drawing.Point(466, 59);
			this.txtValueAmount8.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount8.Name = "txtValueAmount8";
			// 
			// txtValueCode9
			// 
			this.txtValueCode9.Location = new System.Drawing.Point(8, 85);
			this.txtValueCode9.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode9.Name = "txtValueCode9";
			// 
			// txtValueAmount9
			// 
			this.txtValueAmount9.Location = new System.Drawing.Point(52, 85);
			this.txtValueAmount9.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount9.Name = "txtValueAmount9";
			// 
			// txtValueCode10
			// 
			this.txtValueCode10.Location = new System.Drawing.Point(146, 85);
			this.txtValueCode10.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode10.Name = "txtValueCode10";
			// 
			// txtValueAmount10
			// 
			this.txtValueAmount10.Location = new System.Drawing.Point(190, 85);
			this.txtValueAmount10.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount10.Name = "txtValueAmount10";
			// 
			// txtValueCode11
			// 
			this.txtValueCode11.Location = new System.Drawing.Point(284, 85);
			this.txtValueCode11.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode11.Name = "txtValueCode11";
			// 
			// txtValueAmount11
			// 
			this.txtValueAmount11.Location = new System.Drawing.Point(328, 85);
			this.txtValueAmount11.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount11.Name = "txtValueAmount11";
			// 
			// txtValueCode12
			// 
			this.txtValueCode12.Location = new System.Drawing.Point(422, 85);
			this.txtValueCode12.Size = new System.Drawing.Size(40, 21);
			this.txtValueCode12.Name = "txtValueCode12";
			// 
			// txtValueAmount12
			// 
			this.txtValueAmount12.Location = new System.Drawing.Point(466, 85);
			this.txtValueAmount12.Size = new System.Drawing.Size(90, 21);
			this.txtValueAmount12.Name = "txtValueAmount12";
			// 
			// label23
			// 
			this.label23.Text = "Payer Name";
			this.label23.Location = new System.Drawing.Point(32, 18);
			this.label23.Size = new System.Drawing.Size(180, 15);
			this.label23.Name = "label23";
			// 
			// txtPriInsuranceName
			// 
			this.txtPriInsuranceName.Location = new System.Drawing.Point(32, 33);
			this.txtPriInsuranceName.Size = new System.Drawing.Size(180, 21);
			this.txtPriInsuranceName.Name = "txtPriInsuranceName";
			// 
			// label25
			// 
			this.label25.Text = "Provider No.";
			this.label25.Location = new System.Drawing.Point(216, 18);
			this.label25.Size = new System.Drawing.Size(100, 15);
			this.label25.Name = "label25";
			// 
			// txtProviderNum1
			// 
			this.txtProviderNum1.Location = new System.Drawing.Point(216, 33);
			this.txtProviderNum1.Size = new System.Drawing.Size(100, 21);
			this.txtProviderNum1.Name = "txtProviderNum1";
			// 
			// label28
			// 
			this.label28.Text = "Rel. Info";
			this.label28.Location = new System.Drawing.Point(320, 18);
			this.label28.Size = new System.Drawing.Size(50, 15);
			this.label28.Name = "label28";
			// 
			// txtReleaseCertInd1
			// 
			this.txtReleaseCertInd1.Location = new System.Drawing.Point(320, 33);
			this.txtReleaseCertInd1.Size = new System.Drawing.Size(50, 21);
			this.txtReleaseCertInd1.Name = "txtReleaseCertInd1";
			// 
			// label29
			// 
			this.label29.Text = "Asg. Ben.";
			this.label29.Location = new System.Drawing.Point(374, 18);
			this.label29.Size = new System.Drawing.Size(50, 15);
			this.label29.Name = "label29";
			// 
			// txtBenefitCertInd1
			// 
			this.txtBenefitCertInd1.Location = new System.Drawing.Point(374, 33);
			this.txtBenefitCertInd1.Size = new System.Drawing.Size(50, 21);
			this.txtBenefitCertInd1.Name = "txtBenefitCertInd1";
			// 
			// label27
			// 
			this.label27.Text = "Prior Payments";
			this.label27.Location = new System.Drawing.Point(428, 18);
			this.label27.Size = new System.Drawing.Size(80, 15);
			this.label27.Name = "label27";
			// 
			// txtPriorPayment1
			// 
			this.txtPriorPayment1.Location = new System.Drawing.Point(428, 33);
			this.txtPriorPayment1.Size = new System.Drawing.Size(80, 21);
			this.txtPriorPayment1.Name = "txtPriorPayment1";
			// 
			// label50
			// 
			this.label50.Text = "Other Provider";
			this.label50.Location = new System.Drawing.Point(512, 18);
			this.label50.Size = new System.Drawing.Size(100, 15);
			this.label50.Name = "label50";
			// 
			// txtOtherProvider1
			// 
			this.txtOtherProvider1.Location = new System.Drawing.Point(512, 33);
			this.txtOtherProvider1.Size = new System.Drawing.Size(100, 21);
			this.txtOtherProvider1.Name = "txtOtherProvider1";
			// 
			// label24
			// 
			this.label24.Text = "B";
			this.label24.Location = new System.Drawing.Point(8, 62);
			this.label24.Size = new System.Drawing.Size(20, 15);
			this.label24.Name = "label24";
			// 
			// txtSecInsuranceName
			// 
			this.txtSecInsuranceName.Location = new System.Drawing.Point(32, 59);
			this.txtSecInsuranceName.Size = new System.Drawing.Size(180, 21);
			this.txtSecInsuranceName.Name = "txtSecInsuranceName";
			// 
			// txtProviderNum2
			// 
			this.txtProviderNum2.Location = new System.Drawing.Point(216, 59);
			this.txtProviderNum2.Size = new System.Drawing.Size(100, 21);
			this.txtProviderNum2.Name = "txtProviderNum2";
			// 
			// txtReleaseCertInd2
			// 
			this.txtReleaseCertInd2.Location = new System.Drawing.Point(320, 59);
			this.txtReleaseCertInd2.Size = new System.Drawing.Size(50, 21);
			this.txtReleaseCertInd2.Name = "txtReleaseCertInd2";
			// 
			// txtBenefitCertInd2
			// 
			this.txtBenefitCertInd2.Location = new System.Drawing.Point(374, 59);
			this.txtBenefitCertInd2.Size = new System.Drawing.Size(50, 21);
			this.txtBenefitCertInd2.Name = "txtBenefitCertInd2";
			// 
			// txtPriorPayment2
			// 
			this.txtPriorPayment2.Location = new System.Drawing.Point(428, 59);
			this.txtPriorPayment2.Size = new System.Drawing.Size(80, 21);
			this.txtPriorPayment2.Name = "txtPriorPayment2";
			// 
			// txtOtherProvider2
			// 
			this.txtOtherProvider2.Location = new System.Drawing.Point(512, 59);
			this.txtOtherProvider2.Size = new System.Drawing.Size(100, 21);
			this.txtOtherProvider2.Name = "txtOtherProvider2";
			// 
			// label26
			// 
			this.label26.Text = "C";
			this.label26.Location = new System.Drawing.Point(8, 88);
			this.label26.Size = new System.Drawing.Size(20, 15);
			this.label26.Name = "label26";
			// 
			// txtTerInsuranceName
			// 
			this.txtTerInsuranceName.Location = new System.Drawing.Point(32, 85);
			this.txtTerInsuranceName.Size = new System.Drawing.Size(180, 21);
			this.txtTerInsuranceName.Name = "txtTerInsuranceName";
			// 
			// txtProviderNum3
			// 
			this.txtProviderNum3.Location = new System.Drawing.Point(216, 85);
			this.txtProviderNum3.Size = new System.Drawing.Size(100, 21);
			this.txtProviderNum3.Name = "txtProviderNum3";
			// 
			// txtReleaseCertInd3
			// 
			this.txtReleaseCertInd3.Location = new System.Drawing.Point(320, 85);
			this.txtReleaseCertInd3.Size = new System.Drawing.Size(50, 21);
			this.txtReleaseCertInd3.Name = "txtReleaseCertInd3";
			// 
			// txtBenefitCertInd3
			// 
			this.txtBenefitCertInd3.Location = new System.Drawing.Point(374, 85);
			this.txtBenefitCertInd3.Size = new System.Drawing.Size(50, 21);
			this.txtBenefitCertInd3.Name = "txtBenefitCertInd3";
			// 
			// txtPriorPayment3
			// 
			this.txtPriorPayment3.Location = new System.Drawing.Point(428, 85);
			this.txtPriorPayment3.Size = new System.Drawing.Size(80, 21);
			this.txtPriorPayment3.Name = "txtPriorPayment3";
			// 
			// txtOtherProvider3
			// 
			this.txtOtherProvider3.Location = new System.Drawing.Point(512, 85);
			this.txtOtherProvider3.Size = new System.Drawing.Size(100, 21);
			this.txtOtherProvider3.Name = "txtOtherProvider3";
			// 
			// label44
			// 
			this.label44.Text = "Total";
			this.label44.Location = new System.Drawing.Point(616, 88);
			this.label44.Size = new System.Drawing.Size(40, 15);
			this.label44.Name = "label44";
			// 
			// txtPriorPayment4
			// 
			this.txtPriorPayment4.Location = new System.Drawing.Point(660, 85);
			this.txtPriorPayment4.Size = new System.Drawing.Size(80, 21);
			this.txtPriorPayment4.Name = "txtPriorPayment4";
			// 
			// label46
			// 
			this.label46.Text = "Payer ID";
			this.label46.Location = new System.Drawing.Point(32, 111);
			this.label46.Size = new System.Drawing.Size(100, 15);
			this.label46.Name = "label46";
			// 
			// txtPayorID1
			// 
			this.txtPayorID1.Location = new System.Drawing.Point(32, 126);
			this.txtPayorID1.Size = new System.Drawing.Size(100, 21);
			this.txtPayorID1.Name = "txtPayorID1";
			// 
			// label47
			// 
			this.label47.Text = "Source Code";
			this.label47.Location = new System.Drawing.Point(136, 111);
			this.label47.Size = new System.Drawing.Size(150, 15);
			this.label47.Name = "label47";
			// 
			// cmbSourceCode1
			// 
			this.cmbSourceCode1.Location = new System.Drawing.Point(136, 126);
			this.cmbSourceCode1.Size = new System.Drawing.Size(150, 21);
			this.cmbSourceCode1.Name = "cmbSourceCode1";
			// 
			// label48
			// 
			this.label48.Text = "Insurance Code";
			this.label48.Location = new System.Drawing.Point(290, 111);
			this.label48.Size = new System.Drawing.Size(180, 15);
			this.label48.Name = "label48";
			// 
			// cmbInsuranceCode1
			// 
			this.cmbInsuranceCode1.Location = new System.Drawing.Point(290, 126);
			this.cmbInsuranceCode1.Size = new System.Drawing.Size(180, 21);
			this.cmbInsuranceCode1.Name = "cmbInsuranceCode1";
			// 
			// label45
			// 
			this.label45.Text = "B";
			this.label45.Location = new System.Drawing.Point(8, 155);
			this.label45.Size = new System.Drawing.Size(20, 15);
			this.label45.Name = "label45";
			// 
			// txtPayorID2
			// 
			this.txtPayorID2.Location = new System.Drawing.Point(32, 152);
			this.txtPayorID2.Size = new System.Drawing.Size(100, 21);
			this.txtPayorID2.Name = "txtPayorID2";
			// 
			// cmbSourceCode2
			// 
			this.cmbSourceCode2.Location = new System.Drawing.Point(136, 152);
			this.cmbSourceCode2.Size = new System.Drawing.Size(150, 21);
			this.cmbSourceCode2.Name = "cmbSourceCode2";
			// 
			// cmbInsuranceCode2
			// 
			this.cmbInsuranceCode2.Location = new System.Drawing.Point(290, 152);
			this.cmbInsuranceCode2.Size = new System.Drawing.Size(180, 21);
			this.cmbInsuranceCode2.Name = "cmbInsuranceCode2";
			// 
			// label49
			// 
			this.label49.Text = "C";
			this.label49.Location = new System.Drawing.Point(8, 181);
			this.label49.Size = new System.Drawing.Size(20, 15);
			this.label49.Name = "label49";
			// 
			// txtPayorID3
			// 
			this.txtPayorID3.Location = new System.Drawing.Point(32, 178);
			this.txtPayorID3.Size = new System.Drawing.Size(100, 21);
			this.txtPayorID3.Name = "txtPayorID3";
			// 
			// cmbSourceCode3
			// 
			this.cmbSourceCode3.Location = new System.Drawing.Point(136, 178);
			this.cmbSourceCode3.Size = new System.Drawing.Size(150, 21);
			this.cmbSourceCode3.Name = "cmbSourceCode3";
			// 
			// cmbInsuranceCode3
			// 
			this.cmbInsuranceCode3.Location = new System.Drawing.Point(290, 178);
			this.cmbInsuranceCode3.Size = new System.Drawing.Size(180, 21);
			this.cmbInsuranceCode3.Name = "cmbInsuranceCode3";
			// 
			// txtName1
			// 
			this.txtName1.Location = new System.Drawing.Point(8, 33);
			this.txtName1.Size = new System.Drawing.Size(120, 21);
			this.txtName1.Name = "txtName1";
			// 
			// txtFirstName1
			// 
			this.txtFirstName1.Location = new System.Drawing.Point(132, 33);
			this.txtFirstName1.Size = new System.Drawing.Size(100, 21);
			this.txtFirstName1.Name = "txtFirstName1";
			// 
			// txtMI1
			// 
			this.txtMI1.Location = new System.Drawing.Point(236, 33);
			this.txtMI1.Size = new System.Drawing.Size(30, 21);
			this.txtMI1.Name = "txtMI1";
			// 
			// txtRelation1
			// 
			this.txtRelation1.Location = new System.Drawing.Point(270, 33);
			this.txtRelation1.Size = new System.Drawing.Size(40, 21);
			this.txtRelation1.Name = "txtRelation1";
			// 
			// txtSSN1
			// 
			this.txtSSN1.Location = new System.Drawing.Point(314, 33);
			this.txtSSN1.Size = new System.Drawing.Size(100, 21);
			this.txtSSN1.Name = "txtSSN1";
			// 
			// txtGroupName1
			// 
			this.txtGroupName1.Location = new System.Drawing.Point(418, 33);
			this.txtGroupName1.Size = new System.Drawing.Size(120, 21);
			this.txtGroupName1.Name = "txtGroupName1";
			// 
			// txtGroupNum1
			// 
			this.txtGroupNum1.Location = new System.Drawing.Point(542, 33);
			this.txtGroupNum1.Size = new System.Drawing.Size(100, 21);
			this.txtGroupNum1.Name = "txtGroupNum1";
			// 
			// txtName2
			// 
			this.txtName2.Location = new System.Drawing.Point(8, 59);
			this.txtName2.Size = new System.Drawing.Size(120, 21);
			this.txtName2.Name = "txtName2";
			// 
			// txtFirstName2
			// 
			this.txtFirstName2.Location = new System.Drawing.Point(132, 59);
			this.txtFirstName2.Size = new System.Drawing.Size(100, 21);
			this.txtFirstName2.Name = "txtFirstName2";
			// 
			// txtMI2
			// 
			this.txtMI2.Location = new System.Drawing.Point(236, 59);
			this.txtMI2.Size = new System.Drawing.Size(30, 21);
			this.txtMI2.Name = "txtMI2";
			// 
			// txtRelation2
			// 
			this.txtRelation2.Location = new System.Drawing.Point(270, 59);
			this.txtRelation2.Size = new System.Drawing.Size(40, 21);
			this.txtRelation2.Name = "txtRelation2";
			// 
			// txtSSN2
			// 
			this.txtSSN2.Location = new System.Drawing.Point(314, 59);
			this.txtSSN2.Size = new System.Drawing.Size(100, 21);
			this.txtSSN2.Name = "txtSSN2";
			// 
			// txtGroupName2
			// 
			this.txtGroupName2.Location = new System.Drawing.Point(418, 59);
			this.txtGroupName2.Size = new System.Drawing.Size(120, 21);
			this.txtGroupName2.Name = "txtGroupName2";
			// 
			// txtGroupNum2
			// 
			this.txtGroupNum2.Location = new System.Drawing.Point(542, 59);
			this.txtGroupNum2.Size = new System.Drawing.Size(100, 21);
			this.txtGroupNum2.Name = "txtGroupNum2";
			// 
			// txtName3
			// 
			this.txtName3.Location = new System.Drawing.Point(8, 85);
			this.txtName3.Size = new System.Drawing.Size(120, 21);
			this.txtName3.Name = "txtName3";
			// 
			// txtFirstName3
			// 
			this.txtFirstName3.Location = new System.Drawing.Point(132, 85);
			this.txtFirstName3.Size = new System.Drawing.Size(100, 21);
			this.txtFirstName3.Name = "txtFirstName3";
			// 
			// txtMI3
			// 
			this.txtMI3.Location = new System.Drawing.Point(236, 85);
			this.txtMI3.Size = new System.Drawing.Size(30, 21);
			this.txtMI3.Name = "txtMI3";
			// 
			// txtRelation3
			// 
			this.txtRelation3.Location = new System.Drawing.Point(270, 85);
			this.txtRelation3.Size = new System.Drawing.Size(40, 21);
			this.txtRelation3.Name = "txtRelation3";
			// 
			// txtSSN3
			// 
			this.txtSSN3.Location = new System.Drawing.Point(314, 85);
			this.txtSSN3.Size = new System.Drawing.Size(100, 21);
			this.txtSSN3.Name = "txtSSN3";
			// 
			// txtGroupName3
			// 
			this.txtGroupName3.Location = new System.Drawing.Point(418, 85);
			this.txtGroupName3.Size = new System.Drawing.Size(120, 21);
			this.txtGroupName3.Name = "txtGroupName3";
			// 
			// txtGroupNum3
			// 
			this.txtGroupNum3.Location = new System.Drawing.Point(542, 85);
			this.txtGroupNum3.Size = new System.Drawing.Size(100, 21);
			this.txtGroupNum3.Name = "txtGroupNum3";
			// 
			// label57
			// 
			this.label57.Text = "Treatment Auth. Code";
			this.label57.Location = new System.Drawing.Point(8, 111);
			this.label57.Size = new System.Drawing.Size(150, 15);
			this.label57.Name = "label57";
			// 
			// TreatAuthCode1
			// 
			this.TreatAuthCode1.Location = new System.Drawing.Point(8, 126);
			this.TreatAuthCode1.Size = new System.Drawing.Size(150, 21);
			this.TreatAuthCode1.Name = "TreatAuthCode1";
			// 
			// label58
			// 
			this.label58.Text = "Document Control No.";
			this.label58.Location = new System.Drawing.Point(162, 111);
			this.label58.Size = new System.Drawing.Size(150, 15);
			this.label58.Name = "label58";
			// 
			// DocControl1
			// 
			this.DocControl1.Location = new System.Drawing.Point(162, 126);
			this.DocControl1.Size = new System.Drawing.Size(150, 21);
			this.DocControl1.Name = "DocControl1";
			// 
			// label59
			// 
			this.label59.Text = "Employer Name";
			this.label59.Location = new System.Drawing.Point(316, 111);
			this.label59.Size = new System.Drawing.Size(150, 15);
			this.label59.Name = "label59";
			// 
			// EmployeeName1
			// 
			this.EmployeeName1.Location = new System.Drawing.Point(316, 126);
			this.EmployeeName1.Size = new System.Drawing.Size(150, 21);
			this.EmployeeName1.Name = "EmployeeName1";
			// 
			// TreatAuthCode2
			// 
			this.TreatAuthCode2.Location = new System.Drawing.Point(8, 152);
			this.TreatAuthCode2.Size = new System.Drawing.Size(150, 21);
			this.TreatAuthCode2.Name = "TreatAuthCode2";
			// 
			// DocControl2
			// 
			this.DocControl2.Location = new System.Drawing.Point(162, 152);
			this.DocControl2.Size = new System.Drawing.Size(150, 21);
			this.DocControl2.Name = "DocControl2";
			// 
			// EmployeeName2
			// 
			this.EmployeeName2.Location = new System.Drawing.Point(316, 152);
			this.EmployeeName2.Size = new System.Drawing.Size(150, 21);
			this.EmployeeName2.Name = "EmployeeName2";
			// 
			// TreatAuthCode3
			// 
			this.TreatAuthCode3.Location = new System.Drawing.Point(8, 178);
			this.TreatAuthCode3.Size = new System.Drawing.Size(150, 21);
			this.TreatAuthCode3.Name = "TreatAuthCode3";
			// 
			// DocControl3
			// 
			this.DocControl3.Location = new System.Drawing.Point(162, 178);
			this.DocControl3.Size = new System.Drawing.Size(150, 21);
			this.DocControl3.Name = "DocControl3";
			// 
			// EmployeeName3
			// 
			this.EmployeeName3.Location = new System.Drawing.Point(316, 178);
			this.EmployeeName3.Size = new System.Drawing.Size(150, 21);
			this.EmployeeName3.Name = "EmployeeName3";
			// 
			// txtDiagCode1
			// 
			this.txtDiagCode1.Location = new System.Drawing.Point(8, 33);
			this.txtDiagCode1.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode1.Name = "txtDiagCode1";
			// 
			// btnCode1
			// 
			this.btnCode1.Location = new System.Drawing.Point(68, 33);
			this.btnCode1.Size = new System.Drawing.Size(24, 23);
			this.btnCode1.Text = "...";
			this.btnCode1.ReadOnlyDisabled = false;
			this.btnCode1.Name = "btnCode1";
			this.btnCode1.Click += new System.EventHandler(this.btnCode1_Click);
			// 
			// txtDiagCode2
			// 
			this.txtDiagCode2.Location = new System.Drawing.Point(96, 33);
			this.txtDiagCode2.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode2.Name = "txtDiagCode2";
			// 
			// btnCode2
			// 
			this.btnCode2.Location = new System.Drawing.Point(156, 33);
			this.btnCode2.Size = new System.Drawing.Size(24, 23);
			this.btnCode2.Text = "...";
			this.btnCode2.ReadOnlyDisabled = false;
			this.btnCode2.Name = "btnCode2";
			this.btnCode2.Click += new System.EventHandler(this.btnCode2_Click);
			// 
			// txtDiagCode3
			// 
			this.txtDiagCode3.Location = new System.Drawing.Point(8, 74);
			this.txtDiagCode3.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode3.Name = "txtDiagCode3";
			// 
			// btnCode3
			// 
			this.btnCode3.Location = new System.Drawing.Point(68, 74);
			this.btnCode3.Size = new System.Drawing.Size(24, 23);
			this.btnCode3.Text = "...";
			this.btnCode3.ReadOnlyDisabled = false;
			this.btnCode3.Name = "btnCode3";
			this.btnCode3.Click += new System.EventHandler(this.btnCode3_Click);
			// 
			// txtDiagCode4
			// 
			this.txtDiagCode4.Location = new System.Drawing.Point(96, 74);
			this.txtDiagCode4.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode4.Name = "txtDiagCode4";
			// 
			// btnCode4
			// 
			this.btnCode4.Location = new System.Drawing.Point(156, 74);
			this.btnCode4.Size = new System.Drawing.Size(24, 23);
			this.btnCode4.Text = "...";
			this.btnCode4.ReadOnlyDisabled = false;
			this.btnCode4.Name = "btnCode4";
			this.btnCode4.Click += new System.EventHandler(this.btnCode4_Click);
			// 
			// txtDiagCode5
			// 
			this.txtDiagCode5.Location = new System.Drawing.Point(8, 115);
			this.txtDiagCode5.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode5.Name = "txtDiagCode5";
			// 
			// btnCode5
			// 
			this.btnCode5.Location = new System.Drawing.Point(68, 115);
			this.btnCode5.Size = new System.Drawing.Size(24, 23);
			this.btnCode5.Text = "...";
			this.btnCode5.ReadOnlyDisabled = false;
			this.btnCode5.Name = "btnCode5";
			this.btnCode5.Click += new System.EventHandler(this.btnCode5_Click);
			// 
			// txtDiagCode6
			// 
			this.txtDiagCode6.Location = new System.Drawing.Point(96, 115);
			this.txtDiagCode6.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode6.Name = "txtDiagCode6";
			// 
			// btnCode6
			// 
			this.btnCode6.Location = new System.Drawing.Point(156, 115);
			this.btnCode6.Size = new System.Drawing.Size(24, 23);
			this.btnCode6.Text = "...";
			this.btnCode6.ReadOnlyDisabled = false;
			this.btnCode6.Name = "btnCode6";
			this.btnCode6.Click += new System.EventHandler(this.btnCode6_Click);
			// 
			// txtDiagCode7
			// 
			this.txtDiagCode7.Location = new System.Drawing.Point(8, 156);
			this.txtDiagCode7.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode7.Name = "txtDiagCode7";
			// 
			// btnCode7
			// 
			this.btnCode7.Location = new System.Drawing.Point(68, 156);
			this.btnCode7.Size = new System.Drawing.Size(24, 23);
			this.btnCode7.Text = "...";
			this.btnCode7.ReadOnlyDisabled = false;
			this.btnCode7.Name = "btnCode7";
			this.btnCode7.Click += new System.EventHandler(this.btnCode7_Click);
			// 
			// txtDiagCode8
			// 
			this.txtDiagCode8.Location = new System.Drawing.Point(96, 156);
			this.txtDiagCode8.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode8.Name = "txtDiagCode8";
			// 
			// btnCode8
			// 
			this.btnCode8.Location = new System.Drawing.Point(156, 156);
			this.btnCode8.Size = new System.Drawing.Size(24, 23);
			this.btnCode8.Text = "...";
			this.btnCode8.ReadOnlyDisabled = false;
			this.btnCode8.Name = "btnCode8";
			this.btnCode8.Click += new System.EventHandler(this.btnCode8_Click);
			// 
			// txtDiagCode9
			// 
			this.txtDiagCode9.Location = new System.Drawing.Point(8, 197);
			this.txtDiagCode9.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode9.Name = "txtDiagCode9";
			// 
			// btnCode9
			// 
			this.btnCode9.Location = new System.Drawing.Point(68, 197);
			this.btnCode9.Size = new System.Drawing.Size(24, 23);
			this.btnCode9.Text = "...";
			this.btnCode9.ReadOnlyDisabled = false;
			this.btnCode9.Name = "btnCode9";
			this.btnCode9.Click += new System.EventHandler(this.btnCode9_Click);
			// 
			// txtDiagCode10
			// 
			this.txtDiagCode10.Location = new System.Drawing.Point(96, 197);
			this.txtDiagCode10.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode10.Name = "txtDiagCode10";
			// 
			// btnCode10
			// 
			this.btnCode10.Location = new System.Drawing.Point(156, 197);
			this.btnCode10.Size = new System.Drawing.Size(24, 23);
			this.btnCode10.Text = "...";
			this.btnCode10.ReadOnlyDisabled = false;
			this.btnCode10.Name = "btnCode10";
			this.btnCode10.Click += new System.EventHandler(this.btnCode10_Click);
			// 
			// txtDiagCode101
			// 
			this.txtDiagCode101.Location = new System.Drawing.Point(8, 33);
			this.txtDiagCode101.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode101.Name = "txtDiagCode101";
			// 
			// btnCode101
			// 
			this.btnCode101.Location = new System.Drawing.Point(68, 33);
			this.btnCode101.Size = new System.Drawing.Size(24, 23);
			this.btnCode101.Text = "...";
			this.btnCode101.ReadOnlyDisabled = false;
			this.btnCode101.Name = "btnCode101";
			this.btnCode101.Click += new System.EventHandler(this.btnCode101_Click);
			// 
			// txtDiagCode102
			// 
			this.txtDiagCode102.Location = new System.Drawing.Point(96, 33);
			this.txtDiagCode102.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode102.Name = "txtDiagCode102";
			// 
			// btnCode102
			// 
			this.btnCode102.Location = new System.Drawing.Point(156, 33);
			this.btnCode102.Size = new System.Drawing.Size(24, 23);
			this.btnCode102.Text = "...";
			this.btnCode102.ReadOnlyDisabled = false;
			this.btnCode102.Name = "btnCode102";
			this.btnCode102.Click += new System.EventHandler(this.btnCode102_Click);
			// 
			// txtDiagCode103
			// 
			this.txtDiagCode103.Location = new System.Drawing.Point(8, 74);
			this.txtDiagCode103.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode103.Name = "txtDiagCode103";
			// 
			// btnCode103
			// 
			this.btnCode103.Location = new System.Drawing.Point(68, 74);
			this.btnCode103.Size = new System.Drawing.Size(24, 23);
			this.btnCode103.Text = "...";
			this.btnCode103.ReadOnlyDisabled = false;
			this.btnCode103.Name = "btnCode103";
			this.btnCode103.Click += new System.EventHandler(this.btnCode103_Click);
			// 
			// txtDiagCode104
			// 
			this.txtDiagCode104.Location = new System.Drawing.Point(96, 74);
			this.txtDiagCode104.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode104.Name = "txtDiagCode104";
			// 
			// btnCode104
			// 
			this.btnCode104.Location = new System.Drawing.Point(156, 74);
			this.btnCode104.Size = new System.Drawing.Size(24, 23);
			this.btnCode104.Text = "...";
			this.btnCode104.ReadOnlyDisabled = false;
			this.btnCode104.Name = "btnCode104";
			this.btnCode104.Click += new System.EventHandler(this.btnCode104_Click);
			// 
			// txtDiagCode105
			// 
			this.txtDiagCode105.Location = new System.Drawing.Point(8, 115);
			this.txtDiagCode105.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode105.Name = "txtDiagCode105";
			// 
			// btnCode105
			// 
			this.btnCode105.Location = new System.Drawing.Point(68, 115);
			this.btnCode105.Size = new System.Drawing.Size(24, 23);
			this.btnCode105.Text = "...";
			this.btnCode105.ReadOnlyDisabled = false;
			this.btnCode105.Name = "btnCode105";
			this.btnCode105.Click += new System.EventHandler(this.btnCode105_Click);
			// 
			// txtDiagCode106
			// 
			this.txtDiagCode106.Location = new System.Drawing.Point(96, 115);
			this.txtDiagCode106.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode106.Name = "txtDiagCode106";
			// 
			// btnCode106
			// 
			this.btnCode106.Location = new System.Drawing.Point(156, 115);
			this.btnCode106.Size = new System.Drawing.Size(24, 23);
			this.btnCode106.Text = "...";
			this.btnCode106.ReadOnlyDisabled = false;
			this.btnCode106.Name = "btnCode106";
			this.btnCode106.Click += new System.EventHandler(this.btnCode106_Click);
			// 
			// txtDiagCode107
			// 
			this.txtDiagCode107.Location = new System.Drawing.Point(8, 156);
			this.txtDiagCode107.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode107.Name = "txtDiagCode107";
			// 
			// btnCode107
			// 
			this.btnCode107.Location = new System.Drawing.Point(68, 156);
			this.btnCode107.Size = new System.Drawing.Size(24, 23);
			this.btnCode107.Text = "...";
			this.btnCode107.ReadOnlyDisabled = false;
			this.btnCode107.Name = "btnCode107";
			this.btnCode107.Click += new System.EventHandler(this.btnCode107_Click);
			// 
			// txtDiagCode108
			// 
			this.txtDiagCode108.Location = new System.Drawing.Point(96, 156);
			this.txtDiagCode108.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode108.Name = "txtDiagCode108";
			// 
			// btnCode108
			// 
			this.btnCode108.Location = new System.Drawing.Point(156, 156);
			this.btnCode108.Size = new System.Drawing.Size(24, 23);
			this.btnCode108.Text = "...";
			this.btnCode108.ReadOnlyDisabled = false;
			this.btnCode108.Name = "btnCode108";
			this.btnCode108.Click += new System.EventHandler(this.btnCode108_Click);
			// 
			// txtDiagCode109
			// 
			this.txtDiagCode109.Location = new System.Drawing.Point(8, 197);
			this.txtDiagCode109.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode109.Name = "txtDiagCode109";
			// 
			// btnCode109
			// 
			this.btnCode109.Location = new System.Drawing.Point(68, 197);
			this.btnCode109.Size = new System.Drawing.Size(24, 23);
			this.btnCode109.Text = "...";
			this.btnCode109.ReadOnlyDisabled = false;
			this.btnCode109.Name = "btnCode109";
			this.btnCode109.Click += new System.EventHandler(this.btnCode109_Click);
			// 
			// txtDiagCode1010
			// 
			this.txtDiagCode1010.Location = new System.Drawing.Point(96, 197);
			this.txtDiagCode1010.Size = new System.Drawing.Size(56, 21);
			this.txtDiagCode1010.Name = "txtDiagCode1010";
			// 
			// btnCode1010
			// 
			this.btnCode1010.Location = new System.Drawing.Point(156, 197);
			this.btnCode1010.Size = new System.Drawing.Size(24, 23);
			this.btnCode1010.Text = "...";
			this.btnCode1010.ReadOnlyDisabled = false;
			this.btnCode1010.Name = "btnCode1010";
			this.btnCode1010.Click += new System.EventHandler(this.btnCode1010_Click);
			// 
			// txtReasonDiagCode1
			// 
			this.txtReasonDiagCode1.Location = new System.Drawing.Point(8, 33);
			this.txtReasonDiagCode1.Size = new System.Drawing.Size(56, 21);
			this.txtReasonDiagCode1.Name = "txtReasonDiagCode1";
			// 
			// btnReasonCode1
			// 
			this.btnReasonCode1.Location = new System.Drawing.Point(68, 33);
			this.btnReasonCode1.Size = new System.Drawing.Size(24, 23);
			this.btnReasonCode1.Text = "...";
			this.btnReasonCode1.ReadOnlyDisabled = false;
			this.btnReasonCode1.Name = "btnReasonCode1";
			this.btnReasonCode1.Click += new System.EventHandler(this.btnReasonCode1_Click);
			// 
			// txtReasonDiagCode2
			// 
			this.txtReasonDiagCode2.Location = new System.Drawing.Point(96, 33);
			this.txtReasonDiagCode2.Size = new System.Drawing.Size(56, 21);
			this.txtReasonDiagCode2.Name = "txtReasonDiagCode2";
			// 
			// btnReasonCode2
			// 
			this.btnReasonCode2.Location = new System.Drawing.Point(156, 33);
			this.btnReasonCode2.Size = new System.Drawing.Size(24, 23);
			this.btnReasonCode2.Text = "...";
			this.btnReasonCode2.ReadOnlyDisabled = false;
			this.btnReasonCode2.Name = "btnReasonCode2";
			this.btnReasonCode2.Click += new System.EventHandler(this.btnReasonCode2_Click);
			// 
			// txtReasonDiagCode3
			// 
			this.txtReasonDiagCode3.Location = new System.Drawing.Point(8, 74);
			this.txtReasonDiagCode3.Size = new System.Drawing.Size(56, 21);
			this.txtReasonDiagCode3.Name = "txtReasonDiagCode3";
			// 
			// btnReasonCode3
			// 
			this.btnReasonCode3.Location = new System.Drawing.Point(68, 74);
			this.btnReasonCode3.Size = new System.Drawing.Size(24, 23);
			this.btnReasonCode3.Text = "...";
			this.btnReasonCode3.ReadOnlyDisabled = false;
			this.btnReasonCode3.Name = "btnReasonCode3";
			this.btnReasonCode3.Click += new System.EventHandler(this.btnReasonCode3_Click);
			// 
			// txtProcCode1
			// 
			this.txtProcCode1.Location = new System.Drawing.Point(8, 33);
			this.txtProcCode1.Size = new System.Drawing.Size(56, 21);
			this.txtProcCode1.Name = "txtProcCode1";
			// 
			// dtpcProcCodeDate1
			// 
			this.dtpcProcCodeDate1.Location = new System.Drawing.Point(68, 33);
			this.dtpcProcCodeDate1.Size = new System.Drawing.Size(100, 21);
			this.dtpcProcCodeDate1.Name = "dtpcProcCodeDate1";
			// 
			// txtProcCode2
			// 
			this.txtProcCode2.Location = new System.Drawing.Point(8, 74);
			this.txtProcCode2.Size = new System.Drawing.Size(56, 21);
			this.txtProcCode2.Name = "txtProcCode2";
			// 
			// dtpcProcCodeDate2
			// 
			this.dtpcProcCodeDate2.Location = new System.Drawing.Point(68, 74);
			this.dtpcProcCodeDate2.Size = new System.Drawing.Size(100, 21);
			this.dtpcProcCodeDate2.Name = "dtpcProcCodeDate2";
			// 
			// txtProcCode3
			// 
			this.txtProcCode3.Location = new System.Drawing.Point(8, 115);
			this.txtProcCode3.Size = new System.Drawing.Size(56, 21);
			this.txtProcCode3.Name = "txtProcCode3";
			// 
			// dtpcProcCodeDate3
			// 
			this.dtpcProcCodeDate3.Location = new System.Drawing.Point(68, 115);
			this.dtpcProcCodeDate3.Size = new System.Drawing.Size(100, 21);
			this.dtpcProcCodeDate3.Name = "dtpcProcCodeDate3";
			// 
			// txtProcCode4
			// 
			this.txtProcCode4.Location = new System.Drawing.Point(8, 156);
			this.txtProcCode4.Size = new System.Drawing.Size(56, 21);
			this.txtProcCode4.Name = "txtProcCode4";
			// 
			// dtpcProcCodeDate4
			// 
			this.dtpcProcCodeDate4.Location = new System.Drawing.Point(68, 156);
			this.dtpcProcCodeDate4.Size = new System.Drawing.Size(100, 21);
			this.dtpcProcCodeDate4.Name = "dtpcProcCodeDate4";
			// 
			// txtProcCode5
			// 
			this.txtProcCode5.Location = new System.Drawing.Point(8, 197);
			this.txtProcCode5.Size = new System.Drawing.Size(56, 21);
			this.txtProcCode5.Name = "txtProcCode5";
			// 
			// dtpcProcCodeDate5
			// 
			this.dtpcProcCodeDate5.Location = new System.Drawing.Point(68, 197);
			this.dtpcProcCodeDate5.Size = new System.Drawing.Size(100, 21);
			this.dtpcProcCodeDate5.Name = "dtpcProcCodeDate5";
			// 
			// txtProcCode6
			// 
			this.txtProcCode6.Location = new System.Drawing.Point(8, 238);
			this.txtProcCode6.Size = new System.Drawing.Size(56, 21);
			this.txtProcCode6.Name = "txtProcCode6";
			// 
			// dtpcProcCodeDate6
			// 
			this.dtpcProcCodeDate6.Location = new System.Drawing.Point(68, 238);
			this.dtpcProcCodeDate6.Size = new System.Drawing.Size(100, 21);
			this.dtpcProcCodeDate6.Name = "dtpcProcCodeDate6";
			// 
			// txtReasonDiagCode101
			// 
			this.txtReasonDiagCode101.Location = new System.Drawing.Point(8, 33);
			this.txtReasonDiagCode101.Size = new System.Drawing.Size(56, 21);
			this.txtReasonDiagCode101.Name = "txtReasonDiagCode101";
			// 
			// btnReasonCode101
			// 
			this.btnReasonCode101.Location = new System.Drawing.Point(68, 33);
			this.btnReasonCode101.Size = new System.Drawing.Size(24, 23);
			this.btnReasonCode101.Text = "...";
			this.btnReasonCode101.ReadOnlyDisabled = false;
			this.btnReasonCode101.Name = "btnReasonCode101";
			this.btnReasonCode101.Click += new System.EventHandler(this.btnReasonCode101_Click);
			// 
			// txtReasonDiagCode102
			// 
			this.txtReasonDiagCode102.Location = new System.Drawing.Point(96, 33);
			this.txtReasonDiagCode102.Size = new System.Drawing.Size(56, 21);
			this.txtReasonDiagCode102.Name = "txtReasonDiagCode102";
			// 
			// btnReasonCode102
			// 
			this.btnReasonCode102.Location = new System.Drawing.Point(156, 33);
			this.btnReasonCode102.Size = new System.Drawing.Size(24, 23);
			this.btnReasonCode102.Text = "...";
			this.btnReasonCode102.ReadOnlyDisabled = false;
			this.btnReasonCode102.Name = "btnReasonCode102";
			this.btnReasonCode102.Click += new System.EventHandler(this.btnReasonCode102_Click);
			// 
			// txtReasonDiagCode103
			// 
			this.txtReasonDiagCode103.Location = new System.Drawing.Point(8, 74);
			this.txtReasonDiagCode103.Size = new System.Drawing.Size(56, 21);
			this.txtReasonDiagCode103.Name = "txtReasonDiagCode103";
			// 
			// btnReasonCode103
			// 
			this.btnReasonCode103.Location = new System.Drawing.Point(68, 74);
			this.btnReasonCode103.Size = new System.Drawing.Size(24, 23);
			this.btnReasonCode103.Text = "...";
			this.btnReasonCode103.ReadOnlyDisabled = false;
			this.btnReasonCode103.Name = "btnReasonCode103";
			this.btnReasonCode103.Click += new System.EventHandler(this.btnReasonCode103_Click);
			// 
			// FL81A1
			// 
			this.FL81A1.Location = new System.Drawing.Point(8, 33);
			this.FL81A1.Size = new System.Drawing.Size(70, 21);
			this.FL81A1.Name = "FL81A1";
			// 
			// FL81B1
			// 
			this.FL81B1.Location = new System.Drawing.Point(82, 33);
			this.FL81B1.Size = new System.Drawing.Size(70, 21);
			this.FL81B1.Name = "FL81B1";
			// 
			// FL81C1
			// 
			this.FL81C1.Location = new System.Drawing.Point(156, 33);
			this.FL81C1.Size = new System.Drawing.Size(70, 21);
			this.FL81C1.Name = "FL81C1";
			// 
			// FL81D1
			// 
			this.FL81D1.Location = new System.Drawing.Point(230, 33);
			this.FL81D1.Size = new System.Drawing.Size(70, 21);
			this.FL81D1.Name = "FL81D1";
			// 
			// FL81A2
			// 
			this.FL81A2.Location = new System.Drawing.Point(8, 59);
			this.FL81A2.Size = new System.Drawing.Size(70, 21);
			this.FL81A2.Name = "FL81A2";
			// 
			// FL81B2
			// 
			this.FL81B2.Location = new System.Drawing.Point(82, 59);
			this.FL81B2.Size = new System.Drawing.Size(70, 21);
			this.FL81B2.Name = "FL81B2";
			// 
			// FL81C2
			// 
			this.FL81C2.Location = new System.Drawing.Point(156, 59);
			this.FL81C2.Size = new System.Drawing.Size(70, 21);
			this.FL81C2.Name = "FL81C2";
			// 
			// FL81D2
			// 
			this.FL81D2.Location = new System.Drawing.Point(230, 59);
			this.FL81D2.Size = new System.Drawing.Size(70, 21);
			this.FL81D2.Name = "FL81D2";
			// 
			// FL81A3
			// 
			this.FL81A3.Location = new System.Drawing.Point(8, 85);
			this.FL81A3.Size = new System.Drawing.Size(70, 21);
			this.FL81A3.Name = "FL81A3";
			// 
			// FL81B3
			// 
			this.FL81B3.Location = new System.Drawing.Point(82, 85);
			this.FL81B3.Size = new System.Drawing.Size(70, 21);
			this.FL81B3.Name = "FL81B3";
			// 
			// FL81C3
			// 
			this.FL81C3.Location = new System.Drawing.Point(156, 85);
			this.FL81C3.Size = new System.Drawing.Size(70, 21);
			this.FL81C3.Name = "FL81C3";
			// 
			// FL81D3
			// 
			this.FL81D3.Location = new System.Drawing.Point(230, 85);
			this.FL81D3.Size = new System.Drawing.Size(70, 21);
			this.FL81D3.Name = "FL81D3";
			// 
			// cmbClinician1
			// 
			this.cmbClinician1.Location = new System.Drawing.Point(8, 33);
			this.cmbClinician1.Size = new System.Drawing.Size(170, 21);
			this.cmbClinician1.Name = "cmbClinician1";
			// 
			// cmbClinician2
			// 
			this.cmbClinician2.Location = new System.Drawing.Point(8, 74);
			this.cmbClinician2.Size = new System.Drawing.Size(170, 21);
			this.cmbClinician2.Name = "cmbClinician2";
			// 
			// cmbClinician3
			// 
			this.cmbClinician3.Location = new System.Drawing.Point(8, 115);
			this.cmbClinician3.Size = new System.Drawing.Size(170, 21);
			this.cmbClinician3.Name = "cmbClinician3";
			// 
			// cmbClinician4
			// 
			this.cmbClinician4.Location = new System.Drawing.Point(8, 156);
			this.cmbClinician4.Size = new System.Drawing.Size(170, 21);
			this.cmbClinician4.Name = "cmbClinician4";
			// 
			// txtRemarks
			// 
			this.txtRemarks.Location = new System.Drawing.Point(8, 18);
			this.txtRemarks.Size = new System.Drawing.Size(730, 60);
			this.txtRemarks.Multiline = true;
			this.txtRemarks.Name = "txtRemarks";
			// 
			// btnEdit
			// 
			this.btnEdit.Text = "Edit";
			this.btnEdit.Location = new System.Drawing.Point(4, 1519);
			this.btnEdit.Size = new System.Drawing.Size(80, 26);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnSave
			// 
			this.btnSave.Text = "Save";
			this.btnSave.Location = new System.Drawing.Point(88, 1519);
			this.btnSave.Size = new System.Drawing.Size(80, 26);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Location = new System.Drawing.Point(172, 1519);
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnClose
			// 
			this.btnClose.Text = "Close";
			this.btnClose.Location = new System.Drawing.Point(680, 1519);
			this.btnClose.Size = new System.Drawing.Size(80, 26);
			this.btnClose.ReadOnlyDisabled = false;
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// PanelOverrideInsEdit
			// 
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox13);
			this.Controls.Add(this.groupBox11);
			this.Controls.Add(this.groupBox15);
			this.Controls.Add(this.groupBox14);
			this.Controls.Add(this.groupBox12);
			this.Controls.Add(this.groupBox10);
			this.Controls.Add(this.groupBox9);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnClose);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Name = "PanelOverrideInsEdit";
			this.Size = new System.Drawing.Size(764, 1555);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
