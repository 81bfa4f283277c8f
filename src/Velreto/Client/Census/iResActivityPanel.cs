using System;
using System.Windows.Forms;

namespace Velreto.Client.Census {
	/// <summary>
	/// A detail panel that PanelResActivity shows for the selected resident activity. The host reads
	/// and clears its edit mode and turns its controls read-only or editable.
	/// </summary>
	public interface iResActivityPanel {
		bool EditMode { get; set; }

		void SetReadOnly(Control.ControlCollection collControl, bool bFlag);
	}
}
