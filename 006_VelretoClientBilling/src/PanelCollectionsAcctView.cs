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
	/// its collection tasks and the resident's charges (CollectionAccountViewSelect). Opened from the
	/// task list (SetPanelData; Back returns to the list) or from the resident's insurance
	/// (Initialize; Back returns to that panel).
	/// </summary>
	public class PanelCollectionsAcctView : CustomUserControl
	{
		private DataTable dtAccounts;
		private int xCollectionStatusTaskID;
		private int UserID;
		private int PayorID;
		private int Priority;
		private Control ReturnPanel;
		private SecurityContext sc;
		private System.Windows.Forms.Label lblAccount;
		private System.Windows.Forms.Label lblTasks;
		private System.Windows.Forms.Label lblCharges;
		private System.Windows.Forms.DataGridView dgTasks;
		private System.Windows.Forms.DataGridView dgCharges;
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
			this.ReturnPanel = Panel as Control;
			this.PayorID = PayorID;
			ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			ShowAccount(0, cContext.ID, PayorID, "");
		}

		/// <summary>From the task list: the chosen account; Back opens the list again with its filters.</summary>
		public void SetPanelData(ref DataTable dtAccounts, string TaskDescription, int ResidentID, int CollectionAccountID, int xCollectionStatusTaskID, int UserID, int PayorID, int Priority, string PanelName, PanelCollectionsTaskList Panel)
		{
			this.dtAccounts = dtAccounts;
			this.xCollectionStatusTaskID = xCollectionStatusTaskID;
			this.UserID = UserID;
			this.PayorID = PayorID;
			this.Priority = Priority;
			ShowAccount(CollectionAccountID, ResidentID, PayorID, TaskDescription);
		}

		private void ShowAccount(int CollectionAccountID, int ResidentID, int PayorID, string TaskDescription)
		{
			sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Billing srv = new Velreto.Server.Billing();
			DataSet dsAccount = srv.CollectionAccountViewSelect(CollectionAccountID, ResidentID, PayorID, sc.OrgUnitID, sc.GenerateKey());
			if (dsAccount.Tables["Account"] != null && dsAccount.Tables["Account"].Rows.Count > 0)
			{
				DataRow dr = dsAccount.Tables["Account"].Rows[0];
				lblAccount.Text = dr["ResidentName"].ToString() + " (#" + dr["ResidentNumber"].ToString() + ")   Payor: " + dr["Payor"].ToString()
					+ "   Status: " + dr["Status"].ToString() + "   Balance: " + Convert.ToDecimal(dr["AccountBalance"]).ToString("C")
					+ (TaskDescription.Length > 0 ? "   Task: " + TaskDescription : "");
			}
			else
			{
				lblAccount.Text = "No collection account";
			}
			dgTasks.DataSource = dsAccount.Tables["Tasks"];
			dgCharges.DataSource = dsAccount.Tables["Charges"];
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			ArrayList al = (ArrayList)Cache.GetCacheObject("PanelList");
			if (al.Count > 0)
			{
				((Control)al[0]).Visible = false;
				al.RemoveAt(0);
			}
			if (ReturnPanel != null)
			{
				al.Add(ReturnPanel);
				ReturnPanel.Visible = true;
				return;
			}
			PanelCollectionsTaskList pnl = new PanelCollectionsTaskList();
			pnl.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(pnl);
			al.Add(pnl);
			pnl.Initialize(xCollectionStatusTaskID, UserID, PayorID, Priority, dtAccounts);
		}

		private void InitializeComponent()
		{
			this.lblAccount = new System.Windows.Forms.Label();
			this.lblTasks = new System.Windows.Forms.Label();
			this.lblCharges = new System.Windows.Forms.Label();
			this.dgTasks = new System.Windows.Forms.DataGridView();
			this.dgCharges = new System.Windows.Forms.DataGridView();
			this.btnBack = new VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgTasks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgCharges)).BeginInit();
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
			this.dgTasks.Size = new System.Drawing.Size(784, 200);
			this.lblCharges.AutoSize = true;
			this.lblCharges.Location = new System.Drawing.Point(8, 262);
			this.lblCharges.Name = "lblCharges";
			this.lblCharges.Text = "Charges";
			this.dgCharges.AllowUserToAddRows = false;
			this.dgCharges.AllowUserToDeleteRows = false;
			this.dgCharges.ReadOnly = true;
			this.dgCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgCharges.Location = new System.Drawing.Point(8, 280);
			this.dgCharges.Name = "dgCharges";
			this.dgCharges.Size = new System.Drawing.Size(784, 270);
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
			this.Controls.Add(this.btnBack);
			this.Name = "PanelCollectionsAcctView";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgTasks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgCharges)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
