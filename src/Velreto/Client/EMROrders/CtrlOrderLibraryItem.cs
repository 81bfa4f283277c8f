/*
 * Shows one order library item as a row in the library list: bold description, order kind,
 * category, and Edit and Delete links. Initialize fills the row from a data row and keeps the item
 * id and order type for the list to read. The links only raise OnEdit or OnDelete with the control
 * itself as sender, so the list does the editing and deleting.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// One order library item in the library list (PanelEMROrderLibrary): its description,
	/// kind and category, with Edit and Delete (Delete asks first) raised to the list.
	/// </summary>
	public class CtrlOrderLibraryItem : UserControl
	{
		public delegate void DeleteHandler(Object c, EventArgs RefreshArgs);
		public delegate void EditHandler(Object c, EventArgs RefreshArgs);
		public event DeleteHandler OnDelete;
		public event EditHandler OnEdit;

		/// <summary>
		/// Kept from Initialize so the list's handlers can find the item through the sender.
		/// </summary>
		private int mintEMROrderLibraryItemID;
		private int mintOrderType;
		private Label lblDescription = new Label();
		private Label lblType = new Label();
		private Label lblCategory = new Label();
		private LinkLabel lnkEdit = new LinkLabel();
		private LinkLabel lnkDelete = new LinkLabel();

		public CtrlOrderLibraryItem()
		{
			lblDescription.Name = "lblDescription";
			lblDescription.SetBounds(4, 6, 330, 18);
			lblDescription.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
			lblType.Name = "lblType";
			lblType.SetBounds(340, 6, 130, 18);
			lblCategory.Name = "lblCategory";
			lblCategory.SetBounds(475, 6, 150, 18);
			lnkEdit.Name = "lnkEdit";
			lnkEdit.Text = "Edit";
			lnkEdit.SetBounds(630, 6, 40, 18);
			lnkEdit.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkEdit_LinkClicked);
			lnkDelete.Name = "lnkDelete";
			lnkDelete.Text = "Delete";
			lnkDelete.SetBounds(675, 6, 50, 18);
			lnkDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkDelete_LinkClicked);
			Controls.AddRange(new Control[] { lblDescription, lblType, lblCategory, lnkEdit, lnkDelete });
			BorderStyle = BorderStyle.FixedSingle;
			Size = new System.Drawing.Size(730, 28);
		}

		public int EMROrderLibraryItemID
		{
			get { return mintEMROrderLibraryItemID; }
		}

		public int OrderType
		{
			get { return mintOrderType; }
		}

		/// <summary>Shows one row of EMROrderLibraryItems_Select's EMROrderLibraryItem table.</summary>
		public void Initialize(DataRow dr)
		{
			// The direct casts need both columns typed as Int32; any other type throws.
			mintEMROrderLibraryItemID = (int)dr["EMROrderLibraryItemID"];
			mintOrderType = (int)dr["OrderType"];
			lblDescription.Text = dr["Description"].ToString();
			// Any order type other than the three named ones is shown as General.
			switch (mintOrderType)
			{
				case (int)Cache.OrderType.Medication: lblType.Text = "Medication"; break;
				case (int)Cache.OrderType.Therapy: lblType.Text = "Therapy-Treatment"; break;
				case (int)Cache.OrderType.Nursing: lblType.Text = "Nursing-Treatment"; break;
				default: lblType.Text = "General"; break;
			}
			// The category column is optional; without it the category shows blank.
			lblCategory.Text = dr.Table.Columns.Contains("xEMROrderLibraryCategory") ? dr["xEMROrderLibraryCategory"].ToString() : "";
			// Only an Inactive value of exactly 1 greys the description; DBNull or a missing
			// column leave it as it is.
			if (dr.Table.Columns.Contains("Inactive") && dr["Inactive"] != DBNull.Value && Convert.ToInt32(dr["Inactive"]) == 1)
				lblDescription.ForeColor = System.Drawing.Color.Gray;
		}

		private void lnkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (OnEdit != null)
				OnEdit(this, EventArgs.Empty);
		}

		private void lnkDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// OnDelete is raised only after the user answers Yes; No, or having no handler, leaves
			// the item as it is.
			if (MessageBox.Show(this, "Delete the library item " + lblDescription.Text + "?", "Order Library", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && OnDelete != null)
				OnDelete(this, EventArgs.Empty);
		}
	}
}
