/*
 * Lists the runs of one billing schedule in a read-only grid and returns to the host's automatic
 * view. Initialize stores the host for btnBack_Click and binds the first returned table, or
 * nothing when the server returns no tables.
 */
#region Namespace

using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

#endregion Namespace

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The runs of one automatic billing schedule (ProcessBillingAutoHistory_Select), opened from
	/// the schedule's Details button in place of PanelProcessBillingTabbed; Back returns there.
	/// </summary>
	public class PanelProcessBillingAutoDetails : CustomUserControl
	{
		private PanelProcessBillingTabbed mHost;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.DataGridView dgHistory;
		private Velreto.Client.Common.VelretoButton btnBack;

		public PanelProcessBillingAutoDetails()
		{
			InitializeComponent();
		}

		public void Initialize(int ProcessBillingScheduleID, PanelProcessBillingTabbed Host)
		{
			mHost = Host;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.ServerProxy.Billing billing = new Velreto.Server.Billing();
			DataSet dsHistory = billing.ProcessBillingAutoHistory_Select(ProcessBillingScheduleID, sContext.GenerateKey());
			dgHistory.DataSource = dsHistory.Tables.Count > 0 ? dsHistory.Tables[0] : null;
			this.Visible = true;
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// The parent is captured first, because after Remove this.Parent no longer points to
			// it. The host's automatic view is shown before this panel is taken out.
			Control parent = this.Parent;
			mHost.ShowAutomatic();
			parent.Controls.Remove(this);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.dgHistory = new System.Windows.Forms.DataGridView();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgHistory)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Text = "Automatic Billing Runs";
			this.dgHistory.AllowUserToAddRows = false;
			this.dgHistory.AllowUserToDeleteRows = false;
			this.dgHistory.ReadOnly = true;
			this.dgHistory.Location = new System.Drawing.Point(8, 30);
			this.dgHistory.Name = "dgHistory";
			this.dgHistory.Size = new System.Drawing.Size(766, 480);
			this.btnBack.Location = new System.Drawing.Point(694, 530);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.dgHistory);
			this.Controls.Add(this.btnBack);
			this.Name = "PanelProcessBillingAutoDetails";
			this.Size = new System.Drawing.Size(786, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgHistory)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
