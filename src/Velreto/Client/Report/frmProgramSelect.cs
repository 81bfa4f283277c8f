using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Picks one program from a list (Description, Program_ID). SetPrograms preselects; on OK
	/// Program_ID and ProgramDescription hold the choice (Guid.Empty for a row with an empty id,
	/// such as "All Programs").
	/// </summary>
	public class frmProgramSelect : Form
	{
		private ListBox lstProgram;
		private VelretoButton btnOK;
		private VelretoButton btnCancel;
		private DataTable dtProgram;
		public Guid Program_ID = Guid.Empty;
		public string ProgramDescription = "";

		public frmProgramSelect()
		{
			this.lstProgram = new ListBox();
			this.btnOK = new VelretoButton();
			this.btnCancel = new VelretoButton();
			this.lstProgram.Location = new Point(8, 8);
			this.lstProgram.Size = new Size(320, 240);
			this.lstProgram.DoubleClick += new EventHandler(this.btnOK_Click);
			this.btnOK.Location = new Point(160, 256);
			this.btnOK.Size = new Size(80, 28);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(248, 256);
			this.btnCancel.Size = new Size(80, 28);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.lstProgram);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.CancelButton = this.btnCancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ClientSize = new Size(336, 292);
			this.Text = "Select Program";
		}

		/// <summary>
		/// Lists the programs of dtPrograms; the second table (programs a resident qualifies for)
		/// is not used here.
		/// </summary>
		public void Initialize(DataTable dtPrograms, DataTable dtQualified)
		{
			dtProgram = dtPrograms;
			lstProgram.DataSource = dtProgram;
			lstProgram.DisplayMember = "Description";
			lstProgram.SelectedIndex = -1;
		}

		public void SetPrograms(List<Guid> ProgramIDs)
		{
			for (int i = 0; i < dtProgram.Rows.Count; i++)
			{
				if (dtProgram.Rows[i]["Program_ID"] is Guid && ProgramIDs.Contains((Guid)dtProgram.Rows[i]["Program_ID"]))
				{
					lstProgram.SelectedIndex = i;
					return;
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (lstProgram.SelectedIndex < 0)
			{
				MessageBox.Show("You must select a program first.");
				return;
			}
			DataRowView row = (DataRowView)lstProgram.SelectedItem;
			Program_ID = (row["Program_ID"] is Guid) ? (Guid)row["Program_ID"] : Guid.Empty;
			ProgramDescription = row["Description"].ToString();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
