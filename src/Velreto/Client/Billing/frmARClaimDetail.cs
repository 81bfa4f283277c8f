using System;
using System.Data;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// AR inquiry: the claims an AR charge was billed on (GetARInquiryDetail_Claims, table Claims).
	/// </summary>
	public class frmARClaimDetail : frmReadOnlyList
	{
		public frmARClaimDetail()
		{
			this.Text = "Claim Detail";
		}

		public void Initialize(DataSet dsClaims)
		{
			ShowList(dsClaims.Tables["Claims"]);
		}
	}
}
