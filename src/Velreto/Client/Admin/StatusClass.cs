/*
 * Runs long billing calls on the server and shows a wait form until they finish, using the static
 * Stopped flag as the only signal between them. GLActivate and GLReprocess each reset Stopped and
 * ReturnStatus, give the server proxy a 40-minute timeout, and set Stopped to 1 when the call
 * ends. ShowPleaseWait blocks its own thread while it polls Stopped, so the work has to run on
 * another thread. The caller can then read ReturnStatus.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Velreto.Client.Admin
{
	internal class StatusClass
	{
		public static int Stopped = 0;
		/// <summary>
		/// Holds 0 after a successful GLActivate, the value returned by GLProcessRecords after a
		/// reprocess, or -2 when the server call throws.
		/// </summary>
		public static int ReturnStatus;
		public const int WAIT_FOR_CLOSE = 250;

		public static void GLActivate(Object Parms)
		{
			Cursor.Current = Cursors.WaitCursor;
			ReturnStatus = 0;
			Stopped = 0;
			int[] Fields;
			Fields = (int[]) Parms;
			Server.Billing b = new Server.Billing();
			b.Timeout = 40*60*1000; //40 minutes
			try
			{
				b.GLActivate(((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserID,
							 ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, 
							 ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			catch
			{
				ReturnStatus = -2;
			}
			// Setting 1 ends the loop in ShowPleaseWait; a failure of GLActivate is reported as -2
			// and still reaches this line.
			Stopped = 1;			
			Cursor.Current = Cursors.Default;
		}
		
		public static void GLReprocess(Object Parms)
		{
			Cursor.Current = Cursors.WaitCursor;
			ReturnStatus = 0;
			Stopped = 0;
			int[] Fields;
			Fields = (int[]) Parms;
			Server.Billing b = new Server.Billing();
			b.Timeout = 40*60*1000; //40 minutes
		
			try 
			{
				ReturnStatus = b.GLProcessRecords(((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserID, 
																									((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, 
																									System.DateTime.MinValue, 
																									((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			catch 
			{
				ReturnStatus = -2;
			}
			Stopped = 1;
			Cursor.Current = Cursors.Default;
		}
		public static void ShowPleaseWait()
		{
			frmWait f = new frmWait();
			StatusClass.Stopped = 0;
			try 
			{
				f.Show(); //First time loading the form
				// Each pass repaints the form and then sleeps 200 ms, so the form closes within
				// about 200 ms of Stopped becoming nonzero.
				while (StatusClass.Stopped == 0) 
				{
					f.Refresh(); //After this,just update the form
					System.Threading.Thread.Sleep(200);
				}
				f.Close();
				// The value 2 marks that the wait form has been closed, which is different from
				// the 1 that a worker sets.
				StatusClass.Stopped = 2;
			}

			catch 
			{
				// Closing is tried again after a failure, and a second exception is swallowed so
				// that Stopped still reaches 2.
				try 
				{
					f.Close();
				}
				catch 
				{
				}
				StatusClass.Stopped = 2;
			}
		}

	
	}
}
