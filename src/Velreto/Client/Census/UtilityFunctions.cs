using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// Census helpers shared by the activity panels.
	/// </summary>
	public class UtilityFunctions {
		/// <summary>
		/// Census events by kind: the source of the event's progress note (frmComments, the same
		/// number the activity list gives it: CommentType) and the queue type it is sent as.
		/// </summary>
		public enum EventNames {
			LevelofCare = (int)CommentType.LevelOfCare
		}
	}
}
