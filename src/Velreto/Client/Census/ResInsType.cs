using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// The master insurance type of a resident's insurance span (MasterInsuranceID), which picks
	/// the detail editor the insurance panel shows: 1 Medicare and 4 Private as the claim override
	/// form reads them.
	/// </summary>
	public enum ResInsType {
		mstrMedicare = 1,
		mstrMedicaid = 2,
		mstrOtherInsCoinsurance = 3,
		mstrPrivatePayor = 4,
		mstrManagedCare = 5
	}
}
