/*
 * Shows one PRI record's medical events as drop-down lists and writes them back to the server: a
 * decubitus level, and yes/no answers for medical conditions and treatments. Initialize checks
 * access, fetches a DataSet through objPRI, locks the panel with MakeReadOnly and fills the lists
 * with SetUpPanel. Edit unlocks the lists through MakeWrite. Save copies each list into row 0 of
 * the "PRI" table, sends the DataSet only when it holds changes, and locks the panel again. A
 * confirmed Cancel refills the lists from that same row. Initialize has to run before any button
 * is used, because every path reads dsPRIMed.Tables["PRI"].Rows[0].
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Server;
using System.Data;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// Panel for the medical events section of the PRI.
	/// </summary>
	public class PanelMedEvent :Velreto.Client.Common.CustomUserControl, iPRISetup
	{
		private System.Windows.Forms.Label label29;
		private Velreto.Client.Common.CustomComboBox cmbMTE;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label27;
		private Velreto.Client.Common.CustomComboBox cmbMTB;
		private Velreto.Client.Common.CustomComboBox cmbMTF;
		private Velreto.Client.Common.CustomComboBox cmbMTC;
		private Velreto.Client.Common.CustomComboBox cmbMTI;
		private System.Windows.Forms.Label label21;
		private Velreto.Client.Common.CustomComboBox cmbMTG;
		private System.Windows.Forms.Label label25;
		private Velreto.Client.Common.CustomComboBox cmbMTH;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private Velreto.Client.Common.CustomComboBox cmbMTJ;
		private System.Windows.Forms.GroupBox grpMedCond;
		private Velreto.Client.Common.CustomComboBox cmbMCD;
		private Velreto.Client.Common.CustomComboBox cmbMCE;
		private Velreto.Client.Common.CustomComboBox cmbMCI;
		private Velreto.Client.Common.CustomComboBox cmbMCK;
		private Velreto.Client.Common.CustomComboBox cmbMCC;
		private Velreto.Client.Common.CustomComboBox cmbMCB;
		private Velreto.Client.Common.CustomComboBox cmbMCA;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox grpDecLevel;
		private System.Windows.Forms.Label label5;
		// the container
		private System.ComponentModel.Container components = null;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.CustomComboBox cmbDecubLevel;
		private System.Windows.Forms.GroupBox grpMedTreat;




		/// <summary>
		/// Stored by Initialize together with the load that uses it.
		/// </summary>
		int PRIID;
		/// <summary>
		/// When true, MakeReadOnly leaves Edit disabled, so the panel can never reach MakeWrite
		/// through the button.
		/// </summary>
		bool AlwaysReadOnly;
		/// <summary>
		/// True from MakeWrite until the next MakeReadOnly, and read by the container through
		/// GetDataChanged.
		/// </summary>
		bool DataChanged;
		private System.Windows.Forms.Label lblTarget;
		/// <summary>
		/// Starts empty and is replaced by Initialize. Row 0 of its "PRI" table is both the source
		/// for SetUpPanel and the target for Save.
		/// </summary>
		DataSet dsPRIMed = new DataSet();
		/// <summary>
		/// Server object used both to fetch the panel's DataSet and to send the edited DataSet
		/// back.
		/// </summary>
		Velreto.Server.PRI objPRI = new Velreto.Server.PRI();


		/// <summary>
		/// Only builds the controls. The lists stay empty of data until Initialize is called.
		/// </summary>
		public PanelMedEvent()
		{
			// This call is required by the Windows.Forms Designer
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used
		/// </summary> 
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this null check is what keeps
				// the call from failing.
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
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			this.grpMedTreat = new System.Windows.Forms.GroupBox();
			this.label29 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.cmbMTB = new Velreto.Client.Common.CustomComboBox();
			this.label27 = new System.Windows.Forms.Label();
			this.cmbMTC = new Velreto.Client.Common.CustomComboBox();
			this.cmbMTE = new Velreto.Client.Common.CustomComboBox();
			this.cmbMTF = new Velreto.Client.Common.CustomComboBox();
			this.cmbMTG = new Velreto.Client.Common.CustomComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.cmbMTH = new Velreto.Client.Common.CustomComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.cmbMTI = new Velreto.Client.Common.CustomComboBox();
			this.cmbMTJ = new Velreto.Client.Common.CustomComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.grpMedCond = new System.Windows.Forms.GroupBox();
			this.cmbMCA = new Velreto.Client.Common.CustomComboBox();
			this.cmbMCB = new Velreto.Client.Common.CustomComboBox();
			this.cmbMCC = new Velreto.Client.Common.CustomComboBox();
			this.cmbMCD = new Velreto.Client.Common.CustomComboBox();
			this.cmbMCE = new Velreto.Client.Common.CustomComboBox();
			this.cmbMCI = new Velreto.Client.Common.CustomComboBox();
			this.cmbMCK = new Velreto.Client.Common.CustomComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.grpDecLevel = new System.Windows.Forms.GroupBox();
			this.cmbDecubLevel = new Velreto.Client.Common.CustomComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.lblTarget = new System.Windows.Forms.Label();
			this.grpMedTreat.SuspendLayout();
			this.grpMedCond.SuspendLayout();
			this.grpDecLevel.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpMedTreat
			// 
			this.grpMedTreat.Controls.Add(this.label29);
			this.grpMedTreat.Controls.Add(this.label23);
			this.grpMedTreat.Controls.Add(this.label26);
			this.grpMedTreat.Controls.Add(this.label22);
			this.grpMedTreat.Controls.Add(this.cmbMTB);
			this.grpMedTreat.Controls.Add(this.label27);
			this.grpMedTreat.Controls.Add(this.cmbMTC);
			this.grpMedTreat.Controls.Add(this.cmbMTE);
			this.grpMedTreat.Controls.Add(this.cmbMTF);
			this.grpMedTreat.Controls.Add(this.cmbMTG);
			this.grpMedTreat.Controls.Add(this.label21);
			this.grpMedTreat.Controls.Add(this.cmbMTH);
			this.grpMedTreat.Controls.Add(this.label25);
			this.grpMedTreat.Controls.Add(this.cmbMTI);
			this.grpMedTreat.Controls.Add(this.cmbMTJ);
			this.grpMedTreat.Controls.Add(this.label19);
			this.grpMedTreat.Controls.Add(this.label20);
			this.grpMedTreat.Location = new System.Drawing.Point(360, 88);
			this.grpMedTreat.Name = "grpMedTreat";
			this.grpMedTreat.Size = new System.Drawing.Size(264, 256);
			this.grpMedTreat.TabIndex = 3;
			this.grpMedTreat.TabStop = false;
			this.grpMedTreat.Text = "18. Medical Treatments";
			// 
			// label29
			// 
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label29.Location = new System.Drawing.Point(8, 16);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(240, 16);
			this.label29.TabIndex = 0;
			this.label29.Text = "Read the instructions for qualifiers.";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 80);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(112, 16);
			this.label23.TabIndex = 6;
			this.label23.Text = "C. Oxygen (Daily)";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(8, 128);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(160, 16);
			this.label26.TabIndex = 3;
			this.label26.Text = "F. Parenteral Feeding";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(8, 56);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(176, 16);
			this.label22.TabIndex = 7;
			this.label22.Text = "B. Suctioning - General (Daily)";
			// 
			// cmbMTB
			// 
			this.cmbMTB.AccessibleName = "II18B";
			this.cmbMTB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMTB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMTB.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMTB.Location = new System.Drawing.Point(192, 56);
			this.cmbMTB.Name = "cmbMTB";
			this.cmbMTB.Size = new System.Drawing.Size(64, 22);
			this.cmbMTB.TabIndex = 1;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(8, 104);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(144, 16);
			this.label27.TabIndex = 2;
			this.label27.Text = "E. Nasal Gastric Feeding";
			// 
			// cmbMTC
			// 
			this.cmbMTC.AccessibleName = "II18C";
			this.cmbMTC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMTC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMTC.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMTC.Location = new System.Drawing.Point(192, 80);
			this.cmbMTC.Name = "cmbMTC";
			this.cmbMTC.Size = new System.Drawing.Size(64, 22);
			this.cmbMTC.TabIndex = 2;
			// 
			// cmbMTE
			// 
			this.cmbMTE.AccessibleName = "II18E";
			this.cmbMTE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMTE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMTE.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMTE.Location = new System.Drawing.Point(192, 104);
			this.cmbMTE.Name = "cmbMTE";
			this.cmbMTE.Size = new System.Drawing.Size(64, 22);
			this.cmbMTE.TabIndex = 4;
			// 
			// cmbMTF
			// 
			this.cmbMTF.AccessibleName = "II18F";
			this.cmbMTF.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMTF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMTF.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMTF.Location = new System.Drawing.Point(192, 128);
			this.cmbMTF.Name = "cmbMTF";
			this.cmbMTF.Size = new System.Drawing.Size(64, 22);
			this.cmbMTF.TabIndex = 5;
			// 
			// cmbMTG
			// 
			this.cmbMTG.AccessibleName = "II18G";
			this.cmbMTG.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMTG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMTG.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMTG.Location = new System.Drawing.Point(192, 152);
			this.cmbMTG.Name = "cmbMTG";
			this.cmbMTG.Size = new System.Drawing.Size(64, 22);
			this.cmbMTG.TabIndex = 6;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(8, 176);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(112, 16);
			this.label21.TabIndex = 8;
			this.label21.Text = "H. Chemotherapy";
			// 
			// cmbMTH
			// 
			this.cmbMTH.AccessibleName = "II17H";
			this.cmbMTH.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMTH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMTH.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMTH.Location = new System.Drawing.Point(192, 176);
			this.cmbMTH.Name = "cmbMTH";
			this.cmbMTH.Size = new System.Drawing.Size(64, 22);
			this.cmbMTH.TabIndex = 7;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(8, 152);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(112, 16);
			this.label25.TabIndex = 4;
			this.label25.Text = "G. Wound Care";
			// 
			// cmbMTI
			// 
			this.cmbMTI.AccessibleName = "II17I";
			this.cmbMTI.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMTI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMTI.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMTI.Location = new System.Drawing.Point(192, 200);
			this.cmbMTI.Name = "cmbMTI";
			this.cmbMTI.Size = new System.Drawing.Size(64, 22);
			this.cmbMTI.TabIndex = 8;
			// 
			// cmbMTJ
			// 
			this.cmbMTJ.AccessibleName = "II17J";
			this.cmbMTJ.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMTJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMTJ.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMTJ.Location = new System.Drawing.Point(192, 224);
			this.cmbMTJ.Name = "cmbMTJ";
			this.cmbMTJ.Size = new System.Drawing.Size(64, 22);
			this.cmbMTJ.TabIndex = 9;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 224);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(112, 16);
			this.label19.TabIndex = 10;
			this.label19.Text = "J. Dialysis";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(8, 200);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(160, 16);
			this.label20.TabIndex = 9;
			this.label20.Text = "I. Transfusion";
			// 
			// grpMedCond
			// 
			this.grpMedCond.Controls.Add(this.cmbMCA);
			this.grpMedCond.Controls.Add(this.cmbMCB);
			this.grpMedCond.Controls.Add(this.cmbMCC);
			this.grpMedCond.Controls.Add(this.cmbMCD);
			this.grpMedCond.Controls.Add(this.cmbMCE);
			this.grpMedCond.Controls.Add(this.cmbMCI);
			this.grpMedCond.Controls.Add(this.cmbMCK);
			this.grpMedCond.Controls.Add(this.label17);
			this.grpMedCond.Controls.Add(this.label15);
			this.grpMedCond.Controls.Add(this.label13);
			this.grpMedCond.Controls.Add(this.label12);
			this.grpMedCond.Controls.Add(this.label11);
			this.grpMedCond.Controls.Add(this.label8);
			this.grpMedCond.Controls.Add(this.label7);
			this.grpMedCond.Controls.Add(this.label6);
			this.grpMedCond.Location = new System.Drawing.Point(120, 88);
			this.grpMedCond.Name = "grpMedCond";
			this.grpMedCond.Size = new System.Drawing.Size(240, 256);
			this.grpMedCond.TabIndex = 2;
			this.grpMedCond.TabStop = false;
			this.grpMedCond.Text = "17. Medical Conditions";
			// 
			// cmbMCA
			// 
			this.cmbMCA.AccessibleName = "II17A";
			this.cmbMCA.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMCA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMCA.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMCA.Location = new System.Drawing.Point(168, 56);
			this.cmbMCA.Name = "cmbMCA";
			this.cmbMCA.Size = new System.Drawing.Size(64, 22);
			this.cmbMCA.TabIndex = 0;
			// 
			// cmbMCB
			// 
			this.cmbMCB.AccessibleName = "II17B";
			this.cmbMCB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMCB.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMCB.Location = new System.Drawing.Point(168, 80);
			this.cmbMCB.Name = "cmbMCB";
			this.cmbMCB.Size = new System.Drawing.Size(64, 22);
			this.cmbMCB.TabIndex = 1;
			// 
			// cmbMCC
			// 
			this.cmbMCC.AccessibleName = "II17C";
			this.cmbMCC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMCC.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMCC.Location = new System.Drawing.Point(168, 104);
			this.cmbMCC.Name = "cmbMCC";
			this.cmbMCC.Size = new System.Drawing.Size(64, 22);
			this.cmbMCC.TabIndex = 2;
			// 
			// cmbMCD
			// 
			this.cmbMCD.AccessibleName = "II17D";
			this.cmbMCD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMCD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMCD.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMCD.Location = new System.Drawing.Point(168, 128);
			this.cmbMCD.Name = "cmbMCD";
			this.cmbMCD.Size = new System.Drawing.Size(64, 22);
			this.cmbMCD.TabIndex = 3;
			// 
			// cmbMCE
			// 
			this.cmbMCE.AccessibleName = "II17E";
			this.cmbMCE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMCE.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMCE.Location = new System.Drawing.Point(168, 152);
			this.cmbMCE.Name = "cmbMCE";
			this.cmbMCE.Size = new System.Drawing.Size(64, 22);
			this.cmbMCE.TabIndex = 4;
			// 
			// cmbMCI
			// 
			this.cmbMCI.AccessibleName = "II17I";
			this.cmbMCI.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMCI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMCI.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMCI.Location = new System.Drawing.Point(168, 176);
			this.cmbMCI.Name = "cmbMCI";
			this.cmbMCI.Size = new System.Drawing.Size(64, 22);
			this.cmbMCI.TabIndex = 8;
			// 
			// cmbMCK
			// 
			this.cmbMCK.AccessibleName = "II17K";
			this.cmbMCK.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMCK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMCK.Items.AddRange(new object[] {
														"",
														"1. Yes",
														"2. No"});
			this.cmbMCK.Location = new System.Drawing.Point(168, 200);
			this.cmbMCK.Name = "cmbMCK";
			this.cmbMCK.Size = new System.Drawing.Size(64, 22);
			this.cmbMCK.TabIndex = 10;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 200);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(136, 16);
			this.label17.TabIndex = 11;
			this.label17.Text = "K. Ventilator Dependent";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 176);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(152, 16);
			this.label15.TabIndex = 9;
			this.label15.Text = "I. HIV Infection Symptomatic";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 80);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(80, 16);
			this.label13.TabIndex = 7;
			this.label13.Text = "B. Dehydration";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 104);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(112, 16);
			this.label12.TabIndex = 6;
			this.label12.Text = "C. Internal Bleeding";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 128);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(112, 16);
			this.label11.TabIndex = 5;
			this.label11.Text = "D. Stasis Ulcer";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 152);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(112, 16);
			this.label8.TabIndex = 2;
			this.label8.Text = "E. Terminally Ill";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 56);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 16);
			this.label7.TabIndex = 1;
			this.label7.Text = "A. Comatose";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(8, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(224, 32);
			this.label6.TabIndex = 0;
			this.label6.Text = "During the past four weeks. Read the instructions for specific definitions.";
			// 
			// grpDecLevel
			// 
			this.grpDecLevel.Controls.Add(this.cmbDecubLevel);
			this.grpDecLevel.Controls.Add(this.label5);
			this.grpDecLevel.Location = new System.Drawing.Point(120, 40);
			this.grpDecLevel.Name = "grpDecLevel";
			this.grpDecLevel.Size = new System.Drawing.Size(504, 48);
			this.grpDecLevel.TabIndex = 1;
			this.grpDecLevel.TabStop = false;
			this.grpDecLevel.Text = "16. Decubitus Level";
			// 
			// cmbDecubLevel
			// 
			this.cmbDecubLevel.AccessibleName = "II16";
			this.cmbDecubLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDecubLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDecubLevel.Items.AddRange(new object[] {
															   "",
															   "0",
															   "1",
															   "2",
															   "3",
															   "4",
															   "5"});
			this.cmbDecubLevel.Location = new System.Drawing.Point(448, 16);
			this.cmbDecubLevel.Name = "cmbDecubLevel";
			this.cmbDecubLevel.Size = new System.Drawing.Size(48, 22);
			this.cmbDecubLevel.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(8, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(336, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "Enter the most severe level (0-5) as defined in the instructions";
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(458, 350);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 4;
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
			this.btnCancel.Location = new System.Drawing.Point(544, 350);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Button";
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
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// lblTarget
			// 
			this.lblTarget.Location = new System.Drawing.Point(94, 0);
			this.lblTarget.Name = "lblTarget";
			this.lblTarget.Size = new System.Drawing.Size(100, 23);
			this.lblTarget.TabIndex = 41;
			// 
			// PanelMedEvent
			// 
			this.AccessibleName = "PRI Medical Events";
			this.Controls.Add(this.lblTarget);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.grpDecLevel);
			this.Controls.Add(this.grpMedTreat);
			this.Controls.Add(this.grpMedCond);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "PanelMedEvent";
			this.Size = new System.Drawing.Size(755, 440);
			this.grpMedTreat.ResumeLayout(false);
			this.grpMedCond.ResumeLayout(false);
			this.grpDecLevel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Initial load of data for update
		/// for information (i.e. initial load).
		/// </summary>
		/// <param name="PRIID"><b>int</b> PRI ID</param>
		/// <param name="AlwaysReadOnly"><b>bool</b> Keep the panel read only</param>
		/// <returns><b>bool</b> Did initial load suceed? </returns>
		public bool Initialize(int PRIID, bool AlwaysReadOnly)
		{
			// A CheckAccess result above 2 hides the panel and returns false before any data is
			// loaded, so dsPRIMed stays an empty DataSet and the Edit and Save paths must not be
			// reached.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Medical Events", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				// Hiding the panel and returning false lets the caller know that nothing was
				// loaded.
				this.Visible=false;
				return false;
			}
			this.AlwaysReadOnly = AlwaysReadOnly;
			this.PRIID = PRIID;
			// The fetch takes the PRI ID, the current episode from ClientContext and a freshly
			// generated security key.
			dsPRIMed = objPRI.GetPRIMedEvent(PRIID, ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// MakeReadOnly runs before SetUpPanel so the panel always opens locked with
			// DataChanged false, whatever state it was left in.
			MakeReadOnly();
			// SetUpPanel has to follow the fetch, since it reads row 0 of the new DataSet.
			SetUpPanel();
			return true;
		}

		/// <summary>
		/// Allows the base container to find if the
		/// panel is in modified state
		/// </summary>
		/// <returns>True if modified</returns>
		public bool GetDataChanged()
		{
			// This is set to true as soon as Edit is pressed, not when a value actually differs,
			// so the container treats the whole edit session as modified.
			return DataChanged;
		}

		#region Utility Function

		/// <summary>
		/// Unlocks all sixteen lists together with Save and Cancel, applies panel security, and
		/// then disables Edit so the user cannot start a second edit.
		/// </summary>
		private void MakeWrite()	
		{
			cmbDecubLevel.Enabled = true;
			cmbMCA.Enabled = true;
			cmbMCB.Enabled = true;
			cmbMCC.Enabled = true;
			cmbMCD.Enabled = true;
			cmbMCE.Enabled = true;
			cmbMCI.Enabled = true;
			cmbMCK.Enabled = true;
			cmbMTB.Enabled = true;
			cmbMTC.Enabled = true;
			cmbMTE.Enabled = true;
			cmbMTF.Enabled = true;
			cmbMTG.Enabled = true;
			cmbMTH.Enabled = true;
			cmbMTI.Enabled = true;
			cmbMTJ.Enabled = true;
			btnSave.Enabled = true;
			btnCancel.Enabled = true;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "PRI Medical Events");
			btnEdit.Enabled = false;
		

			DataChanged = true;
			// Focus moves to the label because the Edit button that held it has just been
			// disabled.
			this.lblTarget.Focus();
		}

		/// <summary>
		/// Edit is enabled before security runs, while the lists, Save and Cancel are disabled
		/// after it, so they always end up disabled.
		/// </summary>
		private void MakeReadOnly()		
		{
			btnEdit.Enabled = true;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "PRI Medical Events");
			// Checked after SetPanelSecurity so that Edit stays off for an always-read-only panel,
			// whatever security set.
			if(AlwaysReadOnly)
				btnEdit.Enabled = false;
			cmbDecubLevel.Enabled = false;
			cmbMCA.Enabled = false;
			cmbMCB.Enabled = false;
			cmbMCC.Enabled = false;
			cmbMCD.Enabled = false;
			cmbMCE.Enabled = false;
			cmbMCI.Enabled = false;
			cmbMCK.Enabled = false;
			cmbMTB.Enabled = false;
			cmbMTC.Enabled = false;
			cmbMTE.Enabled = false;
			cmbMTF.Enabled = false;
			cmbMTG.Enabled = false;
			cmbMTH.Enabled = false;
			cmbMTI.Enabled = false;
			cmbMTJ.Enabled = false;
			btnSave.Enabled = false;
			btnCancel.Enabled = false;


			DataChanged = false;
		}

		/// <summary>
		/// This reads only the first row of the "PRI" table, and that row must exist. Stored yes/no
		/// codes match the item indexes: 1 is "1. Yes", 2 is "2. No", and index 0 is the blank
		/// item.
		/// </summary>
		private void SetUpPanel()
		{
		
			//Get the data panel

			DataRow dr = dsPRIMed.Tables["PRI"].Rows[0];
			
			//Populate Display
			//**************** Medical ****************
			if(dr["II16"].ToString().Length > 0)
				cmbDecubLevel.SelectedIndex = (int)dr["II16"] +1;
			else
				cmbDecubLevel.SelectedIndex = 0;

			// A DBNull value cannot be cast to int, so each catch maps a missing answer to the
			// blank item at index 0.
			try{
			// Example: a stored 2 selects index 2, "2. No".
			cmbMCA.SelectedIndex = (int)dr["II17A"];
			}catch{
				cmbMCA.SelectedIndex = 0;}
			try{
				cmbMCB.SelectedIndex = (int)dr["II17B"];
			}catch{
				cmbMCB.SelectedIndex = 0;}
			try{
				cmbMCC.SelectedIndex = (int)dr["II17C"];
			}catch{
				cmbMCC.SelectedIndex = 0;}
			try{
				cmbMCD.SelectedIndex = (int)dr["II17D"];
			}catch{
				cmbMCD.SelectedIndex = 0;}
			try{
				cmbMCE.SelectedIndex = (int)dr["II17E"];
			}catch{
				cmbMCE.SelectedIndex = 0;}
			try{
				cmbMCI.SelectedIndex = (int)dr["II17I"];
			}catch{
				cmbMCI.SelectedIndex = 0;}
			try{
				cmbMCK.SelectedIndex = (int)dr["II17K"];
			}catch{
				cmbMCK.SelectedIndex = 0;}
			//**************** Treatment ****************

			try{
				// Treatment answers follow the same index mapping and the same fallback to the
				// blank item.
				cmbMTB.SelectedIndex = (int)dr["II18B"];
			}catch{
				cmbMTB.SelectedIndex = 0;}
			try{
				cmbMTC.SelectedIndex = (int)dr["II18C"];
			}catch{
				cmbMTC.SelectedIndex = 0;}
			try{
				cmbMTE.SelectedIndex = (int)dr["II18E"];
			}catch{
				cmbMTE.SelectedIndex = 0;}
			try{
				cmbMTF.SelectedIndex = (int)dr["II18F"];
			}catch{
				cmbMTF.SelectedIndex = 0;}
			try{
				cmbMTG.SelectedIndex = (int)dr["II18G"];
			}catch{
				cmbMTG.SelectedIndex = 0;}
			try{
				cmbMTH.SelectedIndex = (int)dr["II18H"];
			}catch{
				cmbMTH.SelectedIndex = 0;}
			try{
				cmbMTI.SelectedIndex = (int)dr["II18I"];
			}catch{
				cmbMTI.SelectedIndex = 0;}
			try{
				cmbMTJ.SelectedIndex = (int)dr["II18J"];
			}catch{
				cmbMTJ.SelectedIndex = 0;}
			
		}

		#endregion

		#region Event Functions

		// Button Handlers
		private void btnEdit_Click(object sender, EventArgs e)
		{
			
			// Only unlocks the panel. The values shown are left as they were loaded.
			MakeWrite();
		}

		/// <summary>
		/// Copies every list into the row that SetUpPanel read, then saves and locks the panel.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			DataRow dr = dsPRIMed.Tables["PRI"].Rows[0];
			// BeginEdit and EndEdit group all the assignments below into one edit of the row.
			dr.BeginEdit();
			// The decubitus list has a blank item before "0", so the stored level is the selected
			// index minus one. For example, index 4 ("3") stores 3, and the load path adds one
			// back. A blank selection has empty Text and is stored as DBNull.
			if (cmbDecubLevel.Text.Length>0)
				dr["II16"] = cmbDecubLevel.SelectedIndex -1;
			else
				dr["II16"] = System.DBNull.Value;
			//		 ****************** Medical ****************
			if(cmbMCA.Text.Length >0)
				dr["II17A"]	= cmbMCA.SelectedIndex;
			else
				dr["II17A"] = System.DBNull.Value;
			// Same rule for every yes/no list: a blank item stores DBNull, and any other item
			// stores its index as the code, so "1. Yes" stores 1.
			if(cmbMCB.Text.Length >0)
				dr["II17B"]	= cmbMCB.SelectedIndex;
			else
				dr["II17B"] = System.DBNull.Value;
			if(cmbMCC.Text.Length >0)
				dr["II17C"]	= cmbMCC.SelectedIndex;
			else
				dr["II17C"] = System.DBNull.Value;
			if(cmbMCD.Text.Length >0)
				dr["II17D"]	= cmbMCD.SelectedIndex;
			else
				dr["II17D"] = System.DBNull.Value;
			if(cmbMCE.Text.Length >0)
				dr["II17E"]	= cmbMCE.SelectedIndex;
			else
				dr["II17E"] = System.DBNull.Value;
			// Items F, G, H and J have no combo on this panel and are always written as 2.
			dr["II17F"]	= 2;
			dr["II17G"]	= 2;
			dr["II17H"]	= 2;
			if(cmbMCI.Text.Length >0)
				dr["II17I"]	= cmbMCI.SelectedIndex;
			else
				dr["II17I"] = System.DBNull.Value;
			dr["II17J"]	= 2;
			if(cmbMCK.Text.Length >0)
				dr["II17K"]	= cmbMCK.SelectedIndex;
			else
				dr["II17K"] = System.DBNull.Value;
			//*******************  Treatment  ************************
			dr["II18A"]	= 2;
			// Treatment lists use the same index-as-code rule. A, D, K, L and M have no list here
			// and are fixed at 2.
			if(cmbMTB.Text.Length >0)
				dr["II18B"]	= cmbMTB.SelectedIndex;
			else
				dr["II18B"] = System.DBNull.Value;
			if(cmbMTC.Text.Length >0)
				dr["II18C"]	= cmbMTC.SelectedIndex;
			else
				dr["II18C"] = System.DBNull.Value;
			dr["II18D"]	= 2;
			if(cmbMTE.Text.Length >0)
				dr["II18E"]	= cmbMTE.SelectedIndex;
			else
				dr["II18E"] = System.DBNull.Value;
			if(cmbMTF.Text.Length >0)
				dr["II18F"]	= cmbMTF.SelectedIndex;
			else
				dr["II18F"] = System.DBNull.Value;
			if(cmbMTG.Text.Length >0)
				dr["II18G"]	= cmbMTG.SelectedIndex;
			else
				dr["II18G"] = System.DBNull.Value;
			if(cmbMTH.Text.Length >0)
				dr["II18H"]	= cmbMTH.SelectedIndex;
			else
				dr["II18H"] = System.DBNull.Value;
			if(cmbMTI.Text.Length >0)
				dr["II18I"]	= cmbMTI.SelectedIndex;
			else
				dr["II18I"] = System.DBNull.Value;
			if(cmbMTJ.Text.Length >0)
				dr["II18J"]	= cmbMTJ.SelectedIndex;
			else
				dr["II18J"] = System.DBNull.Value;
			dr["II18K"]	= 2;
			dr["II18L"]	= 2;
			dr["II18M"]	= 2;

			// The row's edit is committed here, before HasChanges checks the DataSet.
			dr.EndEdit();

			// The server call is made only when the DataSet reports pending changes. The panel
			// returns to read-only in either case.
			if (dsPRIMed.HasChanges())
				objPRI.SetPRIMedEvent(dsPRIMed, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// The lists keep the values the user picked, and no reload from the server happens.
			MakeReadOnly();
		}

		/// <summary>
		/// Choosing No keeps the panel in edit mode with the user's selections untouched.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			//Prompt user to confirm discarding the changes
			System.Windows.Forms.DialogResult x;
			// Button1 makes Yes the default, so pressing Enter confirms the discard.
			x = MessageBox.Show("Are you sure you want to discard your changes?", "Discharge Changes?",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

			//change editing mode back to read/only depending on the response.
			if(x == DialogResult.Yes)
			{
				// No edits reach dsPRIMed before Save, so reloading from it restores the last
				// loaded or saved values. MakeReadOnly then clears DataChanged.
				SetUpPanel();
				// SetUpPanel runs first so the restored values are already in place when the lists
				// are disabled.
				MakeReadOnly();
			}
		}
		#endregion

	}
}
