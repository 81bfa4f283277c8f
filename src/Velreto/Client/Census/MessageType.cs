using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// Queue types (EMR.Common.InsertQueue) of the events an admission sends: the census event
	/// (the one PanelAdmissionResActivity queues as 20) and the clinical level-of-care event.
	/// </summary>
	public class MessageType {
		public const int Census = 20;
		public const int Clinical = (int)CarePlanGenerationType.ClientLevelOfCare;
	}
}
