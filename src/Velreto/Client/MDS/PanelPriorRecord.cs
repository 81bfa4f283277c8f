/*
 * Shows the prior-record section of an assessment as a read-only tab: name, gender, birthdate,
 * SSN, primary-reason and assessment-type codes, and three prior dates. Initialize checks access
 * for "MDS Prior Record" and hides the panel, returning false, when the level is above 2.
 * Otherwise it loads the record through the web service and adds lookup tables copied from cached
 * support data. It then fills the choice lists once, clears and repopulates every input, locks
 * them with a recursive SetReadOnly and applies panel security. Entering any input passes that
 * control to ShowPreviousAnswer.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	public class PanelPriorRecord : MDSTabBase, iMDSTab
	{
		private System.Windows.Forms.GroupBox grpPriorRecord;
		private System.Windows.Forms.GroupBox groupBox13;
		private Velreto.Client.Common.DateTimePickerCustom dtpR4;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox txtSuffix;
		private System.Windows.Forms.TextBox txtMiddleName;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Label lblFirstName;
		private System.Windows.Forms.Label lblMiddleName;
		private System.Windows.Forms.Label lblLastName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox8;
		private Velreto.Client.Common.CheckBoxList cblAssessmentType;
		private System.Windows.Forms.GroupBox Groupbox;
		private Velreto.Client.Common.CheckBoxList cblPrimaryReason;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox txtSSN;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox3;
		private Velreto.Client.Common.CustomComboBox cmbGender;
		private System.Windows.Forms.GroupBox groupBox7;
		private Velreto.Client.Common.DateTimePickerCustom dtpDOB;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region IMDS Members properties
		/// <summary>
		/// Holds the record from GetMDSPriorRecord plus the copied lookup tables; it is replaced on
		/// each Initialize call.
		/// </summary>
		private DataSet ds;
		
		private string visitedname = "VisitedPriorRecord"; 

		#endregion
		private Velreto.Client.Common.DateTimePickerCustom dtpA3A;
		private Velreto.Client.Common.DateTimePickerCustom dtpA4A;

		#region Class Methods - Initialization and Tear down ================
		public PanelPriorRecord()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region IMDS Members methods

		public string[] MDSSections
		{
			// A new one-element array is built on every read, so callers never share or alter one
			// instance.
			get{ return new string[] {"AA"}; }
		}

		public string VisitedName
		{
			get {return visitedname;}
		}

		#endregion  
        

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);


		}   

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpPriorRecord = new System.Windows.Forms.GroupBox();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.dtpR4 = new Velreto.Client.Common.DateTimePickerCustom();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.dtpA3A = new Velreto.Client.Common.DateTimePickerCustom();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.dtpA4A = new Velreto.Client.Common.DateTimePickerCustom();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtSuffix = new System.Windows.Forms.TextBox();
			this.txtMiddleName = new System.Windows.Forms.TextBox();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.txtFirstName = new System.Windows.Forms.TextBox();
			this.lblFirstName = new System.Windows.Forms.Label();
			this.lblMiddleName = new System.Windows.Forms.Label();
			this.lblLastName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.cblAssessmentType = new Velreto.Client.Common.CheckBoxList();
			this.Groupbox = new System.Windows.Forms.GroupBox();
			this.cblPrimaryReason = new Velreto.Client.Common.CheckBoxList();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.txtSSN = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cmbGender = new Velreto.Client.Common.CustomComboBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.dtpDOB = new Velreto.Client.Common.DateTimePickerCustom();
			this.grpPriorRecord.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.Groupbox.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpPriorRecord
			// 
			this.grpPriorRecord.Controls.Add(this.groupBox13);
			this.grpPriorRecord.Controls.Add(this.groupBox4);
			this.grpPriorRecord.Controls.Add(this.groupBox6);
			this.grpPriorRecord.Controls.Add(this.groupBox2);
			this.grpPriorRecord.Controls.Add(this.groupBox8);
			this.grpPriorRecord.Controls.Add(this.Groupbox);
			this.grpPriorRecord.Controls.Add(this.groupBox5);
			this.grpPriorRecord.Controls.Add(this.groupBox3);
			this.grpPriorRecord.Controls.Add(this.groupBox7);
			this.grpPriorRecord.Location = new System.Drawing.Point(8, 40);
			this.grpPriorRecord.Name = "grpPriorRecord";
			this.grpPriorRecord.Size = new System.Drawing.Size(744, 760);
			this.grpPriorRecord.TabIndex = 14;
			this.grpPriorRecord.TabStop = false;
			this.grpPriorRecord.Text = "Prior Record Section";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.dtpR4);
			this.groupBox13.Location = new System.Drawing.Point(12, 696);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(360, 56);
			this.groupBox13.TabIndex = 31;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Prior R4. Discharge Date";
			// 
			// dtpR4
			// 
			this.dtpR4.AccessibleName = "R4";
			this.dtpR4.Location = new System.Drawing.Point(8, 24);
			this.dtpR4.LowCalendar = 0;
			this.dtpR4.MonthOnly = false;
			this.dtpR4.Name = "dtpR4";
			this.dtpR4.Size = new System.Drawing.Size(144, 24);
			this.dtpR4.TabIndex = 0;
			this.dtpR4.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.dtpA3A);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(12, 640);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(360, 56);
			this.groupBox4.TabIndex = 29;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Prior A3. Assessment Reference Date";
			// 
			// dtpA3A
			// 
			this.dtpA3A.AccessibleName = "A3";
			this.dtpA3A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtpA3A.Location = new System.Drawing.Point(8, 20);
			this.dtpA3A.LowCalendar = 0;
			this.dtpA3A.MonthOnly = false;
			this.dtpA3A.Name = "dtpA3A";
			this.dtpA3A.Size = new System.Drawing.Size(144, 24);
			this.dtpA3A.TabIndex = 0;
			this.dtpA3A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.dtpA4A);
			this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox6.Location = new System.Drawing.Point(376, 640);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(360, 56);
			this.groupBox6.TabIndex = 30;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Prior A4. Date of Reentry";
			// 
			// dtpA4A
			// 
			this.dtpA4A.AccessibleName = "A4";
			this.dtpA4A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtpA4A.Location = new System.Drawing.Point(8, 20);
			this.dtpA4A.LowCalendar = 0;
			this.dtpA4A.MonthOnly = false;
			this.dtpA4A.Name = "dtpA4A";
			this.dtpA4A.Size = new System.Drawing.Size(128, 24);
			this.dtpA4A.TabIndex = 0;
			this.dtpA4A.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtSuffix);
			this.groupBox2.Controls.Add(this.txtMiddleName);
			this.groupBox2.Controls.Add(this.txtLastName);
			this.groupBox2.Controls.Add(this.txtFirstName);
			this.groupBox2.Controls.Add(this.lblFirstName);
			this.groupBox2.Controls.Add(this.lblMiddleName);
			this.groupBox2.Controls.Add(this.lblLastName);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(12, 24);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(720, 56);
			this.groupBox2.TabIndex = 23;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Prior AA1. Name";
			// 
			// txtSuffix
			// 
			this.txtSuffix.AccessibleName = "AA1D";
			this.txtSuffix.Location = new System.Drawing.Point(640, 24);
			this.txtSuffix.Name = "txtSuffix";
			this.txtSuffix.Size = new System.Drawing.Size(56, 20);
			this.txtSuffix.TabIndex = 7;
			this.txtSuffix.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtMiddleName
			// 
			this.txtMiddleName.AccessibleName = "AA1B";
			this.txtMiddleName.Location = new System.Drawing.Point(280, 24);
			this.txtMiddleName.MaxLength = 1;
			this.txtMiddleName.Name = "txtMiddleName";
			this.txtMiddleName.Size = new System.Drawing.Size(72, 20);
			this.txtMiddleName.TabIndex = 3;
			this.txtMiddleName.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtLastName
			// 
			this.txtLastName.AccessibleName = "AA1C";
			this.txtLastName.Location = new System.Drawing.Point(416, 24);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(168, 20);
			this.txtLastName.TabIndex = 5;
			this.txtLastName.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtFirstName
			// 
			this.txtFirstName.AccessibleName = "AA1A";
			this.txtFirstName.Location = new System.Drawing.Point(56, 24);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(144, 20);
			this.txtFirstName.TabIndex = 1;
			this.txtFirstName.Enter += new System.EventHandler(this.OnMDSFieldFocus);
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
			this.lblMiddleName.Location = new System.Drawing.Point(216, 24);
			this.lblMiddleName.Name = "lblMiddleName";
			this.lblMiddleName.Size = new System.Drawing.Size(72, 20);
			this.lblMiddleName.TabIndex = 2;
			this.lblMiddleName.Text = "b. Mid Initial";
			// 
			// lblLastName
			// 
			this.lblLastName.Location = new System.Drawing.Point(368, 24);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new System.Drawing.Size(48, 20);
			this.lblLastName.TabIndex = 4;
			this.lblLastName.Text = "c. Last";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(592, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 20);
			this.label1.TabIndex = 6;
			this.label1.Text = "d. Suffix";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.cblAssessmentType);
			this.groupBox8.Location = new System.Drawing.Point(12, 424);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(720, 216);
			this.groupBox8.TabIndex = 28;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Prior AA8 b. Codes for Assessment";
			// 
			// cblAssessmentType
			// 
			this.cblAssessmentType.AccessibleName = "AA8B";
			this.cblAssessmentType.AutoScroll = true;
			this.cblAssessmentType.BackColor = System.Drawing.SystemColors.Window;
			this.cblAssessmentType.EnableInside = true;
			this.cblAssessmentType.HasChanged = false;
			this.cblAssessmentType.LabelSize = 3;
			this.cblAssessmentType.ListType = Velreto.Client.Common.CheckBoxListType.Text;
			this.cblAssessmentType.Location = new System.Drawing.Point(8, 16);
			this.cblAssessmentType.Name = "cblAssessmentType";
			this.cblAssessmentType.Size = new System.Drawing.Size(704, 192);
			this.cblAssessmentType.TabIndex = 0;
			this.cblAssessmentType.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// Groupbox
			// 
			this.Groupbox.Controls.Add(this.cblPrimaryReason);
			this.Groupbox.Location = new System.Drawing.Point(12, 136);
			this.Groupbox.Name = "Groupbox";
			this.Groupbox.Size = new System.Drawing.Size(720, 283);
			this.Groupbox.TabIndex = 27;
			this.Groupbox.TabStop = false;
			this.Groupbox.Text = "Prior AA8 a. Primary Reason for Assessment";
			// 
			// cblPrimaryReason
			// 
			this.cblPrimaryReason.AccessibleName = "AA8A";
			this.cblPrimaryReason.AutoScroll = true;
			this.cblPrimaryReason.BackColor = System.Drawing.SystemColors.Window;
			this.cblPrimaryReason.EnableInside = true;
			this.cblPrimaryReason.HasChanged = false;
			this.cblPrimaryReason.LabelSize = 3;
			this.cblPrimaryReason.ListType = Velreto.Client.Common.CheckBoxListType.Text;
			this.cblPrimaryReason.Location = new System.Drawing.Point(8, 16);
			this.cblPrimaryReason.Name = "cblPrimaryReason";
			this.cblPrimaryReason.Size = new System.Drawing.Size(704, 256);
			this.cblPrimaryReason.TabIndex = 0;
			this.cblPrimaryReason.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.txtSSN);
			this.groupBox5.Controls.Add(this.label3);
			this.groupBox5.Location = new System.Drawing.Point(436, 80);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(296, 56);
			this.groupBox5.TabIndex = 26;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Prior AA5. Social Security and Medicare Numbers";
			// 
			// txtSSN
			// 
			this.txtSSN.AccessibleName = "AA5A";
			this.txtSSN.Location = new System.Drawing.Point(72, 21);
			this.txtSSN.MaxLength = 11;
			this.txtSSN.Name = "txtSSN";
			this.txtSSN.Size = new System.Drawing.Size(184, 20);
			this.txtSSN.TabIndex = 1;
			this.txtSSN.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "a. SSN";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cmbGender);
			this.groupBox3.Location = new System.Drawing.Point(12, 80);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(192, 56);
			this.groupBox3.TabIndex = 24;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Prior AA2. Gender";
			// 
			// cmbGender
			// 
			this.cmbGender.AccessibleName = "AA2";
			this.cmbGender.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGender.Location = new System.Drawing.Point(16, 24);
			this.cmbGender.Name = "cmbGender";
			this.cmbGender.Size = new System.Drawing.Size(112, 21);
			this.cmbGender.TabIndex = 0;
			this.cmbGender.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.dtpDOB);
			this.groupBox7.Location = new System.Drawing.Point(212, 80);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(224, 56);
			this.groupBox7.TabIndex = 25;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Prior AA3. Birthdate";
			// 
			// dtpDOB
			// 
			this.dtpDOB.AccessibleName = "AA3";
			this.dtpDOB.Location = new System.Drawing.Point(16, 24);
			this.dtpDOB.LowCalendar = 0;
			this.dtpDOB.MonthOnly = false;
			this.dtpDOB.Name = "dtpDOB";
			this.dtpDOB.Size = new System.Drawing.Size(152, 24);
			this.dtpDOB.TabIndex = 0;
			this.dtpDOB.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// PanelPriorRecord
			// 
			this.Controls.Add(this.grpPriorRecord);
			this.Name = "PanelPriorRecord";
			this.Size = new System.Drawing.Size(760, 816);
			this.grpPriorRecord.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.Groupbox.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion Class Methods - Initialization and Tear down =========

		public override bool Initialize( int pMDSID)
		{

			base.Initialize(pMDSID);

            // The returned level is only compared with 2 below; any value of 3 or more hides the
            // panel.
            int access = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Prior Record", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true);

            if (access > 2)
            {
				this.Visible = false;
				return false;
			}
			this.Visible = true;

            ds = this.wsMDS.GetMDSPriorRecord(this.MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			this.TabVisited();


            // Copy is required because a DataTable can belong to only one DataSet, and adding the
            // cached table itself would throw.
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSPrimaryReason"].Copy());
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSAssessmentType"].Copy());
            ds.Tables.Add(((DataSet)Cache.GetCacheObject("ClientSupport")).Tables["xGender"].Copy());

			// The lists are filled only while cblPrimaryReason is empty, so repeated Initialize
			// calls do not append duplicate items; the other two lists rely on the same check.
			if (this.cblPrimaryReason.Count == 0)
			{
				foreach (DataRow row in ds.Tables["xMDSPrimaryReason"].Rows)
				{
					// Rows with ID -1 are left out of the primary-reason list.
					if ((int)row["xMDSPrimaryReasonID"] != -1) //Skip N/A
						cblPrimaryReason.AddItem(row["Description"].ToString(), false, false, row["xMDSPrimaryReasonID"].ToString(),"");
				}

				foreach (DataRow row in ds.Tables["xMDSAssessmentType"].Rows)
				{
					// In this list the skipped ID is 0, not -1.
					if ((int)row["xMDSAssessmentTypeID"] != 0) //Skip N/A
						cblAssessmentType.AddItem(row["Description"].ToString(), false, false, row["xMDSAssessmentTypeID"].ToString(),"");
				}
				
				// These members are set before DataSource so the bound list uses xGenderID as its
				// value, which PopulateUI assigns from PriorAA2.
				cmbGender.ValueMember = "xGenderID";
				cmbGender.DisplayMember = "Description";
				cmbGender.DataSource = ds.Tables["xGender"];
			}

			// Clearing first matters because PopulateUI swallows conversion failures, so any field
			// that fails keeps this blank state rather than a value left from an earlier record.
			this.ClearUI();
			this.PopulateUI();

			//Read Only
			this.SetReadOnly(this.Controls, true);
			
            ((TabPage)this.Parent).AutoScrollPosition = new Point(0,0);

			//**** Major Panel - Prior Record
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Prior Record");
			//**** Major Panel - Prior Record
			
			return true;
		}

		#region UI Methods
		private void ClearUI()
		{
			 this.txtFirstName.Text = "";
			 this.txtLastName.Text = "";
			 this.txtMiddleName.Text = "";
			 this.txtSuffix.Text = "";
			 // This needs at least one item, which on the first call exists only because the combo
			 // is bound before ClearUI runs.
			 this.cmbGender.SelectedIndex = 0;
			 this.dtpDOB.ClearDate();
			 this.txtSSN.Text = "";
			 this.cblPrimaryReason.ClearChecked();
			 this.cblAssessmentType.ClearChecked();
			 this.dtpA3A.ClearDate();
			 this.dtpA4A.ClearDate();
			 this.dtpR4.ClearDate();
		}


		private void PopulateUI()
		{
			// Only the first row is read; an empty MDS table would throw here.
			DataRow row = ds.Tables["MDS"].Rows[0];

			this.txtLastName.Text = row["PriorAA1C"].ToString() ;
			this.txtFirstName.Text = row["PriorAA1A"].ToString();
			this.txtMiddleName.Text = row["PriorAA1B"].ToString() ;
			this.txtSuffix.Text = row["PriorAA1D"].ToString();
				
			// A null PriorAA2 makes the int cast throw, and the empty catch leaves the gender that
			// ClearUI selected.
			try 
			{
				this.cmbGender.SelectedValue = (int)row["PriorAA2"]; 
			} 
			
			catch 
			{
				
			}

			try 
			{
				// Dates are written as MM/dd/yyyy, so 2 March 1950 becomes "03/02/1950"; a null
				// value fails the cast and the picker stays cleared.
				this.dtpDOB.Text = ((DateTime)row["PriorAA3"]).ToString("MM/dd/yyyy"); 
			} 
			
			catch 
			{
			}

			// A null column turns into an empty string before formatting.
			this.txtSSN.Text = Format.TextSSN(row["PriorAA5A"].ToString());

			// Both checkbox lists are set from the stored text of their columns.
			this.cblPrimaryReason.SetChecked(row["PriorAA8A"].ToString(), true);
			this.cblAssessmentType.SetChecked(row["PriorAA8B"].ToString(), true);

			try 
			{
				this.dtpA3A.Text = ((DateTime)row["PriorA3A"]).ToString("MM/dd/yyyy"); 
			} 
			
			catch 
			{
				
			}
			
			try 
			{
				this.dtpA4A.Text = ((DateTime)row["PriorA4A"]).ToString("MM/dd/yyyy"); 
			} 
			
			catch 
			{
				
			}
			
			try 
			{
				this.dtpR4.Text = ((DateTime)row["PriorR4"]).ToString("MM/dd/yyyy"); 
			} 
			
			catch 
			{
				
			}
		}
		#endregion

		// Read only or Edit Mode
		#region Overrides
		private void SetReadOnly(System.Windows.Forms.Control.ControlCollection coll, bool bFlag)
		{
			// The recursion below is what reaches the inputs, since all of them sit inside group
			// boxes rather than directly in this panel's Controls.
			foreach (Control ctl in coll)
			{
				if (ctl is TextBox)
				{
					((TextBox)ctl).ReadOnly = bFlag;
					((TextBox)ctl).TabStop = !bFlag;
				}
				
				if (ctl is CustomComboBox)
					((CustomComboBox)ctl).Enabled = !bFlag;
				
				if (ctl is DateTimePickerCustom)
				{
					((DateTimePickerCustom)ctl).SetReadOnly(bFlag);
					ctl.TabStop = !bFlag;
				}

				// btnDashboard is never changed, btnSave and btnCancel follow edit mode, and every
				// other button is enabled in read-only mode and disabled in edit mode.
				if (ctl is Button)
				{
					if (((Button)ctl).Name == "btnDashboard")
						continue;

					if (((Button)ctl).Name == "btnSave" || ((Button)ctl).Name == "btnCancel")
						ctl.Enabled = !bFlag;
					else
						((Button)ctl).Enabled = bFlag;
					
				}

				// Turning off EnableInside locks the list's items while the list control itself
				// keeps its enabled state.
				if (ctl is CheckBoxList)
				{
					((CheckBoxList)ctl).EnableInside = !bFlag;
					((CheckBoxList)ctl).TabStop = !bFlag;
				}

				SetReadOnly(ctl.Controls, bFlag);
			}
			// Every recursive call also sets this, so editmode ends as the inverse of bFlag.
			editmode = !bFlag;
		}
		#endregion

		/// <summary>
		/// Wired to the Enter event of every input, so focusing any field passes that control
		/// along.
		/// </summary>
		private void OnMDSFieldFocus(object sender, System.EventArgs e)
		{
			this.ShowPreviousAnswer(sender);
		}
	}
}
