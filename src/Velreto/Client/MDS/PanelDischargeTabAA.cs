/*
 * Shows and edits the discharge tracking items from sections AA, AB, A, R and W of one MDS record,
 * which is loaded from the wsMDS service as a DataSet and saved back the same way. Initialize
 * checks access, fetches the DataSet, adds lookup tables and builds the combo and list sources
 * once. It then clears and fills the controls and locks them. Edit unlocks the controls through
 * SetReadOnly. Save runs IsValid, copies the control values into the single MDS row, sends the
 * whole DataSet back and reloads through Initialize on success, while Cancel simply reloads. Rows
 * of the MDSNA table, found by fixed IDs, decide which items offer an NA value or accept a dash
 * placeholder, and the ds field and the editmode flag are the state these methods share.
 */
#region Using...
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;
using Velreto.Client.CarePlan;
using Velreto.Client.Dashboard;
#endregion

namespace Velreto.Client.MDS
{
	/// <summary>
	/// A tab panel whose controls are all created and placed by InitializeComponent. It implements
	/// iMDSTab through MDSSections and VisitedName, and everything else runs through Initialize and
	/// the four button handlers.
	/// </summary>
	public class PanelDischargeTabAA : Velreto.Client.MDS.MDSTabBase, Velreto.Client.MDS.iMDSTab
	{
		private System.Windows.Forms.GroupBox grpAA;
		private System.Windows.Forms.GroupBox groupBox3;
		private Velreto.Client.Common.DateTimePickerCustom dtpDOB;
		private System.Windows.Forms.GroupBox groupBox4;
		private Velreto.Client.Common.CustomComboBox cmbRaceEthnicity;
		private System.Windows.Forms.GroupBox Groupbox;
		private Velreto.Client.Common.CheckBoxList cblPrimaryReason;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.TextBox txtMedicaidNumber;
		private System.Windows.Forms.GroupBox groupBox2;
		private Velreto.Client.Common.CustomComboBox cmbGender;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox txtSSN;
		private System.Windows.Forms.TextBox txtMedicareNumber;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.TextBox txtStateProviderNo;
		private System.Windows.Forms.TextBox txtFederalProviderNo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtSuffix;
		private System.Windows.Forms.TextBox txtMiddleName;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Label lblFirstName;
		private System.Windows.Forms.Label lblMiddleName;
		private System.Windows.Forms.Label lblLastName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpAB;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox grp4B;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.GroupBox grpA;
		private System.Windows.Forms.GroupBox grpR;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtR3B;
		private System.Windows.Forms.GroupBox groupBox13;
		/// <summary>
		/// Holds the MDS row, the MDSNA rows and the lookup tables for the current load. It is
		/// replaced by each Initialize call, and btnSave_Click writes into its MDS row before
		/// sending the whole set back.
		/// </summary>
		private System.Data.DataSet ds;
		private Velreto.Client.Common.CustomComboBox cmbAB2;
		public Velreto.Client.Common.DateTimePickerCustom dtpR4;
		private Velreto.Client.Common.CustomComboBox cmbR3A;
		private Velreto.Client.Common.DateTimePickerCustom dtpAB1;
		private System.Windows.Forms.TextBox txtA6;
		private System.Windows.Forms.GroupBox grpW;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.GroupBox grpW3;
		private System.Windows.Forms.Label label23;
		private Velreto.Client.Common.CustomComboBox cmbW3b;
		private Velreto.Client.Common.CustomComboBox cmbW3a;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.GroupBox grpW2;
		private Velreto.Client.Common.CustomComboBox cmbW2b;
		private System.Windows.Forms.Label label25;
		private Velreto.Client.Common.CustomComboBox cmbW2a;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.GroupBox grpW1;
		private System.Windows.Forms.TextBox txtW1;
		private System.Windows.Forms.Label label27;
		private Velreto.Client.Common.VelretoButton btnDashboard;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Returned through VisitedName.
		/// </summary>
		private string visitedname = "VisitedAA";

		/// <summary>
		/// The combo boxes and the primary reason list stay empty until Initialize builds them, so
		/// ClearUI and PopulateUI must not run before that.
		/// </summary>
		public PanelDischargeTabAA()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// This tab reports no MDS sections.
		/// </summary>
		public string[] MDSSections {get{return new string[0];}}
		/// <summary>
		/// Returns the fixed key "VisitedAA" held in visitedname.
		/// </summary>
		public string VisitedName {get {return visitedname;}}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The child controls sit in the Controls collection and are disposed through
			// base.Dispose. The components container only covers designer components.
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
            this.grpAA = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dtpDOB = new Velreto.Client.Common.DateTimePickerCustom();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbRaceEthnicity = new Velreto.Client.Common.CustomComboBox();
            this.Groupbox = new System.Windows.Forms.GroupBox();
            this.cblPrimaryReason = new Velreto.Client.Common.CheckBoxList();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtMedicaidNumber = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbGender = new Velreto.Client.Common.CustomComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.txtMedicareNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtStateProviderNo = new System.Windows.Forms.TextBox();
            this.txtFederalProviderNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.txtMiddleName = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblMiddleName = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpAB = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.dtpAB1 = new Velreto.Client.Common.DateTimePickerCustom();
            this.grp4B = new System.Windows.Forms.GroupBox();
            this.cmbAB2 = new Velreto.Client.Common.CustomComboBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtA6 = new System.Windows.Forms.TextBox();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpA = new System.Windows.Forms.GroupBox();
            this.grpR = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.dtpR4 = new Velreto.Client.Common.DateTimePickerCustom();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.txtR3B = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbR3A = new Velreto.Client.Common.CustomComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.grpW = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.grpW3 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbW3b = new Velreto.Client.Common.CustomComboBox();
            this.cmbW3a = new Velreto.Client.Common.CustomComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.grpW2 = new System.Windows.Forms.GroupBox();
            this.cmbW2b = new Velreto.Client.Common.CustomComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbW2a = new Velreto.Client.Common.CustomComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.grpW1 = new System.Windows.Forms.GroupBox();
            this.txtW1 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.btnDashboard = new Velreto.Client.Common.VelretoButton();
            this.grpAA.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.Groupbox.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpAB.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.grp4B.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.grpA.SuspendLayout();
            this.grpR.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.grpW.SuspendLayout();
            this.grpW3.SuspendLayout();
            this.grpW2.SuspendLayout();
            this.grpW1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAA
            // 
            this.grpAA.Controls.Add(this.groupBox3);
            this.grpAA.Controls.Add(this.groupBox4);
            this.grpAA.Controls.Add(this.Groupbox);
            this.grpAA.Controls.Add(this.groupBox7);
            this.grpAA.Controls.Add(this.groupBox2);
            this.grpAA.Controls.Add(this.groupBox5);
            this.grpAA.Controls.Add(this.groupBox6);
            this.grpAA.Controls.Add(this.groupBox1);
            this.grpAA.Location = new System.Drawing.Point(8, 40);
            this.grpAA.Name = "grpAA";
            this.grpAA.Size = new System.Drawing.Size(744, 304);
            this.grpAA.TabIndex = 1;
            this.grpAA.TabStop = false;
            this.grpAA.Text = "Section AA";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dtpDOB);
            this.groupBox3.Location = new System.Drawing.Point(608, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(120, 56);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "3. Birthdate";
            // 
            // dtpDOB
            // 
            this.dtpDOB.AccessibleName = "AA3";
            this.dtpDOB.Location = new System.Drawing.Point(8, 24);
            this.dtpDOB.LowCalendar = 0;
            this.dtpDOB.MonthOnly = false;
            this.dtpDOB.Name = "dtpDOB";
            this.dtpDOB.Size = new System.Drawing.Size(104, 24);
            this.dtpDOB.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbRaceEthnicity);
            this.groupBox4.Location = new System.Drawing.Point(8, 72);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(272, 56);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "4. Race/Ethnicity";
            // 
            // cmbRaceEthnicity
            // 
            this.cmbRaceEthnicity.AccessibleName = "AA4";
            this.cmbRaceEthnicity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRaceEthnicity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRaceEthnicity.Location = new System.Drawing.Point(8, 21);
            this.cmbRaceEthnicity.Name = "cmbRaceEthnicity";
            this.cmbRaceEthnicity.Size = new System.Drawing.Size(256, 21);
            this.cmbRaceEthnicity.TabIndex = 0;
            // 
            // Groupbox
            // 
            this.Groupbox.Controls.Add(this.cblPrimaryReason);
            this.Groupbox.Location = new System.Drawing.Point(8, 192);
            this.Groupbox.Name = "Groupbox";
            this.Groupbox.Size = new System.Drawing.Size(720, 104);
            this.Groupbox.TabIndex = 7;
            this.Groupbox.TabStop = false;
            this.Groupbox.Text = "8 a. Primary Reason for Assessment";
            // 
            // cblPrimaryReason
            // 
            this.cblPrimaryReason.AccessibleName = "AA8A";
            this.cblPrimaryReason.AutoScroll = true;
            this.cblPrimaryReason.BackColor = System.Drawing.SystemColors.Window;
            this.cblPrimaryReason.EnableInside = true;
            this.cblPrimaryReason.HasChanged = false;
            this.cblPrimaryReason.LabelSize = 3;
            this.cblPrimaryReason.ListType = Velreto.Client.Common.CheckBoxListType.RADIOBUTTON;
            this.cblPrimaryReason.Location = new System.Drawing.Point(8, 16);
            this.cblPrimaryReason.Name = "cblPrimaryReason";
            this.cblPrimaryReason.Size = new System.Drawing.Size(704, 80);
            this.cblPrimaryReason.TabIndex = 0;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtMedicaidNumber);
            this.groupBox7.Location = new System.Drawing.Point(408, 128);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(320, 56);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "7. Medicaid Number";
            // 
            // txtMedicaidNumber
            // 
            this.txtMedicaidNumber.AccessibleName = "AA7";
            this.txtMedicaidNumber.Location = new System.Drawing.Point(24, 22);
            this.txtMedicaidNumber.MaxLength = 14;
            this.txtMedicaidNumber.Name = "txtMedicaidNumber";
            this.txtMedicaidNumber.Size = new System.Drawing.Size(112, 20);
            this.txtMedicaidNumber.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbGender);
            this.groupBox2.Location = new System.Drawing.Point(520, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(88, 56);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2. Gender";
            // 
            // cmbGender
            // 
            this.cmbGender.AccessibleName = "AA2";
            this.cmbGender.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGender.Location = new System.Drawing.Point(8, 24);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.Size = new System.Drawing.Size(72, 21);
            this.cmbGender.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtSSN);
            this.groupBox5.Controls.Add(this.txtMedicareNumber);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Location = new System.Drawing.Point(280, 72);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(448, 56);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "5. Social Security and Medicare Numbers";
            // 
            // txtSSN
            // 
            this.txtSSN.AccessibleName = "AA5A";
            this.txtSSN.Location = new System.Drawing.Point(72, 21);
            this.txtSSN.MaxLength = 11;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(144, 20);
            this.txtSSN.TabIndex = 1;
            // 
            // txtMedicareNumber
            // 
            this.txtMedicareNumber.AccessibleName = "AA5B";
            this.txtMedicareNumber.Location = new System.Drawing.Point(320, 21);
            this.txtMedicareNumber.MaxLength = 12;
            this.txtMedicareNumber.Name = "txtMedicareNumber";
            this.txtMedicareNumber.Size = new System.Drawing.Size(112, 20);
            this.txtMedicareNumber.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(248, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "b. Medicare";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "a. SSN";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtStateProviderNo);
            this.groupBox6.Controls.Add(this.txtFederalProviderNo);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Location = new System.Drawing.Point(8, 128);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(408, 56);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "6. Facility Provider Number";
            // 
            // txtStateProviderNo
            // 
            this.txtStateProviderNo.AccessibleName = "AA6A";
            this.txtStateProviderNo.Location = new System.Drawing.Point(72, 22);
            this.txtStateProviderNo.MaxLength = 15;
            this.txtStateProviderNo.Name = "txtStateProviderNo";
            this.txtStateProviderNo.Size = new System.Drawing.Size(96, 20);
            this.txtStateProviderNo.TabIndex = 1;
            // 
            // txtFederalProviderNo
            // 
            this.txtFederalProviderNo.AccessibleName = "AA6B";
            this.txtFederalProviderNo.Location = new System.Drawing.Point(256, 22);
            this.txtFederalProviderNo.MaxLength = 12;
            this.txtFederalProviderNo.Name = "txtFederalProviderNo";
            this.txtFederalProviderNo.Size = new System.Drawing.Size(112, 20);
            this.txtFederalProviderNo.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(192, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "b. Federal";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "a. State";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSuffix);
            this.groupBox1.Controls.Add(this.txtMiddleName);
            this.groupBox1.Controls.Add(this.txtLastName);
            this.groupBox1.Controls.Add(this.txtFirstName);
            this.groupBox1.Controls.Add(this.lblFirstName);
            this.groupBox1.Controls.Add(this.lblMiddleName);
            this.groupBox1.Controls.Add(this.lblLastName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Name";
            // 
            // txtSuffix
            // 
            this.txtSuffix.AccessibleName = "AA1D";
            this.txtSuffix.Location = new System.Drawing.Point(452, 24);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(56, 20);
            this.txtSuffix.TabIndex = 7;
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.AccessibleName = "AA1B";
            this.txtMiddleName.Location = new System.Drawing.Point(227, 24);
            this.txtMiddleName.MaxLength = 1;
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new System.Drawing.Size(32, 20);
            this.txtMiddleName.TabIndex = 3;
            // 
            // txtLastName
            // 
            this.txtLastName.AccessibleName = "AA1C";
            this.txtLastName.Location = new System.Drawing.Point(312, 24);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(88, 20);
            this.txtLastName.TabIndex = 5;
            // 
            // txtFirstName
            // 
            this.txtFirstName.AccessibleName = "AA1A";
            this.txtFirstName.Location = new System.Drawing.Point(56, 24);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(96, 20);
            this.txtFirstName.TabIndex = 1;
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new System.Drawing.Point(8, 24);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(48, 20);
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "a. First";
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.Location = new System.Drawing.Point(160, 24);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new System.Drawing.Size(72, 20);
            this.lblMiddleName.TabIndex = 2;
            this.lblMiddleName.Text = "b. Mid Initial";
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(264, 24);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(48, 20);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "c. Last";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(404, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "d. Suffix";
            // 
            // grpAB
            // 
            this.grpAB.Controls.Add(this.groupBox8);
            this.grpAB.Controls.Add(this.grp4B);
            this.grpAB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAB.Location = new System.Drawing.Point(8, 344);
            this.grpAB.Name = "grpAB";
            this.grpAB.Size = new System.Drawing.Size(744, 88);
            this.grpAB.TabIndex = 2;
            this.grpAB.TabStop = false;
            this.grpAB.Text = "Section AB";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.dtpAB1);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(8, 16);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(360, 64);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "1. Date of Entry";
            // 
            // dtpAB1
            // 
            this.dtpAB1.AccessibleName = "AB1";
            this.dtpAB1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpAB1.Location = new System.Drawing.Point(16, 24);
            this.dtpAB1.LowCalendar = 0;
            this.dtpAB1.MonthOnly = false;
            this.dtpAB1.Name = "dtpAB1";
            this.dtpAB1.Size = new System.Drawing.Size(120, 24);
            this.dtpAB1.TabIndex = 0;
            // 
            // grp4B
            // 
            this.grp4B.Controls.Add(this.cmbAB2);
            this.grp4B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp4B.Location = new System.Drawing.Point(376, 16);
            this.grp4B.Name = "grp4B";
            this.grp4B.Size = new System.Drawing.Size(360, 64);
            this.grp4B.TabIndex = 1;
            this.grp4B.TabStop = false;
            this.grp4B.Text = "2. Admitted From (At Entry)";
            // 
            // cmbAB2
            // 
            this.cmbAB2.AccessibleName = "AB2";
            this.cmbAB2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAB2.Location = new System.Drawing.Point(8, 24);
            this.cmbAB2.Name = "cmbAB2";
            this.cmbAB2.Size = new System.Drawing.Size(336, 21);
            this.cmbAB2.TabIndex = 0;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txtA6);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(8, 16);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(360, 48);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "6. Medical Record";
            // 
            // txtA6
            // 
            this.txtA6.AccessibleName = "A6";
            this.txtA6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtA6.Location = new System.Drawing.Point(16, 16);
            this.txtA6.MaxLength = 12;
            this.txtA6.Name = "txtA6";
            this.txtA6.Size = new System.Drawing.Size(144, 20);
            this.txtA6.TabIndex = 0;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(672, 910);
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
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(586, 910);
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
            // grpA
            // 
            this.grpA.Controls.Add(this.groupBox9);
            this.grpA.Location = new System.Drawing.Point(8, 432);
            this.grpA.Name = "grpA";
            this.grpA.Size = new System.Drawing.Size(744, 72);
            this.grpA.TabIndex = 3;
            this.grpA.TabStop = false;
            this.grpA.Text = "Section A";
            // 
            // grpR
            // 
            this.grpR.Controls.Add(this.groupBox13);
            this.grpR.Controls.Add(this.groupBox12);
            this.grpR.Location = new System.Drawing.Point(8, 504);
            this.grpR.Name = "grpR";
            this.grpR.Size = new System.Drawing.Size(744, 128);
            this.grpR.TabIndex = 4;
            this.grpR.TabStop = false;
            this.grpR.Text = "Section R";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.dtpR4);
            this.groupBox13.Location = new System.Drawing.Point(376, 16);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(360, 56);
            this.groupBox13.TabIndex = 1;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "4. Discharge Date";
            // 
            // dtpR4
            // 
            this.dtpR4.AccessibleName = "R4";
            this.dtpR4.Location = new System.Drawing.Point(8, 24);
            this.dtpR4.LowCalendar = 0;
            this.dtpR4.MonthOnly = false;
            this.dtpR4.Name = "dtpR4";
            this.dtpR4.Size = new System.Drawing.Size(136, 24);
            this.dtpR4.TabIndex = 0;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.txtR3B);
            this.groupBox12.Controls.Add(this.label7);
            this.groupBox12.Controls.Add(this.cmbR3A);
            this.groupBox12.Controls.Add(this.label6);
            this.groupBox12.Location = new System.Drawing.Point(8, 16);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(360, 104);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "3. Discharge Status";
            // 
            // txtR3B
            // 
            this.txtR3B.AccessibleName = "R3B";
            this.txtR3B.Location = new System.Drawing.Point(272, 72);
            this.txtR3B.MaxLength = 1;
            this.txtR3B.Name = "txtR3B";
            this.txtR3B.Size = new System.Drawing.Size(72, 20);
            this.txtR3B.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 16);
            this.label7.TabIndex = 2;
            this.label7.Text = "b. Optional State Code";
            // 
            // cmbR3A
            // 
            this.cmbR3A.AccessibleName = "R3A";
            this.cmbR3A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbR3A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbR3A.Location = new System.Drawing.Point(8, 32);
            this.cmbR3A.Name = "cmbR3A";
            this.cmbR3A.Size = new System.Drawing.Size(336, 21);
            this.cmbR3A.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(256, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "a. Code for resident disposition upon discharge";
            // 
            // grpW
            // 
            this.grpW.Controls.Add(this.label22);
            this.grpW.Controls.Add(this.grpW3);
            this.grpW.Controls.Add(this.grpW2);
            this.grpW.Controls.Add(this.grpW1);
            this.grpW.Location = new System.Drawing.Point(8, 640);
            this.grpW.Name = "grpW";
            this.grpW.Size = new System.Drawing.Size(744, 264);
            this.grpW.TabIndex = 8;
            this.grpW.TabStop = false;
            this.grpW.Text = "Section W";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 88);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(360, 32);
            this.label22.TabIndex = 3;
            this.label22.Text = "If the ARD of this assessment or the discharge date of this discharge tracking fo" +
                "rm is between July 1 and September 30, skip to W3.";
            // 
            // grpW3
            // 
            this.grpW3.Controls.Add(this.label23);
            this.grpW3.Controls.Add(this.cmbW3b);
            this.grpW3.Controls.Add(this.cmbW3a);
            this.grpW3.Controls.Add(this.label24);
            this.grpW3.Location = new System.Drawing.Point(376, 24);
            this.grpW3.Name = "grpW3";
            this.grpW3.Size = new System.Drawing.Size(360, 232);
            this.grpW3.TabIndex = 2;
            this.grpW3.TabStop = false;
            this.grpW3.Text = "3. Pneumococcal Vaccine";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 72);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(336, 16);
            this.label23.TabIndex = 3;
            this.label23.Text = "b. If PPV not received, state reason:";
            // 
            // cmbW3b
            // 
            this.cmbW3b.AccessibleName = "W3b";
            this.cmbW3b.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW3b.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW3b.Location = new System.Drawing.Point(8, 88);
            this.cmbW3b.Name = "cmbW3b";
            this.cmbW3b.Size = new System.Drawing.Size(344, 21);
            this.cmbW3b.TabIndex = 2;
            // 
            // cmbW3a
            // 
            this.cmbW3a.AccessibleName = "W3a";
            this.cmbW3a.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW3a.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW3a.Location = new System.Drawing.Point(8, 40);
            this.cmbW3a.Name = "cmbW3a";
            this.cmbW3a.Size = new System.Drawing.Size(344, 21);
            this.cmbW3a.TabIndex = 1;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(328, 16);
            this.label24.TabIndex = 0;
            this.label24.Text = "a. Is the resident\'s PPV status up to date?";
            // 
            // grpW2
            // 
            this.grpW2.Controls.Add(this.cmbW2b);
            this.grpW2.Controls.Add(this.label25);
            this.grpW2.Controls.Add(this.cmbW2a);
            this.grpW2.Controls.Add(this.label26);
            this.grpW2.Location = new System.Drawing.Point(8, 120);
            this.grpW2.Name = "grpW2";
            this.grpW2.Size = new System.Drawing.Size(360, 136);
            this.grpW2.TabIndex = 1;
            this.grpW2.TabStop = false;
            this.grpW2.Text = "2. Influenza Vaccine";
            // 
            // cmbW2b
            // 
            this.cmbW2b.AccessibleName = "W2b";
            this.cmbW2b.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW2b.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW2b.Location = new System.Drawing.Point(8, 104);
            this.cmbW2b.Name = "cmbW2b";
            this.cmbW2b.Size = new System.Drawing.Size(344, 21);
            this.cmbW2b.TabIndex = 3;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 88);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(312, 16);
            this.label25.TabIndex = 2;
            this.label25.Text = "b. If Influenza vaccine not received, state reason:";
            // 
            // cmbW2a
            // 
            this.cmbW2a.AccessibleName = "W2a";
            this.cmbW2a.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW2a.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW2a.Location = new System.Drawing.Point(8, 56);
            this.cmbW2a.Name = "cmbW2a";
            this.cmbW2a.Size = new System.Drawing.Size(344, 21);
            this.cmbW2a.TabIndex = 1;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 24);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(344, 32);
            this.label26.TabIndex = 0;
            this.label26.Text = "a. Did the resident receive the Influenza vaccine in this facility for this year\'" +
                "s Influenza season (October 1 through March 31)?";
            // 
            // grpW1
            // 
            this.grpW1.Controls.Add(this.txtW1);
            this.grpW1.Controls.Add(this.label27);
            this.grpW1.Location = new System.Drawing.Point(8, 24);
            this.grpW1.Name = "grpW1";
            this.grpW1.Size = new System.Drawing.Size(360, 56);
            this.grpW1.TabIndex = 0;
            this.grpW1.TabStop = false;
            this.grpW1.Text = "1. National Provider Number";
            // 
            // txtW1
            // 
            this.txtW1.AccessibleName = "W1";
            this.txtW1.Location = new System.Drawing.Point(248, 24);
            this.txtW1.MaxLength = 10;
            this.txtW1.Name = "txtW1";
            this.txtW1.ReadOnly = true;
            this.txtW1.Size = new System.Drawing.Size(100, 20);
            this.txtW1.TabIndex = 1;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 24);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(216, 24);
            this.label27.TabIndex = 0;
            this.label27.Text = "Enter for all assessments and tracking forms, if available.";
            // 
            // btnDashboard
            // 
            this.btnDashboard.AccessibleName = "Dashboard";
            this.btnDashboard.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDashboard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDashboard.Icon = "graph_24";
            this.btnDashboard.Location = new System.Drawing.Point(718, 8);
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.ReadOnlyDisabled = false;
            this.btnDashboard.Size = new System.Drawing.Size(34, 33);
            this.btnDashboard.TabIndex = 32;
            this.btnDashboard.UseVisualStyleBackColor = false;
            this.btnDashboard.Visible = false;
            this.btnDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // PanelDischargeTabAA
            // 
            this.Controls.Add(this.btnDashboard);
            this.Controls.Add(this.grpW);
            this.Controls.Add(this.grpR);
            this.Controls.Add(this.grpA);
            this.Controls.Add(this.grpAA);
            this.Controls.Add(this.grpAB);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.Name = "PanelDischargeTabAA";
            this.Size = new System.Drawing.Size(760, 949);
            this.grpAA.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.Groupbox.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpAB.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.grp4B.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.grpA.ResumeLayout(false);
            this.grpR.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.grpW.ResumeLayout(false);
            this.grpW3.ResumeLayout(false);
            this.grpW2.ResumeLayout(false);
            this.grpW1.ResumeLayout(false);
            this.grpW1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
		/// <summary>
		/// Loads MDS record pMDSID into the panel and returns true. It returns false, with the
		/// panel hidden, when the access check fails. The steps are ordered: build the sources,
		/// clear, populate, lock, then apply the edit locks and panel security.
		/// </summary>
		public override bool Initialize(Int32 pMDSID)
		{
			base.Initialize(pMDSID);
			// An access level above 2 hides the panel and stops loading. Nothing is fetched from
			// the service in that case.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Discharge AA","",((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE) 
			{
				this.Visible = false;
				return false;
			}
			
			this.Visible = true;
			
			// ONLY FOR DASHBOARD -->
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1) { //dashboard is enable
				// The button becomes visible, but it is enabled only when HasDashboards reports a
				// dashboard for the sections collected below.
				this.btnDashboard.Visible = true;
				System.Collections.Generic.List<int> sections = new System.Collections.Generic.List<int>();
				// These section numbers are what MDSDashboardHelper receives. The same mapping is
				// repeated in btnDashboard_Click, so both lists must stay in step.
				if (this.grpAA.Visible) sections.Add(0);
				if (this.grpAB.Visible) sections.Add(1);
				if (this.grpA.Visible) sections.Add(3);
				if (this.grpR.Visible) sections.Add(20);
				if (this.grpW.Visible) sections.Add(25);			
				this.btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(sections);
			} 
			// ONLY FOR DASHBOARD <--
			
			ds = wsMDS.GetMDSDischargeSectionAA(MDSID, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
			// Rows.Find on MDSNA needs this primary key. Without it every Find call below throws.
			ds.Tables[ "MDSNA" ].PrimaryKey = new DataColumn[] { ds.Tables[ "MDSNA" ].Columns[ "xMDSNAID" ] };
			
			// A DataTable can belong to only one DataSet, so the cached table is copied before it
			// is added. The copy also keeps the NA row added below out of the cached support set.
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMedicareRace"].Copy());
			// Each MDSNA row, looked up by its ID, controls whether an item offers an "NA" choice.
			// The "NA" value is always -2, and the item gets it only when the row exists and
			// Enable is 1.
			DataRow dr = ds.Tables[ "MDSNA" ].Rows.Find( 85 );
			if( dr != null )
			{
				if( (int)dr[ "Enable" ] == 1 )
					ds.Tables["xMedicareRace"].Rows.Add( new object[3] {-2,"NA", ""} );
			}

			// These tables are copied for the same reason as xMedicareRace, so the cached
			// ClientSupport and MDSPRISupport sets are never modified.
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xGender"].Copy());
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSPrimaryReason"].Copy());
			// The lists and combo sources are built only once. Initialize runs again after Cancel
			// and after a successful Save, and this guard keeps the items from being added twice.
			if (cblPrimaryReason.Count == 0)
			{
				// Each item stores its reason ID as a string value, which is what PopulateUI later
				// matches through SetChecked.
				foreach(DataRow drr in ds.Tables["xMDSPrimaryReason"].Rows)
				{
					// Only primary reason IDs 6, 7 and 8 are offered on this form.
					if ((int)drr["xMDSPrimaryReasonID"] == 6 || (int)drr["xMDSPrimaryReasonID"] == 7 || (int)drr["xMDSPrimaryReasonID"] == 8)
					{
						cblPrimaryReason.AddItem(drr["Description"].ToString(),false,false,drr["xMDSPrimaryReasonID"].ToString(),"");					
					}
				}

				// ValueMember and DisplayMember are set before DataSource, so the binding uses
				// these columns as soon as the table is attached.
				cmbGender.ValueMember = "xGenderID";
				cmbGender.DisplayMember = "Description";
				cmbGender.DataSource = ds.Tables["xGender"];

				cmbRaceEthnicity.ValueMember = "xMedicareRaceID";
				cmbRaceEthnicity.DisplayMember = "Description";
				cmbRaceEthnicity.DataSource = ds.Tables["xMedicareRace"];


				// The AB2 choices are built here in code rather than read from a support table.
				// The values 1 to 8 are what gets stored in the AB2 column.
				DataTable dta = new DataTable("xAB2");
				dta.Columns.Add("xAB2ID", typeof(int));
				dta.Columns.Add("Description", typeof(string));
				// Every built list starts with a -1 blank row at index 0. ClearUI and PopulateUI
				// use index 0 to mean "no answer".
				dta.Rows.Add(new object[] {-1, ""});
				dta.Rows.Add(new object[] {1,"Private home/apt. with no home health services"});
				dta.Rows.Add(new object[] {2,"Private hom/apt. with home health services"});
				dta.Rows.Add(new object[] {3,"Board and care/assisted living/group home"});
				dta.Rows.Add(new object[] {4,"Nursing home"});
				dta.Rows.Add(new object[] {5,"Acute care hospital"});
				dta.Rows.Add(new object[] {6,"Psychiatric hospital, MR/DD facility"});
				dta.Rows.Add(new object[] {7,"Rehabilitation hospital"});
				dta.Rows.Add(new object[] {8,"Other"});

				// The optional NA row is added after the numbered rows, so when present it is
				// always the last item in the list.
				DataRow drrr = ds.Tables["MDSNA"].Rows.Find( 86 );
				if( drrr != null )
				{
					if( (int)drrr[ "Enable" ] == 1 )
						dta.Rows.Add( new object[2] {-2,"NA"} );
				}

				cmbAB2.ValueMember = "xAB2ID";
				cmbAB2.DisplayMember = "Description";
				cmbAB2.DataSource = dta;

				// The R3A list uses its own table and differs from AB2: 4 is another nursing
				// facility, 8 is Deceased and 9 is Other.
				dta = new DataTable("xR3A");
				dta.Columns.Add("xR3AID", typeof(int));
				dta.Columns.Add("Description", typeof(string));
				dta.Rows.Add(new object[] {-1, ""});
				dta.Rows.Add(new object[] {1,"Private home/apt. with no home health services"});
				dta.Rows.Add(new object[] {2,"Private hom/apt. with home health services"});
				dta.Rows.Add(new object[] {3,"Board and care/assisted living"});
				dta.Rows.Add(new object[] {4,"Another nursing facility"});
				dta.Rows.Add(new object[] {5,"Acute care hospital"});
				dta.Rows.Add(new object[] {6,"Psychiatric hospital, MR/DD facility"});
				dta.Rows.Add(new object[] {7,"Rehabilitation hospital"});
				dta.Rows.Add(new object[] {8,"Deceased"});
				dta.Rows.Add(new object[] {9,"Other"});

				drrr = ds.Tables["MDSNA"].Rows.Find( 91 );
				if( drrr != null )
				{
					if( (int)drrr[ "Enable" ] == 1 )
						dta.Rows.Add( new object[2] {-2,"NA"} );
				}

				cmbR3A.ValueMember = "xR3AID";
				cmbR3A.DisplayMember = "Description";
				cmbR3A.DataSource = dta;

				// W2a stores 0 for No and 1 for Yes. btnSave_Click tests for 1 to decide whether
				// W2b is saved.
				dta = new DataTable("xW2a");
				dta.Columns.Add("xW2aID", typeof(int));
				dta.Columns.Add("Description", typeof(string));
				dta.Rows.Add(new object[] {-1, ""});
				dta.Rows.Add(new object[] {0,"0. No (If No, go to item W2b)"});
				dta.Rows.Add(new object[] {1,"1. Yes (If Yes, go to item W3)"});

				drrr = ds.Tables["MDSNA"].Rows.Find( 106 );
				if( drrr != null )
				{
					if( (int)drrr[ "Enable" ] == 1 )
						dta.Rows.Add( new object[2] {-2,"NA"} );
				}

				cmbW2a.ValueMember = "xW2aID";
				cmbW2a.DisplayMember = "Description";
				cmbW2a.DataSource = dta;

				
				// The W2b reasons run from 1 to 6 and are saved only when W2a is not 1.
				dta = new DataTable("xW2b");
				dta.Columns.Add("xW2bID", typeof(int));
				dta.Columns.Add("Description", typeof(string));
				dta.Rows.Add(new object[] {-1, ""});
				dta.Rows.Add(new object[] {1,"1. Not in facility during this year's flu season"});
				dta.Rows.Add(new object[] {2,"2. Received outside of this facility"});
				dta.Rows.Add(new object[] {3,"3. Not eligible"});
				dta.Rows.Add(new object[] {4,"4. Offered and declined"});
				dta.Rows.Add(new object[] {5,"5. Not offered"});
				dta.Rows.Add(new object[] {6,"6. Inability to obtain vaccine"});

				drrr = ds.Tables["MDSNA"].Rows.Find( 107 );
				if( drrr != null )
				{
					if( (int)drrr[ "Enable" ] == 1 )
						dta.Rows.Add( new object[2] {-2,"NA"} );
				}

				cmbW2b.ValueMember = "xW2bID";
				cmbW2b.DisplayMember = "Description";
				cmbW2b.DataSource = dta;


				// W3a uses the same 0 and 1 coding as W2a, and btnSave_Click checks it the same
				// way.
				dta = new DataTable("xW3a");
				dta.Columns.Add("xW3aID", typeof(int));
				dta.Columns.Add("Description", typeof(string));
				dta.Rows.Add(new object[] {-1, ""});
				dta.Rows.Add(new object[] {0,"0. No (If No, go to item W3b)"});
				dta.Rows.Add(new object[] {1,"1. Yes (If Yes, skip item W3b)"});

				drrr = ds.Tables["MDSNA"].Rows.Find( 108 );
				if( drrr != null )
				{
					if( (int)drrr[ "Enable" ] == 1 )
						dta.Rows.Add( new object[2] {-2,"NA"} );
				}

				cmbW3a.ValueMember = "xW3aID";
				cmbW3a.DisplayMember = "Description";
				cmbW3a.DataSource = dta;

				
				// The W3b reasons run from 1 to 3. Its NA row is the one that IsValid requires
				// whenever W3a is NA.
				dta = new DataTable("xW3b");
				dta.Columns.Add("xW3bID", typeof(int));
				dta.Columns.Add("Description", typeof(string));
				dta.Rows.Add(new object[] {-1, ""});
				dta.Rows.Add(new object[] {1,"1. Not eligible"});
				dta.Rows.Add(new object[] {2,"2. Offered and declined"});
				dta.Rows.Add(new object[] {3,"3. Not Offered"});

				drrr = ds.Tables["MDSNA"].Rows.Find( 109 );
				if( drrr != null )
				{
					if( (int)drrr[ "Enable" ] == 1 )
						dta.Rows.Add( new object[2] {-2,"NA"} );
				}

				cmbW3b.ValueMember = "xW3bID";
				cmbW3b.DisplayMember = "Description";
				cmbW3b.DataSource = dta;
			}

			// Clearing first ensures that fields missing from the record do not keep values from a
			// previous load.
			ClearUI();
			PopulateUI();

			// The panel always opens read-only. The Edit button switches it to edit mode.
			SetReadOnly(this.Controls, true);

			((TabPage)Parent).AutoScrollPosition = new Point(0,0);
			// Editing stays locked after a submission date exists. It is also locked when AT2 is
			// 2, or when SubmissionStatus is 3 and the facility has MDSEnableLocking = 1. Any one
			// condition is enough.
			if (ds.Tables["MDS"].Rows[0]["SubmissionDate"] != DBNull.Value)
			{
				btnEdit.Enabled = false;
			}
			if (ds.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
			{
				btnEdit.Enabled = false;
			}
            // Both MDS columns are checked for DBNull before the cast. MDSEnableLocking is cast
            // directly, so FacilityAttribute needs a first row with a value there.
            if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3
                && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
			{
				btnEdit.Enabled = false;
			}
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Discharge AA");

			return true;
		}
		/// <summary>
		/// Walks the whole control tree. bFlag true locks the fields for reading and false opens
		/// them for editing. Text boxes toggle ReadOnly and their tab stop, combos toggle Enabled,
		/// and date pickers use their own SetReadOnly.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, Boolean bFlag)
		{
			foreach (Control c in coll)
			{
				if (c is TextBox)
				{
					// txtW1 is excluded so it stays read-only even in edit mode, as set in the
					// designer.
					if (((TextBox)c).Name != "txtW1")
					{
						((TextBox)c).ReadOnly = bFlag;
						((TextBox)c).TabStop = !bFlag;
					}
				}
				// Combo boxes are disabled rather than made read-only, so in read mode they cannot
				// be focused at all.
				if (c is CustomComboBox)
				{
					((CustomComboBox)c).Enabled = !bFlag;
				}
				if (c is DateTimePickerCustom)
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				}
				// This branch covers any control derived from Button, which includes the Velreto
				// buttons whose names are checked here.
				if (c is System.Windows.Forms.Button)
				{
					// The dashboard button keeps its own enabled state from Initialize and is
					// never toggled by edit mode.
					if (((System.Windows.Forms.Button)c).Name == "btnDashboard") continue; // ONLY FOR DASHBOARD -->
					// Save and Cancel are enabled only while editing. Every other button,
					// including Edit, gets the opposite state.
					if (((System.Windows.Forms.Button)c).Name == "btnSave" || ((System.Windows.Forms.Button)c).Name == "btnCancel")
					{
						c.Enabled = !bFlag;
					}
					else
					{
						((System.Windows.Forms.Button)c).Enabled = bFlag;
					}
				}
				// Recursing into every control reaches the fields nested inside the section and
				// item group boxes.
				SetReadOnly(c.Controls, bFlag);
			}
			// editmode is what btnCancel_Click checks before asking to discard changes.
			editmode = !bFlag;
			// Set after the recursion, so the primary reason list stays non-editable inside in
			// both modes.
			cblPrimaryReason.EnableInside = false;
		}
		/// <summary>
		/// Copies row 0 of the MDS table into the controls. Plain text fields use ToString, which
		/// turns DBNull into an empty string.
		/// </summary>
		private void PopulateUI()
		{
			DataRow dr = ds.Tables[ "MDS" ].Rows[0];

            txtLastName.Text = dr["AA1C"].ToString();
            txtFirstName.Text = dr["AA1A"].ToString();
            txtMiddleName.Text = dr["AA1B"].ToString();
            txtSuffix.Text = dr["AA1D"].ToString();
            txtMedicareNumber.Text = dr["AA5B"].ToString();
            txtMedicaidNumber.Text = dr["AA7"].ToString();
            txtStateProviderNo.Text = dr["AA6A"].ToString();
            txtFederalProviderNo.Text = dr["AA6B"].ToString();
			// An all-dash SSN is shown as stored. Any other value is passed through
			// Format.TextSSN.
			if (dr["AA5A"].ToString() == "-----------")
			{
				txtSSN.Text = dr["AA5A"].ToString();
			}
			else
			{
				txtSSN.Text = Velreto.Client.Common.Format.TextSSN(dr["AA5A"].ToString());
			}

			// A DBNull or non-date AA3 leaves the birthdate field blank.
			try{
				// 01/01/1800 is the stored form of a dashed birthdate and is shown as dashes.
				// btnSave_Click turns the dashes back into this date.
				if ((DateTime)dr["AA3"] == DateTime.Parse("01/01/1800"))
				{
					dtpDOB.Text = "----------";
				}
				else
				{
					dtpDOB.Text = ((DateTime)dr["AA3"]).ToString("MM/dd/yyyy");
				}
			}
			catch{}
			// These try blocks leave the combo at its cleared index 0 when the stored value is
			// DBNull or cannot be selected.
			try{cmbGender.SelectedValue = (int)dr["AA2"];}catch{}
			try{cmbRaceEthnicity.SelectedValue = (int)dr["AA4"];}catch{}

			// A DBNull reason ID becomes an empty string here, which does not match any of the
			// item values 6, 7 or 8.
			cblPrimaryReason.SetChecked(dr["xMDSPrimaryReasonID"].ToString(),true);

			try{dtpAB1.Text = ((DateTime)dr["AB1"]).ToString("MM/dd/yyyy");}catch{}
			// AB2 and R3A pass the raw column value rather than an int cast. The combo matches it
			// against the int xAB2ID and xR3AID columns.
			try{cmbAB2.SelectedValue = dr["AB2"];}catch{}
			
			txtA6.Text = dr["A6"].ToString();
			
			try{cmbR3A.SelectedValue = dr["R3A"];}catch{}
			txtR3B.Text = dr["R3B"].ToString();
			try{dtpR4.Text = ((DateTime)dr["R4"]).ToString("MM/dd/yyyy");}catch{}

			txtW1.Text = dr["W1"].ToString();

			// A DBNull vaccine answer selects the blank -1 row.
			if (dr["W2a"] != DBNull.Value)
			{
				// The DataRow indexer falls back to a case-insensitive column match, so "W2A" and
				// "W2a" reach the same column. This matches the upper-case names btnSave_Click
				// writes.
				cmbW2a.SelectedValue = dr["W2A"];
			}
			else
			{
				cmbW2a.SelectedIndex = 0;
			}

			if (dr["W2b"] != DBNull.Value)
			{
				cmbW2b.SelectedValue = dr["W2b"];
			}
			else
			{
				cmbW2b.SelectedIndex = 0;
			}

			if (dr["W3a"] != DBNull.Value)
			{
				cmbW3a.SelectedValue = dr["W3a"];
			}
			else
			{
				cmbW3a.SelectedIndex = 0;
			}
			if (dr["W3b"] != DBNull.Value)
			{
				cmbW3b.SelectedValue = dr["W3b"];
			}
			else
			{
				cmbW3b.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Resets every field to empty, or to index 0, the blank -1 row of each built list. It must
		/// run after Initialize has bound the combo sources, because setting SelectedIndex 0 on an
		/// empty combo throws.
		/// </summary>
		private void ClearUI()
		{
			txtLastName.Text = "";
			txtFirstName.Text = "";
			txtMiddleName.Text = "";
			txtSuffix.Text = "";
			txtMedicareNumber.Text = "";
			txtMedicaidNumber.Text = "";
			txtStateProviderNo.Text = "";
			txtFederalProviderNo.Text = "";
			txtSSN.Text = "";
			dtpDOB.Text = "";

			cmbGender.SelectedIndex = 0;
			cmbRaceEthnicity.SelectedIndex = 0;
			cblPrimaryReason.ClearChecked();

			dtpAB1.ClearDate();
			cmbAB2.SelectedIndex = 0;
			txtA6.Text = "";

			cmbR3A.SelectedIndex = 0;
			txtR3B.Text = "";
			dtpR4.ClearDate();

			txtW1.Text = "";
			cmbW2a.SelectedIndex = 0;
			cmbW2b.SelectedIndex = 0;
			cmbW3a.SelectedIndex = 0;
			cmbW3b.SelectedIndex = 0;
		}
		/// <summary>
		/// Checks the entered values without writing anything to ds. Each failed check appends one
		/// line to sMessage, so several errors can be reported at once, and it returns false when
		/// any check fails.
		/// </summary>
		private Boolean IsValid()
		{
			Boolean bResult = true;
			String sMessage = "";

			DataRow dr = ds.Tables[ "MDS" ].Rows[0];
			Boolean bEnabled = false;

			// A dashed birthdate is accepted only when MDSNA row 92 is enabled. Otherwise it has
			// to be a valid date that is not in the future.
			DataRow drNA = ds.Tables[ "MDSNA" ].Rows.Find( 92 );
			if( drNA != null )
				if( (int)drNA[ "Enable" ] == 1 )
					if( dtpDOB.Text == "----------" )
						bEnabled = true;
			// A blank birthdate passes. For example, "----------" with row 92 enabled skips the
			// date check entirely, while the same dashes with row 92 missing or disabled go to
			// CheckValidDate.
			if( !bEnabled && dtpDOB.Text.Trim().Length > 0 )
				if( !bEnabled && ( !dtpDOB.CheckValidDate() || dtpDOB.IsFuture() ) )
				{
					bResult = false;
					sMessage += "Invalid Date of Birth\n";
				}

			bEnabled = false;
			// The same pattern is used for SSN (row 93), Medicare (row 94) and Medicaid (row 95).
			// The dash placeholder passes only when its NA row is enabled.
			drNA = ds.Tables[ "MDSNA" ].Rows.Find( 93 );
			if( drNA != null )
				if( (int)drNA[ "Enable" ] == 1 )
					if( txtSSN.Text == "-----------" )
						bEnabled = true;
			// A blank SSN passes. A non-blank value must pass Format.CheckSSN unless the dash
			// placeholder was accepted above.
			if( !bEnabled && txtSSN.Text.Trim().Length > 0 )
				if( !Velreto.Client.Common.Format.CheckSSN( txtSSN.Text.Trim() ) || txtSSN.Text == "-----------" )
				{
					bResult = false;
					sMessage += "Invalid SSN\n";
				}

			bEnabled = false;
			drNA = ds.Tables[ "MDSNA" ].Rows.Find( 94 );
			if( drNA != null )
				if( (int)drNA[ "Enable" ] == 1 )
					if( txtMedicareNumber.Text == "------------" )
						bEnabled = true;
			// Without an enabled NA, a Medicare number containing any "-" is rejected.
			if( !bEnabled && txtMedicareNumber.Text.IndexOf( "-" ) > -1 )
			{
				bResult = false;
				sMessage += "Invalid Medicare Number\n";
			}

			bEnabled = false;
			drNA = ds.Tables[ "MDSNA" ].Rows.Find( 95 );
			if( drNA != null )
				if( (int)drNA[ "Enable" ] == 1 )
					if( txtMedicaidNumber.Text == "--------------" )
						bEnabled = true;
			// CheckMCDNum returns an empty string for a number it accepts. Otherwise its returned
			// text is appended to the message as it is.
			String sMedicaidNumMessage = Velreto.Client.Common.Format.CheckMCDNum( txtMedicaidNumber.Text.Trim() );
			// A Medicaid number starting with "+" or "N" is accepted even when CheckMCDNum returns
			// a message.
			if( !bEnabled && sMedicaidNumMessage != "" &&
				txtMedicaidNumber.Text.Trim().Substring( 0,1 ) != "+" &&
				txtMedicaidNumber.Text.Trim().Substring( 0,1 ) != "N" )
			{
				bResult = false;
				sMessage += sMedicaidNumMessage;
			}

			// A blank date of entry passes. A filled one must be a valid date and must not be in
			// the future.
			if (dtpAB1.Text.Trim().Length > 0)
			{
				if (!dtpAB1.CheckValidDate() || dtpAB1.IsFuture())
				{
					bResult = false;
					sMessage += "Invalid Date Of Entry\n";
				}
			}

			// The optional state code must convert to an integer. MaxLength limits it to a single
			// character.
			if (txtR3B.Text.Trim().Length >0)
			{
				// For example, "3" converts and passes, while "A" throws and is reported.
				try{Convert.ToInt32(txtR3B.Text);}
				catch
				{
					bResult = false;
					sMessage += "Invalid Optional State Code\n";
				}
			}

			// The discharge date follows the same rule as the date of entry: blank passes,
			// otherwise it must be valid and not in the future.
			if (dtpR4.Text.Trim().Length > 0)
			{
				if (!dtpR4.CheckValidDate() || dtpR4.IsFuture())
				{
					bResult = false;
					sMessage += "Invalid Discharge Date\n";
				}
			}

			// NA on the "a" item requires NA on its "b" item, for both W2 and W3.
			if ((int)cmbW2a.SelectedValue == -2)
			{
				if (!((int)cmbW2b.SelectedValue == -2))
				{
					bResult = false;
					sMessage += "W2b must be NA when W2a is NA\n";
				}
			}
			if ((int)cmbW3a.SelectedValue == -2)
			{
				if (!((int)cmbW3b.SelectedValue == -2))
				{
					bResult = false;
					sMessage += "W3b must be NA when W3a is NA\n";
				}
			}

			// All failures are collected and shown in a single message box.
			if (!bResult)
			{
				MessageBox.Show(sMessage, "Error: MDS Section AA/AB/A/R/W");
			}
			return bResult;
		}
		/// <summary>
		/// Unlocks the fields and scrolls back to the top. It puts the cursor in the first name
		/// field so editing starts at item AA1a.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// SetPanelSecurity runs after unlocking, so per-control security can narrow what edit
			// mode enabled.
			SetReadOnly(this.Controls, false);		
			((TabPage)Parent).AutoScrollPosition = new Point(0,0);
			txtFirstName.Focus();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Discharge AA");
		}

		/// <summary>
		/// editmode is true only after Edit has unlocked the panel. In read mode Cancel reloads
		/// without asking.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (editmode)
			{
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question)) return;					
			}
			// Cancel reloads everything from the service, which discards unsaved edits and
			// restores read-only mode.
			Initialize(MDSID);
			((TabPage)Parent).AutoScrollPosition = new Point(0,0);
		}

		/// <summary>
		/// Saves only when IsValid passes. It writes every field into row 0 of the MDS table
		/// between BeginEdit and EndEdit, then sends the DataSet to SetMDSDischargeSectionAA.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				DataRow dr = ds.Tables[ "MDS" ].Rows[0];
				// The discharge date for the W2 season check is taken after the edit block sets R4,
				// so it matches the date being saved.
				DateTime dtDischarge=DateTime.MinValue;
		
				// BeginEdit holds the new values as proposed until EndEdit commits them together
				// to the row.
				dr.BeginEdit();
                dr["AA1C"] = txtLastName.Text.Trim();
                dr["AA1A"] = txtFirstName.Text.Trim();
                dr["AA1B"] = txtMiddleName.Text.Trim();
				
				// The text is assigned straight to the date column. If that fails, dashes become
				// the 01/01/1800 date and anything else becomes DBNull.
				try{dr["AA3"] = dtpDOB.Text.Trim();}
				catch{
					if (dtpDOB.Text.Trim() == "----------")
					{
						dr["AA3"] = DateTime.Parse("01/01/1800");
					}
					else
					{
						dr["AA3"] = DBNull.Value;
					}
				}
				// Dashes are stripped from a normal SSN before saving. An SSN entered as the dash
				// placeholder keeps the text as typed.
				if (txtSSN.Text.Trim() != "-----------")
				{
					// For example, "123-45-6789" is saved as "123456789", while PopulateUI formats
					// it back through Format.TextSSN.
					dr["AA5A"] = txtSSN.Text.Trim().Replace("-","");
				}
				else
				{
					dr["AA5A"] = txtSSN.Text.Trim();
				}
				dr["AA2"] = cmbGender.SelectedValue;
				dr["AA4"] = cmbRaceEthnicity.SelectedValue;
				dr["AA1D"] = txtSuffix.Text.Trim();
				dr["AA5B"] = txtMedicareNumber.Text.Trim();
				dr["AA7"] = txtMedicaidNumber.Text.Trim();
				dr["AA6A"] = txtStateProviderNo.Text.Trim();
				dr["AA6B"] = txtFederalProviderNo.Text.Trim();
				// Date of entry text that does not parse, including a blank field, is saved as
				// DBNull.
				try{dr["AB1"] = DateTime.Parse(dtpAB1.Text.Trim());}
				catch{dr["AB1"] = DBNull.Value;}
				try{dr["AB2"] = cmbAB2.SelectedValue;}
				catch{dr["AB2"] = DBNull.Value;}
				dr["A6"] = txtA6.Text;
				try{dr["R3A"] = cmbR3A.SelectedValue;}
				catch{dr["R3A"] = DBNull.Value;}
				dr["R3B"] = txtR3B.Text;
				// If the discharge date does not parse, R4 keeps its previous value instead of
				// being cleared.
				try{dr["R4"] = DateTime.Parse(dtpR4.Text.Trim());}
				catch{}
				// When R4 is DBNull, dtDischarge stays DateTime.MinValue, whose month is 1. That
				// is outside 7 to 9, so the W2 choices are saved from the combos.
				if (dr["R4"] != DBNull.Value) dtDischarge = (DateTime)dr["R4"];
				dr["W1"] = txtW1.Text;
				// Months 7 through 9 (July to September) skip W2, so both W2 items are saved as
				// -1. For example, a stored R4 of 08/15 gives month 8, which sets W2A = W2B = -1.
				// Any other month saves the user's W2 choices.
				if (!(dtDischarge.Month < 10 && dtDischarge.Month >6))
				{
					// The value saved is the selected ID, for example 0 for No, 1 for Yes or -2
					// for NA.
					dr["W2A"] = cmbW2a.SelectedValue;
					// W2a = 1 (Yes) means W2b does not apply, so W2B is forced to -1 whatever the
					// W2b combo shows.
					if ((int)cmbW2a.SelectedValue == 1)
					{
						dr["W2B"] = -1;
					}
					else
					{
						dr["W2B"] = cmbW2b.SelectedValue;
					}
				}
				else
				{
					dr["W2A"] = -1;
					dr["W2B"] = -1;
				}
				dr["W3A"] = cmbW3a.SelectedValue;
				// Same rule as W2: W3a = 1 (Yes) means W3b does not apply, so W3B is forced to -1.
				if ((int)cmbW3a.SelectedValue == 1)
				{
					dr["W3B"] = -1;
				}
				else
				{
					dr["W3B"] = cmbW3b.SelectedValue;
				}
				dr.EndEdit();

				// The service is called only when something changed. A result of 0 means success
				// and reloads the panel. Any other value keeps the current edits on screen.
				if (ds.HasChanges())
				{
					// The key from GenerateKey is passed with every service call, matching the
					// load call in Initialize.
					int iResult = wsMDS.SetMDSDischargeSectionAA(ds, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
					if (iResult == 0) 
					{
						Initialize(MDSID);
						// TabVisited is called only after a successful save.
						TabVisited();
					}
					else MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section AA/AB/A/R");
				}
			}			
		}

		/// <summary>
		/// Builds the same section number list as Initialize from the currently visible groups. It
		/// opens the dashboard for the parent form's assessment reference date.
		/// </summary>
		private void btnDashboard_Click(object sender, System.EventArgs e)
		{
			System.Collections.Generic.List<int> sections = new System.Collections.Generic.List<int>();
			if (this.grpAA.Visible) sections.Add(0);
			if (this.grpAB.Visible) sections.Add(1);
			if (this.grpA.Visible) sections.Add(3);
			if (this.grpR.Visible) sections.Add(20);
			if (this.grpW.Visible) sections.Add(25);
			MDSDashboardHelper.ShowMDSDashboard(sections, this.pnlParentForm.AssessmentReferenceDate);
		}
	}
}
