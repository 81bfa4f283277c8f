using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMRSecurity
{
	/// <summary>
	/// Picks the user or role a security panel shows: the users (EMRUser) and roles (EMRRole) of
	/// the panel's data, by Name. KEY is the picked row's ID ("A12" a user, "B5"/"C7" a role), or
	/// empty when the dialog is cancelled.
	/// </summary>
	public class frmUserRole : Form
	{
		private string mKEY = "";
		private DataTable dtChoice;
		private ListBox lstUserRole;
		private Button btnOK;
		private Button btnCancel;

		public frmUserRole()
		{
			Text = "Select User or Role";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(320, 360);

			lstUserRole = new ListBox();
			lstUserRole.Location = new Point(8, 8);
			lstUserRole.Size = new Size(304, 304);
			lstUserRole.DoubleClick += new EventHandler(btnOK_Click);

			btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(156, 322);
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(237, 322);
			btnCancel.DialogResult = DialogResult.Cancel;

			Controls.Add(lstUserRole);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		public string KEY
		{
			get { return mKEY; }
		}

		/// <summary>
		/// Lists the users, then the roles, and selects the current one (AssignType 1 user,
		/// 2 and 3 roles).
		/// </summary>
		public void Initialize(DataSet dsData, int AssignID, int AssignType)
		{
			dtChoice = new DataTable("Choice");
			dtChoice.Columns.Add(new DataColumn("ID", typeof(string)));
			dtChoice.Columns.Add(new DataColumn("Name", typeof(string)));
			foreach (string table in new string[] { "EMRUser", "EMRRole" })
			{
				if (!dsData.Tables.Contains(table))
				{
					continue;
				}
				foreach (DataRowView drv in new DataView(dsData.Tables[table], "", "Name", DataViewRowState.CurrentRows))
				{
					dtChoice.Rows.Add(new object[] { drv["ID"].ToString(), (table == "EMRUser" ? "User: " : "Role: ") + drv["Name"].ToString() });
				}
			}
			lstUserRole.DataSource = dtChoice;
			lstUserRole.DisplayMember = "Name";
			lstUserRole.ValueMember = "ID";
			lstUserRole.SelectedIndex = -1;
			string current = (AssignType == 1 ? "A" : AssignType == 2 ? "B" : "C") + AssignID.ToString();
			for (int i = 0; i < dtChoice.Rows.Count; i++)
			{
				if (dtChoice.Rows[i]["ID"].ToString() == current)
				{
					lstUserRole.SelectedIndex = i;
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (lstUserRole.SelectedIndex < 0)
			{
				MessageBox.Show("You must select a user or role.");
				return;
			}
			mKEY = dtChoice.Rows[lstUserRole.SelectedIndex]["ID"].ToString();
			DialogResult = DialogResult.OK;
		}
	}
}
