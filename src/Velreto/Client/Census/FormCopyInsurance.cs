/*
 * Lists every insurance span of the resident's other episodes in a checked list and copies the
 * ticked ones into the current episode on the server. Initialize must run before the form is
 * shown: it fills the list and a parallel list of span IDs, and it records how many spans the
 * episode already has. OK sends one copy call per ticked span, each with a rising priority, and
 * then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Copies insurance spans of the resident's other episodes into the current episode. The
	/// spans of every other episode are listed; OK copies the ticked ones, ranked after the spans
	/// the episode already has, and returns OK so the insurance panel reloads.
	/// </summary>
	public class FormCopyInsurance : System.Windows.Forms.Form
	{
		private Label lblCopy;
		private CheckedListBox lstSpans;
		private Button btnOK;
		private Button btnCancel;
		private int EpisodeID;
		private int intExistingCount;
		/// <summary>
		/// Holds the span ID of each list entry at the same index as lstSpans.Items, so the two
		/// lists are always cleared and appended together.
		/// </summary>
		private List<int> mlstSpanIDs = new List<int>();

		public FormCopyInsurance()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lists the insurance spans of the resident's episodes other than EpisodeID. dvResIns is
		/// the current episode's spans; the copies are ranked after them.
		/// </summary>
		public void Initialize(int ClientID, int EpisodeID, int FacilityID, DataView dvResIns)
		{
			this.EpisodeID = EpisodeID;
			this.intExistingCount = dvResIns.Count;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			Velreto.Server.Client c = new Velreto.Server.Client();

			lstSpans.Items.Clear();
			mlstSpanIDs.Clear();
			foreach (DataRowView drvEpisode in cContext.GetEpisodes())
			{
				int intEpisodeID = Convert.ToInt32(drvEpisode["episodeID"]);
				if (intEpisodeID == EpisodeID) { continue; }

				DataSet ds = c.GetResIns(intEpisodeID, sContext.GenerateKey());
				// An episode whose reply is null or lacks the span table adds nothing, and the
				// loop moves on to the next episode.
				if (ds == null || !ds.Tables.Contains("XREFInsuranceSpan")) { continue; }
				// Spans are listed episode by episode in the order GetEpisodes returns the
				// episodes, and in Priority order within each episode.
				foreach (DataRowView drvSpan in new DataView(ds.Tables["XREFInsuranceSpan"], "", "Priority", DataViewRowState.CurrentRows))
				{
					string strEnd = drvSpan["EndDate"] == DBNull.Value ? "Present" : Convert.ToDateTime(drvSpan["EndDate"]).ToString("MM/dd/yyyy");
					string strBegin = drvSpan["BeginDate"] == DBNull.Value ? "" : Convert.ToDateTime(drvSpan["BeginDate"]).ToString("MM/dd/yyyy");
					lstSpans.Items.Add("Episode " + drvEpisode["display"] + ":  " + drvSpan["InsuranceName"] + "  " + strBegin + " - " + strEnd);
					mlstSpanIDs.Add(Convert.ToInt32(drvSpan["XREFInsuranceSpanID"]));
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (lstSpans.CheckedIndices.Count == 0)
			{
				MessageBox.Show("Select the insurance to copy.");
				return;
			}

			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Client c = new Velreto.Server.Client();
			// Copies are numbered after the existing spans. With 2 spans already present and 2
			// ticked, the copies get priorities 3 and 4, in list order.
			int intPriority = intExistingCount;
			foreach (int idx in lstSpans.CheckedIndices)
			{
				intPriority++;
				c.CopyResidentInsuranceInformation(mlstSpanIDs[idx], EpisodeID, intPriority, sContext.GenerateKey());
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.lblCopy = new Label();
			this.lstSpans = new CheckedListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblCopy.Location = new Point(8, 8);
			this.lblCopy.Size = new Size(480, 18);
			this.lblCopy.Text = "Insurance of the resident's other episodes to copy into this episode:";
			this.lstSpans.CheckOnClick = true;
			this.lstSpans.Location = new Point(8, 30);
			this.lstSpans.Size = new Size(480, 180);
			this.lstSpans.Name = "lstSpans";
			this.btnOK.Location = new Point(332, 218);
			this.btnOK.Size = new Size(75, 26);
			this.btnOK.Text = "Copy";
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(413, 218);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(496, 252);
			this.Controls.Add(this.lblCopy);
			this.Controls.Add(this.lstSpans);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FormCopyInsurance";
			this.Text = "Copy Insurance";
			this.ResumeLayout(false);
		}
	}
}
