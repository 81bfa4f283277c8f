/*
 * Shows the outcome of a posted import and leads back to the first step. Initialize keeps the post
 * panel and builds the message from the first BatchInfo row and the DetailInfo row count. Done
 * swaps the head of the cached panel list for the post panel's ParentPanel and initializes that
 * panel again.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.ResidentFund
{
	/// <summary>
	/// Import Resident Fund, last step: tells how many transactions were posted, for what total,
	/// and leads back to the first step.
	/// </summary>
	public class PanelImportResidentFundFinish : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.Label lblResult;
		private Velreto.Client.Common.VelretoButton btnDone;
		private PanelImportResidentFundPost PostPanel;

		public PanelImportResidentFundFinish()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(DataSet dsData, PanelImportResidentFundPost PostPanel)
		{
			this.PostPanel = PostPanel;
			DataRow batch = dsData.Tables["BatchInfo"].Rows[0];
			int rows = dsData.Tables["DetailInfo"].Rows.Count;
			// A count of 1 reads "1 transaction" and any other count is plural, so 0 gives "0
			// transactions"; the total is shown as currency in the current culture.
			lblResult.Text = "The import has been posted: " + rows + " transaction" + (rows == 1 ? "" : "s") + " of "
				+ batch["TransDesc"].ToString() + ", " + Convert.ToDecimal(batch["TotalAmount"]).ToString("C") + ".";
			this.Visible = true;
		}

		private void btnDone_Click(object sender, EventArgs e)
		{
			ArrayList pl = (ArrayList)Cache.GetCacheObject("PanelList");
			if (pl.Count > 0)
			{
				((Control)pl[0]).Visible = false;
				pl.RemoveAt(0);
			}
			pl.Add(PostPanel.ParentPanel);
			PostPanel.ParentPanel.Initialize();
		}

		private void InitializeComponent()
		{
			this.lblResult = new System.Windows.Forms.Label();
			this.btnDone = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			this.lblResult.Location = new System.Drawing.Point(16, 16);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(700, 40);
			this.btnDone.AccessibleName = "Done Button";
			this.btnDone.Location = new System.Drawing.Point(16, 64);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(80, 32);
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.btnDone);
			this.Name = "PanelImportResidentFundFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.ResumeLayout(false);
		}
	}
}
