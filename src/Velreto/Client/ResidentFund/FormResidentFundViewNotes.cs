/*
 * Shows one resident fund transaction's description and notes, read-only. The constructor keeps
 * the detail ID, and Initialize, which the caller must run, fetches the detail notes from the
 * server and fills the label and text box.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.ResidentFund
{
	/// <summary>
	/// Shows, read-only, the description and notes of one resident fund transaction (opened from
	/// Resident Fund Information's Notes button).
	/// </summary>
	public class FormResidentFundViewNotes : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTransaction;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Button btnClose;
		private int FundDetailID;

		public FormResidentFundViewNotes(int FundDetailID)
		{
			InitializeComponent();
			this.FundDetailID = FundDetailID;
		}

		public void Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.ResidentFund r = new Velreto.Server.ResidentFund();
			DataSet ds = r.GetResidentFund_DetailNotes(FundDetailID, sc.GenerateKey());
			// With no FundDetail table or no row, the label and notes stay blank.
			if (ds.Tables.Contains("FundDetail") && ds.Tables["FundDetail"].Rows.Count > 0)
			{
				DataRow dr = ds.Tables["FundDetail"].Rows[0];
				lblTransaction.Text = dr["TransDesc"].ToString() + "  " + dr["DetailDesc"].ToString();
				txtNotes.Text = dr["Notes"].ToString();
			}
		}

		/// <summary>
		/// Close is also wired through DialogResult and AcceptButton in InitializeComponent, so
		/// Enter closes the form too; this handler covers a form shown without ShowDialog.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.lblTransaction = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblTransaction.Location = new System.Drawing.Point(8, 8);
			this.lblTransaction.Name = "lblTransaction";
			this.lblTransaction.Size = new System.Drawing.Size(376, 20);
			this.txtNotes.Location = new System.Drawing.Point(8, 32);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ReadOnly = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(376, 160);
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(309, 200);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 26);
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.AcceptButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(392, 234);
			this.Controls.Add(this.lblTransaction);
			this.Controls.Add(this.txtNotes);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormResidentFundViewNotes";
			this.Text = "Resident Fund Notes";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
