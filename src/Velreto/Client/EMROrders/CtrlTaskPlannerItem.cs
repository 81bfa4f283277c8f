/*
 * Shows a collapsible row with one scheduled hour and its count of remaining tasks, and expands to
 * list that hour's tasks as child controls in pages of up to 100. Initialize takes the task table
 * and the hour text, then counts the items. Clicking anywhere on the header switches between
 * collapsing and calling BuildPage for the current page. BuildPage sorts the rows, creates one
 * task control per row on the page, adds a navigation control when there is more than one page,
 * resizes this control and reports the height difference through HeightChange and OnChangeSize.
 * Update and cancel events from the task controls are raised again with this item as the sender,
 * and UpdateItemStatus edits or removes a row in the held table and recounts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Velreto.Client.Common;


namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Daily Task List
	/// </summary>
	public partial class CtrlTaskPlannerItem : CustomUserControl
	{
		/// <summary>
		/// Page size: page n covers sorted rows n*100 through n*100+99.
		/// </summary>
		const int MAX_PAGE_CONTROLS = 100;

		private bool mblnIsExpanded = false;

		/// <summary>
		/// Set before each OnChangeSize to the new height minus the old one, so collapsing from 176
		/// to 26 gives -150.
		/// </summary>
		public int HeightChange;

		private int midxCurrentPage = 0;
		private DataTable dtTask;

		public int IncompleteItems = 0;
		public int TotalItems = 0;
		public int PriorItems = 0;

		#region Events

		public delegate void SizeHandler(object ControlField, EventArgs SizeArgs);

		public delegate void UpdateTaskHandler(object ControlField, TaskUpdateEventArgs UpdateArgs);
		public delegate void CancelTaskHandler(object ControlField, TaskUpdateEventArgs CancelArgs);
		public event UpdateTaskHandler OnUpdateTask;
		public event CancelTaskHandler OnCancelTask;

		#endregion Events

		#region Properties

		public int CurrentPageIndex
		{
			get { return this.midxCurrentPage; }
			// Setting the index rebuilds and shows that page, even while collapsed, without
			// changing the arrow or the expanded flag.
			set { BuildPage(value); }
		}

		#endregion Properties

		public CtrlTaskPlannerItem()
		{
			InitializeComponent();
		}

		public event SizeHandler OnChangeSize;

		public void ClearPanel()
		{
			// Removes controls from the end so the remaining indices do not shift; each control is
			// disposed, and any failure is ignored before the final Clear.
			for (int i = this.panel1.Controls.Count; i > 0; i--)
			{
				try
				{
					Control ctrl = this.panel1.Controls[i - 1];
					this.panel1.Controls.Remove(ctrl);
					ctrl.Dispose();
				}
				catch
				{
				}
			}

			this.panel1.Controls.Clear();
		}

		public void Initialize(DataTable dtTask, string Time)
		{
			// If expanded, collapses first so the arrow and height are reset and OnChangeSize
			// fires before the new table is taken.
			if (this.mblnIsExpanded) CtrlTaskPlannerItem_Click(this, EventArgs.Empty);
			ClearPanel();

			this.mblnIsExpanded = false;
			this.midxCurrentPage = 0;
			this.dtTask = dtTask;

			this.CountItems();
			int Remaining = this.IncompleteItems + this.PriorItems;
			this.lblRemaining.Text = Remaining.ToString();
			this.lblHour.Text = Time;
		}

		private void CountItems()
		{
			this.TotalItems = 0;
			this.IncompleteItems = 0;
			this.PriorItems = 0;

			// A status of -2 or lower counts only as prior. A status above -2 counts toward the
			// total, and 0 or below also counts as incomplete. For example, statuses {-3, 0, 1}
			// give Prior 1, Total 2 and Incomplete 1, so 2 are shown as remaining.
			foreach (DataRow row in this.dtTask.Rows)
			{
				if ((int)row["Status"] > -2)
				{
					this.TotalItems++;

					if ((int)row["Status"] <= 0)
					{
						this.IncompleteItems++;
					}
				}
				else
				{
					this.PriorItems++;  
				}
			}
		}

		public void UpdateItemStatus(int EMRTaskScheduleID, int Tasktype, DateTime TaskDate, int Status)
		{
			// Matches a row by schedule ID, task type and the date formatted to the minute; only
			// the first match is used.
			DataRow[] rows = dtTask.Select("EMRTaskScheduleID=" + EMRTaskScheduleID.ToString() +
											" AND Tasktype=" + Tasktype.ToString() +
											" AND TaskDate='" + TaskDate.ToString("MM/dd/yyyy hh:mm tt") + "'");

			if (rows.GetLength(0) > 0)
			{
				// A status of -999 removes the row instead of storing the value.
				if (Status == -999)
				{
					dtTask.Rows.Remove(rows[0]);
					// Steps back one page if the removal leaves the current page empty. For
					// example, on page 1 with 101 rows, removing one leaves 100, and 1*100 >= 100
					// moves to page 0.
					if (midxCurrentPage > 0 && midxCurrentPage * MAX_PAGE_CONTROLS >= dtTask.Rows.Count)
						midxCurrentPage--;
					if (mblnIsExpanded)
						BuildPage(midxCurrentPage);
				}
				else
					rows[0]["Status"] = Status;
			}

			this.CountItems();
			int Remaining = this.IncompleteItems + this.PriorItems;
			this.lblRemaining.Text = Remaining.ToString();
		}

		private void BuildPage(int idxPage)
		{
			Cursor.Current = Cursors.WaitCursor;

			int OriginalHeight = this.Height;
			this.midxCurrentPage = idxPage;

			ClearPanel();
			panel1.SuspendLayout();

			// create a dataview with sorted order
			DataView dv = new DataView(this.dtTask, "", "TimeText, EpisodeText, Description", DataViewRowState.CurrentRows);

			Int32 FirstElement = idxPage * MAX_PAGE_CONTROLS;
			Int32 ProcessedElements = 0;

			Int32 ProcessedControls = 0;
			Int32 NextControlTop = 0;

			// Skips the rows of earlier pages, then adds up to 100 task controls stacked at
			// multiples of the control height.
			foreach (DataRowView row in dv)
			{
				if (ProcessedElements < FirstElement)
					ProcessedElements++;
				else
				{
					CtrlTaskPlannerTask cTask = new CtrlTaskPlannerTask();
					cTask.Initialize(row["EpisodeText"].ToString(),
									 row["TimeText"].ToString(),
									 (int)row["EpisodeID"],
									 row["EMROrderID"] == DBNull.Value ? 0 : (int)row["EMROrderID"],
									 (int)row["Tasktype"],
									 row["Description"].ToString(),
									 (int)row["Status"],
									 (int)row["EMRTaskScheduleID"],
									 DateTime.Parse(row["TaskDate"].ToString()));

					cTask.OnUpdateTask += new CtrlTaskPlannerTask.UpdateTaskHandler(cTask_OnUpdateTask);
					cTask.OnCancelTask += new CtrlTaskPlannerTask.CancelTaskHandler(cTask_OnCancelTask);

					panel1.Controls.Add(cTask);
					cTask.Location = new System.Drawing.Point(0, NextControlTop);
					cTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right))));
					cTask.Width = panel1.Width;

					// The panel grows after each control so it ends just below the last one added.
					panel1.Height = NextControlTop + cTask.Height;

					ProcessedControls++;
					NextControlTop = (cTask.Height * ProcessedControls);

					if (ProcessedControls == MAX_PAGE_CONTROLS) break;
				}
			}

			// Navigation appears only when there are more sorted rows than one page. Next is
			// enabled while rows remain past this page, and Prev on any page after the first. For
			// example, with 250 rows on page 2, 200 + 50 < 250 is false, so Next is disabled.
			if (dv.Count > CtrlTaskPlannerItem.MAX_PAGE_CONTROLS)
			{
				CtrlListNavigation cNav = new CtrlListNavigation();
				panel1.Controls.Add(cNav);
				cNav.Location = new System.Drawing.Point(0, NextControlTop);
				cNav.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right))));
				cNav.Width = panel1.Width;

				panel1.Height = NextControlTop + cNav.Height;

				cNav.EnableNext = FirstElement + ProcessedControls < dv.Count;
				cNav.EnablePrev = idxPage > 0;
				cNav.Message = "View more records...";

				cNav.NavigationClick += new CtrlListNavigation.NavigationClickEventHandler(cNav_NavigationClick);
			}

			panel1.ResumeLayout(false);
			panel1.PerformLayout();

			// The control's height is the header height, a 2-pixel gap and the panel height, and
			// the panel is placed directly under the header.
			this.Height = pnlHeader.Height + 2 + panel1.Height;
			this.panel1.Top = pnlHeader.Height;

			HeightChange = this.Height - OriginalHeight;

			if (OnChangeSize != null) OnChangeSize(this, new EventArgs());

			Cursor.Current = Cursors.Default;
		}

		private void cTask_OnCancelTask(object ControlField, TaskUpdateEventArgs UpdateArgs)
		{
			if (OnCancelTask != null) OnCancelTask(this, UpdateArgs);
		}

		private void cTask_OnUpdateTask(object ControlField, TaskUpdateEventArgs UpdateArgs)
		{
			if (OnUpdateTask != null) OnUpdateTask(this, UpdateArgs);
		}

		private void CtrlTaskPlannerItem_Click(object sender, EventArgs e)
		{
			if (this.mblnIsExpanded)
			{
			    int originalHeight = this.Height;

				this.ClearPanel();
				this.panel1.Height = 0;
				// The collapsed height comes from MinimumSize.
				this.Height = this.MinimumSize.Height;
				this.imgArrow.Image = Properties.Resources.arrow_dn_14;

				HeightChange = this.Height - originalHeight;

				if (OnChangeSize != null) OnChangeSize(this, new EventArgs());
			}
			else
			{
				this.imgArrow.Image = Properties.Resources.arrow_up_14;
				this.BuildPage(this.midxCurrentPage);
			}

			// The flag flips after either branch, so BuildPage runs during expansion while the
			// control is still marked as collapsed.
			this.mblnIsExpanded = !this.mblnIsExpanded;
		}

		private void cNav_NavigationClick(object sender, NavigationClickType navType)
		{
			switch (navType)
			{
				case NavigationClickType.First:
					BuildPage(0);
					break;

				case NavigationClickType.Prev:
					BuildPage(this.midxCurrentPage - 1);
					break;

				case NavigationClickType.Next:
					BuildPage(this.midxCurrentPage + 1);
					break;

				case NavigationClickType.Last:
					// The last page index is floor((rows - 1) / 100), so 250 rows gives floor(249
					// / 100) = 2.
					Int32 lastPage = Convert.ToInt32(Math.Floor(Convert.ToDouble(this.dtTask.Rows.Count - 1) / Convert.ToDouble(CtrlTaskPlannerItem.MAX_PAGE_CONTROLS)));
					this.BuildPage(lastPage);
					break;
			}
		}
	}
}
