/*
 * Loads one order and its change history from the server and shows both read-only. Initialize
 * fetches the order row and lists each non-null column whose name does not end in ID as a
 * name/value line. It titles the form with the order's Description, then binds the history table
 * and hides all but four of its columns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Read-only view of one order (OrderSelectSingle's "Order" row: each filled column as a line)
	/// with the order's change history below it (EMROrderSingleHistorySelect's "OrderHistory").
	/// </summary>
	public class frmGeneralView : Form
	{
		protected ListView lvOrder = new ListView();
		protected DataGridView dgHistory = new DataGridView();
		private Button btnClose = new Button();

		public frmGeneralView()
		{
			Text = "Order";
			lvOrder.Name = "lvOrder";
			lvOrder.View = View.Details;
			lvOrder.FullRowSelect = true;
			lvOrder.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			// Two columns, field name and value, both with blank headers.
			lvOrder.Columns.Add("", 140);
			lvOrder.Columns.Add("", 420);
			lvOrder.Dock = DockStyle.Top;
			lvOrder.Height = 200;
			dgHistory.Name = "dgHistory";
			dgHistory.Dock = DockStyle.Fill;
			dgHistory.ReadOnly = true;
			dgHistory.AllowUserToAddRows = false;
			dgHistory.RowHeadersVisible = false;
			dgHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			btnClose.Name = "btnClose";
			btnClose.Text = "Close";
			btnClose.Dock = DockStyle.Bottom;
			btnClose.DialogResult = DialogResult.Cancel;
			// Docked controls are laid out from the last added to the first. The close button
			// therefore takes the bottom, the order list and then the History label stack at the
			// top, and the grid, added first, fills what is left.
			Controls.Add(dgHistory);
			Controls.Add(new Label { Text = "History", Dock = DockStyle.Top, Height = 18 });
			Controls.Add(lvOrder);
			Controls.Add(btnClose);
			CancelButton = btnClose;
			ClientSize = new System.Drawing.Size(600, 420);
		}

		public void Initialize(int EMROrderID)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.EMROrder oOrder = new Velreto.Server.EMROrder();
			DataSet ds = oOrder.OrderSelectSingle(EMROrderID, sContext.GenerateKey());
			lvOrder.Items.Clear();
			if (ds.Tables.Contains("Order") && ds.Tables["Order"].Rows.Count > 0)
			{
				DataRow row = ds.Tables["Order"].Rows[0];
				foreach (DataColumn dc in row.Table.Columns)
				{
					// The name test is case-sensitive, so only columns ending in upper-case ID are
					// hidden.
					if (row[dc] == DBNull.Value || dc.ColumnName.EndsWith("ID"))
						continue;
					// Dates go through the shared Velreto date-time format; every other value uses
					// its ToString.
					string value = row[dc] is DateTime ? Velreto.Client.Common.Format.VelretoDateTimeFormat(row[dc]) : row[dc].ToString();
					lvOrder.Items.Add(new ListViewItem(new string[] { dc.ColumnName, value }));
				}
				Text = row.Table.Columns.Contains("Description") ? row["Description"].ToString() : Text;
			}
			DataSet dsHistory = oOrder.EMROrderSingleHistorySelect(EMROrderID, sContext.GenerateKey());
			dgHistory.DataSource = dsHistory.Tables.Contains("OrderHistory") ? dsHistory.Tables["OrderHistory"] : null;
			// The history's own columns (dsOrderHistory's): what changed, when and by whom.
			foreach (DataGridViewColumn col in dgHistory.Columns)
				col.Visible = col.Name == "Description" || col.Name == "Status" || col.Name == "ModifyDate" || col.Name == "ModifyUser";
		}
	}
}
