/*
 * Lets an org unit choose which level-of-care or insurance-level entries apply to it, shown as one
 * checkbox list with a combo box to pick the type. Initialize checks for read/write access, loads
 * a DataSet from the Maintenance service and builds the list; SetReadOnly switches between view
 * and edit. Saving runs IsValid, replaces every cross-reference row of the chosen type with one
 * row per checked item, sends the changes to the service and reloads when it succeeds. The
 * DataSet, the service object and editmode are shared by these methods, and Initialize must run
 * first because it creates the first two.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Summary description for PanelLevelOfCare.
	/// </summary>
	public class PanelLevelOfCare : CustomUserControl, iFacilitySetup
	{
		private System.Windows.Forms.GroupBox grpLC;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.CheckBoxList lstLC;
		private System.Windows.Forms.Label lblLC;

		#region Declarations
        /// <summary>
        /// True only between Edit and Save/Cancel; SetReadOnly is its only writer.
        /// </summary>
        private bool editmode = false;
		private DataSet ds;
		private Maintenance wsvcMaint;
		private Label label1;
		private ComboBox cboType;
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Public Properties
		public bool EditMode {
			get {return editmode;}
		}

		/// <summary>
		/// Reports edit mode rather than real changes, so an edit session with no boxes toggled
		/// still counts as changed.
		/// </summary>
		public bool GetDataChanged()
{
return editmode;
}

public void SetDataChanged(bool b)
{
}
		#endregion
		#region Public Methods
		/// <summary>
		/// Only items that were linked before (present in the cross-reference table) and are now
		/// unchecked are sent to the service; a negative reply means the item is in use. Every
		/// failure is gathered into one message box. For example, with items 2 and 5 linked and 5
		/// unchecked, only 5 is checked with the service.
		/// </summary>
		public bool IsValid() 
		{
			bool blnOK = true;
			// Ensure all previously set items can be unchecked
			if (cboType.SelectedIndex == 0)
			{
				string strMsg = "";
				foreach (DataRow row in ds.Tables["xLevelOfCare"].Rows)
				{
					// ID 0 rows are skipped, matching SetList, which never lists them.
					if (Convert.ToInt32(row["xLevelOfCareID"]) != 0)
					{
						if (!lstLC.IsChecked(row["xLevelOfCareID"].ToString()))
						{
							// Rows.Contains searches by the primary key that SetList sets on this
							// table, so SetList must have run for the current type.
							if (ds.Tables["XREFLevelOfCareOrgUnit"].Rows.Contains(new object[] {row["xLevelOfCareID"]}))
							{
								if (wsvcMaint.FacilityAdmin_CheckLevelOfCare((int)row["xLevelOfCareID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) < 0)
								{
									blnOK = false;
									strMsg = strMsg + "Can't remove " + row["Description"].ToString().Trim() + ". It's currently in use.\n";
								}
							}
						}
					}
				}
				if (! blnOK)
				{
					MessageBox.Show(strMsg,"Error: Level Of Care");
				}
			}
			else
			{
				string strMsg = "";
				foreach (DataRow row in ds.Tables["xInsuranceLevel"].Rows)
				{
					if (Convert.ToInt32(row["xInsuranceLevelID"]) != 0)
					{
						if (!lstLC.IsChecked(row["xInsuranceLevelID"].ToString()))
						{
							if (ds.Tables["XREFInsuranceLevelOrgUnit"].Rows.Contains(new object[] {row["xInsuranceLevelID"]}))
							{
								if (wsvcMaint.FacilityAdmin_CheckLevelOfCare((int)row["xInsuranceLevelID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) < 0)
								{
									blnOK = false;
									strMsg = strMsg + "Can't remove " + row["Description"].ToString().Trim() + ". It's currently in use.\n";
								}
							}
						}
					}
				}
				if (! blnOK)
				{
					MessageBox.Show(strMsg,"Error: Insurance Level");
				}
			}
			return blnOK;
		}

		public bool SaveChanges()
		{
			return true;
		}

		/// <summary>
		/// Returns false and hides the control when the user lacks read/write access, without
		/// loading data. Otherwise it reloads the DataSet from the server, which throws away any
		/// local edits; Cancel and a successful Save rely on this.
		/// </summary>
		public bool Initialize() 
		{
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Level Of Care Administration","",0,true) != (int)AccessLevel.READ_WRITE) // Ensure edit permissions
			{
				Visible = false;
				return false;
			}
			else
			{
				Visible = true;
			}

			wsvcMaint = new Velreto.Server.Maintenance();
			ds = wsvcMaint.GetFacilityAdmin_LevelOfCare(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// On the first call the combo has no selection; setting it raises
			// SelectedIndexChanged, which calls SetList, so ds must already be loaded here.
			if (cboType.SelectedIndex == -1)
			{
				cboType.SelectedIndex = 0;
			}
			SetList();
			SetReadOnly(true);

			return true;
		}

		/// <summary>
		/// Each listed item carries its ID as a string, which IsValid and Save later read back
		/// through IsChecked and GetChecked.
		/// </summary>
		private void SetList()
		{
			if (cboType.SelectedIndex == 0)
			{
				// The key on the ID column lets Rows.Contains find whether an item is linked to
				// this org unit.
				ds.Tables["XREFLevelOfCareOrgUnit"].PrimaryKey = new DataColumn[] {ds.Tables["XREFLevelOfCareOrgUnit"].Columns["xLevelOfCareID"]};

				lstLC.Clear();
				foreach (DataRow row in ds.Tables["xLevelOfCare"].Rows)
				{
					if ((int)row["xLevelOfCareID"] != 0)
					{
						lstLC.AddItem(
							row["Description"].ToString(), false, 
							ds.Tables["XREFLevelOfCareOrgUnit"].Rows.Contains(new object[] {row["xLevelOfCareID"]}),
							row["xLevelOfCareID"].ToString(), "");
					}
				}
			}
			else
			{
				ds.Tables["XREFInsuranceLevelOrgUnit"].PrimaryKey = new DataColumn[] {ds.Tables["XREFInsuranceLevelOrgUnit"].Columns["xInsuranceLevelID"]};

				lstLC.Clear();
				foreach (DataRow row in ds.Tables["xInsuranceLevel"].Rows)
				{
					if ((int)row["xInsuranceLevelID"] != 0)
					{
						lstLC.AddItem(
							row["Description"].ToString(), false, 
							ds.Tables["XREFInsuranceLevelOrgUnit"].Rows.Contains(new object[] {row["xInsuranceLevelID"]}),
							row["xInsuranceLevelID"].ToString(), "");
					}
				}
			}
		}

		/// <summary>
		/// true gives view mode (Edit and the combo enabled, Save, Cancel and the list locked);
		/// false reverses all of these. The combo stays locked while editing, so the type cannot
		/// change under unsaved checks.
		/// </summary>
		private void SetReadOnly(bool bFlag)
		{
			btnEdit.Enabled = bFlag;
			btnSave.Enabled = !bFlag;
			btnCancel.Enabled = !bFlag;
			lstLC.EnableInside = !bFlag;
			editmode = !bFlag;
            this.cboType.Enabled = bFlag;
		}

		public void ClearUI()
		{
			
		}

		public void PopulateUI()
		{
			
		}
		#endregion
		public PanelLevelOfCare()
		{
			// This call is required by the Windows.Forms Designer.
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
			this.grpLC = new System.Windows.Forms.GroupBox();
			this.cboType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblLC = new System.Windows.Forms.Label();
			this.lstLC = new Velreto.Client.Common.CheckBoxList();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.grpLC.SuspendLayout();
			this.SuspendLayout();
			this.grpLC.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.grpLC.Controls.Add(this.btnCancel);
			this.grpLC.Controls.Add(this.btnSave);
			this.grpLC.Controls.Add(this.cboType);
			this.grpLC.Controls.Add(this.label1);
			this.grpLC.Controls.Add(this.lblLC);
			this.grpLC.Controls.Add(this.lstLC);
			this.grpLC.Location = new System.Drawing.Point(8, 46);
			this.grpLC.Name = "grpLC";
			this.grpLC.Size = new System.Drawing.Size(632, 511);
			this.grpLC.TabIndex = 1;
			this.grpLC.TabStop = false;
			this.cboType.FormattingEnabled = true;
			this.cboType.Items.AddRange(new object[] {
            "Level Of Care",
            "Insurance Level"});
			this.cboType.Location = new System.Drawing.Point(73, 20);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(150, 21);
			this.cboType.TabIndex = 3;
			this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(32, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Type:";
			this.lblLC.AutoSize = true;
			this.lblLC.Location = new System.Drawing.Point(435, 23);
			this.lblLC.Name = "lblLC";
			this.lblLC.Size = new System.Drawing.Size(105, 13);
			this.lblLC.TabIndex = 0;
			this.lblLC.Text = "Check All That Apply";
			this.lblLC.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lstLC.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lstLC.AutoScroll = true;
			this.lstLC.BackColor = System.Drawing.SystemColors.Window;
			this.lstLC.EnableInside = true;
			this.lstLC.HasChanged = false;
			this.lstLC.LabelSize = 3;
			this.lstLC.ListType = Velreto.Client.Common.CheckBoxListType.Standard;
			this.lstLC.Location = new System.Drawing.Point(72, 48);
			this.lstLC.Name = "lstLC";
			this.lstLC.Size = new System.Drawing.Size(468, 413);
			this.lstLC.TabIndex = 1;
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(460, 473);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(546, 473);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			base.AccessibleName = "Level Of Care Administration";
			base.Controls.Add(this.btnEdit);
			base.Controls.Add(this.grpLC);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			base.Name = "PanelLevelOfCare";
			base.Size = new System.Drawing.Size(795, 560);
			this.grpLC.ResumeLayout(false);
			this.grpLC.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(false);
			lstLC.Focus();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				// Rebuild relationships
				int intResult = 0;
				DataRow row;
				ArrayList arrSelected = new ArrayList();
				arrSelected = lstLC.GetChecked();
				int orgunitid = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

				if (cboType.SelectedIndex == 0)
				{
					// Select() returns a separate array, so rows can be deleted while looping.
					// With items 2 and 5 linked and 5 and 7 checked, rows 2 and 5 are marked
					// deleted and new rows 5 and 7 are added; GetChanges sends both sets.
					foreach (DataRow rowxref in ds.Tables["XREFLevelOfCareOrgUnit"].Select())
					{
						rowxref.Delete();
					}
					for (int i = 0; i < arrSelected.Count; i++)
					{
						row = ds.Tables["XREFLevelOfCareOrgUnit"].NewRow();
						row["xLevelOfCareID"] = Convert.ToInt32(arrSelected[i]);
						row["OrgUnitID"] = orgunitid;
						ds.Tables["XREFLevelOfCareOrgUnit"].Rows.Add(row);
					}
					// HasChanges looks at the whole DataSet, not only this table.
					if (ds.HasChanges())
					{
						intResult = (int)wsvcMaint.SetFacilityAdmin_LevelOfCare(ds.GetChanges(),((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					}
				}
				else
				{
					foreach (DataRow rowxref in ds.Tables["XREFInsuranceLevelOrgUnit"].Select())
					{
						rowxref.Delete();
					}
					for (int i = 0; i < arrSelected.Count; i++)
					{
						row = ds.Tables["XREFInsuranceLevelOrgUnit"].NewRow();
						row["xInsuranceLevelID"] = Convert.ToInt32(arrSelected[i]);
						row["OrgUnitID"] = orgunitid;
						ds.Tables["XREFInsuranceLevelOrgUnit"].Rows.Add(row);
					}
					if (ds.HasChanges())
					{
						intResult = (int)wsvcMaint.SetFacilityAdmin_InsuranceLevel(ds.GetChanges(),((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					}
				}
				// intResult stays 0 when there were no changes, so that case also reloads; any
				// nonzero result from the service is reported as a failure and edit mode stays on.
				if (intResult == 0)
				{
					Initialize();
				}
				else
				{
					MessageBox.Show("There was a problem saving your changes.","Error: Level Of Care");
				}
			}
		}
		
		/// <summary>
		/// Asks for confirmation only in edit mode; in either case Initialize reloads from the
		/// server and returns to view mode.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (editmode && (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
			{
				return;
			}
			Initialize();
		}

		/// <summary>
		/// Rebuilds the list from the DataSet already in memory; no server call is made.
		/// </summary>
		private void cboType_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetList();
		}


	}
}
