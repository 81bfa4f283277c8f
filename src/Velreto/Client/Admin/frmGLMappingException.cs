/*
 * Shows the first table that the server's GL mapping verification returns for the current
 * organization unit, in a read-only grid. The call uses a key generated from the cached security
 * context. The dialog makes itself visible once the grid is bound, and Close is its only action.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Lists the charges and payments of the facility that have no GL account mapping
	/// (Maintenance.GLMappingVerification), so they can be mapped on PanelGLAdminInsurance.
	/// </summary>
	public class frmGLMappingException : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView dgvExceptions;
		private System.Windows.Forms.Button btnClose;


		public frmGLMappingException()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet ds = new Velreto.Server.Maintenance().GLMappingVerification(sc.OrgUnitID, DateTime.MinValue, sc.GenerateKey());
			// An empty DataSet leaves the grid unbound instead of throwing on Tables[0].
			dgvExceptions.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null;
			this.Visible = true;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.dgvExceptions = new System.Windows.Forms.DataGridView();
			this.dgvExceptions.Location = new System.Drawing.Point(8, 8);
			this.dgvExceptions.Size = new System.Drawing.Size(600, 320);
			this.dgvExceptions.Name = "dgvExceptions";
			this.dgvExceptions.ReadOnly = true;
			this.dgvExceptions.AllowUserToAddRows = false;
			this.dgvExceptions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.Controls.Add(this.dgvExceptions);
			this.btnClose = new System.Windows.Forms.Button();
			this.btnClose.Location = new System.Drawing.Point(533, 336);
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.Controls.Add(this.btnClose);

			this.ClientSize = new System.Drawing.Size(616, 368);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGLMappingException";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "GL Mapping Exceptions";
		}
	}
}
