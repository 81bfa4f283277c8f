using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// The TypeID of a resident activity row, as the activity panels write it (Admit, Referral and
	/// Preadmit take their xSpanID).
	/// </summary>
	public enum ResidentActivityType {
		Admit = 1,
		LevelOfCare = 2,
		TransferTo = 4,
		ClientBed = 9,
		Referral = 10,
		Preadmit = 11,
		Acuity = 12,
		InsuranceLevel = 13,
		Discharge = 100
	}

	/// <summary>
	/// The xClientBedID of a ClientBed activity: a bed in the facility (as PanelLocationEdit writes
	/// it) or a return from hospital or leave of absence (PanelTransferFrom).
	/// </summary>
	public enum ClientBedType {
		CommunityBed = 1,
		Hospital = 2,
		LOA = 3
	}
}
