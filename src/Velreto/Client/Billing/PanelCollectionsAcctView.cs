/*
 * Shows one collection account, read with a single CollectionAccountViewSelect call, and lets the
 * user act on its follow-up tasks. Both entry points lead into ShowAccount, which stores the
 * account ID, resident and task description so a finished follow-up can reload the same view. Back
 * depends on ReturnPanel: Initialize sets it, while SetPanelData leaves it alone, and then the
 * task list is rebuilt from the filter values and account table SetPanelData kept. The shared
 * PanelList in the cache is treated as holding the panel on screen at index 0.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Collections account view: one resident's collection account for a payor (status, balance),
	/// its open collection tasks, its notes and the resident's charges (CollectionAccountViewSelect).
	/// Follow Up works through the account's follow-up tasks (frmCollectionFollowUpSave). Opened from
	/// the task list (SetPanelData; Back returns to the list) or from the resident's insurance
	/// (Initialize; Back returns to that panel).
	/// </summary>
	public class PanelCollectionsAcctView : CustomUserControl
	{
		/// <summary>
		/// The task list's account table, kept only to hand to a rebuilt PanelCollectionsTaskList
		/// on Back.
		/// </summary>
		private DataTable dtAccounts;
		/// <summary>
		/// These four are the task list's values, passed back unchanged when the list is rebuilt;
		/// PayorID also goes into the account query.
		/// </summary>
		private int xCollectionStatusTaskID;
		private int UserID;
		private int PayorID;
		private int Priority;
		/// <summary>
		/// Panel to show again on Back; while null, Back builds a new task list instead.
		/// </summary>
		private Control ReturnPanel;
		private SecurityContext sc;
		/// <summary>
		/// First Account row of the last query, or null when none came back; Follow Up can be
		/// enabled only while it is set.
		/// </summary>
		private DataRow drAccount;
		private int CollectionAccountID;
		private int ResidentID;
		private string TaskDescription;
		private System.Windows.Forms.Label lblAccount;
		private System.Windows.Forms.Label lblTasks;
		private System.Windows.Forms.Label lblCharges;
		private System.Windows.Forms.DataGridView dgTasks;
		private System.Windows.Forms.DataGridView dgCharges;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.DataGridView dgNotes;
		private VelretoButton btnFollowUp;
		private VelretoButton btnBack;

		public PanelCollectionsAcctView()
		{
			InitializeComponent();
		}

		/// <summary>The account view is never in edit mode.</summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>From the resident's insurance: the current resident's account for the payor.</summary>
		public void Initialize(object Panel, int PayorID)
		{
			// The as cast gives null for an argument that is not a Control, and Back then builds a
			// task list instead.
			this.ReturnPanel = Panel as Control;
			this.PayorID = PayorID;
			ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			// No account ID is known here, so 0 goes with the current client's ID and the payor;
			// the empty description keeps the Task part off the heading.
			ShowAccount(0, cContext.ID, PayorID, "");
		}

		/// <summary>From the task list: the chosen account; Back opens the list again with its filters.</summary>
		public void SetPanelData(ref DataTable dtAccounts, string TaskDescription, int ResidentID, int CollectionAccountID, int xCollectionStatusTaskID, int UserID, int PayorID, int Priority, string PanelName, PanelCollectionsTaskList Panel)
		{
			// ReturnPanel is not touched here, so on a new view it stays null and Back rebuilds
			// the task list from the values stored below.
			this.dtAccounts = dtAccounts;
			this.xCollectionStatusTaskID = xCollectionStatusTaskID;
			this.UserID = UserID;
			this.PayorID = PayorID;
			this.Priority = Priority;
			ShowAccount(CollectionAccountID, ResidentID, PayorID, TaskDescription);
		}

		private void ShowAccount(int CollectionAccountID, int ResidentID, int PayorID, string TaskDescription)
		{
			this.CollectionAccountID = CollectionAccountID;
			this.ResidentID = ResidentID;
			this.TaskDescription = TaskDescription;
			// The security context is read again on each load and kept in sc.
			sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Billing srv = new Velreto.Server.Billing();
			DataSet dsAccount = srv.CollectionAccountViewSelect(CollectionAccountID, ResidentID, PayorID, sc.OrgUnitID, sc.GenerateKey());
			// The Account table may be missing or empty; both cases show the placeholder text and
			// clear drAccount, which keeps Follow Up disabled.
			if (dsAccount.Tables["Account"] != null && dsAccount.Tables["Account"].Rows.Count > 0)
			{
				DataRow dr = dsAccount.Tables["Account"].Rows[0];
				drAccount = dr;
				// The balance uses the C format of the current culture, so 1250.5 shows as
				// $1,250.50 under en-US.
				lblAccount.Text = dr["ResidentName"].ToString() + " (#" + dr["ResidentNumber"].ToString() + ")   Payor: " + dr["Payor"].ToString()
					+ "   Status: " + dr["Status"].ToString() + "   Balance: " + Convert.ToDecimal(dr["AccountBalance"]).ToString("C")
					+ (TaskDescription.Length > 0 ? "   Task: " + TaskDescription : "");
			}
			else
			{
				lblAccount.Text = "No collection account";
				drAccount = null;
			}
			// The grids bind straight to the returned tables, so the tables read back from dgTasks
			// and dgNotes in btnFollowUp_Click are these same objects.
			dgTasks.DataSource = dsAccount.Tables["Tasks"];
			dgCharges.DataSource = dsAccount.Tables["Charges"];
			dgNotes.DataSource = dsAccount.Tables["Notes"];
			// Follow Up works through the account's follow-up tasks (type 4), so it is offered only where there are some
			btnFollowUp.Enabled = drAccount != null && dsAccount.Tables["Tasks"].Select("CollectionAccountID = " + drAccount["CollectionAccountID"] + " AND xCollectionTaskTypeID = 4").Length > 0;
		}

		private void btnFollowUp_Click(object sender, EventArgs e)
		{
			// The notes table goes to the dialog by ref, so the dialog may replace the reference
			// held in dtNote.
			DataTable dtNote = (DataTable)dgNotes.DataSource;
			frmCollectionFollowUpSave frm = new frmCollectionFollowUpSave();
			frm.Initialize(drAccount, (DataTable)dgTasks.DataSource, ref dtNote);
			frm.StartPosition = FormStartPosition.CenterParent;
			// OK: a follow-up task was completed or cancelled; the account is read again
			if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
				ShowAccount(CollectionAccountID, ResidentID, PayorID, TaskDescription);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// The first PanelList entry is hidden and removed before the next panel is added,
			// leaving that panel as the new first entry.
			ArrayList al = (ArrayList)Cache.GetCacheObject("PanelList");
			if (al.Count > 0)
			{
				((Control)al[0]).Visible = false;
				al.RemoveAt(0);
			}
			// The panel that opened this view is reused as it stands, only added to the list and
			// shown again.
			if (ReturnPanel != null)
			{
				al.Add(ReturnPanel);
				ReturnPanel.Visible = true;
				return;
			}
			// A new task list fills this view's parent and is given the filter values and account
			// table saved by SetPanelData.
			PanelCollectionsTaskList pnl = new PanelCollectionsTaskList();
			pnl.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(pnl);
			al.Add(pnl);
			pnl.Initialize(xCollectionStatusTaskID, UserID, PayorID, Priority, dtAccounts);
		}

		/// <summary>
		/// All three grids are read-only with no adding or deleting rows; Tasks and Notes stretch
		/// only sideways, while Charges is also anchored at the bottom and so takes any extra
		/// height.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblAccount = new System.Windows.Forms.Label();
			this.lblTasks = new System.Windows.Forms.Label();
			this.lblCharges = new System.Windows.Forms.Label();
			this.dgTasks = new System.Windows.Forms.DataGridView();
			this.dgCharges = new System.Windows.Forms.DataGridView();
			this.lblNotes = new System.Windows.Forms.Label();
			this.dgNotes = new System.Windows.Forms.DataGridView();
			this.btnFollowUp = new VelretoButton();
			this.btnBack = new VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgTasks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgCharges)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgNotes)).BeginInit();
			this.SuspendLayout();
			this.lblAccount.AutoSize = true;
			this.lblAccount.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblAccount.Location = new System.Drawing.Point(8, 8);
			this.lblAccount.Name = "lblAccount";
			this.lblTasks.AutoSize = true;
			this.lblTasks.Location = new System.Drawing.Point(8, 36);
			this.lblTasks.Name = "lblTasks";
			this.lblTasks.Text = "Collection Tasks";
			this.dgTasks.AllowUserToAddRows = false;
			this.dgTasks.AllowUserToDeleteRows = false;
			this.dgTasks.ReadOnly = true;
			this.dgTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgTasks.Location = new System.Drawing.Point(8, 54);
			this.dgTasks.Name = "dgTasks";
			this.dgTasks.Size = new System.Drawing.Size(784, 140);
			this.lblNotes.AutoSize = true;
			this.lblNotes.Location = new System.Drawing.Point(8, 202);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Text = "Notes";
			this.dgNotes.AllowUserToAddRows = false;
			this.dgNotes.AllowUserToDeleteRows = false;
			this.dgNotes.ReadOnly = true;
			this.dgNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgNotes.Location = new System.Drawing.Point(8, 220);
			this.dgNotes.Name = "dgNotes";
			this.dgNotes.Size = new System.Drawing.Size(784, 110);
			this.lblCharges.AutoSize = true;
			this.lblCharges.Location = new System.Drawing.Point(8, 338);
			this.lblCharges.Name = "lblCharges";
			this.lblCharges.Text = "Charges";
			this.dgCharges.AllowUserToAddRows = false;
			this.dgCharges.AllowUserToDeleteRows = false;
			this.dgCharges.ReadOnly = true;
			this.dgCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgCharges.Location = new System.Drawing.Point(8, 356);
			this.dgCharges.Name = "dgCharges";
			this.dgCharges.Size = new System.Drawing.Size(784, 194);
			this.btnFollowUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFollowUp.Location = new System.Drawing.Point(612, 558);
			this.btnFollowUp.Name = "btnFollowUp";
			this.btnFollowUp.Size = new System.Drawing.Size(92, 32);
			this.btnFollowUp.Text = "Follow Up";
			this.btnFollowUp.Click += new System.EventHandler(this.btnFollowUp_Click);
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Icon = "back_24";
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(712, 558);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.Text = "Back";
			this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			this.AccessibleName = "Collections Account View";
			this.Controls.Add(this.lblAccount);
			this.Controls.Add(this.lblTasks);
			this.Controls.Add(this.dgTasks);
			this.Controls.Add(this.lblCharges);
			this.Controls.Add(this.dgCharges);
			this.Controls.Add(this.lblNotes);
			this.Controls.Add(this.dgNotes);
			this.Controls.Add(this.btnFollowUp);
			this.Controls.Add(this.btnBack);
			this.Name = "PanelCollectionsAcctView";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgTasks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgCharges)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgNotes)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
