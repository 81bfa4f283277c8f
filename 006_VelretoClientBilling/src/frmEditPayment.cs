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
	public class frmEditPayment : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.DataGridView dgCharges;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.TextBox txtNotes;
		private Common.VelretoButton btnOK;
		private Common.VelretoButton btnCancel;
		private DataTable dtEdit;
		private List<DataRow> rowsDetail = new List<DataRow>();

		public frmEditPayment()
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
			foreach (DataRowView drv in new DataView(dsPayments.Tables["PaymentDetail"], "SummaryID=" + SummaryID.ToString(), "ServiceDate", DataViewRowState.CurrentRows))
			{
				rowsDetail.Add(drv.Row);
				dtEdit.Rows.Add(drv["ServiceDate"], drv["ServiceName"], Convert.ToDecimal(drv["Balance"]), Convert.ToDecimal(drv["Amount"]));
				if (txtNotes.Text.Length == 0)
				{
					txtNotes.Text = drv["Notes"].ToString();
				}
			}
			dgCharges.DataSource = dtEdit;
			dgCharges.Columns["ServiceDate"].ReadOnly = true;
			dgCharges.Columns["ServiceName"].ReadOnly = true;
			dgCharges.Columns["Balance"].ReadOnly = true;
			dgCharges.Columns["Balance"].DefaultCellStyle.Format = "C";
			dgCharges.Columns["Amount"].DefaultCellStyle.Format = "C";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			dgCharges.EndEdit();
			for (int i = 0; i < rowsDetail.Count; i++)
			{
				rowsDetail[i]["Amount"] = dtEdit.Rows[i]["Amount"] == DBNull.Value ? 0m : (decimal)dtEdit.Rows[i]["Amount"];
				rowsDetail[i]["Notes"] = txtNotes.Text;
				rowsDetail[i]["NoteFlag"] = txtNotes.Text.Length > 0 ? 1 : 0;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dgCharges = new System.Windows.Forms.DataGridView();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.btnOK = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgCharges)).BeginInit();
			this.SuspendLayout();
			this.dgCharges.AllowUserToAddRows = false;
			this.dgCharges.AllowUserToDeleteRows = false;
			this.dgCharges.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgCharges.Location = new System.Drawing.Point(8, 8);
			this.dgCharges.Name = "dgCharges";
			this.dgCharges.RowHeadersVisible = false;
			this.dgCharges.Size = new System.Drawing.Size(480, 200);
			this.dgCharges.TabIndex = 0;
			this.lblNotes.Location = new System.Drawing.Point(8, 218);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(50, 16);
			this.lblNotes.Text = "Notes:";
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Location = new System.Drawing.Point(60, 216);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(428, 20);
			this.txtNotes.TabIndex = 1;
			this.btnOK.Location = new System.Drawing.Point(322, 246);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 32);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(408, 246);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(496, 286);
			this.Controls.Add(this.dgCharges);
			this.Controls.Add(this.lblNotes);
			this.Controls.Add(this.txtNotes);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditPayment";
			this.ShowInTaskbar = false;
			this.Text = "Edit Payment";
			((System.ComponentModel.ISupportInitialize)(this.dgCharges)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
