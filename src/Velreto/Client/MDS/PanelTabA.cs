/*
 * Shows and edits MDS sections A and B of one assessment on a single tab. Initialize checks the
 * user's access, loads the assessment from the web service into ds, builds the option lists and
 * combo tables once, then runs ClearUI and PopulateUI and locks the controls. Edit unlocks them
 * through SetReadOnly, which also sets the inherited editmode flag. Save runs IsValid, writes the
 * controls back into row 0 of the MDS table (the checkbox lists as bit masks), and sends only the
 * changes to the service. Cancel and a successful Save both reload through Initialize.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;
using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	public class PanelTabA : MDSTabBase, iMDSTab
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblFirstName;
		private System.Windows.Forms.Label lblMiddleName;
		private System.Windows.Forms.Label lblLastName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.TextBox txtRoomNumber;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		private Velreto.Client.Common.CustomComboBox cmbMaritalStatus;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox txtMedicalRecord;
		private System.Windows.Forms.GroupBox groupBox6;
		private Velreto.Client.Common.DateTimePickerCustom dtpReentry;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private Velreto.Client.Common.CheckBoxList cblPrimaryReason;
		private Velreto.Client.Common.CheckBoxList cblAssessmentType;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox10;
		private Velreto.Client.Common.CheckBoxList cblLegalGuardian;
		private Velreto.Client.Common.CheckBoxList cblAdvancedDirectives;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private System.Windows.Forms.TextBox txtSuffix;
		private System.Windows.Forms.GroupBox grpA;
		private System.Windows.Forms.GroupBox grpB;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.GroupBox groupBox12;
		private Velreto.Client.Common.CustomComboBox cmbCognitiveSkills;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox15;
		private Velreto.Client.Common.CustomComboBox cmbComatose;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox16;
		private Velreto.Client.Common.CustomComboBox cmbDeliriumF;
		private Velreto.Client.Common.CustomComboBox cmbDeliriumE;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private Velreto.Client.Common.CustomComboBox cmbDeliriumD;
		private Velreto.Client.Common.CustomComboBox cmbDeliriumC;
		private Velreto.Client.Common.CustomComboBox cmbDeliriumB;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtMI;
		private System.Windows.Forms.TextBox txtLast;
		private System.Windows.Forms.TextBox txtFirst;
		/// <summary>
		/// This is the only public control on the tab. It carries item code A3A, like the picker in
		/// PanelQTabA.
		/// </summary>
		public Velreto.Client.Common.DateTimePickerCustom dtpReferenceDate;
		private System.Windows.Forms.TextBox txtCorrections;
		private Velreto.Client.Common.CheckBoxList cblPaymentSources;
		private Velreto.Client.Common.CustomComboBox cmbCognitiveStatus;
		private Velreto.Client.Common.CheckBoxList cblMemory;
		private Velreto.Client.Common.CustomComboBox cmbLongMemory;
		private Velreto.Client.Common.CustomComboBox cmbShortMemory;
		/// <summary>
		/// The loaded assessment. Table MDS row 0 holds the answers, MDSNA holds rows with an
		/// Enable flag keyed by xMDSNAID, FacilityAttribute holds the locking switch, and two
		/// copied support tables hold the reason lists. Each Initialize replaces it.
		/// </summary>
		private DataSet ds;
		private System.Windows.Forms.Label lblARD;
		private Velreto.Client.Common.CustomComboBox cmbDeliriumA;
		private Velreto.Client.Common.VelretoButton btnDashboard;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This is the name that VisitedName returns for this tab.
		/// </summary>
		private string visitedname = "VisitedA";
		/******************************************************************************
		* The constructor which call the Intializecomponent
		******************************************************************************/
		public PanelTabA()
		{
			// Only builds the controls. No data is loaded until Initialize is called with an
			// assessment ID.
			InitializeComponent();
		}
		/// <summary>
		/// These section letters are the ones this tab covers, matching grpA and grpB.
		/// </summary>
		public string[] MDSSections
		{
			// A new array is built on each read, so a caller that changes it does not affect the
			// tab.
			get{return new string[]{"A","B"};}
		}
		public string VisitedName
		{
			get {return visitedname;}
		}
		/// <summary>
		/// Returns false only when the access check hides the tab. Every other path reloads ds,
		/// refills and locks the controls, and returns true.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{
			base.Initialize(pMDSID);

			SecurityContext CurUser = (SecurityContext)Cache.GetCacheObject("SecurityContext");				// Check if user has this access role.			
			// The access check below is made for the current episode, taken from the cached
			// ClientContext.
			ClientContext cxtEpisode = (ClientContext)Cache.GetCacheObject("ClientContext");
			// An access level above 2 for "MDS Full A" hides the whole tab, and Initialize returns
			// false before any data is loaded.
			if(CurUser.CheckAccess("MDS Full A","",cxtEpisode.EpisodeID,true) > (int)AccessLevel.READ_WRITE) 
			{
				this.Visible = false; 
				return false;
			}
			else 
				this.Visible = true;															// If user has proper access rights show it.

			// The chart button is shown only when care charts are enabled for the user. It is
			// enabled only when dashboards exist for the visible sections.
			if (CurUser.EnableCareChart == 1)
			{
				btnDashboard.Visible = true;
				List<int> sections = new List<int>();
				// Each visible section box adds its number, so with both boxes shown the list is
				// 3, 4.
				if (this.grpA.Visible) sections.Add(3);
				if (this.grpB.Visible) sections.Add(4);
				btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(sections);
			}
			
			// Each call reloads the assessment from the web service, so any unsaved edits in ds
			// are dropped.
			ds = wsMDS.GetMDSSectionA(MDSID,CurUser.GenerateKey());

			// Rows.Find on MDSNA below needs this primary key; without it, Find throws.
			ds.Tables["MDSNA"].PrimaryKey = new DataColumn[]{ds.Tables["MDSNA"].Columns["xMDSNAID"]};

			// Copy is required because a DataTable can belong to only one DataSet, and the cached
			// support tables already belong to the cached one.
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSPrimaryReason"].Copy());
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSAssessmentType"].Copy());

			// The option lists and combo tables are built only the first time the tab is
			// initialized. Initialize runs again after Cancel and after a successful Save, and
			// rebuilding would add the checkbox items a second time.
			if (cblPrimaryReason.Count == 0) 
			{
				DataRow rNA;
				// MDSNA row 7 decides the mode of the payment source list. Rows 8, 9 and 12 do the
				// same for the guardian, directives and memory lists.
				rNA = ds.Tables["MDSNA"].Rows.Find(7);
				// An MDSNA row whose Enable is 0 switches the list to single-label mode. A missing
				// row leaves the list type set in the designer.
				if (rNA!=null && (int)rNA["Enable"] == 0)
				{
					cblPaymentSources.ListType = Velreto.Client.Common.CheckBoxListType.SingleLabelWithTextBox;
				}
				// The fourth argument, "0" to "9", is the key that PopulateUI passes to SetChecked
				// and SetNA as a bit index. Item keys must therefore stay in step with the stored
				// A7 and A7N masks.
				cblPaymentSources.AddItem("Medicaid per diem",false, false,"0","a.");
				cblPaymentSources.AddItem("Medicare per diem",false, false,"1","b.");
				cblPaymentSources.AddItem("Medicare ancillary part A",false, false,"2","c.");
				cblPaymentSources.AddItem("Medicare ancillary part B",false, false,"3","d.");
				cblPaymentSources.AddItem("CHAMPUS per diem",false, false,"4","e.");
				cblPaymentSources.AddItem("VA per diem",false, false,"5","f.");
				cblPaymentSources.AddItem("Self or family pays for full per diem",false, false,"6","g.");
				cblPaymentSources.AddItem("Medicaid resident liability or Medicare co-payment",false, false,"7","h.");
				cblPaymentSources.AddItem("Private insurance per diem (including co-payment)",false, false,"8","i.");
				cblPaymentSources.AddItem("Other per diem",false, false,"9","j.");
				
				 	
				foreach (DataRow r in ds.Tables["xMDSPrimaryReason"].Rows)
				{
					// The ID -1 row of the support table is left out of the list.
					if((int)r["xMDSPrimaryReasonID"] != -1)
					{
						// The item key is the support table ID, which is how PopulateUI checks the
						// stored xMDSPrimaryReasonID.
						cblPrimaryReason.AddItem(r["Description"].ToString(),false, false, r["xMDSPrimaryReasonID"].ToString(),"");
					}

				}

				foreach (DataRow r in ds.Tables["xMDSAssessmentType"].Rows)
				{
					// The ID 0 row of the support table is left out of the list.
					if((int)r["xMDSAssessmentTypeID"] != 0)
					{
						// As with primary reasons, the key is xMDSAssessmentTypeID, and PopulateUI
						// matches it.
						cblAssessmentType.AddItem(r["Description"].ToString(),false, false, r["xMDSAssessmentTypeID"].ToString(),"");
					}

				}
				rNA = ds.Tables["MDSNA"].Rows.Find(8);
				if (rNA!=null && (int)rNA["Enable"] == 0)
				{
					cblLegalGuardian.ListType = Velreto.Client.Common.CheckBoxListType.SingleLabelWithTextBox;
				}
				// Keys 0 to 6 are the bit indexes of the A9 and A9N masks.
				cblLegalGuardian.AddItem("Legal guardian",false, false,"0","a.");
				cblLegalGuardian.AddItem("Other legal oversight",false, false,"1","b.");
				cblLegalGuardian.AddItem("Durable power of attorney/health care",false, false,"2","c.");
				cblLegalGuardian.AddItem("Durable power of attorney/financial",false, false,"3","d.");
				cblLegalGuardian.AddItem("Family member responsible",false, false,"4","e.");
				cblLegalGuardian.AddItem("Patient responsible for self",false, false,"5","f.");
				cblLegalGuardian.AddItem("NONE OF THE ABOVE",false, false,"6","g.");

				rNA = ds.Tables["MDSNA"].Rows.Find(9);
				if (rNA!=null && (int)rNA["Enable"] == 0)
				{
					cblAdvancedDirectives.ListType = Velreto.Client.Common.CheckBoxListType.SingleLabelWithTextBox;
				}
				// Keys 0 to 8 are the bit indexes of the A10 and A10N masks.
				cblAdvancedDirectives.AddItem("Living will",false, false,"0","a.");
				cblAdvancedDirectives.AddItem("Do not resuscitate",false, false,"1","b.");
				cblAdvancedDirectives.AddItem("Do not hospitalize",false, false,"2","c.");
				cblAdvancedDirectives.AddItem("Organ donation",false, false,"3","d.");
				cblAdvancedDirectives.AddItem("Autopsy request",false, false,"4","e.");
				cblAdvancedDirectives.AddItem("Feeding restrictions",false, false,"5","f.");
				cblAdvancedDirectives.AddItem("Medication restrictions",false, false,"6","g.");
				cblAdvancedDirectives.AddItem("Other treatment restrictions",false, false,"7","h.");
				cblAdvancedDirectives.AddItem("NONE OF THE ABOVE",false, false,"8","i.");

				// The combo tables are built in memory, not read from the service. Their IDs are
				// the values stored in the answer columns, so A5 holds 1 to 5, -1 or -2.
				DataTable tbl = new DataTable("xMaritalStatus");
				tbl.Columns.Add("xMaritalStatusID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));
				tbl.Rows.Add(new object[]{(int)-1, ""});				
				tbl.Rows.Add(new object[]{(int)1, "1. Never Married"});
				tbl.Rows.Add(new object[]{(int)2, "2. Married"});
				tbl.Rows.Add(new object[]{(int)3, "3. Widowed"});
				tbl.Rows.Add(new object[]{(int)4, "4. Separated"});
				tbl.Rows.Add(new object[]{(int)5, "5. Divorced"});
				DataRow dr = ds.Tables["MDSNA"].Rows.Find(6);
				// The extra row with value -2 is the "NA" choice. It is added only when the
				// matching MDSNA row exists and has Enable set to 1. Value -1 is the blank first
				// row that ClearUI selects.
				if(dr != null && (int)dr["Enable"] == 1)
				{
					// Example: if MDSNA row 6 is present with Enable 1, the marital list has seven
					// rows: the blank one, 1 to 5, then NA.
					tbl.Rows.Add(new object[]{(int)-2, "NA"});
				}

				cmbMaritalStatus.ValueMember = "xMaritalStatusID";
				cmbMaritalStatus.DisplayMember = "Description";
				cmbMaritalStatus.DataSource = tbl;

				tbl = new DataTable("xComatose");
				tbl.Columns.Add("xComatoseID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));
				tbl.Rows.Add(new object[]{(int)-1, ""});				
				tbl.Rows.Add(new object[]{(int)0, "0. No"});
				tbl.Rows.Add(new object[]{(int)1, "1. Yes"});
				// MDSNA rows 10, 11, 13, 14 and 15 add NA in the same way to the comatose, memory,
				// cognitive skill, delirium and cognitive status tables.
				dr = ds.Tables["MDSNA"].Rows.Find(10);
				if(dr != null && (int)dr["Enable"] == 1)
				{
					tbl.Rows.Add(new object[]{(int)-2, "NA"});
				}

                cmbComatose.ValueMember = "xComatoseID";
				cmbComatose.DisplayMember = "Description";
				cmbComatose.DataSource = tbl;

				tbl = new DataTable("xMemory");
				tbl.Columns.Add("xMemoryID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));
				tbl.Rows.Add(new object[]{(int)-1, ""});				
				tbl.Rows.Add(new object[]{(int)0, "0. Memory OK"});
				tbl.Rows.Add(new object[]{(int)1, "1. Memory Problems"});
				// One table serves both memory combos, so the single row 11 flag adds NA to both.
				dr = ds.Tables["MDSNA"].Rows.Find(11);
				if(dr != null && (int)dr["Enable"] == 1)
				{
					tbl.Rows.Add(new object[]{(int)-2, "NA"});
				}

				cmbShortMemory.ValueMember = "xMemoryID";
				cmbShortMemory.DisplayMember = "Description";
				cmbShortMemory.DataSource = tbl;

				cmbLongMemory.ValueMember = "xMemoryID";
				cmbLongMemory.DisplayMember = "Description";
				// Giving this combo its own BindingContext lets it share the memory table with
				// cmbShortMemory but keep its own current row. Without it, both combos would sit
				// on one currency manager, and picking a value in one would change the other.
				cmbLongMemory.BindingContext = new BindingContext();
				cmbLongMemory.DataSource = tbl;

				tbl = new DataTable("xCognitiveSkill");
				tbl.Columns.Add("xCognitiveSkillID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));
				tbl.Rows.Add(new object[]{(int)-1, ""});				
				tbl.Rows.Add(new object[]{(int)0, "0. Independent"});
				tbl.Rows.Add(new object[]{(int)1, "1. Modified Independence"});
				tbl.Rows.Add(new object[]{(int)2, "2. Moderately Impaired"});
				tbl.Rows.Add(new object[]{(int)3, "3. Severely Impaired"});
				dr = ds.Tables["MDSNA"].Rows.Find(13);
				if(dr != null && (int)dr["Enable"] == 1)
				{
					tbl.Rows.Add(new object[]{(int)-2, "NA"});
				}

				cmbCognitiveSkills.ValueMember = "xCognitiveSkillID";
				cmbCognitiveSkills.DisplayMember = "Description";
				cmbCognitiveSkills.DataSource = tbl;

				tbl = new DataTable("xDelerium");
				tbl.Columns.Add("xDeleriumID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));
				tbl.Rows.Add(new object[]{(int)-1, ""});				
				tbl.Rows.Add(new object[]{(int)0, "0"});
				tbl.Rows.Add(new object[]{(int)1, "1"});
				tbl.Rows.Add(new object[]{(int)2, "2"});
				// All six delirium combos share this table, so the single row 14 flag decides NA
				// for all of them.
				dr = ds.Tables["MDSNA"].Rows.Find(14);
				if(dr != null && (int)dr["Enable"] == 1)
				{
					tbl.Rows.Add(new object[]{(int)-2, "NA"});
				}
				
				cmbDeliriumA.ValueMember = "xDeleriumID";
				cmbDeliriumA.DisplayMember = "Description";
				cmbDeliriumA.DataSource = tbl;

				cmbDeliriumB.ValueMember = "xDeleriumID";
				cmbDeliriumB.DisplayMember = "Description";
				// A separate BindingContext keeps each delirium combo's selection separate, even
				// though all six are bound to the same xDelerium table. cmbDeliriumA uses the
				// panel's own context, so each of B to F needs a new one.
				cmbDeliriumB.BindingContext = new BindingContext();
				cmbDeliriumB.DataSource = tbl;

				cmbDeliriumC.ValueMember = "xDeleriumID";
				cmbDeliriumC.DisplayMember = "Description";
				cmbDeliriumC.BindingContext = new BindingContext();
				cmbDeliriumC.DataSource = tbl;

				cmbDeliriumD.ValueMember = "xDeleriumID";
				cmbDeliriumD.DisplayMember = "Description";
				cmbDeliriumD.BindingContext = new BindingContext();
				cmbDeliriumD.DataSource = tbl;

				cmbDeliriumE.ValueMember = "xDeleriumID";
				cmbDeliriumE.DisplayMember = "Description";
				cmbDeliriumE.BindingContext = new BindingContext();
				cmbDeliriumE.DataSource = tbl;

				cmbDeliriumF.ValueMember = "xDeleriumID";
				cmbDeliriumF.DisplayMember = "Description";
				cmbDeliriumF.BindingContext = new BindingContext();
				cmbDeliriumF.DataSource = tbl;

				tbl = new DataTable("xCognitiveStatus");
				tbl.Columns.Add("xCognitiveStatusID", typeof(int));
				tbl.Columns.Add("Description", typeof(string));
				tbl.Rows.Add(new object[]{(int)-1, ""});				
				tbl.Rows.Add(new object[]{(int)0, "0. No Change"});
				tbl.Rows.Add(new object[]{(int)1, "1. Improved"});
				tbl.Rows.Add(new object[]{(int)2, "2. Deteriorated"});
				dr = ds.Tables["MDSNA"].Rows.Find(15);
				if(dr != null && (int)dr["Enable"] == 1)
				{
					tbl.Rows.Add(new object[]{(int)-2, "NA"});
				}

				cmbCognitiveStatus.ValueMember = "xCognitiveStatusID";
				cmbCognitiveStatus.DisplayMember = "Description";
				cmbCognitiveStatus.DataSource = tbl;

                // The nested test has the same effect as the combined tests above: only a present
                // row with Enable 0 switches the mode.
                rNA = ds.Tables["MDSNA"].Rows.Find(12);
                if (rNA != null)
                {
                    if ((int)rNA["Enable"] == 0) cblMemory.ListType = Velreto.Client.Common.CheckBoxListType.SingleLabelWithTextBox;
                }
                // The memory list uses a narrower label than the designer default of 3.
                cblMemory.LabelSize = 2;
                //Adding the memory options.
                cblMemory.AddItem("Current season",false, false,"0","a.");
                cblMemory.AddItem("Location of own room",false, false,"1","b.");
                cblMemory.AddItem("Staff names/faces",false, false,"2","c.");
                cblMemory.AddItem("That he/she is in a nursing home",false, false,"3","d.");
                cblMemory.AddItem("NONE OF THE ABOVE",false, false,"4","e.");				
			}

			// ClearUI must run before PopulateUI, because PopulateUI only sets fields whose data
			// is present. Without it, values from the previous load would remain in the others.
			ClearUI();

            PopulateUI();

			// The tab always opens in read-only mode; edit mode starts only from the Edit button.
			SetReadOnly(this.Controls, true);
			// Every checkbox list and the hosting tab page scroll back to the top. The cast below
			// requires the tab's Parent to be a TabPage and throws otherwise.
			cblAdvancedDirectives.AutoScrollPosition =  new System.Drawing.Point(0,0);
			cblAssessmentType.AutoScrollPosition =  new System.Drawing.Point(0,0);
			cblLegalGuardian.AutoScrollPosition =  new System.Drawing.Point(0,0);
			cblMemory.AutoScrollPosition =  new System.Drawing.Point(0,0);
			cblPaymentSources.AutoScrollPosition =  new System.Drawing.Point(0,0);
			cblPrimaryReason.AutoScrollPosition =  new System.Drawing.Point(0,0);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0,0);
			// Editing is blocked when the assessment has a submission date, when AT2 is 2, or when
			// its submission status is 3 and the facility has MDS locking enabled.
			if (ds.Tables["MDS"].Rows[0]["SubmissionDate"] != DBNull.Value)
				this.btnEdit.Enabled = false;
			// SetReadOnly above has just enabled Edit, so these checks must come after it. Each
			// check can only turn Edit off, so any one rule is enough to block editing.
			if (ds.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
				this.btnEdit.Enabled = false;
			if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"]==1)
				this.btnEdit.Enabled = false;
			// Panel security is applied after SetReadOnly, so the role's restrictions override the
			// enable states set above.
			CurUser.SetPanelSecurity(this.Controls,"MDS Full A");				// Set Control security to this form.

			return true;
		}

		/// <summary>
		/// Frees the designer container, if one exists, and then lets the base class dispose the
		/// controls.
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtSuffix = new System.Windows.Forms.TextBox();
			this.txtMI = new System.Windows.Forms.TextBox();
			this.txtLast = new System.Windows.Forms.TextBox();
			this.txtFirst = new System.Windows.Forms.TextBox();
			this.lblFirstName = new System.Windows.Forms.Label();
			this.lblMiddleName = new System.Windows.Forms.Label();
			this.lblLastName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.txtRoomNumber = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblARD = new System.Windows.Forms.Label();
			this.dtpReferenceDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.txtCorrections = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dtpReentry = new Velreto.Client.Common.DateTimePickerCustom();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cmbMaritalStatus = new Velreto.Client.Common.CustomComboBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.txtMedicalRecord = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.cblPaymentSources = new Velreto.Client.Common.CheckBoxList();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.cblAssessmentType = new Velreto.Client.Common.CheckBoxList();
			this.cblPrimaryReason = new Velreto.Client.Common.CheckBoxList();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.cblAdvancedDirectives = new Velreto.Client.Common.CheckBoxList();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.cblLegalGuardian = new Velreto.Client.Common.CheckBoxList();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.grpA = new System.Windows.Forms.GroupBox();
			this.grpB = new System.Windows.Forms.GroupBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.cmbCognitiveStatus = new Velreto.Client.Common.CustomComboBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.cmbCognitiveSkills = new Velreto.Client.Common.CustomComboBox();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.cblMemory = new Velreto.Client.Common.CheckBoxList();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.cmbLongMemory = new Velreto.Client.Common.CustomComboBox();
			this.cmbShortMemory = new Velreto.Client.Common.CustomComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.cmbComatose = new Velreto.Client.Common.CustomComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.cmbDeliriumF = new Velreto.Client.Common.CustomComboBox();
			this.cmbDeliriumE = new Velreto.Client.Common.CustomComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.cmbDeliriumD = new Velreto.Client.Common.CustomComboBox();
			this.cmbDeliriumC = new Velreto.Client.Common.CustomComboBox();
			this.cmbDeliriumB = new Velreto.Client.Common.CustomComboBox();
			this.cmbDeliriumA = new Velreto.Client.Common.CustomComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.btnDashboard = new Velreto.Client.Common.VelretoButton();
			this.groupBox1.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.grpA.SuspendLayout();
			this.grpB.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtSuffix);
			this.groupBox1.Controls.Add(this.txtMI);
			this.groupBox1.Controls.Add(this.txtLast);
			this.groupBox1.Controls.Add(this.txtFirst);
			this.groupBox1.Controls.Add(this.lblFirstName);
			this.groupBox1.Controls.Add(this.lblMiddleName);
			this.groupBox1.Controls.Add(this.lblLastName);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(8, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 72);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "1. Resident Name (Entered in Section AA)";
			// 
			// txtSuffix
			// 
			this.txtSuffix.AccessibleName = "A1C";
			this.txtSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSuffix.Location = new System.Drawing.Point(290, 40);
			this.txtSuffix.Name = "txtSuffix";
			this.txtSuffix.Size = new System.Drawing.Size(56, 20);
			this.txtSuffix.TabIndex = 7;
			this.txtSuffix.Text = "";
			this.txtSuffix.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtMI
			// 
			this.txtMI.AccessibleName = "A1B";
			this.txtMI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtMI.Location = new System.Drawing.Point(112, 40);
			this.txtMI.MaxLength = 1;
			this.txtMI.Name = "txtMI";
			this.txtMI.Size = new System.Drawing.Size(56, 20);
			this.txtMI.TabIndex = 3;
			this.txtMI.Text = "";
			this.txtMI.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtLast
			// 
			this.txtLast.AccessibleName = "A1B";
			this.txtLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtLast.Location = new System.Drawing.Point(184, 40);
			this.txtLast.Name = "txtLast";
			this.txtLast.Size = new System.Drawing.Size(96, 20);
			this.txtLast.TabIndex = 5;
			this.txtLast.Text = "";
			this.txtLast.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtFirst
			// 
			this.txtFirst.AccessibleName = "A1A";
			this.txtFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFirst.Location = new System.Drawing.Point(8, 40);
			this.txtFirst.Name = "txtFirst";
			this.txtFirst.Size = new System.Drawing.Size(96, 20);
			this.txtFirst.TabIndex = 1;
			this.txtFirst.Text = "";
			this.txtFirst.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// lblFirstName
			// 
			this.lblFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFirstName.Location = new System.Drawing.Point(8, 24);
			this.lblFirstName.Name = "lblFirstName";
			this.lblFirstName.Size = new System.Drawing.Size(48, 20);
			this.lblFirstName.TabIndex = 0;
			this.lblFirstName.Text = "a. First";
			// 
			// lblMiddleName
			// 
			this.lblMiddleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMiddleName.Location = new System.Drawing.Point(112, 24);
			this.lblMiddleName.Name = "lblMiddleName";
			this.lblMiddleName.Size = new System.Drawing.Size(72, 20);
			this.lblMiddleName.TabIndex = 2;
			this.lblMiddleName.Text = "b. Mid Init";
			// 
			// lblLastName
			// 
			this.lblLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLastName.Location = new System.Drawing.Point(184, 24);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new System.Drawing.Size(56, 20);
			this.lblLastName.TabIndex = 4;
			this.lblLastName.Text = "c. Last";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(290, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "d. Suffix";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.txtRoomNumber);
			this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox7.Location = new System.Drawing.Point(8, 88);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(360, 56);
			this.groupBox7.TabIndex = 1;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "2. Room Number";
			// 
			// txtRoomNumber
			// 
			this.txtRoomNumber.AccessibleName = "A2";
			this.txtRoomNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtRoomNumber.Location = new System.Drawing.Point(8, 24);
			this.txtRoomNumber.MaxLength = 5;
			this.txtRoomNumber.Name = "txtRoomNumber";
			this.txtRoomNumber.Size = new System.Drawing.Size(112, 20);
			this.txtRoomNumber.TabIndex = 0;
			this.txtRoomNumber.Text = "";
			this.txtRoomNumber.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lblARD);
			this.groupBox3.Controls.Add(this.dtpReferenceDate);
			this.groupBox3.Controls.Add(this.txtCorrections);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(8, 144);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(360, 56);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "3. Assessment Reference Date";
			// 
			// lblARD
			// 
			this.lblARD.Location = new System.Drawing.Point(8, 20);
			this.lblARD.Name = "lblARD";
			this.lblARD.Size = new System.Drawing.Size(13, 16);
			this.lblARD.TabIndex = 3;
			this.lblARD.Text = "a.";
			// 
			// dtpReferenceDate
			// 
			this.dtpReferenceDate.AccessibleName = "A3A";
			this.dtpReferenceDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtpReferenceDate.LowCalendar = 0;
			this.dtpReferenceDate.Location = new System.Drawing.Point(24, 20);
			this.dtpReferenceDate.MonthOnly = false;
			this.dtpReferenceDate.Name = "dtpReferenceDate";
			this.dtpReferenceDate.Size = new System.Drawing.Size(88, 24);
			this.dtpReferenceDate.TabIndex = 0;
			this.dtpReferenceDate.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// txtCorrections
			// 
			this.txtCorrections.AccessibleName = "A3B";
			this.txtCorrections.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCorrections.Location = new System.Drawing.Point(296, 20);
			this.txtCorrections.Name = "txtCorrections";
			this.txtCorrections.Size = new System.Drawing.Size(32, 20);
			this.txtCorrections.TabIndex = 2;
			this.txtCorrections.Text = "";
			this.txtCorrections.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(117, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 30);
			this.label2.TabIndex = 1;
			this.label2.Text = "b. Original (0) or corrected copy of form (enter number of correction)";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.dtpReentry);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(8, 200);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 48);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "4. Date of Reentry";
			// 
			// dtpReentry
			// 
			this.dtpReentry.AccessibleName = "A4";
			this.dtpReentry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtpReentry.LowCalendar = 0;
			this.dtpReentry.Location = new System.Drawing.Point(8, 20);
			this.dtpReentry.MonthOnly = false;
			this.dtpReentry.Name = "dtpReentry";
			this.dtpReentry.Size = new System.Drawing.Size(128, 24);
			this.dtpReentry.TabIndex = 0;
			this.dtpReentry.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cmbMaritalStatus);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(8, 248);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(360, 48);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "5. Marital Status";
			// 
			// cmbMaritalStatus
			// 
			this.cmbMaritalStatus.AccessibleName = "A5";
			this.cmbMaritalStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMaritalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMaritalStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbMaritalStatus.Location = new System.Drawing.Point(8, 19);
			this.cmbMaritalStatus.Name = "cmbMaritalStatus";
			this.cmbMaritalStatus.Size = new System.Drawing.Size(144, 21);
			this.cmbMaritalStatus.TabIndex = 0;
			this.cmbMaritalStatus.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.txtMedicalRecord);
			this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox5.Location = new System.Drawing.Point(8, 296);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(360, 48);
			this.groupBox5.TabIndex = 5;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "6. Medical Record";
			// 
			// txtMedicalRecord
			// 
			this.txtMedicalRecord.AccessibleName = "A6";
			this.txtMedicalRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtMedicalRecord.Location = new System.Drawing.Point(11, 20);
			this.txtMedicalRecord.MaxLength = 12;
			this.txtMedicalRecord.Name = "txtMedicalRecord";
			this.txtMedicalRecord.Size = new System.Drawing.Size(141, 20);
			this.txtMedicalRecord.TabIndex = 0;
			this.txtMedicalRecord.Text = "";
			this.txtMedicalRecord.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.cblPaymentSources);
			this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox6.Location = new System.Drawing.Point(8, 344);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(360, 240);
			this.groupBox6.TabIndex = 6;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "7. Current Payment Sources For N. H. Stay";
			// 
			// cblPaymentSources
			// 
			this.cblPaymentSources.AccessibleName = "A7";
			this.cblPaymentSources.AutoScroll = true;
			this.cblPaymentSources.BackColor = System.Drawing.SystemColors.Window;
			this.cblPaymentSources.EnableInside = true;
			this.cblPaymentSources.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblPaymentSources.HasChanged = false;
			this.cblPaymentSources.LabelSize = 3;
			this.cblPaymentSources.ListType = Velreto.Client.Common.CheckBoxListType.MultipleLabelWithTextBox;
			this.cblPaymentSources.Location = new System.Drawing.Point(8, 24);
			this.cblPaymentSources.Name = "cblPaymentSources";
			this.cblPaymentSources.Size = new System.Drawing.Size(344, 208);
			this.cblPaymentSources.TabIndex = 0;
			this.cblPaymentSources.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.cblAssessmentType);
			this.groupBox8.Controls.Add(this.cblPrimaryReason);
			this.groupBox8.Controls.Add(this.label5);
			this.groupBox8.Controls.Add(this.label4);
			this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox8.Location = new System.Drawing.Point(8, 584);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(360, 528);
			this.groupBox8.TabIndex = 7;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "8. Reasons for assessment (entered when assesment was created)";
			// 
			// cblAssessmentType
			// 
			this.cblAssessmentType.AccessibleName = "A8B";
			this.cblAssessmentType.AutoScroll = true;
			this.cblAssessmentType.BackColor = System.Drawing.SystemColors.Window;
			this.cblAssessmentType.EnableInside = false;
			this.cblAssessmentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblAssessmentType.HasChanged = false;
			this.cblAssessmentType.LabelSize = 3;
			this.cblAssessmentType.ListType = Velreto.Client.Common.CheckBoxListType.MultipleLabelWithTextBox;
			this.cblAssessmentType.Location = new System.Drawing.Point(8, 304);
			this.cblAssessmentType.Name = "cblAssessmentType";
			this.cblAssessmentType.Size = new System.Drawing.Size(344, 216);
			this.cblAssessmentType.TabIndex = 3;
			this.cblAssessmentType.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// cblPrimaryReason
			// 
			this.cblPrimaryReason.AccessibleName = "A8A";
			this.cblPrimaryReason.AutoScroll = true;
			this.cblPrimaryReason.BackColor = System.Drawing.SystemColors.Window;
			this.cblPrimaryReason.EnableInside = false;
			this.cblPrimaryReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblPrimaryReason.HasChanged = false;
			this.cblPrimaryReason.LabelSize = 3;
			this.cblPrimaryReason.ListType = Velreto.Client.Common.CheckBoxListType.MultipleLabelWithTextBox;
			this.cblPrimaryReason.Location = new System.Drawing.Point(8, 40);
			this.cblPrimaryReason.Name = "cblPrimaryReason";
			this.cblPrimaryReason.Size = new System.Drawing.Size(344, 240);
			this.cblPrimaryReason.TabIndex = 1;
			this.cblPrimaryReason.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(8, 288);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(328, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "b. Codes for assessment required for Medicare VELLABEX or the State";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(8, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(232, 16);
			this.label4.TabIndex = 0;
			this.label4.Text = "a. Primary reason for assessment";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.cblAdvancedDirectives);
			this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox9.Location = new System.Drawing.Point(8, 1344);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(360, 216);
			this.groupBox9.TabIndex = 9;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "10. Advanced Directives";
			// 
			// cblAdvancedDirectives
			// 
			this.cblAdvancedDirectives.AccessibleName = "A10";
			this.cblAdvancedDirectives.AutoScroll = true;
			this.cblAdvancedDirectives.BackColor = System.Drawing.SystemColors.Window;
			this.cblAdvancedDirectives.EnableInside = true;
			this.cblAdvancedDirectives.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblAdvancedDirectives.HasChanged = false;
			this.cblAdvancedDirectives.LabelSize = 3;
			this.cblAdvancedDirectives.ListType = Velreto.Client.Common.CheckBoxListType.MultipleLabelWithTextBox;
			this.cblAdvancedDirectives.Location = new System.Drawing.Point(8, 24);
			this.cblAdvancedDirectives.Name = "cblAdvancedDirectives";
			this.cblAdvancedDirectives.Size = new System.Drawing.Size(344, 184);
			this.cblAdvancedDirectives.TabIndex = 0;
			this.cblAdvancedDirectives.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.cblLegalGuardian);
			this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox10.Location = new System.Drawing.Point(8, 1112);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(360, 232);
			this.groupBox10.TabIndex = 8;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "9. Responsibility/Legal Guardian";
			// 
			// cblLegalGuardian
			// 
			this.cblLegalGuardian.AccessibleName = "A9";
			this.cblLegalGuardian.AutoScroll = true;
			this.cblLegalGuardian.BackColor = System.Drawing.SystemColors.Window;
			this.cblLegalGuardian.EnableInside = true;
			this.cblLegalGuardian.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblLegalGuardian.HasChanged = false;
			this.cblLegalGuardian.LabelSize = 3;
			this.cblLegalGuardian.ListType = Velreto.Client.Common.CheckBoxListType.MultipleLabelWithTextBox;
			this.cblLegalGuardian.Location = new System.Drawing.Point(8, 24);
			this.cblLegalGuardian.Name = "cblLegalGuardian";
			this.cblLegalGuardian.Size = new System.Drawing.Size(344, 200);
			this.cblLegalGuardian.TabIndex = 0;
			this.cblLegalGuardian.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(672, 1614);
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
			this.btnSave.Location = new System.Drawing.Point(586, 1614);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
			// grpA
			// 
			this.grpA.Controls.Add(this.groupBox1);
			this.grpA.Controls.Add(this.groupBox7);
			this.grpA.Controls.Add(this.groupBox3);
			this.grpA.Controls.Add(this.groupBox2);
			this.grpA.Controls.Add(this.groupBox4);
			this.grpA.Controls.Add(this.groupBox5);
			this.grpA.Controls.Add(this.groupBox6);
			this.grpA.Controls.Add(this.groupBox8);
			this.grpA.Controls.Add(this.groupBox10);
			this.grpA.Controls.Add(this.groupBox9);
			this.grpA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpA.Location = new System.Drawing.Point(8, 40);
			this.grpA.Name = "grpA";
			this.grpA.Size = new System.Drawing.Size(376, 1568);
			this.grpA.TabIndex = 1;
			this.grpA.TabStop = false;
			this.grpA.Text = "Section A";
			// 
			// grpB
			// 
			this.grpB.Controls.Add(this.groupBox11);
			this.grpB.Controls.Add(this.groupBox12);
			this.grpB.Controls.Add(this.groupBox13);
			this.grpB.Controls.Add(this.groupBox14);
			this.grpB.Controls.Add(this.groupBox15);
			this.grpB.Controls.Add(this.groupBox16);
			this.grpB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpB.Location = new System.Drawing.Point(392, 40);
			this.grpB.Name = "grpB";
			this.grpB.Size = new System.Drawing.Size(360, 1568);
			this.grpB.TabIndex = 2;
			this.grpB.TabStop = false;
			this.grpB.Text = "Section B";
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.cmbCognitiveStatus);
			this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox11.Location = new System.Drawing.Point(8, 897);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(344, 56);
			this.groupBox11.TabIndex = 5;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "6. Change in Cognitive Status";
			// 
			// cmbCognitiveStatus
			// 
			this.cmbCognitiveStatus.AccessibleName = "B6";
			this.cmbCognitiveStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbCognitiveStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCognitiveStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbCognitiveStatus.Location = new System.Drawing.Point(11, 20);
			this.cmbCognitiveStatus.Name = "cmbCognitiveStatus";
			this.cmbCognitiveStatus.Size = new System.Drawing.Size(197, 21);
			this.cmbCognitiveStatus.TabIndex = 0;
			this.cmbCognitiveStatus.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.cmbCognitiveSkills);
			this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox12.Location = new System.Drawing.Point(8, 377);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(344, 72);
			this.groupBox12.TabIndex = 3;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "4. Cognitive Skills for Daily Decision Making (Made decisions regarding tasks of d" +
				"aily life)";
			// 
			// cmbCognitiveSkills
			// 
			this.cmbCognitiveSkills.AccessibleName = "B4";
			this.cmbCognitiveSkills.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbCognitiveSkills.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCognitiveSkills.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbCognitiveSkills.Location = new System.Drawing.Point(8, 40);
			this.cmbCognitiveSkills.Name = "cmbCognitiveSkills";
			this.cmbCognitiveSkills.Size = new System.Drawing.Size(232, 21);
			this.cmbCognitiveSkills.TabIndex = 0;
			this.cmbCognitiveSkills.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.cblMemory);
			this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox13.Location = new System.Drawing.Point(8, 201);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(344, 176);
			this.groupBox13.TabIndex = 2;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "3. Memory/Recall Ability  (Check all that resident was normally able to recall dur" +
				"ing last 7 days)";
			// 
			// cblMemory
			// 
			this.cblMemory.AccessibleName = "B3";
			this.cblMemory.AutoScroll = true;
			this.cblMemory.BackColor = System.Drawing.SystemColors.Window;
			this.cblMemory.EnableInside = true;
			this.cblMemory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cblMemory.HasChanged = false;
			this.cblMemory.LabelSize = 3;
			this.cblMemory.ListType = Velreto.Client.Common.CheckBoxListType.MultipleLabelWithTextBox;
			this.cblMemory.Location = new System.Drawing.Point(8, 40);
			this.cblMemory.Name = "cblMemory";
			this.cblMemory.Size = new System.Drawing.Size(328, 128);
			this.cblMemory.TabIndex = 0;
			this.cblMemory.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.cmbLongMemory);
			this.groupBox14.Controls.Add(this.cmbShortMemory);
			this.groupBox14.Controls.Add(this.label3);
			this.groupBox14.Controls.Add(this.label6);
			this.groupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox14.Location = new System.Drawing.Point(8, 81);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(344, 120);
			this.groupBox14.TabIndex = 1;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "2. Memory (Recall of what was learned or known)";
			// 
			// cmbLongMemory
			// 
			this.cmbLongMemory.AccessibleName = "B2B";
			this.cmbLongMemory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbLongMemory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLongMemory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbLongMemory.Location = new System.Drawing.Point(8, 72);
			this.cmbLongMemory.Name = "cmbLongMemory";
			this.cmbLongMemory.Size = new System.Drawing.Size(136, 21);
			this.cmbLongMemory.TabIndex = 2;
			this.cmbLongMemory.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// cmbShortMemory
			// 
			this.cmbShortMemory.AccessibleName = "B2A";
			this.cmbShortMemory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbShortMemory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbShortMemory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbShortMemory.Location = new System.Drawing.Point(8, 16);
			this.cmbShortMemory.Name = "cmbShortMemory";
			this.cmbShortMemory.Size = new System.Drawing.Size(136, 21);
			this.cmbShortMemory.TabIndex = 0;
			this.cmbShortMemory.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(152, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(176, 40);
			this.label3.TabIndex = 3;
			this.label3.Text = "b. Long term memory OK - seems/appears to recall long past";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(160, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(176, 56);
			this.label6.TabIndex = 1;
			this.label6.Text = "a. Short term memory OK- seems/appears to recall after 5 minutes";
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.cmbComatose);
			this.groupBox15.Controls.Add(this.label7);
			this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox15.Location = new System.Drawing.Point(8, 16);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(344, 64);
			this.groupBox15.TabIndex = 0;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "1. Comatose (Persistent vegetative state/no discernible consciousness)";
			// 
			// cmbComatose
			// 
			this.cmbComatose.AccessibleName = "B1";
			this.cmbComatose.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbComatose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbComatose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbComatose.Location = new System.Drawing.Point(8, 32);
			this.cmbComatose.Name = "cmbComatose";
			this.cmbComatose.Size = new System.Drawing.Size(101, 21);
			this.cmbComatose.TabIndex = 0;
			this.cmbComatose.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(120, 32);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(208, 14);
			this.label7.TabIndex = 1;
			this.label7.Text = "(If yes, skip to Section G)";
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.cmbDeliriumF);
			this.groupBox16.Controls.Add(this.cmbDeliriumE);
			this.groupBox16.Controls.Add(this.label12);
			this.groupBox16.Controls.Add(this.label13);
			this.groupBox16.Controls.Add(this.cmbDeliriumD);
			this.groupBox16.Controls.Add(this.cmbDeliriumC);
			this.groupBox16.Controls.Add(this.cmbDeliriumB);
			this.groupBox16.Controls.Add(this.cmbDeliriumA);
			this.groupBox16.Controls.Add(this.label10);
			this.groupBox16.Controls.Add(this.label11);
			this.groupBox16.Controls.Add(this.label15);
			this.groupBox16.Controls.Add(this.label16);
			this.groupBox16.Controls.Add(this.label17);
			this.groupBox16.Controls.Add(this.label8);
			this.groupBox16.Controls.Add(this.label9);
			this.groupBox16.Controls.Add(this.label14);
			this.groupBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox16.Location = new System.Drawing.Point(8, 449);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(344, 448);
			this.groupBox16.TabIndex = 4;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "5. Indicators of Delirium Periodic Disordered Thinking/Awareness";
			// 
			// cmbDeliriumF
			// 
			this.cmbDeliriumF.AccessibleName = "B5F";
			this.cmbDeliriumF.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDeliriumF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeliriumF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbDeliriumF.Location = new System.Drawing.Point(288, 399);
			this.cmbDeliriumF.Name = "cmbDeliriumF";
			this.cmbDeliriumF.Size = new System.Drawing.Size(48, 21);
			this.cmbDeliriumF.TabIndex = 15;
			this.cmbDeliriumF.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// cmbDeliriumE
			// 
			this.cmbDeliriumE.AccessibleName = "B5E";
			this.cmbDeliriumE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDeliriumE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeliriumE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbDeliriumE.Location = new System.Drawing.Point(288, 364);
			this.cmbDeliriumE.Name = "cmbDeliriumE";
			this.cmbDeliriumE.Size = new System.Drawing.Size(48, 21);
			this.cmbDeliriumE.TabIndex = 13;
			this.cmbDeliriumE.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(8, 364);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(272, 32);
			this.label12.TabIndex = 12;
			this.label12.Text = "e. Periods of Lethargy - (e.g., sluggishness, staring into space, difficult to ar" +
				"ouse, little body movement)";
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(8, 399);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(256, 41);
			this.label13.TabIndex = 14;
			this.label13.Text = "f. Mental Function Varies Over the Course of the Day - (e.g., sometimes better, " +
				"sometimes worse, behaviors sometimes present, sometimes not)";
			// 
			// cmbDeliriumD
			// 
			this.cmbDeliriumD.AccessibleName = "B5D";
			this.cmbDeliriumD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDeliriumD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeliriumD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbDeliriumD.Location = new System.Drawing.Point(288, 305);
			this.cmbDeliriumD.Name = "cmbDeliriumD";
			this.cmbDeliriumD.Size = new System.Drawing.Size(48, 21);
			this.cmbDeliriumD.TabIndex = 11;
			this.cmbDeliriumD.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// cmbDeliriumC
			// 
			this.cmbDeliriumC.AccessibleName = "B5C";
			this.cmbDeliriumC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDeliriumC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeliriumC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbDeliriumC.Location = new System.Drawing.Point(288, 262);
			this.cmbDeliriumC.Name = "cmbDeliriumC";
			this.cmbDeliriumC.Size = new System.Drawing.Size(48, 21);
			this.cmbDeliriumC.TabIndex = 9;
			this.cmbDeliriumC.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// cmbDeliriumB
			// 
			this.cmbDeliriumB.AccessibleName = "B5B";
			this.cmbDeliriumB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDeliriumB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeliriumB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbDeliriumB.Location = new System.Drawing.Point(288, 203);
			this.cmbDeliriumB.Name = "cmbDeliriumB";
			this.cmbDeliriumB.Size = new System.Drawing.Size(48, 21);
			this.cmbDeliriumB.TabIndex = 7;
			this.cmbDeliriumB.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// cmbDeliriumA
			// 
			this.cmbDeliriumA.AccessibleName = "B5A";
			this.cmbDeliriumA.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDeliriumA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDeliriumA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbDeliriumA.Location = new System.Drawing.Point(288, 168);
			this.cmbDeliriumA.Name = "cmbDeliriumA";
			this.cmbDeliriumA.Size = new System.Drawing.Size(48, 21);
			this.cmbDeliriumA.TabIndex = 5;
			this.cmbDeliriumA.Enter += new System.EventHandler(this.OnMDSFieldFocus);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(8, 97);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(200, 16);
			this.label10.TabIndex = 1;
			this.label10.Text = "0. Behavior not present";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(8, 305);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(264, 56);
			this.label11.TabIndex = 10;
			this.label11.Text = "d. Periods of Restlessness - (e.g., fidgeting or picking at skin, clothing, napki" +
				"ns, etc., frequent position changes, repetitive physical movements or calling o" +
				"ut)";
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(8, 203);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(264, 56);
			this.label15.TabIndex = 6;
			this.label15.Text = "b. Periods of Altered Perception or Awareness of Surroundings - (e.g., moves lips" +
				" or talks to someone not present, believes he/she is somewhere else, confuses ni" +
				"ght and day)";
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(8, 32);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(312, 56);
			this.label16.TabIndex = 0;
			this.label16.Text = "(Code for behavior in the last 7 days.) (Note: Accurate assessment requires conve" +
				"rsations with staff and family who have direct knowledge of resident\'s behavior " +
				"over this time.)";
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(8, 262);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(272, 42);
			this.label17.TabIndex = 8;
			this.label17.Text = "c. Episodes of Disorganized Speech - (e.g., speech is incoherent, nonsensical, ir" +
				"relevant, or rambling from subject to subject, loses train of thought)";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(8, 113);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(272, 16);
			this.label8.TabIndex = 2;
			this.label8.Text = "1. Behavior present, not of recent onset";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(8, 131);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(304, 30);
			this.label9.TabIndex = 3;
			this.label9.Text = "2. Behavior present, over last 7 days appears different from resident\'s usual fun" +
				"ctioning";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(8, 168);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(272, 32);
			this.label14.TabIndex = 4;
			this.label14.Text = "a. Easily Distracted - (e.g., difficulty paying attention, gets sidetracked)";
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
			// PanelTabA
			// 
			this.Controls.Add(this.btnDashboard);
			this.Controls.Add(this.grpB);
			this.Controls.Add(this.grpA);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Name = "PanelTabA";
			this.Size = new System.Drawing.Size(760, 1655);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.grpA.ResumeLayout(false);
			this.grpB.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/******************************************************************************
		* A.2 This method is called to Clear the UI components on the form before
		* loading data. This method is called before loading of data.
		******************************************************************************/
		private void ClearUI()
		{
			txtFirst.Text="";
			txtMI.Text="";
			txtLast.Text="";
			txtSuffix.Text="";
			txtRoomNumber.Text="";
			// ClearDate empties the picker. PopulateUI refills it only when the stored date is
			// present.
			dtpReferenceDate.ClearDate();
			dtpReentry.ClearDate();
			// Index 0 is the blank -1 row that every combo table starts with. The tables must
			// already be bound, because SelectedIndex 0 throws on an empty combo.
			cmbMaritalStatus.SelectedIndex=0;
			txtMedicalRecord.Text = "";
			cblPaymentSources.ClearChecked();
			cblPrimaryReason.ClearChecked();
			cblAssessmentType.ClearChecked();
			cblLegalGuardian.ClearChecked();
			cblAdvancedDirectives.ClearChecked();
			cmbComatose.SelectedIndex=0;
			cmbShortMemory.SelectedIndex=0;
			cmbLongMemory.SelectedIndex=0;
			cblMemory.ClearChecked();
			cmbCognitiveSkills.SelectedIndex=0;
			cmbDeliriumA.SelectedIndex=0;
			cmbDeliriumB.SelectedIndex=0;
			cmbDeliriumC.SelectedIndex=0;
			cmbDeliriumD.SelectedIndex=0;
			cmbDeliriumE.SelectedIndex=0;
			cmbDeliriumF.SelectedIndex=0;
			cmbCognitiveStatus.SelectedIndex=0;
		}

		/******************************************************************************
		* A.3 This method is called to load the content in the form from the dataset
		* retrieved from the WebService Call
		******************************************************************************/
		private void PopulateUI()
		{
			DataRow r;
			// Only row 0 of MDS is read. The service must return at least one row, or Rows[0]
			// throws.
			r = ds.Tables["MDS"].Rows[0];
            
			// AA1C fills the last name and AA1A the first name; btnSave_Click writes them back to
			// the same columns.
			txtLast.Text = r["AA1C"].ToString();
			txtFirst.Text = r["AA1A"].ToString();
			txtMI.Text = r["AA1B"].ToString();
			txtSuffix.Text = r["AA1D"].ToString();
			
			// Only the one stored reason ID is checked in each list.
			cblPrimaryReason.SetChecked(r["xMDSPrimaryReasonID"].ToString(),true);
			cblAssessmentType.SetChecked(r["xMDSAssessmentTypeID"].ToString(),true);
			
			// Null columns show as empty text, because DBNull converts to an empty string.
			txtRoomNumber.Text = r["A2"].ToString();

			try
			{
				// The cast throws when A3A is DBNull, and the picker is then left blank.
				dtpReferenceDate.Text = ((DateTime)r["A3A"]).ToString("MM/dd/yyyy");
			}
			catch
			{
				dtpReferenceDate.Text = "";
			}

			// A3B is shown as stored. Save writes it back only when the text parses as a number.
			txtCorrections.Text = r["A3B"].ToString();
			
			try
			{
				// This works like the reference date: a null A4A throws on the cast and the picker
				// is blanked.
				dtpReentry.Text = ((DateTime)r["A4A"]).ToString("MM/dd/yyyy");
			}
			catch
			{
				dtpReentry.Text = "";
			}
			  
			if(r["A5"] != DBNull.Value)
			{
				// The value is matched against ValueMember. A stored value with no row in the
				// combo's table leaves the combo without a matching item.
				cmbMaritalStatus.SelectedValue = r["A5"];
			}
			else
			{
				// A null marital status selects the blank row. Every Section B combo below follows
				// the same rule.
				cmbMaritalStatus.SelectedIndex = 0;
			}

			txtMedicalRecord.Text = r["A6"].ToString();

			int i;
			// Example with A7N = 2 and A7 = 3: bit 1 is set in A7N, so b. is marked NA and A7's
			// bit 1 is never consulted; bit 0 of A7 checks a.
			if(r["A7"] != DBNull.Value && r["A7N"] != DBNull.Value)
			{
				// Each stored integer is a bit mask, and bit i maps to the item added with value
				// i.ToString(). For example, A7 = 5 has bits 0 and 2 set, so items "0" (a.) and
				// "2" (c.) are checked. A bit set in the N mask marks that item NA and takes
				// priority over the checked mask. Only bits 0 to 30 are read. Both columns must be
				// non-null, or nothing is restored.
				for(i=0;i<31;i++)
				{
					if(Velreto.Client.Common.BinaryFormat.IsSetB(Convert.ToInt32(r["A7N"]),i))
					{	
						cblPaymentSources.SetNA(i.ToString(),true);
						continue;
					}
					else if(Velreto.Client.Common.BinaryFormat.IsSetB(Convert.ToInt32(r["A7"]),i))
					{
						cblPaymentSources.SetChecked(i.ToString(),true);
						continue;
					}
				}
			}

			// A9 and A9N decode the same way into the legal guardian list, keys 0 to 6.
			if(r["A9"] != DBNull.Value && r["A9N"] != DBNull.Value)
			{
				for(i=0;i<31;i++)
				{
					if(Velreto.Client.Common.BinaryFormat.IsSetB(Convert.ToInt32(r["A9N"]),i))
					{
						cblLegalGuardian.SetNA(i.ToString(),true);
						continue;
					}
					else if(Velreto.Client.Common.BinaryFormat.IsSetB(Convert.ToInt32(r["A9"]),i))
					{
						cblLegalGuardian.SetChecked(i.ToString(),true);
						continue;
					}
				}
			}
		
			// A10 and A10N fill the advanced directives list the same way, keys 0 to 8.
			if(r["A10"] != DBNull.Value && r["A10N"] != DBNull.Value)
			{
				for(i=0;i<31;i++)
				{
					if(Velreto.Client.Common.BinaryFormat.IsSetB(Convert.ToInt32(r["A10N"]),i))
					{
						cblAdvancedDirectives.SetNA(i.ToString(),true);
						continue;
					}
					else if(Velreto.Client.Common.BinaryFormat.IsSetB(Convert.ToInt32(r["A10"]),i))
					{
					    cblAdvancedDirectives.SetChecked(i.ToString(),true);
						continue;
					}
				}
			}

			// From here on, each Section B column is matched to its combo through ValueMember. A
			// null column selects the blank row.
			if(r["B1"]!= DBNull.Value )
			{
				cmbComatose.SelectedValue = r["B1"];
			}
			else
			{
				cmbComatose.SelectedIndex = 0;
			}

			if(r["B6"]!= DBNull.Value )
			{
				cmbCognitiveStatus.SelectedValue = r["B6"];
			}
			else
			{
				cmbCognitiveStatus.SelectedIndex = 0;
			}

			if(r["B4"]!= DBNull.Value )
			{
				cmbCognitiveSkills.SelectedValue = r["B4"];
			}
			else
			{
				cmbCognitiveSkills.SelectedIndex = 0;
			}

			if(r["B5A"]!= DBNull.Value )
			{
				cmbDeliriumA.SelectedValue = r["B5A"];
			}
			else
			{
				cmbDeliriumA.SelectedIndex = 0;
			}

			if(r["B5B"]!= DBNull.Value )
			{
				cmbDeliriumB.SelectedValue = r["B5B"];
			}
			else
			{
				cmbDeliriumB.SelectedIndex = 0;
			}

			if(r["B5C"]!= DBNull.Value )
			{
				cmbDeliriumC.SelectedValue = r["B5C"];
			}
			else
			{
				cmbDeliriumC.SelectedIndex = 0;
			}

			if(r["B5D"]!= DBNull.Value )
			{
				cmbDeliriumD.SelectedValue = r["B5D"];
			}
			else
			{
				cmbDeliriumD.SelectedIndex = 0;
			}

			if(r["B5E"]!= DBNull.Value )
			{
				cmbDeliriumE.SelectedValue = r["B5E"];
			}
			else
			{
				cmbDeliriumE.SelectedIndex = 0;
			}

			if(r["B5F"]!= DBNull.Value )
			{
				cmbDeliriumF.SelectedValue = r["B5F"];
			}
			else
			{
				cmbDeliriumF.SelectedIndex = 0;
			}

			if(r["B2B"]!= DBNull.Value )
			{
				cmbLongMemory.SelectedValue = r["B2B"];
			}
			else
			{
				cmbLongMemory.SelectedIndex = 0;
			}

			if(r["B2A"]!= DBNull.Value )
			{
				cmbShortMemory.SelectedValue = r["B2A"];
			}
			else
			{
				cmbShortMemory.SelectedIndex = 0;
			}

			// B3 and B3N fill the memory list, keys 0 to 4, with NA taking priority as above.
			if(r["B3"] != DBNull.Value && r["B3N"] != DBNull.Value)
			{
				for(i = 0; i < 31; i++)
				{
					if(Velreto.Client.Common.BinaryFormat.IsSetB(Convert.ToInt32(r["B3N"]),i))
					{	
						cblMemory.SetNA(i.ToString(),true);
						continue;
					}
					else if(Velreto.Client.Common.BinaryFormat.IsSetB(Convert.ToInt32(r["B3"]),i))
					{
						cblMemory.SetChecked(i.ToString(),true);
						continue;
					}
				}
			}

		}
		/******************************************************************************
		* This event is fired when an edit button is pressed.
		* @param (Object sender, System.EventArgs e) 
		* @return void 
		******************************************************************************/
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Unlocking also enables Save and Cancel, disables Edit and sets editmode, which makes
			// Cancel ask before discarding.
			SetReadOnly(this.Controls,false);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0,0);
			// Focus goes to the first name field after the controls are unlocked; security is then
			// reapplied because SetReadOnly re-enabled everything.
			txtFirst.Focus();				
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"MDS Full A");
		}

		/******************************************************************************
		* This event is fired when an  cancel button is pressed it discards any changes
		* made by the user.
		* @param (Object sender, System.EventArgs e) 
		* @return void 
		******************************************************************************/
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// editmode is true only between Edit and the next SetReadOnly(true). Every Initialize
			// runs SetReadOnly(true).
			if (editmode)
			{
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					// Answering No keeps the edits, and the tab stays in edit mode.
					return;
				}
			}
			// Cancel discards edits by reloading everything from the service. When not in edit
			// mode, it reloads without asking.
			Initialize(MDSID);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0,0);
		}
		/******************************************************************************
		* This event is fired to test the validity of the fields.
		* @return bool 
		******************************************************************************/
		private bool IsValid()
		{
			// flag starts true and any failed check clears it. err gathers one line for each
			// failure.
			bool flag = true;
			string err="";			
			bool notMandatory= false;
			DataRow dr=null;
			// When MDSNA row 98 is enabled, a medical record of twelve dashes (the full MaxLength)
			// is accepted. Any other value containing a dash is rejected.
			dr = ds.Tables["MDSNA"].Rows.Find(98);
			if(dr!=null && (int)dr["Enable"] == 1)
			{
				if(this.txtMedicalRecord.Text=="------------")
				{
					notMandatory=true;
				}
			}
					
			// Example: "A1234" passes and "12-34" fails. Twelve dashes pass only when MDSNA row 98
			// is enabled.
			if(!notMandatory && txtMedicalRecord.Text.IndexOf("-") > -1)
			{
				flag = false;
				err += "Invalid Medical RecordNumber\n";
			}

			// Empty dates and an empty correction count pass validation. Only non-blank input is
			// checked.
			if(dtpReferenceDate.Text.Trim().Length > 0)
			{
				if(!dtpReferenceDate.CheckValidDate())
				{	
					flag = false;
					err += "Invalid Assessment Reference Date\n";
				}
			}

			if(txtCorrections.Text.Trim().Length > 0)
			{
				try
				{
					// Convert.ToInt32 throws on text such as "2a" and on values past the int range
					// such as "3000000000", and both give the same message. Negative numbers pass.
					Convert.ToInt32(txtCorrections.Text.Trim());
				}
				catch
				{
					flag = false;
					err += "Invalid Number of Correction\n";
				}
			}

		    if(dtpReentry.Text.Trim().Length > 0)
			{
				// The reentry date must be a valid date and must not be in the future.
				if(!dtpReentry.CheckValidDate() || dtpReentry.IsFuture())
				{
					flag = false;
					err += "Invalid Reentry Date\n";
				}
			}
		
			if(!flag)
			{
				// All errors are collected and shown together in one message.
				MessageBox.Show(err,"Error: MDS Section A/B");
			}

			return flag;
		}

		/******************************************************************************
		* This method is called to ResetControls on the form when the edit button is clicked.
		* @param (Control.ControlCollection coll,bool bFlag) 
		* @return void 
		******************************************************************************/
		private void SetReadOnly(Control.ControlCollection coll,bool bFlag)
		{
			

			// Called with true after every load and with false from Edit. The type tests are
			// separate ifs, so each one applies on its own.
			foreach(Control c in coll)
			{
				#region textBox
				// Read-only text boxes also drop out of the tab order, so tabbing skips locked
				// fields.
				if(c is TextBox)
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}
				#endregion
				#region customcombobox
				// Combos have no read-only state, so they are disabled instead.
				if(c is CustomComboBox)
				{
					((CustomComboBox)c).Enabled = !bFlag;
				}
				#endregion

				#region DateTimePickerCustom

				if(c is DateTimePickerCustom)
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				}
				#endregion
				#region button
				if(c is Button)
				{
					// The dashboard button stays usable in both read-only and edit mode.
					if(((Button)c).Name=="btnDashboard") continue;// Skip btnDashboard

					// Exceptions of save and cancel
					if(((Button)c).Name =="btnSave" || ((Button)c).Name =="btnCancel")
					{
						// Save and Cancel are enabled only in edit mode. Every other button,
						// including Edit, works the opposite way.
						c.Enabled = !bFlag;
					}
					else
					{
						((Button)c).Enabled = bFlag;
					}
				}
				#endregion
				#region check box list
				if(c is CheckBoxList)
				{
					((CheckBoxList)c).EnableInside = !bFlag;
					c.TabStop = !bFlag;
				}
				#endregion
			
				// The recursion reaches controls nested inside group boxes.
				SetReadOnly(c.Controls,bFlag);
			}
					// editmode reflects the last call, so Cancel asks for confirmation only after
					// Edit has been pressed.
					editmode = !bFlag;
                    // The reason lists stay read-only even in edit mode, because they are entered
                    // when the assessment is created.
                    cblPrimaryReason.EnableInside = false;
                    cblAssessmentType.EnableInside = false;
		}
		/******************************************************************************
		* This event is fired when the save button is pressed.This method is also responsible
		* for saving the data entered by the user.
		* @param (Object sender, System.EventArgs e) 
		* @return void 
		******************************************************************************/
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Nothing is written when validation fails, and IsValid has already shown its message.
			if(IsValid())
			{
				DataRow r = ds.Tables["MDS"].Rows[0];
				// BeginEdit holds the row's change events and constraint checks until EndEdit
				// below, so all the assignments form one edit.
				r.BeginEdit();
			
				// Text fields are trimmed before they are stored, so " Ann " is saved as "Ann".
				r["AA1C"] = txtLast.Text.Trim();
				r["AA1A"] = txtFirst.Text.Trim();
				r["AA1B"] = txtMI.Text.Trim();
				r["A2"] = txtRoomNumber.Text.Trim();
				r["AA1D"] = txtSuffix.Text.Trim();
		
				try
				{
					// A blank or non-numeric correction count throws here and leaves A3B at its
					// loaded value. IsValid has already rejected non-numeric text.
					r["A3B"] = Convert.ToInt32(txtCorrections.Text.Trim());
				}
				catch{}
				try
				{
					// An unparsable reference date keeps the value that was loaded.
					r["A3A"] = DateTime.Parse(dtpReferenceDate.Text.Trim());
				}
				catch{}

				try
				{
					r["A4A"] = DateTime.Parse(dtpReentry.Text.Trim());
				}
				catch
				{
					// Unlike the reference date, a blank reentry date clears the stored value.
					r["A4A"] = DBNull.Value;
				}

				// SelectedValue is -1 for the blank row and -2 for NA, and these values are stored
				// as they are.
				r["A5"] = cmbMaritalStatus.SelectedValue;
				
				r["A6"] = txtMedicalRecord.Text.Trim();

				// paidBit is reused for each list. Each key it holds is converted to int and used
				// both to pick the item and as its bit number.
				ArrayList paidBit;
				
				// Payment Sources.
				int ps=0;
				// Both masks start at 0, so any bit that SetBit does not set stays clear in the
				// stored columns.
				int psN=0;
				paidBit = cblPaymentSources.GetCheckBoxes();
				for(int i = 0 ; i < paidBit.Count ; i++)
				{
					// SetBit writes each item's state back into the checked mask and the NA mask.
					// This is the reverse of the loops in PopulateUI.
					cblPaymentSources[Convert.ToInt32(paidBit[i])].SetBit(ref ps,ref psN,Convert.ToInt32(paidBit[i]));
				}
				r["A7"] = ps;
				r["A7N"] = psN;

				// Responsibility/Legal Guardian 
				int rlg=0;
				int rlgN=0;

				// The guardian and directives lists are packed the same way into A9/A9N and
				// A10/A10N.
				paidBit = cblLegalGuardian.GetCheckBoxes();
				for(int i = 0 ; i < paidBit.Count ; i++)
				{
					cblLegalGuardian[Convert.ToInt32(paidBit[i])].SetBit(ref rlg,ref rlgN,Convert.ToInt32(paidBit[i]));
				}
				r["A9"] = rlg;
				r["A9N"] = rlgN;

				// Advanced Directives
				int ad=0;
				int adN=0;
		
				paidBit = cblAdvancedDirectives.GetCheckBoxes();
				for(int i = 0 ; i < paidBit.Count ; i++)
				{
					cblAdvancedDirectives[Convert.ToInt32(paidBit[i])].SetBit(ref ad,ref adN,Convert.ToInt32(paidBit[i]));
				}
				r["A10"] = ad;
				r["A10N"] = adN;

				// The Section B combos store their SelectedValue in the same way as A5, so
				// PopulateUI can select the same rows again.
				r["B1"]=cmbComatose.SelectedValue;
				r["B2A"]=cmbShortMemory.SelectedValue;
				r["B2B"]=cmbLongMemory.SelectedValue;
				r["B4"] = cmbCognitiveSkills.SelectedValue;
				r["B5A"]=cmbDeliriumA.SelectedValue;
				r["B5B"]=cmbDeliriumB.SelectedValue;
				r["B5C"]=cmbDeliriumC.SelectedValue;
				r["B5D"]=cmbDeliriumD.SelectedValue;
				r["B5E"]=cmbDeliriumE.SelectedValue;
				r["B5F"]=cmbDeliriumF.SelectedValue;
				r["B6"]=cmbCognitiveStatus.SelectedValue;

				//Memory Ability
				int mab=0;
				int mabN=0;

				// The memory list packs its keys 0 to 4 into B3 and B3N.
				paidBit = cblMemory.GetCheckBoxes();
				for(int i = 0 ; i < paidBit.Count ; i++)
				{
					cblMemory[Convert.ToInt32(paidBit[i])].SetBit(ref mab,ref mabN,Convert.ToInt32(paidBit[i]));
				}
				// B3 and B3N are written in the reverse order from the other lists. They are
				// separate columns, so the order does not change the result.
				r["B3N"] = mabN;
				r["B3"] = mab;

				// EndEdit commits the proposed values, and HasChanges then sees the row as
				// modified.
				r.EndEdit();
				// Only changed rows are sent. When nothing differs from the loaded data, no call
				// is made and the tab stays in edit mode.
				if(ds.HasChanges())
				{
					// GetChanges passes only the modified part of ds, with a fresh key from
					// GenerateKey. An errno of 0 counts as success.
					int errno = wsMDS.SetMDSSectionA(ds.GetChanges(),((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					if(errno == 0) 
					{
						// A successful save reloads the tab, which returns it to read-only mode
						// with fresh data, and then marks the tab as visited.
						Initialize(MDSID);
						TabVisited();
					}
					else
					{
						// On failure, ds keeps its changes and the tab stays in edit mode, so
						// pressing Save again resends them.
						MessageBox.Show("There was a problem saving your changes.","Error: MDS Section A/B");
					}					
				}
			}
		}
		/******************************************************************************
		* This event fired when Dashboard Button is clicked. It shows Section A/B
		* Related Charts
		* @param (Object sender, System.EventArgs e)
		* @return void
		******************************************************************************/
		private void btnDashboard_Click(object sender, System.EventArgs e)
		{
			List<int> sections = new List<int>();
			// The section list is built the same way as in Initialize, so the charts shown match
			// the check that enabled the button.
			if (this.grpA.Visible) sections.Add(3);
			if (this.grpB.Visible) sections.Add(4);
			// The charts use the reference date held by the parent form, not the date in this
			// tab's picker.
			MDSDashboardHelper.ShowMDSDashboard(sections,pnlParentForm.AssessmentReferenceDate);
		}

		/******************************************************************************
		* This event is called when an MDS field receives focus.
		* @param (Object sender, System.EventArgs e)
		* @return void
		******************************************************************************/
		private void OnMDSFieldFocus(object sender, System.EventArgs e)
		{
			// Each field's Enter event shows the earlier answer for the focused item.
			ShowPreviousAnswer(sender);
		}
	
	}
}
