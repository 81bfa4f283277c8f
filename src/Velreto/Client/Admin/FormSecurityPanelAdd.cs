/*
 * Adds panel access assignments for one group and facility, one per click of Add, without closing
 * the dialog. The panel list is the xPanel table of the access assignments the service returns for
 * the current user, sorted by panel name. The level list is shared with
 * FormPanelSecurityEdit.SecurityLevels. Each Add saves at once and then raises OnAddSecurityPanel,
 * so a listener can insert the node, and the dialog stays open for the next panel.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Gives a group access to one more panel at a facility: pick the panel and the level, Add
	/// saves the assignment (UserAdmin.SetAccessAssignmentPanelSecurity) and raises
	/// OnAddSecurityPanel so the security tree shows it.
	/// </summary>
	public class FormSecurityPanelAdd : System.Windows.Forms.Form
	{
		public delegate void AddSecurityPanelEventHandler(object sender, AddSecurityPanelEventArgs e);
		public event AddSecurityPanelEventHandler OnAddSecurityPanel;

		private System.Windows.Forms.Label lblPanel;
		private System.Windows.Forms.Label lblLevel;
		private Velreto.Client.Common.CustomComboBox cmbPanel;
		private Velreto.Client.Common.CustomComboBox cmbLevel;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnClose;

		private int GroupID;
		private int OrgUnitID;

		public FormSecurityPanelAdd(int GroupID, int OrgUnitID)
		{
			InitializeComponent();
			this.GroupID = GroupID;
			this.OrgUnitID = OrgUnitID;
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet ds = new Velreto.Server.UserAdmin().GetAccessAssignments(sc.UserID, sc.GenerateKey());
			cmbPanel.DisplayMember = "PanelName";
			cmbPanel.ValueMember = "xPanelID";
			cmbPanel.DataSource = new DataView(ds.Tables["xPanel"], "", "PanelName", DataViewRowState.CurrentRows);
			// Starting with no panel chosen leaves SelectedValue null, so the user must pick a
			// panel before the first Add succeeds.
			cmbPanel.SelectedIndex = -1;
			cmbLevel.DisplayMember = "Description";
			cmbLevel.ValueMember = "xSecurityLevelID";
			cmbLevel.DataSource = FormPanelSecurityEdit.SecurityLevels();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (cmbPanel.SelectedValue == null || cmbLevel.SelectedValue == null)
			{
				MessageBox.Show("Please select a panel and an access level.", "Add Panel Security");
				return;
			}
			// Both casts rely on the ValueMember columns holding ints; the null check above
			// guarantees that a row is selected.
			int xPanelID = (int)cmbPanel.SelectedValue;
			int level = (int)cmbLevel.SelectedValue;
			new Velreto.Server.UserAdmin().SetAccessAssignmentPanelSecurity(xPanelID, level, OrgUnitID, GroupID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// cmbPanel.Text is read for the event before the selection is cleared, which is why
			// clearing comes last.
			if (OnAddSecurityPanel != null)
				OnAddSecurityPanel(this, new AddSecurityPanelEventArgs(OrgUnitID, GroupID, xPanelID, level, cmbPanel.Text));
			// Only the panel is reset, so the chosen level carries over to the next assignment. A
			// second click without a new pick fails the check above instead of saving the same
			// panel again.
			cmbPanel.SelectedIndex = -1;
		}

		private void InitializeComponent()
		{
			this.lblPanel = new System.Windows.Forms.Label();
			this.lblLevel = new System.Windows.Forms.Label();
			this.cmbPanel = new Velreto.Client.Common.CustomComboBox();
			this.cmbLevel = new Velreto.Client.Common.CustomComboBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblPanel.Location = new System.Drawing.Point(12, 16);
			this.lblPanel.Size = new System.Drawing.Size(60, 20);
			this.lblPanel.Text = "Panel:";
			this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPanel.Location = new System.Drawing.Point(80, 12);
			this.cmbPanel.Name = "cmbPanel";
			this.cmbPanel.Size = new System.Drawing.Size(280, 21);
			this.lblLevel.Location = new System.Drawing.Point(12, 48);
			this.lblLevel.Size = new System.Drawing.Size(60, 20);
			this.lblLevel.Text = "Access:";
			this.cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLevel.Location = new System.Drawing.Point(80, 44);
			this.cmbLevel.Name = "cmbLevel";
			this.cmbLevel.Size = new System.Drawing.Size(200, 21);
			this.btnAdd.Location = new System.Drawing.Point(204, 84);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(285, 84);
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "Close";
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(372, 120);
			this.Controls.Add(this.lblPanel);
			this.Controls.Add(this.cmbPanel);
			this.Controls.Add(this.lblLevel);
			this.Controls.Add(this.cmbLevel);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSecurityPanelAdd";
			this.ShowInTaskbar = false;
			this.Text = "Add Panel Security";
			this.ResumeLayout(false);
		}
	}
}
