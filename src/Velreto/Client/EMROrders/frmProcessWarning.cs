using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The medication order list's warning pass over its scheduled orders, shown as a small progress
	/// window while it runs (it closes itself when done). An order is flagged when its current
	/// schedules give more or fewer doses a day, on average over the coming week, than its drug's
	/// doses-per-day range (DOSES_PER_DAY_LOW..HIGH; a range of 0 is none).
	/// </summary>
	public class frmProcessWarning : Form
	{
		private Label lblProgress = new Label();
		private ProgressBar prgOrders = new ProgressBar();

		public frmProcessWarning()
		{
			this.Text = "Checking Schedules";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(320, 70);
			lblProgress.Name = "lblProgress"; lblProgress.Location = new Point(12, 10); lblProgress.Size = new Size(296, 18);
			prgOrders.Name = "prgOrders"; prgOrders.Location = new Point(12, 34); prgOrders.Size = new Size(296, 20);
			this.Controls.AddRange(new Control[] { lblProgress, prgOrders });
		}

		/// <summary>
		/// One row (EMROrderID) for each order of the view whose schedules are outside its range.
		/// </summary>
		public DataTable GetOrderWarnings(DataView dvOrders)
		{
			DataTable dtWarning = new DataTable("Warning");
			dtWarning.Columns.Add(new DataColumn("EMROrderID", typeof(int)));

			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.EMROrder wsOrder = new Velreto.Server.EMROrder();
			DateTime dtFrom = DateTime.Now;
			DateTime dtTo = dtFrom.AddDays(7);

			prgOrders.Maximum = Math.Max(dvOrders.Count, 1);
			for (int i = 0; i < dvOrders.Count; i++)
			{
				DataRowView rv = dvOrders[i];
				lblProgress.Text = "Checking order " + (i + 1) + " of " + dvOrders.Count;
				prgOrders.Value = i + 1;
				Application.DoEvents();

				decimal decLow = rv["DOSES_PER_DAY_LOW"] == DBNull.Value ? 0 : Convert.ToDecimal(rv["DOSES_PER_DAY_LOW"]);
				decimal decHigh = rv["DOSES_PER_DAY_HIGH"] == DBNull.Value ? 0 : Convert.ToDecimal(rv["DOSES_PER_DAY_HIGH"]);
				if (decLow == 0 && decHigh == 0)
					continue;

				DataSet dsSchedule = wsOrder.EMRMedicationOrderScheduleSelect((int)rv["EMROrderID"], Convert.ToInt32(rv["OrderInfo_FREQ_INT_ID"]), sContext.OrgUnitID, sContext.GenerateKey());
				int nDoses = 0;
				foreach (DataRow r in dsSchedule.Tables["EMRSchedule"].Rows)
				{
					if (Convert.ToInt32(r["RecurrenceFlag"]) == 1)
					{
						TaskRecurrence trRec = new TaskRecurrence();
						trRec.LoadRecurrence(r["Recurrence"].ToString());
						nDoses += trRec.GetOccurrences(dtFrom, dtTo).Count;
					}
					else if (r["StartDate"] != DBNull.Value && (DateTime)r["StartDate"] >= dtFrom && (DateTime)r["StartDate"] < dtTo)
					{
						nDoses++;
					}
				}

				decimal decPerDay = nDoses / 7m;
				if (decPerDay < decLow || (decHigh > 0 && decPerDay > decHigh))
				{
					dtWarning.Rows.Add(new object[] { rv["EMROrderID"] });
				}
			}

			this.Close();
			return dtWarning;
		}
	}
}
