/*
 * A fixed-size modal dialog: the constructor fills a list with six fixed remarks, the caller
 * preselects one, and OK or a double-click on the list confirms the choice.
 */
namespace Velreto.Client.Census
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Picks the Medicare denial reason (the X4 remark) a UB-04 claim override puts at the front of
	/// its remarks: one of the standard denial phrases the override panel looks for in the remarks.
	/// Initialize selects the current one; OK hands the choice back in Result.
	/// </summary>
	public class frmX4Remarks : System.Windows.Forms.Form
	{
		private ListBox lstRemarks;
		private Velreto.Client.Common.VelretoButton btnOK;
		private Velreto.Client.Common.VelretoButton btnCancel;

		/// <summary>The chosen remark; empty until OK.</summary>
		public string Result = "";

		public frmX4Remarks()
		{
			InitializeComponent();
			lstRemarks.Items.AddRange(new object[] {
				"No 3-day prior hospital stay",
				"Not Transferred within 30 days of hospital discharge",
				"100 Benefit Days Exhausted",
				"No 60-day break in Daily Skilled Care",
				"Medical Necessity Requirements Not Met",
				"Daily Skilled Care Requirements Not Met"});
		}

		public void Initialize(string X4Remark)
		{
			// IndexOf gives -1 for text not in the list, which leaves nothing selected.
			lstRemarks.SelectedIndex = lstRemarks.Items.IndexOf(X4Remark);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// With nothing chosen the dialog stays open and Result keeps its earlier value.
			if (lstRemarks.SelectedIndex < 0)
			{
				MessageBox.Show("Remark Required");
				return;
			}
			Result = lstRemarks.SelectedItem.ToString();
			// Setting DialogResult makes ShowDialog return OK to the caller, who then reads
			// Result.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.lstRemarks = new ListBox();
			this.btnOK = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			this.lstRemarks.Location = new System.Drawing.Point(8, 8);
			this.lstRemarks.Name = "lstRemarks";
			this.lstRemarks.Size = new System.Drawing.Size(360, 95);
			this.lstRemarks.TabIndex = 0;
			this.lstRemarks.DoubleClick += new System.EventHandler(this.btnOK_Click);
			this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOK.Icon = "save_24";
			this.btnOK.Location = new System.Drawing.Point(202, 112);
			this.btnOK.Name = "btnOK";
			this.btnOK.ReadOnlyDisabled = false;
			this.btnOK.Size = new System.Drawing.Size(80, 32);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.Location = new System.Drawing.Point(288, 112);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 152);
			this.Controls.Add(this.lstRemarks);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmX4Remarks";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Denial Reason (X4)";
			this.ResumeLayout(false);
		}
	}
}
