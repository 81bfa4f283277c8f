using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// Which activity a progress note (frmComments) is written from. The bed change is 6 and the
	/// discharge 8; the other kinds take the numbers between and after them.
	/// </summary>
	public enum CommentType {
		Admission = 1,
		LevelOfCare = 2,
		Hospital = 3,
		LOA = 4,
		TransferTo = 5,
		BedChange = 6,
		Discharge = 8,
		TransferFrom = 9,
		TransferFromHospital = 10,
		TransferFromLOA = 11
	}
}
