using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// SecurityContext.OrgUnitType of the org unit logged in to. A state-level org unit adds no
	/// bed changes or transfers.
	/// </summary>
	public enum OrgUnitType {
		State = 4
	}
}
