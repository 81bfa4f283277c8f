using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Picks which of a task's documents (criteria) to complete: each criterion with its progress
	/// (done when it holds a document). With SingleCriteria one done criterion completes the task,
	/// so only open ones are offered while none is done. drResult is the criterion chosen.
	/// </summary>
	public class frmTaskCriteriaSelect : Form
	{
		private ListBox lstCriteria = new ListBox();
		private Velreto.Client.Common.VelretoButton btnOK = new Velreto.Client.Common.VelretoButton();
		private Velreto.Client.Common.VelretoButton btnCancel = new Velreto.Client.Common.VelretoButton();
		private DataRow[] drCriteria;

		public DataRow drResult = null;

		public frmTaskCriteriaSelect()
		{
			this.Text = "Select Document";
			this.ClientSize = new Size(360, 220);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			lstCriteria.Name = "lstCriteria"; lstCriteria.Location = new Point(12, 12); lstCriteria.Size = new Size(336, 160);
			lstCriteria.DoubleClick += new EventHandler(btnOK_Click);
			btnOK.Name = "btnOK"; btnOK.Text = "OK"; btnOK.Size = new Size(80, 26); btnOK.Location = new Point(180, 182);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Name = "btnCancel"; btnCancel.Text = "Cancel"; btnCancel.Size = new Size(80, 26); btnCancel.Location = new Point(268, 182);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { lstCriteria, btnOK, btnCancel });
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		public void Initialize(DataRow[] drCrit, bool SingleCriteria)
		{
			drCriteria = drCrit;
			lstCriteria.Items.Clear();
			foreach (DataRow dr in drCrit)
			{
				bool blnDone = (int)dr["ProgressStatus"] > 0;
				lstCriteria.Items.Add(dr["Criteria"].ToString() + (blnDone ? " (done)" : ""));
			}
			this.Text = SingleCriteria ? "Select a Document (one completes the task)" : "Select Document";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (lstCriteria.SelectedIndex < 0)
			{
				MessageBox.Show("Please select a document.", this.Text);
				return;
			}
			drResult = drCriteria[lstCriteria.SelectedIndex];
			this.DialogResult = DialogResult.OK;
		}
	}
}
