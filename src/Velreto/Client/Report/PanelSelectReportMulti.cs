/*
 * Lists the reports of one report type that the signed-in user may open and hands the chosen one
 * to a new PanelCriteriaMulti. Initialize fetches the list and the security names from the server
 * and binds a filtered, sorted view. The selection handler remembers the chosen report's security
 * name, and Next (or a double-click) swaps panels through the cached PanelList.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Report selection for multi-facility reports: lists the reports of one report type and
	/// opens the chosen one in PanelCriteriaMulti, which adds the facility group to its criteria.
	/// </summary>
	public class PanelSelectReportMulti : CustomUserControl
	{
		private ListBox lstReport;
		private Label lblReportSelector;
		private VelretoButton btnNext;
		private System.ComponentModel.Container components = null;
		private int ReportType;
		private System.Data.DataSet ds;
		private System.Data.DataView dvReportList;
		private string ReportSecurity = "";
		private string TypeSecurity = "";

		public PanelSelectReportMulti()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lstReport = new ListBox();
			this.lblReportSelector = new Label();
			this.btnNext = new VelretoButton();
			this.SuspendLayout();
			this.lstReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lstReport.Location = new Point(88, 27);
			this.lstReport.Name = "lstReport";
			this.lstReport.Size = new Size(600, 500);
			this.lstReport.TabIndex = 0;
			this.lstReport.SelectedIndexChanged += new EventHandler(this.lstReport_SelectedChanged);
			this.lstReport.MouseDoubleClick += new MouseEventHandler(this.lstReport_MouseDoubleClick);
			this.lblReportSelector.AutoSize = true;
			this.lblReportSelector.Location = new Point(85, 11);
			this.lblReportSelector.Name = "lblReportSelector";
			this.lblReportSelector.Text = "Multi-Facility Report Selector";
			this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnNext.Location = new Point(712, 558);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new Padding(0, 0, 12, 0);
			this.btnNext.Size = new Size(80, 32);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = ContentAlignment.MiddleRight;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.lstReport);
			this.Controls.Add(this.lblReportSelector);
			this.Name = "PanelSelectReportMulti";
			this.Size = new Size(800, 600);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void Initialize(int ReportType)
		{
			this.ReportType = ReportType;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

			Velreto.Server.Report r = new Velreto.Server.Report();
			ds = r.GetReportList(ReportType, sContext.OrgUnitID, sContext.GenerateKey());
			TypeSecurity = ds.Tables["BaseInfo"].Rows[0]["SecurityName"].ToString();

			// The same access rule as PanelSelectReport: a result of 3 hides a report.
			System.Text.StringBuilder sbFilter = new System.Text.StringBuilder("ReportID > 0");
			foreach (System.Data.DataRow dr in ds.Tables["ReportList"].Rows)
			{
				if (sContext.CheckAccess(TypeSecurity, dr["SecurityName"].ToString(), 0, false) == (int)AccessLevel.NO_ACCESS)
					sbFilter.Append(" AND ReportID <> " + dr["ReportID"].ToString());
			}

			dvReportList = new System.Data.DataView(ds.Tables["ReportList"], sbFilter.ToString(), "DisplayName", System.Data.DataViewRowState.CurrentRows);
			// Clearing DataSource first makes the list rebind when Initialize runs again on the
			// same panel.
			lstReport.DataSource = null;
			lstReport.DataSource = dvReportList;
			lstReport.DisplayMember = "DisplayName";
			lstReport.ValueMember = "ReportID";
			this.Visible = true;
		}

		private void lstReport_SelectedChanged(object sender, EventArgs e)
		{
			if (lstReport.SelectedIndex >= 0)
				ReportSecurity = dvReportList[lstReport.SelectedIndex]["SecurityName"].ToString();
		}

		private void lstReport_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (lstReport.SelectedIndex >= 0)
				btnNext.PerformClick();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (lstReport.SelectedIndex < 0)
				return;

			// A new criteria panel is made each time and added to the same parent as this one;
			// this panel is passed on so later panels can return to it.
			PanelCriteriaMulti pc = new PanelCriteriaMulti();
			pc.Dock = DockStyle.Fill;
			Parent.Controls.Add(pc);
			// PanelList holds the one panel on show, as in PanelSelectReport.
			ArrayList prevPane = (ArrayList)Cache.GetCacheObject("PanelList");
			if (prevPane.Count > 0)
			{
				((Control)prevPane[0]).Visible = false;
				prevPane.RemoveAt(0);
			}
			prevPane.Add(pc);
			pc.Initialize(ReportType, (int)lstReport.SelectedValue, this, TypeSecurity, ReportSecurity);
		}

		public bool CheckEditMode()
		{
			return false;
		}
	}
}
