using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The medication order entry (order type 1) the order set review hosts: the entry of
	/// pnlOrderEntry with the drug order's OrderInfo XML and PRN_ID; Medication... opens frmOrderView
	/// on the description and takes the order chosen there.
	/// </summary>
	public class pnlOrderMedication : pnlOrderEntry
	{
		private EMRChartData objChartData;
		private Button btnMedication;

		public pnlOrderMedication()
		{
			this.OrderType = (int)Cache.OrderType.Medication;
			this.Name = "pnlOrderMedication";
			this.btnMedication = new Button();
			this.btnMedication.Name = "btnMedication";
			this.btnMedication.Text = "Medication...";
			this.btnMedication.Location = new Point(416, 10);
			this.btnMedication.Size = new Size(90, 24);
			this.btnMedication.Click += new EventHandler(this.btnMedication_Click);
			this.Controls.Add(this.btnMedication);
		}

		public void Initialize(bool bSave, string Description, int ClinicianID, string BeginDate, string EndDate, string OrderInfo,
							   int VerbalOrder, int ReadAloud, int EMROrderSetOrderID, DataTable dtDiag, DataTable dtScheduleTask,
							   DataRow drOrder, int PRN_ID, DataSet dsOrder, EMRChartData objChartData)
		{
			Initialize(bSave, Description, ClinicianID, BeginDate, EndDate, VerbalOrder, ReadAloud, dtDiag, dtScheduleTask, drOrder);
			this.OrderInfo = OrderInfo;
			this.PRN_ID = PRN_ID;
			this.objChartData = objChartData;
		}

		private void btnMedication_Click(object sender, EventArgs e)
		{
			using (frmOrderView f = new frmOrderView())
			{
				f.Initialize(txtDescription.Text.Trim(), true, false, DateTime.Today, objChartData);
				f.StartPosition = FormStartPosition.CenterParent;
				if (f.ShowDialog(this.ParentForm) == DialogResult.OK)
				{
					txtDescription.Text = f.OrderDescription;
					this.OrderInfo = f.OrderInfo;
					this.PRN_ID = f.PRN_ID;
				}
			}
		}
	}
}
