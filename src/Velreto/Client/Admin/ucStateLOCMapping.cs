/*
 * Shows one level of care as a label beside a drop-down of state Medicaid levels of care, bound to
 * the data passed to Initialize. Initialize runs after construction, and from then on each change
 * of selection writes the chosen ID into a public field that callers read. EnableAll locks or
 * unlocks only the drop-down.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// One row mapping a level of care to a state Medicaid level of care. The chosen ID is read
	/// from xStateMedicaidLOCID.
	/// </summary>
	public class ucStateLOCMapping : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds the selected state Medicaid level-of-care ID, with 0 meaning no selection.
		/// </summary>
		public int xStateMedicaidLOCID;
		public int XREFStateMedicaidLOCLevelofCareID;
		public int xLevelOfCareID;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblLOC;
		private System.Windows.Forms.Panel panel1;
		private Velreto.Client.Common.CustomComboBox cmbStateLOC;

		public ucStateLOCMapping()
		{
			InitializeComponent();
		}

		public void Initialize(int XREFStateMedicaidLOCLevelofCareID, int xStateMedicaidLOCID, DataRowView drxLevelOfCare, DataView dvxStateMedicaidLOC)
		{
			// The cast is direct, so the row's xLevelOfCareID column must hold a non-null Int32.
			this.xLevelOfCareID = (Int32)drxLevelOfCare["xLevelOfCareID"];
			this.XREFStateMedicaidLOCLevelofCareID = XREFStateMedicaidLOCLevelofCareID;
			lblLOC.Text = drxLevelOfCare["Description"].ToString();

			// ValueMember is set before DataSource, so SelectedIndexChanged raised during binding
			// sees an ID in SelectedValue, and the Int32 cast holds.
			cmbStateLOC.ValueMember = "xStateMedicaidLOCID";
			cmbStateLOC.DisplayMember = "Description";
			// Binding can raise SelectedIndexChanged, so the field may briefly hold the first
			// row's ID before the stored ID is selected below.
			cmbStateLOC.DataSource = dvxStateMedicaidLOC;

			// If the stored ID can't be selected, 0 is selected instead.
			try
			{
				cmbStateLOC.SelectedValue = xStateMedicaidLOCID;
			}
			catch
			{
				cmbStateLOC.SelectedValue = 0;
			}
		}

		public void EnableAll(bool bValue)
		{
			cmbStateLOC.Enabled = bValue;
		}

		private void cmbStateLOC_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This field changes only through this handler, not directly in Initialize.
			xStateMedicaidLOCID = cmbStateLOC.SelectedValue == null ? 0 : (Int32)cmbStateLOC.SelectedValue;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Child controls are released here by the base class through its Controls collection.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblLOC = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmbStateLOC = new Velreto.Client.Common.CustomComboBox();
			this.SuspendLayout();
			// 
			// lblLOC
			// 
			this.lblLOC.AutoSize = true;
			this.lblLOC.Location = new System.Drawing.Point(12, 9);
			this.lblLOC.Name = "lblLOC";
			this.lblLOC.Size = new System.Drawing.Size(15, 13);
			this.lblLOC.TabIndex = 8;
			this.lblLOC.Text = "ttl";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.panel1.Location = new System.Drawing.Point(0, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(580, 1);
			this.panel1.TabIndex = 10;
			// 
			// cmbStateLOC
			// 
			this.cmbStateLOC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbStateLOC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStateLOC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbStateLOC.ItemHeight = 15;
			this.cmbStateLOC.Items.AddRange(new object[] {
															 "",
															 "Yes",
															 "No"});
			this.cmbStateLOC.Location = new System.Drawing.Point(333, 6);
			this.cmbStateLOC.Name = "cmbStateLOC";
			this.cmbStateLOC.Size = new System.Drawing.Size(225, 21);
			this.cmbStateLOC.TabIndex = 14;
			this.cmbStateLOC.SelectedIndexChanged += new System.EventHandler(this.cmbStateLOC_SelectedIndexChanged);
			// 
			// ucStateLOCMapping
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmbStateLOC);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblLOC);
			this.DoubleBuffered = true;
			this.Name = "ucStateLOCMapping";
			this.Size = new System.Drawing.Size(565, 33);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
