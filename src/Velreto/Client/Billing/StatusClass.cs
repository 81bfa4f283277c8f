/*
 * Runs long billing server calls, each taking a single object argument so it can be started on a
 * worker thread, and reports back through static fields. Every method first sets ReturnStatus and
 * Stopped to 0. It then calls one server operation with the cached security context's user details
 * and a freshly generated key, stores the result, and sets Stopped to 1. A caller can poll Stopped
 * and then read ReturnStatus or dsReturn; because the fields are static, a later job overwrites an
 * earlier job's values.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;



namespace Velreto.Client.Billing
{
	class StatusClass
	{
		/// <summary>
		/// 0 while a call is in flight and 1 once the server has returned; an exception from the
		/// call leaves it at 0 and the wait cursor in place.
		/// </summary>
		public static int Stopped;
		public static int ReturnStatus;
		/// <summary>
		/// Set only by ProcessNAMICharges, which leaves ReturnStatus at 0.
		/// </summary>
		public static DataSet dsReturn;

		public static void ProcessBillingMain(object Parms)
		{
			Cursor.Current = Cursors.WaitCursor;
			ReturnStatus = 0;
			Stopped = 0;
			// Parms must be an int array of at least two items: i[0] and i[1] are passed through
			// as the first and fourth server arguments.
			int[] i = (int[])Parms;
			Velreto.Server.Billing BP = new Velreto.Server.Billing();
			// This is the largest timeout here, 2400000, against 900000 for each of the other
			// calls.
			BP.Timeout = 2400000;
			ReturnStatus = BP.ProcessBillingMain(i[0], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, i[1], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Stopped = 1;
			Cursor.Current = Cursors.Default;
		}
		public static void RateAdjustmentPost(object Parms)
		{
			Cursor.Current = Cursors.WaitCursor;
			ReturnStatus = 0;
			Stopped = 0;
			int[] i = (int[])Parms;
			Velreto.Server.Billing BP = new Velreto.Server.Billing();
			BP.Timeout = 900000;
			ReturnStatus = BP.RateAdjustmentPost(i[0], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, i[1], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Stopped = 1;
			Cursor.Current = Cursors.Default;
		}
		public static void RetroBuild(object Parms)
		{
			Cursor.Current = Cursors.WaitCursor;
			ReturnStatus = 0;
			Stopped = 0;
			// Unlike the other methods, this one takes a DateTime as Parms, and the organisation
			// unit comes from the security context.
			DateTime dt = (DateTime)Parms;
			Velreto.Server.Billing BP = new Velreto.Server.Billing();
			BP.Timeout = 900000;
			ReturnStatus = BP.RetroBuild(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, dt, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Stopped = 1;
			Cursor.Current = Cursors.Default;
		}
		public static void ProcessBillingPost(object Parms)
		{
			Cursor.Current = Cursors.WaitCursor;
			ReturnStatus = 0;
			Stopped = 0;
			int[] i = (int[])Parms;
			Velreto.Server.Billing BP = new Velreto.Server.Billing();
			BP.Timeout = 900000;
			// This call also sends the local machine's name.
			ReturnStatus = BP.ProcessBillingPost(i[0], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, i[1], System.Environment.MachineName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Stopped = 1;
			Cursor.Current = Cursors.Default;
		}
		public static void ProcessNAMIPost(object Parms)
		{
			Cursor.Current = Cursors.WaitCursor;
			ReturnStatus = 0;
			Stopped = 0;
			int[] i = (int[])Parms;
			Velreto.Server.Billing BP = new Velreto.Server.Billing();
			BP.Timeout = 900000;
			// This call sends the user name but no user ID.
			ReturnStatus = BP.ProcessNAMIPost(i[0], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, i[1], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Stopped = 1;
			Cursor.Current = Cursors.Default;
		}
		public static void ProcessNAMICharges(object Parms)
		{
			Cursor.Current = Cursors.WaitCursor;
			ReturnStatus = 0;
			Stopped = 0;
			int[] i = (int[])Parms;
			Velreto.Server.Billing BP = new Velreto.Server.Billing();
			BP.Timeout = 900000;
			dsReturn = BP.ProcessNAMICharges(i[0], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Stopped = 1;
			Cursor.Current = Cursors.Default;
		}
	}
}
