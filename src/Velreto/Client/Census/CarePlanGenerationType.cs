using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// The queue type (EMR.Common.InsertQueue) of the census events that start care plan
	/// generation; the activity panels queue the same events by number when they save (21 bed
	/// change, 33 discharge, 34 transfer to hospital or leave, 36 return).
	/// </summary>
	public enum CarePlanGenerationType {
		ClientBedChange = 21,
		DischargeClient = 33,
		ClientHospitalizationLOA = 34,
		ClientLevelOfCare = 35,
		ClientReturnFromHospitalizationLOA = 36
	}
}
