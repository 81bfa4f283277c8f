/*
 * Dialog that lists the other facilities and asks the server to copy the current facility's
 * collection setup to the one chosen. Initialize must be called before the form is shown, because
 * it binds the list. Copy then sends the current OrgUnitID, the selected OrgUnitID and a freshly
 * generated key.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Copies the collection setup (statuses, tasks, groups) of the current facility to another
	/// facility (Maintenance.FacilityAdmin_CollectionCopy).
	/// </summary>
	public class FormCopyCollectionSetUp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTo;
		private Velreto.Client.Common.CustomComboBox cmbFacility;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnCancel;


		public FormCopyCollectionSetUp()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			cmbFacility.DisplayMember = "Name";
			cmbFacility.ValueMember = "OrgUnitID";
			// Keeps only OrgUnit rows whose xOrgUnitID is 2, excludes the current facility and
			// sorts by Name.
			cmbFacility.DataSource = new DataView(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["OrgUnit"], "xOrgUnitID = 2 AND OrgUnitID <> " + sc.OrgUnitID, "Name", DataViewRowState.CurrentRows);
			// Index -1 clears the automatic first selection, so the user has to choose and the
			// null check in btnCopy_Click does its job.
			cmbFacility.SelectedIndex = -1;
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			if (cmbFacility.SelectedValue == null)
			{
				MessageBox.Show("Please select the facility to copy to.", "Copy Collection Setup");
				return;
			}
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// The call runs before DialogResult is set. If it throws, the dialog is not closed
			// with OK.
			new Velreto.Server.Maintenance().FacilityAdmin_CollectionCopy(sc.OrgUnitID, (int)cmbFacility.SelectedValue, sc.GenerateKey());
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblTo = new System.Windows.Forms.Label();
			this.lblTo.Location = new System.Drawing.Point(12, 16);
			this.lblTo.Size = new System.Drawing.Size(100, 20);
			this.lblTo.Name = "lblTo";
			this.lblTo.Text = "Copy to facility:";
			this.Controls.Add(this.lblTo);
			this.cmbFacility = new Velreto.Client.Common.CustomComboBox();
			this.cmbFacility.Location = new System.Drawing.Point(116, 12);
			this.cmbFacility.Size = new System.Drawing.Size(260, 21);
			this.cmbFacility.Name = "cmbFacility";
			this.cmbFacility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cmbFacility);
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnCopy.Location = new System.Drawing.Point(220, 52);
			this.btnCopy.Size = new System.Drawing.Size(75, 23);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			this.Controls.Add(this.btnCopy);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Location = new System.Drawing.Point(301, 52);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);

			this.ClientSize = new System.Drawing.Size(388, 88);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCopyCollectionSetUp";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy Collection Setup";
		}
	}
}
