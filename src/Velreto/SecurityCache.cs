using System;

namespace Velreto {
	/// <summary>
	/// What an access-log entry records (SecurityContext.LogAccess, its last argument) beside the
	/// access levels a panel is opened with (1-3): the admission wizard logs the record it creates.
	/// </summary>
	public class SecurityCache {
		public class LogAccessType {
			public const int Creation = 4;
		}
	}
}
