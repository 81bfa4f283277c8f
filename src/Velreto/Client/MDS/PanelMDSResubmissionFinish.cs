/*
 * Shows the posted resubmission batch report in a report viewer, with a Finish button that starts
 * a new period selection. The constructor checks the user's access to MDS Reprocessing. A level
 * above READ_WRITE hides the panel, and any other level attaches the report to the viewer.
 */
using System;
using System.Windows.Forms;
using Velreto.Client.MDSReport;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Last page of MDS reprocessing (after PanelMDSResubmissionPost): shows the posted batch
	/// report for the period; Finish returns to a new reprocessing period selection.
	/// </summary>
	public class PanelMDSResubmissionFinish : Velreto.Client.Common.CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
		private Velreto.Client.Common.VelretoButton btnFinish;

		public PanelMDSResubmissionFinish(RptMDSResubmissionBatch rpt, DateTime dtBeginDate, DateTime dtEndDate)
		{
			this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.viewer.Dock = DockStyle.Fill;
			this.viewer.Name = "viewer";
			this.btnFinish = new Velreto.Client.Common.VelretoButton();
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Text = "Finish";
			this.btnFinish.Dock = DockStyle.Bottom;
			this.btnFinish.Click += new EventHandler(btnFinish_Click);
			this.Controls.Add(this.viewer);
			this.Controls.Add(this.btnFinish);
			this.Name = "PanelMDSResubmissionFinish";

			// The report is attached only in the visible branch, so a hidden panel's viewer never
			// gets a source.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Reprocessing", "", 0, true) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				Visible = false;
			}
			else
			{
				viewer.ReportSource = rpt;
				Visible = true;
			}
		}

		public bool CheckEditMode()
		{
			return false;
		}

		private void btnFinish_Click(object sender, EventArgs e)
		{
			Visible = false;
			// The new selection panel is initialized before it gets a parent. It then replaces the
			// first entry of the cached PanelList, as the other batch steps do.
			PanelMDSResubmission panel = new PanelMDSResubmission();
			panel.Initialize();
			panel.Parent = Parent;
			panel.Dock = DockStyle.Fill;
			if (((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
			{
				((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
			}
			((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Add(panel);
		}
	}
}
