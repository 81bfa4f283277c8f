/*
 * Instruction set page built on the document set base page. Initialize loads every set and all
 * their conditions in one call. SetFormData rebuilds the condition panel from the shown set's
 * rows, giving each CtrlDocumentCondition the chosen type's field list and schema. Saving
 * validates, inserts or updates the set, then reloads everything so the saved state is shown
 * again.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.EMRData;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The facility's instruction sets (Facility Requirements tab "Instruction Sets"): a set names a
	/// document type and the conditions on that document's fields (CtrlDocumentCondition, the EMR
	/// data condition line) that decide whether an order's instructions apply; the document counts
	/// when done within the last N units, and IsCriteriaToAdminister says whether passing conditions
	/// mean administer (CtrlInstructionSetItem reads it so). Saved through the generated
	/// InstructionSetUpdate and InstructionSetConditionInsert: the set, then all its conditions
	/// again in their order.
	/// </summary>
	public class pnlInstructionSetAdmin : pnlDocumentSetsAdminSuper
	{
		protected DataTable mdtSetConditions;
		private NumericUpDown numLastXUnits;
		private ComboBox cboLastUnit;
		private CheckBox chkToAdminister;
		private Label lblLast;

		public pnlInstructionSetAdmin() : base()
		{
			InitializeComponent();
		}

		public override void Initialize()
		{
			// Runs first because it supplies context and mobjEMROrder, which the next call uses.
			base.Initialize();
			// The set list (first table) with every set's conditions, kept to show each set's own.
			DataSet dts = mobjEMROrder.InstructionSetSelect(context.OrgUnitID, true, context.GenerateKey());
			this.mdtSetConditions = dts.Tables["EMRInstructionSetCondition"];
			// mdtSetConditions must already be set here, since this call reaches SetFormData,
			// which filters that table.
			base.Initialize(dts.Tables[0]);
		}

		private string SchemaOf(int pintDocTypeID)
		{
			// Returns the SchemaDoc of the first EMRSchema row for the type. It returns an empty
			// schema when there is no such row, as with int.MinValue when no type is chosen.
			if (mdsDocTypes != null && mdsDocTypes.Tables.Contains("EMRSchema"))
				foreach (DataRow schema in mdsDocTypes.Tables["EMRSchema"].Select("DocumentTypeID = " + pintDocTypeID))
					return Convert.ToString(schema["SchemaDoc"]);
			return "<Schema />";
		}

		protected override void SetFormData(DataRowView rowCurrent)
		{
			// Removes from the last index down, so each removal does not shift the controls still
			// to visit; each one is disposed.
			for (int x = this.pnlConditions.Controls.Count; x > 0; x--)
			{
				Control ctl = this.pnlConditions.Controls[x - 1];
				this.pnlConditions.Controls.Remove(ctl);
				ctl.Dispose();
			}
			this.pnlConditions.SuspendLayout();

			// Must come before the conditions are added: it sets mintCurrentSetID, used in the
			// filter below, and mdtFields, handed to each new condition.
			base.SetFormData(rowCurrent);

			// A null row or missing value gives 0, and a negative count is raised to 0.
			numLastXUnits.Value = rowCurrent == null || rowCurrent["CriteriaLastXUnits"] == DBNull.Value ? 0 : Math.Max(0, Convert.ToInt32(rowCurrent["CriteriaLastXUnits"]));
			// The unit is stored as the list index: 0 Hours, 1 Days, 2 Weeks, 3 Months.
			cboLastUnit.SelectedIndex = rowCurrent == null || rowCurrent["CriteriaLastUnit"] == DBNull.Value ? 0 : Convert.ToInt32(rowCurrent["CriteriaLastUnit"]);
			// A new set, or one without a stored value, starts with administer checked.
			chkToAdminister.Checked = rowCurrent == null || rowCurrent["IsCriteriaToAdminister"] == DBNull.Value || Convert.ToBoolean(rowCurrent["IsCriteriaToAdminister"]);

			if (rowCurrent != null)
			{
				// Sorted by SortOrder, which SaveFormData writes as the panel index, so the
				// conditions come back in the order they were saved.
				foreach (DataRow dr in this.mdtSetConditions.Select("EMRInstructionSetID = " + this.mintCurrentSetID, "SortOrder", DataViewRowState.CurrentRows))
				{
					AddCondition(Convert.ToString(dr["FieldName"]), Convert.ToInt32(dr["xEMRDataOperatorID"]), Convert.ToString(dr["ResponseDisplay"]),
						Convert.ToString(dr["ResponseValue"]), Convert.ToString(dr["ResponseType"]), Convert.ToInt32(dr["xEMRDataJoinID"]));
				}
			}
			this.RedrawPanelControls();
			this.pnlConditions.ResumeLayout(false);
			this.pnlConditions.PerformLayout();
		}

		private CtrlDocumentCondition AddCondition(string pstrFieldName, int pintOperatorID, string pstrResponseDisplay, string pstrResponseValue, string pstrResponseType, int pintJoinID)
		{
			CtrlDocumentCondition ctl = new CtrlDocumentCondition();
			ctl.OnDelete += new CtrlDocumentConditionSuper.SetDeleteHandler(ctlCondition_OnDelete);
			this.pnlConditions.Controls.Add(ctl);
			// The fields and schema follow the document type selected when the condition is added.
			ctl.Initialize(mdtFields, ReportDataLists.Operators(), SchemaOf(cboDocType.SelectedValue == null ? int.MinValue : Convert.ToInt32(cboDocType.SelectedValue)),
				pstrFieldName, pintOperatorID, pstrResponseDisplay, pstrResponseValue, pstrResponseType, pintJoinID, null);
			return ctl;
		}

		protected override bool IsValid()
		{
			StringBuilder values = new StringBuilder();
			if (this.txtDescription.Text.Trim().Length == 0)
				values.AppendLine("The Description is required.");
			if (this.cboDocType.SelectedIndex < 0)
				values.AppendLine("The Document Type to associate with is required.");
			// All problems are gathered into one message. Conditions are numbered from 1 in panel
			// order and report through their own IsValid, where an empty string means valid.
			if (this.pnlConditions.Controls.Count == 0)
				values.AppendLine("Please add conditions to the Set.");
			for (int x = 0; x < this.pnlConditions.Controls.Count; x++)
			{
				string conditionError = ((CtrlDocumentConditionSuper)pnlConditions.Controls[x]).IsValid();
				if (conditionError.Length > 0)
					values.Append("Condition " + (x + 1).ToString() + ": " + conditionError);
			}
			if (values.Length > 0)
			{
				MessageBox.Show(values.ToString());
				return false;
			}
			return true;
		}

		protected override bool SaveFormData()
		{
			if (!IsValid())
				return false;

			int intDocTypeID = Convert.ToInt32(cboDocType.SelectedValue);
			// No selected grid row, as after New clears the selection, means a new set. The
			// returned ID becomes current so the reload reselects it.
			if (dgvSetList.SelectedRows.Count == 0)
			{
				mintCurrentSetID = mobjEMROrder.InstructionSetInsert(context.OrgUnitID, intDocTypeID, txtDescription.Text, (int)numLastXUnits.Value,
					cboLastUnit.SelectedIndex, chkToAdminister.Checked, radActive.Checked, context.UserName, context.GenerateKey());
			}
			else
			{
				mobjEMROrder.InstructionSetUpdate(mintCurrentSetID, context.OrgUnitID, intDocTypeID, txtDescription.Text, (int)numLastXUnits.Value,
					cboLastUnit.SelectedIndex, chkToAdminister.Checked, radActive.Checked, context.UserName, context.GenerateKey());
				// The panel's conditions replace the stored ones.
				mobjEMROrder.InstructionSetConditionDeleteAllSetConditions(mintCurrentSetID, context.GenerateKey());
			}

			// The table only shapes the blank row that GetCondition fills; rows are never added to
			// it.
			DataTable dt = new DataTable("EMRInstructionSetCondition");
			foreach (string column in new[] { "FieldName", "FieldDisplay", "ResponseValue", "ResponseDisplay", "ResponseType", "FieldType" })
				dt.Columns.Add(column, typeof(string));
			dt.Columns.Add("xEMRDataOperatorID", typeof(int));
			dt.Columns.Add("xEMRDataJoinID", typeof(int));
			// x is passed as the sort order, so the panel's top-to-bottom order is stored, with
			// the first condition getting 0.
			for (int x = 0; x < this.pnlConditions.Controls.Count; x++)
			{
				DataRow dr = ((CtrlDocumentCondition)this.pnlConditions.Controls[x]).GetCondition(dt.NewRow());
				mobjEMROrder.InstructionSetConditionInsert(mintCurrentSetID, Convert.ToString(dr["FieldName"]), Convert.ToString(dr["FieldDisplay"]),
					Convert.ToInt32(dr["xEMRDataOperatorID"]), Convert.ToString(dr["ResponseValue"]), Convert.ToString(dr["ResponseDisplay"]),
					Convert.ToString(dr["ResponseType"]), Convert.ToInt32(dr["xEMRDataJoinID"]), x, context.UserName, context.GenerateKey());
			}

			Initialize();
			return true;
		}

		protected override void btnDelete_Click(object sender, EventArgs e)
		{
			// Deletes only a stored set, and only while the button's Tag is 0.
			if (this.mintCurrentSetID > int.MinValue && Convert.ToInt32(this.btnDelete.Tag) == 0)
			{
				if (MessageBox.Show("Are you sure you want to delete the selected Instruction Set?", "Delete?", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					mobjEMROrder.InstructionSetDelete(this.mintCurrentSetID, context.GenerateKey());
					// The deleted ID is still current, so the reload finds no match and shows the
					// first set, or a blank form when none remain.
					this.Initialize();
				}
			}
		}

		protected override void btnAddCondition_Click(object sender, EventArgs e)
		{
			// A condition needs the document type's fields and schema, so a type must be chosen
			// first.
			if (cboDocType.SelectedIndex < 0)
			{
				MessageBox.Show("Please choose the Document Type first.");
				return;
			}
			this.pnlConditions.SuspendLayout();
			// A blank condition: no field, operator int.MinValue, join 0.
			CtrlDocumentCondition ctl = AddCondition(string.Empty, int.MinValue, string.Empty, string.Empty, string.Empty, 0);
			this.RedrawPanelControls();
			this.pnlConditions.ResumeLayout(false);
			this.pnlConditions.PerformLayout();
			this.pnlConditions.ScrollControlIntoView(ctl);
		}

		private void ctlCondition_OnDelete(object sender, EventArgs e)
		{
			this.pnlConditions.SuspendLayout();
			// The removal raises ControlRemoved, which turns on edit mode in the base page;
			// restacking then closes the gap.
			this.pnlConditions.Controls.Remove((Control)sender);
			this.RedrawPanelControls();
			this.pnlConditions.ResumeLayout(false);
			this.pnlConditions.PerformLayout();
		}

		/// <summary>
		/// Runs after the base page's layout, so it enlarges the criteria box and moves the Add
		/// button and condition panel down to make room.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLast = new Label();
			this.numLastXUnits = new NumericUpDown();
			this.cboLastUnit = new ComboBox();
			this.chkToAdminister = new CheckBox();
			this.grpDocCriteria.SuspendLayout();
			this.SuspendLayout();
			this.grpDocCriteria.Size = new System.Drawing.Size(330, 70);
			this.grpDocCriteria.Controls.Add(this.lblLast);
			this.grpDocCriteria.Controls.Add(this.numLastXUnits);
			this.grpDocCriteria.Controls.Add(this.cboLastUnit);
			this.grpDocCriteria.Controls.Add(this.chkToAdminister);
			this.lblLast.Location = new System.Drawing.Point(8, 20);
			this.lblLast.Size = new System.Drawing.Size(120, 20);
			this.lblLast.Text = "Done within the last";
			this.numLastXUnits.Location = new System.Drawing.Point(130, 18);
			this.numLastXUnits.Maximum = 999;
			this.numLastXUnits.Name = "numLastXUnits";
			this.numLastXUnits.Size = new System.Drawing.Size(60, 20);
			this.cboLastUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboLastUnit.Items.AddRange(new object[] { "Hours", "Days", "Weeks", "Months" });
			this.cboLastUnit.Location = new System.Drawing.Point(196, 17);
			this.cboLastUnit.Name = "cboLastUnit";
			this.cboLastUnit.Size = new System.Drawing.Size(120, 21);
			this.chkToAdminister.Location = new System.Drawing.Point(8, 44);
			this.chkToAdminister.Name = "chkToAdminister";
			this.chkToAdminister.Size = new System.Drawing.Size(300, 20);
			this.chkToAdminister.Text = "Administer when the conditions pass";
			this.btnAddCondition.Location = new System.Drawing.Point(10, 155);
			this.btnAddCondition.Text = "Add Condition";
			this.pnlConditions.Location = new System.Drawing.Point(10, 185);
			this.pnlConditions.Height = 325;
			this.numLastXUnits.ValueChanged += new EventHandler(this.OnChanged);
			this.cboLastUnit.SelectionChangeCommitted += new EventHandler(this.OnChanged);
			this.chkToAdminister.CheckedChanged += new EventHandler(this.OnChanged);
			this.Name = "pnlInstructionSetAdmin";
			this.grpDocCriteria.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
