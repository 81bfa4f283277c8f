/*
 * Shows the clinical bed holds of the cached client context's current episode in a read-only grid.
 * Initialize must be called before the form is shown: it fetches the data from the server,
 * converts its times from server to facility time, and binds the first table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Lists the current resident's past clinical bed holds (the hospital and leave-of-absence
	/// days a bed was held), as the activity panel's Historical Bed Holds button shows them.
	/// </summary>
	public class FormHistoricalBedHold : System.Windows.Forms.Form
	{
		private DataGridView dgBedHolds;
		private Button btnClose;

		public FormHistoricalBedHold()
		{
			InitializeComponent();
		}

		/// <summary>Loads the bed holds of the current resident's episode.</summary>
		public void Initialize()
		{
			ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Client c = new Velreto.Server.Client();
			DataSet ds = c.GetClinicalBedHolds(cContext.EpisodeID, sContext.GenerateKey());
			// A null reply, or one without tables, leaves the grid empty.
			if (ds != null && ds.Tables.Count > 0)
			{
				CommonFunctions.TZProcessDataSet(ds, "server", "facility");
				dgBedHolds.DataSource = ds.Tables[0];
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.dgBedHolds = new DataGridView();
			this.btnClose = new Button();
			((System.ComponentModel.ISupportInitialize)(this.dgBedHolds)).BeginInit();
			this.SuspendLayout();
			this.dgBedHolds.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dgBedHolds.Location = new Point(8, 8);
			this.dgBedHolds.Size = new Size(560, 260);
			this.dgBedHolds.ReadOnly = true;
			this.dgBedHolds.AllowUserToAddRows = false;
			this.dgBedHolds.AllowUserToDeleteRows = false;
			this.dgBedHolds.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnClose.Location = new Point(493, 276);
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.Text = "Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(576, 307);
			this.Controls.Add(this.dgBedHolds);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Text = "Historical Bed Holds";
			((System.ComponentModel.ISupportInitialize)(this.dgBedHolds)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
