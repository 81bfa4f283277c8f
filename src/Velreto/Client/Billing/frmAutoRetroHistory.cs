using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The facility's automatic retro runs (ProcessAutoRetroLogPost_Select), opened from PanelRetro:
	/// the list form of frmRetroExlusionList, read-only, with the episode each run billed in it.
	/// </summary>
	public class frmAutoRetroHistory : frmRetroExlusionList
	{
		public frmAutoRetroHistory()
		{
			this.Name = "frmAutoRetroHistory";
			this.Text = "Auto Retro History";
		}

		public new void Initialize()
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.ServerProxy.Billing billing = new Velreto.Server.Billing();
			DataSet dsHistory = billing.ProcessAutoRetroLogPost_Select(sContext.OrgUnitID, sContext.GenerateKey());
			ShowMembers(dsHistory.Tables.Count > 0 ? dsHistory.Tables[0] : null, true);
		}
	}
}
