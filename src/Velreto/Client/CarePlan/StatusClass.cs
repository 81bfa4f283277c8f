using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// Thread entry points for the care plan's long server calls. They report through shared
	/// static fields (as Admin's and Billing's StatusClass do), so one run is tracked at a time:
	/// Stopped is 0 while the call runs and 1 once it has returned; dsReturn holds its result.
	/// </summary>
	public class StatusClass
	{
		public static int Stopped;
		public static DataSet dsReturn;

		/// <summary>
		/// Loads one episode's worksheet. Parms is an int array: meeting ID, include revisions,
		/// include closed, episode ID.
		/// </summary>
		public static void WorksheetSelectMany(object Parms)
		{
			int[] i = (int[])Parms;
			dsReturn = null;
			try
			{
				SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				Velreto.Server.Careplan proxy = new Velreto.Server.Careplan();
				proxy.Timeout = 900000;
				dsReturn = proxy.WorksheetSelect(i[0], i[3], i[1], i[2], sContext.UserName, sContext.GenerateKey());
			}
			finally
			{
				Stopped = 1;
			}
		}
	}
}
