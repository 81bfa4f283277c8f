/*
 * Posts the facility's PRIs for a date range and submission type and hands the posted batch to a
 * follow-on panel. Initialize checks access and presets the last whole month and the first type.
 * Post calls the server and puts a new PanelPRIBatchFinish in the shared PanelList in place of the
 * current panel. It then initializes that panel with the batch, the same range and type, and this
 * panel to return to.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// PRI batch post: the user picks the batch range and submission type (0 Quarterly, 1 Full
	/// House, 2 MDS census roster); Post asks the server to post the facility's PRIs in that range
	/// and opens PanelPRIBatchFinish over the posted batch. Finish comes back here through
	/// ParentPanel.
	/// </summary>
	public class PanelPRIBatchPost : CustomUserControl
	{
		private DateTimePicker dtpStart;
		private DateTimePicker dtpEnd;
		private ComboBox cmbSubmissionType;
		private VelretoButton btnPost;
		/// <summary>The panel PanelPRIBatchFinish returns to: this screen, shown afresh.</summary>
		public PanelPRIBatchPost ParentPanel;
		private Velreto.Server.PRI objPRI = new Velreto.Server.PRI();

		public PanelPRIBatchPost()
		{
			Label l = new Label();
			l.Text = "PRI Batch Post";
			l.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			l.Location = new Point(0, 8);
			l.Size = new Size(800, 24);
			l.TextAlign = ContentAlignment.TopCenter;
			this.Controls.Add(l);
			dtpStart = NewDate("Begin Date", 56);
			dtpEnd = NewDate("End Date", 88);
			AddLabel("Submission Type", 120);
			cmbSubmissionType = new ComboBox();
			cmbSubmissionType.Name = "cmbSubmissionType";
			cmbSubmissionType.AccessibleName = "Submission Type";
			// DropDownList allows no typed text, so once Initialize sets index 0 the selection
			// stays among the three items.
			cmbSubmissionType.DropDownStyle = ComboBoxStyle.DropDownList;
			// Each item's index is the submission type code sent to the server, so the order must
			// stay Quarterly, Full House, MDS Census Roster.
			cmbSubmissionType.Items.AddRange(new object[] { "Quarterly", "Full House", "MDS Census Roster" });
			cmbSubmissionType.Location = new Point(360, 117);
			cmbSubmissionType.Size = new Size(160, 21);
			this.Controls.Add(cmbSubmissionType);
			btnPost = new VelretoButton();
			btnPost.Name = "btnPost";
			btnPost.AccessibleName = "Post Button";
			btnPost.Text = "Post";
			btnPost.Icon = "go_24";
			btnPost.Location = new Point(360, 156);
			btnPost.Size = new Size(80, 32);
			btnPost.Click += new EventHandler(btnPost_Click);
			this.Controls.Add(btnPost);
			this.Name = "PanelPRIBatchPost";
			this.Size = new Size(800, 600);
		}

		/// <summary>
		/// Labels sit at x 232 and 3 px lower than their row, so they line up with the controls
		/// NewDate and the constructor place at x 360.
		/// </summary>
		private void AddLabel(string text, int y)
		{
			Label l = new Label();
			l.Text = text;
			l.Location = new Point(232, y + 3);
			l.Size = new Size(120, 16);
			this.Controls.Add(l);
		}

		private DateTimePicker NewDate(string caption, int y)
		{
			AddLabel(caption, y);
			DateTimePicker d = new DateTimePicker();
			d.Name = "dtp" + caption.Replace(" ", "");
			d.AccessibleName = caption;
			d.Format = DateTimePickerFormat.Short;
			d.Location = new Point(360, y);
			d.Size = new Size(120, 20);
			this.Controls.Add(d);
			return d;
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public bool Initialize()
		{
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Submission", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}
			ParentPanel = this;
			// Example: on 15 May, firstOfMonth is 1 May, so the range runs from 1 April to 30
			// April, the whole previous month.
			DateTime firstOfMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			dtpStart.Value = firstOfMonth.AddMonths(-1);
			dtpEnd.Value = firstOfMonth.AddDays(-1);
			cmbSubmissionType.SelectedIndex = 0;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Submission");
			Visible = true;
			return true;
		}

		private void btnPost_Click(object sender, EventArgs e)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Dates go as .Date, midnight of the picked day, and the combo index goes as the type
			// code.
			DataSet dsBatch = objPRI.SetPRIBatchPost(sContext.OrgUnitID, dtpStart.Value.Date, dtpEnd.Value.Date, cmbSubmissionType.SelectedIndex, sContext.GenerateKey());

			PanelPRIBatchFinish oFinish = new PanelPRIBatchFinish();
			oFinish.Dock = DockStyle.Fill;
			// The finish panel is placed on this panel's parent, so this panel must be on a parent
			// when Post is clicked.
			Parent.Controls.Add(oFinish);
			// Hides and drops only the first entry, the panel on show, then appends the finish
			// panel as the current one.
			ArrayList alPanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (alPanelList.Count > 0)
			{
				((Control)alPanelList[0]).Visible = false;
				alPanelList.RemoveAt(0);
			}
			alPanelList.Add(oFinish);
			oFinish.Initialize(dsBatch, dtpStart.Value.Date, dtpEnd.Value.Date, cmbSubmissionType.SelectedIndex, this);
		}
	}
}
