/*
 * Shows a resident's incomplete scheduled tasks within a chosen date and time range and cancels
 * the ones left checked on the server. Initialize must run first: it reads the client context,
 * sets the default range, fills the half-hour time lists and calls PopulateGUI. PopulateGUI loads
 * the data through GetIncompleteTasks only when dtAutoCloseTasks is null, then shows one page of
 * 13 rows. The Checked column of dtAutoCloseTasks holds each row's check state, and UpdateStatus
 * copies the visible row controls back into it before paging or cancelling. Occurrences that are
 * still open before the range, and unchecked occurrences that come before a checked later one, are
 * collected in dtAdministrationHoles and block cancelling.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	public class frmTaskAutoCancel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Resident whose tasks are loaded; set only by Initialize.
		/// </summary>
		private int ResidentID;
		/// <summary>
		/// Start of the query range; Initialize sets the default and btnRefresh_Click parses it
		/// again from the picker and the time list.
		/// </summary>
		private DateTime BeginDate;
		private DateTime EndDate;
		/// <summary>
		/// Rows per page; the page count is the ceiling of rows divided by this value.
		/// </summary>
		private int ItemsPerPage = 13;
		/// <summary>
		/// One-based page shown in the panel; follows the scrollbar value after a scroll ends.
		/// </summary>
		private int CurrentPage = 1;
		private int NumPages;
		/// <summary>
		/// Holds one row per open occurrence to cancel, keyed by an auto-increment ID; null means
		/// the next PopulateGUI reloads it from the server.
		/// </summary>
		private DataTable dtAutoCloseTasks = null;
		/// <summary>
		/// Formatted "date - description" lines passed to frmOpenTasks; rebuilt from
		/// dtAdministrationHoles only when empty.
		/// </summary>
		private List<String> AdministrationHole = null;
		/// <summary>
		/// Open occurrences that block cancelling; its row count decides whether the cancel button
		/// is enabled.
		/// </summary>
		private DataTable dtAdministrationHoles = null;
		private ClientContext cContext;

	private System.ComponentModel.IContainer components;
		#region "windows Form Designer Generated Code"

		//此调用用于 Windows 窗体设计器。
		public frmTaskAutoCancel()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		//Windows 窗体重写处理以清理组件列表
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( this.components != null )
				{
					this.components.Dispose( );
				}
			}
			base.Dispose( disposing );
		}

		//进行了与 Windows 窗体设计器的连接
		//	Visual Studio 编辑器所必需的。
		//可以使用 Windows 窗体设计器来修改它。
		//不要使用程序代码编辑器修改它。
		private Velreto.Client.Common.VelretoButton btnAutoCancel;
		private Velreto.Client.Common.VelretoButton btnClose;
		private System.Windows.Forms.GroupBox groupBox1;
		private Velreto.Client.Common.CustomComboBox cmbEndTime;
		private Velreto.Client.Common.CustomComboBox cmbBeginTime;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEnd;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBegin;
		private Velreto.Client.Common.VelretoButton btnRefresh;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlCancelTasks;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblPage;
		private System.Windows.Forms.VScrollBar vScrollPaging;
		private System.Windows.Forms.LinkLabel lblHoles;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskAutoCancel));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbEndTime = new Velreto.Client.Common.CustomComboBox();
            this.cmbBeginTime = new Velreto.Client.Common.CustomComboBox();
            this.dtpcEnd = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcBegin = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnRefresh = new Velreto.Client.Common.VelretoButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAutoCancel = new Velreto.Client.Common.VelretoButton();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.pnlCancelTasks = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.vScrollPaging = new System.Windows.Forms.VScrollBar();
            this.lblHoles = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbEndTime);
            this.groupBox1.Controls.Add(this.cmbBeginTime);
            this.groupBox1.Controls.Add(this.dtpcEnd);
            this.groupBox1.Controls.Add(this.dtpcBegin);
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(5, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 72);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // cmbEndTime
            // 
            this.cmbEndTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndTime.FormattingEnabled = true;
            this.cmbEndTime.Location = new System.Drawing.Point(340, 31);
            this.cmbEndTime.Name = "cmbEndTime";
            this.cmbEndTime.Size = new System.Drawing.Size(88, 21);
            this.cmbEndTime.TabIndex = 3;
            // 
            // cmbBeginTime
            // 
            this.cmbBeginTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBeginTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBeginTime.FormattingEnabled = true;
            this.cmbBeginTime.Location = new System.Drawing.Point(122, 31);
            this.cmbBeginTime.Name = "cmbBeginTime";
            this.cmbBeginTime.Size = new System.Drawing.Size(91, 21);
            this.cmbBeginTime.TabIndex = 1;
            // 
            // dtpcEnd
            // 
            this.dtpcEnd.Location = new System.Drawing.Point(224, 31);
            this.dtpcEnd.LowCalendar = 0;
            this.dtpcEnd.MonthOnly = false;
            this.dtpcEnd.Name = "dtpcEnd";
            this.dtpcEnd.Size = new System.Drawing.Size(110, 24);
            this.dtpcEnd.TabIndex = 2;
            // 
            // dtpcBegin
            // 
            this.dtpcBegin.Location = new System.Drawing.Point(14, 31);
            this.dtpcBegin.LowCalendar = 0;
            this.dtpcBegin.MonthOnly = false;
            this.dtpcBegin.Name = "dtpcBegin";
            this.dtpcBegin.Size = new System.Drawing.Size(102, 24);
            this.dtpcBegin.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Icon = "change_24";
            this.btnRefresh.Location = new System.Drawing.Point(437, 21);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ReadOnlyDisabled = false;
            this.btnRefresh.Size = new System.Drawing.Size(40, 38);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(337, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "Time";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(221, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "End Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(121, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Time";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Begin Date";
            // 
            // btnAutoCancel
            // 
            this.btnAutoCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAutoCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnAutoCancel.Icon = "cancel_24";
            this.btnAutoCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAutoCancel.Location = new System.Drawing.Point(246, 499);
            this.btnAutoCancel.Name = "btnAutoCancel";
            this.btnAutoCancel.Padding = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.btnAutoCancel.ReadOnlyDisabled = false;
            this.btnAutoCancel.Size = new System.Drawing.Size(155, 32);
            this.btnAutoCancel.TabIndex = 5;
            this.btnAutoCancel.Text = "Auto-Cancel Tasks";
            this.btnAutoCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAutoCancel.UseVisualStyleBackColor = false;
            this.btnAutoCancel.Click += new System.EventHandler(this.btnAutoCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(407, 499);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlCancelTasks
            // 
            this.pnlCancelTasks.Location = new System.Drawing.Point(5, 83);
            this.pnlCancelTasks.Name = "pnlCancelTasks";
            this.pnlCancelTasks.Size = new System.Drawing.Size(470, 389);
            this.pnlCancelTasks.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 509);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Page:  ";
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(35, 509);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(0, 13);
            this.lblPage.TabIndex = 28;
            // 
            // vScrollPaging
            // 
            this.vScrollPaging.LargeChange = 1;
            this.vScrollPaging.Location = new System.Drawing.Point(476, 83);
            this.vScrollPaging.Minimum = 1;
            this.vScrollPaging.Name = "vScrollPaging";
            this.vScrollPaging.Size = new System.Drawing.Size(19, 389);
            this.vScrollPaging.TabIndex = 29;
            this.vScrollPaging.Value = 1;
            this.vScrollPaging.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollPaging_Scroll);
            this.vScrollPaging.ValueChanged += new System.EventHandler(this.vScrollPaging_ValueChanged);
            // 
            // lblHoles
            // 
            this.lblHoles.AutoSize = true;
            this.lblHoles.LinkColor = System.Drawing.Color.Red;
            this.lblHoles.Location = new System.Drawing.Point(67, 480);
            this.lblHoles.Name = "lblHoles";
            this.lblHoles.Size = new System.Drawing.Size(362, 13);
            this.lblHoles.TabIndex = 7;
            this.lblHoles.TabStop = true;
            this.lblHoles.Text = "There are open tasks prior to the selected date range. Click here for details.";
            this.lblHoles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHoles_LinkClicked);
            // 
            // frmTaskAutoCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(499, 532);
            this.ControlBox = false;
            this.Controls.Add(this.lblHoles);
            this.Controls.Add(this.vScrollPaging);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnlCancelTasks);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAutoCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTaskAutoCancel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cancel Tasks";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		public delegate void CompleteHandler(object ControlField, EventArgs CompleteArgs);
		/// <summary>
		/// Raised after the cancel loop finishes, before the form closes.
		/// </summary>
		public event CompleteHandler OnComplete;

		/// <summary>
		/// Sets the default range to the last three days, widens it using the resident's transfer
		/// span, selects the nearest half-hour in each time list, then loads and shows page 1.
		/// </summary>
		public void Initialize(int ResidentID)
		{
			cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			Cursor.Current = Cursors.WaitCursor;
			AdministrationHole = new List<String>();
			this.ResidentID = ResidentID;
            BeginDate = System.DateTime.Now.AddDays(-3);
			EndDate = DateTime.Now;
			int MinuteIncrement = 30;

			DataSet dsTransfer = new Velreto.Server.EMROrder().ResidentTransferSpan(
				ResidentID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				this.cContext.EpisodeID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// With one transfer row, its date replaces the begin date only if it is earlier; for
			// example, a transfer five days ago moves the start back from three days ago.
			if (dsTransfer.Tables[0].Rows.Count == 1 && DateTime.Parse(dsTransfer.Tables[0].Rows[0][0].ToString()) < BeginDate)
			{
				BeginDate = DateTime.Parse(dsTransfer.Tables[0].Rows[0][0].ToString());
			}
			// With two rows, the second row's date extends the end date only when it is later than
			// now.
			if (dsTransfer.Tables[0].Rows.Count == 2 && DateTime.Parse(dsTransfer.Tables[0].Rows[1][0].ToString()) > EndDate)
			{
				EndDate = DateTime.Parse(dsTransfer.Tables[0].Rows[1][0].ToString());
			}

			dtpcBegin.Text = BeginDate.ToShortDateString();
			dtpcEnd.Text = EndDate.ToShortDateString();

			//Setup Hour drop downs
			DateTime TimeSpan = BeginDate.Date;
			// Adds 48 entries, 12:00 AM through 11:30 PM, to both lists in the same "hh:mm tt"
			// format used to select an item below.
			while (DateTime.Compare(TimeSpan, BeginDate.Date.AddDays(1)) < 0)
			{
				cmbBeginTime.Items.Add(TimeSpan.ToString("hh:mm tt"));
				cmbEndTime.Items.Add(TimeSpan.ToString("hh:mm tt"));
				TimeSpan = TimeSpan.AddMinutes(MinuteIncrement);
			}
			// Rounds down to the half hour so the text matches a list item; 14:47 becomes "02:30
			// PM".
			if (BeginDate.Minute >= 30)
			{
				cmbBeginTime.SelectedItem = BeginDate.ToString("hh") + ":30 " + BeginDate.ToString("tt");
			}
			else
			{
				cmbBeginTime.SelectedItem = BeginDate.ToString("hh") + ":00 " + BeginDate.ToString("tt");
			}
			if (EndDate.Minute >= 30)
			{
				cmbEndTime.SelectedItem = EndDate.ToString("hh") + ":30 " + EndDate.ToString("tt");
			}
			else
			{
				cmbEndTime.SelectedItem = EndDate.ToString("hh") + ":00 " + EndDate.ToString("tt");
			}

			this.PopulateGUI();
			if (NumPages > 0)
			{
				lblPage.Text = CurrentPage.ToString() + " of " + NumPages.ToString();
				vScrollPaging.Visible = true;
			}
			else
			{
				lblPage.Text = "None";
				vScrollPaging.Visible = false;
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Rebuilds the panel for CurrentPage, computes NumPages and enables cancelling only when
		/// rows are shown and no holes remain.
		/// </summary>
		private void PopulateGUI()
		{
			int count = 0;
			Cursor.Current = Cursors.WaitCursor;
			// Removes index 0 once for each control that was present, disposing each one; the
			// Clear afterwards removes anything left over.
			for (int i = pnlCancelTasks.Controls.Count; i > 0; i--)
			{
				try
				{
					Control ctrl = pnlCancelTasks.Controls[0];
					pnlCancelTasks.Controls.Remove(ctrl);
					ctrl.Dispose();
				}
				catch
				{
				}
			}
			pnlCancelTasks.Controls.Clear();

			pnlCancelTasks.SuspendLayout();

			if (dtAutoCloseTasks == null)
			{
				//Load Data
				this.GetIncompleteTasks();
			}

			// Ceiling division: 27 rows gives 27 / 13 = 2 with remainder 1, so 3 pages.
			NumPages = (dtAutoCloseTasks.Rows.Count / ItemsPerPage);
			if (dtAutoCloseTasks.Rows.Count % ItemsPerPage > 0)
			{
				NumPages = NumPages + 1;
			}

			vScrollPaging.Minimum = 1;
			if (NumPages == 1)
			{
				vScrollPaging.Visible = false;
				vScrollPaging.Enabled = false;
				vScrollPaging.Maximum = 1;
			}
			else
			{
				vScrollPaging.Visible = true;
				vScrollPaging.Enabled = true;
				vScrollPaging.Maximum = NumPages;
			}

			// Sorting by TaskDate makes the pages chronological; page 2 shows sorted rows 13 to
			// 25.
			DataView dv = new DataView(dtAutoCloseTasks, null, "TaskDate", DataViewRowState.CurrentRows);
			for (int i = 0; i < ItemsPerPage; i++)
			{
				if (ItemsPerPage * (CurrentPage - 1) + i < dv.Count)
				{
					DataRowView dr = dv[ItemsPerPage * (CurrentPage - 1) + i];
					CtrlTaskCancelItem OneLine = new CtrlTaskCancelItem();
					OneLine.Initialize(
						dr["EMRTaskDescription"].ToString(),
						dr["TaskDate"].ToString(),
						(int)dr["EMRTaskScheduleID"],
						(int)dr["TaskType"],
						(bool)dr["Checked"],
						(int)dr["ID"]);
					pnlCancelTasks.Controls.Add(OneLine);
					// Stacks the row controls top to bottom, each one row height below the
					// previous.
					OneLine.Location = new System.Drawing.Point(0, count * OneLine.Height);
					OneLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
					OneLine.Width = this.pnlCancelTasks.Width;
					count++;
				}
			}

			pnlCancelTasks.ResumeLayout(false);
			pnlCancelTasks.PerformLayout();
			btnAutoCancel.Enabled = (count > 0 && dtAdministrationHoles.Rows.Count == 0 ? true : false);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Fetches tasks and their statuses for the range (end plus one minute), then expands the
		/// recurring tasks into occurrences. Each occurrence with no status goes into
		/// dtAutoCloseTasks when after BeginDate, or into dtAdministrationHoles otherwise.
		/// </summary>
		private void GetIncompleteTasks()
		{
			DateTime TaskDate;
			DateTime OccurrenceEnd;
			List<DateTime> TimeSpan;
			DateTime EpisodeEndDate;
			int PreviousID = Int32.MinValue;
			DateTime PreviousDate = DateTime.MinValue;
			DataColumn aID;
			TaskRecurrence OneOccurrence;

			//Remove Tasks in AdministrationHole
			AdministrationHole.Clear();
			DataSet dsloaTasks = new Velreto.Server.EMROrder().ResidentLOATasks(
				this.ResidentID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
				this.cContext.EpisodeID,
				this.BeginDate,
				this.EndDate.AddMinutes(1),
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Reuses the holes table after the first load so its columns are created only once.
			if (dtAdministrationHoles != null)
				dtAdministrationHoles.Rows.Clear();
			else
			{
				dtAdministrationHoles = new DataTable("AdministrationHoles");
				dtAdministrationHoles.Columns.Add(new DataColumn("TaskDate", typeof(System.DateTime)));
				dtAdministrationHoles.Columns.Add(new DataColumn("DateSort", typeof(System.String)));
				dtAdministrationHoles.Columns.Add(new DataColumn("EMRTaskDescription", typeof(System.String)));
			}

			//Remove extra statuses
			DataView dv = new DataView(dsloaTasks.Tables["TaskStatus"], "", "EMRTaskScheduleID, TaskDate, StatusDate", DataViewRowState.CurrentRows);
			for (int i = dv.Count - 1; i >= 0; i--)
			{
				if ((int)dv[i]["EMRTaskScheduleID"] == PreviousID && (DateTime)dv[i]["TaskDate"] == PreviousDate)
				{
					dsloaTasks.Tables["TaskStatus"].Rows.Remove(dv[i].Row);
					continue;
				}
				PreviousID = (int)dv[i]["EMRTaskScheduleID"];
				PreviousDate = (DateTime)dv[i]["TaskDate"];
			}
			// The copy gets a composite primary key for CheckStatus lookups; setting it would
			// throw if duplicate pairs were still present.
			DataTable TaskStatus = dsloaTasks.Tables["TaskStatus"].Copy();
			TaskStatus.PrimaryKey = new DataColumn[] { TaskStatus.Columns["EMRTaskScheduleID"],  TaskStatus.Columns["TaskDate"] };

			dtAutoCloseTasks = new DataTable("AutoCloseTasks");
			dtAutoCloseTasks.Columns.Add(new DataColumn("EMRTaskScheduleID", typeof(System.Int32)));
			dtAutoCloseTasks.Columns.Add(new DataColumn("EMRTaskDescription", typeof(System.String)));
			dtAutoCloseTasks.Columns.Add(new DataColumn("TaskDate", typeof(System.DateTime)));
			dtAutoCloseTasks.Columns.Add(new DataColumn("TaskType", typeof(System.Int32)));
			dtAutoCloseTasks.Columns.Add(new DataColumn("Checked", typeof(System.Boolean)));
			// Unique ID starting at 1; CtrlTaskCancelItem carries it so UpdateStatus can find the
			// row again.
			aID = new DataColumn("ID", typeof(System.Int32));
			aID.AutoIncrement = true;
			aID.AutoIncrementSeed = 1;
			aID.AutoIncrementStep = 1;
			aID.ReadOnly = true;
			aID.Unique = true;
			dtAutoCloseTasks.Columns.Add(aID);
			dtAutoCloseTasks.PrimaryKey = new DataColumn[] { dtAutoCloseTasks.Columns["ID"] };

			// Occurrences are generated up to the earlier of the range end (plus one minute) and
			// the episode end.
			EpisodeEndDate = this.EndDate.AddMinutes(1);
			if (!this.cContext.EpisodeEnd.IsNull)
			{
				//EndDate's time will always be different than the episode's end
				if (this.cContext.EpisodeEnd.Value < EpisodeEndDate)
				{
					EpisodeEndDate = this.cContext.EpisodeEnd.Value;
				}
			}

			OneOccurrence = new TaskRecurrence();
			foreach (DataRow dr in dsloaTasks.Tables["Tasks"].Rows)
			{
				// Recurring tasks are expanded from StartDate up to the earliest of OrderEnd, the
				// bound above, and the row's EndDate.
				if ((int)dr["RecurrenceFlag"] == 1)
				{
					TaskDate = DateTime.Parse(dr["StartDate"].ToString());
					OccurrenceEnd = (dr["OrderEnd"] != System.DBNull.Value && System.DateTime.Compare(DateTime.Parse(dr["OrderEnd"].ToString()), EpisodeEndDate) < 0 ?
								DateTime.Parse(dr["OrderEnd"].ToString()) : EpisodeEndDate);
					if (dr["EndDate"] != System.DBNull.Value && System.DateTime.Compare(DateTime.Parse(dr["EndDate"].ToString()), OccurrenceEnd) < 0)
					{
						OccurrenceEnd = DateTime.Parse(dr["EndDate"].ToString());
					}
					TimeSpan = OneOccurrence.GetOccurrences(
						TaskDate
						, OccurrenceEnd
						, dr["Recurrence"].ToString());
					foreach (DateTime CurrentDateTime in TimeSpan)
					{
						if (!CheckStatus(TaskStatus, (int)dr["EMRTaskScheduleID"], CurrentDateTime))
						{
							// Strictly after BeginDate; an occurrence exactly at the begin time
							// counts as a hole.
							if (DateTime.Compare(CurrentDateTime, this.BeginDate) > 0)
							{
								DataRow newRow = dtAutoCloseTasks.NewRow();
								newRow["EMRTaskScheduleID"] = dr["EMRTaskScheduleID"];
								newRow["EMRTaskDescription"] = dr["Description"];
								newRow["TaskDate"] = CurrentDateTime;
								newRow["TaskType"] = dr["TaskType"];
								newRow["Checked"] = true;
								dtAutoCloseTasks.Rows.Add(newRow);
							}
							else
							{
								DataRow newRow = dtAdministrationHoles.NewRow();
								newRow["TaskDate"] = CurrentDateTime;
								// String key used to order the hole list in
								// ShowAdministrationHoles.
								newRow["DateSort"] = CurrentDateTime.ToString("yyyyMMddtthhmmss");
								newRow["EMRTaskDescription"] = dr["Description"];
								dtAdministrationHoles.Rows.Add(newRow);
							}
						}
					}
					//Free Memory - if a lot of tasks are open, it can go into OutOfMemory exception
					TimeSpan.Clear();
					TimeSpan = null;
				}
				else
				{
					// Non-recurring task: a non-null OpenAdministration is recorded as a hole, and
					// the start itself becomes a cancel candidate when it has no status.
					if (dr["OpenAdministration"] != System.DBNull.Value)
					{
						DataRow newRow = dtAdministrationHoles.NewRow();
						newRow["TaskDate"] = dr["OpenAdministration"];
						newRow["DateSort"] = DateTime.Parse(dr["OpenAdministration"].ToString()).ToString("yyyyMMddtthhmmss");
						newRow["EMRTaskDescription"] = dr["Description"];
						dtAdministrationHoles.Rows.Add(newRow);
					}
					if (!CheckStatus(TaskStatus, (int)dr["EMRTaskScheduleID"], DateTime.Parse(dr["StartDate"].ToString())))
					{
						DataRow newRow = dtAutoCloseTasks.NewRow();
						newRow["EMRTaskScheduleID"] = dr["EMRTaskScheduleID"];
						newRow["EMRTaskDescription"] = dr["Description"];
						// The string is converted to the DateTime column type when stored.
						newRow["TaskDate"] = dr["StartDate"].ToString();
						newRow["TaskType"] = dr["TaskType"];
						newRow["Checked"] = true;
						dtAutoCloseTasks.Rows.Add(newRow);
					}
				}
			}
			// Shows the details link and blocks cancelling while any hole exists; PopulateGUI sets
			// the button state again afterwards.
			if (dtAdministrationHoles.Rows.Count > 0)
			{
				this.lblHoles.Visible = true;
				this.btnAutoCancel.Enabled = false;
			}
			else
			{
				this.lblHoles.Visible = false;
				this.btnAutoCancel.Enabled = true;				
			}
		}

		/// <summary>
		/// Returns true when a status exists for the schedule at this exact time or one hour later;
		/// for example, an occurrence at 02:00 is treated as handled if a status is stored for
		/// 03:00.
		/// </summary>
		private bool CheckStatus(DataTable TaskStatus, int EMRTaskScheduleID, DateTime StartDate)
		{
			DataRow CurrentStatus = TaskStatus.Rows.Find(new object[] { EMRTaskScheduleID, StartDate });
			if (CurrentStatus == null)
				//if not found, increment 1 hour,, events soon after DST are 1 hour ahead, but save 'down' an hour
				CurrentStatus = TaskStatus.Rows.Find(new object[] { EMRTaskScheduleID, StartDate.AddHours(1) });
			return (CurrentStatus != null);
		}

		/// <summary>
		/// Counts checked rows on all pages, as of the last UpdateStatus.
		/// </summary>
		private int CountCheckedTasks()
		{
			int Cnt = 0;
			if (dtAutoCloseTasks != null)
			{
				foreach (DataRow drTask in dtAutoCloseTasks.Rows)
				{
					if ((bool)drTask["Checked"])
					{
						Cnt++;
					}
				}
			}
			return Cnt;
		}

		/// <summary>
		/// Asks for confirmation only when more than one task is checked.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			if (this.CountCheckedTasks() > 1)
			{
				if (MessageBox.Show("Are you sure you want to close the pop-up without cancelling any tasks?", "Leave Auto-Cancel Tasks",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
				{
					this.Close();
				}
			}
			else
			{
				this.Close();
			}
		}

		/// <summary>
		/// Clearing the table forces a reload. Each bound combines the picker's date with the time
		/// list's time of day; if parsing fails, the previous value is kept, an error message is
		/// added, and Valid still runs on the kept values.
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			string Results = string.Empty;
			dtAutoCloseTasks = null;
			try
			{
				if (this.cmbBeginTime.Text.Length > 0)
					BeginDate = DateTime.Parse(dtpcBegin.Text).Add(DateTime.Parse(cmbBeginTime.Text).TimeOfDay);
				else
					//Old Behavior
					BeginDate = DateTime.Parse(dtpcBegin.Text);
			}
			catch
			{
				Results += "The Begin Date is not formatted correctly.\n";
			}
			try
			{
				if (this.cmbEndTime.Text.Length > 0)
					EndDate = DateTime.Parse(dtpcEnd.Text).Add(DateTime.Parse(cmbEndTime.Text).TimeOfDay);
				else
					//Old Behavior
					EndDate = DateTime.Parse(dtpcEnd.Text);
			}
			catch
			{
				Results += "The End Date is not formatted correctly.\n";
			}
			Results += this.Valid();
			if (Results.Length == 0)
			{
				CurrentPage = 1;

				this.PopulateGUI();
				if (NumPages > 0)
				{
					lblPage.Text = "1 of " + NumPages.ToString();

					vScrollPaging.Value = 1;
					vScrollPaging.Visible = true;
				}
				else
				{
					lblPage.Text = "None";

					vScrollPaging.Visible = false;
				}
			}
			else
			{
				MessageBox.Show(Results);
			}
		}

		/// <summary>
		/// Collects every failing check into one message; an empty string means the range is valid.
		/// </summary>
		private string Valid()
		{
			string Err = "";
			if (this.BeginDate > this.EndDate)
				Err = "The Begin Date must be before the End Date.\n";
			if (this.BeginDate > DateTime.Now)
				Err += "The Begin Date and Time can not be in the future.\n";
			if (this.EndDate > DateTime.Now)
				Err += "The End Date and Time can not be in the future.\n";
			return Err;
		}

		/// <summary>
		/// Saves the current page's checks, rejects selections that leave holes, then after
		/// confirmation sends one Cancel status update per checked row. Negative results are listed
		/// but do not stop the loop. If the user answers No, the form stays open.
		/// </summary>
		private void btnAutoCancel_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			string TaskErrors = "";
			UpdateStatus();

			if (CheckForHoles())
			{
				int checkedcnt = this.CountCheckedTasks();
				if (MessageBox.Show("You have selected " + checkedcnt.ToString() + " task" + (checkedcnt > 1 ? "s" : "") +
					" to be cancelled. Are you sure you want to auto-cancel these task" + (checkedcnt > 1 ? "s" : "") + "?", "Confirm Auto-Cancel Tasks",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					Velreto.Server.EMROrder eo = new Velreto.Server.EMROrder();
					int ret = 0;

					foreach (DataRow drTask in dtAutoCloseTasks.Rows)
					{
						if ((bool)drTask["Checked"])
						{
							ret = eo.ResidentTaskUpdate((int)drTask["EMRTaskScheduleID"], 0, DateTime.Parse(drTask["TaskDate"].ToString()), OMEventTaskStatus.Cancel, 0, 0, 0,
								 ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, "",
									((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
							if (ret < 0)
							{
								TaskErrors += drTask["TaskDate"] + " - " + drTask["EMRTaskDescription"] + "\n\r";
							}
						}
					}

					if (TaskErrors.Length > 0)
					{
						MessageBox.Show("The following tasks had an error: \n" + TaskErrors);
					}

					this.OnComplete(this, new EventArgs());
					Cursor.Current = Cursors.Default;
					this.Close();
				}
			}

		}

		/// <summary>
		/// An unchecked occurrence is a hole when the same schedule has a later checked occurrence.
		/// For example, schedule 7 with 08:00 unchecked and 10:00 checked produces one hole, which
		/// is shown, and the method returns false. Both hole lists are cleared first, so holes
		/// found during loading are dropped here.
		/// </summary>
		private bool CheckForHoles()
		{
			AdministrationHole.Clear();
			//Clear previous list
			dtAdministrationHoles.Rows.Clear();

			DataTable dtChecked = new DataView(dtAutoCloseTasks, "Checked = False", "", DataViewRowState.CurrentRows).ToTable();
			foreach (DataRow dr in dtChecked.Rows)
			{
				// TaskDate is compared against the row's date rendered as text inside the filter
				// expression.
				if (dtAutoCloseTasks.Select("EMRTaskScheduleID=" + dr["EMRTaskScheduleID"] + " AND TaskDate > '" + dr["TaskDate"].ToString() + "' AND Checked = True").GetLength(0) > 0)
				{
					DataRow newRow = dtAdministrationHoles.NewRow();
					newRow["TaskDate"] = dr["TaskDate"];
					newRow["DateSort"] = DateTime.Parse(dr["TaskDate"].ToString()).ToString("yyyyMMddtthhmmss");
					newRow["EMRTaskDescription"] = dr["EMRTaskDescription"];
					dtAdministrationHoles.Rows.Add(newRow);
				}
			}

			if (dtAdministrationHoles.Rows.Count > 0)
			{
				//Display window
				ShowAdministrationHoles();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds the list only when it is empty, so the lines built at load time are reused until
		/// GetIncompleteTasks or CheckForHoles clears them. Shows them in a modal dialog and then
		/// empties the hole table.
		/// </summary>
		private void ShowAdministrationHoles()
		{
			if (AdministrationHole.Count == 0)
			{
				DataView dv = new DataView(dtAdministrationHoles, "", "DateSort Asc", DataViewRowState.CurrentRows);
				foreach (DataRowView dr in dv)
				{
					AdministrationHole.Add(DateTime.Parse(dr["TaskDate"].ToString()).ToString("MM/dd/yyyy hh:mm:ss tt") + " - " + dr["EMRTaskDescription"]);
				}
			}
			frmOpenTasks fOpen = new frmOpenTasks();
			fOpen.Initialize(AdministrationHole);
			fOpen.ShowDialog();
			dtAdministrationHoles.Rows.Clear();
		}

		/// <summary>
		/// Acts only when the drag ends on a different page. UpdateStatus must run before
		/// PopulateGUI, while the panel still holds the page being left; otherwise its check
		/// changes would be lost.
		/// </summary>
		private void vScrollPaging_Scroll(object sender, ScrollEventArgs e)
		{
			if (e.Type == ScrollEventType.EndScroll && CurrentPage != this.vScrollPaging.Value)
			{
				//Save current data
				CurrentPage = this.vScrollPaging.Value;
				UpdateStatus();
				this.PopulateGUI();
			}
		}

		/// <summary>
		/// Updates the label live during a drag, before the page itself changes.
		/// </summary>
		private void vScrollPaging_ValueChanged(object sender, EventArgs e)
		{
			//Update UI to current value
			lblPage.Text = this.vScrollPaging.Value.ToString() + " of " + NumPages.ToString();
		}

		/// <summary>
		/// Every panel control is cast to CtrlTaskCancelItem, and its checkbox is written to the
		/// row with the same ID.
		/// </summary>
		private void UpdateStatus()
		{
			//Update memory data
			foreach (Control ctrl in pnlCancelTasks.Controls)
			{
				CtrlTaskCancelItem OneLine = (CtrlTaskCancelItem)ctrl;
				dtAutoCloseTasks.Rows.Find(OneLine.ID)["Checked"] = OneLine.CancelCheck.Checked;
				dtAutoCloseTasks.AcceptChanges();
			}
		}

		private void lblHoles_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.ShowAdministrationHoles();
		}
	}
}
