/*
 * Lets the user pick one episode's open charges and enter an amount paid on each. Intialize fills
 * the search controls and keeps the batch's DataSet; a client context holding an episode replaces
 * the episode and resident passed in. Search copies the controls into the public fields and
 * fetches the episode's charges. It drops the charges already in the batch, zeroes blank amounts
 * and binds the rest with only Amount editable. OK searches first if no search was made, then
 * marks each row with a nonzero amount as counted. After Search the public fields hold the
 * criteria used, ready to pass to the next Intialize.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Adds payments to a batch by episode: the open charges of the resident chosen in the main
	/// window (else the batch's resident) within the dates, payor and service chosen, each with the
	/// amount paid on it. After OK the caller takes the rows with an amount (IsCounted 1) from dsData
	/// and keeps the choices for the next Add.
	/// </summary>
	public class frmPaymentDetailEpisode : frmBillingGrid
	{
		private System.Windows.Forms.Label lblResident;
		private System.Windows.Forms.DateTimePicker dtpBeginDate;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.ComboBox cmbPayor;
		private System.Windows.Forms.ComboBox cmbService;
		private System.Windows.Forms.CheckBox chkExcludeMedicaid;
		private System.Windows.Forms.CheckBox chkExcludeMedicare;
		private System.Windows.Forms.CheckBox chkShowZero;
		private Common.VelretoButton btnSearch;
		/// <summary>
		/// The batch's DataSet; the search reads it only to drop charges whose ARID is already in
		/// its PaymentDetail.
		/// </summary>
		private DataSet dsPayments;

		public int EpisodeID;
		/// <summary>
		/// Comes from the client context in Intialize, or from counted rows at OK; otherwise it
		/// stays 0.
		/// </summary>
		public int ResidentID;
		public string ResidentName = "";
		public string ResidentNumber = "";
		/// <summary>
		/// DateType and ServiceGroupID come only from Intialize; no control here changes them.
		/// DateType goes into the server query, and ServiceGroupID is only kept.
		/// </summary>
		public int DateType;
		public DateTime dtBeginDate;
		public DateTime dtEndDate;
		public int ServiceGroupID;
		public int ServiceID;
		public int PayorID;
		public int ExcludeMedicaid;
		public int ExcludeMedicare;
		public int ShowZero;
		/// <summary>
		/// The charges found (table PaymentDetail), with the amounts entered.
		/// </summary>
		public DataSet dsData;

		public frmPaymentDetailEpisode()
			: base("frmPaymentDetailEpisode", "Add Payment", new System.Drawing.Rectangle(8, 90, 558, 240), DataGridViewAutoSizeColumnsMode.None, 338, true)
		{
			InitializeComponent();
		}

		public void Intialize(DataSet dsService, DataSet dsPayor, DataSet dsPayments, int EpisodeID, string ResidentNumber, string ResidentName,
			int DateType, DateTime BeginDate, DateTime EndDate, int ServiceGroupID, int ServiceID, int PayorID,
			int ExcludeMedicaid, int ExcludeMedicare, int ShowZero)
		{
			this.dsPayments = dsPayments;
			this.EpisodeID = EpisodeID;
			this.ResidentNumber = ResidentNumber;
			this.ResidentName = ResidentName;
			// A positive context episode wins over the EpisodeID argument and also sets
			// ResidentID, which the arguments cannot.
			ClientContext contx = Cache.GetCacheObject("ClientContext") as ClientContext;
			if (contx != null && contx.EpisodeID > 0)
			{
				this.EpisodeID = contx.EpisodeID;
				this.ResidentID = contx.ID;
				this.ResidentNumber = contx.ClientNumber;
				this.ResidentName = contx.LastName + ", " + contx.FirstName;
			}
			this.DateType = DateType;
			this.ServiceGroupID = ServiceGroupID;
			lblResident.Text = "Resident: " + this.ResidentName + " (" + this.ResidentNumber + ")";
			dtpBeginDate.Value = BeginDate;
			dtpEndDate.Value = EndDate;

			cmbPayor.DisplayMember = "Name";
			cmbPayor.ValueMember = "InsuranceID";
			cmbPayor.DataSource = new DataView(dsPayor.Tables["PaymentPayor"], "", "Name", DataViewRowState.CurrentRows);
			// SelectedValue is set after DataSource so the bound items exist to match it against.
			cmbPayor.SelectedValue = PayorID;
			cmbService.DisplayMember = "ServiceIDName";
			cmbService.ValueMember = "ServiceID";
			cmbService.DataSource = new DataView(dsService.Tables["Service"], "", "ServiceIDName", DataViewRowState.CurrentRows);
			cmbService.SelectedValue = ServiceID;
			chkExcludeMedicaid.Checked = ExcludeMedicaid == 1;
			chkExcludeMedicare.Checked = ExcludeMedicare == 1;
			chkShowZero.Checked = ShowZero == 1;
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			// .Date drops the picker's time of day, so 3:15 PM on a day searches from that day's
			// midnight.
			this.dtBeginDate = dtpBeginDate.Value.Date;
			this.dtEndDate = dtpEndDate.Value.Date;
			// An empty selection gives 0; a selected value is cast straight to int, so the ID
			// columns must be integers.
			this.PayorID = cmbPayor.SelectedValue == null ? 0 : (int)cmbPayor.SelectedValue;
			this.ServiceID = cmbService.SelectedValue == null ? 0 : (int)cmbService.SelectedValue;
			this.ExcludeMedicaid = chkExcludeMedicaid.Checked ? 1 : 0;
			this.ExcludeMedicare = chkExcludeMedicare.Checked ? 1 : 0;
			this.ShowZero = chkShowZero.Checked ? 1 : 0;

			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			dsData = objBilling.GetPaymentDetailEpisodeCharge(EpisodeID, DateType, dtBeginDate, dtEndDate, ServiceID, PayorID,
				ExcludeMedicaid, ExcludeMedicare, ShowZero, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataTable dtCharges = dsData.Tables["PaymentDetail"];
			// a charge already in the batch is paid there, not added twice
			foreach (DataRow r in dtCharges.Select())
			{
				// The ARID is put into the filter text, so a charge with ARID 901 that is already
				// in the batch is deleted here.
				if (dsPayments.Tables["PaymentDetail"].Select("ARID=" + r["ARID"].ToString()).Length > 0)
				{
					r.Delete();
				}
			}
			// Removes the deleted rows for good, so the loops below and btnOK_Click see only the
			// charges kept.
			dtCharges.AcceptChanges();
			if (!dtCharges.Columns.Contains("IsCounted"))
			{
				// The column is added only when the server table lacks it, and every row is reset
				// to 0, so a repeated search starts with nothing counted.
				dtCharges.Columns.Add("IsCounted", typeof(int)).DefaultValue = 0;
			}
			foreach (DataRow r in dtCharges.Rows)
			{
				r["IsCounted"] = 0;
				if (r["Amount"] == DBNull.Value)
				{
					// A blank Amount becomes 0, so the Convert.ToDecimal in btnOK_Click and the
					// caller's checks read a number.
					r["Amount"] = 0m;
				}
			}
			dgGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			// The DataView sorts the display by ServiceDate; the table's rows keep the server's
			// order.
			dgGrid.DataSource = new DataView(dtCharges, "", "ServiceDate", DataViewRowState.CurrentRows);
			string[] shown = { "InvoiceNum", "ServiceDate", "ServiceName", "Payor", "Balance", "Amount" };
			foreach (DataGridViewColumn col in dgGrid.Columns)
			{
				// Every column the server sends is bound, but only the six listed are shown and
				// only Amount can be edited.
				col.Visible = Array.IndexOf(shown, col.Name) >= 0;
				col.ReadOnly = col.Name != "Amount";
				if (col.Name == "Balance" || col.Name == "Amount")
				{
					col.DefaultCellStyle.Format = "C";
				}
			}
			// sized once bound: sizing while the columns are added fails under Mono's grid
			dgGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			Cursor.Current = Cursors.Default;
		}

		protected override void btnOK_Click(object sender, EventArgs e)
		{
			// OK without a prior Search runs one with the controls' current values, so dsData is
			// set below; the counted rows are then those the server returned with a nonzero
			// amount.
			if (dsData == null)
			{
				btnSearch_Click(sender, e);
			}
			// Commits the cell still being edited, so a just-typed amount is counted.
			dgGrid.EndEdit();
			foreach (DataRow r in dsData.Tables["PaymentDetail"].Rows)
			{
				// Amounts of 0, 12.50 and 0 mark only the second row IsCounted 1.
				r["IsCounted"] = Convert.ToDecimal(r["Amount"]) != 0 ? 1 : 0;
				if ((int)r["IsCounted"] == 1 && r.Table.Columns.Contains("ResidentID"))
				{
					// With several counted rows, ResidentID ends as the last counted row's, and it
					// is read only when the table has a ResidentID column.
					this.ResidentID = (int)r["ResidentID"];
				}
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.lblResident = new System.Windows.Forms.Label();
			this.dtpBeginDate = new System.Windows.Forms.DateTimePicker();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.cmbPayor = new System.Windows.Forms.ComboBox();
			this.cmbService = new System.Windows.Forms.ComboBox();
			this.chkExcludeMedicaid = new System.Windows.Forms.CheckBox();
			this.chkExcludeMedicare = new System.Windows.Forms.CheckBox();
			this.chkShowZero = new System.Windows.Forms.CheckBox();
			this.btnSearch = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			this.lblResident.Location = new System.Drawing.Point(8, 8);
			this.lblResident.Name = "lblResident";
			this.lblResident.Size = new System.Drawing.Size(560, 18);
			this.dtpBeginDate.AccessibleName = "Begin Date";
			this.dtpBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpBeginDate.Location = new System.Drawing.Point(8, 32);
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(100, 20);
			this.dtpBeginDate.TabIndex = 0;
			this.dtpEndDate.AccessibleName = "End Date";
			this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEndDate.Location = new System.Drawing.Point(114, 32);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(100, 20);
			this.dtpEndDate.TabIndex = 1;
			this.cmbPayor.AccessibleName = "Payor";
			this.cmbPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPayor.Location = new System.Drawing.Point(220, 32);
			this.cmbPayor.Name = "cmbPayor";
			this.cmbPayor.Size = new System.Drawing.Size(170, 21);
			this.cmbPayor.TabIndex = 2;
			this.cmbService.AccessibleName = "Service";
			this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbService.Location = new System.Drawing.Point(396, 32);
			this.cmbService.Name = "cmbService";
			this.cmbService.Size = new System.Drawing.Size(170, 21);
			this.cmbService.TabIndex = 3;
			this.chkExcludeMedicaid.Location = new System.Drawing.Point(8, 60);
			this.chkExcludeMedicaid.Name = "chkExcludeMedicaid";
			this.chkExcludeMedicaid.Size = new System.Drawing.Size(130, 20);
			this.chkExcludeMedicaid.TabIndex = 4;
			this.chkExcludeMedicaid.Text = "Exclude Medicaid";
			this.chkExcludeMedicare.Location = new System.Drawing.Point(140, 60);
			this.chkExcludeMedicare.Name = "chkExcludeMedicare";
			this.chkExcludeMedicare.Size = new System.Drawing.Size(130, 20);
			this.chkExcludeMedicare.TabIndex = 5;
			this.chkExcludeMedicare.Text = "Exclude Medicare";
			this.chkShowZero.Location = new System.Drawing.Point(272, 60);
			this.chkShowZero.Name = "chkShowZero";
			this.chkShowZero.Size = new System.Drawing.Size(150, 20);
			this.chkShowZero.TabIndex = 6;
			this.chkShowZero.Text = "Show Zero Balances";
			this.btnSearch.Location = new System.Drawing.Point(486, 56);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(80, 28);
			this.btnSearch.TabIndex = 7;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			this.Controls.Add(this.lblResident);
			this.Controls.Add(this.dtpBeginDate);
			this.Controls.Add(this.dtpEndDate);
			this.Controls.Add(this.cmbPayor);
			this.Controls.Add(this.cmbService);
			this.Controls.Add(this.chkExcludeMedicaid);
			this.Controls.Add(this.chkExcludeMedicare);
			this.Controls.Add(this.chkShowZero);
			this.Controls.Add(this.btnSearch);
			this.ResumeLayout(false);
		}
	}
}
