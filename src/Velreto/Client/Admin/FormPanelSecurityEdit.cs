/*
 * Modal dialog that edits the access level stored on a single NodePanelSecurity. The constructor
 * binds the level list to the combo box and preselects the node's current level. OK copies the
 * chosen value back into the node and closes with DialogResult.OK. Cancel closes through the
 * button's DialogResult and leaves the node untouched.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Sets the access level of one panel assignment (a NodePanelSecurity of the security tree).
	/// OK writes the chosen level into the node; the caller saves it.
	/// </summary>
	public class FormPanelSecurityEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPanel;
		private Velreto.Client.Common.CustomComboBox cmbLevel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private NodePanelSecurity node;

		public FormPanelSecurityEdit(NodePanelSecurity node)
		{
			InitializeComponent();
			this.node = node;
			lblPanel.Text = node.Text;
			cmbLevel.DisplayMember = "Description";
			cmbLevel.ValueMember = "xSecurityLevelID";
			// DisplayMember and ValueMember are set before the data source is bound, and
			// SelectedValue only after it, because a value can only be matched once the list holds
			// rows.
			cmbLevel.DataSource = SecurityLevels();
			cmbLevel.SelectedValue = node.xSecurityLevel;
		}

		/// <summary>
		/// The levels a panel can be given, as SecurityContext.CheckAccess reports them.
		/// </summary>
		internal static DataTable SecurityLevels()
		{
			// The three rows carry the AccessLevel values as ints, so the ID column can be
			// compared directly with a node's xSecurityLevel.
			DataTable dt = new DataTable("xSecurityLevel");
			dt.Columns.Add("xSecurityLevelID", typeof(int));
			dt.Columns.Add("Description", typeof(string));
			dt.Rows.Add((int)AccessLevel.READ_ONLY, "Read Only");
			dt.Rows.Add((int)AccessLevel.READ_WRITE, "Read Write");
			dt.Rows.Add((int)AccessLevel.NO_ACCESS, "No Access");
			return dt;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (cmbLevel.SelectedValue == null)
			{
				MessageBox.Show("Please select an access level.");
				return;
			}
			// The int cast holds because ValueMember names the int column xSecurityLevelID.
			// Setting DialogResult is what closes the modal form, so the early return above keeps
			// the dialog open.
			node.xSecurityLevel = (int)cmbLevel.SelectedValue;
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblPanel = new System.Windows.Forms.Label();
			this.cmbLevel = new Velreto.Client.Common.CustomComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblPanel.Location = new System.Drawing.Point(12, 12);
			this.lblPanel.Size = new System.Drawing.Size(300, 20);
			this.cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLevel.Location = new System.Drawing.Point(12, 40);
			this.cmbLevel.Name = "cmbLevel";
			this.cmbLevel.Size = new System.Drawing.Size(200, 21);
			this.btnOK.Location = new System.Drawing.Point(156, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(237, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(324, 112);
			this.Controls.Add(this.lblPanel);
			this.Controls.Add(this.cmbLevel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPanelSecurityEdit";
			this.ShowInTaskbar = false;
			this.Text = "Panel Security";
			this.ResumeLayout(false);
		}
	}
}
