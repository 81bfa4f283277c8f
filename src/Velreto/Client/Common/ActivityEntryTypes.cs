namespace Velreto.Client.Common
{
	/// <summary>
	/// TypeID of a resident activity row (DataGridViewResidentActivityColumn colours and masks
	/// by it). Census writes 9 for a staff/bed assignment, 13 for a payer change and 100 for a
	/// final discharge.
	/// </summary>
	public enum SimpleActivityEntryType
	{
		Admission = 1,
		PreAdmReferral = 2,
		Hold = 3,
		LevelOfCare = 4,
		Acuity = 5,
		BedStay = 6,
		StaffAssignment = 9,
		Payer = 13,
		FinalDischarge = 100
	}

	/// <summary>
	/// Kind of move held in an activity row's xClientBedID (staff assignment) or xTransferID
	/// (bed stay); 2 and 3 are the transfers.
	/// </summary>
	public enum IntermediateTransferType
	{
		StaffChange = 1,
		TransferTo = 2,
		TransferFrom = 3
	}
}
