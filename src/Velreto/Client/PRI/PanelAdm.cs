/*
 * Shows and edits the administrative items I1 to I15B of one PRI record, held in row 0 of the
 * "PRI" table of a DataSet that the server PRI object returns. Initialize checks access, loads the
 * DataSet, fills the controls with SetUpPanel and then locks them with MakeReadOnly. Edit calls
 * MakeWrite. Save runs IsValid, copies the control values back into the row, sends the DataSet to
 * the server only if it has changes, and then relocks the panel. Cancel refills the controls from
 * the same DataSet and relocks. The client and security contexts are read from the Cache.
 */
namespace Velreto.Client.PRI
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	using Velreto.Client.Common;

	/// <summary>
	/// Implements iPRISetup through the Initialize overloads and GetDataChanged in the iPRISetup
	/// region, so a host can load the panel and ask whether it is in edit mode.
	/// </summary>
	public class PanelAdm : CustomUserControl, iPRISetup
	{
		private System.Windows.Forms.GroupBox grpMCNum;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox grpSEX;
		private System.Windows.Forms.GroupBox grpDOB;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox grpRoomNum;
		private System.Windows.Forms.GroupBox grpMedRecNum;
		private System.Windows.Forms.GroupBox grpDatePRI;
		private System.Windows.Forms.GroupBox grpName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpResLoc;
		private System.Windows.Forms.GroupBox grpSSN;
		private System.Windows.Forms.GroupBox GrpOperNum;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;

		/// <summary>
		/// Record id stored by Initialize and passed to GetPRIAdmData.
		/// </summary>
		private int PRIID;
		/// <summary>
		/// When true, MakeReadOnly disables Edit after panel security has been applied, so the
		/// panel cannot enter edit mode whatever the user's role allows.
		/// </summary>
		private bool AlwaysReadOnly = false;
		/// <summary>
		/// Set true by MakeWrite and false by MakeReadOnly, so GetDataChanged reports whether the
		/// panel is in edit mode, not whether any value actually differs.
		/// </summary>
		private bool DataChanged = false;
		/// <summary>
		/// Empty label that takes the focus when MakeWrite runs.
		/// </summary>
		private System.Windows.Forms.Label lblTarget;
		private System.Windows.Forms.TextBox txtI12;
		private Velreto.Client.Common.DateTimePickerCustom dtpI11;
		private Velreto.Client.Common.CustomComboBox cmbI10;
		private Velreto.Client.Common.DateTimePickerCustom dtpI9;
		private System.Windows.Forms.TextBox txtI8;
		private System.Windows.Forms.TextBox txtI7;
		private System.Windows.Forms.TextBox txtI6;
		private Velreto.Client.Common.DateTimePickerCustom dtpI5;
		private System.Windows.Forms.TextBox txtI4M;
		private System.Windows.Forms.TextBox txtI4F;
		private System.Windows.Forms.TextBox txtI4L;
		private Velreto.Client.Common.CustomComboBox cmbI3;
		private System.Windows.Forms.TextBox txtI2;
		private System.Windows.Forms.TextBox txtI1;
		private System.Windows.Forms.TextBox txtI13;
		private Velreto.Client.Common.CustomComboBox cmbI14;
		private Velreto.Client.Common.CustomComboBox cmbI15A;
		private Velreto.Client.Common.CustomComboBox cmbI15B;

		/// <summary>
		/// Read from the cache once, when the panel is constructed. SetUpPanel uses its
		/// InsuranceID, while Initialize reads the cache again for the EpisodeID.
		/// </summary>
		private ClientContext CurrentClient
			= (ClientContext)Cache.GetCacheObject("ClientContext");
		/// <summary>
		/// Replaced by Initialize. SetUpPanel and btnSave_Click both index table "PRI" row 0, so
		/// the two-argument Initialize must run before either of them.
		/// </summary>
		private DataSet dsPRIAdm = new DataSet();
		private Velreto.Server.PRI objPRI = new Velreto.Server.PRI();

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelAdm()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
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
			this.grpMCNum = new System.Windows.Forms.GroupBox();
			this.txtI12 = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dtpI11 = new Velreto.Client.Common.DateTimePickerCustom();
			this.grpSEX = new System.Windows.Forms.GroupBox();
			this.cmbI10 = new Velreto.Client.Common.CustomComboBox();
			this.grpDOB = new System.Windows.Forms.GroupBox();
			this.dtpI9 = new Velreto.Client.Common.DateTimePickerCustom();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtI8 = new System.Windows.Forms.TextBox();
			this.grpRoomNum = new System.Windows.Forms.GroupBox();
			this.txtI7 = new System.Windows.Forms.TextBox();
			this.grpMedRecNum = new System.Windows.Forms.GroupBox();
			this.txtI6 = new System.Windows.Forms.TextBox();
			this.grpDatePRI = new System.Windows.Forms.GroupBox();
			this.dtpI5 = new Velreto.Client.Common.DateTimePickerCustom();
			this.grpName = new System.Windows.Forms.GroupBox();
			this.txtI4M = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtI4F = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtI4L = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grpResLoc = new System.Windows.Forms.GroupBox();
			this.cmbI3 = new Velreto.Client.Common.CustomComboBox();
			this.grpSSN = new System.Windows.Forms.GroupBox();
			this.txtI2 = new System.Windows.Forms.TextBox();
			this.GrpOperNum = new System.Windows.Forms.GroupBox();
			this.txtI1 = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtI13 = new System.Windows.Forms.TextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.cmbI14 = new Velreto.Client.Common.CustomComboBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.cmbI15A = new Velreto.Client.Common.CustomComboBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.cmbI15B = new Velreto.Client.Common.CustomComboBox();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.lblTarget = new System.Windows.Forms.Label();
			this.grpMCNum.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpSEX.SuspendLayout();
			this.grpDOB.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.grpRoomNum.SuspendLayout();
			this.grpMedRecNum.SuspendLayout();
			this.grpDatePRI.SuspendLayout();
			this.grpName.SuspendLayout();
			this.grpResLoc.SuspendLayout();
			this.grpSSN.SuspendLayout();
			this.GrpOperNum.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpMCNum
			// 
			this.grpMCNum.Controls.Add(this.txtI12);
			this.grpMCNum.Location = new System.Drawing.Point(288, 240);
			this.grpMCNum.Name = "grpMCNum";
			this.grpMCNum.Size = new System.Drawing.Size(128, 48);
			this.grpMCNum.TabIndex = 28;
			this.grpMCNum.TabStop = false;
			this.grpMCNum.Text = "12. Medicaid Number";
			// 
			// txtI12
			// 
			this.txtI12.AccessibleName = "I12";
			this.txtI12.Location = new System.Drawing.Point(8, 16);
			this.txtI12.MaxLength = 8;
			this.txtI12.Name = "txtI12";
			this.txtI12.Size = new System.Drawing.Size(104, 21);
			this.txtI12.TabIndex = 29;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.dtpI11);
			this.groupBox2.Location = new System.Drawing.Point(104, 240);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(184, 48);
			this.groupBox2.TabIndex = 26;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "11. Date of Initial Admission";
			// 
			// dtpI11
			// 
			this.dtpI11.AccessibleName = "I11";
			this.dtpI11.Location = new System.Drawing.Point(8, 16);
			this.dtpI11.LowCalendar = 0;
			this.dtpI11.MonthOnly = false;
			this.dtpI11.Name = "dtpI11";
			this.dtpI11.Size = new System.Drawing.Size(88, 24);
			this.dtpI11.TabIndex = 27;
			// 
			// grpSEX
			// 
			this.grpSEX.Controls.Add(this.cmbI10);
			this.grpSEX.Location = new System.Drawing.Point(432, 192);
			this.grpSEX.Name = "grpSEX";
			this.grpSEX.Size = new System.Drawing.Size(112, 48);
			this.grpSEX.TabIndex = 24;
			this.grpSEX.TabStop = false;
			this.grpSEX.Text = "10. SEX";
			// 
			// cmbI10
			// 
			this.cmbI10.AccessibleName = "I10";
			this.cmbI10.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbI10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI10.Items.AddRange(new object[] {
														"",
														"1. Male",
														"2. Female"});
			this.cmbI10.Location = new System.Drawing.Point(8, 16);
			this.cmbI10.Name = "cmbI10";
			this.cmbI10.Size = new System.Drawing.Size(96, 22);
			this.cmbI10.TabIndex = 25;
			// 
			// grpDOB
			// 
			this.grpDOB.Controls.Add(this.dtpI9);
			this.grpDOB.Location = new System.Drawing.Point(280, 192);
			this.grpDOB.Name = "grpDOB";
			this.grpDOB.Size = new System.Drawing.Size(152, 48);
			this.grpDOB.TabIndex = 22;
			this.grpDOB.TabStop = false;
			this.grpDOB.Text = "9. Date of Birth";
			// 
			// dtpI9
			// 
			this.dtpI9.AccessibleName = "I9";
			this.dtpI9.Location = new System.Drawing.Point(8, 16);
			this.dtpI9.LowCalendar = 0;
			this.dtpI9.MonthOnly = false;
			this.dtpI9.Name = "dtpI9";
			this.dtpI9.Size = new System.Drawing.Size(88, 24);
			this.dtpI9.TabIndex = 23;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtI8);
			this.groupBox3.Location = new System.Drawing.Point(104, 192);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(176, 48);
			this.groupBox3.TabIndex = 20;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "8. Unit Number";
			// 
			// txtI8
			// 
			this.txtI8.AccessibleName = "I8";
			this.txtI8.Location = new System.Drawing.Point(8, 16);
			this.txtI8.MaxLength = 10;
			this.txtI8.Name = "txtI8";
			this.txtI8.Size = new System.Drawing.Size(100, 21);
			this.txtI8.TabIndex = 21;
			// 
			// grpRoomNum
			// 
			this.grpRoomNum.Controls.Add(this.txtI7);
			this.grpRoomNum.Location = new System.Drawing.Point(416, 144);
			this.grpRoomNum.Name = "grpRoomNum";
			this.grpRoomNum.Size = new System.Drawing.Size(128, 48);
			this.grpRoomNum.TabIndex = 18;
			this.grpRoomNum.TabStop = false;
			this.grpRoomNum.Text = "7. Room Number";
			// 
			// txtI7
			// 
			this.txtI7.AccessibleName = "I7";
			this.txtI7.Location = new System.Drawing.Point(8, 16);
			this.txtI7.MaxLength = 5;
			this.txtI7.Name = "txtI7";
			this.txtI7.Size = new System.Drawing.Size(112, 21);
			this.txtI7.TabIndex = 29;
			// 
			// grpMedRecNum
			// 
			this.grpMedRecNum.Controls.Add(this.txtI6);
			this.grpMedRecNum.Location = new System.Drawing.Point(256, 144);
			this.grpMedRecNum.Name = "grpMedRecNum";
			this.grpMedRecNum.Size = new System.Drawing.Size(160, 48);
			this.grpMedRecNum.TabIndex = 16;
			this.grpMedRecNum.TabStop = false;
			this.grpMedRecNum.Text = "6. Medical Record Number";
			// 
			// txtI6
			// 
			this.txtI6.AccessibleName = "I6";
			this.txtI6.Location = new System.Drawing.Point(8, 16);
			this.txtI6.MaxLength = 9;
			this.txtI6.Name = "txtI6";
			this.txtI6.Size = new System.Drawing.Size(144, 21);
			this.txtI6.TabIndex = 17;
			// 
			// grpDatePRI
			// 
			this.grpDatePRI.Controls.Add(this.dtpI5);
			this.grpDatePRI.Location = new System.Drawing.Point(104, 144);
			this.grpDatePRI.Name = "grpDatePRI";
			this.grpDatePRI.Size = new System.Drawing.Size(152, 48);
			this.grpDatePRI.TabIndex = 14;
			this.grpDatePRI.TabStop = false;
			this.grpDatePRI.Text = "5. Date of PRI Completion";
			// 
			// dtpI5
			// 
			this.dtpI5.AccessibleName = "I5";
			this.dtpI5.Location = new System.Drawing.Point(8, 16);
			this.dtpI5.LowCalendar = 0;
			this.dtpI5.MonthOnly = false;
			this.dtpI5.Name = "dtpI5";
			this.dtpI5.Size = new System.Drawing.Size(88, 24);
			this.dtpI5.TabIndex = 15;
			// 
			// grpName
			// 
			this.grpName.Controls.Add(this.txtI4M);
			this.grpName.Controls.Add(this.label3);
			this.grpName.Controls.Add(this.txtI4F);
			this.grpName.Controls.Add(this.label2);
			this.grpName.Controls.Add(this.txtI4L);
			this.grpName.Controls.Add(this.label1);
			this.grpName.Location = new System.Drawing.Point(104, 96);
			this.grpName.Name = "grpName";
			this.grpName.Size = new System.Drawing.Size(440, 48);
			this.grpName.TabIndex = 7;
			this.grpName.TabStop = false;
			this.grpName.Text = "4. Patient Name";
			// 
			// txtI4M
			// 
			this.txtI4M.AccessibleName = "I4M";
			this.txtI4M.Location = new System.Drawing.Point(408, 16);
			this.txtI4M.MaxLength = 1;
			this.txtI4M.Name = "txtI4M";
			this.txtI4M.Size = new System.Drawing.Size(24, 21);
			this.txtI4M.TabIndex = 13;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(336, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 12;
			this.label3.Text = "Middle Initial: ";
			// 
			// txtI4F
			// 
			this.txtI4F.AccessibleName = "I4F";
			this.txtI4F.Location = new System.Drawing.Point(296, 16);
			this.txtI4F.MaxLength = 1;
			this.txtI4F.Name = "txtI4F";
			this.txtI4F.Size = new System.Drawing.Size(24, 21);
			this.txtI4F.TabIndex = 11;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(232, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 10;
			this.label2.Text = "First Initial: ";
			// 
			// txtI4L
			// 
			this.txtI4L.AccessibleName = "I4L";
			this.txtI4L.Location = new System.Drawing.Point(40, 16);
			this.txtI4L.MaxLength = 10;
			this.txtI4L.Name = "txtI4L";
			this.txtI4L.Size = new System.Drawing.Size(176, 21);
			this.txtI4L.TabIndex = 9;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 16);
			this.label1.TabIndex = 8;
			this.label1.Text = "Last: ";
			// 
			// grpResLoc
			// 
			this.grpResLoc.Controls.Add(this.cmbI3);
			this.grpResLoc.Location = new System.Drawing.Point(440, 48);
			this.grpResLoc.Name = "grpResLoc";
			this.grpResLoc.Size = new System.Drawing.Size(168, 48);
			this.grpResLoc.TabIndex = 5;
			this.grpResLoc.TabStop = false;
			this.grpResLoc.Text = "3. Resident Is Located";
			// 
			// cmbI3
			// 
			this.cmbI3.AccessibleName = "I3";
			this.cmbI3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbI3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI3.Items.AddRange(new object[] {
													   "",
													   "1. Former HRF Area",
													   "2. Former SNF Area"});
			this.cmbI3.Location = new System.Drawing.Point(8, 16);
			this.cmbI3.Name = "cmbI3";
			this.cmbI3.Size = new System.Drawing.Size(152, 22);
			this.cmbI3.TabIndex = 6;
			// 
			// grpSSN
			// 
			this.grpSSN.Controls.Add(this.txtI2);
			this.grpSSN.Location = new System.Drawing.Point(288, 48);
			this.grpSSN.Name = "grpSSN";
			this.grpSSN.Size = new System.Drawing.Size(152, 48);
			this.grpSSN.TabIndex = 3;
			this.grpSSN.TabStop = false;
			this.grpSSN.Text = "2. Social Security Number";
			// 
			// txtI2
			// 
			this.txtI2.AccessibleName = "I2";
			this.txtI2.Location = new System.Drawing.Point(8, 16);
			this.txtI2.MaxLength = 11;
			this.txtI2.Name = "txtI2";
			this.txtI2.Size = new System.Drawing.Size(128, 21);
			this.txtI2.TabIndex = 4;
			// 
			// GrpOperNum
			// 
			this.GrpOperNum.Controls.Add(this.txtI1);
			this.GrpOperNum.Location = new System.Drawing.Point(104, 48);
			this.GrpOperNum.Name = "GrpOperNum";
			this.GrpOperNum.Size = new System.Drawing.Size(184, 48);
			this.GrpOperNum.TabIndex = 1;
			this.GrpOperNum.TabStop = false;
			this.GrpOperNum.Text = "1. Operating Certificate Number";
			// 
			// txtI1
			// 
			this.txtI1.AccessibleName = "I1";
			this.txtI1.Location = new System.Drawing.Point(8, 16);
			this.txtI1.MaxLength = 8;
			this.txtI1.Name = "txtI1";
			this.txtI1.Size = new System.Drawing.Size(152, 21);
			this.txtI1.TabIndex = 2;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.txtI13);
			this.groupBox4.Location = new System.Drawing.Point(416, 240);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(128, 48);
			this.groupBox4.TabIndex = 30;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "13. Medicare Number";
			// 
			// txtI13
			// 
			this.txtI13.AccessibleName = "I13";
			this.txtI13.Location = new System.Drawing.Point(8, 16);
			this.txtI13.MaxLength = 12;
			this.txtI13.Name = "txtI13";
			this.txtI13.Size = new System.Drawing.Size(104, 21);
			this.txtI13.TabIndex = 31;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.cmbI14);
			this.groupBox5.Location = new System.Drawing.Point(104, 288);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(128, 48);
			this.groupBox5.TabIndex = 32;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "14. Primary Payor";
			// 
			// cmbI14
			// 
			this.cmbI14.AccessibleName = "I14";
			this.cmbI14.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbI14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI14.Items.AddRange(new object[] {
														"",
														"1. Medicaid",
														"2. Medicare",
														"3. Other"});
			this.cmbI14.Location = new System.Drawing.Point(8, 16);
			this.cmbI14.Name = "cmbI14";
			this.cmbI14.Size = new System.Drawing.Size(104, 22);
			this.cmbI14.TabIndex = 33;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.cmbI15A);
			this.groupBox6.Location = new System.Drawing.Point(232, 288);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(192, 48);
			this.groupBox6.TabIndex = 34;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "15A. Reason For PRI Completion";
			// 
			// cmbI15A
			// 
			this.cmbI15A.AccessibleName = "I15A";
			this.cmbI15A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbI15A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI15A.Items.AddRange(new object[] {
														 "",
														 "1. Biannual Full Facility Cycle",
														 "2. Quarterly New Admission Cycle"});
			this.cmbI15A.Location = new System.Drawing.Point(8, 16);
			this.cmbI15A.Name = "cmbI15A";
			this.cmbI15A.Size = new System.Drawing.Size(176, 22);
			this.cmbI15A.TabIndex = 35;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.cmbI15B);
			this.groupBox7.Location = new System.Drawing.Point(104, 336);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(504, 64);
			this.groupBox7.TabIndex = 36;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "15B. Was a PRI submitted by your facility (NF) for this patient during a previous" +
				" full facility or a new admit cycle?";
			// 
			// cmbI15B
			// 
			this.cmbI15B.AccessibleName = "I15B";
			this.cmbI15B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbI15B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbI15B.Items.AddRange(new object[] {
														 "",
														 "1. Yes",
														 "2. No"});
			this.cmbI15B.Location = new System.Drawing.Point(8, 32);
			this.cmbI15B.Name = "cmbI15B";
			this.cmbI15B.Size = new System.Drawing.Size(104, 22);
			this.cmbI15B.TabIndex = 37;
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(442, 419);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 37;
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
			this.btnCancel.Location = new System.Drawing.Point(528, 419);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 38;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit button";
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEdit.Icon = "edit_24";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(8, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
			this.btnEdit.Size = new System.Drawing.Size(80, 32);
			this.btnEdit.TabIndex = 0;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnAdmEdit_Click);
			// 
			// lblTarget
			// 
			this.lblTarget.Location = new System.Drawing.Point(94, 0);
			this.lblTarget.Name = "lblTarget";
			this.lblTarget.Size = new System.Drawing.Size(100, 23);
			this.lblTarget.TabIndex = 39;
			// 
			// PanelAdm
			// 
			this.AccessibleName = "PRI Panel Administrative Data";
			this.Controls.Add(this.lblTarget);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.grpResLoc);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.grpSEX);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grpDOB);
			this.Controls.Add(this.grpMedRecNum);
			this.Controls.Add(this.grpRoomNum);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grpMCNum);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.grpSSN);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.grpDatePRI);
			this.Controls.Add(this.GrpOperNum);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.grpName);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "PanelAdm";
			this.Size = new System.Drawing.Size(755, 502);
			this.grpMCNum.ResumeLayout(false);
			this.grpMCNum.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.grpSEX.ResumeLayout(false);
			this.grpDOB.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.grpRoomNum.ResumeLayout(false);
			this.grpRoomNum.PerformLayout();
			this.grpMedRecNum.ResumeLayout(false);
			this.grpMedRecNum.PerformLayout();
			this.grpDatePRI.ResumeLayout(false);
			this.grpName.ResumeLayout(false);
			this.grpName.PerformLayout();
			this.grpResLoc.ResumeLayout(false);
			this.grpSSN.ResumeLayout(false);
			this.grpSSN.PerformLayout();
			this.GrpOperNum.ResumeLayout(false);
			this.GrpOperNum.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region iPRISetup
		/// <summary>
		/// Loads nothing and always returns true; only the two-argument overload fetches data.
		/// </summary>
		public bool Initialize()
		{
			return true;
		}

		public bool Initialize(int PRIID, bool AlwaysReadOnly)
		{
			SecurityContext CurrentSecurity
				= (SecurityContext)Cache.GetCacheObject("SecurityContext");

			// When the access level returned is above READ_WRITE, the panel hides itself and
			// returns false before any data is fetched, so the controls keep their designer
			// defaults.
			if(CurrentSecurity.CheckAccess("PRI Administrative Data", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}

			this.PRIID = PRIID;
			this.AlwaysReadOnly = AlwaysReadOnly;

			// Enabled here so that MakeReadOnly starts from an enabled Edit button; security or
			// AlwaysReadOnly may then disable it.
			this.btnEdit.Enabled = true;

			// Fetches the record for this PRIID and the cached client's episode. The order
			// matters: the controls are filled first and then locked.
			this.dsPRIAdm = this.objPRI.GetPRIAdmData(PRIID, ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, CurrentSecurity.GenerateKey());

			this.SetUpPanel();
			this.MakeReadOnly();

			return true;
		}

		public bool GetDataChanged()
		{
			return DataChanged;
		}
		#endregion

		/// <summary>
		/// Applies role security first, then AlwaysReadOnly to the Edit button, then forces every
		/// input read-only and Save and Cancel off. Because this forcing comes last, security
		/// cannot leave an input writable. It also clears DataChanged.
		/// </summary>
		private void MakeReadOnly()
		{
			this.btnEdit.Enabled = true;

			SecurityContext CurrentSecurity
				= (SecurityContext)Cache.GetCacheObject("SecurityContext");

			/* First we check security because if the user's role doesn't
			 * have write access to this panel then we want the ability 
			 * for the user to edit the data to be disabled. */
			CurrentSecurity.SetPanelSecurity(this.Controls, "PRI Administrative Data");

			/* This can be an access banned (Admin transfer complete) but we don't want to let
			 * security override this if the user has security access or role to edit nursing module. */
			if(AlwaysReadOnly)
			{
				this.btnEdit.Enabled = false;
			}

			this.txtI1.ReadOnly  = true;
			this.txtI2.ReadOnly  = true;
			this.cmbI3.Enabled   = false;
			this.txtI4L.ReadOnly = true;
			this.txtI4F.ReadOnly = true;
			this.txtI4M.ReadOnly = true;
			this.dtpI5.SetReadOnly(true);
			this.txtI6.ReadOnly  = true;
			this.txtI7.ReadOnly  = true;
			this.txtI8.ReadOnly  = true;
			this.dtpI9.SetReadOnly(true);
			this.cmbI10.Enabled  = false;
			this.dtpI11.SetReadOnly(true);
			this.txtI12.ReadOnly = true;
			this.txtI13.ReadOnly = true;
			this.cmbI14.Enabled   = false;
			this.cmbI15A.Enabled  = false;
			this.cmbI15B.Enabled  = false;
			this.btnSave.Enabled   = false;
			this.btnCancel.Enabled = false;

			DataChanged = false;
		}

		/// <summary>
		/// Unlocks the inputs and then reapplies role security, so a role without write access can
		/// lock them again. After that, I1 is forced read-only and Edit is disabled, which security
		/// cannot undo because these steps come after it. Finally DataChanged is set.
		/// </summary>
		private void MakeWrite()
		{
			this.txtI2.ReadOnly  = false;
			this.cmbI3.Enabled   = true;
			this.txtI4L.ReadOnly = false;
			this.txtI4F.ReadOnly = false;
			this.txtI4M.ReadOnly = false;
			this.dtpI5.SetReadOnly(false);
			this.txtI6.ReadOnly  = false;
			this.txtI7.ReadOnly  = false;
			this.txtI8.ReadOnly  = false;
			this.dtpI9.SetReadOnly(false);
			this.cmbI10.Enabled  = true;
			this.dtpI11.SetReadOnly(false);
			this.txtI12.ReadOnly = false;
			this.txtI13.ReadOnly = false;
			this.cmbI14.Enabled   = true;
			this.cmbI15A.Enabled  = true;
			this.cmbI15B.Enabled  = true;
			this.btnSave.Enabled   = true;
			this.btnCancel.Enabled = true;

			SecurityContext CurrentSecurity
				= (SecurityContext)Cache.GetCacheObject("SecurityContext");

			/* It doesn't matter in this panel if everything has Write access
			 * because there is only one thing that should need read only 
			 * access in this panel. This will make sure that won't happen. */
			CurrentSecurity.SetPanelSecurity(this.Controls, "PRI Administrative Data");

			/* CTAC_I1 should never be able to be modified by the end user. */
			this.txtI1.ReadOnly = true;

			/* This would wind up flashing the modification of the panel with 
			 * the security settings from above so we're going to preemptively
			 * stop that from happening by disabling the edit button. */
			this.btnEdit.Enabled = false;
			// Moves the focus to the empty label, so no input control holds the focus when editing
			// begins.
			this.lblTarget.Focus();

			DataChanged =  true;
		}

		private void SetUpPanel()
		{
			// Throws if the table is missing or has no rows; exactly one row is expected.
			DataRow drPRIAdm = this.dsPRIAdm.Tables["PRI"].Rows[0];
			this.txtI1.Text  = drPRIAdm["I1"].ToString();
			this.txtI4L.Text = drPRIAdm["I4L"].ToString();

			// Initials are cut to their first character, which matches the MaxLength of 1 on both
			// boxes.
			if(drPRIAdm["I4F"].ToString().Length > 0)
			{
				this.txtI4F.Text = drPRIAdm["I4F"].ToString().Substring(0, 1);
			}
			else
			{
				this.txtI4F.Text = "";
			}

			if(drPRIAdm["I4M"].ToString().Length > 0)
			{
				this.txtI4M.Text = drPRIAdm["I4M"].ToString().Substring(0, 1);
			}
			else
			{
				this.txtI4M.Text = "";
			}

			try
			{
				// A DBNull or non-date value fails the cast and the catch blanks the picker. Item
				// I9 has to be filled before I2, because the substitute SSN below reads
				// dtpI9.Text.
				this.dtpI9.Text = ((DateTime)drPRIAdm["I9"]).ToString("MM/dd/yyyy");
			}
			catch
			{	
				this.dtpI9.Text = "";
			}

			// A stored SSN is shown as formatted by TextSSN, or raw when TextSSN returns "Error".
			// An empty SSN gets a substitute code: the first three letters of the last name in
			// upper case plus the DOB as MMddyy. For example, Smith born 03/07/1950 gives
			// "SMI030750". A last name shorter than three characters, or a blank DOB, throws and
			// leaves the box empty.
			if(drPRIAdm["I2"].ToString().Length > 0)
			{
				string strSSN = Velreto.Client.Common.Format.TextSSN(drPRIAdm["I2"].ToString());

				if(strSSN != "Error")
				{
					this.txtI2.Text = strSSN;
				}
				else
				{
					this.txtI2.Text = drPRIAdm["I2"].ToString();
				}
			}	
			else
			{
				try
				{
					this.txtI2.Text = txtI4L.Text.Substring(0, 3).ToUpper()
						+ Convert.ToDateTime(this.dtpI9.Text).ToString("MM/dd/yy").Replace("/", "");
				}
				catch
				{	
					this.txtI2.Text = "";
				}
			}

			try
			{
				// A DBNull value fails the cast, and an index outside 0 to 2 makes SelectedIndex
				// throw. Both fall back to index 2, "2. Former SNF Area".
				this.cmbI3.SelectedIndex   = (int)drPRIAdm["I3"];
			}
			catch
			{
				this.cmbI3.SelectedIndex = 2;
			}

			try
			{
				// Uses the culture's short date format, unlike I9 and I11, which are written as
				// MM/dd/yyyy.
				this.dtpI5.Text = ((DateTime)drPRIAdm["I5"]).ToShortDateString();
			}
			catch
			{	
				this.dtpI5.Text  = "";
			}

			this.txtI6.Text   = drPRIAdm["I6"].ToString();
			this.txtI7.Text   = drPRIAdm["I7"].ToString();
			this.txtI8.Text   = drPRIAdm["I8"].ToString();
			
			try
			{
				this.cmbI10.SelectedIndex  = (int)drPRIAdm["I10"];
			}
			catch
			{	
				this.cmbI10.SelectedIndex   = 0;
			}

			try
			{
				this.dtpI11.Text  = ((DateTime)drPRIAdm["I11"]).ToString("MM/dd/yyyy");
			}
			catch
			{	
				this.dtpI11.Text    = "";
			}

			this.txtI12.Text  = drPRIAdm["I12"].ToString();
		
			this.txtI13.Text  = drPRIAdm["I13"].ToString();

			try
			{
				// A stored -10 makes the payor default come from the client's InsuranceID: 1
				// selects index 1 (Medicaid), 2 selects index 2 (Medicare), and any other value
				// selects index 3 (Other). A DBNull value throws on the cast and selects the blank
				// item.
				if((int)drPRIAdm["I14"] == -10)
				{
					/* If this is a first time user's PRI it will try to set up a default setting
					 * of Medicare or Medicaid if the client is set up for that as the client's
					 * primary insurance. */
					if(this.CurrentClient.InsuranceID == 1) // Medicaid
					{
						this.cmbI14.SelectedIndex   = 1;
					}
					else if(this.CurrentClient.InsuranceID == 2) // Medicare
					{
						this.cmbI14.SelectedIndex   = 2;
					}
					else // Anything else is 'Other'.
					{
						this.cmbI14.SelectedIndex   = 3;
					}
				}
				else
				{
					this.cmbI14.SelectedIndex   = (int)drPRIAdm["I14"];	
				}
			}
			catch
			{	
				this.cmbI14.SelectedIndex    = 0;
			}

			try
			{
				this.cmbI15A.SelectedIndex  = (int)drPRIAdm["I15A"];
			}
			catch
			{	
				this.cmbI15A.SelectedIndex   = 0;
			}

			try
			{
				this.cmbI15B.SelectedIndex  = (int)drPRIAdm["I15B"];
			}
			catch
			{	
				this.cmbI15B.SelectedIndex   = 0;
			}
		}

		/// <summary>
		/// Returns one message per failed check, and an empty list means the input passed. Empty
		/// fields are not checked. As a side effect, txtI2 is rewritten with the TextSSN formatting
		/// when that formatting succeeds.
		/// </summary>
		private ArrayList IsValid()
		{
			ArrayList AlFields = new ArrayList();

			if(this.txtI2.Text.Trim().Length > 0) // I2
			{
				string strSSN = Velreto.Client.Common.Format.TextSSN(this.txtI2.Text);

				if(strSSN == "Error")
				{
					/* SSN character limit is checked before commit. If this is an assigned 
					 * fake SSN, the number represents the Client's Last Name first 3 characters
					 * and the client's DOB MMddyy. This number has to be compared a certain way
					 * because the DOBs in some instances are unknown. */
					try
					{
						// When TextSSN rejects the text, it is accepted only if it equals the
						// substitute code built from the current last name and DOB. For example,
						// "SMI030750" passes for Smith born 03/07/1950. Any exception, such as a
						// short name or a bad date, counts as invalid.
						strSSN = this.txtI4L.Text.Substring(0, 3).ToUpper()
							+ Convert.ToDateTime(this.dtpI9.Text).ToString("MM/dd/yy").Replace("/", "");

						if(strSSN != this.txtI2.Text.Trim())
						{
							AlFields.Add("Invalid SSN.");
						}
					}
					catch
					{
						AlFields.Add("Invalid SSN.");
					}
				}
				else
				{
					this.txtI2.Text = strSSN;
				}
			}

			if(this.dtpI5.Text.Trim().Length > 0) // I5
			{
				// The future check runs only for a valid date, so each date field adds at most one
				// message.
				if(!this.dtpI5.CheckValidDate())
				{ 
					AlFields.Add("Invalid PRI completion date.");
				}
				else if(this.dtpI5.IsFuture())
				{
					AlFields.Add("PRI completion date cannot be in the future.");
				}
			}

			if(this.dtpI9.Text.Trim().Length > 0) // I9
			{
				if(!this.dtpI9.CheckValidDate())
				{ 
					AlFields.Add("Invalid DOB.");
				}
				else if(this.dtpI9.IsFuture())
				{
					AlFields.Add("DOB cannot be in the future.");
				}
			}

			if(this.dtpI11.Text.Trim().Length > 0) // I11
			{
				if(!this.dtpI11.CheckValidDate())
				{ 
					AlFields.Add("Invalid date of initial addmission.");
				}
				else if(this.dtpI11.IsFuture())
				{
					AlFields.Add("Date of initial admission cannot be in the future.");
				}
			}

			if(this.txtI12.Text.Trim().Length > 0) // I12
			{
				// The value "0" skips the Medicaid check. Otherwise, any non-empty string returned
				// by CheckMCDNum marks the number invalid.
				if(this.txtI12.Text.Trim() != "0")
				{
					string strMC = Velreto.Client.Common.Format.CheckMCDNum(this.txtI12.Text.Trim());

					if(strMC.Length > 0)
					{
						AlFields.Add("Medicaid number invalid.");
					}
				}
			}

			return AlFields;
		}

		#region Button Events
		private void btnAdmEdit_Click(object sender, System.EventArgs e)
		{
			this.MakeWrite();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ArrayList AlFields = new ArrayList();
			string sb = "";

			AlFields.Clear();

			AlFields = IsValid();

			// All messages are shown together in one dialog, one per line. Nothing is written to
			// the row and the panel stays in edit mode.
			if(AlFields.Count > 0)
			{
				foreach(string sField in AlFields)
				{
					sb = sb + sField + "\n";
				}

				MessageBox.Show(sb, "Error found!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				// BeginEdit and EndEdit group the column writes. Blank text fields become DBNull.
				DataRow drPRIAdm = this.dsPRIAdm.Tables["PRI"].Rows[0];

				drPRIAdm.BeginEdit();

				if(txtI1.Text.Trim().Length > 0) // I1
				{
					drPRIAdm["I1"] = txtI1.Text.Trim();
				}
				else
				{
					drPRIAdm["I1"] = System.DBNull.Value;
				}

				if(txtI2.Text.Trim().Length > 0) // I2
				{
					// Dashes are stripped before storing, so "123-45-6789" is saved as
					// "123456789".
					drPRIAdm["I2"] = txtI2.Text.Trim().Replace("-", "");
				}
				else
				{
					drPRIAdm["I2"] = System.DBNull.Value;
				}

				// The index is saved even when it is 0, the blank item, whereas the other combos
				// below store DBNull for a blank item.
				drPRIAdm["I3"] = cmbI3.SelectedIndex; // I3

				if(txtI4L.Text.Trim().Length > 0) // I4L
				{
					drPRIAdm["I4L"] = txtI4L.Text.Trim();
				}
				else
				{
					drPRIAdm["I4L"] = System.DBNull.Value;
				}

				if(txtI4F.Text.Trim().Length > 0) // I4F
				{
					drPRIAdm["I4F"] = txtI4F.Text.Trim();
				}
				else
				{
					drPRIAdm["I4F"] = System.DBNull.Value;
				}

				if(txtI4M.Text.Trim().Length > 0) // I4M
				{
					drPRIAdm["I4M"] = txtI4M.Text.Trim();
				}
				else
				{
					drPRIAdm["I4M"] = System.DBNull.Value;
				}

				if(this.dtpI5.Text.Trim().Length > 0) // I5
				{
					// The picker text is stored as a string, and the DataRow converts it to the
					// column's type.
					drPRIAdm["I5"] = this.dtpI5.Text.Trim();
				}
				else
				{
					drPRIAdm["I5"] = System.DBNull.Value;
				}

				if(txtI6.Text.Trim().Length > 0) // I6
				{
					drPRIAdm["I6"] = txtI6.Text.Trim();
				}
				else
				{
					drPRIAdm["I6"] = System.DBNull.Value;
				}

				if(txtI7.Text.Trim().Length > 0) // I7
				{
					drPRIAdm["I7"] = txtI7.Text.Trim();
				}
				else
				{
					drPRIAdm["I7"] = System.DBNull.Value;
				}

				if(txtI8.Text.Trim().Length > 0) // I8
				{
					drPRIAdm["I8"] = txtI8.Text.Trim();
				}
				else
				{
					drPRIAdm["I8"] = System.DBNull.Value;
				}

				if(this.dtpI9.Text.Trim().Length > 0) // I9
				{
					drPRIAdm["I9"] = this.dtpI9.Text.Trim();
				}
				else
				{
					drPRIAdm["I9"] = System.DBNull.Value;
				}

				// The blank first item has empty text, so no selection is saved as DBNull rather
				// than index 0.
				if(this.cmbI10.Text.Length > 0) // I10
				{
					drPRIAdm["I10"] = this.cmbI10.SelectedIndex;
				}
				else
				{
					drPRIAdm["I10"] = System.DBNull.Value;
				}

				if(this.dtpI11.Text.Trim().Length > 0) // I11
				{
					drPRIAdm["I11"] = this.dtpI11.Text.Trim();
				}
				else
				{
					drPRIAdm["I11"] = System.DBNull.Value;
				}

				if(txtI12.Text.Trim().Length > 0) // I12
				{
					drPRIAdm["I12"] = txtI12.Text.Trim();
				}
				else
				{
					drPRIAdm["I12"] = txtI12.Text.Trim();
				}

				if(txtI13.Text.Trim().Length > 0) // I13
				{
					drPRIAdm["I13"] = txtI13.Text.Trim();
				}
				else
				{
					drPRIAdm["I13"] = System.DBNull.Value;
				}

				if(this.cmbI14.Text.Length > 0) // I14
				{
					drPRIAdm["I14"] = this.cmbI14.SelectedIndex;
				}
				else
				{
					drPRIAdm["I14"] = System.DBNull.Value;
				}

				if(this.cmbI15A.Text.Length > 0) // I15A
				{
					drPRIAdm["I15A"] = this.cmbI15A.SelectedIndex;
				}
				else
				{
					drPRIAdm["I15A"] = System.DBNull.Value;
				}

				if(this.cmbI15B.Text.Length > 0) // I15B
				{
					drPRIAdm["I15B"] = this.cmbI15B.SelectedIndex;
				}
				else
				{
					drPRIAdm["I15B"] = System.DBNull.Value;
				}

				drPRIAdm.EndEdit();

				// Without changes, no server call is made. MakeReadOnly runs in either case.
				if(this.dsPRIAdm.HasChanges())
				{
					SecurityContext CurrentSecurity
						= (SecurityContext)Cache.GetCacheObject("SecurityContext");

					this.objPRI.SetPRIAdmData(this.dsPRIAdm, CurrentSecurity.GenerateKey());
				}

				this.MakeReadOnly();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Yes refills the controls from dsPRIAdm and relocks the panel. No leaves the panel in
			// edit mode with the user's entries kept.
			if(MessageBox.Show("Are you sure you want to discard your changes?", 
				"Discharge Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				this.SetUpPanel();
				this.MakeReadOnly();
			}
		}
		#endregion
	}
}
