/*
 * Provides one step of the admission wizard, where the user records a level-of-care entry (type,
 * authorizing clinician and notes) in a dataset shared with the parent PanelAdmission. Initialize
 * must run first. It binds both combos to copies of cached lookup tables filtered by the user's
 * org unit, takes the parent's dataset, resets the fields and applies panel security. For org unit
 * type 2 it also copies a returning resident's earlier insurance, diagnosis and fund rows and lays
 * out Back and Next. PopulateUI fills the fields from that dataset. Save runs IsValid, then
 * SaveChanges, then raises eSave, while Back, Next and Cancel only raise their events to the host.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Velreto.Server;
using Velreto.Client.Common;
using Velreto.Client.Census;

namespace Velreto.Client.Census
{
	//------------------------------------------------------------------------
	public class PanelAdmissionWizard5 : CustomUserControl, iWizardPanel
	//------------------------------------------------------------------------
	{
		private System.Windows.Forms.GroupBox grpAddEdit;
		private System.Windows.Forms.TextBox txtBeginDate;
		/// <summary>
		/// The selected ClinicianID is written to the AuthorizingClinician column by SaveChanges.
		/// </summary>
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		/// <summary>
		/// Labelled "Notes" on screen but stored in the Description column, capped at 4000
		/// characters by the designer.
		/// </summary>
		private System.Windows.Forms.TextBox txtDescription;
		/// <summary>
		/// Labelled "Description" on screen, but its value is the xLevelOfCareID that SaveChanges
		/// stores.
		/// </summary>
		private Velreto.Client.Common.CustomComboBox cmbType;
		private Velreto.Client.Common.VelretoButton btnBack;
		private Velreto.Client.Common.VelretoButton btnNext;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.Label lblClinician;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblBeginDate;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// The parent's admission dataset, shared rather than owned. It stays null until Initialize
		/// reaches its assignment, so SaveChanges and PopulateUI depend on that call.
		/// </summary>
		DataSet ds;

		/// <summary>
		/// The host subscribes to these four events, and each button click raises exactly one of
		/// them.
		/// </summary>
		public event EventHandler eBack;
		public event EventHandler eNext;
		public event EventHandler eCancel;
		public event EventHandler eSave;

		//------------------------------------------------------------------------
		public PanelAdmissionWizard5()
		//------------------------------------------------------------------------
		{
			// Only builds the controls; no data is bound until Initialize runs.
			InitializeComponent();
		}

		/// <summary>
		/// Holds copies of the two lookup tables that the combos are bound to, and is replaced on
		/// each Initialize.
		/// </summary>
		private DataSet xds;
		/// <summary>
		/// Set to true only at the end of a full Initialize; the hidden early return leaves it
		/// unchanged.
		/// </summary>
		private bool mblnIsInitialized;

		//------------------------------------------------------------------------
		public bool IsInitialized
		//------------------------------------------------------------------------
		{
			get { return mblnIsInitialized; }
			set { mblnIsInitialized = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		//------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		//------------------------------------------------------------------------
		{
			if( disposing )
			{
				if (components != null) 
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
		//------------------------------------------------------------------------
		private void InitializeComponent() 
		//------------------------------------------------------------------------
		{
			this.grpAddEdit = new System.Windows.Forms.GroupBox();
			this.txtBeginDate = new System.Windows.Forms.TextBox();
			this.lblClinician = new System.Windows.Forms.Label();
			this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.cmbType = new Velreto.Client.Common.CustomComboBox();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpAddEdit.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpAddEdit
			// 
			this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpAddEdit.Controls.Add(this.txtBeginDate);
			this.grpAddEdit.Controls.Add(this.lblClinician);
			this.grpAddEdit.Controls.Add(this.cmbClinician);
			this.grpAddEdit.Controls.Add(this.lblNotes);
			this.grpAddEdit.Controls.Add(this.txtDescription);
			this.grpAddEdit.Controls.Add(this.lblDescription);
			this.grpAddEdit.Controls.Add(this.cmbType);
			this.grpAddEdit.Controls.Add(this.lblBeginDate);
			this.grpAddEdit.Location = new System.Drawing.Point(8, 56);
			this.grpAddEdit.Name = "grpAddEdit";
			this.grpAddEdit.Size = new System.Drawing.Size(784, 304);
			this.grpAddEdit.TabIndex = 0;
			this.grpAddEdit.TabStop = false;
			this.grpAddEdit.Text = "Level of Care";
			// 
			// txtBeginDate
			// 
			this.txtBeginDate.AccessibleDescription = "Begin Date";
			this.txtBeginDate.AccessibleName = "Begin Date";
			this.txtBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtBeginDate.Location = new System.Drawing.Point(92, 60);
			this.txtBeginDate.Name = "txtBeginDate";
			this.txtBeginDate.Size = new System.Drawing.Size(112, 20);
			this.txtBeginDate.TabIndex = 1;
			// 
			// lblClinician
			// 
			this.lblClinician.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblClinician.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblClinician.Location = new System.Drawing.Point(442, 44);
			this.lblClinician.Name = "lblClinician";
			this.lblClinician.Size = new System.Drawing.Size(128, 16);
			this.lblClinician.TabIndex = 4;
			this.lblClinician.Text = "Clinician";
			// 
			// cmbClinician
			// 
			this.cmbClinician.AccessibleName = "Clinician";
			this.cmbClinician.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClinician.DropDownWidth = 104;
			this.cmbClinician.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbClinician.Location = new System.Drawing.Point(442, 60);
			this.cmbClinician.Name = "cmbClinician";
			this.cmbClinician.Size = new System.Drawing.Size(250, 21);
			this.cmbClinician.TabIndex = 5;
			// 
			// lblNotes
			// 
			this.lblNotes.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNotes.Location = new System.Drawing.Point(92, 92);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(112, 16);
			this.lblNotes.TabIndex = 6;
			this.lblNotes.Text = "Notes";
			// 
			// txtDescription
			// 
			this.txtDescription.AccessibleName = "Notes";
			this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDescription.Location = new System.Drawing.Point(92, 108);
			this.txtDescription.MaxLength = 4000;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(600, 160);
			this.txtDescription.TabIndex = 7;
			// 
			// lblDescription
			// 
			this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDescription.Location = new System.Drawing.Point(217, 44);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(115, 16);
			this.lblDescription.TabIndex = 2;
			this.lblDescription.Text = "Description";
			// 
			// cmbType
			// 
			this.cmbType.AccessibleName = "Description";
			this.cmbType.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.DropDownWidth = 104;
			this.cmbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbType.Location = new System.Drawing.Point(217, 60);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(216, 21);
			this.cmbType.TabIndex = 3;
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblBeginDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBeginDate.Location = new System.Drawing.Point(92, 44);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(72, 16);
			this.lblBeginDate.TabIndex = 0;
			this.lblBeginDate.Text = "Begin Date";
			// 
			// btnBack
			// 
			this.btnBack.AccessibleName = "Back Button";
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBack.Icon = "arrow_back_vista_24";
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(454, 560);
			this.btnBack.Name = "btnBack";
			this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnBack.ReadOnlyDisabled = false;
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "Back";
			this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.AccessibleName = "Next Button";
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(540, 560);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.ReadOnlyDisabled = true;
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(626, 560);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(712, 560);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// PanelAdmissionWizard5
			// 
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.grpAddEdit);
			this.Name = "PanelAdmissionWizard5";
			this.Size = new System.Drawing.Size(800, 600);
			this.grpAddEdit.ResumeLayout(false);
			this.grpAddEdit.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		///-------------------------------------- EXTERNAL METHODS ------------------------------------
		#region Panel_Wizard_Interface
		//-------------------------------------
		public bool SaveChanges()
		//-------------------------------------
		{
			DataRow dr;

			// The admission keeps a single level-of-care row. The first existing row is reused
			// rather than a second being added.
			if(ds.Tables["LevelOfCare"].Rows.Count == 0)
			{
				dr = ds.Tables["LevelOfCare"].NewRow();
				ds.Tables["LevelOfCare"].Rows.Add(dr);
			}
			else
			{
				// The existing row is edited in place, so its other columns keep their current
				// values.
				dr = ds.Tables["LevelOfCare"].Rows[0];
			}

			// Unboxing a null SelectedValue throws, so a selection is required here.
			dr["xLevelOfCareID"]				= (int)cmbType.SelectedValue;
			dr["AuthorizingClinician"]			= (int)cmbClinician.SelectedValue;
			dr["Description"]					= txtDescription.Text;
			try
			{
				// The level of care starts one minute after the episode begin date, e.g. an
				// episode beginning 03/01/2024 09:00 gives 09:01. If there is no episode row or
				// its BeginDate is DBNull, the cast or index throws and the date is stored as
				// DBNull instead.
				dr["LCBeginDate"]					= ((DateTime)ds.Tables["Episode"].Rows[0]["BeginDate"]).AddMinutes(1);
			}
			catch
			{
				dr["LCBeginDate"]					= DBNull.Value;				
			}

			// Every path that completes returns true, and problems surface as exceptions rather
			// than as false.
			return true;
		}
		//-------------------------------------
		public bool Initialize()
		//-------------------------------------
		{
			// A security value of 3 in slot 4 skips this step. The panel is hidden, edit mode is
			// turned off, and ds stays unassigned, so SaveChanges and PopulateUI must not run
			// afterwards.
			if (((PanelAdmission)this.Parent).arrSecurity[4] == 3)
			{
				((PanelAdmission)this.Parent).EditMode = false;
				this.Visible = false;
				// Returning false tells the caller the step was skipped; IsInitialized is not
				// changed.
				return false;
			}
			// Turned back on because an earlier call may have hidden the panel.
			this.Visible = true;				
			// A fresh DataSet each call lets the copies be added again, since adding a second
			// table named "xLevelOfCare" to the same set would throw DuplicateNameException.
			xds = new DataSet();
			// Copies are needed because a DataTable that already belongs to the cached DataSet
			// cannot be added to another one. Binding to the copies also leaves the cached tables
			// untouched.
			xds.Tables.Add(((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xLevelOfCare"].Copy());
			xds.Tables.Add(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy());
			
			
			cmbType.DisplayMember   = "Description";
			cmbType.ValueMember     = "xLevelOfCareID";
			// The filter is built by concatenation, so OrgUnitID 7 gives "OrgUnitID = 7". No sort
			// is given, so rows keep table order, and that order decides which row sits at index
			// 0, the index IsValid rejects.
			cmbType.DataSource      = new DataView(xds.Tables["xLevelOfCare"],"OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,"",DataViewRowState.CurrentRows);

			cmbClinician.DisplayMember	= "ClinicianName";
			cmbClinician.ValueMember	= "ClinicianID";
			// Only clinicians of the user's org unit with ActiveStatus above -1 are listed,
			// highest status first, then by name.
			cmbClinician.DataSource		= new DataView(xds.Tables["Clinician"], "ActiveStatus > -1 AND OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			
			// ds must be assigned before the returning-resident block below, which reads and fills
			// its tables.
			ds						= ((PanelAdmission)this.Parent).dsAdmissionWizard;
			
			// The begin date is display only and is filled from the episode in PopulateUI;
			// SaveChanges never reads this box.
			txtBeginDate.ReadOnly = true;
			txtBeginDate.TabStop  = false;

			// ClearUI sets SelectedIndex 0 on both combos. That throws ArgumentOutOfRangeException
			// if the filtered views are empty.
			this.ClearUI();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Admission Wizard 5");

            // Other org unit types skip the copy of earlier records and leave the Back and Next
            // buttons where they are.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitType == 2)
            {
                // Replaced by the server result when records are fetched; otherwise it stays empty
                // and unused.
                DataSet dsPrev = new DataSet();

                // Earlier records are only copied for a returning resident.
                if (!((PanelAdmission)this.Parent).blnNewResident)
                {
                    // The server is only asked for earlier records when at least one of the three
                    // admission tables is still empty.
                    if (((ds.Tables["ResInsurance"].Rows.Count == 0)
                        || (ds.Tables["ResDiagnosis"].Rows.Count == 0)
                        || (ds.Tables["ResFund"].Rows.Count == 0)))
                    {
                        // The three returned tables are used in order: 0 insurance, 1 diagnoses, 2
                        // funds. All three must be present.
                        dsPrev = new Velreto.Server.Client().GetResidentPreviousInsDiag((int)ds.Tables["Client"].Rows[0]["ClientID"]
                                     , (int)ds.Tables["Episode"].Rows[0]["FacilityID"]
                                     , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                        // Insurance is copied only when the admission has no insurance rows yet.
                        if ((dsPrev.Tables[0].Rows.Count > 0) && (ds.Tables["ResInsurance"].Rows.Count == 0))
                        {
                            foreach (DataRow prevDR in dsPrev.Tables[0].Rows)
                            {
                                // Each earlier row becomes a new Added row in this admission, and
                                // its XREFInsuranceSpanID is carried over unchanged.
                                DataRow dri = ds.Tables["ResInsurance"].NewRow();
                                dri["XREFInsuranceSpanID"] = prevDR["XREFInsuranceSpanID"];
                                dri["Priority"] = prevDR["Priority"];
                                dri["InsuranceID"] = prevDR["InsuranceID"];
                                dri["InsuranceName"] = prevDR["InsuranceName"];
                                dri["BeginDate"] = prevDR["BeginDate"];
                                dri["EndDate"] = prevDR["EndDate"];
                                dri["IDNumber"] = prevDR["IDNumber"];
                                dri["PDesc"] = prevDR["PDesc"];
                                dri["VDesc"] = prevDR["VDesc"];
                                ds.Tables["ResInsurance"].Rows.Add(dri);
                            }
                        }

                        // Diagnoses are copied only when the admission has no diagnosis rows yet.
                        if ((dsPrev.Tables[1].Rows.Count > 0) && (ds.Tables["ResDiagnosis"].Rows.Count == 0))
                        {
                            foreach (DataRow prevDiag in dsPrev.Tables[1].Rows)
                            {
                                DataRow drd = ds.Tables["ResDiagnosis"].NewRow();
                                // EpisodeDiagnosisID and EpisodeID are copied as they stand, so
                                // the new rows still carry the earlier episode's IDs.
                                drd["EpisodeDiagnosisID"] = prevDiag["EpisodeDiagnosisID"];
                                drd["EpisodeID"] = prevDiag["EpisodeID"];
                                drd["Rank"] = prevDiag["Rank"];
                                drd["OnsetDate"] = prevDiag["OnsetDate"];
                                drd["Code"] = prevDiag["Code"];
                                drd["Description"] = prevDiag["Description"];
                                drd["Status"] = prevDiag["Status"];
                                drd["ExacerbationDate"] = prevDiag["ExacerbationDate"];
                                drd["ClinicianName"] = prevDiag["ClinicianName"];
                                drd["xDiagnosisID"] = prevDiag["xDiagnosisID"];
                                drd["ClinicianID"] = prevDiag["ClinicianID"];
                                drd["Notes"] = prevDiag["Notes"];
                                drd["xDiagnosisVersionID"] = prevDiag["xDiagnosisVersionID"];
                                drd["isAdmission"] = prevDiag["isAdmission"];
                                drd["isPrimary"] = prevDiag["isPrimary"];
                                drd["isInterim"] = prevDiag["isInterim"];
                                drd["isHistorical"] = prevDiag["isHistorical"];
                                drd["isDischarge"] = prevDiag["isDischarge"];
                                drd["isMedicare"] = prevDiag["isMedicare"];
                                drd["DoNotBill"] = prevDiag["DoNotBill"];

                                ds.Tables["ResDiagnosis"].Rows.Add(drd);
                            }
                        }

                        // Funds follow the same rule as the other two tables: they are copied only
                        // when the admission has no fund rows yet.
                        if ((dsPrev.Tables[2].Rows.Count > 0) && (ds.Tables["ResFund"].Rows.Count == 0))
                        {
                            foreach (DataRow prevFund in dsPrev.Tables[2].Rows)
                            {
                                DataRow drr = ds.Tables["ResFund"].NewRow();
                                drr["FundID"] = prevFund["FundID"];
                                // Amount is stored as currency text in the current culture, e.g.
                                // 12.5 becomes "$12.50" under en-US.
                                drr["Amount"] = string.Format("{0:C}", prevFund["Amount"]);
                                drr["Description"] = prevFund["Description"];
                                // The previous record's description text, not an ID, goes into
                                // AutoDeposit and AutoWithdraw.
                                drr["AutoDeposit"] = prevFund["AutoDepositDescription"];
                                drr["AutoWithdraw"] = prevFund["AutoWithdrawDescription"];
                                ds.Tables["ResFund"].Rows.Add(drr);
                            }
                        }
                    }
                }

                // With nothing to review on later steps, Next is hidden and Back takes its slot.
                // Otherwise Back sits 172 px left of Save, e.g. 626 - 172 = 454, its designer
                // position.
                if ((ds.Tables["ResInsurance"].Rows.Count == 0) && (ds.Tables["ResDiagnosis"].Rows.Count == 0) && (ds.Tables["ResFund"].Rows.Count == 0))
                {
                    this.btnNext.Visible = false;
                    // Back moves into the Next slot at (540, 560) so that no gap is left beside
                    // Save.
                    this.btnBack.Location = btnNext.Location;
                }
                else
                {
                    this.btnNext.Visible = true;
                    this.btnBack.Location = new Point(btnSave.Location.X - 172, btnSave.Location.Y);
                }
            }


			// Reached only on the visible path, after binding, security and any copying have all
			// finished.
			this.mblnIsInitialized = true;
			return true;

		}
		//-------------------------------------
		public bool IsValid()
		//-------------------------------------
		{
			// Messages are gathered here so that all failures appear in one box; there is
			// currently one check.
			ArrayList arrErrors = new ArrayList();
			bool isValid = true;

			// Index 0 counts as no level of care chosen, so the first row of the view always fails
			// validation.
			if (cmbType.SelectedIndex == 0)
			{
				arrErrors.Add("Level Of Care Required." );
				isValid = false;
			}

			if (!isValid)
			{
				string strErrs = "";
				for(int i = 0; i < arrErrors.Count; i++)
				{
					// Each message ends with a newline, so one failure shows as "Level Of Care
					// Required.\n".
					strErrs += (arrErrors[i].ToString() + "\n");
				}
				// Validation reports to the user directly, and the caller only sees the returned
				// false.
				MessageBox.Show(strErrs);
			}
			return isValid;
		}

		#endregion

		#region Browse and Edit Methods
		//---------------------------------------------------
		private void btnBack_Click(object sender, System.EventArgs e)
		//---------------------------------------------------
		{
			// Nothing is validated or saved before moving back; the host handles the step change.
			eBack(this,new EventArgs());
		}
		//---------------------------------------------------
		private void btnNext_Click(object sender, System.EventArgs e)
		//---------------------------------------------------
		{
			// Moving forward also skips validation and saving on this panel.
			eNext(this,new EventArgs());
		}
		//---------------------------------------------------
		private void btnSave_Click(object sender, System.EventArgs e)
		//---------------------------------------------------
		{
			// eSave is raised only after validation passes and the row is written.
			if(IsValid() && SaveChanges())
				eSave(this,new EventArgs());
		}
		//---------------------------------------------------
		private void btnCancel_Click(object sender, System.EventArgs e)
		//---------------------------------------------------
		{
			// Cancel writes nothing to the dataset.
			eCancel(this,new EventArgs());
		}
	
		#endregion

		#region Support Methods

		//---------------------------------------------------
		public void ClearUI()
		//---------------------------------------------------
		{
			// Clears the begin date text, which PopulateUI fills again from the episode.
			txtBeginDate.Text = "";
			cmbType.SelectedIndex = 0;
			cmbClinician.SelectedIndex = 0;
			txtDescription.Text = "";
		}

		//---------------------------------------------------
		public void PopulateUI()
		//---------------------------------------------------
		{
			try
			{
				// If the episode date is missing, the field stays blank. Otherwise it is shown as
				// MM/dd/yyyy.
				txtBeginDate.Text				= ((DateTime)ds.Tables["Episode"].Rows[0]["BeginDate"]).ToString("MM/dd/yyyy");
			}
			catch{}

			// When no level-of-care row exists yet, the fields keep the values ClearUI set.
			if (ds.Tables["LevelOfCare"].Rows.Count > 0)
			{
				DataTable dtLOC					     = ds.Tables["LevelOfCare"];
				// Restores the stored selections by value, so the combos must already be bound by
				// Initialize.
				cmbType.SelectedValue				 = dtLOC.Rows[0]["xLevelOfCareID"];
				cmbClinician.SelectedValue           = dtLOC.Rows[0]["AuthorizingClinician"];
				// ToString turns a DBNull description into empty text instead of throwing.
				txtDescription.Text					 = dtLOC.Rows[0]["Description"].ToString();
			}
			// The title shows only the last name when the first name is blank. Otherwise it shows
			// "Last, First MI".
			grpAddEdit.Text							= "Level Of Care - " + (((PanelAdmission)this.Parent).strFirstName.Trim().Length == 0 ? ((PanelAdmission)this.Parent).strLastName : (((PanelAdmission)this.Parent).strLastName + ", " + ((PanelAdmission)this.Parent).strFirstName + " " + ((PanelAdmission)this.Parent).strMI));
		}
		#endregion
	}
}
