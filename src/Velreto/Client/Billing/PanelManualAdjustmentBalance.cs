using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelManualAdjustmentBalance
//
// Balance adjustments (BatchType 3): each moves an amount of one charge line's balance, picked from an
// invoice; Edit Adjustment (frmEditAdjustmentBalance) sets the selected line's transaction date, the
// payor to bill it to and whether it shows on the claim.
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Entry panel of a manual adjustment batch of BatchType 3.
	/// </summary>
	public class PanelManualAdjustmentBalance : PanelManualAdjustmentEntry
	{
		private VelretoButton btnEdit;

		public PanelManualAdjustmentBalance()
		{
			InitializeComponent();
		}

		protected override string Kind
		{
			get { return "Balance Adjustment"; }
		}

		private void InitializeComponent()
		{
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Adjustment Button";
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Location = new System.Drawing.Point(8, 556);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(120, 28);
			this.btnEdit.TabIndex = 9;
			this.btnEdit.Text = "Edit Adjustment";
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			this.Controls.Add(this.btnEdit);
			this.Name = "PanelManualAdjustmentBalance";
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (this.dgDetail.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgDetail.CurrentRow.DataBoundItem;
			frmEditAdjustmentBalance frm = new frmEditAdjustmentBalance();
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.Initialize((DateTime)drv["TransDate"], drv["ServiceDate"] == DBNull.Value ? this.BatchDate : (DateTime)drv["ServiceDate"],
				drv["ServiceName"].ToString(), drv["RebillFlag"] == DBNull.Value ? 2 : (int)drv["RebillFlag"],
				drv["ShowClaim"] == DBNull.Value ? 0 : (int)drv["ShowClaim"], Convert.ToDecimal(drv["ChargeAmount"]), (int)drv["EpisodeID"],
				(int)drv["ProcessManualAdjustmentDetailID"], this.ProcessManualAdjustmentID, (int)drv["ARID"], true, true);
			frm.ShowDialog(this.ParentForm);
			this.RefreshDetail();
		}
	}
}
