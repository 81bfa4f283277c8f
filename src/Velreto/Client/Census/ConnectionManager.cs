using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// Return values of the server's activity checks (Client.CheckActivityState), as the activity
	/// panels test them (PanelAcuity: -1 future, -2/-70/-71 outside the episode).
	/// </summary>
	public class ConnectionManager {
		public enum StoredProcReturnValues {
			ACTIVITY_CANNOT_OCCUR_IN_FUTURE = -1,
			SPAN_DATE_CANNOT_OCCUR_OUTSIDE_OF_EPISODE = -2,
			ACTIVITY_DATE_CANNOT_BE_BEFORE_EPISODE_START = -70,
			ACTIVITY_DATE_CANNOT_BE_AFTER_EPISODE_END = -71
		}
	}
}
