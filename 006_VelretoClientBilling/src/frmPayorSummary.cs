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
	public class frmPayorSummary : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.DataGridView dgSummary;
		private Common.VelretoButton btnClose;

		public frmPayorSummary()
		{
			InitializeComponent();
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
				if (r.RowState == DataRowState.Deleted)
					continue;
				string Payor = r["Payor"].ToString();
				DataRow s = (DataRow)htPayor[Payor];
				if (s == null)
				{
					s = dtSummary.Rows.Add(Payor, 0, 0m);
					htPayor.Add(Payor, s);
				}
				s["Items"] = (int)s["Items"] + 1;
				s["Amount"] = (decimal)s["Amount"] + Convert.ToDecimal(r["Amount"]);
			}
			this.dgSummary.DataSource = new DataView(dtSummary, "", "Payor", DataViewRowState.CurrentRows);
			this.dgSummary.Columns["Amount"].DefaultCellStyle.Format = "C";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dgSummary = new System.Windows.Forms.DataGridView();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgSummary)).BeginInit();
			this.SuspendLayout();
			this.dgSummary.AllowUserToAddRows = false;
			this.dgSummary.AllowUserToDeleteRows = false;
			this.dgSummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgSummary.Location = new System.Drawing.Point(8, 8);
			this.dgSummary.Name = "dgSummary";
			this.dgSummary.ReadOnly = true;
			this.dgSummary.RowHeadersVisible = false;
			this.dgSummary.Size = new System.Drawing.Size(400, 220);
			this.dgSummary.TabIndex = 0;
			this.btnClose.Icon = "exit_24";
			this.btnClose.Location = new System.Drawing.Point(328, 236);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(416, 276);
			this.Controls.Add(this.dgSummary);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPayorSummary";
			this.ShowInTaskbar = false;
			this.Text = "Payor Summary";
			((System.ComponentModel.ISupportInitialize)(this.dgSummary)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
