/*
 * Dialog that copies one group's security onto another group taken from the same DataSet.
 * Initialize stores the source group, names it in the label and binds every other group to the
 * target list. Copy checks that a target is chosen and asks for confirmation, because the target's
 * security is replaced. It then calls the server and sets Saved to 1 before closing with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Copies the panel and field security of one group (the group shown on
	/// PanelGroupPermissionAdmin) to another group (UserAdmin.CopyGroupSecurity). Saved is 1 once
	/// a copy was made, so the caller reloads.
	/// </summary>
	public class FormCopyGroupSecurity : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblTo;
		private Velreto.Client.Common.CustomComboBox cmbGroupTo;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnCancel;

		private int FromGroupID;
		/// <summary>
		/// Stays 0 when the user cancels or answers No.
		/// </summary>
		public int Saved;

		public FormCopyGroupSecurity()
		{
			InitializeComponent();
		}

		public void Initialize(DataSet ds, int GroupID)
		{
			FromGroupID = GroupID;
			DataRow[] from = ds.Tables["Group"].Select("GroupID = " + GroupID);
			// If the group's row is missing from the table, the label shows the numeric ID instead
			// of a name.
			lblFrom.Text = "Copy the security of group: " + (from.Length > 0 ? from[0]["GroupName"].ToString() : GroupID.ToString());
			cmbGroupTo.DisplayMember = "GroupName";
			cmbGroupTo.ValueMember = "GroupID";
			// Leaving out the source group keeps a group from being copied onto itself.
			cmbGroupTo.DataSource = new DataView(ds.Tables["Group"], "GroupID <> " + GroupID, "GroupName", DataViewRowState.CurrentRows);
			cmbGroupTo.SelectedIndex = -1;
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			if (cmbGroupTo.SelectedValue == null)
			{
				MessageBox.Show("Please select the group to copy to.", "Copy Group Security");
				return;
			}
			// Any answer other than Yes returns without a server call and leaves the dialog open.
			if (DialogResult.Yes != MessageBox.Show("The security of the selected group will be replaced. Continue?", "Copy Group Security", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;
			Velreto.Server.UserAdmin ua = new Velreto.Server.UserAdmin();
			ua.CopyGroupSecurity(FromGroupID, (int)cmbGroupTo.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Saved = 1;
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.cmbGroupTo = new Velreto.Client.Common.CustomComboBox();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblFrom.Location = new System.Drawing.Point(12, 12);
			this.lblFrom.Size = new System.Drawing.Size(360, 20);
			this.lblTo.Location = new System.Drawing.Point(12, 44);
			this.lblTo.Size = new System.Drawing.Size(80, 20);
			this.lblTo.Text = "To group:";
			this.cmbGroupTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroupTo.Location = new System.Drawing.Point(96, 40);
			this.cmbGroupTo.Name = "cmbGroupTo";
			this.cmbGroupTo.Size = new System.Drawing.Size(276, 21);
			this.btnCopy.Location = new System.Drawing.Point(216, 80);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(297, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 116);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.cmbGroupTo);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCopyGroupSecurity";
			this.ShowInTaskbar = false;
			this.Text = "Copy Group Security";
			this.ResumeLayout(false);
		}
	}
}
