#region Namespace

using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

#endregion Namespace

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The residents left out of automatic (retro) billing at this facility
	/// (RetroExclusionSelect), shown from the billing schedules and retro billing screens.
	/// </summary>
	public class frmRetroExlusionList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView dgExclusions;
		private System.Windows.Forms.Button btnClose;

		public frmRetroExlusionList()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.ServerProxy.Billing billing = (Velreto.ServerProxy.Billing)new Velreto.Server.Billing();
			DataSet dsExclusions = billing.RetroExclusionSelect(sContext.OrgUnitID, sContext.GenerateKey());
			dgExclusions.DataSource = dsExclusions.Tables.Count > 0 ? dsExclusions.Tables[0] : null;
		}

		private void InitializeComponent()
		{
			this.dgExclusions = new System.Windows.Forms.DataGridView();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgExclusions)).BeginInit();
			this.SuspendLayout();
			this.dgExclusions.AllowUserToAddRows = false;
			this.dgExclusions.AllowUserToDeleteRows = false;
			this.dgExclusions.ReadOnly = true;
			this.dgExclusions.Location = new System.Drawing.Point(8, 8);
			this.dgExclusions.Name = "dgExclusions";
			this.dgExclusions.Size = new System.Drawing.Size(460, 300);
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(393, 316);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 26);
			this.btnClose.Text = "Close";
			this.AcceptButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(476, 350);
			this.Controls.Add(this.dgExclusions);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRetroExlusionList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Retro Billing Exclusions";
			((System.ComponentModel.ISupportInitialize)(this.dgExclusions)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
