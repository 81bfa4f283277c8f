/*
 * Lists the facility's library tasks as one row control each and edits the selected one in the
 * detail fields at the bottom. Initialize reads the tasks into mdtTasks, rebuilds the rows and
 * reselects mintTaskID. A row's Edit sets mintTaskID and shows that task through ShowItem.
 * SaveItem writes the fields and keeps the ID that comes back, and Delete removes the task and
 * reloads. ClearItem resets to ID 0, so the next save creates a new task. mintTaskID is the one
 * piece of state that ties the rows, the fields and the server calls together.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
	/// <summary>
	/// The facility's task library (Facility Requirements tab "Task Library"): the library tasks that
	/// task sets (PanelEMRTaskSetTaskAdmin) and the task pickers (EMROrders CtrlTaskLibraryMultiSelectForm)
	/// list - description, type (Tasktype 0 Common, 1 Uncommon, as TaskTypeDesc names them) and
	/// category (xEMRTaskCategory). One CtrlTaskLibraryItem row per task: its Edit fills the fields
	/// below, Map Frequency shows its frequency (frmOrderFrequency), Delete (not offered for a task in
	/// use) removes it. A task's schedule is kept as it is. Read with EMROrder.EMRTaskLibraryAdmin_Select,
	/// saved with EMRTaskLibraryAdminItem_Update (a new task has ID 0), removed with
	/// EMRTaskLibraryAdminItem_Delete.
	/// </summary>
	public class PanelEMRTaskLibrary : PanelFacilitySetupEdit
	{
		/// <summary>
		/// Created once on the first Initialize and reused by every later reload, save and delete.
		/// </summary>
		private Velreto.Server.EMROrder mobjEMROrder;
		/// <summary>
		/// The last task list read from the server; ShowItem looks up the current task in it.
		/// </summary>
		private DataTable mdtTasks;
		/// <summary>
		/// ID of the task in the fields; 0 means a new, unsaved task.
		/// </summary>
		private int mintTaskID;

		private Panel pnlTasks;
		private Panel pnlDetail;
		private Label lblDescription;
		private TextBox txtDescription;
		private Label lblType;
		private ComboBox cboType;
		private Label lblCategory;
		private TextBox txtCategory;
		private Button btnNew;
		private Button btnSave;
		private Button btnCancel;

		public PanelEMRTaskLibrary()
		{
			InitializeComponent();
		}

		public override void Initialize()
		{
			context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (mobjEMROrder == null)
				mobjEMROrder = new Velreto.Server.EMROrder();
			mdtTasks = mobjEMROrder.EMRTaskLibraryAdmin_Select(context.OrgUnitID, context.GenerateKey()).Tables[0];
			// Disposing a child control also takes it out of pnlTasks.Controls, so this empties
			// the panel and frees the old rows; Controls.Clear alone would not dispose them.
			while (pnlTasks.Controls.Count > 0)
				pnlTasks.Controls[0].Dispose();
			// the library answers no document criteria for its tasks
			DataTable criteria = new DataTable("Criteria");
			criteria.Columns.Add("Description");
			// Rows are built in Description order, whatever order the server returned.
			foreach (DataRowView row in new DataView(mdtTasks, "", "Description", DataViewRowState.CurrentRows))
			{
				Velreto.Client.EMROrders.CtrlTaskLibraryItem item = new Velreto.Client.EMROrders.CtrlTaskLibraryItem();
				item.Initialize(row.Row, new DataView(criteria));
				item.OnEdit += new Velreto.Client.EMROrders.CtrlTaskLibraryItem.EditHandler(item_OnEdit);
				item.OnDelete += new Velreto.Client.EMROrders.CtrlTaskLibraryItem.DeleteHandler(item_OnDelete);
				item.OnEditFrequency += new Velreto.Client.EMROrders.CtrlTaskLibraryItem.EditFrequencyHandler(item_OnEditFrequency);
				// The count taken before Add is this row's index, so rows stack with no gap: the
				// third row's top is 2 × item.Height.
				item.SetBounds(0, pnlTasks.Controls.Count * item.Height, pnlTasks.ClientSize.Width, item.Height);
				item.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				pnlTasks.Controls.Add(item);
			}
			// the task shown before a save stays shown
			ShowSelected();
			// As a menu page the main window hides the page when leaving and reuses it.
			this.Visible = true;
		}

		protected override void ShowItem()
		{
			// For ID 0 or a task no longer in the list, no row matches and every field below is
			// reset.
			DataRow[] rows = mdtTasks.Select("EMRTaskLibraryID = " + mintTaskID);
			DataRow row = rows.Length == 0 ? null : rows[0];
			// Set back to 0 when the task has gone, so a later save inserts it as new instead of
			// updating a missing ID.
			mintTaskID = row == null ? 0 : Convert.ToInt32(row["EMRTaskLibraryID"]);
			txtDescription.Text = row == null ? "" : Convert.ToString(row["Description"]);
			// Tasktype is used as the list index, so 0 selects Common and 1 Uncommon; a null
			// Tasktype shows as Common.
			cboType.SelectedIndex = row == null || row["Tasktype"] == DBNull.Value ? 0 : Convert.ToInt32(row["Tasktype"]);
			txtCategory.Text = row == null ? "" : Convert.ToString(row["xEMRTaskCategory"]);
		}

		protected override void ClearItem()
		{
			mintTaskID = 0;
			txtDescription.Text = "";
			cboType.SelectedIndex = 0;
			txtCategory.Text = "";
			txtDescription.Focus();
		}

		protected override bool SaveItem()
		{
			// Only whitespace also counts as empty, because the text is trimmed first.
			if (txtDescription.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter a description for the task.");
				return false;
			}
			// The combo index is sent as the Tasktype. The returned ID replaces mintTaskID, so a
			// new task stays selected after the reload.
			mintTaskID = mobjEMROrder.EMRTaskLibraryAdminItem_Update(mintTaskID, context.OrgUnitID, txtDescription.Text.Trim(), cboType.SelectedIndex,
				txtCategory.Text.Trim(), context.UserName, context.GenerateKey());
			return true;
		}

		private void item_OnEdit(object ControlField, EventArgs EditArgs)
		{
			// When KeepChanges returns true, the current task and its fields stay as they are.
			if (KeepChanges())
				return;
			mintTaskID = ((Velreto.Client.EMROrders.CtrlTaskLibraryItem)ControlField).EMRTaskLibraryID;
			ShowSelected();
		}

		/// <summary>The row has asked before it raises this.</summary>
		private void item_OnDelete(object ControlField, EventArgs DeleteArgs)
		{
			int id = ((Velreto.Client.EMROrders.CtrlTaskLibraryItem)ControlField).EMRTaskLibraryID;
			mobjEMROrder.EMRTaskLibraryAdminItem_Delete(id, context.GenerateKey());
			// Deleting the task that is shown clears the selection; deleting another task leaves
			// it shown.
			if (id == mintTaskID)
				mintTaskID = 0;
			mblnEditMode = false;
			// The full reload rebuilds the rows without the deleted task.
			Initialize();
		}

		private void item_OnEditFrequency(object ControlField, EventArgs EditFrequencyArgs)
		{
			Velreto.Client.EMROrders.frmOrderFrequency frm = new Velreto.Client.EMROrders.frmOrderFrequency();
			// The task's library ID is passed with the mode string "Library".
			frm.Initialize(((Velreto.Client.EMROrders.CtrlTaskLibraryItem)ControlField).EMRTaskLibraryID, "Library");
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowDialog(this.ParentForm);
		}

		private void InitializeComponent()
		{
			this.pnlTasks = new Panel();
			this.pnlDetail = new Panel();
			this.lblDescription = new Label();
			this.txtDescription = new TextBox();
			this.lblType = new Label();
			this.cboType = new ComboBox();
			this.lblCategory = new Label();
			this.txtCategory = new TextBox();
			this.pnlDetail.SuspendLayout();
			this.SuspendLayout();
			this.pnlTasks.AutoScroll = true;
			this.pnlTasks.Dock = DockStyle.Fill;
			this.pnlTasks.Name = "pnlTasks";
			this.pnlDetail.Controls.Add(this.lblDescription);
			this.pnlDetail.Controls.Add(this.txtDescription);
			this.pnlDetail.Controls.Add(this.lblType);
			this.pnlDetail.Controls.Add(this.cboType);
			this.pnlDetail.Controls.Add(this.lblCategory);
			this.pnlDetail.Controls.Add(this.txtCategory);
			this.pnlDetail.Dock = DockStyle.Bottom;
			this.pnlDetail.Height = 120;
			this.pnlDetail.Name = "pnlDetail";
			this.lblDescription.Location = new System.Drawing.Point(10, 12);
			this.lblDescription.Size = new System.Drawing.Size(80, 20);
			this.lblDescription.Text = "Task:";
			this.txtDescription.Location = new System.Drawing.Point(95, 9);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(350, 20);
			this.txtDescription.TextChanged += new EventHandler(this.OnChanged);
			this.lblType.Location = new System.Drawing.Point(10, 42);
			this.lblType.Size = new System.Drawing.Size(80, 20);
			this.lblType.Text = "Type:";
			this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboType.Items.AddRange(new object[] { "Common", "Uncommon" });
			this.cboType.Location = new System.Drawing.Point(95, 39);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(120, 21);
			this.cboType.SelectionChangeCommitted += new EventHandler(this.OnChanged);
			this.lblCategory.Location = new System.Drawing.Point(230, 42);
			this.lblCategory.Size = new System.Drawing.Size(65, 20);
			this.lblCategory.Text = "Category:";
			this.txtCategory.Location = new System.Drawing.Point(295, 39);
			this.txtCategory.Name = "txtCategory";
			this.txtCategory.Size = new System.Drawing.Size(150, 20);
			this.txtCategory.TextChanged += new EventHandler(this.OnChanged);
			this.btnNew = AddButton(this.pnlDetail, "btnNew", "New", 10, 80, new EventHandler(this.btnNew_Click));
			this.btnSave = AddButton(this.pnlDetail, "btnSave", "Save", 95, 80, new EventHandler(this.btnSave_Click));
			this.btnCancel = AddButton(this.pnlDetail, "btnCancel", "Cancel", 180, 80, new EventHandler(this.btnCancel_Click));
			this.Controls.Add(this.pnlTasks);
			this.Controls.Add(this.pnlDetail);
			this.Name = "PanelEMRTaskLibrary";
			this.Size = new System.Drawing.Size(792, 574);
			this.pnlDetail.ResumeLayout(false);
			this.pnlDetail.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
