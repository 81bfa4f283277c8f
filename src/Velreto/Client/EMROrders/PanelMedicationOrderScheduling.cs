using System;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The medication order list as a menu page: pnlMedicationOrderFilter over pnlMedicationOrderList
	/// (nothing else hosts the two). EpisodeOnly: the chosen resident's orders (rounds scheduling),
	/// else every resident of the user's units (medication scheduling). Each Initialize builds the
	/// pair anew (the main window reuses the page and would join the filter's events twice).
	/// </summary>
	public class PanelMedicationOrderScheduling : Velreto.Client.Common.CustomUserControl
	{
		private pnlMedicationOrderFilter pnlFilter;
		private pnlMedicationOrderList pnlList;

		public PanelMedicationOrderScheduling()
		{
			this.Name = "PanelMedicationOrderScheduling";
			this.Size = new System.Drawing.Size(900, 600);
		}

		public void Initialize(bool EpisodeOnly)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.Controls.Clear();
			if (pnlList != null)
			{
				pnlList.Dispose();
				pnlFilter.Dispose();
			}
			pnlFilter = new pnlMedicationOrderFilter();
			pnlFilter.Dock = DockStyle.Top;
			pnlList = new pnlMedicationOrderList();
			pnlList.Dock = DockStyle.Fill;
			this.Controls.Add(pnlList);
			this.Controls.Add(pnlFilter);
			pnlList.Initialize(pnlFilter, EpisodeOnly);
			// Under Mono the list's grid, docked to fill and sized automatically (BuildGrid), lays
			// itself out without end and the page is never painted again (the filter stays blank);
			// the grid fills the list anyway, so its AutoSize is turned off here.
			foreach (Control c in pnlList.Controls)
				c.AutoSize = false;
			Cursor.Current = Cursors.Default;
			this.Visible = true;
		}

		/// <summary>
		/// Asked by the main window before it leaves the page; schedules are saved in their own
		/// dialog, so nothing is left unsaved here.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}
	}
}
