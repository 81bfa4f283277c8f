/*
 * Totals a payment batch's detail rows per Payor into a new PayorSummary table and shows it sorted
 * by payor in the inherited grid. A Hashtable maps each payor's text to its summary row, so each
 * payor gets one row that counts items and sums amounts as the detail rows are read.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// A payment batch by episode summed by payor: how many charges each payor's lines hold and
	/// the amount paid on them.
	/// </summary>
	public class frmPayorSummary : frmBillingGrid
	{
		public frmPayorSummary()
			: base("frmPayorSummary", "Payor Summary", new System.Drawing.Rectangle(8, 8, 400, 220), DataGridViewAutoSizeColumnsMode.Fill, 236, false)
		{
		}

		public void Initialize(DataSet dsPayments)
		{
			DataTable dtSummary = new DataTable("PayorSummary");
			dtSummary.Columns.Add("Payor", typeof(string));
			dtSummary.Columns.Add("Items", typeof(int));
			dtSummary.Columns.Add("Amount", typeof(decimal));
			Hashtable htPayor = new Hashtable();
			foreach (DataRow r in dsPayments.Tables["PaymentDetail"].Rows)
			{
				// Deleted rows are skipped because reading their current values would throw.
				if (r.RowState == DataRowState.Deleted)
					continue;
				// A DBNull payor turns into empty text, so all such rows fall under one blank
				// payor.
				string Payor = r["Payor"].ToString();
				DataRow s = (DataRow)htPayor[Payor];
				if (s == null)
				{
					s = dtSummary.Rows.Add(Payor, 0, 0m);
					htPayor.Add(Payor, s);
				}
				// For example, two lines of 10.00 and 5.50 for one payor give Items 2 and Amount
				// 15.50.
				s["Items"] = (int)s["Items"] + 1;
				s["Amount"] = (decimal)s["Amount"] + Convert.ToDecimal(r["Amount"]);
			}
			this.dgGrid.DataSource = new DataView(dtSummary, "", "Payor", DataViewRowState.CurrentRows);
			this.dgGrid.Columns["Amount"].DefaultCellStyle.Format = "C";
		}
	}
}
