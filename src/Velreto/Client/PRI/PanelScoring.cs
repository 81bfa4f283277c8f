/*
 * Fetches the stored scores for one PRI and shows each one in a label beside its caption; there is
 * no edit mode and nothing is sent back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// PRI scoring tab: shows the scores the server worked out for the PRI (ADL score, RUG group
	/// and its score). Read only; nothing is saved from here.
	/// </summary>
	public class PanelScoring : CustomUserControl, iPRISetup
	{
		/// <summary>
		/// Columns, Captions and lblValues are matched by index, so all three must have the same
		/// length; lblValues is sized 3 by hand.
		/// </summary>
		private static readonly string[] Columns = { "ADLScore", "GroupName", "GroupNameScore" };
		private static readonly string[] Captions = { "ADL Score", "RUG Group", "Group Score" };
		private Label[] lblValues = new Label[3];
		private Velreto.Server.PRI objPRI = new Velreto.Server.PRI();

		public PanelScoring()
		{
			for (int i = 0; i < Columns.Length; i++)
			{
				Label l = new Label();
				l.Text = Captions[i];
				// Rows are 24 px apart, so the third caption and value sit at y 64.
				l.Location = new Point(16, 16 + i * 24);
				l.Size = new Size(120, 16);
				this.Controls.Add(l);
				lblValues[i] = new Label();
				lblValues[i].Name = "lbl" + Columns[i];
				lblValues[i].Location = new Point(144, 16 + i * 24);
				lblValues[i].Size = new Size(200, 16);
				this.Controls.Add(lblValues[i]);
			}
			this.Name = "PanelScoring";
			this.Size = new Size(776, 100);
		}

		public bool Initialize(int PRIID, bool AlwaysReadOnly)
		{
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Scoring", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}
			DataSet ds = objPRI.GetPRIScore(PRIID, ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// An empty PRI table leaves every label blank instead of failing on Rows[0].
			DataRow priRow = ds.Tables["PRI"].Rows.Count > 0 ? ds.Tables["PRI"].Rows[0] : null;
			for (int i = 0; i < Columns.Length; i++)
				lblValues[i].Text = priRow == null || !ds.Tables["PRI"].Columns.Contains(Columns[i]) ? "" : priRow[Columns[i]].ToString();
			return true;
		}

		/// <summary>Nothing is edited on this tab.</summary>
		public bool GetDataChanged()
		{
			return false;
		}
	}
}
