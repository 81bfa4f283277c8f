/*
 * Keeps the client-side chart state for one episode: chart documents in dsData, task rows in
 * dsTaskData, and per-type document filters in dtLocalFilter. Initialize loads the base chart
 * tables. When the app is online, it trims categories and document-type links by functional
 * security, then fetches documents for every linked type. RefreshData turns a list of (type, group
 * flag) pairs into a server request, expands it with child types and group members, and replaces
 * the matching document rows. RefreshTaskData fetches server task data, and RefreshLocalTaskData
 * turns it into one row per occurrence. Initialize must run before GetRefreshDS, RefreshData or
 * UpdateTaskStatus, because those copy dtLocalFilter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;

using Velreto.Client.ClientCaller;
using Velreto.Server;
using Velreto.Client.EMRSecurity;

namespace Velreto.Client.EMR
{
	public class EMRChartData
	{
		/// <summary>
		/// Base chart tables from ChartBaseSelect, plus the EMRDocument and EMRDocumentGroup tables
		/// that Initialize adds and RefreshData edits row by row.
		/// </summary>
		public DataSet dsData;
		/// <summary>
		/// Rebuilt from nothing by RefreshLocalTaskData, so any row reference or local
		/// TaskScheduleID held elsewhere is stale after each rebuild.
		/// </summary>
		public DataSet dsTaskData;
		/// <summary>
		/// Raw result of ResidentTaskSelect; RefreshLocalTaskData reads it and fails if
		/// RefreshTaskData has not set it yet.
		/// </summary>
		private DataSet dsTaskServerData;
		public ClientContext cc;
		/// <summary>
		/// UseFilter and UsePermRecord are passed to every ChartSelect call; the setters below copy
		/// all four flags into the cached EMRFilter row.
		/// </summary>
		public int UseFilter = 1;
		public int UsePermRecord = 0;
		public int ShowChild = 1;
		public int ShowEmpty = 0;
		/// <summary>
		/// One row per (DocumentTypeID, GroupFlag) filter; recreated empty by each Initialize call
		/// and copied into every refresh request by GetRefreshDS.
		/// </summary>
		private DataTable dtLocalFilter;

		/// <summary>
		/// Reads the context cached under "ClientContext"; the cast throws if that entry holds
		/// another type.
		/// </summary>
		public EMRChartData() : this((ClientContext)Cache.GetCacheObject("ClientContext")) {}

		public EMRChartData(ClientContext cc)
		{
			this.cc = cc;
		}

		/// <summary>
		/// Same as the full overload, with an empty workflow message.
		/// </summary>
		public void UpdateTaskStatus(int TaskScheduleID, int xEMRScheduleStatusID, int EMRTaskCriteriaID, int ProgressStatus, int ProgressDocumentID, int xEMRTaskCancelReasonID) {
				UpdateTaskStatus(TaskScheduleID, xEMRScheduleStatusID, EMRTaskCriteriaID, ProgressStatus, ProgressDocumentID, xEMRTaskCancelReasonID, "");
		}

		/// <summary>
		/// TaskScheduleID is the local auto-increment key of TaskSchedule, not the server id. If it
		/// is not found, drSched is null and the next line throws.
		/// </summary>
		public void UpdateTaskStatus(int TaskScheduleID, int xEMRScheduleStatusID, int EMRTaskCriteriaID, int ProgressStatus, int ProgressDocumentID, int xEMRTaskCancelReasonID, string EMRWFMessage) {
			EMROrder wfo = new EMROrder();
			
			DataRow drSched = dsTaskData.Tables["TaskSchedule"].Rows.Find(TaskScheduleID);
			DateTime TaskDate = DateTime.Parse(drSched["TaskDate"].ToString());
			int EMRTaskScheduleID = (int) drSched["EMRTaskScheduleID"];

			// Built before the server call so it can collect the document types to reload after
			// any unlock below; it needs dtLocalFilter from Initialize.
			DataSet dsRefresh = GetRefreshDS();
			
			int ScheduleStatus = wfo.ResidentTaskUpdate(EMRTaskScheduleID, EMRTaskCriteriaID, TaskDate, 
				xEMRScheduleStatusID, ProgressDocumentID, ProgressStatus, xEMRTaskCancelReasonID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, EMRWFMessage,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// A negative result from ResidentTaskUpdate counts as failure; local rows are then
			// left unchanged.
			if (ScheduleStatus < 0) {
				System.Windows.Forms.MessageBox.Show("Error updating task status for task: " + drSched["Description"].ToString() + "\r\n");
			}
			else {
				// Only order-linked tasks queue a workflow event. Status 10 maps to Administered
				// and 80 or 99 to Cancelled; any other status leaves Status empty, so no event is
				// queued.
				if ((int) drSched["EMROrderID"] > 0) {
					string Status = "";
					if (xEMRScheduleStatusID == 10)
						Status = "Administered";
					else if (xEMRScheduleStatusID == 80
						|| xEMRScheduleStatusID == 99)
						Status = "Cancelled";
					string OrderType = drSched["TaskType"].ToString();
					if (OrderType.Length>0 && Status.Length>0) {
						// The event text is comma-separated key=value pairs. The administration
						// time is the local clock shifted by Cache.tsOffset.
						string EventData = Common.BuildEventData("OrderDescription=" + drSched["OrderDesc"].ToString() +
							",AdministrationTime=" + System.DateTime.Now.Add(Cache.tsOffset).ToString() +
							",AdministeredBy=" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID.ToString() +
							",NotAdministeredReason=" + xEMRTaskCancelReasonID.ToString() + ",SchedulDate=" + TaskDate.ToString("MM/dd/yyyy hh:mm tt") +
							",Status=" + Status + ",OrderType=" + OrderType, cc.EpisodeID);
						Common.InsertQueue((int) Common.QueueTypes.WorkFlowAction, EventData);
					}
				}
				// Stores the status the server returned, which may differ from the requested
				// xEMRScheduleStatusID.
				drSched["xEMRScheduleStatusID"] = ScheduleStatus;
				// With a criteria id, only that criterion's progress is recorded. With none and a
				// server status of 0, every criterion of the task is reset instead.
				if (EMRTaskCriteriaID > 0) {
					DataRow[] drC = dsTaskData.Tables["TaskCriteria"].Select("TaskScheduleID=" + TaskScheduleID.ToString()
						+ " AND EMRTaskCriteriaID=" + EMRTaskCriteriaID.ToString());
					if (drC.GetLength(0) > 0) {
						drC[0]["ProgressStatus"] = ProgressStatus;
						drC[0]["ProgressDocumentID"] = ProgressDocumentID;
					}
				}
				else if (ScheduleStatus == 0)
				//See if Progress Status can be cleared
				{
					// Reset path. Each criterion's progress goes to 0. A criterion with a linked
					// document also gets a server unlock, an EMRDocument queue event, and its type
					// added to dsRefresh.
					DataView dvCriteria = new DataView(dsTaskData.Tables["TaskCriteria"], "TaskScheduleID=" + TaskScheduleID.ToString(), "", DataViewRowState.CurrentRows);
					bool NewTransaction = false;
					foreach (DataRowView drvC in dvCriteria) {
						drvC["ProgressStatus"] = 0;
						int EMRDocID = (int) drvC["ProgressDocumentID"];
						int EMRDocTypeID = (int) drvC["CriteriaID"];
						int EMRDocFlag = (int) drvC["CriteriaType"];
						if (EMRDocID > 0) {
							Velreto.Server.EMR se = new Velreto.Server.EMR();
							se.UnlockDocument(EMRDocID, EMRDocFlag,((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
							string EventData = Common.BuildEventData("DocumentID=" + EMRDocID.ToString() + ",DocumentTypeID=" + EMRDocTypeID.ToString() + ",GroupFlag=" + EMRDocFlag.ToString(), cc.EpisodeID);
							Common.InsertQueue((int) Common.QueueTypes.EMRDocument, EventData);
							// Adds each (type, flag) pair once, so criteria sharing a document
							// type trigger a single reload of that type.
							if (dsRefresh.Tables["DocType"].Select("DocumentTypeID=" + EMRDocTypeID.ToString() + " AND GroupFlag=" + EMRDocFlag.ToString()).GetLength(0) ==0) {
								DataRow drDT = dsRefresh.Tables["DocType"].NewRow();
								drDT["DocumentTypeID"] = EMRDocTypeID;
								drDT["GroupFlag"] = EMRDocFlag;
								dsRefresh.Tables["DocType"].Rows.Add(drDT);
							}
							NewTransaction = true;
						}
					}
					// Set only when at least one document was unlocked. The reload then brings the
					// chart's copies of those documents up to date, with a wait cursor shown
					// during the server call.
					if (NewTransaction) {
						System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
						if (dsRefresh.Tables["DocType"].Rows.Count > 0) {
							this.RefreshData(dsRefresh);
						}
						System.Windows.Forms.Cursor.Current = Cursors.Default;
					}
				}
			}
		}

		/// <summary>
		/// Builds TaskSchedule and TaskCriteria locally and copies four lookup tables from the
		/// server result. It turns each schedule into one row per occurrence inside the shift
		/// window and adds workflow messages as extra rows.
		/// </summary>
		public void RefreshLocalTaskData() {
			//This is the local Task data for administrative tasks
			//This data requires modification before its merged into the standard task data
			dsTaskData = new DataSet("TaskDS");
			DataTable dtSchedule = new DataTable("TaskSchedule");
			dtSchedule.Columns.Add(new DataColumn("TaskScheduleID", typeof(System.Int32)));
			dtSchedule.Columns.Add(new DataColumn("EMRTaskScheduleID",typeof(System.Int32)));
			dtSchedule.Columns.Add(new DataColumn("Description", typeof(System.String)));
			dtSchedule.Columns.Add(new DataColumn("TaskDate",typeof(System.DateTime)));
			dtSchedule.Columns.Add(new DataColumn("xEMRScheduleStatusID",typeof(System.Int32)));
			dtSchedule.Columns.Add(new DataColumn("DueDate",typeof(System.DateTime)));
			dtSchedule.Columns.Add(new DataColumn("Tasktype",typeof(System.Int32)));
			dtSchedule.Columns.Add(new DataColumn("EMROrderID",typeof(System.Int32)));
			dtSchedule.Columns.Add(new DataColumn("GeneralOrderType",typeof(System.Int32)));
			dtSchedule.Columns.Add(new DataColumn("OrderDesc",typeof(System.String)));
			dtSchedule.Columns.Add(new DataColumn("PRN_ID",typeof(System.Int32)));
			dtSchedule.Columns.Add(new DataColumn("SingleCriteriaFlag",typeof(System.Int32)));
			// Ids restart at 1 on every rebuild, so a TaskScheduleID means something only until
			// the next call.
			dtSchedule.Columns["TaskScheduleID"].AutoIncrement=true;
			dtSchedule.Columns["TaskScheduleID"].AutoIncrementSeed=1;
			dtSchedule.Columns["TaskScheduleID"].AutoIncrementStep=1;
			dtSchedule.PrimaryKey=new DataColumn[] {dtSchedule.Columns["TaskScheduleID"]};
			dsTaskData.Tables.Add(dtSchedule);

			DataTable dtCriteria = new DataTable("TaskCriteria");
			dtCriteria.Columns.Add(new DataColumn("TaskScheduleID", typeof(System.Int32)));
			dtCriteria.Columns.Add(new DataColumn("EMRTaskCriteriaID",typeof(System.Int32)));
			dtCriteria.Columns.Add(new DataColumn("CriteriaID",typeof(System.Int32)));
			dtCriteria.Columns.Add(new DataColumn("ProgressStatus",typeof(System.Int32)));
			dtCriteria.Columns.Add(new DataColumn("ProgressDocumentID",typeof(System.Int32)));
			dtCriteria.Columns.Add(new DataColumn("Criteria",typeof(System.String)));
			dtCriteria.Columns.Add(new DataColumn("CriteriaType",typeof(System.Int32)));
			dsTaskData.Tables.Add(dtCriteria);

			// Copy is needed because a DataTable can belong to only one DataSet, and these tables
			// already belong to dsTaskServerData.
			dsTaskData.Tables.Add(dsTaskServerData.Tables["xEMRTaskCancelReason"].Copy());
			dsTaskData.Tables.Add(dsTaskServerData.Tables["ShiftInfo"].Copy());
			dsTaskData.Tables.Add(dsTaskServerData.Tables["EMRTaskAudit"].Copy());
			dsTaskData.Tables.Add(dsTaskServerData.Tables["EMRTaskRecipient"].Copy());

			//Get Shift Information
			DataRow drShiftInfo = dsTaskData.Tables["ShiftInfo"].Rows[0];
			DateTime dtEnd = DateTime.Parse(drShiftInfo["LastDate"].ToString());
			DateTime dtBegin = DateTime.Parse(drShiftInfo["FirstDate"].ToString());

			TaskRecurrence tr = new TaskRecurrence();
			// An episode with a null end date leaves EpisodeEnd at MaxValue, so it never clips the
			// window.
			DateTime EpisodeEnd = DateTime.MaxValue;
			System.Data.SqlTypes.SqlDateTime tempDateTime = cc.EpisodeEnd;
			if (!tempDateTime.IsNull){
				tempDateTime = cc.EpisodeEnd;
				EpisodeEnd = tempDateTime.Value;
			}
			// A recurring order task narrows the shift window to the order's own begin and end.
			// For example, a shift from 07:00 to 15:00 and an order starting 09:00 yield
			// occurrences from 09:00 to 15:00. An order outside the shift gives an inverted window
			// and is skipped. A non-recurring schedule yields one occurrence at StartDate.
			foreach (DataRow dr in dsTaskServerData.Tables["EMRTaskSchedule"].Rows) {
				if ((int) dr["RecurrenceFlag"] == 1) {				
					DateTime tempDtBegin = dtBegin;
					DateTime tempDtEnd = dtEnd;
					if ((int) dr["EMROrderID"] >0) {
						if (dr["OrderBegin"]!=DBNull.Value && DateTime.Compare(DateTime.Parse(dr["OrderBegin"].ToString()), tempDtBegin)>0) {
							tempDtBegin=DateTime.Parse(dr["OrderBegin"].ToString());
						}
						if (dr["OrderEnd"]!=DBNull.Value && DateTime.Compare(DateTime.Parse(dr["OrderEnd"].ToString()), tempDtEnd)<0) {
							tempDtEnd=DateTime.Parse(dr["OrderEnd"].ToString());
						}
						if (DateTime.Compare(tempDtEnd, tempDtBegin) < 0)
							continue;
					}
					// This cap also applies to recurring tasks with no order.
					if (tempDtEnd > EpisodeEnd)
						tempDtEnd = EpisodeEnd;
					DateTime[] Occurrences = tr.GetOccurrences(tempDtBegin, tempDtEnd, dr["Recurrence"].ToString()).ToArray();
					foreach (DateTime o in Occurrences) {
						ProcessAppointment(o, dr);
					}
				}
				else {
					DateTime dtTaskDate = DateTime.Parse(dr["StartDate"].ToString());
					ProcessAppointment(dtTaskDate, dr);
				}
			}

			// Each workflow message becomes a task row with Tasktype 99 and no criteria;
			// EMRTaskScheduleID holds the message id. A negative message status shows as 10 and
			// anything else as 0.
			foreach (DataRow dr in dsTaskServerData.Tables["EMRWFMessage"].Rows) {
				DataRow nr = dsTaskData.Tables["TaskSchedule"].NewRow();
				nr["EMRTaskScheduleID"] = dr["EMRWFMessageID"];
				nr["Description"] = dr["Subject"].ToString();
				nr["TaskDate"] = NearestTaskDate(DateTime.Parse(dr["CreateDate"].ToString()));
				nr["xEMRScheduleStatusID"] = (((int)dr["Status"]<0)?(10):(0));
				nr["DueDate"] = NearestTaskDate(DateTime.Parse(dr["DueDate"].ToString()));
				nr["Tasktype"] =  99;
				nr["EMROrderID"] = 0;
				nr["GeneralOrderType"] = 0;
				nr["OrderDesc"] = "";
				nr["PRN_ID"] = 0;
				nr["SingleCriteriaFlag"] = 0;
				dsTaskData.Tables["TaskSchedule"].Rows.Add(nr);
			}
		}

		/// <summary>
		/// Rounds down to the half hour by rebuilding the time from a formatted string, which drops
		/// seconds. For example, 14:47 becomes 14:30 and 09:12 becomes 09:00.
		/// </summary>
		private DateTime NearestTaskDate(DateTime dtDate) {
			DateTime dtTaskDate = DateTime.MinValue;
			if (dtDate.Minute < 30) {
				dtTaskDate = DateTime.Parse(dtDate.ToString("MM/dd/yyyy hh:00 tt"));
			}
			else {
				dtTaskDate = DateTime.Parse(dtDate.ToString("MM/dd/yyyy hh:30 tt"));
			}
			return dtTaskDate;
		}

		/// <summary>
		/// Sorts by schedule, task date and status date, then walks from the end. The first row met
		/// for each (schedule, date) pair therefore has the latest StatusDate, and older duplicates
		/// are removed. For example, rows for schedule 5 at 08:00 with status dates 08:10 and 08:40
		/// keep only the 08:40 row. This lets the composite primary key be set without a violation.
		/// </summary>
		private void SetupKey(DataTable dtStatus) {
			DateTime dtPrior = DateTime.MinValue;
			int EMRTaskScheduleID = 0;
			DataView dvStatus = new DataView(dtStatus, "", "EMRTaskScheduleID, TaskDate, StatusDate", DataViewRowState.CurrentRows);
			for (int i=dvStatus.Count-1; i>=0; i--) {
				if (dtPrior == DateTime.Parse(dvStatus[i]["TaskDate"].ToString()) && EMRTaskScheduleID == (int) dvStatus[i]["EMRTaskScheduleID"])
					dtStatus.Rows.Remove(dvStatus[i].Row);
				else {
					dtPrior = DateTime.Parse(dvStatus[i]["TaskDate"].ToString());
					EMRTaskScheduleID = (int) dvStatus[i]["EMRTaskScheduleID"];
				}
			}
			dtStatus.AcceptChanges();
			dtStatus.PrimaryKey = new DataColumn[] {dtStatus.Columns["EMRTaskScheduleID"], dtStatus.Columns["TaskDate"]};
		}

		/// <summary>
		/// Sets the key on first use only. It looks up the exact occurrence time first, then one
		/// hour later, and returns an array of zero or one row.
		/// </summary>
		private DataRow[] GetStatusRow(int EMRTaskScheduleID, DateTime pdtScheduled)
		{
			if (dsTaskServerData.Tables["EMRTaskStatus"].PrimaryKey == null
				|| dsTaskServerData.Tables["EMRTaskStatus"].PrimaryKey.Length == 0) {
				this.SetupKey(dsTaskServerData.Tables["EMRTaskStatus"]);
			}
			DataRow dr= dsTaskServerData.Tables["EMRTaskStatus"].Rows.Find(new object[] {EMRTaskScheduleID, pdtScheduled});
			if (dr == null)
				dr = dsTaskServerData.Tables["EMRTaskStatus"].Rows.Find(new object[] {EMRTaskScheduleID, pdtScheduled.AddHours(1)});
			DataRow[] z;
			if (dr == null) {				
				z = new DataRow[0];
			}
			else {
				z = new DataRow[1];
				z[0] = dr;
			}
			return z;
		}

		/// <summary>
		/// Adds a TaskSchedule row and its criteria for one occurrence. An occurrence is dropped
		/// only if it has a nonzero status and falls before PriorShiftDate. For example, a status
		/// of 10 at 06:00 with a prior shift at 07:00 is skipped, while a status of 0 is always
		/// kept.
		/// </summary>
		private void ProcessAppointment(DateTime dtTaskDate, DataRow drTask)
		{
			DateTime dtPriority = DateTime.Parse(dsTaskData.Tables["ShiftInfo"].Rows[0]["PriorShiftDate"].ToString());
			DataRow[] drStatus = GetStatusRow((int) drTask["EMRTaskScheduleID"], dtTaskDate);
			int Status = 0;
			if (drStatus.GetLength(0) > 0) {
				Status = (int) drStatus[0]["xEMRScheduleStatusID"];
			}
			if (Status == 0 || DateTime.Compare(dtTaskDate, dtPriority) >= 0) {
				// The due time takes the schedule's DueTime on the occurrence's date. If that is
				// earlier than the occurrence it moves to the next day, so a 22:00 task due at
				// 02:00 is due at 02:00 the following day.
				DateTime dtDueTime = DateTime.Parse(dtTaskDate.ToString("MM/dd/yyyy") + " " + DateTime.Parse(drTask["DueTime"].ToString()).ToString("hh:mm tt"));
				if (DateTime.Compare(dtDueTime, dtTaskDate) < 0)
					dtDueTime = dtDueTime.AddDays(1);
				DataRow dr = dsTaskData.Tables["TaskSchedule"].NewRow();
				dr["EMRTaskScheduleID"] = drTask["EMRTaskScheduleID"];
				dr["Description"] = drTask["Description"].ToString();
				dr["TaskDate"] = dtTaskDate;
				dr["xEMRScheduleStatusID"] = Status;
				dr["DueDate"] = dtDueTime;
				dr["Tasktype"] = drTask["Tasktype"];
				dr["EMROrderID"] = drTask["EMROrderID"];
				dr["GeneralOrderType"] = drTask["GeneralOrderType"];
				dr["OrderDesc"] = drTask["OrderDesc"].ToString();
				dr["PRN_ID"] = drTask["PRN_ID"];
				dr["SingleCriteriaFlag"] = drTask["SingleCriteriaFlag"];
				dsTaskData.Tables["TaskSchedule"].Rows.Add(dr);

				DataView dvCriteria = new DataView(dsTaskServerData.Tables["EMRTaskCriteria"], "EMRTaskScheduleID=" + drTask["EMRTaskScheduleID"].ToString(), "", DataViewRowState.CurrentRows);
				foreach (DataRowView drvCriteria in dvCriteria) {
					DataRow drCrit = dsTaskData.Tables["TaskCriteria"].NewRow();	
					// Links the criterion to the local auto-increment id of the schedule row just
					// added.
					drCrit["TaskScheduleID"] = dr["TaskScheduleID"];
					drCrit["EMRTaskCriteriaID"] = drvCriteria["EMRTaskCriteriaID"];
					drCrit["CriteriaID"] = drvCriteria["CriteriaID"];
					drCrit["Criteria"] = drvCriteria["Criteria"].ToString();
					drCrit["CriteriaType"] = drvCriteria["CriteriaType"];
					int EMRDocumentID = 0;
					int ProgressStatus = 0;
					// Progress is matched by criteria id and the occurrence time to the minute.
					// The first match wins; with no match, status and document stay 0.
					DataRow[] drProgress = dsTaskServerData.Tables["EMRTaskProgress"].Select("EMRTaskCriteriaID=" + drvCriteria["EMRTaskCriteriaID"].ToString() + " AND TaskDate='" + dtTaskDate.ToString("MM/dd/yyyy hh:mm tt") + "'");
					if (drProgress.GetLength(0) > 0) {
						EMRDocumentID = (int) drProgress[0]["ProgressDocumentID"];
						ProgressStatus = (int) drProgress[0]["ProgressStatus"];
					}
					drCrit["ProgressStatus"] = ProgressStatus;
					drCrit["ProgressDocumentID"] = EMRDocumentID;
					dsTaskData.Tables["TaskCriteria"].Rows.Add(drCrit);
				}
			}
		}

		/// <summary>
		/// The server fetch must come before the local rebuild, since RefreshLocalTaskData reads
		/// dsTaskServerData.
		/// </summary>
		public void RefreshTaskData() {
			EMROrder wfo = new EMROrder();
			dsTaskServerData = wfo.ResidentTaskSelect(cc.ID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, cc.EpisodeID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			this.RefreshLocalTaskData();
		}

		/// <summary>
		/// True when the request already holds this exact (type, group flag) pair; used to avoid
		/// duplicate DocType rows.
		/// </summary>
		private bool CheckTypeExists(DataSet dsRefresh, int TypeID, int GroupFlag) {
			return (dsRefresh.Tables["DocType"].Select("DocumentTypeID=" + TypeID.ToString() + " AND GroupFlag=" + GroupFlag.ToString()).GetLength(0)>0);
		}

		/// <summary>
		/// LoadBase, or a first call, reloads the base tables. Otherwise only the two document
		/// tables are dropped, so the Tables.Add calls at the end do not hit a duplicate table
		/// name.
		/// </summary>
		public void Initialize(bool LoadBase) {
			GetData se = new GetData();
			if (LoadBase || dsData == null) {
				dsData = se.ChartBaseSelect(cc.EpisodeID, cc.ID);
			}
			else {
				//Get Rid of the Progress Note Metadata
				if (dsData.Tables.Contains("EMRDocument"))
					dsData.Tables.Remove(dsData.Tables["EMRDocument"]);
				if (dsData.Tables.Contains("EMRDocumentGroup"))
					dsData.Tables.Remove(dsData.Tables["EMRDocumentGroup"]);
			}
			// Only the first call creates the cached EMRFilter row and resets the four flags.
			// Later calls keep the fields as they stand.
			if (!Cache.CheckCacheExists("EMRFilter")) {
				DataSet ds = new DataSet();
				DataTable dt = new DataTable("EMRChartOptions");
				dt.Columns.Add(new DataColumn("UseFilter", typeof(System.Int32)));
				dt.Columns.Add(new DataColumn("UsePermRecord", typeof(System.Int32)));
				dt.Columns.Add(new DataColumn("ShowChild", typeof(System.Int32)));
				dt.Columns.Add(new DataColumn("ShowEmpty", typeof(System.Int32)));
				DataRow dr = dt.NewRow();
				dr["UseFilter"] = 1;
				dr["UsePermRecord"] = 0;
				dr["ShowChild"] = 1;
				dr["ShowEmpty"] = 0;
				this.UseFilter = 1;
				this.UsePermRecord = 0;
				this.ShowChild = 1;
				this.ShowEmpty = 0;
				dt.Rows.Add(dr);
				ds.Tables.Add(dt);
				Cache.AddtoCache("EMRFilter","", -1);
				Cache.SetCacheObject("EMRFilter", ds);
			}

			//Filter Info
			this.dtLocalFilter = new DataTable("EMRChartFilter");
			this.dtLocalFilter.Columns.Add(new DataColumn("ShowInprogress", typeof(int)));
			this.dtLocalFilter.Columns.Add(new DataColumn("ShowComplete", typeof(int)));
			this.dtLocalFilter.Columns.Add(new DataColumn("ShowApproved", typeof(int)));
			this.dtLocalFilter.Columns.Add(new DataColumn("ShowDeleted", typeof(int)));
			this.dtLocalFilter.Columns.Add(new DataColumn("DocumentTypeID", typeof(int)));
			this.dtLocalFilter.Columns.Add(new DataColumn("GroupFlag", typeof(int)));
			this.dtLocalFilter.Columns.Add(new DataColumn("FilterType", typeof(int)));
			this.dtLocalFilter.Columns.Add(new DataColumn("FilterCount", typeof(int)));
			this.dtLocalFilter.Columns.Add(new DataColumn("FilterUnit", typeof(int)));
			this.dtLocalFilter.Columns.Add(new DataColumn("BeginDate", typeof(System.DateTime)));
			this.dtLocalFilter.Columns.Add(new DataColumn("EndDate", typeof(System.DateTime)));

			DataView dvCategory = new DataView(this.dsData.Tables["xEMRChartCategory"], "", "SortOrder", DataViewRowState.CurrentRows);

			// Online only, three passes each run from the last row down, so removals do not shift
			// rows not yet visited. The first pass drops categories above ReadOnly level. The
			// second drops links to removed categories, or to groups or types above ReadOnly
			// level. The third drops categories left with no links.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1) {
				for (int g=this.dsData.Tables["xEMRChartCategory"].Rows.Count; g>0; g--) {
					if (((Velreto.Client.EMRSecurity.EMRSecurityContext) Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Chart Category", "Chart Categories", this.dsData.Tables["xEMRChartCategory"].Rows[g-1]["xEMRChartCategoryID"].ToString(),"","") > (int) Common.SecurityLevels.ReadOnly) {
						this.dsData.Tables["xEMRChartCategory"].Rows.Remove(this.dsData.Tables["xEMRChartCategory"].Rows[g-1]);
					}
				}

				for (int g=this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows.Count; g>0; g--) {
					if (this.dsData.Tables["xEMRChartCategory"].Select("xEMRChartCategoryID=" + this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows[g-1]["xEMRChartCategoryID"].ToString()).GetLength(0)==0) {
						this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows.Remove(this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows[g-1]);
					}
					else if ((int) this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows[g-1]["GroupFlag"] == 1) {
						if (((Velreto.Client.EMRSecurity.EMRSecurityContext) Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Document Types", "Document Group", this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows[g-1]["xEMRDocumentTypeID"].ToString(),"","") > (int) Common.SecurityLevels.ReadOnly)
							this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows.Remove(this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows[g-1]);
					}
					else if (((Velreto.Client.EMRSecurity.EMRSecurityContext) Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Document Types", "Document Type", this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows[g-1]["xEMRDocumentTypeID"].ToString(),"","") > (int) Common.SecurityLevels.ReadOnly) {
						this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows.Remove(this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows[g-1]);
					}
				}

				for (int g=this.dsData.Tables["xEMRChartCategory"].Rows.Count; g>0; g--) {
					if (this.dsData.Tables["XREFEMRDocumentChartCategory"].Select("xEMRChartCategoryID=" + this.dsData.Tables["xEMRChartCategory"].Rows[g-1]["xEMRChartCategoryID"].ToString()).GetLength(0)==0) {
						this.dsData.Tables["xEMRChartCategory"].Rows.Remove(this.dsData.Tables["xEMRChartCategory"].Rows[g-1]);
					}
				}
			}

			// Requests every linked type. A plain type (flag 0) also adds its child types by
			// ParentType, and CheckTypeExists keeps each pair unique.
			DataSet dsRefresh = GetRefreshDS();			
			foreach (DataRow dr in this.dsData.Tables["XREFEMRDocumentChartCategory"].Rows) {
				int GroupFlag = (int) dr["GroupFlag"];
				int DocumentTypeID = (int) dr["xEMRDocumentTypeID"];
				if (GroupFlag==0) {
					DataRow[] DocTypes = dsData.Tables["xEMRDocumentType"].Select("ParentType=" + DocumentTypeID.ToString());
					if (DocTypes.GetLength(0)>0) {
						for (int i=0; i < DocTypes.GetLength(0); i++) {
							if (!CheckTypeExists(dsRefresh, (int) DocTypes[i]["xEMRDocumentTypeID"], 0)) {
								DataRow dr1 = dsRefresh.Tables["DocType"].NewRow();
								dr1["DocumentTypeID"] = DocTypes[i]["xEMRDocumentTypeID"];
								dr1["GroupFlag"] = 0;
								dsRefresh.Tables["DocType"].Rows.Add(dr1);
							}
						}
					}
				}
				if (!CheckTypeExists(dsRefresh, DocumentTypeID, GroupFlag)) {
							DataRow dr1 = dsRefresh.Tables["DocType"].NewRow();
							dr1["DocumentTypeID"] = DocumentTypeID;
							dr1["GroupFlag"] = GroupFlag;
							dsRefresh.Tables["DocType"].Rows.Add(dr1);
						}
			}


			// refresh all doc type
			DataSet dsRefreshType = se.ChartSelect(cc.EpisodeID, cc.ID, dsRefresh, this.UseFilter, this.UsePermRecord, 0);

				dsData.Tables.Add(dsRefreshType.Tables["EMRDocument"].Copy());
				dsData.Tables.Add(dsRefreshType.Tables["EMRDocumentGroup"].Copy());

		}

		/// <summary>
		/// Returns "None" when offline or when no perm-record row matches. Otherwise it joins the
		/// included parts; for example, IncludeInitial 1, FilterType 1, FilterCount 3 and
		/// FilterUnit 1 give "Initial, Last 3 Days".
		/// </summary>
		public string GetPermRecordDescription(int DocumentTypeID, int GroupFlag) {
			string Description = "None";
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1) {
				DataRow[] prow = dsData.Tables["EMRChartPermRecord"].Select("DocumentTypeID=" + DocumentTypeID.ToString() + " AND GroupFlag=" + GroupFlag.ToString());
				if (prow.GetLength(0) > 0) {
					DataRow dr = prow[0];
					Description = "";
				
					if ((int) dr["IncludeInitial"] == 1) {
						Description = "Initial";
					}
					if ((int) dr["IncludeMostCurrent"] == 1) {
						if (Description.Length > 0)
							Description += ", ";
						Description += "Most Current";
					}
					if ((int) dr["FilterType"] > 0 && (int) dr["FilterType"] == 1) {
						if (Description.Length > 0)
							Description += ", ";
						Description += "Last " + dr["FilterCount"].ToString() + " ";
						switch ((int) dr["FilterUnit"]) {
							case 0: Description += "Documents"; break;
							case 1: Description += "Days"; break;
							case 2: Description += "Months"; break;
						}
					}
					if (Description == "")
						Description = "None";
				}
			}
			return Description;
		}

		/// <summary>
		/// Each setter writes the field and the cached EMRFilter row, which must exist from
		/// Initialize. SetUseFilter and SetUsePermRecord also rerun Initialize(false), which
		/// refetches documents and clears the local filters; SetShowChild and SetShowEmpty only
		/// store the value.
		/// </summary>
		public void SetUseFilter (int UseFilter) {
			DataRow dr = ((DataSet) Cache.GetCacheObject("EMRFilter")).Tables["EMRChartOptions"].Rows[0];
			this.UseFilter = UseFilter;
			dr["UseFilter"] = UseFilter;
			this.Initialize(false);
		}

		public void SetUsePermRecord (int UsePermRecord) {
			DataRow dr = ((DataSet) Cache.GetCacheObject("EMRFilter")).Tables["EMRChartOptions"].Rows[0];
			this.UsePermRecord = UsePermRecord;
			dr["UsePermRecord"] = UsePermRecord;
			this.Initialize(false);
		}

		public void SetShowChild (int ShowChild) {
			DataRow dr = ((DataSet) Cache.GetCacheObject("EMRFilter")).Tables["EMRChartOptions"].Rows[0];
			this.ShowChild = ShowChild;
			dr["ShowChild"] = ShowChild;
		}

		public void SetShowEmpty (int ShowEmpty) {
			DataRow dr = ((DataSet) Cache.GetCacheObject("EMRFilter")).Tables["EMRChartOptions"].Rows[0];
			this.ShowEmpty = ShowEmpty;
			dr["ShowEmpty"] = ShowEmpty;
		}

		/// <summary>
		/// A request is an empty DocType table plus a snapshot of the current per-type filters; it
		/// throws if Initialize has not yet created dtLocalFilter.
		/// </summary>
		public DataSet GetRefreshDS() {
			DataSet dsType = new DataSet("TypeDS");
			DataTable dtType = new DataTable("DocType");
			dtType.Columns.Add(new DataColumn("DocumentTypeID", typeof(int)));
			dtType.Columns.Add(new DataColumn("GroupFlag", typeof(int)));
			dsType.Tables.Add(dtType);
			dsType.Tables.Add(this.dtLocalFilter.Copy());	
			return (dsType);
		}

		/// <summary>
		/// Refresh of a single type, expanded with its children or group members by the overload
		/// below.
		/// </summary>
		public void RefreshData(int DocumentTypeID, int GroupFlag) {
			DataSet dsRefresh = this.GetRefreshDS();
			DataRow dr = dsRefresh.Tables["DocType"].NewRow();
			dr["DocumentTypeID"] = DocumentTypeID;
			dr["GroupFlag"] = GroupFlag;
			dsRefresh.Tables["DocType"].Rows.Add(dr);
			this.RefreshData(dsRefresh);
		}
		/// <summary>
		/// Once UpdateMapping is 1 it stays 1. A 0 becomes 1 when MappingInfo has rows for the
		/// type, so one mapped type in a request is enough.
		/// </summary>
		public int CheckMap(int UpdateMapping, int DocumentTypeID) {
			if (UpdateMapping == 0 && dsData.Tables["MappingInfo"].Select("DocumentTypeID=" + DocumentTypeID.ToString()).GetLength(0) >0)
				UpdateMapping = 1;
			return UpdateMapping;
		}

		/// <summary>
		/// Removes the first matching filter row, if any, and commits the table.
		/// </summary>
		public void ClearFilterRow(int DocumentTypeID, int GroupFlag) {
			DataRow[] dr = dtLocalFilter.Select("DocumentTypeID=" + DocumentTypeID.ToString() + " AND GroupFlag=" + GroupFlag.ToString());
			if (dr.GetLength(0)>0) {
				dtLocalFilter.Rows.Remove(dr[0]);
			}
			dtLocalFilter.AcceptChanges();			
		}

		/// <summary>
		/// Returns the stored row, or a new detached row with defaults (FilterType -1, everything
		/// shown except deleted). Edits to that default row are not kept unless passed back through
		/// SetFilterRow.
		/// </summary>
		public DataRow GetFilterRow(int DocumentTypeID, int GroupFlag) {
			DataRow[] dr = dtLocalFilter.Select("DocumentTypeID=" + DocumentTypeID.ToString() + " AND GroupFlag=" + GroupFlag.ToString());
			DataRow fR = null;
			if (dr.GetLength(0)>0) {
				fR = dr[0];
			}
			else {
				fR = dtLocalFilter.NewRow();
				fR["DocumentTypeID"] = DocumentTypeID;
				fR["GroupFlag"] = GroupFlag;
				fR["FilterType"] =  -1;
				fR["FilterCount"] = 0;
				fR["FilterUnit"] = 0;
				fR["ShowInprogress"] = 1;
				fR["ShowComplete"] = 1;
				fR["ShowApproved"] = 1;
				fR["ShowDeleted"] = 0;
				fR["BeginDate"] = DateTime.Parse("1/1/2000");
				fR["EndDate"] = DateTime.Parse("1/1/2000");
			}
			return fR;
		}
			
		/// <summary>
		/// Updates the matching filter row or adds one, then writes every setting.
		/// </summary>
		public void SetFilterRow(int DocumentTypeID, int GroupFlag, int ShowInprogress, int ShowComplete, int ShowApproved, int FilterType, int FilterCount, int FilterUnit, int ShowDeleted, DateTime BeginDate, DateTime EndDate) {
			DataRow[] dr = dtLocalFilter.Select("DocumentTypeID=" + DocumentTypeID.ToString() + " AND GroupFlag=" + GroupFlag.ToString());
			DataRow fR = null;
			if (dr.GetLength(0)>0) {
				fR = dr[0];
			}
			else {
				fR = dtLocalFilter.NewRow();
				dtLocalFilter.Rows.Add(fR);
				fR["DocumentTypeID"] = DocumentTypeID;
				fR["GroupFlag"] = GroupFlag;
			}
			fR["ShowInprogress"] = ShowInprogress;
			fR["ShowComplete"] = ShowComplete;
			fR["ShowApproved"] = ShowApproved;
			fR["ShowDeleted"] = ShowDeleted;
			fR["FilterType"] = FilterType;
			fR["FilterCount"] = FilterCount;
			fR["FilterUnit"] = FilterUnit;
			fR["BeginDate"] = BeginDate;
			fR["EndDate"] = EndDate;
		}

			
		/// <summary>
		/// Loops over a copy while adding rows to dsType, so the loop never meets its own
		/// additions, and the caller's DataSet ends up holding the expanded list. For a group, each
		/// member type is checked for mapping. A member linked to a category as a plain type and
		/// not yet requested is added with its child types. A plain type adds its child types.
		/// </summary>
		public void RefreshData(DataSet dsType) {
			DataSet dsRefreshType = dsType.Copy();
			int UpdateMapping=0;
			foreach (DataRow dr in dsRefreshType.Tables["DocType"].Rows) {
				if ((int) dr["GroupFlag"] == 1) {
					DataRow[] dgt = dsData.Tables["XREFEMRDocumentGroupDocumentType"].Select("xEMRDocumentGroupTypeID=" + dr["DocumentTypeID"].ToString());
					if (dgt.GetLength(0)>0) {
						for (int i=0; i < dgt.GetLength(0); i++) {
							UpdateMapping = CheckMap(UpdateMapping, (int) dgt[i]["xEMRDocumentTypeID"]);
							if (dsType.Tables["DocType"].Select("DocumentTypeID=" + dgt[i]["xEMRDocumentTypeID"].ToString() + " AND GroupFlag=0").GetLength(0) == 0 && dsData.Tables["XREFEMRDocumentChartCategory"].Select("xEMRDocumentTypeID=" + dgt[i]["xEMRDocumentTypeID"].ToString() + " AND GroupFlag=0").GetLength(0)>0) {
								DataRow dr1 = dsType.Tables["DocType"].NewRow();
								dr1["DocumentTypeID"] = (int) dgt[i]["xEMRDocumentTypeID"];
								dr1["GroupFlag"] = 0;
								dsType.Tables["DocType"].Rows.Add(dr1);
								DataRow[] DocTypes = dsData.Tables["xEMRDocumentType"].Select("ParentType=" + dgt[i]["xEMRDocumentTypeID"].ToString());
								for (int j=0; j < DocTypes.GetLength(0); j++) {
									UpdateMapping = CheckMap(UpdateMapping, (int) DocTypes[j]["xEMRDocumentTypeID"]);
									if (dsType.Tables["DocType"].Select("DocumentTypeID=" + DocTypes[j]["xEMRDocumentTypeID"].ToString() + " AND GroupFlag=0").GetLength(0) == 0) {
										DataRow dr2 = dsType.Tables["DocType"].NewRow();
										dr2["DocumentTypeID"] = (int) DocTypes[j]["xEMRDocumentTypeID"];
										dr2["GroupFlag"] = 0;
										dsType.Tables["DocType"].Rows.Add(dr2);
									}
								}
							}
						}
					}
				}
				else {
					UpdateMapping = CheckMap(UpdateMapping, (int) dr["DocumentTypeID"]);
					DataRow[] DocTypes = dsData.Tables["xEMRDocumentType"].Select("ParentType=" + dr["DocumentTypeID"].ToString());
					for (int j=0; j < DocTypes.GetLength(0); j++) {
						UpdateMapping = CheckMap(UpdateMapping, (int) DocTypes[j]["xEMRDocumentTypeID"]);
						if (dsType.Tables["DocType"].Select("DocumentTypeID=" + DocTypes[j]["xEMRDocumentTypeID"].ToString() + " AND GroupFlag=0").GetLength(0) == 0) {
							DataRow dr3 = dsType.Tables["DocType"].NewRow();
							dr3["DocumentTypeID"] = (int) DocTypes[j]["xEMRDocumentTypeID"];
							dr3["GroupFlag"] = 0;
							dsType.Tables["DocType"].Rows.Add(dr3);
						}
					}
				}
			}
			Velreto.Server.EMR se = new Velreto.Server.EMR();
			DataSet dsRefreshSelected = se.ChartSelect(cc.EpisodeID, cc.ID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, dsType, this.UseFilter, this.UsePermRecord, UpdateMapping, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// MappingInfo is replaced as a whole only when at least one requested type had mapping
			// rows.
			if (UpdateMapping == 1) {
				dsData.Tables.Remove(dsData.Tables["MappingInfo"]);
				dsData.Tables.Add(dsRefreshSelected.Tables["MappingInfo"].Copy());
			}
			// Removes every cached row of each requested type, last to first, before importing the
			// server's rows, so a type's documents are replaced rather than merged.
			foreach (DataRow dr in dsType.Tables["DocType"].Rows) {
				if ((int) dr["GroupFlag"] == 1) {
					DataRow[] docGRows = dsData.Tables["EMRDocumentGroup"].Select("DocumentGroupTypeID=" + dr["DocumentTypeID"].ToString());
					for (int i=docGRows.GetLength(0); i >0; i--)
						dsData.Tables["EMRDocumentGroup"].Rows.Remove(docGRows[i-1]);
				}
				else {
					DataRow[] docsRows = dsData.Tables["EMRDocument"].Select("DocumentTypeID=" + dr["DocumentTypeID"].ToString());
					for (int i=docsRows.GetLength(0); i >0; i--)
						dsData.Tables["EMRDocument"].Rows.Remove(docsRows[i-1]);
				}
			}
			foreach (DataRow dr in dsRefreshSelected.Tables["EMRDocument"].Rows) {
				dsData.Tables["EMRDocument"].ImportRow(dr);
			}
			foreach (DataRow dr in dsRefreshSelected.Tables["EMRDocumentGroup"].Rows) {
				dsData.Tables["EMRDocumentGroup"].ImportRow(dr);
			}
		}
	}
}
