/*
 * Initialize loads the facility's order sets and their orders once into dsSets, which every
 * builder method reads, so Initialize must run before any button is used. OK builds one EMROrder
 * row per order of the chosen set and inserts them without review. Review... builds a review list
 * and lets frmOrderSetReview work on it together with a hashtable of reviewed orders. Both are
 * then merged back onto the built rows, and the result is inserted. Either path closes the dialog
 * with OK after the inserts, and cancelling at any point inserts nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.Orders
{
	/// <summary>
	/// Lists the facility's order sets (EMROrder.OrderSetSelect: EMROrderSet, and its orders in
	/// EMROrderSetOrder) and adds every order of the chosen set to the resident's episode, each
	/// through OrderInsert, beginning today. Review... goes through the set's orders one by one in
	/// frmOrderSetReview first; each order is then added as reviewed (unreviewed ones as the set has them).
	/// </summary>
	public class frmOrderSetSelect : Form
	{
		/// <summary>
		/// The chart of the resident the orders are for; its cc supplies the chart ID and the
		/// episode for every insert.
		/// </summary>
		private EMRChartData objChartData;
		/// <summary>
		/// The facility's sets and their orders, loaded in Initialize; the two tables are linked by
		/// EMROrderSetID.
		/// </summary>
		private DataSet dsSets;
		private ListBox lstSets;
		private Button btnOK;
		private Button btnReview;
		private Button btnCancel;

		public frmOrderSetSelect()
		{
			InitializeComponent();
		}

		public void Initialize(EMRChartData objChartData)
		{
			this.objChartData = objChartData;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.EMROrder oOrder = new Velreto.Server.EMROrder();
			dsSets = oOrder.OrderSetSelect(sContext.OrgUnitID, sContext.GenerateKey());
			lstSets.DisplayMember = "Description";
			lstSets.ValueMember = "EMROrderSetID";
			lstSets.DataSource = dsSets.Tables["EMROrderSet"];
		}

		/// <summary>
		/// The orders of one set as EMROrder rows for the episode, ready for OrderInsert.
		/// </summary>
		public DataSet BuildOrders(int EMROrderSetID, int EpisodeID, int ClinicianID, DateTime BeginDate)
		{
			// A fresh table is built here, so only these columns reach OrderInsert, and EMROrderID
			// is left null on every row.
			DataSet ds = new DataSet("dsOrder");
			DataTable dt = ds.Tables.Add("EMROrder");
			dt.Columns.Add("EMROrderID", typeof(int));
			dt.Columns.Add("EpisodeID", typeof(int));
			dt.Columns.Add("OrderType", typeof(int));
			dt.Columns.Add("GeneralOrderType", typeof(int));
			dt.Columns.Add("Description", typeof(string));
			dt.Columns.Add("Instructions", typeof(string));
			dt.Columns.Add("BeginDate", typeof(DateTime));
			dt.Columns.Add("ClinicianID", typeof(int));
			dt.Columns.Add("Status", typeof(string));
			// Set orders are matched by EMROrderSetID, and BuildReviewedOrders relies on the row
			// order used here to pair rows by index. A set with no orders yields an empty table.
			foreach (DataRow so in dsSets.Tables["EMROrderSetOrder"].Select("EMROrderSetID = " + EMROrderSetID))
			{
				DataRow dr = dt.NewRow();
				dr["EpisodeID"] = EpisodeID;
				dr["OrderType"] = so["OrderType"];
				dr["GeneralOrderType"] = so["GeneralOrderType"];
				dr["Description"] = so["Description"];
				dr["Instructions"] = so["Instructions"];
				// The time of day is dropped, so every order begins at midnight of the given date.
				dr["BeginDate"] = BeginDate.Date;
				dr["ClinicianID"] = ClinicianID;
				// Every built order starts as Approved, whether it was reviewed or not.
				dr["Status"] = "Approved";
				dt.Rows.Add(dr);
			}
			return ds;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (lstSets.SelectedValue == null)
			{
				MessageBox.Show(this, "Please select an order set.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet ds = BuildOrders(Convert.ToInt32(lstSets.SelectedValue), objChartData.cc.EpisodeID, sContext.ClinicianID, DateTime.Today);
			Velreto.Server.EMROrder oOrder = new Velreto.Server.EMROrder();
			foreach (DataRow dr in ds.Tables["EMROrder"].Rows)
			{
				// Clone copies the schema without rows, so each OrderInsert call gets a data set
				// holding exactly one EMROrder row. The inserts run in the set's order.
				DataSet one = ds.Clone();
				one.Tables["EMROrder"].ImportRow(dr);
				oOrder.OrderInsert(objChartData.cc.ID, objChartData.cc.EpisodeID, sContext.OrgUnitID, sContext.ClinicianID, sContext.UserName, one, sContext.GenerateKey());
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// The review list frmOrderSetReview takes: one row per order of the set (ID = its
		/// EMROrderSetOrderID), Type Medication/Therapy/Nursing/General, Status Not Reviewed, Include.
		/// </summary>
		public DataView BuildReviewList(int EMROrderSetID)
		{
			DataTable dt = new DataTable("OrderInfo");
			dt.Columns.Add("ID", typeof(string));
			dt.Columns.Add("EMROrderSetOrderID", typeof(int));
			dt.Columns.Add("Type", typeof(string));
			dt.Columns.Add("Description", typeof(string));
			dt.Columns.Add("Status", typeof(string));
			dt.Columns.Add("Include", typeof(bool));
			foreach (DataRow so in dsSets.Tables["EMROrderSetOrder"].Select("EMROrderSetID = " + EMROrderSetID))
			{
				// For example, OrderType 3, like any type other than 1, 2 and 4, is labelled
				// General.
				int type = Convert.ToInt32(so["OrderType"]);
				// ID holds the set order's ID as text. The same text is the key that
				// BuildReviewedOrders matches in the list and looks up in the reviewed-orders
				// hashtable.
				dt.Rows.Add(so["EMROrderSetOrderID"].ToString(), so["EMROrderSetOrderID"],
					type == 1 ? "Medication" : type == 2 ? "Therapy" : type == 4 ? "Nursing" : "General",
					so["Description"], "Not Reviewed", true);
			}
			// Rows are accepted so that they start as Unchanged in the list handed to the review
			// form.
			dt.AcceptChanges();
			return new DataView(dt);
		}

		/// <summary>
		/// The orders of one set for the episode after the review: an order left out (Include false)
		/// is skipped, a reviewed one is added as its review saved it (OrderTab in the hash).
		/// </summary>
		public DataSet BuildReviewedOrders(int EMROrderSetID, DataView ReviewList, System.Collections.Hashtable ReviewedOrders, int EpisodeID, int ClinicianID, DateTime BeginDate)
		{
			// Starts from the unreviewed rows and lays the review over them, adding the two
			// columns that a reviewed order can fill.
			DataSet ds = BuildOrders(EMROrderSetID, EpisodeID, ClinicianID, BeginDate);
			ds.Tables["EMROrder"].Columns.Add("EndDate", typeof(DateTime));
			ds.Tables["EMROrder"].Columns.Add("OrderInfo", typeof(string));
			// The built rows were added in the order that the same EMROrderSetID query returns, so
			// orders[i] pairs with setOrders[i].
			DataRow[] orders = ds.Tables["EMROrder"].Select();
			DataRow[] setOrders = dsSets.Tables["EMROrderSetOrder"].Select("EMROrderSetID = " + EMROrderSetID);
			for (int i = 0; i < setOrders.Length; i++)
			{
				string id = setOrders[i]["EMROrderSetOrderID"].ToString();
				// Every review row is scanned for a matching ID; an order missing from the list is
				// kept as built.
				foreach (DataRowView rv in ReviewList)
				{
					if (rv["ID"].ToString() != id)
						continue;
					// Delete only marks the row, so the orders array keeps its indexes.
					// AcceptChanges below removes the row before the data set is returned.
					if (!(bool)rv["Include"])
						orders[i].Delete();
					else if (ReviewedOrders.ContainsKey(id))
					{
						// A reviewed order is the first OrderTab row of the data set stored under
						// its ID. Only the listed columns are copied, so the type and status stay
						// as built.
						DataRow reviewed = ((DataSet)ReviewedOrders[id]).Tables["OrderTab"].Rows[0];
						foreach (string column in new string[] { "Description", "Instructions", "BeginDate", "EndDate", "ClinicianID", "OrderInfo" })
							orders[i][column] = reviewed[column];
					}
				}
			}
			ds.AcceptChanges();
			return ds;
		}

		private void btnReview_Click(object sender, EventArgs e)
		{
			if (lstSets.SelectedValue == null)
			{
				MessageBox.Show(this, "Please select an order set.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int setID = Convert.ToInt32(lstSets.SelectedValue);
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataView list = BuildReviewList(setID);
			// A set with no orders opens no review and adds nothing.
			if (list.Count == 0)
				return;
			System.Collections.Hashtable reviewed = new System.Collections.Hashtable();
			using (Velreto.Client.EMROrders.frmOrderSetReview frm = new Velreto.Client.EMROrders.frmOrderSetReview())
			{
				// The start date reaches the review form as today's date in MM/dd/yyyy text.
				frm.Initialize(list, reviewed, objChartData, DateTime.Today.ToString("MM/dd/yyyy"), "", sContext.ClinicianID, new DataTable("Diag"), false, false, 0);
				frm.StartPosition = FormStartPosition.CenterParent;
				// Cancelling the review returns here with the dialog still open and nothing added.
				if (frm.ShowDialog(this) != DialogResult.OK)
					return;
				// The form's OrderInfo view replaces the list and carries the Include choices made
				// there. The reviewed hashtable is then read as the form left it.
				list = frm.OrderInfo;
			}
			DataSet ds = BuildReviewedOrders(setID, list, reviewed, objChartData.cc.EpisodeID, sContext.ClinicianID, DateTime.Today);
			Velreto.Server.EMROrder oOrder = new Velreto.Server.EMROrder();
			foreach (DataRow dr in ds.Tables["EMROrder"].Rows)
			{
				DataSet one = ds.Clone();
				one.Tables["EMROrder"].ImportRow(dr);
				oOrder.OrderInsert(objChartData.cc.ID, objChartData.cc.EpisodeID, sContext.OrgUnitID, sContext.ClinicianID, sContext.UserName, one, sContext.GenerateKey());
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.lstSets = new ListBox();
			this.btnOK = new Button();
			this.btnReview = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lstSets.Name = "lstSets";
			this.lstSets.Location = new Point(12, 12);
			this.lstSets.Size = new Size(300, 200);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Location = new Point(156, 222);
			this.btnOK.Size = new Size(75, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnReview.Name = "btnReview";
			this.btnReview.Text = "Review...";
			this.btnReview.Location = new Point(12, 222);
			this.btnReview.Size = new Size(75, 25);
			this.btnReview.Click += new EventHandler(this.btnReview_Click);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Location = new Point(237, 222);
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(324, 258);
			this.Controls.AddRange(new Control[] { this.lstSets, this.btnReview, this.btnOK, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOrderSetSelect";
			this.Text = "Add Order Set";
			this.ResumeLayout(false);
		}
	}
}
