/*
 * Shows the submission status of every assessment in a date range and counts those ready to
 * process. Initialize loads ds from the web service, keys the MDS table on MDSID, builds one row
 * control per data row in data order, and counts the rows whose SubmissionStatus is 3. After that,
 * row controls report status moves through UpdateItems, which shifts the count by the change
 * instead of recounting. Next copies each control's status back into the row at the same index and
 * hands ds to PanelMDSSubmissionPost. Back shows the period panel again.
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
	/// Second step of the MDS submission batch: lists the assessments of the chosen dates with
	/// their submission status (one PanelMDSSubmissionCtrl a row), counts those ready to
	/// process, and hands the set to PanelMDSSubmissionPost.
	/// </summary>
	public class PanelMDSSubmissionStatus : CustomUserControl
	{
		private DateTime dtBeginDate;
		private DateTime dtEndDate;
		private PanelMDSSubmission pnlSubmission;
		private DataSet ds;
		private List<PanelMDSSubmissionCtrl> ctrls = new List<PanelMDSSubmissionCtrl>();
		/// <summary>
		/// Count of rows with status 3. It starts from the loaded data and afterwards changes only
		/// by the steps passed to UpdateItems.
		/// </summary>
		private int iReady = 0;

		private Panel pnlRows;
		private Label lblCount;
		private VelretoButton btnNext;
		private VelretoButton btnBack;

		public PanelMDSSubmissionStatus(DateTime dtBeginDate, DateTime dtEndDate, PanelMDSSubmission p)
		{
			this.dtBeginDate = dtBeginDate;
			this.dtEndDate = dtEndDate;
			this.pnlSubmission = p;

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
			this.Name = "PanelMDSSubmissionStatus";
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public bool Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.MDS wsMDS = new Velreto.Server.MDS();
			ds = wsMDS.GetMDSSubmissionStatus(dtBeginDate, dtEndDate, sc.OrgUnitID, 0, 0, 0, sc.GenerateKey());
			ds.Tables["MDS"].PrimaryKey = new DataColumn[] { ds.Tables["MDS"].Columns["MDSID"] };

			pnlRows.Controls.Clear();
			ctrls.Clear();
			iReady = 0;
			foreach (DataRow row in ds.Tables["MDS"].Rows)
			{
				int iStatus = Convert.ToInt32(row["SubmissionStatus"]);
				// MDSDate is shown as MM/dd/yyyy. A DBNull date makes Convert.ToDateTime throw, so
				// every row needs one.
				PanelMDSSubmissionCtrl ctrl = new PanelMDSSubmissionCtrl(row["EpisodeNumber"].ToString(), row["ClientNumber"].ToString(),
					row["ResidentName"].ToString(), Convert.ToDateTime(row["MDSDate"]).ToString("MM/dd/yyyy"), row["PrimaryReasonDesc"].ToString(),
					row["AssessmentDesc"].ToString(), row["Correction"].ToString(), row["HIPPS"].ToString(), iStatus,
					Convert.ToInt32(row["ChangeStatus"]), this);
				ctrl.Dock = DockStyle.Top;
				pnlRows.Controls.Add(ctrl);
				ctrl.BringToFront();
				ctrls.Add(ctrl);
				// Example: statuses 3, 1, 3 give "2 of 3 assessment(s) ready to process".
				if (iStatus == 3) iReady++;
			}
			ShowCount();
			Visible = true;
			return true;
		}

		/// <summary>A row's status moved to (+1) or away from (-1) Ready To Process.</summary>
		public void UpdateItems(int iChange)
		{
			iReady += iChange;
			ShowCount();
		}

		private void ShowCount()
		{
			lblCount.Text = iReady.ToString() + " of " + ctrls.Count.ToString() + " assessment(s) ready to process";
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			// Rows are matched by position, which holds because Initialize added one control per
			// row in row order. The edited statuses reach ds only here, on Next.
			for (int i = 0; i < ctrls.Count; i++)
				ds.Tables["MDS"].Rows[i]["SubmissionStatus"] = ctrls[i].SubmissionStatus;

			Visible = false;
			PanelMDSSubmissionPost panel = new PanelMDSSubmissionPost(dtBeginDate, dtEndDate, ds, this);
			panel.Parent = Parent;
			panel.Dock = DockStyle.Fill;
			panel.Initialize();
			ArrayList pa = (ArrayList)Cache.GetCacheObject("PanelList");
			// Only the first PanelList entry is swapped. An empty list just gains the new panel.
			if (pa.Count > 0) pa.RemoveAt(0);
			pa.Add(panel);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			Visible = false;
			pnlSubmission.Visible = true;
			ArrayList pa = (ArrayList)Cache.GetCacheObject("PanelList");
			if (pa.Count > 0) pa.RemoveAt(0);
			pa.Add(pnlSubmission);
		}
	}
}
