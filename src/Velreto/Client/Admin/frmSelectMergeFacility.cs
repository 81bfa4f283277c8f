/*
 * Records which facility to keep and lets the user pick another facility from the given list to
 * merge into it. Initialize stores the kept ID and removes it from the choices. OK stores the
 * picked ID and closes with OK, and the caller reads both IDs back.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Picks the medical facility to merge with the one shown on PanelFacilityContact (same
	/// national provider ID). MergeFacility1 is the facility kept, MergeFacility2 the one merged
	/// into it.
	/// </summary>
	public class frmSelectMergeFacility : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFacility;
		private System.Windows.Forms.Label lblMerge;
		private Velreto.Client.Common.CustomComboBox cmbMerge;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public int MergeFacility1;
		public int MergeFacility2;

		public frmSelectMergeFacility()
		{
			InitializeComponent();
		}

		public void Initialize(int ID, string Name, DataTable MergeList)
		{
			MergeFacility1 = ID;
			lblFacility.Text = "Keep: " + Name;
			cmbMerge.DisplayMember = "Name";
			cmbMerge.ValueMember = "ID";
			// The row filter is built from the kept ID, so ID 12 gives "ID <> 12" and a facility
			// can never be merged into itself.
			cmbMerge.DataSource = new DataView(MergeList, "ID <> " + ID, "Name", DataViewRowState.CurrentRows);
			cmbMerge.SelectedIndex = -1;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (cmbMerge.SelectedValue == null)
			{
				MessageBox.Show("Please select the facility to merge.", "Merge Facility");
				return;
			}
			MergeFacility2 = (int)cmbMerge.SelectedValue;
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblFacility = new System.Windows.Forms.Label();
			this.lblFacility.Location = new System.Drawing.Point(12, 12);
			this.lblFacility.Size = new System.Drawing.Size(360, 20);
			this.lblFacility.Name = "lblFacility";
			this.lblFacility.Text = "";
			this.Controls.Add(this.lblFacility);
			this.lblMerge = new System.Windows.Forms.Label();
			this.lblMerge.Location = new System.Drawing.Point(12, 44);
			this.lblMerge.Size = new System.Drawing.Size(90, 20);
			this.lblMerge.Name = "lblMerge";
			this.lblMerge.Text = "Merge into it:";
			this.Controls.Add(this.lblMerge);
			this.cmbMerge = new Velreto.Client.Common.CustomComboBox();
			this.cmbMerge.Location = new System.Drawing.Point(104, 40);
			this.cmbMerge.Size = new System.Drawing.Size(260, 21);
			this.cmbMerge.Name = "cmbMerge";
			this.cmbMerge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cmbMerge);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Location = new System.Drawing.Point(208, 80);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.Controls.Add(this.btnOK);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Location = new System.Drawing.Point(289, 80);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);

			this.ClientSize = new System.Drawing.Size(376, 116);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectMergeFacility";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Merge Facility";
		}
	}
}
