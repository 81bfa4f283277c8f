using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// The type of a monthly income (NAMI) entry, xNAMITypeID; a decrease (3) is subtracted from
	/// the monthly total, every other type added (as FormNAMIInsEdit totals them).
	/// </summary>
	public enum NAMIType {
		mstrDecrease = 3
	}
}
