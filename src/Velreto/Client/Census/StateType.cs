using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// The xStateID of the facility's state, as the activity's BedHoldInfo row carries it; the
	/// bed-hold text is worded by state. WAPrior2014 is Washington's rule before 01/2014.
	/// </summary>
	public enum StateType {
		CO = 6,
		CT = 7,
		DE = 8,
		MA = 21,
		MI = 22,
		NJ = 30,
		ND = 34,
		OK = 36,
		TN = 42,
		VA = 46,
		WA = 47,
		WAPrior2014 = 100
	}
}
