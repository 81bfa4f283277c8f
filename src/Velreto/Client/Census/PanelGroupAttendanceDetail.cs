/*
 * Builds an editable table of the open episodes for one group attendance batch and binds it to a
 * grid. Each row is prefilled from the resident's existing detail row, or, for a resident not yet
 * attending, from the batch row itself. Save checks that every ticked row has a positive time,
 * then hands the ticked rows to SaveAttendees in PanelGroupAttendanceQuick and shows the post
 * panel. Loading, resident selection, saving and navigation all come from
 * PanelGroupAttendanceQuick, so both entry panels store attendance the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Detail entry of a group attendance batch: one grid row per resident in the house, with
	/// Attended and the time (minutes), room and notes of each attendee, which start from the
	/// batch's own. Save stores the attendees as the batch's detail rows and moves on to the post
	/// panel; Back returns to the batch list.
	/// </summary>
	public class PanelGroupAttendanceDetail : CustomUserControl
	{
		private PanelGroupAttendanceBatch pBatch;
		private int GroupAttendanceBatchID;
		private DataSet dsDetail;
		/// <summary>
		/// A working table shown only in the grid and not part of dsDetail; on save its ticked rows
		/// supply the values copied into the detail rows.
		/// </summary>
		private DataTable dtEntry;
		private DataGridView dgDetail;
		private VelretoButton btnSave;
		private VelretoButton btnBack;

		public PanelGroupAttendanceDetail(PanelGroupAttendanceBatch pBatch, int GroupAttendanceBatchID)
		{
			InitializeComponent();
			this.pBatch = pBatch;
			this.GroupAttendanceBatchID = GroupAttendanceBatchID;
		}

		public void Initialize()
		{
			dsDetail = PanelGroupAttendanceQuick.LoadDetail(GroupAttendanceBatchID);
			DataRow drBatch = null;
			// drBatch stays null when the batch row is missing, and then residents without a
			// detail row get no time or room.
			if (dsDetail.Tables.Contains("GroupAttendanceBatch") && dsDetail.Tables["GroupAttendanceBatch"].Rows.Count > 0)
				drBatch = dsDetail.Tables["GroupAttendanceBatch"].Rows[0];
			dtEntry = new DataTable("Entry");
			dtEntry.Columns.Add("EpisodeID", typeof(int));
			dtEntry.Columns.Add("Attended", typeof(bool));
			dtEntry.Columns.Add("Resident", typeof(string));
			dtEntry.Columns.Add("ResidentNumber", typeof(string));
			dtEntry.Columns.Add("SessionTime", typeof(int));
			dtEntry.Columns.Add("BuildingRoom", typeof(string));
			dtEntry.Columns.Add("Notes", typeof(string));
			foreach (DataRow drResident in PanelGroupAttendanceQuick.ResidentsInHouse(dsDetail))
			{
				int episodeID = Convert.ToInt32(drResident["EpisodeID"]);
				DataRow[] detail = dsDetail.Tables["GroupAttendanceDetail"].Select("EpisodeID = " + episodeID);
				// Example: a resident with a detail row takes that row's time, room and notes and
				// starts ticked; one without takes the batch's time and room and starts unticked.
				DataRow drFrom = detail.Length > 0 ? detail[0] : drBatch;
				DataRow dr = dtEntry.NewRow();
				dr["EpisodeID"] = episodeID;
				dr["Attended"] = detail.Length > 0;
				dr["Resident"] = drResident["LastName"] + ", " + drResident["FirstName"];
				dr["ResidentNumber"] = drResident["ClientNumber"];
				if (drFrom != null)
				{
					dr["SessionTime"] = drFrom["SessionTime"];
					dr["BuildingRoom"] = drFrom["BuildingRoom"];
					// Notes come only from an existing detail row, so the batch's notes are never
					// copied to residents.
					if (detail.Length > 0) { dr["Notes"] = drFrom["Notes"]; }
				}
				dtEntry.Rows.Add(dr);
			}
			dgDetail.DataSource = dtEntry;
			// These columns exist because the grid generates one column per dtEntry column by
			// default.
			dgDetail.Columns["EpisodeID"].Visible = false;
			dgDetail.Columns["Resident"].ReadOnly = true;
			dgDetail.Columns["ResidentNumber"].ReadOnly = true;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Group Attendance Detail");
			this.Visible = true;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Commits the cell being edited, so a tick or time entered last is already in dtEntry.
			dgDetail.EndEdit();
			Dictionary<int, DataRow> attendees = new Dictionary<int, DataRow>();
			foreach (DataRow dr in dtEntry.Rows)
			{
				// A null Attended counts as not attending.
				if (dr["Attended"] != DBNull.Value && (bool)dr["Attended"])
				{
					// Stops at the first ticked resident whose time is empty, zero or negative,
					// before anything is saved.
					if (dr["SessionTime"] == DBNull.Value || (int)dr["SessionTime"] <= 0)
					{
						MessageBox.Show("Time is required for " + dr["Resident"] + ".", "Error: Group Attendance");
						return;
					}
					// Keyed by episode ID, so each attendee maps to its row; SaveAttendees copies
					// time, room and notes from it.
					attendees[(int)dr["EpisodeID"]] = dr;
				}
			}
			if (!PanelGroupAttendanceQuick.SaveAttendees(dsDetail, GroupAttendanceBatchID, attendees))
			{
				MessageBox.Show("There was a problem saving the attendees.", "Error: Group Attendance");
				return;
			}
			PanelGroupAttendanceQuick.ShowPost(this, GroupAttendanceBatchID);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			PanelGroupAttendanceQuick.ShowBatch(this, pBatch, GroupAttendanceBatchID);
		}

		private void InitializeComponent()
		{
			this.dgDetail = new DataGridView();
			this.btnSave = new VelretoButton();
			this.btnBack = new VelretoButton();
			this.SuspendLayout();
			this.dgDetail.AllowUserToAddRows = false;
			this.dgDetail.AllowUserToDeleteRows = false;
			this.dgDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dgDetail.Location = new Point(8, 8);
			this.dgDetail.Size = new Size(780, 540);
			this.dgDetail.Name = "dgDetail";
			this.dgDetail.RowHeadersVisible = false;
			this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnSave.Location = new Point(632, 556);
			this.btnSave.Size = new Size(75, 26);
			this.btnSave.Text = "Save";
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnBack.Location = new Point(713, 556);
			this.btnBack.Size = new Size(75, 26);
			this.btnBack.Text = "Back";
			this.btnBack.Name = "btnBack";
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.Controls.Add(this.dgDetail);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnBack);
			this.AccessibleName = "Group Attendance Detail";
			this.Name = "PanelGroupAttendanceDetail";
			this.Size = new Size(800, 600);
			this.ResumeLayout(false);
		}
	}
}
