using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// The xTransferID of a TransferTo activity, as PanelTransferToHospital (1) and
	/// PanelTransferToLOA (2) write it.
	/// </summary>
	public enum TransferToType {
		Hospital = 1,
		LOA = 2
	}
}
