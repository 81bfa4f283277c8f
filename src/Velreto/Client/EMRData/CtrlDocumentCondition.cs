/*
 * A Windows Forms control for one condition row that adds a Type drop-down to switch its field
 * list between system fields and document fields. Initialize sets the type from the field name,
 * then calls the nine-argument overload. Changing the type re-filters the fields through
 * ResetFields. GetCondition fills the row through the base class, then adds the chosen field's
 * data type.
 */
using System;

namespace Velreto.Client.EMRData
{
	public class CtrlDocumentCondition : Velreto.Client.EMRData.CtrlDocumentConditionSuper
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;

		private Velreto.Client.Common.CustomComboBox cmbType;

		protected Velreto.Client.Common.CustomComboBox cmbOperator;

		protected Velreto.Client.Common.CustomComboBox cmbField;

		protected System.Windows.Forms.Label lblValue;

		protected System.Windows.Forms.Label lblOperator;

		protected System.Windows.Forms.GroupBox grpCondition;

		protected Velreto.Client.Common.CustomComboBox cmbJoin;

		protected Velreto.Client.Common.VelretoButton btnDown;

		protected Velreto.Client.Common.VelretoButton btnUp;

		protected Velreto.Client.Common.VelretoButton btnDelete;

		protected System.Windows.Forms.Label label2;

		public CtrlDocumentCondition()
		{
			// These fields hide the base fields of the same names, so they are null until copied
			// here; InitializeComponent dereferences them and must run after.
			this.grpCondition = base.grpCondition;
			this.cmbJoin = base.cmbJoin;
			this.btnDown = base.btnDown;
			this.btnUp = base.btnUp;
			this.btnDelete = base.btnDelete;
			this.cmbOperator = base.cmbOperator;
			this.cmbField = base.cmbField;
			this.lblValue = base.lblValue;
			this.lblOperator = base.lblOperator;
			this.label2 = base.label2;
			this.InitializeComponent();
		}

		public void Initialize(System.Data.DataTable dtFields, System.Data.DataTable dtOperators, string Schema, string FieldName, int xEMRDataOperatorID, string ResponseDisplay, string ResponseValue, string ResponseType, int xEMRDataJoinID, System.Data.DataTable dtDocGroups)
		{
			this.dtDocGroups = dtDocGroups;
			this.cmbType.Items.Add("System");
			this.cmbType.Items.Add("Document");
			this.cmbType.SelectedIndex = 0;
			// An empty name or one with the system prefix keeps "System" (index 0); any other name
			// selects "Document".
			if (FieldName.Length > 0 && !FieldName.StartsWith("~~*SYSTEM*~~"))
			{
				this.cmbType.SelectedIndex = 1;
			}
			this.Initialize(dtFields, dtOperators, Schema, FieldName, xEMRDataOperatorID, ResponseDisplay, ResponseValue, ResponseType, xEMRDataJoinID);
		}

		protected override void ResetFields(string pstrFieldName)
		{
			if (this.cmbType.SelectedIndex == 0)
			{
				// Brackets escape '*', which LIKE in a DataView treats as a wildcard; system
				// fields of type SYSTEMLocation are left out.
				System.Data.DataView dataView = new System.Data.DataView(this.dtFields, "FieldName LIKE '~~[*]SYSTEM[*]~~%' AND DataType <> 'SYSTEMLocation'", "FieldDisplay", System.Data.DataViewRowState.CurrentRows);
				this.cmbField.ValueMember = "FieldName";
				this.cmbField.DisplayMember = "FieldDisplay";
				this.cmbField.DataSource = dataView;
			}
			else
			{
				// The document list excludes RichText fields.
				System.Data.DataView dataView2 = new System.Data.DataView(this.dtFields, "FieldName NOT LIKE '~~[*]SYSTEM[*]~~%' AND DataType <> 'RichText'", "FieldDisplay", System.Data.DataViewRowState.CurrentRows);
				this.cmbField.ValueMember = "FieldName";
				this.cmbField.DisplayMember = "FieldDisplay";
				this.cmbField.DataSource = dataView2;
			}
			// A name absent from the filtered view is ignored here rather than thrown.
			try
			{
				this.cmbField.SelectedValue = pstrFieldName;
			}
			catch
			{
			}
		}

		public System.Data.DataRow GetCondition(System.Data.DataRow drCond)
		{
			base.GetCondition(ref drCond);
			// Rows.Find searches dtFields by its primary key, using the selected FieldName value.
			System.Data.DataRow dataRow = this.dtFields.Rows.Find(System.Convert.ToString(this.cmbField.SelectedValue));
			drCond["FieldType"] = System.Convert.ToString(dataRow["DataType"]);
			return drCond;
		}

		private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Does nothing until Initialized is true.
			if (this.Initialized)
			{
				this.ResetFields(((System.Windows.Forms.ComboBox)sender).SelectedItem.ToString());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the Type combo and its label at the left of the group box and positions the
		/// inherited controls to its right.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbType = new Velreto.Client.Common.CustomComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grpCondition.SuspendLayout();
			base.SuspendLayout();
			this.cmbOperator.Location = new System.Drawing.Point(324, 32);
			this.cmbOperator.Size = new System.Drawing.Size(72, 21);
			this.cmbField.Location = new System.Drawing.Point(136, 32);
			this.lblValue.Location = new System.Drawing.Point(404, 16);
			this.lblOperator.Location = new System.Drawing.Point(321, 16);
			this.grpCondition.Controls.Add(this.cmbType);
			this.grpCondition.Controls.Add(this.label1);
			this.grpCondition.Location = new System.Drawing.Point(3, 3);
			this.grpCondition.Size = new System.Drawing.Size(761, 59);
			this.grpCondition.TabIndex = 0;
			this.grpCondition.Controls.SetChildIndex(this.label2, 0);
			this.grpCondition.Controls.SetChildIndex(this.label1, 0);
			this.grpCondition.Controls.SetChildIndex(this.lblOperator, 0);
			this.grpCondition.Controls.SetChildIndex(this.lblValue, 0);
			this.grpCondition.Controls.SetChildIndex(this.cmbType, 0);
			this.grpCondition.Controls.SetChildIndex(this.cmbField, 0);
			this.grpCondition.Controls.SetChildIndex(this.cmbOperator, 0);
			this.grpCondition.Controls.SetChildIndex(this.btnDelete, 0);
			this.grpCondition.Controls.SetChildIndex(this.btnUp, 0);
			this.grpCondition.Controls.SetChildIndex(this.btnDown, 0);
			this.grpCondition.Controls.SetChildIndex(this.cmbJoin, 0);
			this.cmbJoin.Location = new System.Drawing.Point(617, 32);
			this.btnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDown.Location = new System.Drawing.Point(685, 33);
			this.btnDown.Padding = new System.Windows.Forms.Padding(0);
			this.btnDown.Size = new System.Drawing.Size(32, 23);
			this.btnDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnUp.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnUp.Location = new System.Drawing.Point(685, 8);
			this.btnUp.Padding = new System.Windows.Forms.Padding(0);
			this.btnUp.Size = new System.Drawing.Size(32, 24);
			this.btnUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDelete.Location = new System.Drawing.Point(723, 16);
			this.btnDelete.Padding = new System.Windows.Forms.Padding(0);
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label2.Location = new System.Drawing.Point(133, 16);
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.FormattingEnabled = true;
			this.cmbType.Location = new System.Drawing.Point(9, 32);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(121, 21);
			this.cmbType.TabIndex = 1;
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Type";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Name = "CtrlDocumentCondition";
			base.Size = new System.Drawing.Size(767, 67);
			this.grpCondition.ResumeLayout(false);
			this.grpCondition.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
