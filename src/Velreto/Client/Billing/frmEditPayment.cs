/*
 * Copies the PaymentDetail rows of one SummaryID into a private Edit table, sorted by ServiceDate,
 * and keeps the source rows in the same order. Only the copy's Amount column is editable. OK
 * writes each copy's Amount back to the source row at the same index and sets the single note on
 * every row. Initialize must be called once before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Edits one line of a payment batch by episode: the amount paid on each charge the line joins,
	/// and the line's note. OK writes them into the batch's PaymentDetail rows; Cancel leaves them.
	/// </summary>
	public class frmEditPayment : frmBillingGrid
	{
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.TextBox txtNotes;
		private DataTable dtEdit;
		/// <summary>
		/// rowsDetail[i] and dtEdit.Rows[i] are the same charge, because both are filled in one
		/// loop and the base grid allows no added or deleted rows.
		/// </summary>
		private List<DataRow> rowsDetail = new List<DataRow>();

		public frmEditPayment()
			: base("frmEditPayment", "Edit Payment", new System.Drawing.Rectangle(8, 8, 480, 200), DataGridViewAutoSizeColumnsMode.Fill, 246, true)
		{
			InitializeComponent();
		}

		/// <summary>
		/// The charges whose SummaryID is the line's.
		/// </summary>
		public void Initialize(int SummaryID, DataSet dsPayments)
		{
			dtEdit = new DataTable("Edit");
			dtEdit.Columns.Add("ServiceDate", typeof(DateTime));
			dtEdit.Columns.Add("ServiceName", typeof(string));
			dtEdit.Columns.Add("Balance", typeof(decimal));
			dtEdit.Columns.Add("Amount", typeof(decimal));
			// The filter is built from the integer, so SummaryID 17 gives "SummaryID=17".
			foreach (DataRowView drv in new DataView(dsPayments.Tables["PaymentDetail"], "SummaryID=" + SummaryID.ToString(), "ServiceDate", DataViewRowState.CurrentRows))
			{
				rowsDetail.Add(drv.Row);
				dtEdit.Rows.Add(drv["ServiceDate"], drv["ServiceName"], Convert.ToDecimal(drv["Balance"]), Convert.ToDecimal(drv["Amount"]));
				// The box takes the first non-empty Notes in ServiceDate order; later rows' notes
				// are not shown.
				if (txtNotes.Text.Length == 0)
				{
					txtNotes.Text = drv["Notes"].ToString();
				}
			}
			dgGrid.DataSource = dtEdit;
			dgGrid.Columns["ServiceDate"].ReadOnly = true;
			dgGrid.Columns["ServiceName"].ReadOnly = true;
			dgGrid.Columns["Balance"].ReadOnly = true;
			dgGrid.Columns["Balance"].DefaultCellStyle.Format = "C";
			dgGrid.Columns["Amount"].DefaultCellStyle.Format = "C";
		}

		protected override void btnOK_Click(object sender, EventArgs e)
		{
			dgGrid.EndEdit();
			for (int i = 0; i < rowsDetail.Count; i++)
			{
				// A cleared Amount cell is stored as 0.
				rowsDetail[i]["Amount"] = dtEdit.Rows[i]["Amount"] == DBNull.Value ? 0m : (decimal)dtEdit.Rows[i]["Amount"];
				rowsDetail[i]["Notes"] = txtNotes.Text;
				// NoteFlag is 1 when the note has any text and 0 when it is blank.
				rowsDetail[i]["NoteFlag"] = txtNotes.Text.Length > 0 ? 1 : 0;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			this.lblNotes.Location = new System.Drawing.Point(8, 218);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(50, 16);
			this.lblNotes.Text = "Notes:";
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Location = new System.Drawing.Point(60, 216);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(428, 20);
			this.txtNotes.TabIndex = 1;
			this.Controls.Add(this.lblNotes);
			this.Controls.Add(this.txtNotes);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
