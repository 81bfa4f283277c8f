/*
 * Shows one GroupAttendanceControl per open episode of a batch, ticked at the start for residents
 * who already have a detail row. As the controls report changes, the attended map is updated and
 * the attendee count is redrawn. The static members are shared with PanelGroupAttendanceDetail.
 * LoadDetail fetches the residents and detail rows, and ResidentsInHouse picks the open episodes.
 * SaveAttendees turns a set of episode IDs into added, updated and deleted detail rows and sends
 * only the changes. ShowPost and ShowBatch swap the visible panel and the PanelList entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Quick entry of a group attendance batch: one row per resident in the house with an Attended
	/// tick. Save stores who attended as the batch's detail rows and moves on to the post panel;
	/// Back returns to the batch list. The residents and the batch's current detail rows come from
	/// GetGroupAttendanceDetailList (tables ClientEpisodes and GroupAttendanceDetail).
	/// </summary>
	public class PanelGroupAttendanceQuick : CustomUserControl
	{
		public PanelGroupAttendanceBatch pBatch;
		private int GroupAttendanceBatchID;
		private DataSet dsDetail;
		/// <summary>
		/// Maps episode ID to tick state for every listed resident, unticked ones included; Save
		/// sends only the entries that are true.
		/// </summary>
		private Dictionary<int, bool> attended = new Dictionary<int, bool>();
		private Panel pnlResidents;
		private Label lblAttendees;
		private VelretoButton btnSave;
		private VelretoButton btnBack;

		public PanelGroupAttendanceQuick()
		{
			InitializeComponent();
		}

		public void Initialize(int GroupAttendanceBatchID, PanelGroupAttendanceBatch pBatch)
		{
			this.GroupAttendanceBatchID = GroupAttendanceBatchID;
			this.pBatch = pBatch;
			dsDetail = LoadDetail(GroupAttendanceBatchID);
			// Clearing first keeps residents from an earlier batch out of both the count and the
			// save.
			attended.Clear();
			pnlResidents.SuspendLayout();
			pnlResidents.Controls.Clear();
			int row = 0;
			foreach (DataRow drResident in ResidentsInHouse(dsDetail))
			{
				int episodeID = Convert.ToInt32(drResident["EpisodeID"]);
				bool isAttending = dsDetail.Tables["GroupAttendanceDetail"].Select("EpisodeID = " + episodeID).Length > 0;
				attended[episodeID] = isAttending;
				GroupAttendanceControl gac = new GroupAttendanceControl(episodeID,
					drResident["LastName"] + ", " + drResident["FirstName"], drResident["ClientNumber"].ToString(),
					drResident["EpisodeNumber"].ToString(), isAttending, row % 2);
				gac.OnUpdateAmount += new GroupAttendanceControl.UpdateAmountEventHandler(OnUpdateAmount);
				// Controls are stacked by their own height, so the third one (row 2) starts at
				// twice Height.
				gac.Location = new Point(0, row * gac.Height);
				gac.Width = pnlResidents.ClientSize.Width;
				gac.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
				pnlResidents.Controls.Add(gac);
				row++;
			}
			pnlResidents.ResumeLayout();
			ShowCount();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Group Attendance Detail");
			this.Visible = true;
		}

		/// <summary>The residents of the batch's facility and the batch's detail rows.</summary>
		internal static DataSet LoadDetail(int GroupAttendanceBatchID)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			return new Velreto.Server.Client().GetGroupAttendanceDetailList(GroupAttendanceBatchID, sContext.OrgUnitID, sContext.GenerateKey());
		}

		/// <summary>Episodes still open (no end date), by name.</summary>
		internal static DataRow[] ResidentsInHouse(DataSet ds)
		{
			// An episode with any EndDate is left out even when it has detail rows, and
			// SaveAttendees then deletes those rows, since they are not among the attendees passed
			// in.
			return ds.Tables["ClientEpisodes"].Select("EndDate IS NULL", "LastName, FirstName");
		}

		/// <summary>
		/// Makes the batch's detail rows say who attended (a row per attendee, with the given time,
		/// room and notes), then stores the changes. Returns false when the server refuses them.
		/// </summary>
		internal static bool SaveAttendees(DataSet ds, int GroupAttendanceBatchID, IDictionary<int, DataRow> attendees)
		{
			DataTable dtDetail = ds.Tables["GroupAttendanceDetail"];
			// Select() returns an array, so deleting rows during the loop does not disturb the
			// iteration.
			foreach (DataRow dr in dtDetail.Select())
			{
				// Any detail row whose episode is not an attendee is marked deleted, so unticking
				// a resident removes the row on save.
				if (!attendees.ContainsKey(Convert.ToInt32(dr["EpisodeID"]))) { dr.Delete(); }
			}
			foreach (KeyValuePair<int, DataRow> a in attendees)
			{
				DataRow[] rows = dtDetail.Select("EpisodeID = " + a.Key);
				// An existing row is updated in place; otherwise a new row with ID 0 is built here
				// and added only after its values are set.
				DataRow dr = rows.Length > 0 ? rows[0] : dtDetail.NewRow();
				if (rows.Length == 0)
				{
					dr["GroupAttendanceDetailID"] = 0;
					dr["GroupAttendanceBatchID"] = GroupAttendanceBatchID;
					dr["EpisodeID"] = a.Key;
				}
				// The quick panel passes null rows, so its existing attendees keep their stored
				// time, room and notes, and new ones get none.
				if (a.Value != null)
				{
					foreach (string column in new string[] { "SessionTime", "BuildingRoom", "Notes" })
					{
						// Writes only values that differ, so an unchanged row stays Unchanged and
						// is not sent.
						if (dtDetail.Columns.Contains(column) && !Equals(dr[column], a.Value[column])) { dr[column] = a.Value[column]; }
					}
				}
				if (rows.Length == 0) { dtDetail.Rows.Add(dr); }
			}
			DataSet changes = ds.GetChanges();
			// No added, changed or deleted rows means there is nothing to send, which counts as
			// success.
			if (changes == null) { return true; }
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Any result of zero or above counts as success.
			return new Velreto.Server.Client().SetGroupAttendanceDetail(changes, sContext.GenerateKey()) >= 0;
		}

		/// <summary>Shows the post panel for the batch in place of the entry panel.</summary>
		internal static void ShowPost(CustomUserControl entry, int GroupAttendanceBatchID)
		{
			PanelGroupAttendancePost post = new PanelGroupAttendancePost(GroupAttendanceBatchID, entry);
			post.Parent = entry.Parent;
			post.Dock = DockStyle.Fill;
			// Removes the first PanelList entry, if there is one, and appends the new panel.
			if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
				((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
			((ArrayList)Cache.GetCacheObject("PanelList")).Add(post);
			entry.Visible = false;
			// The entry panel is hidden, not disposed, and the post panel is given a reference to
			// it.
			post.Initialize();
		}

		/// <summary>Shows the batch list again in place of the entry panel.</summary>
		internal static void ShowBatch(CustomUserControl entry, PanelGroupAttendanceBatch batch, int GroupAttendanceBatchID)
		{
			if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
				((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
			((ArrayList)Cache.GetCacheObject("PanelList")).Add(batch);
			entry.Visible = false;
			batch.Visible = true;
			// Reloads the batch list for this batch.
			batch.Initialize(GroupAttendanceBatchID);
		}

		private void OnUpdateAmount(object sender, GroupAttendanceEventArgs e)
		{
			// Stores the control's reported flag under its episode ID before the count is redrawn.
			attended[e.EventID] = e.EventFlag;
			ShowCount();
		}

		private void ShowCount()
		{
			int n = 0;
			// Counts only the true entries; for example, ticks on 3 of 10 residents show
			// Attendees: 3.
			foreach (bool b in attended.Values) { if (b) n++; }
			lblAttendees.Text = "Attendees: " + n;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			Dictionary<int, DataRow> attendees = new Dictionary<int, DataRow>();
			foreach (KeyValuePair<int, bool> a in attended)
			{
				// Only the keys matter here; the null values tell SaveAttendees to leave time,
				// room and notes as they are stored.
				if (a.Value) { attendees[a.Key] = null; }
			}
			if (!SaveAttendees(dsDetail, GroupAttendanceBatchID, attendees))
			{
				MessageBox.Show("There was a problem saving the attendees.", "Error: Group Attendance");
				return;
			}
			ShowPost(this, GroupAttendanceBatchID);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			ShowBatch(this, pBatch, GroupAttendanceBatchID);
		}

		private void InitializeComponent()
		{
			this.pnlResidents = new Panel();
			this.lblAttendees = new Label();
			this.btnSave = new VelretoButton();
			this.btnBack = new VelretoButton();
			this.SuspendLayout();
			this.pnlResidents.AutoScroll = true;
			this.pnlResidents.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlResidents.BorderStyle = BorderStyle.FixedSingle;
			this.pnlResidents.Location = new Point(8, 8);
			this.pnlResidents.Size = new Size(780, 540);
			this.pnlResidents.Name = "pnlResidents";
			this.lblAttendees.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblAttendees.Location = new Point(8, 560);
			this.lblAttendees.Size = new Size(200, 20);
			this.lblAttendees.Name = "lblAttendees";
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
			this.Controls.Add(this.pnlResidents);
			this.Controls.Add(this.lblAttendees);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnBack);
			this.AccessibleName = "Group Attendance Detail";
			this.Name = "PanelGroupAttendanceQuick";
			this.Size = new Size(800, 600);
			this.ResumeLayout(false);
		}
	}
}
