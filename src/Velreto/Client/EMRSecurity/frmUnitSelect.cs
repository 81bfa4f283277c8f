using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMRSecurity
{
	/// <summary>
	/// Picks the units of a facility (the OrgUnit rows of the cached OrgUnitSupport whose ParentID
	/// is the facility) a resident restriction covers. Saved is true when closed with Save, and
	/// alSaved then holds the checked units' OrgUnitIDs.
	/// </summary>
	public class frmUnitSelect : Form
	{
		public bool Saved = false;
		public List<string> alSaved = new List<string>();

		private CheckedListBox chkUnits;
		private Button btnSave;
		private Button btnCancel;
		private List<int> lstUnitIDs = new List<int>();

		public frmUnitSelect()
		{
			Text = "Select Units";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(300, 340);

			chkUnits = new CheckedListBox();
			chkUnits.CheckOnClick = true;
			chkUnits.Location = new Point(8, 8);
			chkUnits.Size = new Size(284, 290);

			btnSave = new Button();
			btnSave.Text = "Save";
			btnSave.Location = new Point(136, 306);
			btnSave.Click += new EventHandler(btnSave_Click);

			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.Location = new Point(217, 306);
			btnCancel.DialogResult = DialogResult.Cancel;

			Controls.Add(chkUnits);
			Controls.Add(btnSave);
			Controls.Add(btnCancel);
			CancelButton = btnCancel;
		}

		/// <summary>
		/// Lists the facility's units by name, checking those whose ID is in dtUnit's UnitID column.
		/// </summary>
		public void Initialize(int FacilityID, DataTable dtUnit)
		{
			DataSet dsCache = (DataSet)Cache.GetCacheObject("OrgUnitSupport");
			foreach (DataRowView drv in new DataView(dsCache.Tables["OrgUnit"], "ParentID = " + FacilityID.ToString(), "Name", DataViewRowState.CurrentRows))
			{
				int unitID = Convert.ToInt32(drv["OrgUnitID"]);
				lstUnitIDs.Add(unitID);
				chkUnits.Items.Add(drv["Name"].ToString(), dtUnit != null && dtUnit.Select("UnitID = " + unitID.ToString()).Length > 0);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			alSaved.Clear();
			foreach (int index in chkUnits.CheckedIndices)
			{
				alSaved.Add(lstUnitIDs[index].ToString());
			}
			Saved = true;
			DialogResult = DialogResult.OK;
		}
	}
}
