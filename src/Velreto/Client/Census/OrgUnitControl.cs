using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// What FormOrgUnitSelect lets the user pick: any location, or only a bed.
	/// </summary>
	public enum OrgUnitControl {
		Location = 0,
		Bed = 2
	}
}
