/*
 * Shows and edits sections AB and AC of one MDS record in a Windows Forms tab. Initialize fetches
 * a DataSet through wsMDS and builds the combo box lookup tables and checkbox lists the first time
 * it runs. It then clears every control, fills the controls from the single row of the "MDS" table
 * and locks them read-only. Edit unlocks the controls. Save validates the input, writes the values
 * back into that same row (checkbox lists become pairs of bitmask integers) and sends the changes
 * to the service. Cancel reloads the record and drops any edits. The "MDSNA" table decides which
 * items offer an NA choice and which all-dash entries pass validation.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Collections.Generic;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Members used here but not declared in this class, such as wsMDS, MDSID, editmode,
	/// TabVisited, ShowPreviousAnswer and pnlParentForm, come from MDSTabBase.
	/// </summary>
	public class PanelTabAB : MDSTabBase, iMDSTab
	{
		#region UI Components
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.DateTimePickerCustom dtpDateOfEntry;
		private Velreto.Client.Common.CheckBoxList cblResidentialHistory;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox txtLifetimeOccupation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtPrimaryLanguage;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label label5;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.GroupBox grpAB;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox grpAC;
		#endregion

		#region Data Components
		/// <summary>
		/// Holds the result of GetMDSSectionAB. It stays null until Initialize runs, so PopulateUI,
		/// IsValid and the Save handler must only run after Initialize.
		/// </summary>
		private System.Data.DataSet ds;
		private Velreto.Client.Common.CustomComboBox cmbLivedAlone;
		private Velreto.Client.Common.CustomComboBox cmbLanguage;
		private Velreto.Client.Common.CustomComboBox cmbEducation;
		private Velreto.Client.Common.CustomComboBox cmbMentalHealth;
		private Velreto.Client.Common.DateTimePickerCustom dtpBackground;
		private Velreto.Client.Common.CheckBoxList cblMR_DDConditions;
		private Velreto.Client.Common.CheckBoxList cblCustomaryRoutine;
		private System.Windows.Forms.TextBox txtZIP;
		private Velreto.Client.Common.CustomComboBox cmbAB2;
		#endregion

		#region nG UI
		private Velreto.Client.Common.VelretoButton btnDashboard;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor and Destructor

		/// <summary>
		/// The constant value that the VisitedName property hands out.
		/// </summary>
		private string visitedname = "VisitedAB";
		public PanelTabAB()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children are disposed only on an explicit Dispose call, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region InitializeComponent

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dtpDateOfEntry = new Velreto.Client.Common.DateTimePickerCustom();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbAB2 = new Velreto.Client.Common.CustomComboBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.cmbLivedAlone = new Velreto.Client.Common.CustomComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtZIP = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cblResidentialHistory = new Velreto.Client.Common.CheckBoxList();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtLifetimeOccupation = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPrimaryLanguage = new System.Windows.Forms.TextBox();
			this.cmbLanguage = new Velreto.Client.Common.CustomComboBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.cmbEducation = new Velreto.Client.Common.CustomComboBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.cmbMentalHealth = new Velreto.Client.Common.CustomComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.dtpBackground = new Velreto.Client.Common.DateTimePickerCustom();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.cblMR_DDConditions = new Velreto.Client.Common.CheckBoxList();
			this.label5 = new System.Windows.Forms.Label();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.grpAB = new System.Windows.Forms.GroupBox();
			this.grpAC = new System.Windows.Forms.GroupBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.cblCustomaryRoutine = new Velreto.Client.Common.CheckBoxList();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.btnDashboard = new Velreto.Client.Common.VelretoButton();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.grpAB.SuspendLayout();
			this.grpAC.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.dtpDateOfEntry);
			this.groupBox3.Location = new System.Drawing.Point(8, 16);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(344, 48);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "1. Date of Entry";
			// 
			// dtpDateOfEntry
			// 
			this.dtpDateOfEntry.AccessibleName = "AB1";
			this.dtpDateOfEntry.Location = new System.Drawing.Point(8, 16);
			this.dtpDateOfEntry.LowCalendar = 0;
			this.dtpDateOfEntry.MonthOnly = false;
			this.dtpDateOfEntry.Name = "dtpDateOfEntry";
			this.dtpDateOfEntry.Size = new System.Drawing.Size(152, 24);
			this.dtpDateOfEntry.TabIndex = 0;
			this.dtpDateOfEntry.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbAB2);
			this.groupBox1.Location = new System.Drawing.Point(8, 64);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 64);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "2. Admitted From (At Entry)";
			// 
			// cmbAB2
			// 
			this.cmbAB2.AccessibleName = "AB2";
			this.cmbAB2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAB2.Location = new System.Drawing.Point(8, 24);
			this.cmbAB2.Name = "cmbAB2";
			this.cmbAB2.Size = new System.Drawing.Size(328, 21);
			this.cmbAB2.TabIndex = 0;
			this.cmbAB2.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.cmbLivedAlone);
			this.groupBox7.Location = new System.Drawing.Point(8, 128);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(152, 72);
			this.groupBox7.TabIndex = 2;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "3. Lived Alone (Prior to Entry)";
			// 
			// cmbLivedAlone
			// 
			this.cmbLivedAlone.AccessibleName = "AB3";
			this.cmbLivedAlone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLivedAlone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLivedAlone.Location = new System.Drawing.Point(8, 32);
			this.cmbLivedAlone.Name = "cmbLivedAlone";
			this.cmbLivedAlone.Size = new System.Drawing.Size(101, 21);
			this.cmbLivedAlone.TabIndex = 0;
			this.cmbLivedAlone.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtZIP);
			this.groupBox2.Location = new System.Drawing.Point(160, 128);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(192, 72);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "4.Zip Code of Prior Primary Residence";
			// 
			// txtZIP
			// 
			this.txtZIP.AccessibleName = "AB4";
			this.txtZIP.Location = new System.Drawing.Point(8, 32);
			this.txtZIP.MaxLength = 5;
			this.txtZIP.Name = "txtZIP";
			this.txtZIP.Size = new System.Drawing.Size(112, 20);
			this.txtZIP.TabIndex = 0;
			this.txtZIP.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cblResidentialHistory);
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Location = new System.Drawing.Point(8, 200);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(344, 216);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "5. Residential History 5 Years Prior to Entry";
			// 
			// cblResidentialHistory
			// 
			this.cblResidentialHistory.AccessibleName = "AB5";
			this.cblResidentialHistory.AutoScroll = true;
			this.cblResidentialHistory.BackColor = System.Drawing.SystemColors.Window;
			this.cblResidentialHistory.EnableInside = true;
			this.cblResidentialHistory.HasChanged = false;
			this.cblResidentialHistory.LabelSize = 3;
			this.cblResidentialHistory.ListType = Velreto.Client.Common.CheckBoxListType.NA;
			this.cblResidentialHistory.Location = new System.Drawing.Point(8, 56);
			this.cblResidentialHistory.Name = "cblResidentialHistory";
			this.cblResidentialHistory.Size = new System.Drawing.Size(328, 152);
			this.cblResidentialHistory.TabIndex = 1;
			this.cblResidentialHistory.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Check all settings resident lived in during 5 years prior to date of entry given " +
				"in item AB1";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Controls.Add(this.txtLifetimeOccupation);
			this.groupBox5.Location = new System.Drawing.Point(8, 416);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(344, 72);
			this.groupBox5.TabIndex = 5;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "6. Lifetime Occupations";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(304, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Put \"/\" between two occupations";
			// 
			// txtLifetimeOccupation
			// 
			this.txtLifetimeOccupation.AccessibleName = "AB6";
			this.txtLifetimeOccupation.Location = new System.Drawing.Point(8, 40);
			this.txtLifetimeOccupation.MaxLength = 21;
			this.txtLifetimeOccupation.Name = "txtLifetimeOccupation";
			this.txtLifetimeOccupation.Size = new System.Drawing.Size(328, 20);
			this.txtLifetimeOccupation.TabIndex = 1;
			this.txtLifetimeOccupation.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label3);
			this.groupBox6.Controls.Add(this.txtPrimaryLanguage);
			this.groupBox6.Controls.Add(this.cmbLanguage);
			this.groupBox6.Location = new System.Drawing.Point(8, 536);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(344, 96);
			this.groupBox6.TabIndex = 7;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "8. Language";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 1;
			this.label3.Text = "If other specify";
			// 
			// txtPrimaryLanguage
			// 
			this.txtPrimaryLanguage.AccessibleName = "AB8 Other";
			this.txtPrimaryLanguage.Location = new System.Drawing.Point(8, 64);
			this.txtPrimaryLanguage.MaxLength = 9;
			this.txtPrimaryLanguage.Name = "txtPrimaryLanguage";
			this.txtPrimaryLanguage.Size = new System.Drawing.Size(328, 20);
			this.txtPrimaryLanguage.TabIndex = 2;
			this.txtPrimaryLanguage.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// cmbLanguage
			// 
			this.cmbLanguage.AccessibleName = "AB8";
			this.cmbLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLanguage.Location = new System.Drawing.Point(8, 16);
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.Size = new System.Drawing.Size(328, 21);
			this.cmbLanguage.TabIndex = 0;
			this.cmbLanguage.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.cmbEducation);
			this.groupBox8.Location = new System.Drawing.Point(8, 488);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(344, 48);
			this.groupBox8.TabIndex = 6;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "7. Education (Highest level completed)";
			// 
			// cmbEducation
			// 
			this.cmbEducation.AccessibleName = "AB7";
			this.cmbEducation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbEducation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEducation.Location = new System.Drawing.Point(8, 16);
			this.cmbEducation.Name = "cmbEducation";
			this.cmbEducation.Size = new System.Drawing.Size(328, 21);
			this.cmbEducation.TabIndex = 0;
			this.cmbEducation.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.cmbMentalHealth);
			this.groupBox9.Controls.Add(this.label4);
			this.groupBox9.Location = new System.Drawing.Point(8, 632);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(344, 72);
			this.groupBox9.TabIndex = 8;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "9. Mental Health History";
			// 
			// cmbMentalHealth
			// 
			this.cmbMentalHealth.AccessibleName = "AB9";
			this.cmbMentalHealth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMentalHealth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMentalHealth.Location = new System.Drawing.Point(264, 16);
			this.cmbMentalHealth.Name = "cmbMentalHealth";
			this.cmbMentalHealth.Size = new System.Drawing.Size(72, 21);
			this.cmbMentalHealth.TabIndex = 1;
			this.cmbMentalHealth.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(248, 49);
			this.label4.TabIndex = 0;
			this.label4.Text = "Does resident\'s RECORD indicate any history of mental retardation, mental illness" +
				", or developmental disability problem?";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.dtpBackground);
			this.groupBox10.Location = new System.Drawing.Point(8, 960);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(344, 48);
			this.groupBox10.TabIndex = 10;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "11. Date Background Information Completed";
			// 
			// dtpBackground
			// 
			this.dtpBackground.AccessibleName = "AB11";
			this.dtpBackground.Location = new System.Drawing.Point(8, 16);
			this.dtpBackground.LowCalendar = 0;
			this.dtpBackground.MonthOnly = false;
			this.dtpBackground.Name = "dtpBackground";
			this.dtpBackground.Size = new System.Drawing.Size(152, 24);
			this.dtpBackground.TabIndex = 0;
			this.dtpBackground.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.cblMR_DDConditions);
			this.groupBox11.Controls.Add(this.label5);
			this.groupBox11.Location = new System.Drawing.Point(8, 704);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(344, 256);
			this.groupBox11.TabIndex = 9;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "10. Conditions Related to MR/DD Status";
			// 
			// cblMR_DDConditions
			// 
			this.cblMR_DDConditions.AccessibleName = "AB10";
			this.cblMR_DDConditions.AutoScroll = true;
			this.cblMR_DDConditions.BackColor = System.Drawing.SystemColors.Window;
			this.cblMR_DDConditions.EnableInside = true;
			this.cblMR_DDConditions.HasChanged = false;
			this.cblMR_DDConditions.LabelSize = 3;
			this.cblMR_DDConditions.ListType = Velreto.Client.Common.CheckBoxListType.NA;
			this.cblMR_DDConditions.Location = new System.Drawing.Point(8, 48);
			this.cblMR_DDConditions.Name = "cblMR_DDConditions";
			this.cblMR_DDConditions.Size = new System.Drawing.Size(328, 200);
			this.cblMR_DDConditions.TabIndex = 1;
			this.cblMR_DDConditions.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(328, 32);
			this.label5.TabIndex = 0;
			this.label5.Text = @"Check all conditions that are related to MR/DD status that were manifested before age 22, and are likely to continue indefinitely";
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Button";
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(8, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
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
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(672, 1061);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(586, 1061);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// grpAB
			// 
			this.grpAB.Controls.Add(this.groupBox3);
			this.grpAB.Controls.Add(this.groupBox1);
			this.grpAB.Controls.Add(this.groupBox4);
			this.grpAB.Controls.Add(this.groupBox5);
			this.grpAB.Controls.Add(this.groupBox6);
			this.grpAB.Controls.Add(this.groupBox9);
			this.grpAB.Controls.Add(this.groupBox11);
			this.grpAB.Controls.Add(this.groupBox2);
			this.grpAB.Controls.Add(this.groupBox10);
			this.grpAB.Controls.Add(this.groupBox7);
			this.grpAB.Controls.Add(this.groupBox8);
			this.grpAB.Location = new System.Drawing.Point(8, 40);
			this.grpAB.Name = "grpAB";
			this.grpAB.Size = new System.Drawing.Size(360, 1016);
			this.grpAB.TabIndex = 1;
			this.grpAB.TabStop = false;
			this.grpAB.Text = "AB";
			// 
			// grpAC
			// 
			this.grpAC.Controls.Add(this.groupBox12);
			this.grpAC.Location = new System.Drawing.Point(384, 40);
			this.grpAC.Name = "grpAC";
			this.grpAC.Size = new System.Drawing.Size(368, 1016);
			this.grpAC.TabIndex = 2;
			this.grpAC.TabStop = false;
			this.grpAC.Text = "AC";
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.cblCustomaryRoutine);
			this.groupBox12.Controls.Add(this.label6);
			this.groupBox12.Controls.Add(this.label7);
			this.groupBox12.Location = new System.Drawing.Point(8, 16);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(354, 840);
			this.groupBox12.TabIndex = 0;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "1. Customary Routine";
			// 
			// cblCustomaryRoutine
			// 
			this.cblCustomaryRoutine.AccessibleName = "AC1";
			this.cblCustomaryRoutine.AutoScroll = true;
			this.cblCustomaryRoutine.BackColor = System.Drawing.SystemColors.Window;
			this.cblCustomaryRoutine.EnableInside = true;
			this.cblCustomaryRoutine.HasChanged = false;
			this.cblCustomaryRoutine.LabelSize = 3;
			this.cblCustomaryRoutine.ListType = Velreto.Client.Common.CheckBoxListType.NA;
			this.cblCustomaryRoutine.Location = new System.Drawing.Point(8, 104);
			this.cblCustomaryRoutine.Name = "cblCustomaryRoutine";
			this.cblCustomaryRoutine.Size = new System.Drawing.Size(340, 728);
			this.cblCustomaryRoutine.TabIndex = 2;
			this.cblCustomaryRoutine.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(328, 32);
			this.label6.TabIndex = 1;
			this.label6.Text = "(Check all that apply.  If all information is UNKNOWN, check last box only.)";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(328, 48);
			this.label7.TabIndex = 0;
			this.label7.Text = "(In year prior to DATE OF ENTRY to this nursing home, or year last in community i" +
				"f now being admitted from another nursing home.)";
			// 
			// btnDashboard
			// 
			this.btnDashboard.AccessibleName = "Dashboard";
			this.btnDashboard.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDashboard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDashboard.Icon = "graph_24";
			this.btnDashboard.Location = new System.Drawing.Point(718, 8);
			this.btnDashboard.Name = "btnDashboard";
			this.btnDashboard.Size = new System.Drawing.Size(34, 33);
			this.btnDashboard.TabIndex = 33;
			this.btnDashboard.UseVisualStyleBackColor = false;
			this.btnDashboard.Visible = false;
			this.btnDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
			// 
			// PanelTabAB
			// 
			this.Controls.Add(this.btnDashboard);
			this.Controls.Add(this.grpAB);
			this.Controls.Add(this.grpAC);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnEdit);
			this.Name = "PanelTabAB";
			this.Size = new System.Drawing.Size(760, 1101);
			this.groupBox3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.grpAB.ResumeLayout(false);
			this.grpAC.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns a new array on each call, listing the two section codes this tab edits.
		/// </summary>
		public string[] MDSSections
		{
			get
			{
				return new string[] {"AB", "AC"};
			}
		}

		/// <summary>
		/// Read-only access to visitedname; nothing in this class changes it.
		/// </summary>
		public string VisitedName
		{
			get
			{
				return visitedname;
			}
		}
		#endregion

		#region Population UI

		/// <summary>
		/// Copies the first "MDS" row into the controls. It throws if that table has no rows. It
		/// only sets values and never clears them, so ClearUI must run first or values from an
		/// earlier record would remain.
		/// </summary>
		private void PopulateUI()
		{
			// The same row object is later edited in place by the Save handler.
			System.Data.DataRow row = ds.Tables["MDS"].Rows[0];

			// Casting DBNull to DateTime throws InvalidCastException. The empty catch blocks here
			// and below leave the control in its cleared state when a field is null.
			try 
			{
				dtpDateOfEntry.Text = ((DateTime)row["AB1"]).ToString("MM/dd/yyyy");
			} 
			catch {}
		
			try 
			{
				cmbAB2.SelectedValue = (int)row["AB2"];
			} 
			catch {}
            
			try 
			{
				cmbLivedAlone.SelectedValue = (int)row["AB3"];
			} 
			catch {}

			// DBNull.ToString() returns an empty string, so text fields need no null guard.
			txtZIP.Text = row["AB4"].ToString();

			// Both the value mask and its NA mask must be present, otherwise the list stays
			// cleared. Positions 0 through 30 are each tested with BinaryFormat.IsSetB, and a hit
			// marks the item whose key is that position written as a string. The NA mask is
			// applied before the checked mask.
			if (row["AB5"] != System.DBNull.Value && row["AB5N"] != System.DBNull.Value)
			{
				for (int i = 0; i < 31; i++) 
				{
					if (BinaryFormat.IsSetB(Convert.ToInt32(row["AB5N"]), i))
					{
						cblResidentialHistory.SetNA(i.ToString(), true);
					}
                
					if (BinaryFormat.IsSetB(Convert.ToInt32(row["AB5"]), i))
					{
						cblResidentialHistory.SetChecked(i.ToString(), true);
					}
				}
			}

			// The same pattern as AB4: a null value becomes an empty string.
			txtLifetimeOccupation.Text = row["AB6"].ToString();

			try 
			{
				cmbEducation.SelectedValue = (int)row["AB7"];
			} 
			catch {}
            
			try 
			{
				// The stored column is AB8A, while the designer labels this control only "AB8";
				// the free text for AB8 goes to AB8B.
				cmbLanguage.SelectedValue = (int)row["AB8A"];
			} 
			catch {}

			txtPrimaryLanguage.Text = row["AB8B"].ToString();
            
			try 
			{
				cmbMentalHealth.SelectedValue = (int)row["AB9"];
			} 
			catch {}


			// Decoded the same way as AB5, using the AB10 and AB10N pair.
			if (row["AB10"] != System.DBNull.Value && row["AB10N"] != System.DBNull.Value)
			{
				for (int i = 0; i < 31; i++) 
				{
					if (BinaryFormat.IsSetB(Convert.ToInt32(row["AB10N"]), i))
					{
						cblMR_DDConditions.SetNA(i.ToString(), true);
					}
                
					if (BinaryFormat.IsSetB(Convert.ToInt32(row["AB10"]), i))
					{
						cblMR_DDConditions.SetChecked(i.ToString(), true);
					}
				}
			}
		

			try 
			{
				dtpBackground.Text = ((DateTime)row["AB11"]).ToString("MM/dd/yyyy");
			} 
			catch {}





			// Decoded the same way as AB5. The keys "0" through "24" in this list match the
			// positions tested here.
			if (row["AC1"] != System.DBNull.Value && row["AC1N"] != System.DBNull.Value)
			{
				for (int i = 0; i < 31; i++) 
				{
					if (BinaryFormat.IsSetB(Convert.ToInt32(row["AC1N"]), i))
					{
						cblCustomaryRoutine.SetNA(i.ToString(), true);
					}
                
					if (BinaryFormat.IsSetB(Convert.ToInt32(row["AC1"]), i))
					{
						cblCustomaryRoutine.SetChecked(i.ToString(), true);
					}
				}
			}
		}

		/// <summary>
		/// Index 0 in each combo box is the (-1, "") row that Initialize adds first, so the combo
		/// boxes show blank. The date pickers and checkbox lists are emptied through their own
		/// clear methods.
		/// </summary>
		private void ClearUI()
		{
			dtpDateOfEntry.ClearDate();
			cmbAB2.SelectedIndex = 0;
			cmbLivedAlone.SelectedIndex = 0;
			txtZIP.Text = "";
			cblResidentialHistory.ClearChecked();
			txtLifetimeOccupation.Text = "";
			cmbEducation.SelectedIndex = 0;
			cmbLanguage.SelectedIndex = 0;
			cmbMentalHealth.SelectedIndex = 0;
			cblMR_DDConditions.ClearChecked();
			dtpBackground.ClearDate();
			cblCustomaryRoutine.ClearChecked();
		}

		#endregion

		#region Validation Methods
		/// <summary>
		/// Collects every failure into one message so the user sees all problems at once. It
		/// returns false after showing that message and true otherwise.
		/// </summary>
		private bool IsValid()
		{
			bool bIsValid = true;

			string strMessage = "";

			// Empty dates are allowed. A date is only checked when text is present, and it must
			// parse and must not be in the future.
			if (dtpDateOfEntry.Text.Trim().Length > 0)
			{
				if ((!dtpDateOfEntry.CheckValidDate()) || (dtpDateOfEntry.IsFuture()))
				{
					bIsValid = false;
					strMessage += "Invalid Date of Entry\n";
				}
			}

			if (dtpBackground.Text.Trim().Length > 0)
			{
				if ((!dtpBackground.CheckValidDate()) || (dtpBackground.IsFuture()))
				{
					bIsValid = false;
					strMessage += "Invalid Background Information Date\n";
				}
			}

			// If MDSNA row 96 is enabled, a ZIP of exactly five dashes (the box's MaxLength) skips
			// the format check. Any other text, including an empty box, must pass Format.CheckZIP.
			bool bIsPERSID = false;
			DataRow r = ds.Tables["MDSNA"].Rows.Find(new Object[]{96});
			if (r != null && (int)r["Enable"] == 1)
			{
				if (txtZIP.Text == "-----")
				{
					bIsPERSID = true;
				}
			}
			if (!bIsPERSID && !Format.CheckZIP(txtZIP.Text.Trim()))
			{
				bIsValid = false;
				strMessage += "Invalid ZIP Code\n";
			}

			// The flag is reused for occupation. Twenty-one dashes (the MaxLength) are accepted
			// only if MDSNA row 97 is enabled. Otherwise any hyphen fails, so "nurse-aide" is
			// rejected.
			bIsPERSID = false;
			r = ds.Tables["MDSNA"].Rows.Find(new Object[]{97});
			if (r != null && (int)r["Enable"] == 1)
			{
				if (txtLifetimeOccupation.Text == "---------------------")
				{
					bIsPERSID = true;
				}
			}
			if (!bIsPERSID && txtLifetimeOccupation.Text.IndexOf("-") > -1)
			{
				bIsValid = false;
				strMessage += "Invalid Life Time Occupation\n";
			}
			
			// Entry 24 of the customary routine list is the "UNKNOWN" item (y.), and it may never
			// be marked NA.
			if (cblCustomaryRoutine[24].NA)
			{
				bIsValid = false;
				strMessage += "Invalid AC1y.  AC1y cannot be NA\n";
			}
			
			if (!bIsValid)
			{
				MessageBox.Show(strMessage, "Error: MDS Section AB/AC");
			}
			return bIsValid;
		}
		#endregion

		#region SetReadOnly and Button Event Handling
		/// <summary>
		/// Walks the whole control tree recursively, so controls nested inside the group boxes are
		/// reached too. Passing true locks input and enables only Edit; passing false does the
		/// reverse for Save and Cancel.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{
			foreach (Control c in coll)
			{
				if (c is TextBox)
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}
				if (c is CustomComboBox)
				{
					((CustomComboBox)c).Enabled = !bFlag;
				}
				if (c is DateTimePickerCustom)
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				}
				if (c is Button)
				{
					// The dashboard button is skipped, and so are its children, so it keeps the
					// visibility and enabled state that Initialize gave it.
					if (((Button) c).Name == "btnDashboard") continue;
					
					// Save and Cancel follow input editability. Every other button is enabled only
					// while the panel is read-only.
					if (((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel")
					{
						c.Enabled = !bFlag;
					}
					else
					{
						((Button)c).Enabled = bFlag;
					}
				}
				if (c is CheckBoxList)
				{
					((CheckBoxList)c).EnableInside = !bFlag;
					((CheckBoxList)c).TabStop = !bFlag;
				}
		
				// Recurse before leaving this control; leaf controls simply have empty
				// collections.
				SetReadOnly(c.Controls, bFlag);
			}
			// Set at each level of the recursion, always to the same value, which is !bFlag.
			editmode = !bFlag;
		}
		/// <summary>
		/// The parent must be a TabPage or the cast throws. The same holds in Cancel and
		/// Initialize.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(this.Controls, false);

			((TabPage)Parent).AutoScrollPosition = new Point(0, 0);
			// Focus moves to the first field, AB1, once editing starts.
			dtpDateOfEntry.Focus();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Full AB");

		}

		/// <summary>
		/// Asks for confirmation only while editing. Reloading through Initialize refetches the
		/// record, drops changes made to the row and locks the panel again.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (editmode)
			{
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					return;
				}
			}
			
			Initialize(this.MDSID);
			((TabPage)Parent).AutoScrollPosition = new Point(0, 0);
		  
		}

		/// <summary>
		/// Writes every control into the first "MDS" row between BeginEdit and EndEdit, then sends
		/// only the changed data.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (!IsValid())
			{
				return;
			}

			System.Data.DataRow row = ds.Tables["MDS"].Rows[0];
			row.BeginEdit();
			
			try 
			{
				// If parsing fails, AB1 keeps its previous value. AB11 below is set to DBNull
				// instead.
				row["AB1"] = DateTime.Parse(dtpDateOfEntry.Text.Trim());
			}
			catch {}
			
			// The blank combo row stores -1 and an NA choice stores -2; these are the ids from
			// Initialize's lookup tables.
			row["AB2"] = cmbAB2.SelectedValue;
			row["AB3"] = cmbLivedAlone.SelectedValue;
			row["AB4"] = txtZIP.Text.Trim(); 

			// Each listed item's SetBit updates both the value mask and the NA mask by reference,
			// keyed by its position. Both masks start at zero, so unchecked positions come out as
			// zero.
			int iAB5 = 0;
			int iAB5N = 0;
			ArrayList coll1 = cblResidentialHistory.GetCheckBoxes();
			for (int i = 0;i < coll1.Count; i++)
			{
				cblResidentialHistory[Convert.ToInt32(coll1[i])].SetBit(ref iAB5, ref iAB5N, Convert.ToInt32(coll1[i]));
			}
			row["AB5N"] = iAB5N;
			row["AB5"] = iAB5;

			row["AB6"] = txtLifetimeOccupation.Text.Trim(); 
			row["AB7"] = cmbEducation.SelectedValue;

			try
			{
				// If reading the language value throws, AB8A is stored as DBNull.
				row["AB8A"] = cmbLanguage.SelectedValue; 
			}
			catch
			{
				row["AB8A"] = System.DBNull.Value;
			}

			row["AB8B"] = txtPrimaryLanguage.Text.Trim();
			row["AB9"] = cmbMentalHealth.SelectedValue; 

			int iAB10 = 0;
			int iAB10N = 0;
			coll1 = cblMR_DDConditions.GetCheckBoxes();
			for (int i = 0;i < coll1.Count; i++)
			{
				cblMR_DDConditions[Convert.ToInt32(coll1[i])].SetBit(ref iAB10, ref iAB10N, Convert.ToInt32(coll1[i]));
			}
			row["AB10N"] = iAB10N;
			row["AB10"] = iAB10;

			try 
			{
				row["AB11"] = DateTime.Parse(dtpBackground.Text.Trim());
			}
			catch 
			{
				row["AB11"] = System.DBNull.Value;
			}

			int iAC1 = 0;
			int iAC1N = 0;
			coll1 = cblCustomaryRoutine.GetCheckBoxes();
			for (int i = 0;i < coll1.Count; i++)
			{
				cblCustomaryRoutine[Convert.ToInt32(coll1[i])].SetBit(ref iAC1, ref iAC1N, Convert.ToInt32(coll1[i]));
			}
			row["AC1N"] = iAC1N;
			row["AC1"] = iAC1;
			
			// Saves a round trip when nothing changed, because HasChanges is then false and no
			// service call is made.
			row.EndEdit();

			if (ds.HasChanges())
			{
				int retval = wsMDS.SetMDSSectionAB(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				
				// A return of 0 means success: the record reloads and the tab is marked visited.
				// Any other value leaves the edited row in memory and keeps edit mode on.
				if (retval == 0)
				{
					Initialize(this.MDSID);
					TabVisited();
				}
				else
				{
					MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section AB/AC");
				}
			}
		  
		}
		#endregion
		
		#region Population
		/// <summary>
		/// Runs the access check, loads the data, builds the choice lists once, fills the controls
		/// and applies the locks. It returns false and hides the panel when access is denied.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{
			base.Initialize(pMDSID);

			int retval = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Full AB", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true);
			// A CheckAccess result above 2 hides the panel before any data is loaded.
			if (retval > 2)
			{
				this.Visible = false;
				return false;
			}
			else
			{
				this.Visible = true;
			}

			#region nG Specific
			// Shows the dashboard button only when the care chart is enabled. It uses category 1
			// for AB and 2 for AC, the same mapping as the dashboard click handler.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
			{
				btnDashboard.Visible = true;
				List<int> CategoryIDList = new List<int>();
				if (grpAB.Visible) CategoryIDList.Add(1);
				if (grpAC.Visible) CategoryIDList.Add(2);

				btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(CategoryIDList);
			}
			#endregion
			
			ds = this.wsMDS.GetMDSSectionAB(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			DataTable t = ds.Tables["MDSNA"];
			// Rows.Find below needs a primary key; without one it throws
			// MissingPrimaryKeyException.
			t.PrimaryKey = new DataColumn[]{ds.Tables["MDSNA"].Columns["xMDSNAID"]};

			// The lists are built only on the first call, while the residential history list is
			// still empty. Later calls reuse them, so the NA options reflect the MDSNA rows of the
			// first record loaded.
			if (cblResidentialHistory.Count == 0)
			{
				DataTable tt;

				tt = new DataTable("xLivedAlone");
				tt.Columns.Add("xLivedAloneID", typeof(int));
				tt.Columns.Add("Description", typeof(string));
				// Every lookup table starts with -1 and a blank text, which ClearUI selects. A -2
				// "NA" row is added only when the matching MDSNA row exists and has Enable 1.
				tt.Rows.Add(new object[]{-1, ""});
				tt.Rows.Add(new object[]{0, "0. No"});
				tt.Rows.Add(new object[]{1, "1. Yes"});
				tt.Rows.Add(new object[]{2, "2. In other facility"});
				DataRow row = ds.Tables["MDSNA"].Rows.Find(new Object[]{87});
				if (row != null && (int)row["Enable"] == 1)
				{
					tt.Rows.Add(new object[]{-2, "NA"});
				}
				cmbLivedAlone.ValueMember = "xLivedAloneID";
				cmbLivedAlone.DisplayMember = "Description";
				cmbLivedAlone.DataSource = tt;

				tt = new DataTable("xEducation");
				tt.Columns.Add("xEducationID", typeof(int));
				tt.Columns.Add("Description", typeof(string));
				tt.Rows.Add(new object[]{-1, ""});
				tt.Rows.Add(new object[]{1, "1. No schooling"});
				tt.Rows.Add(new object[]{2, "2. 8th Grade"});
				tt.Rows.Add(new object[]{3, "3. 9-11 Grades"});
				tt.Rows.Add(new object[]{4, "4. High School"});
				tt.Rows.Add(new object[]{5, "5. Technical school or trade school"});
				tt.Rows.Add(new object[]{6, "6. Some college"});
				tt.Rows.Add(new object[]{7, "7. Bachelor\'s degree"});
				tt.Rows.Add(new object[]{8, "8. Graduate degree"});
				row = ds.Tables["MDSNA"].Rows.Find(new Object[]{88});
				if (row != null && (int)row["Enable"] == 1)
				{
					tt.Rows.Add(new object[]{-2, "NA"});
				}
				cmbEducation.ValueMember = "xEducationID";
				cmbEducation.DisplayMember = "Description";
				cmbEducation.DataSource = tt;

				tt = new DataTable("xMentalHealth");
				tt.Columns.Add("xMentalHealthID", typeof(int));
				tt.Columns.Add("Description", typeof(string));
				tt.Rows.Add(new object[]{-1, ""});
				tt.Rows.Add(new object[]{0, "0. No"});
				tt.Rows.Add(new object[]{1, "1. Yes"});
				row = ds.Tables["MDSNA"].Rows.Find(new Object[]{3});
				if (row != null && (int)row["Enable"] == 1)
				{
					tt.Rows.Add(new object[]{-2, "NA"});
				}
				cmbMentalHealth.ValueMember = "xMentalHealthID";
				cmbMentalHealth.DisplayMember = "Description";
				cmbMentalHealth.DataSource = tt;

				tt = new DataTable("xLanguage");
				tt.Columns.Add("xLanguageID", typeof(int));
				tt.Columns.Add("Description", typeof(string));
				tt.Rows.Add(new object[]{-1, ""});
				tt.Rows.Add(new object[]{0, "0. English"});
				tt.Rows.Add(new object[]{1, "1. Spanish"});
				tt.Rows.Add(new object[]{2, "2. French"});
				tt.Rows.Add(new object[]{3, "3. Other"});
				row = ds.Tables["MDSNA"].Rows.Find(new Object[]{2});
				if (row != null && (int)row["Enable"] == 1)
				{
					tt.Rows.Add(new object[]{-2, "NA"});
				}
				cmbLanguage.ValueMember = "xLanguageID";
				cmbLanguage.DisplayMember = "Description";
				cmbLanguage.DataSource = tt;

				tt = new DataTable("xAB2");
				tt.Columns.Add("xAB2ID", typeof(int));
				tt.Columns.Add("Description", typeof(string));
				tt.Rows.Add(new object[]{-1, ""});
				tt.Rows.Add(new object[]{1, "1. Private home/apt. with no home health services"});
				tt.Rows.Add(new object[]{2, "2. Private home/apt. with home health services"});
				tt.Rows.Add(new object[]{3, "3. Board and care/assisted living/group home"});
				tt.Rows.Add(new object[]{4, "4. Nursing home"});
				tt.Rows.Add(new object[]{5, "5. Acute care hospital"});
				tt.Rows.Add(new object[]{6, "6. Psychiatric hospital, MR/DD facility"});
				tt.Rows.Add(new object[]{7, "7. Rehabilitation hospital"});
				tt.Rows.Add(new object[]{8, "8. Other"});
				row = ds.Tables["MDSNA"].Rows.Find(new Object[]{86});
				if (row != null && (int)row["Enable"] == 1)
				{
					tt.Rows.Add(new object[]{-2, "NA"});
				}

				cmbAB2.ValueMember = "xAB2ID";
				cmbAB2.DisplayMember = "Description";
				cmbAB2.DataSource = tt;

				// For checkbox lists the test is reversed: only an existing row with Enable 0
				// switches the list to NoNA. A missing row keeps NA available.
				row = ds.Tables["MDSNA"].Rows.Find(new Object[]{1});
				if (row != null && (int)row["Enable"] == 0)
				{
					cblResidentialHistory.ListType = CheckBoxListType.NoNA;
				}
                            
				// The fourth argument is the key that links an item to its bit position in AB5,
				// AB10 and AC1. Entries with an empty key have no position.
				cblResidentialHistory.AddItem("Prior stay at this nursing home", false, false, "0", "a.");
				cblResidentialHistory.AddItem("Stay at other nursing home", false, false, "1", "b.");
				cblResidentialHistory.AddItem("Other residential facility - board and care home, assisted living, group home", false, false, "2", "c.");
				cblResidentialHistory.AddItem("MH/psychiatric setting", false, false, "3", "d.");
				cblResidentialHistory.AddItem("MR/DD setting", false, false, "4", "e.");
				cblResidentialHistory.AddItem("NONE OF THE ABOVE", false, false, "5", "f.");

				row = ds.Tables["MDSNA"].Rows.Find(new Object[]{4});
				if (row != null && (int)row["Enable"] == 0)
				{
					cblMR_DDConditions.ListType = CheckBoxListType.NoNA;
				}
                            
				cblMR_DDConditions.AddItem("Not applicable - no MR/DD (Skip to AB11)", false, false, "0", "a.");
				cblMR_DDConditions.AddItem(" ", true, false, "", " ");
				cblMR_DDConditions.AddItem("MR/DD with organic condition", true, false, "", " ");
				cblMR_DDConditions.AddItem("Down\'s Syndrome", false, false, "1", "b.");
				cblMR_DDConditions.AddItem("Autism", false, false, "2", "c.");
				cblMR_DDConditions.AddItem("Epilepsy", false, false, "3", "d.");
				cblMR_DDConditions.AddItem("Other organic condition related to MR/DD", false, false, "4", "e.");
				cblMR_DDConditions.AddItem(" ", true, false, "", " ");
				cblMR_DDConditions.AddItem("MR/DD with no organic condition", false, false, "5", "f.");

				row = ds.Tables["MDSNA"].Rows.Find(new Object[]{5});
				if (row != null && (int)row["Enable"] == 0)
				{
					cblCustomaryRoutine.ListType = CheckBoxListType.NoNA;
				}
                            
				cblCustomaryRoutine.AddItem("CYCLE OF DAILY EVENTS", true, false, "", " ");
				cblCustomaryRoutine.AddItem("Stays up late at night (e.g., after 9 pm)", false, false, "0", "a.");
				cblCustomaryRoutine.AddItem("Naps regularly during the day (at least 1 hour)", false, false, "1", "b.");
				cblCustomaryRoutine.AddItem("Goes out 1+ days a week", false, false, "2", "c.");
				cblCustomaryRoutine.AddItem("Stays busy with hobbies, reading, or fixed daily routine", false, false, "3", "d.");
				cblCustomaryRoutine.AddItem("Spends most of time alone or watching TV", false, false, "4", "e.");
				cblCustomaryRoutine.AddItem("Moves indepentently indoors (with appliances, if used)", false, false, "5", "f.");
				cblCustomaryRoutine.AddItem("Use of tobacco products at least daily", false, false, "6", "g.");
				cblCustomaryRoutine.AddItem("NONE OF THE ABOVE", false, false, "7", "h.");
				cblCustomaryRoutine.AddItem(" ", true, false, "", " ");
				cblCustomaryRoutine.AddItem("EATING PATTERNS", true, false, "", " ");
				cblCustomaryRoutine.AddItem("Distinct food preferences", false, false, "8", "i.");
				cblCustomaryRoutine.AddItem("Eats between meals all or most days", false, false, "9", "j.");
				cblCustomaryRoutine.AddItem("Use of alcoholic beverage(s) at least weekly", false, false, "10", "k.");
				cblCustomaryRoutine.AddItem("NONE OF THE ABOVE", false, false, "11", "l.");
				cblCustomaryRoutine.AddItem(" ", true, false, "", " ");
				cblCustomaryRoutine.AddItem("ADL PATTERNS", true, false, "", " ");
				cblCustomaryRoutine.AddItem("In bedclothes much of day", false, false, "12", "m.");
				cblCustomaryRoutine.AddItem("Wakens to toilet all or most nights", false, false, "13", "n.");
				cblCustomaryRoutine.AddItem("Has irregular bowel movement pattern", false, false, "14", "o.");
				cblCustomaryRoutine.AddItem("Showers for bathing", false, false, "15", "p.");
				cblCustomaryRoutine.AddItem("Bathing in PM", false, false, "16", "q.");
				cblCustomaryRoutine.AddItem("NONE OF THE ABOVE", false, false, "17", "r.");
				cblCustomaryRoutine.AddItem(" ", true, false, "", " ");
				cblCustomaryRoutine.AddItem("INVOLVEMENT PATTERNS", true, false, "", " ");
				cblCustomaryRoutine.AddItem("Daily contact with relatives/close friends", false, false, "18", "s.");
				cblCustomaryRoutine.AddItem("Usually attends church, temple, synagogue (etc.)", false, false, "19", "t.");
				cblCustomaryRoutine.AddItem("Finds strength in faith", false, false, "20", "u.");
				cblCustomaryRoutine.AddItem("Daily animal companion/presence", false, false, "21", "v.");
				cblCustomaryRoutine.AddItem("Involved in group activities", false, false, "22", "w.");
				cblCustomaryRoutine.AddItem("NONE OF THE ABOVE", false, false, "23", "x.");
				cblCustomaryRoutine.AddItem(" ", true, false, "", " ");
				cblCustomaryRoutine.AddItem("UNKNOWN-Resident/family unable to provide information", false, false, "24", "y.");				         
			}

			// Clear, then fill, then lock; this order ensures a reloaded record never shows values
			// left over from the previous one.
			ClearUI();

			PopulateUI();

			SetReadOnly(this.Controls, true);

			cblCustomaryRoutine.AutoScrollPosition = new Point(0,0);
			cblMR_DDConditions.AutoScrollPosition = new Point(0,0);
			cblResidentialHistory.AutoScrollPosition = new Point(0,0);
			((TabPage)Parent).AutoScrollPosition = new Point(0, 0);

			// Can not change anyting if locked
			if (ds.Tables["MDS"].Rows[0]["SubmissionDate"] != System.DBNull.Value)
				this.btnEdit.Enabled = false;
			
			// Can not change anyting if OBRA COMPLETE
			if (ds.Tables["MDS"].Rows[0]["AT2"] != System.DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
				this.btnEdit.Enabled = false;			

			// Can not change if Submission Status = Approved AND Enable Locking  = 1
			if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != System.DBNull.Value &&
				(int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 &&
				(int) ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
					this.btnEdit.Enabled = false;

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Full AB");

			// Data is loaded at this point even if the checks above disabled Edit.
			return true;
		}
		#endregion

        private void btnDashboard_Click(object sender, EventArgs e)
        {
			// Builds the same category list as Initialize from the visibility of the two group
			// boxes.
			List<int> CategoryIDList = new List<int>();
			if (grpAB.Visible) CategoryIDList.Add(1);
			if (grpAC.Visible) CategoryIDList.Add(2);

			MDSDashboardHelper.ShowMDSDashboard(CategoryIDList, this.pnlParentForm.AssessmentReferenceDate);
        }

        /// <summary>
        /// Wired to the Enter event of every data entry control. It passes the focused control to
        /// ShowPreviousAnswer.
        /// </summary>
        private void OnMDSFieldFocus(object sender, EventArgs e)
        {
            ShowPreviousAnswer(sender);
        }
	}
}
