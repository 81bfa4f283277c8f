/*
 * Maintains pending and denial codes for each payor. A grid lists the chosen payor's codes from
 * one data set fetched through Maintenance, and the fields below show or edit the grid's current
 * row. Initialize is the reset point: it reloads the data set, rebinds the grid and locks the
 * fields, and it runs on first use, after each successful save and on cancel. Add and Edit unlock
 * the fields and record Action, and Save writes them into a data row and sends only the changed
 * rows to the service. Changing row or payor asks before unsaved edits are dropped.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.ServerProxy;
using System.Data;

namespace Velreto.Client.Admin
{
	public class PanelCensusAdminC : Velreto.Client.Common.CustomUserControl, iCensusAdmin
	{
		private System.ComponentModel.Container components;
		/// <summary>
		/// True from Add or Edit until the next save, cancel or discarding row change; the row
		/// handler and Cancel read it to decide whether to ask first.
		/// </summary>
		private bool editmode;
		/// <summary>
		/// ID returned by the last successful save, used by Initialize to reselect that row; zero
		/// when the row is to be restored by index.
		/// </summary>
		private int iValueID;
		/// <summary>
		/// Grid row whose values the fields currently show, and the row the grid is moved back to
		/// when the user keeps editing.
		/// </summary>
		private int iValueIndex;
		private Velreto.Server.Maintenance m;
		private System.Windows.Forms.Label lblPayor;
		private Velreto.Client.Common.DataGridCustom dgCodes;
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private System.Windows.Forms.GroupBox grpCodes;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblStatus;
		private Velreto.Client.Common.CustomComboBox cmbStatus;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.CustomComboBox cmbType;
		private Velreto.Client.Common.ctlInsuranceDisplay ctlInsuranceDisplay1;
		private System.Data.DataSet ds;
		private bool bBack;
		private System.Data.DataRow drFinal;
		private bool bInitialized;

		/// <summary>
		/// Selected payor, zero when none; it filters the grid and is written to PayorID on save.
		/// </summary>
		private int InsuranceID;
		private DataView dv;
		/// <summary>
		/// "Add" or "Edit" while the fields are unlocked, empty otherwise; Save uses it to choose
		/// between a new row and the current one.
		/// </summary>
		private string Action = "";

		public PanelCensusAdminC()
		{
			InitializeComponent();

			DataTable dt = new DataTable("CodeType");
			dt.Columns.Add("xCodeTypeID", typeof(int));
			dt.Columns.Add("Description", typeof(string));

			// Row -1 is a blank first entry; IsValid treats SelectedIndex 0 as no choice, so it
			// must stay first.
			dt.Rows.Add(new object[] { -1, "" });
			// PopulateUI selects entries by the row's Type and Status values, so these IDs must
			// match what those columns store.
			dt.Rows.Add(new object[] { 0, "Pending" });
			dt.Rows.Add(new object[] { 1, "Denial" });

			cmbType.DataSource = dt;
			cmbType.ValueMember = "xCodeTypeID";
			cmbType.DisplayMember = "Description";

			dt = new DataTable("Status");
			dt.Columns.Add("xStatusID", typeof(int));
			dt.Columns.Add("Description", typeof(string));

			// The blank status uses -2 because -1 already means Inactive and 0 means Active.
			dt.Rows.Add(new object[] { -2, "" });
			dt.Rows.Add(new object[] { 0, "Active" });
			dt.Rows.Add(new object[] { -1, "Inactive" });

			cmbStatus.DataSource = dt;
			cmbStatus.ValueMember = "xStatusID";
			cmbStatus.DisplayMember = "Description";

		}

		public bool EditMode
		{
			get { return editmode; }
		}

		public bool Initialize()
		{
			bInitialized = false;

			// Access levels above 2 hide the panel and return false, so callers must check the
			// result before using it.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Pending/Denial Code Administration", "", 0, true) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			else
				this.Visible = true;

			drFinal = null;
			editmode = false;

			// A fresh data set replaces the old one, so any uncommitted row changes are dropped by
			// the reload as well.
			m = new Velreto.Server.Maintenance();

			ds = m.GetPendingDenialCode(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Table styles are added only once, since Initialize runs again after every save and
			// cancel.
			if (dgCodes.TableStyles.Count == 0)
			{
				DataGridTableStyle ts1 = new DataGridTableStyle();
				ts1.RowHeadersVisible = false;
				ts1.MappingName = "xPendingDenialCode";

				Velreto.Client.Common.DataGridTextBoxColumnCustom tbcc = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				tbcc.MappingName = "Code";
				tbcc.HeaderText = "Code";
				tbcc.Width = 100;
				ts1.GridColumnStyles.Add(tbcc);

				tbcc = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				tbcc.MappingName = "Description";
				tbcc.HeaderText = "Description";
				tbcc.Width = 300;
				ts1.GridColumnStyles.Add(tbcc);

				tbcc = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				tbcc.MappingName = "TypeDesc";
				tbcc.HeaderText = "Code Type";
				tbcc.Width = 180;
				ts1.GridColumnStyles.Add(tbcc);

				tbcc = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				tbcc.MappingName = "StatusDesc";
				tbcc.HeaderText = "Current Status";
				tbcc.Width = 180;
				ts1.GridColumnStyles.Add(tbcc);

				dgCodes.TableStyles.Add(ts1);
			}

			// A payor already chosen is kept, so a save or cancel lists its codes again.
			if (InsuranceID == 0)
				ctlInsuranceDisplay1.InsuranceID = Int32.MinValue;

			// Payor zero is used while no payor is chosen; the filter then shows only rows whose
			// PayorID is zero.
			dv = new DataView(ds.Tables["xPendingDenialCode"], "PayorID = " + InsuranceID, "", DataViewRowState.CurrentRows);
			// Rebinding can raise CurrentCellChanged; because bInitialized is still false, the
			// handler then refills the fields from the row that is current.
			dgCodes.DataSource = dv;

			ClearUI();

			// After a save iValueID holds the saved row's ID and the grid is searched for it; with
			// zero, the remembered index is reapplied instead.
			if (iValueID == 0)
				dgCodes.CurrentRowIndex = iValueIndex;
			else
			{
				// If no row in the filtered view has the saved ID, the grid keeps the row chosen
				// by the new binding.
				for (int i = 0; i < ((DataView)dgCodes.DataSource).Count; i++)
					if ((int)((DataView)dgCodes.DataSource)[i]["xPendingDenialCodeID"] == iValueID)
					{
						// The index is set to -1 before moving the current row so the cell-changed
						// handler sees a different row and repopulates the fields.
						iValueIndex = -1;
						dgCodes.CurrentRowIndex = i;
						break;
					}
			}

			Action = "";
			SetReadOnly(true);
			// Set last, so every row event raised during the reload above treated its row as new.
			bInitialized = true;
			return true;
		}

		protected override void Dispose(bool disposing)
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

		/// <summary>
		/// True locks the entry fields and enables Add and Edit and the payor picker; false does
		/// the reverse and turns on edit mode.
		/// </summary>
		private void SetReadOnly(bool bFlag)
		{
			cmbType.Enabled = !bFlag;
			cmbStatus.Enabled = !bFlag;

			// The payor picker is disabled during an edit so the payor cannot change under a
			// pending row.
			ctlInsuranceDisplay1.Enabled = bFlag;

			txtDescription.ReadOnly = bFlag;
			txtDescription.TabStop = !bFlag;
			txtCode.ReadOnly = bFlag;
			txtCode.TabStop = !bFlag;

			btnAdd.Enabled = bFlag;
			btnEdit.Enabled = bFlag;
			btnSave.Enabled = !bFlag;
			btnCancel.Enabled = !bFlag;

			// Edit mode follows the button state here; Initialize also clears it directly before
			// reloading.
			editmode = !bFlag;
		}

		/// <summary>
		/// Resets the fields to the blank entries without touching edit mode or the data set;
		/// callers lock or unlock the fields separately.
		/// </summary>
		private void ClearUI()
		{
			cmbType.SelectedIndex = 0;
			txtCode.Text = "";
			txtDescription.Text = "";
			cmbStatus.SelectedIndex = 0;
		}

		/// <summary>
		/// Copies the grid's current row into the fields, choosing combo entries by the row's Type
		/// and Status values, or falls back to ClearUI when there is no current row.
		/// </summary>
		private void PopulateUI()
		{
			// (under Mono the grid's CurrentRowIndex stays 0 on an empty view: no row there)
			if (dgCodes.CurrentRowIndex > -1 && dgCodes.CurrentRowIndex < ((DataView)dgCodes.DataSource).Count)
			{
				DataRow dr = ((DataView)dgCodes.DataSource)[dgCodes.CurrentRowIndex].Row;

				cmbType.SelectedValue = dr["Type"];
				txtCode.Text = dr["Code"].ToString();
				txtDescription.Text = dr["Description"].ToString();
				cmbStatus.SelectedValue = dr["Status"];
			}
			else
				ClearUI();
		}

		private void dgCodes_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			// bBack is raised while the grid is moved back to the previous row, so that
			// programmatic move does not rerun this handler and ask again.
			if (!bBack)
			{
				// Before initialization finishes the handler runs even when the row index has not
				// changed, so the fields are filled on first load.
				if (dgCodes.CurrentRowIndex != iValueIndex || !bInitialized)
				{
					// bDiscard keeps the mode from before SetReadOnly(true) resets it, so the
					// rejection below still knows there were edits to drop.
					bool bDiscard = editmode;
					if (editmode)
						if (System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						{
							bBack = true;
							dgCodes.CurrentRowIndex = iValueIndex;
							bBack = false;
							return;
						}

					// The new row becomes the reference row and the saved ID is dropped, so a
					// later Initialize restores by index and not by a stale ID.
					iValueIndex = dgCodes.CurrentRowIndex;
					iValueID = 0;

					ClearUI();

					PopulateUI();
					SetReadOnly(true);

					if (bDiscard)
					{
						// Clearing drFinal makes the next Save start from a fresh row.
						// RejectChanges returns every row to its last accepted values and removes
						// rows that were added but never accepted.
						drFinal = null;
						ds.RejectChanges();
					}
				}
			}
		}

		private void ctlInsuranceDisplay1_InsuranceSelected(object sender, Velreto.Client.Common.IntegerValueEventArgs e)
		{
			// Int32.MinValue means no payor is selected and maps to zero, which also blocks Add.
			if (ctlInsuranceDisplay1.InsuranceID > Int32.MinValue)
				InsuranceID = ctlInsuranceDisplay1.InsuranceID;
			else
				InsuranceID = 0;

			dv = new DataView(ds.Tables["xPendingDenialCode"], "PayorID = " + InsuranceID, "", DataViewRowState.CurrentRows);
			dgCodes.DataSource = dv;

			ClearUI();
			iValueID = 0;
			// Resetting the index to -1 forces the following handler call to treat the current row
			// as new and refresh the fields.
			iValueIndex = -1;
			// This does not prompt, because the payor picker is disabled whenever edit mode is on;
			// it only refills the fields from the new view's current row.
			dgCodes_OnCurrentCellChanged(this, new EventArgs());
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelCensusAdminC));
			this.lblPayor = new System.Windows.Forms.Label();
			this.dgCodes = new Velreto.Client.Common.DataGridCustom();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.grpCodes = new System.Windows.Forms.GroupBox();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.cmbStatus = new Velreto.Client.Common.CustomComboBox();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.lblStatus = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.lblCode = new System.Windows.Forms.Label();
			this.cmbType = new Velreto.Client.Common.CustomComboBox();
			this.lblType = new System.Windows.Forms.Label();
			this.ctlInsuranceDisplay1 = new Velreto.Client.Common.ctlInsuranceDisplay();
			((System.ComponentModel.ISupportInitialize)(this.dgCodes)).BeginInit();
			this.grpCodes.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPayor
			// 
			this.lblPayor.Location = new System.Drawing.Point(16, 16);
			this.lblPayor.Name = "lblPayor";
			this.lblPayor.Size = new System.Drawing.Size(136, 16);
			this.lblPayor.TabIndex = 0;
			this.lblPayor.Text = "Payor";
			// 
			// dgCodes
			// 
			this.dgCodes.AllowSorting = false;
			this.dgCodes.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right;
			this.dgCodes.BackColor = System.Drawing.Color.White;
			this.dgCodes.BackgroundColor = System.Drawing.Color.White;
			this.dgCodes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgCodes.CaptionVisible = false;
			this.dgCodes.DataMember = "";
			this.dgCodes.EpisodeNumber = "";
			this.dgCodes.FlatMode = true;
			this.dgCodes.ForeColor = System.Drawing.Color.Black;
			this.dgCodes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCodes.Location = new System.Drawing.Point(16, 80);
			this.dgCodes.MultipleEpisodes = false;
			this.dgCodes.MultiSelect = false;
			this.dgCodes.Name = "dgCodes";
			this.dgCodes.PanelName = "";
			this.dgCodes.ParentRowsVisible = false;
			this.dgCodes.ReadOnly = true;
			this.dgCodes.RowHeadersVisible = false;
			this.dgCodes.SelectionBackColor = System.Drawing.Color.White;
			this.dgCodes.SelectionForeColor = System.Drawing.Color.Black;
			this.dgCodes.Size = new System.Drawing.Size(760, 247);
			this.dgCodes.TabIndex = 2;
			this.dgCodes.TabStop = false;
			this.dgCodes.CurrentCellChanged += new System.EventHandler(this.dgCodes_OnCurrentCellChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(16, 333);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.ReadOnlyDisabled = false;
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(97, 333);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 4;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// grpCodes
			// 
			this.grpCodes.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.grpCodes.Controls.Add(this.btnCancel);
			this.grpCodes.Controls.Add(this.cmbStatus);
			this.grpCodes.Controls.Add(this.btnSave);
			this.grpCodes.Controls.Add(this.lblStatus);
			this.grpCodes.Controls.Add(this.txtDescription);
			this.grpCodes.Controls.Add(this.lblDescription);
			this.grpCodes.Controls.Add(this.txtCode);
			this.grpCodes.Controls.Add(this.lblCode);
			this.grpCodes.Controls.Add(this.cmbType);
			this.grpCodes.Controls.Add(this.lblType);
			this.grpCodes.Location = new System.Drawing.Point(16, 365);
			this.grpCodes.Name = "grpCodes";
			this.grpCodes.Size = new System.Drawing.Size(760, 192);
			this.grpCodes.TabIndex = 5;
			this.grpCodes.TabStop = false;
			this.grpCodes.Text = "Pending/Denial Codes";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(678, 154);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cmbStatus
			// 
			this.cmbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStatus.Location = new System.Drawing.Point(24, 128);
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.Size = new System.Drawing.Size(152, 22);
			this.cmbStatus.TabIndex = 3;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(592, 154);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(24, 112);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(88, 16);
			this.lblStatus.TabIndex = 9;
			this.lblStatus.Text = "Status";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(376, 48);
			this.txtDescription.MaxLength = 200;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(296, 21);
			this.txtDescription.TabIndex = 2;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(376, 32);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(144, 16);
			this.lblDescription.TabIndex = 8;
			this.lblDescription.Text = "Description";
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(248, 48);
			this.txtCode.MaxLength = 20;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(96, 21);
			this.txtCode.TabIndex = 1;
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(248, 32);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(88, 16);
			this.lblCode.TabIndex = 7;
			this.lblCode.Text = "Code";
			// 
			// cmbType
			// 
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(24, 48);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(184, 22);
			this.cmbType.TabIndex = 0;
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(24, 32);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(104, 16);
			this.lblType.TabIndex = 6;
			this.lblType.Text = "Code Type";
			// 
			// ctlInsuranceDisplay1
			// 
			this.ctlInsuranceDisplay1.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceDisplay1.AllowedInsuranceIDSelections")));
			this.ctlInsuranceDisplay1.AllowPlanSelection = false;
			this.ctlInsuranceDisplay1.AllowSubPlanSelection = false;
			this.ctlInsuranceDisplay1.DefaultToAll = false;
			this.ctlInsuranceDisplay1.FacilityID = -2147483648;
			this.ctlInsuranceDisplay1.ForceSubplansVisible = false;
			this.ctlInsuranceDisplay1.InsuranceID = -2147483648;
			this.ctlInsuranceDisplay1.Location = new System.Drawing.Point(16, 35);
			this.ctlInsuranceDisplay1.Name = "ctlInsuranceDisplay1";
			this.ctlInsuranceDisplay1.PayorsDeprecated = null;
			this.ctlInsuranceDisplay1.RemovedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceDisplay1.RemovedInsuranceIDs")));
			this.ctlInsuranceDisplay1.RestrictedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceDisplay1.RestrictedInsuranceIDSelections")));
			this.ctlInsuranceDisplay1.Size = new System.Drawing.Size(382, 29);
			this.ctlInsuranceDisplay1.TabIndex = 6;
			this.ctlInsuranceDisplay1.InsuranceSelected += new Velreto.Client.Common.IntegerValueEventHandler(this.ctlInsuranceDisplay1_InsuranceSelected);
			// 
			// PanelCensusAdminC
			// 
			this.Controls.Add(this.ctlInsuranceDisplay1);
			this.Controls.Add(this.grpCodes);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dgCodes);
			this.Controls.Add(this.lblPayor);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PanelCensusAdminC";
			this.Size = new System.Drawing.Size(795, 560);
			((System.ComponentModel.ISupportInitialize)(this.dgCodes)).EndInit();
			this.grpCodes.ResumeLayout(false);
			this.grpCodes.PerformLayout();
			this.ResumeLayout(false);

		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// A new code takes its PayorID from InsuranceID, so Add needs a payor first.
			if (InsuranceID == 0)
			{
				MessageBox.Show("Please select a valid payor", "Error: Pending/Denial Codes");
				return;
			}

			// No row is created yet; Save creates it when Action is "Add".
			ClearUI();
			SetReadOnly(false);
			Action = "Add";
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (dgCodes.CurrentRowIndex > -1 && dgCodes.CurrentRowIndex < ((DataView)dgCodes.DataSource).Count)
			{
				// Only the fields are unlocked; Save takes the row from the grid's current row at
				// save time.
				SetReadOnly(false);
				Action = "Edit";
			}
			else
				MessageBox.Show("Please select a valid code", "Error: Pending/Denial Codes");
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// IsValid shows its own message, so an invalid form simply stays in edit mode.
			if (IsValid())
			{
				// drFinal survives a failed save, so a retry reuses the row already added or
				// picked instead of adding a second new row; Initialize clears it after a save,
				// and so does a move to another row that discards the changes.
				if (drFinal == null)
					if (Action == "Add")
					{
						drFinal = ds.Tables["xPendingDenialCode"].NewRow();
						// A zero ID marks the row as new; the service's positive return value then
						// becomes iValueID so Initialize can reselect the saved row.
						drFinal["xPendingDenialCodeID"] = 0;
						ds.Tables["xPendingDenialCode"].Rows.Add(drFinal);
					}
					else
						drFinal = ((DataView)dgCodes.DataSource)[dgCodes.CurrentRowIndex].Row;

				// BeginEdit and EndEdit apply all five fields as one change, leaving the row in a
				// single Added or Modified state for GetChanges.
				drFinal.BeginEdit();

				drFinal["PayorID"] = InsuranceID;
				drFinal["Type"] = cmbType.SelectedValue;
				drFinal["Code"] = txtCode.Text;
				drFinal["Description"] = txtDescription.Text;
				drFinal["Status"] = cmbStatus.SelectedValue;

				drFinal.EndEdit();

				m = new Velreto.Server.Maintenance();

				// When nothing in the data set changed, the current ID stands in for the result,
				// so an unchanged save counts as a success only if a row was earlier selected by
				// ID.
				int iResult = iValueID;

				// Only added and modified rows are sent. The return value is treated as the saved
				// code's ID, and zero or less counts as a failure.
				if (ds.HasChanges())
					iResult = m.SetPendingDenialCode(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// On failure drFinal, the row's edits and edit mode all remain, so the user can
				// correct the fields and save again.
				if (iResult > 0)
				{
					iValueID = iResult;
					// Initialize reloads from the service, so the local changes are replaced by
					// the stored data rather than accepted locally.
					Initialize();
				}
				else
					MessageBox.Show("There was a problem saving your changes", "Error: Pending/Denial Codes");
			}
		}

		/// <summary>
		/// Collects every missing field into one message instead of stopping at the first; a blank
		/// code and description, for example, give two lines. Only empty text fails, so text made
		/// of spaces passes.
		/// </summary>
		private bool IsValid()
		{
			bool bFlag = true;
			string sMessage = "";

			// Index 0 is the blank entry in both combo boxes, so it counts as missing.
			if (cmbType.SelectedIndex == 0)
			{
				bFlag = false;
				sMessage += "Code Type Required\n";
			}

			if (txtCode.Text.Length == 0)
			{
				bFlag = false;
				sMessage += "Code Required\n";
			}

			if (txtDescription.Text.Length == 0)
			{
				bFlag = false;
				sMessage += "Description Required\n";
			}

			if (cmbStatus.SelectedIndex == 0)
			{
				bFlag = false;
				sMessage += "Status Required\n";
			}

			if (!bFlag)
				MessageBox.Show(sMessage, "Error: Pending/Denial Codes");

			return bFlag;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Declining keeps the fields unlocked with their edits. SetReadOnly disables Cancel
			// outside edit mode, so the reload below follows an Add or Edit.
			if (editmode)
				if (System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					return;

			// Cancel reloads everything from the service, dropping any unsaved changes in the data
			// set.
			Initialize();
		}
	}
}
