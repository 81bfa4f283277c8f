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
	public class frmNonResidentCash : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.DataGridView dgGL;
		private Common.VelretoButton btnOK;
		private Common.VelretoButton btnCancel;
		private DataSet dsGL;
		private int ProcessPaymentLogID;
		public decimal TotalCredit;

		public frmNonResidentCash()
		{
			InitializeComponent();
		}

		public void Initialize(int ProcessPaymentLogID)
		{
			this.ProcessPaymentLogID = ProcessPaymentLogID;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			dsGL = objBilling.GetPaymentDetailGL(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataTable dtGL = dsGL.Tables["PaymentGLDetail"];
			dtGL.Columns["ProcessPaymentLogID"].DefaultValue = ProcessPaymentLogID;
			dgGL.AutoGenerateColumns = false;
			AddColumn("GLAccount", "GL Account", 120);
			AddColumn("Description", "Description", 240);
			AddColumn("CreditAmount", "Credit Amount", 100).DefaultCellStyle.Format = "C";
			dgGL.DataSource = dtGL;
		}

		private DataGridViewColumn AddColumn(string Name, string Header, int Width)
		{
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.Name = Name;
			col.DataPropertyName = Name;
			col.HeaderText = Header;
			col.Width = Width;
			dgGL.Columns.Add(col);
			return col;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			dgGL.EndEdit();
			this.BindingContext[dgGL.DataSource].EndCurrentEdit();
			TotalCredit = 0;
			foreach (DataRow r in dsGL.Tables["PaymentGLDetail"].Rows)
			{
				if (r.RowState != DataRowState.Deleted && r["CreditAmount"] != DBNull.Value)
				{
					TotalCredit += Convert.ToDecimal(r["CreditAmount"]);
				}
			}
			if (dsGL.HasChanges())
			{
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.UpdatePaymentDetailGL(ProcessPaymentLogID, dsGL.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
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
			this.dgGL = new System.Windows.Forms.DataGridView();
			this.btnOK = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgGL)).BeginInit();
			this.SuspendLayout();
						this.dgGL.Location = new System.Drawing.Point(8, 8);
			this.dgGL.Name = "dgGL";
			this.dgGL.RowHeadersVisible = false;
			this.dgGL.Size = new System.Drawing.Size(480, 200);
			this.dgGL.TabIndex = 0;
			this.btnOK.Location = new System.Drawing.Point(322, 216);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 32);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(408, 216);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(496, 256);
			this.Controls.Add(this.dgGL);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNonResidentCash";
			this.ShowInTaskbar = false;
			this.Text = "Non-AR Cash";
			((System.ComponentModel.ISupportInitialize)(this.dgGL)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
