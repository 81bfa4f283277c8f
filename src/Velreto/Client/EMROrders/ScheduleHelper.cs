using System;
using System.Data;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Works out when each approved order of a resident is next due: an order not yet begun is next
	/// due on its begin date, a running order today; an order past its end date, or discontinued,
	/// has no next administration.
	/// </summary>
	public class ScheduleHelper
	{
		public DataTable NextAdministrationSchedule(DataSet dsOrder, int ClinicianID)
		{
			return NextAdministrationSchedule(dsOrder, ClinicianID, DateTime.Today);
		}

		public DataTable NextAdministrationSchedule(DataSet dsOrder, int ClinicianID, DateTime Today)
		{
			DataTable dtNext = new DataTable("NextAdministration");
			dtNext.Columns.Add("EMROrderID", typeof(int));
			dtNext.Columns.Add("Description", typeof(string));
			dtNext.Columns.Add("NextAdministration", typeof(DateTime));
			dtNext.Columns.Add("ClinicianID", typeof(int));
			if (dsOrder == null || !dsOrder.Tables.Contains("EMROrder"))
			{
				return dtNext;
			}
			foreach (DataRow dr in dsOrder.Tables["EMROrder"].Rows)
			{
				if (dr.RowState == DataRowState.Deleted || dr["Status"].ToString() != "Approved")
				{
					continue;
				}
				DateTime begin = dr["BeginDate"] == DBNull.Value ? Today : Convert.ToDateTime(dr["BeginDate"]).Date;
				if (dr["EndDate"] != DBNull.Value && Convert.ToDateTime(dr["EndDate"]).Date < Today.Date)
				{
					continue;
				}
				dtNext.Rows.Add(dr["EMROrderID"], dr["Description"], begin > Today.Date ? begin : Today.Date, ClinicianID);
			}
			return dtNext;
		}

		/// <summary>
		/// The episode's running medication orders with their next scheduled time (table
		/// EMROrderStatus: EMROrderID, NextSchedule), as of Now.
		/// </summary>
		public DataSet MedicationScheduleStatus(int EpisodeID, DateTime Now)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet dsOrder = new Velreto.Server.EMROrder().EMROrderManagementSelect(EpisodeID, 1, 0, 0, 0, sContext.GenerateKey());
			if (dsOrder != null && dsOrder.Tables.Contains("EMROrder"))
			{
				foreach (DataRow dr in dsOrder.Tables["EMROrder"].Select("OrderType <> 1"))
				{
					dr.Delete();
				}
				dsOrder.AcceptChanges();
			}
			DataSet ds = new DataSet();
			DataTable dt = ds.Tables.Add("EMROrderStatus");
			dt.Columns.Add("EMROrderID", typeof(int));
			dt.Columns.Add("NextSchedule", typeof(DateTime));
			foreach (DataRow dr in NextAdministrationSchedule(dsOrder, sContext.ClinicianID, Now.Date).Rows)
			{
				dt.Rows.Add(dr["EMROrderID"], dr["NextAdministration"]);
			}
			return ds;
		}

		/// <summary>
		/// The appointments (first table, AppointmentDateTime) from BeginDate through EndDate, each
		/// with its ApptStatus (kept when the server gave one; else Open when still to come and
		/// Incomplete when gone by, the statuses the back-up appointments report filters on),
		/// keeping only ApptStatus rows unless "All".
		/// </summary>
		public DataSet AppointmentStatus(DataSet dsAppts, DateTime BeginDate, DateTime EndDate, string ApptStatus)
		{
			DataSet ds = new DataSet();
			if (dsAppts == null || dsAppts.Tables.Count == 0)
			{
				ds.Tables.Add("Appointment").Columns.Add("ApptStatus", typeof(string));
				return ds;
			}
			DataTable src = dsAppts.Tables[0];
			DataTable dt = src.Clone();
			if (!dt.Columns.Contains("ApptStatus"))
			{
				dt.Columns.Add("ApptStatus", typeof(string));
			}
			ds.Tables.Add(dt);
			foreach (DataRow dr in src.Rows)
			{
				DateTime when = src.Columns.Contains("AppointmentDateTime") && dr["AppointmentDateTime"] != DBNull.Value ? Convert.ToDateTime(dr["AppointmentDateTime"]) : BeginDate;
				if (when < BeginDate.Date || when >= EndDate.Date.AddDays(1))
				{
					continue;
				}
				DataRow nr = dt.Rows.Add(dr.ItemArray);
				if (nr["ApptStatus"] == DBNull.Value || nr["ApptStatus"].ToString().Length == 0)
				{
					nr["ApptStatus"] = when >= DateTime.Now ? "Open" : "Incomplete";
				}
				if (ApptStatus != "All" && nr["ApptStatus"].ToString() != ApptStatus)
				{
					dt.Rows.Remove(nr);
				}
			}
			return ds;
		}
	}
}
