/*
 * Keeps the currently selected client episode as read-only properties, each copied from one cached
 * episode record. Set loads every episode row returned for an episode ID through GetData, and
 * SetByResident loads them by resident and facility through the server proxy. Each row becomes a
 * separate ClientContext stored in a hashtable keyed by episode ID. UpdateClientContext then
 * copies one cached instance's fields into this instance and raises OnClientContextChange. A
 * loader must run first, because UpdateClientContext and GetEpisodes only see what is in the
 * cache, and Clear empties it.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.ClientCaller;
using Velreto.ServerProxy;
namespace Velreto.Client
{
    public class ClientContext
	{
		#region Variable Declarations
		int id = 0;
		int iEpisodeID;
		string strClientNumber = "";
		string strEpisodeNumber = "";
		SqlDateTime dtEpisodeBegin;
		SqlDateTime dtEpisodeEnd;
		SqlDateTime dtReadmit;
		string strFirstName = "";
		string strName = "";
		string strMiddleName = "";
		string strGender = "";
		SqlDateTime dtDOB;
		string strLocationUnit = "";
		string strLocationBed = "";
		string strStatus = "";
		string strLocationRoom = "";
        int intPayorID;
        int intPlanID;
        int intInsuranceID;
        int intUnitID;
		string strPayorName = "";
		string strPlanName = "";
		string strInsuranceName = "";
		/// <summary>
		/// Starts at 1 and is overwritten from the xSpanID column whenever an episode is selected;
		/// Clear leaves it unchanged.
		/// </summary>
		private int xspanid = 1;
		/// <summary>
		/// Episode cache keyed by the boxed int episode ID. It is filled only on the instance whose
		/// Set or SetByResident was called; the per-row instances stored in it keep their own empty
		/// tables.
		/// </summary>
		private Hashtable ht = new Hashtable();
		string strMedicalRecordNumber = "";
		/// <summary>
		/// Reset to null on every episode switch and on Clear, so order data never carries over
		/// from one episode to another.
		/// </summary>
		private DataSet dsOrderInfo = null;
        private bool bIsLinked = false;
        /// <summary>
        /// -1 means the row had no insurance end date, 0 means it ended today or earlier, and any
        /// other value is the whole days left.
        /// </summary>
        private int mDaysRemaining = -1;
        private bool bSuppressChangeEvent = false;
		private string strActivePrograms = "";
		#endregion Variable Declarations

		public ClientContext() {}

		#region Link Properties
		public string MedicalRecordNumber 
		{
			get { return strMedicalRecordNumber; }
		}
        public int DaysRemaining
        {
            get { return mDaysRemaining; }
        }
        public bool IsLinked
        {
            get { return bIsLinked; }
        }
		#endregion Link Properties

		#region Insurance Properties
        public int PayorID
        {
            get { return intPayorID; }
        }
        public int UnitID
        {
            get { return intUnitID; }
        }
        public int PlanID
        {
            get { return intPlanID; }
        }
        public int InsuranceID
        {
            get { return intInsuranceID; }
        }
		public string PayorName
		{
			get { return strPayorName; }
		}
		public string PlanName
		{
			get { return strPlanName; }
		}
		public string InsuranceName
		{
			get { return strInsuranceName; }
		}
		#endregion Insurance Properties

		#region Client Properties
        public int ID
        {
            get { return id; }
        }
		public string ClientNumber
		{
			get { return strClientNumber; }
		}
		public int EpisodeID
		{
			get { return iEpisodeID; }
		}
		public string EpisodeNumber
		{
			get { return strEpisodeNumber; }
		}
		public SqlDateTime EpisodeBegin
		{
			get { return dtEpisodeBegin; }
		}
		public SqlDateTime EpisodeEnd
		{
			get { return dtEpisodeEnd; }
		}
		public SqlDateTime Readmit
		{
			get { return dtReadmit; }
		}
		public string FirstName
		{
			get { return strFirstName; }
		}
		public string LastName
		{
			get { return strName; }
		}
		public string MiddleName
		{
			get { return strMiddleName; }
		}
		public string Gender
		{
			get { return strGender; }
		}
		public SqlDateTime DOB
		{
			get { return dtDOB; }
		}
		public string LocationUnit
		{
			get { return strLocationUnit; }
		}
		public string LocationBed
		{
			get { return strLocationBed; }
		}
		public string LocationRoom
		{
			get { return strLocationRoom; }
		}
		public string Status
		{
			get { return strStatus; }
		}
		public string ActivePrograms
		{
			get { return strActivePrograms; }
			set { strActivePrograms = value; }
		}
		#endregion Client Properties

		public int xSpanID
		{
            get { return xspanid; }
            set {xspanid = value;} 
		}

		public DataSet OrderInfo
		{
			get { return dsOrderInfo; }
			set { dsOrderInfo = value; }
		}

		public bool SuppressChangeEvent
		{
			get { return bSuppressChangeEvent; }	
			set { bSuppressChangeEvent = value; }
		}

		#region Events
		/// <summary>
		/// Raised by UpdateClientContext with the advance-link string, and by Clear(true) with an
		/// empty string, only after all fields hold their new values.
		/// </summary>
		public event Common.StringValueEventHandler OnClientContextChange;
		#endregion Events

		#region Public Methods
        /// <summary>
        /// Only intEpisodeID and iUpdate reach the loader. Every field shown by the properties
        /// comes from the reloaded rows rather than these arguments, and the link string passed on
        /// is empty.
        /// </summary>
        public void Set(int ID, String ClientNumber, int intEpisodeID, String EpisodeNumber, SqlDateTime EpisodeBegin, SqlDateTime EpisodeEnd, SqlDateTime Readmit,
            String FirstName, String LastName, String MiddleName, String Gender, SqlDateTime DOB, String LocationUnit, String LocationRoom, String LocationBed,
            String Status, int iUpdate, string AvailablePrograms)
        {
            Set(intEpisodeID, iUpdate, string.Empty);
        }

        public void Set(int pEpisodeID, int iUpdate)
        {
            Set(pEpisodeID, iUpdate, string.Empty);
        }
		/// <summary>
		/// The cache is reused when pEpisodeID is already a key and iUpdate is not 1; otherwise it
		/// is cleared and reloaded. UpdateClientContext always runs afterwards. If the ID is still
		/// absent, nothing is copied and no event fires, so the old fields stay while the cache
		/// holds the new set.
		/// </summary>
		public void Set(int pEpisodeID, int iUpdate, string pAdvanceLink)
		{
			if (!ht.ContainsKey(pEpisodeID) || iUpdate == 1)
			{
				ht.Clear();
				DataSet dsClientEpisodes = new GetData().GetClientEpisodes(pEpisodeID);
				// Rows are read only after this call, so every date copied below has already been
				// through CommonFunctions.TZProcessDataSet; DOB is named in its last argument.
				CommonFunctions.TZProcessDataSet(dsClientEpisodes,"server","facility",new string[0],new string[] {"DOB"});
				
				foreach (DataRow dr in dsClientEpisodes.Tables["ClientEpisodes"].Rows)
				{
					ClientContext context = new ClientContext();
					context.id = (int)dr["EntityID"];
					context.strClientNumber = dr["ClientNumber"].ToString();
					context.iEpisodeID = (int)dr["EpisodeID"];
					context.strEpisodeNumber = dr["EpisodeNumber"].ToString();
					context.dtEpisodeBegin = (SqlDateTime)(DateTime)dr["BeginDate"];
					context.strMedicalRecordNumber = dr["MedicalRecordNumber"].ToString();
                    // Example: an end date ten days after today gives a span of 10 days, so 10. A
                    // time of day on the end date is truncated by TimeSpan.Days, so 3 days 10
                    // hours gives 3. An end date of today or earlier gives 0.
                    if (dr["InsuranceEndDate"] == System.DBNull.Value)
                    {
                        context.mDaysRemaining = -1;
                    }
                    else
                    {
                        if (DateTime.Parse(dr["InsuranceEndDate"].ToString()) <= DateTime.Today)
                        {
                            context.mDaysRemaining = 0;
                        }
                        else
                        {
                            TimeSpan sSpan = DateTime.Parse(dr["InsuranceEndDate"].ToString()) - DateTime.Today;
                            context.mDaysRemaining = Convert.ToInt32(sSpan.Days);
                        }
                    }
					// A DBNull here makes the DateTime unboxing throw, so the catch turns a
					// missing EndDate into SqlDateTime.Null. UnitID, OrigAdmit and DOB use the
					// same pattern, with 0 standing in for a missing UnitID.
					try {context.dtEpisodeEnd = (SqlDateTime)(DateTime)dr["EndDate"];}
					catch {context.dtEpisodeEnd = SqlDateTime.Null;}
					try {context.intUnitID = (int)dr["UnitID"];}
					catch {context.intUnitID = 0;}
					try {context.dtReadmit = (SqlDateTime)(DateTime)dr["OrigAdmit"];}
					catch {context.dtReadmit = SqlDateTime.Null;}
					context.strFirstName = dr["FirstName"].ToString();
					context.strName = dr["LastName"].ToString();
					context.strMiddleName = dr["MiddleName"].ToString();
					context.strGender = dr["Gender"].ToString();
					try {context.dtDOB = (SqlDateTime)(DateTime)dr["DOB"];}
					catch {context.dtDOB = SqlDateTime.Null;}
					context.strLocationUnit = dr["Unit"].ToString();
					context.strLocationRoom = dr["Room"].ToString();
					context.strLocationBed = dr["Bed"].ToString();
					context.strStatus = dr["Status"].ToString();
					// These three IDs are unboxed without a guard, so a DBNull in any of them
					// throws out of Set and leaves the cache holding only the rows added so far.
					context.intPlanID = (int)dr["PlanID"];
                    context.intPayorID = (int)dr["PayorID"];
                    context.intInsuranceID = (int)dr["InsuranceID"];
					context.strPayorName = dr["PayorName"].ToString();
					context.strInsuranceName = dr["InsuranceName"].ToString();
					context.strPlanName = dr["PlanName"].ToString();
					context.xspanid = (int)dr["xSpanID"];
					// Any positive IsLinked value counts as linked; zero or negative does not.
					context.bIsLinked = ((int)dr["IsLinked"]) > 0;
					context.strActivePrograms = dr["ActivePrograms"].ToString();
					// Hashtable.Add throws on a duplicate key, so two rows with the same EpisodeID
					// stop the load at the second one.
					ht.Add((int)dr["EpisodeID"],context);
				}
			}			
			UpdateClientContext(pEpisodeID, pAdvanceLink);
		}

		/// <summary>
		/// Always clears and reloads, whatever iUpdate is. The episode selected afterwards is the
		/// one from the last row read; with no rows the ID stays 0, so normally nothing is selected
		/// and no event is raised.
		/// </summary>
		public void SetByResident(int ResidentID, int FacilityID, int iUpdate, string key)
		{
			ht.Clear();
            // Creates a new Velreto.Server.Client for every call and goes through its
            // Velreto.ServerProxy.Client view.
            DataSet dsClientEpisodes = ((Velreto.ServerProxy.Client)(new Velreto.Server.Client())).GetClientEpisodesByResident(ResidentID, FacilityID, key);
			CommonFunctions.TZProcessDataSet(dsClientEpisodes,"server","facility",new string[0],new string[] {"DOB"});
            int iEpisodeID = 0;
			foreach (DataRow dr in dsClientEpisodes.Tables["ClientEpisodes"].Rows)
			{
				ClientContext context = new ClientContext();
				context.id = (int)dr["EntityID"];
				context.strClientNumber = dr["ClientNumber"].ToString();
				context.iEpisodeID = (int)dr["EpisodeID"];
				context.strEpisodeNumber = dr["EpisodeNumber"].ToString();
				context.dtEpisodeBegin = (SqlDateTime)(DateTime)dr["BeginDate"];
				context.strMedicalRecordNumber = dr["MedicalRecordNumber"].ToString();
                if (dr["InsuranceEndDate"] == System.DBNull.Value)
                {
                    context.mDaysRemaining = -1;
                }
                else
                {
                    if (DateTime.Parse(dr["InsuranceEndDate"].ToString()) <= DateTime.Today)
                    {
                        context.mDaysRemaining = 0;
                    }
                    else
                    {
                        TimeSpan sSpan = DateTime.Parse(dr["InsuranceEndDate"].ToString()) - DateTime.Today;
                        context.mDaysRemaining = Convert.ToInt32(sSpan.Days);
                    }
                }
                try {context.dtEpisodeEnd = (SqlDateTime)(DateTime)dr["EndDate"];}
				catch {context.dtEpisodeEnd = SqlDateTime.Null;}
				try {context.intUnitID = (int)dr["UnitID"];}
				catch {context.intUnitID = 0;}
                
				try {context.dtReadmit = (SqlDateTime)(DateTime)dr["OrigAdmit"];}
				catch {context.dtReadmit = SqlDateTime.Null;}
				context.strFirstName = dr["FirstName"].ToString();
				context.strName = dr["LastName"].ToString();
				context.strMiddleName = dr["MiddleName"].ToString();
				context.strGender = dr["Gender"].ToString();
				try {context.dtDOB = (SqlDateTime)(DateTime)dr["DOB"];}
				catch {context.dtDOB = SqlDateTime.Null;}
				context.strLocationUnit = dr["Unit"].ToString();
				context.strLocationRoom = dr["Room"].ToString();
				context.strLocationBed = dr["Bed"].ToString();
				context.strStatus = dr["Status"].ToString();
                context.intPlanID = (int)dr["PlanID"];
                context.intPayorID = (int)dr["PayorID"];
                context.intInsuranceID = (int)dr["InsuranceID"];
				context.strPayorName = dr["PayorName"].ToString();
				context.strInsuranceName = dr["InsuranceName"].ToString();
				context.strPlanName = dr["PlanName"].ToString();
				context.xspanid = (int)dr["xSpanID"];
				context.bIsLinked = ((int)dr["IsLinked"]) > 0;
				context.strActivePrograms = dr["ActivePrograms"].ToString();
                // Overwritten on each row, so the final row's episode is the one
                // UpdateClientContext selects.
                iEpisodeID = (int)dr["EpisodeID"];
				ht.Add((int)dr["EpisodeID"],context);
			}			
			UpdateClientContext(iEpisodeID);
		}
		
		public void UpdateClientContext(int pEpisodeID)
		{
			UpdateClientContext(pEpisodeID, string.Empty);
		}
		/// <summary>
		/// An ID missing from the cache is a silent no-op. Otherwise the cached record's fields
		/// replace this instance's, while this instance's own cache is kept, so later switches
		/// still work without reloading.
		/// </summary>
		public void UpdateClientContext(int pEpisodeID, string pAdvanceLink)
		{
			if (ht.ContainsKey(pEpisodeID))
			{
				ClientContext clientInfo = (ClientContext)ht[pEpisodeID];

				// Cleared before the event fires, so handlers see no order data from the previous
				// episode.
				dsOrderInfo = null;
				id = clientInfo.id;
				strClientNumber = clientInfo.strClientNumber;
				strMedicalRecordNumber = clientInfo.strMedicalRecordNumber;
				iEpisodeID = clientInfo.iEpisodeID;
				strEpisodeNumber = clientInfo.strEpisodeNumber;
				dtEpisodeBegin = clientInfo.dtEpisodeBegin;
				try { dtEpisodeEnd = clientInfo.EpisodeEnd; } 
				catch {dtEpisodeEnd = System.Data.SqlTypes.SqlDateTime.Null; }
				try { dtReadmit = clientInfo.dtReadmit; }
				catch {dtReadmit = System.Data.SqlTypes.SqlDateTime.Null; }
				strFirstName = clientInfo.strFirstName;
				strName = clientInfo.strName;
				strMiddleName = clientInfo.strMiddleName;
				strGender = clientInfo.strGender;
                mDaysRemaining = clientInfo.mDaysRemaining;
				try { dtDOB = clientInfo.dtDOB; }
				catch { dtDOB = System.Data.SqlTypes.SqlDateTime.Null; }
				strLocationUnit = clientInfo.strLocationUnit;
				strLocationBed = clientInfo.strLocationBed;
				strStatus = clientInfo.strStatus;
				strLocationRoom = clientInfo.strLocationRoom;
				xspanid = clientInfo.xspanid;
				try { strPayorName = clientInfo.strPayorName; }
				catch { strPayorName = ""; }
				try { strPlanName = clientInfo.strPlanName; }
				catch { strPlanName = ""; }
				try { strInsuranceName = clientInfo.strInsuranceName; }
				catch { strInsuranceName = ""; }
                try { intInsuranceID = clientInfo.intInsuranceID; }
                catch { intInsuranceID = 0; }
				try { intUnitID = clientInfo.intUnitID; }
				catch { intUnitID = 0; }
                try { intPayorID = clientInfo.intPayorID; }
                catch { intPayorID = 0; }
                try { intPlanID = clientInfo.intPlanID; }
                catch { intPlanID = 0; }
				bIsLinked = clientInfo.IsLinked;
				// Overwrites any value assigned through the ActivePrograms setter with the cached
				// row's value on each switch.
				strActivePrograms = clientInfo.strActivePrograms;
				if (OnClientContextChange != null)
				{
					OnClientContextChange(this,new Velreto.Client.Common.StringValueEventArgs(pAdvanceLink));
				}
			}
		}

		public void Clear()
		{
			Clear(true);
		}

		/// <summary>
		/// Resets every episode field and empties the cache, so UpdateClientContext finds nothing
		/// until the next load. xSpanID and SuppressChangeEvent keep their values. Passing false
		/// resets without notifying listeners.
		/// </summary>
		public void Clear(bool pRaiseContextChange)
		{
			id = 0; strClientNumber = ""; iEpisodeID= 0; strEpisodeNumber = ""; dtEpisodeBegin = new SqlDateTime(); dtEpisodeEnd = new SqlDateTime();
			dtReadmit = new SqlDateTime(); strFirstName = ""; strName = ""; strMiddleName = ""; strGender = ""; dtDOB = new SqlDateTime();
			strLocationUnit = ""; strLocationBed = ""; strStatus = ""; strLocationRoom = "";  intPlanID = 0;intPayorID = 0; intInsuranceID = 0;
			strPlanName = ""; strInsuranceName = ""; strPayorName = ""; intUnitID = 0; strMedicalRecordNumber = ""; dsOrderInfo = null;
			bIsLinked = false; mDaysRemaining = -1; strActivePrograms = "";
			ht.Clear();
			if (pRaiseContextChange)
			{
				if (OnClientContextChange != null)
				{
					OnClientContextChange(this,new Velreto.Client.Common.StringValueEventArgs(String.Empty));
				}
			}
		}
		/// <summary>
		/// Builds one row per cached episode, in hashtable order, and returns a view sorted by
		/// begin date with the newest first. An empty cache gives an empty view.
		/// </summary>
		public DataView GetEpisodes()
		{
			string strEndDate = "";
			DataTable dtReturn = new DataTable();
			dtReturn.Columns.Add("episodeID",typeof(Int32));
			dtReturn.Columns.Add("display",typeof(string));
			dtReturn.Columns.Add("beginDate",typeof(System.Data.SqlTypes.SqlDateTime));
			DataRow dr;
			foreach (Object objKey in ht.Keys)
			{
				dr = dtReturn.NewRow();
				ClientContext context = (ClientContext)ht[objKey];
				dr["episodeID"] = context.iEpisodeID;
				try
				{
                    // A null end date prints as text that DateTime.Parse rejects, which lands in
                    // the catch and shows "Present" for an open episode.
                    strEndDate = DateTime.Parse(context.dtEpisodeEnd.ToString()).ToString("MM/dd/yyyy");
				}
				catch 
				{
					strEndDate =  "Present";
				}
                // Display is the episode number, two spaces, the begin date as MM/dd/yyyy, " - ",
                // then the end date or "Present"; the begin-date parse has no catch.
                dr["display"] = context.strEpisodeNumber.ToString() + "  " + DateTime.Parse(context.dtEpisodeBegin.ToString()).ToString("MM/dd/yyyy") + " - " + strEndDate;
				dr["beginDate"] = context.EpisodeBegin;
				dtReturn.Rows.Add(dr);
			}
            // The sort runs on the SqlDateTime column rather than on the display text, so ordering
            // does not depend on the MM/dd/yyyy string form.
            return new DataView(dtReturn, "", "beginDate DESC", DataViewRowState.CurrentRows);
		}
	
		#endregion Public Methods
	}
}
