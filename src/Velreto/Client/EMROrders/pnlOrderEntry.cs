using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Entry of one order for the current resident's episode: description, instructions, begin and
	/// end date. Save sends the new row (table EMROrder) through EMROrder.OrderInsert and keeps the
	/// id the server returns in SavedOrderID. OrderType uses the codes of PanelOrderManagement
	/// (Medication 1, Therapy 2, General 3, Nursing 4); general orders add GeneralOrderType
	/// (0 other, 1 consult, 2 dietary, 3 lab, 4 radiology). The order set review (bSave false) keeps
	/// the saved entry instead: OrderTab (the order with its OrderInfo, PRN_ID, verbal/read-aloud
	/// flags), DiagTab and ScheduleTask, the tables frmOrderSetReview reads back.
	/// </summary>
	public class pnlOrderEntry : UserControl, IOrderPanel
	{
		public int OrderType;
		public int GeneralOrderType;
		protected bool bSave = true;
		private int savedOrderID;
		private DataSet mdsOrder;
		protected TextBox txtDescription;
		protected TextBox txtInstructions;
		protected DateTimePicker dtBegin;
		protected DateTimePicker dtEnd;
		protected CheckBox chkEnd;

		protected string OrderInfo = "";
		protected int PRN_ID;
		private int VerbalOrder;
		private int ReadAloud;
		private DataTable dtDiag;
		private DataTable dtScheduleTask;

		public event EventHandler Saved;
		public event EventHandler Cancelled;
		public event EventHandler OrderExpanded;
		public event EventHandler ScheduleExpanded;

		public pnlOrderEntry()
		{
			InitializeComponent();
		}

		public int SavedOrderID
		{
			get { return savedOrderID; }
			set { savedOrderID = value; }
		}

		/// <summary>
		/// The order as last built or saved (null until then).
		/// </summary>
		public DataSet dsOrder
		{
			get { return mdsOrder; }
			set { mdsOrder = value; }
		}

		public void Initialize()
		{
			Initialize(true);
		}

		public void Initialize(bool bSave)
		{
			this.bSave = bSave;
		}

		public void Initialize(bool bSave, string Description, int ClinicianID, string BeginDate, string EndDate,
							   int VerbalOrder, int ReadAloud, DataTable dtDiag, DataTable dtScheduleTask, DataRow drOrder)
		{
			this.bSave = bSave;
			txtDescription.Text = Description;
			this.VerbalOrder = VerbalOrder;
			this.ReadAloud = ReadAloud;
			this.dtDiag = dtDiag;
			this.dtScheduleTask = dtScheduleTask;
			if (drOrder != null && drOrder.Table.Columns.Contains("Instructions"))
			{
				txtInstructions.Text = drOrder["Instructions"].ToString();
			}
			DateTime d;
			if (DateTime.TryParse(BeginDate, out d))
			{
				dtBegin.Value = d;
			}
			if (DateTime.TryParse(EndDate, out d))
			{
				chkEnd.Checked = true;
				dtEnd.Value = d;
			}
		}

		/// <summary>
		/// Builds the one-row DataSet OrderInsert takes.
		/// </summary>
		public DataSet BuildOrder(int EpisodeID, int ClinicianID)
		{
			DataSet ds = new DataSet("dsOrder");
			DataTable dt = ds.Tables.Add("EMROrder");
			dt.Columns.Add("EMROrderID", typeof(int));
			dt.Columns.Add("EpisodeID", typeof(int));
			dt.Columns.Add("OrderType", typeof(int));
			dt.Columns.Add("GeneralOrderType", typeof(int));
			dt.Columns.Add("Description", typeof(string));
			dt.Columns.Add("Instructions", typeof(string));
			dt.Columns.Add("BeginDate", typeof(DateTime));
			dt.Columns.Add("EndDate", typeof(DateTime));
			dt.Columns.Add("ClinicianID", typeof(int));
			dt.Columns.Add("Status", typeof(string));
			DataRow dr = dt.NewRow();
			dr["EpisodeID"] = EpisodeID;
			dr["OrderType"] = OrderType;
			dr["GeneralOrderType"] = GeneralOrderType;
			dr["Description"] = txtDescription.Text.Trim();
			dr["Instructions"] = txtInstructions.Text.Trim();
			dr["BeginDate"] = dtBegin.Value.Date;
			if (chkEnd.Checked)
			{
				dr["EndDate"] = dtEnd.Value.Date;
			}
			dr["ClinicianID"] = ClinicianID;
			dr["Status"] = "Approved";
			dt.Rows.Add(dr);
			return ds;
		}

		/// <summary>
		/// Checks the entry: the message names what is wrong, or is empty when the order can be saved.
		/// </summary>
		public string CheckEntry()
		{
			if (txtDescription.Text.Trim().Length == 0)
			{
				return "Please enter a description for the order.";
			}
			if (chkEnd.Checked && dtEnd.Value.Date < dtBegin.Value.Date)
			{
				return "The end date cannot be before the begin date.";
			}
			return "";
		}

		/// <summary>
		/// Saves the order (when this entry saves at all) and raises Saved; a wrong entry is shown
		/// and nothing is sent.
		/// </summary>
		public bool Save()
		{
			string msg = CheckEntry();
			if (msg.Length > 0)
			{
				MessageBox.Show(this, msg, "Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext cc = (ClientContext)Cache.GetCacheObject("ClientContext");
			mdsOrder = BuildOrder(cc.EpisodeID, sContext.ClinicianID);
			if (!bSave)
			{
				mdsOrder = BuildReviewedOrder(mdsOrder);
			}
			if (bSave)
			{
				Velreto.Server.EMROrder oOrder = new Velreto.Server.EMROrder();
				savedOrderID = oOrder.OrderInsert(cc.ID, cc.EpisodeID, sContext.OrgUnitID, sContext.ClinicianID, sContext.UserName, mdsOrder, sContext.GenerateKey());
			}
			if (Saved != null)
			{
				Saved(this, EventArgs.Empty);
			}
			return true;
		}

		/// <summary>
		/// The entry as the order set review keeps it: OrderTab, DiagTab and ScheduleTask.
		/// </summary>
		private DataSet BuildReviewedOrder(DataSet dsBuilt)
		{
			DataSet ds = new DataSet("dsOrder");
			DataTable dt = dsBuilt.Tables["EMROrder"].Copy();
			dt.TableName = "OrderTab";
			dt.Columns.Add("OrderInfo", typeof(string));
			dt.Columns.Add("PRN_ID", typeof(int));
			dt.Columns.Add("VerbalOrder", typeof(int));
			dt.Columns.Add("ReadAloud", typeof(int));
			dt.Rows[0]["OrderInfo"] = OrderInfo;
			dt.Rows[0]["PRN_ID"] = PRN_ID;
			dt.Rows[0]["VerbalOrder"] = VerbalOrder;
			dt.Rows[0]["ReadAloud"] = ReadAloud;
			ds.Tables.Add(dt);
			DataTable diag = dtDiag != null ? dtDiag.Copy() : new DataTable();
			diag.TableName = "DiagTab";
			ds.Tables.Add(diag);
			if (dtScheduleTask != null)
			{
				ds.Tables.Add(dtScheduleTask.Copy());
			}
			return ds;
		}

		public bool Cancel()
		{
			if (Cancelled != null)
			{
				Cancelled(this, EventArgs.Empty);
			}
			return true;
		}

		protected void OnExpanded(bool Schedule)
		{
			EventHandler h = Schedule ? ScheduleExpanded : OrderExpanded;
			if (h != null)
			{
				h(this, EventArgs.Empty);
			}
		}

		public void Cleanup()
		{
			this.dsOrder = null;
		}

		private void chkEnd_CheckedChanged(object sender, EventArgs e)
		{
			dtEnd.Enabled = chkEnd.Checked;
		}

		private void InitializeComponent()
		{
			this.txtDescription = new TextBox();
			this.txtInstructions = new TextBox();
			this.dtBegin = new DateTimePicker();
			this.dtEnd = new DateTimePicker();
			this.chkEnd = new CheckBox();
			Label lblDescription = new Label();
			Label lblInstructions = new Label();
			Label lblBegin = new Label();
			this.SuspendLayout();
			lblDescription.Text = "Description";
			lblDescription.Location = new Point(12, 15);
			lblDescription.Size = new Size(90, 20);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Location = new Point(110, 12);
			this.txtDescription.Size = new Size(300, 20);
			lblInstructions.Text = "Instructions";
			lblInstructions.Location = new Point(12, 45);
			lblInstructions.Size = new Size(90, 20);
			this.txtInstructions.Name = "txtInstructions";
			this.txtInstructions.Location = new Point(110, 42);
			this.txtInstructions.Size = new Size(300, 60);
			this.txtInstructions.Multiline = true;
			lblBegin.Text = "Begin Date";
			lblBegin.Location = new Point(12, 115);
			lblBegin.Size = new Size(90, 20);
			this.dtBegin.Name = "dtBegin";
			this.dtBegin.Format = DateTimePickerFormat.Short;
			this.dtBegin.Location = new Point(110, 112);
			this.dtBegin.Size = new Size(120, 20);
			this.chkEnd.Name = "chkEnd";
			this.chkEnd.Text = "End Date";
			this.chkEnd.Location = new Point(12, 143);
			this.chkEnd.Size = new Size(90, 20);
			this.chkEnd.CheckedChanged += new EventHandler(this.chkEnd_CheckedChanged);
			this.dtEnd.Name = "dtEnd";
			this.dtEnd.Format = DateTimePickerFormat.Short;
			this.dtEnd.Location = new Point(110, 142);
			this.dtEnd.Size = new Size(120, 20);
			this.dtEnd.Enabled = false;
			this.Controls.AddRange(new Control[] { lblDescription, this.txtDescription, lblInstructions, this.txtInstructions,
				lblBegin, this.dtBegin, this.chkEnd, this.dtEnd });
			this.Name = "pnlOrderEntry";
			this.Size = new Size(424, 175);
			this.ResumeLayout(false);
		}
	}
}
