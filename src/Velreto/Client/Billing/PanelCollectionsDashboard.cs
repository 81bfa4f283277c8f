using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Collections dashboard: each collection task of the facility with the number of accounts whose
	/// task is due, overdue or high priority (for the assigned user and payor; 0 = all). A click on a
	/// count opens the task list (PanelCollectionsTaskList) for that task and priority; its Back
	/// returns here.
	/// </summary>
	public class PanelCollectionsDashboard : CustomUserControl
	{
		private int UserID;
		private int PayorID;
		private DataSet dsDashboard;
		private SecurityContext sc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.DataGridView dgTasks;

		public PanelCollectionsDashboard()
		{
			InitializeComponent();
		}

		/// <summary>The dashboard is never in edit mode.</summary>
		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(int UserID, int PayorID)
		{
			this.UserID = UserID;
			this.PayorID = PayorID;
			sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Billing srv = new Velreto.Server.Billing();
			dsDashboard = srv.CollectionTaskDashboardSelect(UserID, PayorID, sc.OrgUnitID, sc.GenerateKey());
			dgTasks.DataSource = dsDashboard.Tables["Tasks"];
			if (dgTasks.Columns.Contains("xCollectionStatusTaskID"))
				dgTasks.Columns["xCollectionStatusTaskID"].Visible = false;
			if (dgTasks.Columns.Contains("TaskDescription"))
			{
				dgTasks.Columns["TaskDescription"].HeaderText = "Task";
				dgTasks.Columns["TaskDescription"].Width = 300;
			}
		}

		/// <summary>A click on a Due, Overdue or High count opens that task's list at that priority.</summary>
		private void dgTasks_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			int Priority = Array.IndexOf(new string[] { "Due", "Overdue", "High" }, dgTasks.Columns[e.ColumnIndex].Name);
			if (Priority < 0)
				return;
			DataRowView drv = (DataRowView)dgTasks.Rows[e.RowIndex].DataBoundItem;

			PanelCollectionsTaskList pnl = new PanelCollectionsTaskList();
			PanelSwitch.ShowBeside(this, pnl);
			pnl.Initialize((int)drv["xCollectionStatusTaskID"], UserID, PayorID, Priority);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.dgTasks = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgTasks)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Text = "Collection Tasks";
			this.dgTasks.AllowUserToAddRows = false;
			this.dgTasks.AllowUserToDeleteRows = false;
			this.dgTasks.ReadOnly = true;
			this.dgTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgTasks.Location = new System.Drawing.Point(8, 32);
			this.dgTasks.Name = "dgTasks";
			this.dgTasks.Size = new System.Drawing.Size(784, 556);
			this.dgTasks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTasks_CellClick);
			this.AccessibleName = "Collections Dashboard";
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.dgTasks);
			this.Name = "PanelCollectionsDashboard";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgTasks)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
