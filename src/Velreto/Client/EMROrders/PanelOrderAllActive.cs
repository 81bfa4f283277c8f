/*
 * Shows the Approved rows of the EMROrder table passed to Initialize, newest begin date first,
 * with only five columns visible. Its buttons turn into events: ChangePanel carries the name of
 * the panel to open, and RefreshAllActive asks the owner to reload. The panel never loads data
 * itself, so the grid changes only when the owner calls Initialize again with new data.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMR;
using Velreto.Client.Common;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The resident's active orders (table EMROrder, Status Approved) in one list. The buttons ask
	/// PanelOrderManagement for a detail panel by name (pnlMedication, pnlTherapy, pnlNursing,
	/// pnlGeneral, pnlSignature) or for a refresh; Add Order opens the panel's ContextMenuStrip
	/// (the order management Add menu).
	/// </summary>
	public class PanelOrderAllActive : Velreto.Client.Common.CustomUserControl
	{
		private DataSet dsOrder;
		private EMRChartData objChartData;
		private DataGridView grdOrders;
		private FlowLayoutPanel pnlButtons;
		private Button btnAdd;

		public event EventHandler RefreshAllActive;
		public event StringValueEventHandler ChangePanel;

		public PanelOrderAllActive()
		{
			InitializeComponent();
		}

		public void Initialize(DataSet dsOrder, EMRChartData objChartData)
		{
			this.dsOrder = dsOrder;
			this.objChartData = objChartData;
			// The grid is emptied first, so a null data set or one without an EMROrder table
			// leaves an empty list and OrderCount returns 0.
			grdOrders.DataSource = null;
			if (dsOrder != null && dsOrder.Tables.Contains("EMROrder"))
			{
				DataView dv = new DataView(dsOrder.Tables["EMROrder"]);
				dv.RowFilter = "Status = 'Approved'";
				dv.Sort = "BeginDate DESC";
				grdOrders.DataSource = dv;
				foreach (DataGridViewColumn col in grdOrders.Columns)
				{
					// Columns are generated from the table, so every column not named here is
					// hidden.
					col.Visible = col.Name == "Description" || col.Name == "Instructions" || col.Name == "BeginDate" || col.Name == "EndDate" || col.Name == "Status";
				}
			}
		}

		/// <summary>
		/// Number of orders the list shows.
		/// </summary>
		public int OrderCount
		{
			// Counts the filtered view, which means only approved orders are counted.
			get { return grdOrders.DataSource == null ? 0 : ((DataView)grdOrders.DataSource).Count; }
		}

		public void SetSignature()
		{
			OnChangePanel("pnlSignature");
		}

		private void OnChangePanel(string PanelName)
		{
			// When nothing is subscribed, the request is dropped.
			if (ChangePanel != null)
			{
				ChangePanel(this, new StringValueEventArgs(PanelName));
			}
		}

		private void AddButton(string Text, EventHandler Click)
		{
			Button btn = new Button();
			btn.Text = Text;
			btn.AutoSize = true;
			btn.Click += Click;
			pnlButtons.Controls.Add(btn);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (this.ContextMenuStrip != null)
			{
				// Opens the menu directly below the button; with no menu assigned, the click does
				// nothing.
				this.ContextMenuStrip.Show(btnAdd, new Point(0, btnAdd.Height));
			}
		}

		private void InitializeComponent()
		{
			this.grdOrders = new DataGridView();
			this.pnlButtons = new FlowLayoutPanel();
			this.btnAdd = new Button();
			this.SuspendLayout();
			this.pnlButtons.Dock = DockStyle.Top;
			this.pnlButtons.Height = 34;
			this.pnlButtons.Name = "pnlButtons";
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "Add Order";
			this.btnAdd.AutoSize = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.pnlButtons.Controls.Add(this.btnAdd);
			AddButton("Medication", delegate { OnChangePanel("pnlMedication"); });
			AddButton("Treatment-Therapy", delegate { OnChangePanel("pnlTherapy"); });
			AddButton("Treatment-Nursing", delegate { OnChangePanel("pnlNursing"); });
			AddButton("General", delegate { OnChangePanel("pnlGeneral"); });
			AddButton("Signature", delegate { OnChangePanel("pnlSignature"); });
			AddButton("Refresh", delegate { if (RefreshAllActive != null) RefreshAllActive(this, EventArgs.Empty); });
			this.grdOrders.Dock = DockStyle.Fill;
			this.grdOrders.Name = "grdOrders";
			this.grdOrders.ReadOnly = true;
			this.grdOrders.AllowUserToAddRows = false;
			this.grdOrders.AllowUserToDeleteRows = false;
			this.grdOrders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grdOrders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.Controls.Add(this.grdOrders);
			this.Controls.Add(this.pnlButtons);
			this.BackColor = SystemColors.Window;
			this.Name = "PanelOrderAllActive";
			this.Size = new Size(784, 550);
			this.ResumeLayout(false);
		}
	}
}
