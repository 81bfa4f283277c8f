using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMR;
using Velreto.Client.Common;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The resident's orders of one type (Medication 1, Therapy 2, General 3, Nursing 4; 100 lists
	/// every order for signature) with their status. Discontinue ends the selected order today
	/// (EMROrder.OrderDiscontinue) and raises DataRowRemoved; View shows the order and its history,
	/// Signatures its signatures, History its administrations, Give PRN records an as-needed one,
	/// Print and Print History print the order or its history (frmPrintOrder);
	/// Back asks PanelOrderManagement for the all-active list (ChangePanel "pnlAll").
	/// </summary>
	public class PanelOrderDetail : Velreto.Client.Common.CustomUserControl
	{
		private int OrderType;
		private EMRChartData objChartData;
		private DataSet dsOrder;
		private DataGridView grdOrders;
		private FlowLayoutPanel pnlButtons;
		private Label lblTitle;

		public event StringValueEventHandler ChangePanel;
		public event EventHandler DataRowRemoved;

		public PanelOrderDetail()
		{
			InitializeComponent();
		}

		public void Initialize(int OrderType, EMRChartData objChartData)
		{
			this.OrderType = OrderType;
			this.objChartData = objChartData;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.EMROrder oOrder = new Velreto.Server.EMROrder();
			dsOrder = oOrder.EMROrderManagementSelect(objChartData.cc.EpisodeID, 1, 1, 1, OrderType == 100 ? 1 : 0, sContext.GenerateKey());
			switch (OrderType)
			{
				case 1: lblTitle.Text = "Medication Orders"; break;
				case 2: lblTitle.Text = "Treatment-Therapy Orders"; break;
				case 3: lblTitle.Text = "General Orders"; break;
				case 4: lblTitle.Text = "Treatment-Nursing Orders"; break;
				default: lblTitle.Text = "Orders for Signature"; break;
			}
			grdOrders.DataSource = null;
			if (dsOrder != null && dsOrder.Tables.Contains("EMROrder"))
			{
				DataView dv = new DataView(dsOrder.Tables["EMROrder"]);
				if (OrderType != 100)
				{
					dv.RowFilter = "OrderType = " + OrderType;
				}
				dv.Sort = "BeginDate DESC";
				grdOrders.DataSource = dv;
				foreach (DataGridViewColumn col in grdOrders.Columns)
				{
					col.Visible = col.Name == "Description" || col.Name == "Instructions" || col.Name == "BeginDate" || col.Name == "EndDate" || col.Name == "Status";
				}
			}
		}

		/// <summary>
		/// Number of orders the list shows.
		/// </summary>
		public int OrderCount
		{
			get { return grdOrders.DataSource == null ? 0 : ((DataView)grdOrders.DataSource).Count; }
		}

		public DataRowView SelectedOrder
		{
			get { return grdOrders.CurrentRow == null ? null : grdOrders.CurrentRow.DataBoundItem as DataRowView; }
		}

		/// <summary>
		/// Selects the order with this id in the list.
		/// </summary>
		public void SelectOrder(int EMROrderID)
		{
			foreach (DataGridViewRow row in grdOrders.Rows)
			{
				if (Convert.ToInt32(((DataRowView)row.DataBoundItem)["EMROrderID"]) == EMROrderID)
				{
					grdOrders.CurrentCell = row.Cells[grdOrders.Columns["Description"].Index];
				}
			}
		}

		/// <summary>
		/// Ends the selected order today; an order already discontinued is left as it is.
		/// </summary>
		public bool DiscontinueSelected()
		{
			DataRowView drv = SelectedOrder;
			if (drv == null || drv["Status"].ToString() == "Discontinued")
			{
				return false;
			}
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			drv.Row["Status"] = "Discontinued";
			drv.Row["EndDate"] = DateTime.Today;
			Velreto.Server.EMROrder oOrder = new Velreto.Server.EMROrder();
			oOrder.OrderDiscontinue(dsOrder.GetChanges(), sContext.GenerateKey());
			dsOrder.AcceptChanges();
			if (DataRowRemoved != null)
			{
				DataRowRemoved(this, EventArgs.Empty);
			}
			return true;
		}

		private void btnDiscontinue_Click(object sender, EventArgs e)
		{
			if (SelectedOrder == null)
			{
				MessageBox.Show(this, "Please select an order.", "Orders", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (MessageBox.Show(this, "Discontinue " + SelectedOrder["Description"] + "?", "Orders", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				DiscontinueSelected();
			}
		}

		private int SelectedOrderID
		{
			get
			{
				if (SelectedOrder == null)
				{
					MessageBox.Show(this, "Please select an order.", "Orders", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return 0;
				}
				return Convert.ToInt32(SelectedOrder["EMROrderID"]);
			}
		}

		// View: the order and its history (a medication order in the medication view).
		private void btnView_Click(object sender, EventArgs e)
		{
			int id = SelectedOrderID;
			if (id == 0) return;
			frmGeneralView f = Convert.ToInt32(SelectedOrder["OrderType"]) == (int)Cache.OrderType.Medication ? new frmMedicationView() : new frmGeneralView();
			f.Initialize(id);
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(ParentForm);
		}

		// Signatures: the order's approval, renewal and discontinue signatures; sign where one is due.
		private void btnSignatures_Click(object sender, EventArgs e)
		{
			int id = SelectedOrderID;
			if (id == 0) return;
			frmSignatures f = new frmSignatures();
			f.Initialize(id);
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(ParentForm);
		}

		// History: the order's administrations by schedule (void where allowed).
		private void btnHistory_Click(object sender, EventArgs e)
		{
			int id = SelectedOrderID;
			if (id == 0) return;
			frmAdministrationHistory f = new frmAdministrationHistory();
			f.Initialize(0, DateTime.MinValue, id);
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(ParentForm);
		}

		// Give PRN: an as-needed administration of the order now (with notes).
		private void btnGivePRN_Click(object sender, EventArgs e)
		{
			int id = SelectedOrderID;
			if (id == 0) return;
			frmTreatmentPRN f = new frmTreatmentPRN();
			f.Initialize(id, Convert.ToInt32(SelectedOrder["OrderType"]), SelectedOrder["EndDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(SelectedOrder["EndDate"]));
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(ParentForm);
		}

		// Print: the order as a report; Print History: its history (frmPrintOrder).
		private void btnPrint_Click(object sender, EventArgs e)
		{
			PrintOrder(false);
		}

		private void btnPrintHistory_Click(object sender, EventArgs e)
		{
			PrintOrder(true);
		}

		private void PrintOrder(bool History)
		{
			int id = SelectedOrderID;
			if (id == 0) return;
			frmPrintOrder f = new frmPrintOrder();
			f.Initialize(id, objChartData.cc.EpisodeID, History);
			f.ShowDialog(ParentForm);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			if (ChangePanel != null)
			{
				ChangePanel(this, new StringValueEventArgs("pnlAll"));
			}
		}

		private Button AddButton(string Text, EventHandler Click)
		{
			Button btn = new Button();
			btn.Text = Text;
			btn.AutoSize = true;
			btn.Click += Click;
			pnlButtons.Controls.Add(btn);
			return btn;
		}

		private void InitializeComponent()
		{
			this.grdOrders = new DataGridView();
			this.pnlButtons = new FlowLayoutPanel();
			this.lblTitle = new Label();
			this.SuspendLayout();
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new Font(this.Font, FontStyle.Bold);
			this.lblTitle.Margin = new Padding(3, 8, 12, 3);
			this.pnlButtons.Dock = DockStyle.Top;
			this.pnlButtons.Height = 34;
			this.pnlButtons.Name = "pnlButtons";
			AddButton("Back", new EventHandler(this.btnBack_Click));
			this.pnlButtons.Controls.Add(this.lblTitle);
			AddButton("Discontinue", new EventHandler(this.btnDiscontinue_Click));
			AddButton("View", new EventHandler(this.btnView_Click));
			AddButton("Signatures", new EventHandler(this.btnSignatures_Click));
			AddButton("History", new EventHandler(this.btnHistory_Click));
			AddButton("Give PRN", new EventHandler(this.btnGivePRN_Click));
			AddButton("Print", new EventHandler(this.btnPrint_Click));
			AddButton("Print History", new EventHandler(this.btnPrintHistory_Click));
			this.grdOrders.Dock = DockStyle.Fill;
			this.grdOrders.Name = "grdOrders";
			this.grdOrders.ReadOnly = true;
			this.grdOrders.AllowUserToAddRows = false;
			this.grdOrders.AllowUserToDeleteRows = false;
			this.grdOrders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grdOrders.MultiSelect = false;
			this.grdOrders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.Controls.Add(this.grdOrders);
			this.Controls.Add(this.pnlButtons);
			this.BackColor = SystemColors.Window;
			this.Name = "PanelOrderDetail";
			this.Size = new Size(784, 550);
			this.ResumeLayout(false);
		}
	}
}
