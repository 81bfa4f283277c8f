using System;
using System.Data;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// AR inquiry: the general ledger lines one AR charge was posted to.
	/// </summary>
	public class frmGLDetailInquiry : frmReadOnlyList
	{
		public frmGLDetailInquiry()
		{
			this.Text = "GL Detail";
		}

		/// <summary>Fetches the charge's GL lines; false when there are none to show.</summary>
		public bool Initialize(int ARID)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Billing proxy = new Velreto.Server.Billing();
			DataSet dsGL = proxy.ARInquirySelectGLDetail_Billing(ARID, sContext.GenerateKey());
			return ShowList(dsGL.Tables.Count > 0 ? dsGL.Tables[0] : null);
		}
	}
}
