using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// One resident row of PanelResidentSelection: name, episode #, resident #, admission date,
	/// status and location under the panel's column headings, and a Select box. Ticking or
	/// unticking the box raises OnItemCheckedChanged with the row's EpisodeID.
	/// </summary>
	public class ControlResidentSelection : Velreto.Client.Common.CustomUserControl
	{
		public delegate void ItemCheckedChangedEventHandler(object ControlResidentSelection, CPResidentSelectionEventArgs UpdateArgs);
		public event ItemCheckedChangedEventHandler OnItemCheckedChanged;

		private int EpisodeID;
		private CheckBox chkSelect;

		public ControlResidentSelection(int EpisodeID, string EpisodeNumber, string ResidentNumber, DateTime BeginDate,
			string ResidentName, string Status, bool Checked, string Location)
		{
			this.EpisodeID = EpisodeID;
			SuspendLayout();
			// Columns line up with the panel's headings (the panel's list starts 8 pixels in); as
			// the headings, all but the name keep to the right edge when the panel widens.
			AddText("lblResidentName", ResidentName, 8, 168).Anchor = AnchorStyles.Top | AnchorStyles.Left;
			AddText("lblEpisodeNumber", EpisodeNumber, 184, 88);
			AddText("lblResidentNumber", ResidentNumber, 280, 96);
			AddText("lblBeginDate", BeginDate.ToString("MM/dd/yyyy"), 384, 100);
			AddText("lblStatus", Status, 496, 104);
			AddText("lblLocation", Location, 608, 64);
			chkSelect = new CheckBox();
			chkSelect.Name = "chkSelect";
			chkSelect.Location = new Point(696, 2);
			chkSelect.Size = new Size(20, 20);
			chkSelect.Checked = Checked;
			chkSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			chkSelect.CheckedChanged += new EventHandler(chkSelect_CheckedChanged);
			Controls.Add(chkSelect);
			Name = "ControlResidentSelection";
			Size = new Size(776, 24);
			ResumeLayout(false);
		}

		private Label AddText(string name, string text, int x, int width)
		{
			Label lbl = new Label();
			lbl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lbl.Name = name;
			lbl.Text = text;
			lbl.AutoEllipsis = true;
			lbl.Location = new Point(x, 4);
			lbl.Size = new Size(width, 16);
			Controls.Add(lbl);
			return lbl;
		}

		private void chkSelect_CheckedChanged(object sender, EventArgs e)
		{
			if (OnItemCheckedChanged != null)
				OnItemCheckedChanged(this, new CPResidentSelectionEventArgs(EpisodeID, chkSelect.Checked));
		}
	}
}
