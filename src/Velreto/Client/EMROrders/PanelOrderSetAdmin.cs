/*
 * Loads all order sets and their orders into one data set on each Initialize, lists the sets by
 * description, and shows the selected set's orders in a grid filtered by its ID. Saving a set
 * keeps the ID the server returns. Adding or removing an order calls Initialize again, which
 * reloads everything and reselects the same set through mintSetID. Orders can be added only after
 * the set exists on the server and no edit is pending.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The facility's order sets (Facility Requirements tab "Order Sets"): the sets frmOrderSetSelect
	/// offers in a resident's Orders tab (EMROrder.OrderSetSelect: EMROrderSet with its orders in
	/// EMROrderSetOrder). A set is saved by name with the generated OrderSetInsert (ID 0 a new set; no
	/// auto-cancel), a medication order is added with frmOrderSetMedicationNew, an order is removed with
	/// OrderSetOrderDelete. Other order types of a set have no editor in the tree, so only medication
	/// orders are added here.
	/// </summary>
	public class PanelOrderSetAdmin : Velreto.Client.EMR.PanelFacilitySetupEdit
	{
		private Velreto.Server.EMROrder mobjEMROrder;
		private DataSet mdsSets;
		/// <summary>
		/// ID of the set shown in the detail area, or 0 for none or a new set; it filters the
		/// orders grid and is the set the medication dialog attaches to.
		/// </summary>
		private int mintSetID;

		private ListBox lstSets;
		private Panel pnlDetail;
		private Label lblName;
		private TextBox txtName;
		private DataGridView dgvOrders;
		private Button btnNew;
		private Button btnSave;
		private Button btnAddOrder;
		private Button btnRemoveOrder;

		public PanelOrderSetAdmin()
		{
			InitializeComponent();
		}

		public override void Initialize()
		{
			context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (mobjEMROrder == null)
				mobjEMROrder = new Velreto.Server.EMROrder();
			mdsSets = mobjEMROrder.OrderSetSelect(context.OrgUnitID, context.GenerateKey());
			// Stays true while the list is rebound and its selection is set, and is cleared before
			// ShowSelected runs for the final selection.
			mblnLoading = true;
			lstSets.DataSource = new DataView(mdsSets.Tables["EMROrderSet"], "", "Description", DataViewRowState.CurrentRows);
			lstSets.DisplayMember = "Description";
			lstSets.ValueMember = "EMROrderSetID";
			// the set shown before a save stays selected
			if (mintSetID > 0)
				lstSets.SelectedValue = mintSetID;
			// If the remembered set is gone or none was remembered, the first set by description
			// is picked; an empty list keeps no selection.
			if (lstSets.SelectedIndex < 0 && lstSets.Items.Count > 0)
				lstSets.SelectedIndex = 0;
			mblnLoading = false;
			ShowSelected();
			// As a menu page the main window hides the page when leaving and reuses it.
			this.Visible = true;
		}

		protected override void ShowItem()
		{
			DataRowView row = lstSets.SelectedItem as DataRowView;
			mintSetID = row == null ? 0 : Convert.ToInt32(row["EMROrderSetID"]);
			txtName.Text = row == null ? "" : Convert.ToString(row["Description"]);
			// With no selection the filter is EMROrderSetID = 0, the same filter ClearItem uses
			// for a new set.
			dgvOrders.DataSource = new DataView(mdsSets.Tables["EMROrderSetOrder"], "EMROrderSetID = " + mintSetID, "Description", DataViewRowState.CurrentRows);
		}

		protected override void ClearItem()
		{
			lstSets.ClearSelected();
			mintSetID = 0;
			txtName.Text = "";
			dgvOrders.DataSource = new DataView(mdsSets.Tables["EMROrderSetOrder"], "EMROrderSetID = 0", "Description", DataViewRowState.CurrentRows);
			txtName.Focus();
		}

		protected override bool SaveItem()
		{
			if (txtName.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter a name for the order set.");
				return false;
			}
			// The trimmed name is passed as both of the first two text arguments. The returned ID
			// replaces mintSetID, so a new set can take orders and stays selected after a reload.
			mintSetID = mobjEMROrder.OrderSetInsert(mintSetID, txtName.Text.Trim(), txtName.Text.Trim(), context.OrgUnitID, 0, 0, context.GenerateKey());
			return true;
		}

		private void btnAddOrder_Click(object sender, EventArgs e)
		{
			// A set with ID 0 or with unsaved edits is refused, because the medication dialog
			// needs the saved mintSetID to attach the order to.
			if (mintSetID <= 0 || mblnEditMode)
			{
				MessageBox.Show("Please save the order set first.");
				return;
			}
			frmOrderSetMedicationNew frm = new frmOrderSetMedicationNew();
			frm.Initialize(0, mintSetID, false);
			frm.StartPosition = FormStartPosition.CenterParent;
			// Reloading only on OK leaves the page untouched when the dialog is cancelled.
			if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
				Initialize();
		}

		private void btnRemoveOrder_Click(object sender, EventArgs e)
		{
			// The bound DataRowView of the current grid row supplies EMROrderSetOrderID; with no
			// current row nothing is removed.
			DataRowView order = dgvOrders.CurrentRow == null ? null : dgvOrders.CurrentRow.DataBoundItem as DataRowView;
			if (order != null && MessageBox.Show("Are you sure you want to remove the selected order from the set?", "Remove?",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				mobjEMROrder.OrderSetOrderDelete(Convert.ToInt32(order["EMROrderSetOrderID"]), context.GenerateKey());
				// The reload drops the removed order from the grid and keeps the same set selected
				// through mintSetID.
				Initialize();
			}
		}

		private void InitializeComponent()
		{
			this.lstSets = new ListBox();
			this.pnlDetail = new Panel();
			this.lblName = new Label();
			this.txtName = new TextBox();
			this.dgvOrders = new DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).BeginInit();
			this.pnlDetail.SuspendLayout();
			this.SuspendLayout();
			this.lstSets.Dock = DockStyle.Left;
			this.lstSets.Name = "lstSets";
			this.lstSets.Width = 250;
			this.lstSets.SelectedIndexChanged += new EventHandler(this.OnSelectionChanged);
			this.pnlDetail.Controls.Add(this.lblName);
			this.pnlDetail.Controls.Add(this.txtName);
			this.pnlDetail.Controls.Add(this.dgvOrders);
			this.pnlDetail.Dock = DockStyle.Fill;
			this.pnlDetail.Name = "pnlDetail";
			this.lblName.Location = new System.Drawing.Point(10, 12);
			this.lblName.Size = new System.Drawing.Size(80, 20);
			this.lblName.Text = "Order set:";
			this.txtName.Location = new System.Drawing.Point(95, 9);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(350, 20);
			this.txtName.TextChanged += new EventHandler(this.OnChanged);
			this.dgvOrders.AllowUserToAddRows = false;
			this.dgvOrders.AllowUserToDeleteRows = false;
			this.dgvOrders.AutoGenerateColumns = false;
			this.dgvOrders.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colDescription", HeaderText = "Order", DataPropertyName = "Description", Width = 220 });
			this.dgvOrders.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colInstructions", HeaderText = "Instructions", DataPropertyName = "Instructions", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			this.dgvOrders.Location = new System.Drawing.Point(10, 40);
			this.dgvOrders.MultiSelect = false;
			this.dgvOrders.Name = "dgvOrders";
			this.dgvOrders.ReadOnly = true;
			this.dgvOrders.RowHeadersVisible = false;
			this.dgvOrders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvOrders.Size = new System.Drawing.Size(520, 300);
			this.btnNew = AddButton(this.pnlDetail, "btnNew", "New Set", 10, 350, new EventHandler(this.btnNew_Click));
			this.btnSave = AddButton(this.pnlDetail, "btnSave", "Save Set", 95, 350, new EventHandler(this.btnSave_Click));
			this.btnAddOrder = AddButton(this.pnlDetail, "btnAddOrder", "Add Medication Order", 180, 350, new EventHandler(this.btnAddOrder_Click));
			this.btnAddOrder.Width = 150;
			this.btnRemoveOrder = AddButton(this.pnlDetail, "btnRemoveOrder", "Remove Order", 335, 350, new EventHandler(this.btnRemoveOrder_Click));
			this.btnRemoveOrder.Width = 110;
			this.Controls.Add(this.pnlDetail);
			this.Controls.Add(this.lstSets);
			this.Name = "PanelOrderSetAdmin";
			this.Size = new System.Drawing.Size(792, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).EndInit();
			this.pnlDetail.ResumeLayout(false);
			this.pnlDetail.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
