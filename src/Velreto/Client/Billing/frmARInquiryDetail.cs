using System;
using System.Data;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// AR inquiry: the transactions of one AR charge (its charge, payments, adjustments and
	/// write-offs), from the current or the archived store.
	/// </summary>
	public class frmARInquiryDetail : frmReadOnlyList
	{
		public frmARInquiryDetail()
		{
			this.Text = "AR Detail";
		}

		/// <summary>Fetches the charge's transactions; false when there are none to show.</summary>
		public bool Initialize(int ARID, int ArchiveData)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Billing proxy = new Velreto.Server.Billing();
			DataSet dsDetail = proxy.GetARInquiryDetail(ARID, ArchiveData, sContext.GenerateKey());
			return ShowList(dsDetail.Tables.Count > 0 ? dsDetail.Tables[0] : null);
		}
	}
}
