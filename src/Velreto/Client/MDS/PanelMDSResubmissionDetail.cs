/*
 * Lists the assessments the web service returns for a date range and lets the user tick which ones
 * to resubmit. Initialize fills ds, adds a ClearDate column when the result lacks one, and builds
 * one row control per data row in the same order, so ctrls[i] always matches row i. UpdateItems
 * relies on that index match to copy each box into ClearDate. Next hands the same ds to
 * PanelMDSResubmissionPost, and Back shows the period panel again. Both replace the first entry of
 * the cached PanelList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Second step of the MDS resubmission batch: lists the processed assessments of the chosen
	/// dates (one PanelMDSResubmissionCtrl a row); the ones checked get their submission date
	/// cleared (ClearDate 1) by PanelMDSResubmissionPost.
	/// </summary>
	public class PanelMDSResubmissionDetail : CustomUserControl
	{
		private DateTime dtBeginDate;
		private DateTime dtEndDate;
		private PanelMDSResubmission pnlResubmission;
		private DataSet ds;
		private List<PanelMDSResubmissionCtrl> ctrls = new List<PanelMDSResubmissionCtrl>();
		/// <summary>
		/// Count of ticked rows. UpdateItems rebuilds it from every box on each call instead of
		/// adjusting it.
		/// </summary>
		private int iChecked = 0;

		private Panel pnlRows;
		private Label lblCount;
		private VelretoButton btnNext;
		private VelretoButton btnBack;

		public PanelMDSResubmissionDetail(DateTime dtBeginDate, DateTime dtEndDate, PanelMDSResubmission p)
		{
			this.dtBeginDate = dtBeginDate;
			this.dtEndDate = dtEndDate;
			this.pnlResubmission = p;

			this.pnlRows = new Panel();
			this.pnlRows.Dock = DockStyle.Fill;
			this.pnlRows.AutoScroll = true;
			this.lblCount = new Label();
			this.lblCount.Dock = DockStyle.Top;
			this.lblCount.Name = "lblCount";
			Panel pnlButtons = new Panel();
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Height = 30;
			this.btnNext = new VelretoButton();
			this.btnNext.Text = "Next";
			this.btnNext.Dock = DockStyle.Right;
			this.btnNext.Click += new EventHandler(btnNext_Click);
			this.btnBack = new VelretoButton();
			this.btnBack.Text = "Back";
			this.btnBack.Dock = DockStyle.Right;
			this.btnBack.Click += new EventHandler(btnBack_Click);
			pnlButtons.Controls.Add(this.btnBack);
			pnlButtons.Controls.Add(this.btnNext);
			this.Controls.Add(this.pnlRows);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(pnlButtons);
			this.Name = "PanelMDSResubmissionDetail";
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public bool Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.MDS wsMDS = new Velreto.Server.MDS();
			ds = wsMDS.GetMDSResubmissionDetail(dtBeginDate, dtEndDate, sc.OrgUnitID, sc.GenerateKey());

			// A column that is already present keeps its type. In both cases the loop below sets
			// it to 0 for every row, so a reload starts with nothing ticked.
			if (!ds.Tables["MDSResubmissionList"].Columns.Contains("ClearDate"))
				ds.Tables["MDSResubmissionList"].Columns.Add("ClearDate", typeof(int));

			pnlRows.Controls.Clear();
			ctrls.Clear();
			iChecked = 0;
			foreach (DataRow row in ds.Tables["MDSResubmissionList"].Rows)
			{
				row["ClearDate"] = 0;
				PanelMDSResubmissionCtrl ctrl = new PanelMDSResubmissionCtrl(row["EpisodeNumber"].ToString(), row["ClientNumber"].ToString(),
					row["ResidentName"].ToString(), Convert.ToDateTime(row["MDSDate"]), Convert.ToDateTime(row["SubmissionDate"]),
					row["PrimaryReason"].ToString(), row["AssessmentType"].ToString(), Convert.ToInt32(row["MDSID"]), this);
				ctrl.Dock = DockStyle.Top;
				pnlRows.Controls.Add(ctrl);
				// BringToFront places each new top-docked row below the earlier ones, so the rows
				// appear in data order.
				ctrl.BringToFront();
				ctrls.Add(ctrl);
			}
			ShowCount();
			Visible = true;
			return true;
		}

		/// <summary>A row was checked (1) or unchecked (0): the rows' ClearDate follow the boxes.</summary>
		public void UpdateItems(int iState)
		{
			iChecked = 0;
			for (int i = 0; i < ctrls.Count; i++)
			{
				// CheckState is written as it is. For example, with three rows where rows 0 and 2
				// are ticked, ClearDate becomes 1, 0, 1 and the label reads "2 of 3".
				ds.Tables["MDSResubmissionList"].Rows[i]["ClearDate"] = ctrls[i].CheckState;
				if (ctrls[i].CheckState == 1) iChecked++;
			}
			ShowCount();
		}

		private void ShowCount()
		{
			lblCount.Text = iChecked.ToString() + " of " + ctrls.Count.ToString() + " assessment(s) selected for resubmission";
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			Visible = false;
			// The post panel gets this same ds, so the ClearDate values set here are what it
			// receives, along with this panel and the dates.
			PanelMDSResubmissionPost panel = new PanelMDSResubmissionPost(ds, this, dtBeginDate, dtEndDate);
			panel.Parent = Parent;
			panel.Dock = DockStyle.Fill;
			panel.Initialize();
			ArrayList pa = (ArrayList)Cache.GetCacheObject("PanelList");
			// Only the first entry is swapped. An empty list just gains the new panel.
			if (pa.Count > 0) pa.RemoveAt(0);
			pa.Add(panel);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			Visible = false;
			pnlResubmission.Visible = true;
			ArrayList pa = (ArrayList)Cache.GetCacheObject("PanelList");
			if (pa.Count > 0) pa.RemoveAt(0);
			pa.Add(pnlResubmission);
		}
	}
}
