/*
 * Edits the description, instructions and inactive flag of one medication order-set item.
 * Initialize stores the ids. For an existing item (id above zero) it also loads the current values
 * from the facility's order library. Save requires a description, sends everything through
 * OrderSetOrderInsert with the item's id, and then closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Adds or edits a medication order of an order set; the order library keeps its medication
	/// items as the orders of set -99 (EMROrderSetID). Description (drug and strength),
	/// instructions and inactive; Save sends them through EMROrder.OrderSetOrderInsert (OrderType 1).
	/// </summary>
	public class frmOrderSetMedicationNew : Form
	{
		private int EMROrderSetOrderID;
		private int EMROrderSetID;
		private bool LibraryItem;
		private TextBox txtDescription = new TextBox();
		private TextBox txtInstructions = new TextBox();
		private CheckBox chkInactive = new CheckBox();
		private Button btnSave = new Button();
		private Button btnCancel = new Button();

		public frmOrderSetMedicationNew()
		{
			Text = "Add/Edit Medication Library Item";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Controls.Add(new Label { Text = "Medication", Left = 10, Top = 13, AutoSize = true });
			txtDescription.Name = "txtDescription";
			txtDescription.SetBounds(100, 10, 330, 20);
			Controls.Add(new Label { Text = "Instructions", Left = 10, Top = 43, AutoSize = true });
			txtInstructions.Name = "txtInstructions";
			txtInstructions.Multiline = true;
			txtInstructions.SetBounds(100, 40, 330, 60);
			chkInactive.Name = "chkInactive";
			chkInactive.Text = "Inactive";
			chkInactive.SetBounds(100, 106, 100, 20);
			btnSave.Name = "btnSave";
			btnSave.Text = "Save";
			btnSave.SetBounds(250, 135, 85, 25);
			btnSave.Click += new EventHandler(btnSave_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(345, 135, 85, 25);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { txtDescription, txtInstructions, chkInactive, btnSave, btnCancel });
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(445, 170);
		}

		public void Initialize(int EMROrderSetOrderID, int EMROrderSetID, bool LibraryItem)
		{
			this.EMROrderSetOrderID = EMROrderSetOrderID;
			this.EMROrderSetID = EMROrderSetID;
			this.LibraryItem = LibraryItem;
			// An id of zero or less means a new item, so the fields stay blank.
			if (EMROrderSetOrderID <= 0)
				return;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet ds = new Velreto.Server.EMROrder().EMROrderLibraryItems_Select(sContext.OrgUnitID, sContext.GenerateKey());
			// The filter text is built from the id. Only a medication entry (OrderType 1) with
			// that id matches; if several rows match, the last one's values stay in the fields.
			foreach (DataRow dr in ds.Tables["EMROrderLibraryItem"].Select("EMROrderLibraryItemID = " + EMROrderSetOrderID + " AND OrderType = 1"))
			{
				txtDescription.Text = dr["Description"].ToString();
				txtInstructions.Text = dr["Instructions"].ToString();
				// A null Inactive reads as active; only the value 1 ticks the box.
				chkInactive.Checked = dr["Inactive"] != DBNull.Value && Convert.ToInt32(dr["Inactive"]) == 1;
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// A description of only whitespace counts as empty, and the trimmed text is what gets
			// saved.
			if (txtDescription.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, "Please enter the medication.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// The item's id is passed twice: first as the order-set order id, and, for a library
			// item only, in a later argument that otherwise gets 0. The inactive box is sent as 1
			// or 0.
			new Velreto.Server.EMROrder().OrderSetOrderInsert(EMROrderSetOrderID, EMROrderSetID, txtDescription.Text.Trim(), 0, 0, txtInstructions.Text.Trim(), "", 0,
				(int)Cache.OrderType.Medication, 0, null, sContext.GenerateKey(), 0, LibraryItem ? EMROrderSetOrderID : 0, 0, 0, 0, 0, 0, 0, 0, DateTime.Now,
				chkInactive.Checked ? 1 : 0, 0, sContext.OrgUnitID);
			DialogResult = DialogResult.OK;
		}
	}
}
