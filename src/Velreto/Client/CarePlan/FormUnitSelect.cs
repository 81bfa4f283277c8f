/*
 * Builds a list made of the facility itself, with ID 0 and the security context's name, followed
 * by its child units from the cached OrgUnitSupport table, sorted by name. The entry whose ID
 * matches the constructor argument is preselected. OK copies the chosen entry into the public
 * fields and closes. If the cached dataset is missing, only the facility entry appears.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// Picks the unit whose residents are listed: the whole facility (UnitID 0) or one of its
	/// units (xOrgUnitID 3) from the cached OrgUnitSupport table. UnitID and OrgUnitName hold the
	/// choice after OK.
	/// </summary>
	public class FormUnitSelect : Form
	{
		private ListBox lstUnit;
		private Button btnOK;
		private Button btnCancel;

		/// <summary>
		/// These fields are written only by OK, so after Cancel they keep their defaults: 0 and an
		/// empty name.
		/// </summary>
		public int UnitID;
		public string OrgUnitName = "";

		private class UnitItem
		{
			public int ID;
			public string Name;
			public UnitItem(int ID, string Name) { this.ID = ID; this.Name = Name; }
			public override string ToString() { return Name; }
		}

		public FormUnitSelect(int UnitID)
		{
			InitializeComponent();
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			lstUnit.Items.Add(new UnitItem(0, sContext.OrgUnitName));
			DataSet ds = (DataSet)Cache.GetCacheObject("OrgUnitSupport");
			if (ds != null && ds.Tables.Contains("OrgUnit"))
			{
				// The filter keeps rows of type 3 whose parent is the logged-in org unit. For
				// example, with OrgUnitID 12 the filter is "xOrgUnitID = 3 AND ParentID = 12".
				DataView dv = new DataView(ds.Tables["OrgUnit"], "xOrgUnitID = 3 AND ParentID = " + sContext.OrgUnitID.ToString(), "Name", DataViewRowState.CurrentRows);
				foreach (DataRowView row in dv)
					lstUnit.Items.Add(new UnitItem(Convert.ToInt32(row["OrgUnitID"]), row["Name"].ToString()));
			}
			// Passing 0 preselects the facility entry; an ID that is in neither list leaves
			// nothing selected.
			foreach (UnitItem item in lstUnit.Items)
				if (item.ID == UnitID)
					lstUnit.SelectedItem = item;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			UnitItem item = lstUnit.SelectedItem as UnitItem;
			// With nothing selected, OK and double-click do nothing and the dialog stays open.
			if (item == null)
				return;
			UnitID = item.ID;
			OrgUnitName = item.Name;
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
			this.lstUnit = new ListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lstUnit.Location = new Point(8, 8);
			this.lstUnit.Size = new Size(264, 212);
			this.lstUnit.Name = "lstUnit";
			this.lstUnit.DoubleClick += new EventHandler(this.btnOK_Click);
			this.btnOK.Location = new Point(116, 228);
			this.btnOK.Size = new Size(75, 26);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(197, 228);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(280, 262);
			this.Controls.AddRange(new Control[] { this.lstUnit, this.btnOK, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUnitSelect";
			this.ShowInTaskbar = false;
			this.Text = "Select Unit";
			this.ResumeLayout(false);
		}
	}
}
