using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// An insurance override page of frmInsuranceOverride. Leaving the page asks whether it is in
	/// edit mode and, when the user discards the changes, cancels the edit.
	/// </summary>
	public interface iOverridePanel {
		bool EditMode { get; }

		void CancelEdit();
	}
}
