using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The charges of one resident in a payment batch (the resident's name clicked on a batch line):
	/// service date, service, balance and the amount paid in this batch.
	/// </summary>
	public class frmBillingDetails : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.DataGridView dgDetail;
		private Common.VelretoButton btnClose;

		public frmBillingDetails()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the batch's PaymentDetail rows of the resident.
		/// </summary>
		public void Initialize(int ResidentID, string ResidentName, DataSet dsPayments)
		{
			this.Text = "Billing Details - " + ResidentName;
			DataView dvDetail = new DataView(dsPayments.Tables["PaymentDetail"], "ResidentID=" + ResidentID.ToString(), "ServiceDate", DataViewRowState.CurrentRows);
			this.dgDetail.DataSource = dvDetail;
			string[] shown = { "EpisodeNumber", "InvoiceNum", "ServiceDate", "ServiceName", "Payor", "Balance", "Amount" };
			foreach (DataGridViewColumn col in this.dgDetail.Columns)
			{
				col.Visible = Array.IndexOf(shown, col.Name) >= 0;
				if (col.Name == "Balance" || col.Name == "Amount")
				{
					col.DefaultCellStyle.Format = "C";
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dgDetail = new System.Windows.Forms.DataGridView();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
			this.SuspendLayout();
			this.dgDetail.AllowUserToAddRows = false;
			this.dgDetail.AllowUserToDeleteRows = false;
			this.dgDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgDetail.Location = new System.Drawing.Point(8, 8);
			this.dgDetail.Name = "dgDetail";
			this.dgDetail.ReadOnly = true;
			this.dgDetail.RowHeadersVisible = false;
			this.dgDetail.Size = new System.Drawing.Size(600, 300);
			this.dgDetail.TabIndex = 0;
			this.btnClose.Icon = "exit_24";
			this.btnClose.Location = new System.Drawing.Point(528, 316);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(616, 356);
			this.Controls.Add(this.dgDetail);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBillingDetails";
			this.ShowInTaskbar = false;
			this.Text = "Billing Details";
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
