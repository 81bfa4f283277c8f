using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
	/// <summary>
	/// The facility's permanent record settings (Facility Requirements tab "Permanent Record
	/// Admin"): per document type (or group), which documents make up the resident's permanent
	/// record - the first one, the most current one, and the last N documents, days or months -
	/// what the chart shows when its Use Permanent Record option is on (EMRChartData.UsePermRecord,
	/// sent with ChartSelect). The chart filter page with two more choices; read with
	/// EMR.EMRPermRecordAdminSelect, each changed type saved with EMR.EMRPermRecordAdminUpdate.
	/// </summary>
	public class PanelPermRecordAdmin : PanelChartFilterAdmin
	{
		private CheckBox chkInitial;
		private CheckBox chkMostCurrent;

		public PanelPermRecordAdmin() : base()
		{
			InitializeComponent();
		}

		protected override DataSet SelectRows()
		{
			return mobjEMR.EMRPermRecordAdminSelect(context.OrgUnitID, context.GenerateKey());
		}

		protected override void SaveRow(DataRow row)
		{
			mobjEMR.EMRPermRecordAdminUpdate(Convert.ToInt32(row["DocumentTypeID"]), context.OrgUnitID, Convert.ToInt32(row["IncludeInitial"]),
				Convert.ToInt32(row["IncludeMostCurrent"]), Convert.ToInt32(row["FilterType"]), Convert.ToInt32(row["FilterCount"]),
				Convert.ToInt32(row["FilterUnit"]), Convert.ToInt32(row["GroupFlag"]), context.GenerateKey());
		}

		protected override void ShowRow()
		{
			base.ShowRow();
			DataRow row = CurrentRow;
			if (row == null)
				return;
			chkInitial.CheckedChanged -= new EventHandler(this.OnChanged);
			chkMostCurrent.CheckedChanged -= new EventHandler(this.OnChanged);
			chkInitial.Checked = Convert.ToInt32(row["IncludeInitial"]) == 1;
			chkMostCurrent.Checked = Convert.ToInt32(row["IncludeMostCurrent"]) == 1;
			chkInitial.CheckedChanged += new EventHandler(this.OnChanged);
			chkMostCurrent.CheckedChanged += new EventHandler(this.OnChanged);
		}

		protected override void KeepRow(DataRow row)
		{
			base.KeepRow(row);
			row["IncludeInitial"] = chkInitial.Checked ? 1 : 0;
			row["IncludeMostCurrent"] = chkMostCurrent.Checked ? 1 : 0;
		}

		private void InitializeComponent()
		{
			this.chkInitial = new CheckBox();
			this.chkMostCurrent = new CheckBox();
			this.pnlDetail.SuspendLayout();
			this.SuspendLayout();
			this.chkInitial.Location = new System.Drawing.Point(10, 62);
			this.chkInitial.Name = "chkInitial";
			this.chkInitial.Size = new System.Drawing.Size(180, 20);
			this.chkInitial.Text = "Include the first document";
			this.chkInitial.CheckedChanged += new EventHandler(this.OnChanged);
			this.chkMostCurrent.Location = new System.Drawing.Point(200, 62);
			this.chkMostCurrent.Name = "chkMostCurrent";
			this.chkMostCurrent.Size = new System.Drawing.Size(200, 20);
			this.chkMostCurrent.Text = "Include the most current document";
			this.chkMostCurrent.CheckedChanged += new EventHandler(this.OnChanged);
			this.pnlDetail.Controls.Add(this.chkInitial);
			this.pnlDetail.Controls.Add(this.chkMostCurrent);
			this.Name = "PanelPermRecordAdmin";
			this.pnlDetail.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
