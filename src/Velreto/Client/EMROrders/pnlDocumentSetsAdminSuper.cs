/*
 * Base page for editing a facility's document sets: a sorted grid of sets beside a detail area.
 * Selecting a row calls ShowSet, which fills the details through the overridable SetFormData with
 * the loading flag raised, then clears edit mode. A derived page calls Initialize(), loads its
 * sets and hands them to Initialize(DataTable). Its SaveFormData saves and reloads the list, and
 * mintCurrentSetID carries the selection across that reload.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The page the document set admin pages share (documentation sets): the facility's sets in a
	/// list, the selected set's description, document type and active state, and a panel of the
	/// set's form fields. A page supplies the sets (Initialize(DataTable)), fills the field panel
	/// (SetFormData), checks (IsValid) and saves (SaveFormData); New, Save, Cancel and Delete sit
	/// below. EditMode tells the facility-setup host (or the main window) of unsaved changes.
	/// </summary>
	public class pnlDocumentSetsAdminSuper : Velreto.Client.EMR.PanelFacilitySetupEdit
	{
		protected Velreto.Server.EMROrder mobjEMROrder;
		/// <summary>The selected document type's fields (FieldName, FieldDisplay, DataType).</summary>
		protected DataTable mdtFields;
		/// <summary>The set shown; int.MinValue while a new set is entered.</summary>
		protected int mintCurrentSetID = int.MinValue;

		/// <summary>The document types (xEMRDocumentType) with their schemas (EMRSchema).</summary>
		protected DataSet mdsDocTypes;
		private DataTable mtblSets;

		protected DataGridView dgvSetList;
		protected GroupBox grpItemDetail;
		protected Label lblDescription;
		protected TextBox txtDescription;
		protected Label lblDocType;
		protected ComboBox cboDocType;
		protected GroupBox grpActive;
		protected RadioButton radActive;
		protected RadioButton radInactive;
		protected GroupBox grpDocCriteria;
		protected Button btnAddCondition;
		protected Panel pnlConditions;
		protected Panel pnlButtons;
		protected Button btnNew;
		protected Button btnSave;
		protected Button btnCancel;
		protected Button btnDelete;

		public pnlDocumentSetsAdminSuper()
		{
			InitializeComponent();
		}

		/// <summary>Takes the context and proxy and loads the document types once.</summary>
		public override void Initialize()
		{
			context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// The proxy and document types are created only on the first call, so later calls
			// reuse them, including the reload after a save.
			if (mobjEMROrder == null)
				mobjEMROrder = new Velreto.Server.EMROrder();
			if (mdsDocTypes == null)
			{
				mdsDocTypes = Velreto.Client.EMRData.ReportDataLists.DocumentTypes();
				mblnLoading = true;
				cboDocType.DataSource = new DataView(mdsDocTypes.Tables["xEMRDocumentType"], "", "Description", DataViewRowState.CurrentRows);
				cboDocType.DisplayMember = "Description";
				cboDocType.ValueMember = "xEMRDocumentTypeID";
				mblnLoading = false;
			}
			// As a menu page the main window hides the page when leaving and reuses it.
			this.Visible = true;
		}

		/// <summary>Lists the sets (the table's first column is the set's ID) and shows the set last shown, else the first.</summary>
		protected void Initialize(DataTable ptblSets)
		{
			mtblSets = ptblSets;
			mblnLoading = true;
			dgvSetList.DataSource = new DataView(mtblSets, "", "Description", DataViewRowState.CurrentRows);
			mblnLoading = false;

			// Takes the row whose ID equals mintCurrentSetID, else the first row. For sorted IDs
			// 5, 8 and 12 with a current ID of 8, select is row 5, then row 8, and the loop stops.
			// With a current ID of 20, row 5 stays.
			DataGridViewRow select = null;
			foreach (DataGridViewRow row in dgvSetList.Rows)
			{
				DataRowView view = (DataRowView)row.DataBoundItem;
				if (select == null || Convert.ToInt32(view[0]) == mintCurrentSetID)
					select = row;
				if (Convert.ToInt32(view[0]) == mintCurrentSetID)
					break;
			}
			if (select != null)
			{
				dgvSetList.CurrentCell = select.Cells[0];
				select.Selected = true;
				ShowSet((DataRowView)select.DataBoundItem);
			}
			else
				ShowSet(null);
		}

		private void ShowSet(DataRowView row)
		{
			mblnLoading = true;
			SetFormData(row);
			mblnLoading = false;
			// Edit mode is cleared after the fields are filled, since what is shown now matches
			// the stored set.
			mblnEditMode = false;
		}

		/// <summary>Shows a set's description, type and state and reads its type's fields; null clears for a new set.</summary>
		protected virtual void SetFormData(DataRowView rowCurrent)
		{
			if (rowCurrent == null)
			{
				mintCurrentSetID = int.MinValue;
				txtDescription.Text = "";
				cboDocType.SelectedIndex = -1;
				cboDocType.SelectedIndex = -1;
				radActive.Checked = true;
				// The fields are loaded again even for a new set, so mdtFields does not keep the
				// previous set's fields.
				mdtFields = Velreto.Client.EMRData.ReportDataLists.DocumentFields(mdsDocTypes, int.MinValue);
				return;
			}
			mintCurrentSetID = Convert.ToInt32(rowCurrent[0]);
			txtDescription.Text = Convert.ToString(rowCurrent["Description"]);
			cboDocType.SelectedValue = Convert.ToInt32(rowCurrent["DocumentTypeID"]);
			// A DBNull active flag counts as inactive.
			bool active = rowCurrent["IsRecordActive"] != DBNull.Value && Convert.ToBoolean(rowCurrent["IsRecordActive"]);
			radActive.Checked = active;
			radInactive.Checked = !active;
			mdtFields = Velreto.Client.EMRData.ReportDataLists.DocumentFields(mdsDocTypes, Convert.ToInt32(rowCurrent["DocumentTypeID"]));
		}

		protected virtual bool IsValid()
		{
			return true;
		}

		protected virtual bool SaveFormData()
		{
			// Returning false leaves edit mode on in btnSave_Click until a page overrides this.
			return false;
		}

		/// <summary>Stacks the field controls one under the other.</summary>
		protected void RedrawPanelControls()
		{
			// AutoScrollPosition.Y is zero or negative, so stacking starts at the scrolled origin.
			// Scrolled down 40 pixels, the first control goes at -40, and if it is 30 high the
			// next goes at -10.
			int y = pnlConditions.AutoScrollPosition.Y;
			foreach (Control ctl in pnlConditions.Controls)
			{
				ctl.Location = new System.Drawing.Point(0, y);
				y += ctl.Height;
			}
		}

		protected virtual void btnDelete_Click(object sender, EventArgs e)
		{
		}

		protected virtual void btnAddCondition_Click(object sender, EventArgs e)
		{
		}

		private void dgvSetList_SelectionChanged(object sender, EventArgs e)
		{
			// Ignores changes raised while lists are being bound or filled, and reselection of the
			// set already shown.
			if (mblnLoading || dgvSetList.SelectedRows.Count == 0)
				return;
			DataRowView row = (DataRowView)dgvSetList.SelectedRows[0].DataBoundItem;
			if (row == null || Convert.ToInt32(row[0]) == mintCurrentSetID)
				return;
			// When KeepChanges returns true, the new row is not shown and the current edits stay.
			if (KeepChanges())
				return;
			ShowSet(row);
		}

		protected override void ClearItem()
		{
			// An empty grid selection is what makes the next save an insert in the derived
			// SaveFormData.
			dgvSetList.ClearSelection();
			SetFormData(null);
			txtDescription.Focus();
		}

		/// <summary>SaveFormData lists the sets again itself.</summary>
		protected override void btnSave_Click(object sender, EventArgs e)
		{
			if (SaveFormData())
				mblnEditMode = false;
		}

		private void cboDocType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// SelectionChangeCommitted fires only for a user's choice, not for SelectedValue set
			// in code, so SetFormData loads the fields itself.
			if (!mblnLoading && cboDocType.SelectedValue != null)
				mdtFields = Velreto.Client.EMRData.ReportDataLists.DocumentFields(mdsDocTypes, Convert.ToInt32(cboDocType.SelectedValue));
		}

		private void pnlConditions_ControlsChanged(object sender, ControlEventArgs e)
		{
			// Wired only to ControlRemoved, so removing a condition marks an edit. Adding one is
			// marked through the Add button's OnChanged handler.
			if (!mblnLoading)
				mblnEditMode = true;
		}

		/// <summary>
		/// The grid columns bind to Description and IsRecordActive. The Delete button's Tag starts
		/// at 0, which the derived page checks before deleting.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgvSetList = new DataGridView();
			this.grpItemDetail = new GroupBox();
			this.lblDescription = new Label();
			this.txtDescription = new TextBox();
			this.lblDocType = new Label();
			this.cboDocType = new ComboBox();
			this.grpActive = new GroupBox();
			this.radActive = new RadioButton();
			this.radInactive = new RadioButton();
			this.grpDocCriteria = new GroupBox();
			this.btnAddCondition = new Button();
			this.pnlConditions = new Panel();
			this.pnlButtons = new Panel();
			((System.ComponentModel.ISupportInitialize)(this.dgvSetList)).BeginInit();
			this.grpItemDetail.SuspendLayout();
			this.grpActive.SuspendLayout();
			this.grpDocCriteria.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvSetList
			// 
			this.dgvSetList.AllowUserToAddRows = false;
			this.dgvSetList.AllowUserToDeleteRows = false;
			this.dgvSetList.AutoGenerateColumns = false;
			this.dgvSetList.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colDescription", HeaderText = "Description", DataPropertyName = "Description", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			this.dgvSetList.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "colActive", HeaderText = "Active", DataPropertyName = "IsRecordActive", Width = 50 });
			this.dgvSetList.Dock = DockStyle.Left;
			this.dgvSetList.MultiSelect = false;
			this.dgvSetList.Name = "dgvSetList";
			this.dgvSetList.ReadOnly = true;
			this.dgvSetList.RowHeadersVisible = false;
			this.dgvSetList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvSetList.Width = 300;
			this.dgvSetList.SelectionChanged += new EventHandler(this.dgvSetList_SelectionChanged);
			// 
			// grpItemDetail
			// 
			this.grpItemDetail.Controls.Add(this.pnlConditions);
			this.grpItemDetail.Controls.Add(this.btnAddCondition);
			this.grpItemDetail.Controls.Add(this.grpDocCriteria);
			this.grpItemDetail.Controls.Add(this.grpActive);
			this.grpItemDetail.Controls.Add(this.cboDocType);
			this.grpItemDetail.Controls.Add(this.lblDocType);
			this.grpItemDetail.Controls.Add(this.txtDescription);
			this.grpItemDetail.Controls.Add(this.lblDescription);
			this.grpItemDetail.Dock = DockStyle.Fill;
			this.grpItemDetail.Name = "grpItemDetail";
			this.grpItemDetail.Text = "Set Detail";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(10, 24);
			this.lblDescription.Size = new System.Drawing.Size(110, 20);
			this.lblDescription.Text = "Description:";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(125, 21);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(300, 20);
			this.txtDescription.TextChanged += new EventHandler(this.OnChanged);
			// 
			// lblDocType
			// 
			this.lblDocType.Location = new System.Drawing.Point(10, 52);
			this.lblDocType.Size = new System.Drawing.Size(110, 20);
			this.lblDocType.Text = "Document Type:";
			// 
			// cboDocType
			// 
			this.cboDocType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboDocType.Location = new System.Drawing.Point(125, 49);
			this.cboDocType.Name = "cboDocType";
			this.cboDocType.Size = new System.Drawing.Size(300, 21);
			this.cboDocType.SelectionChangeCommitted += new EventHandler(this.cboDocType_SelectionChangeCommitted);
			this.cboDocType.SelectionChangeCommitted += new EventHandler(this.OnChanged);
			// 
			// grpActive
			// 
			this.grpActive.Controls.Add(this.radActive);
			this.grpActive.Controls.Add(this.radInactive);
			this.grpActive.Location = new System.Drawing.Point(10, 78);
			this.grpActive.Name = "grpActive";
			this.grpActive.Size = new System.Drawing.Size(200, 45);
			this.grpActive.Text = "Status";
			// 
			// radActive
			// 
			this.radActive.Location = new System.Drawing.Point(10, 18);
			this.radActive.Name = "radActive";
			this.radActive.Size = new System.Drawing.Size(80, 20);
			this.radActive.Text = "Active";
			this.radActive.CheckedChanged += new EventHandler(this.OnChanged);
			// 
			// radInactive
			// 
			this.radInactive.Location = new System.Drawing.Point(100, 18);
			this.radInactive.Name = "radInactive";
			this.radInactive.Size = new System.Drawing.Size(80, 20);
			this.radInactive.Text = "Inactive";
			// 
			// grpDocCriteria
			// 
			this.grpDocCriteria.Location = new System.Drawing.Point(220, 78);
			this.grpDocCriteria.Name = "grpDocCriteria";
			this.grpDocCriteria.Size = new System.Drawing.Size(205, 45);
			this.grpDocCriteria.Text = "Document Criteria";
			// 
			// btnAddCondition
			// 
			this.btnAddCondition.Location = new System.Drawing.Point(10, 130);
			this.btnAddCondition.Name = "btnAddCondition";
			this.btnAddCondition.Size = new System.Drawing.Size(160, 24);
			this.btnAddCondition.Text = "Add";
			this.btnAddCondition.Click += new EventHandler(this.btnAddCondition_Click);
			this.btnAddCondition.Click += new EventHandler(this.OnChanged);
			// 
			// pnlConditions
			// 
			this.pnlConditions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlConditions.AutoScroll = true;
			this.pnlConditions.BorderStyle = BorderStyle.FixedSingle;
			this.pnlConditions.Location = new System.Drawing.Point(10, 160);
			this.pnlConditions.Name = "pnlConditions";
			this.pnlConditions.Size = new System.Drawing.Size(460, 350);
			this.pnlConditions.ControlRemoved += new ControlEventHandler(this.pnlConditions_ControlsChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Height = 36;
			this.pnlButtons.Name = "pnlButtons";
			this.btnNew = AddButton(this.pnlButtons, "btnNew", "New", 10, 6, new EventHandler(this.btnNew_Click));
			this.btnSave = AddButton(this.pnlButtons, "btnSave", "Save", 95, 6, new EventHandler(this.btnSave_Click));
			this.btnCancel = AddButton(this.pnlButtons, "btnCancel", "Cancel", 180, 6, new EventHandler(this.btnCancel_Click));
			this.btnDelete = AddButton(this.pnlButtons, "btnDelete", "Delete", 265, 6, new EventHandler(this.btnDelete_Click));
			this.btnDelete.Tag = 0;
			// 
			// pnlDocumentSetsAdminSuper
			// 
			this.Controls.Add(this.grpItemDetail);
			this.Controls.Add(this.dgvSetList);
			this.Controls.Add(this.pnlButtons);
			this.Name = "pnlDocumentSetsAdminSuper";
			this.Size = new System.Drawing.Size(792, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgvSetList)).EndInit();
			this.grpActive.ResumeLayout(false);
			this.grpDocCriteria.ResumeLayout(false);
			this.grpItemDetail.ResumeLayout(false);
			this.grpItemDetail.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
