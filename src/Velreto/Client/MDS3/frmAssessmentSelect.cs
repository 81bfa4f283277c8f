/*
 * Shows the given assessments in a read-only, single-selection grid. OK stores the current row's
 * MDS3AssessmentID in SelectedID and closes with DialogResult.OK; Cancel leaves SelectedID at
 * int.MinValue.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.MDS3
{
	/// <summary>
	/// Lists a resident's prior assessments (rows of MDS3_CanPromptToCopyPrevious) so the user can
	/// pick the one the new assessment copies its data from. SelectedID is the picked row's
	/// MDS3AssessmentID once the dialog closes with OK.
	/// </summary>
	public class frmAssessmentSelect : Form
	{
		private DataGridView grdAssessments;
		private Button btnOK;
		private Button btnCancel;
		private int mintSelectedID = int.MinValue;

		public frmAssessmentSelect()
		{
			InitializeComponent();
		}

		public int SelectedID
		{
			get { return mintSelectedID; }
		}

		public void Initialize(DataView pAssessments)
		{
			this.grdAssessments.DataSource = pAssessments;
			// With no rows, OK stays disabled and SelectedID keeps int.MinValue.
			this.btnOK.Enabled = pAssessments.Count > 0;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.grdAssessments.CurrentRow == null)
				return;
			DataRowView drv = (DataRowView)this.grdAssessments.CurrentRow.DataBoundItem;
			// The bound view must have an int MDS3AssessmentID column, or this cast throws.
			mintSelectedID = (int)drv["MDS3AssessmentID"];
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.grdAssessments = new DataGridView();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.grdAssessments)).BeginInit();
			this.SuspendLayout();
			// 
			// grdAssessments
			// 
			this.grdAssessments.AllowUserToAddRows = false;
			this.grdAssessments.AllowUserToDeleteRows = false;
			this.grdAssessments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdAssessments.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			this.grdAssessments.Location = new System.Drawing.Point(12, 12);
			this.grdAssessments.MultiSelect = false;
			this.grdAssessments.Name = "grdAssessments";
			this.grdAssessments.ReadOnly = true;
			this.grdAssessments.RowHeadersVisible = false;
			this.grdAssessments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grdAssessments.Size = new System.Drawing.Size(460, 200);
			this.grdAssessments.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(316, 222);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(397, 222);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// frmAssessmentSelect
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(484, 257);
			this.Controls.Add(this.grdAssessments);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAssessmentSelect";
			this.Text = "Copy from a prior assessment";
			((System.ComponentModel.ISupportInitialize)(this.grdAssessments)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
