using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The schedules an order's recurrence makes (OrderUtil.SaveOrder after the order is inserted,
	/// pnlSchedulingMedication's dose rounds). The order is the first row of the OrderTab table
	/// (OrderUtil.CreateDataSet): BeginDate, EndDate (none: DBNull), Description, Recurrence (one or
	/// more RecurrencePattern elements), DoseSchedule with NumDoses (1: only that many doses are
	/// scheduled), Type.
	/// </summary>
	public class OrderTasks
	{
		public OrderTasks()
		{
		}

		public DataSet GetOrderMissedTasks(DataSet dsOrder)
		{
			return GetOrderMissedTasks(dsOrder, (ClientContext)Cache.GetCacheObject("ClientContext"), true);
		}

		/// <summary>
		/// The times of today that the order's patterns have already passed (from its begin date to
		/// now). With bAsk the user chooses: Yes keeps them (they are scheduled as single times), No
		/// drops them (the patterns start after now), Cancel answers null (the caller stops).
		/// Table MissedTasks: MissedDate.
		/// </summary>
		public DataSet GetOrderMissedTasks(DataSet dsOrder, ClientContext cc, bool bAsk)
		{
			DataSet dsMissed = new DataSet("MissedTasksDS");
			DataTable dtMissed = dsMissed.Tables.Add("MissedTasks");
			dtMissed.Columns.Add(new DataColumn("MissedDate", typeof(DateTime)));

			DataRow drOrder = dsOrder.Tables["OrderTab"].Rows[0];
			if (drOrder["BeginDate"] == DBNull.Value)
				return dsMissed;
			DateTime dtBegin = (DateTime)drOrder["BeginDate"];

			foreach (TaskRecurrence trRec in GetPatterns(drOrder["Recurrence"].ToString()))
			{
				trRec.PatternStartDate = dtBegin.Date;
				trRec.NoEndDate = true;
				if (dtBegin.Date == DateTime.Today)
				{
					foreach (DateTime dt in trRec.GetOccurrences(dtBegin, DateTime.Now))
						dtMissed.Rows.Add(new object[] { dt });
				}
			}

			if (dtMissed.Rows.Count > 0 && bAsk)
			{
				string sTimes = "";
				foreach (DataRow r in dtMissed.Rows)
					sTimes += ((DateTime)r["MissedDate"]).ToString("h:mm tt") + "\r\n";
				switch (MessageBox.Show("These times of today have already passed:\r\n" + sTimes + "Schedule them as well?", "Missed Times", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				{
					case DialogResult.Cancel:
						return null;
					case DialogResult.No:
						dtMissed.Rows.Clear();
						break;
				}
			}
			return dsMissed;
		}

		public DataSet CreateTasks(DataSet dsOrder, DataSet dsMissedTasks, int EMROrderID)
		{
			return CreateTasks(dsOrder, dsMissedTasks, EMROrderID, (ClientContext)Cache.GetCacheObject("ClientContext"), true);
		}

		/// <summary>
		/// One row a schedule (table Tasks: BeginDate, EndDate, Description, Recurrence,
		/// RecurrenceFlag): each missed time kept as a single time, then each pattern from the
		/// begin date (from now, where the missed times of today were dropped) to the order's end.
		/// A dose schedule takes the first NumDoses times of all its patterns together, the kept
		/// missed times first. With bSave each schedule is also inserted for the order
		/// (EMR.EMRScheduleInsert).
		/// </summary>
		public DataSet CreateTasks(DataSet dsOrder, DataSet dsMissedTasks, int EMROrderID, ClientContext cc, bool bSave)
		{
			DataSet dsTasks = new DataSet("TasksDS");
			DataTable dtTasks = dsTasks.Tables.Add("Tasks");
			dtTasks.Columns.Add(new DataColumn("BeginDate", typeof(DateTime)));
			dtTasks.Columns.Add(new DataColumn("EndDate", typeof(DateTime)));
			dtTasks.Columns.Add(new DataColumn("Description", typeof(string)));
			dtTasks.Columns.Add(new DataColumn("Recurrence", typeof(string)));
			dtTasks.Columns.Add(new DataColumn("RecurrenceFlag", typeof(int)));

			DataRow drOrder = dsOrder.Tables["OrderTab"].Rows[0];
			DateTime dtBegin = (DateTime)drOrder["BeginDate"];
			bool bEnd = drOrder["EndDate"] != DBNull.Value;
			DateTime dtEnd = bEnd ? (DateTime)drOrder["EndDate"] : DateTime.MaxValue;
			bool bDoses = drOrder["DoseSchedule"] != DBNull.Value && (int)drOrder["DoseSchedule"] == 1;
			int nDoses = bDoses && drOrder["NumDoses"] != DBNull.Value ? (int)drOrder["NumDoses"] : 0;

			foreach (DataRow r in dsMissedTasks.Tables["MissedTasks"].Rows)
			{
				if (bDoses && nDoses <= 0)
					break;
				DateTime dt = (DateTime)r["MissedDate"];
				dtTasks.Rows.Add(new object[] { dt, dt.AddMinutes(59), "Once at " + dt.ToString("MM/dd/yyyy h:mm tt"), "", 0 });
				nDoses--;
			}

			// Patterns start after the missed times of today (kept ones are already single times).
			DateTime dtFrom = (dtBegin.Date == DateTime.Today && DateTime.Now > dtBegin) ? DateTime.Now : dtBegin;
			List<TaskRecurrence> patterns = GetPatterns(drOrder["Recurrence"].ToString());
			List<DateTime> doses = new List<DateTime>();
			if (bDoses && nDoses > 0)
			{
				foreach (TaskRecurrence trRec in patterns)
				{
					trRec.PatternStartDate = dtBegin.Date;
					trRec.NoEndDate = true;
					trRec.Occurrences = 0;
					foreach (DateTime dt in trRec.GetNumOccurrences(dtFrom, nDoses))
						if (dt >= dtFrom && dt <= dtEnd)
							doses.Add(dt);
				}
				doses.Sort();
				if (doses.Count > nDoses)
					doses.RemoveRange(nDoses, doses.Count - nDoses);
			}

			foreach (TaskRecurrence trRec in patterns)
			{
				DateTime dtStart = dtFrom;
				trRec.PatternStartDate = dtStart;
				trRec.NoEndDate = !bEnd;
				trRec.PatternEndDate = bEnd ? dtEnd : dtStart.AddMinutes(59);
				trRec.Occurrences = 0;
				if (bDoses)
				{
					// This pattern's share of the doses: from its first to its last, counted.
					List<DateTime> mine = trRec.GetOccurrences(dtFrom, doses.Count > 0 ? doses[doses.Count - 1] : dtFrom).FindAll(d => doses.Contains(d));
					if (mine.Count == 0)
						continue;
					trRec.PatternStartDate = mine[0];
					trRec.PatternEndDate = mine[mine.Count - 1].AddMinutes(59);
					trRec.NoEndDate = false;
					trRec.Occurrences = mine.Count;
				}
				dtTasks.Rows.Add(new object[] { trRec.PatternStartDate, trRec.PatternEndDate, trRec.GetDescription(), trRec.GetRecurrence(), 1 });
			}

			if (bSave)
			{
				SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				Velreto.Server.EMR wsEMR = new Velreto.Server.EMR();
				foreach (DataRow r in dtTasks.Rows)
				{
					wsEMR.EMRScheduleInsert(0, (int)drOrder["Type"], (DateTime)r["BeginDate"], (DateTime)r["EndDate"], sContext.OrgUnitID, cc.ID, cc.EpisodeID, sContext.ClinicianID,
						r["Description"].ToString(), null, r["Recurrence"].ToString(), (int)r["RecurrenceFlag"], EMROrderID, 0, sContext.UserName, sContext.GenerateKey());
				}
			}
			return dsTasks;
		}

		/// <summary>
		/// The RecurrencePattern elements of an order's recurrence (stored with or without the
		/// EMRRecurrence root).
		/// </summary>
		private static List<TaskRecurrence> GetPatterns(string sRecurrence)
		{
			List<TaskRecurrence> patterns = new List<TaskRecurrence>();
			if (sRecurrence.Length == 0)
				return patterns;
			if (!sRecurrence.StartsWith("<EMRRecurrence>"))
				sRecurrence = "<EMRRecurrence>" + sRecurrence + "</EMRRecurrence>";
			XmlDocument xRec = new XmlDocument();
			xRec.LoadXml(sRecurrence);
			foreach (XmlNode xNode in xRec.SelectNodes("/EMRRecurrence/RecurrencePattern"))
			{
				TaskRecurrence trRec = new TaskRecurrence();
				trRec.LoadRecurrence(xNode.OuterXml);
				patterns.Add(trRec);
			}
			return patterns;
		}
	}
}
