/*
 * Reports how many rates were posted. On Done, it hands the panel list's slot back to the first
 * import step through the post panel's ParentPanel.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Import Ancillary Rates, last step: tells how many rates were posted and leads back to the
	/// first step.
	/// </summary>
	public class PanelImportPricingFinish : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.Label lblResult;
		private Velreto.Client.Common.VelretoButton btnDone;
		private PanelImportPricingPost PostPanel;

		public PanelImportPricingFinish()
		{
			InitializeComponent();
		}

		public void Initialize(DataSet dsData, PanelImportPricingPost PostPanel)
		{
			this.PostPanel = PostPanel;
			int rows = 0;
			// Every table except ErrorInfo counts toward the total; for example, tables of 3 and 1
			// rows plus ErrorInfo give "4 rates".
			foreach (DataTable dt in dsData.Tables)
				if (dt.TableName != "ErrorInfo")
					rows += dt.Rows.Count;
			lblResult.Text = "The import has been posted (" + rows + " rate" + (rows == 1 ? "" : "s") + ").";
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
			// ParentPanel is listed again before its Initialize call, which decides its visibility
			// from access rights.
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
			this.lblResult.Size = new System.Drawing.Size(600, 40);
			this.btnDone.Location = new System.Drawing.Point(16, 64);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(80, 32);
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.btnDone);
			this.Name = "PanelImportPricingFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.ResumeLayout(false);
		}
	}
}
