/*
 * Initialize fills a checked list with one item per row of the given table, reading the ID column
 * that matches the set type. The caller then sets SelectedIDs to tick the current sets before
 * showing the form, and reads SelectedIDs again after DialogResult.OK. Initialize must be called
 * first, because the setter only walks items already in the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Picks sets (instruction or documentation) for CtrlDocumentSetSelectionSuper: every set with a
	/// check box, the current ones ticked; OK hands back the ticked IDs in list order.
	/// </summary>
	public class frmDocumentSetSelectSuper : Form
	{
		private EMRDocumentSetType mSetType;
		private DataTable mtblSets;
		private CheckedListBox lstSets;
		private Button btnOK;
		private Button btnCancel;

		public frmDocumentSetSelectSuper()
		{
			InitializeComponent();
		}

		public void Initialize(EMRDocumentSetType pSetType, DataTable ptblSets)
		{
			mSetType = pSetType;
			mtblSets = ptblSets;
			Text = pSetType == EMRDocumentSetType.InstructionSet ? "Select Instruction Sets" : "Select Documentation Sets";
			lstSets.Items.Clear();
			foreach (DataRow row in mtblSets.Rows)
				lstSets.Items.Add(new SetItem(Convert.ToInt32(row[IDColumn]), Convert.ToString(row["Description"])));
		}

		/// <summary>
		/// Instruction sets use EMRInstructionSetID, and any other type uses EMRDocumentationSetID.
		/// </summary>
		private string IDColumn
		{
			get { return mSetType == EMRDocumentSetType.InstructionSet ? "EMRInstructionSetID" : "EMRDocumentationSetID"; }
		}

		public int[] SelectedIDs
		{
			get
			{
				List<int> ids = new List<int>();
				// CheckedItems keeps list order, which is the row order of the table.
				foreach (SetItem item in lstSets.CheckedItems)
					ids.Add(item.ID);
				return ids.ToArray();
			}
			set
			{
				for (int i = 0; i < lstSets.Items.Count; i++)
					lstSets.SetItemChecked(i, Array.IndexOf(value, ((SetItem)lstSets.Items[i]).ID) >= 0);
			}
		}

		/// <summary>
		/// Pairs an ID with its description; ToString supplies the text the CheckedListBox shows.
		/// </summary>
		private class SetItem
		{
			public readonly int ID;
			private readonly string mstrDescription;
			public SetItem(int id, string description) { ID = id; mstrDescription = description; }
			public override string ToString() { return mstrDescription; }
		}

		private void InitializeComponent()
		{
			this.lstSets = new CheckedListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lstSets.CheckOnClick = true;
			this.lstSets.Location = new System.Drawing.Point(10, 10);
			this.lstSets.Name = "lstSets";
			this.lstSets.Size = new System.Drawing.Size(320, 250);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(174, 270);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(255, 270);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(340, 305);
			this.Controls.Add(this.lstSets);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDocumentSetSelectSuper";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
