/*
 * Loads a batch's PaymentGLDetail lines from the server and lets the user type, change or delete
 * them in the grid. On OK it sums the credit amounts and sends only the changed rows back.
 * Initialize must run before the form is shown, since btnOK_Click reads the DataSet it loads.
 * TotalCredit holds a meaningful value only after OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The non-AR cash of a payment batch by episode: credits to GL accounts that pay no resident's
	/// charge. OK saves the lines (PaymentGLDetail) and gives the batch's non-resident total back.
	/// </summary>
	public class frmNonResidentCash : frmBillingGrid
	{
		private DataSet dsGL;
		private int ProcessPaymentLogID;
		public decimal TotalCredit;

		public frmNonResidentCash()
			: base("frmNonResidentCash", "Non-AR Cash", new System.Drawing.Rectangle(8, 8, 480, 200), DataGridViewAutoSizeColumnsMode.None, 216, true)
		{
		}

		public void Initialize(int ProcessPaymentLogID)
		{
			this.ProcessPaymentLogID = ProcessPaymentLogID;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			dsGL = objBilling.GetPaymentDetailGL(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataTable dtGL = dsGL.Tables["PaymentGLDetail"];
			// New rows typed in the grid take this batch's ProcessPaymentLogID from the column
			// default, so the user never enters it.
			dtGL.Columns["ProcessPaymentLogID"].DefaultValue = ProcessPaymentLogID;
			// Only the three columns added below are shown; the table's other columns stay bound
			// but hidden.
			dgGrid.AutoGenerateColumns = false;
			dgGrid.AllowUserToAddRows = dgGrid.AllowUserToDeleteRows = true;	// non-AR cash lines are typed in (the shared grid base allows neither)
			AddColumn("GLAccount", "GL Account", 120);
			AddColumn("Description", "Description", 240);
			AddColumn("CreditAmount", "Credit Amount", 100).DefaultCellStyle.Format = "C";
			dgGrid.DataSource = dtGL;
		}

		private DataGridViewColumn AddColumn(string Name, string Header, int Width)
		{
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.Name = Name;
			col.DataPropertyName = Name;
			col.HeaderText = Header;
			col.Width = Width;
			dgGrid.Columns.Add(col);
			return col;
		}

		protected override void btnOK_Click(object sender, EventArgs e)
		{
			dgGrid.EndEdit();
			// Commits the row still being edited into the DataTable, so a just-typed amount counts
			// in the total and in the changes.
			this.BindingContext[dgGrid.DataSource].EndCurrentEdit();
			TotalCredit = 0;
			foreach (DataRow r in dsGL.Tables["PaymentGLDetail"].Rows)
			{
				// Deleted rows are skipped because their fields cannot be read; lines of 100,
				// blank and 25.50, with the 25.50 deleted, give TotalCredit 100.
				if (r.RowState != DataRowState.Deleted && r["CreditAmount"] != DBNull.Value)
				{
					TotalCredit += Convert.ToDecimal(r["CreditAmount"]);
				}
			}
			// The server is called only when something changed, but the total is computed either
			// way.
			if (dsGL.HasChanges())
			{
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.UpdatePaymentDetailGL(ProcessPaymentLogID, dsGL.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
