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
	public class frmBillingDetails : frmBillingGrid
	{
		public frmBillingDetails()
			: base("frmBillingDetails", "Billing Details", new System.Drawing.Rectangle(8, 8, 600, 300), DataGridViewAutoSizeColumnsMode.AllCells, 316, false)
		{
		}

		/// <summary>
		/// Shows the batch's PaymentDetail rows of the resident.
		/// </summary>
		public void Initialize(int ResidentID, string ResidentName, DataSet dsPayments)
		{
			this.Text = "Billing Details - " + ResidentName;
			DataView dvDetail = new DataView(dsPayments.Tables["PaymentDetail"], "ResidentID=" + ResidentID.ToString(), "ServiceDate", DataViewRowState.CurrentRows);
			this.dgGrid.DataSource = dvDetail;
			string[] shown = { "EpisodeNumber", "InvoiceNum", "ServiceDate", "ServiceName", "Payor", "Balance", "Amount" };
			foreach (DataGridViewColumn col in this.dgGrid.Columns)
			{
				col.Visible = Array.IndexOf(shown, col.Name) >= 0;
				if (col.Name == "Balance" || col.Name == "Amount")
				{
					col.DefaultCellStyle.Format = "C";
				}
			}
		}
	}
}
