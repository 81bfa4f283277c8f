using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// An acuity panel that PanelResActivity loads for one acuity span.
	/// </summary>
	public interface iResActivityAcuityPanel {
		bool Initialize(int SpanID);
	}
}
