using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// The xSpanID of a resident's current span (ClientContext.xSpanID) while the resident is out
	/// of the facility: at a hospital or on a leave of absence. The activity panel blocks bed
	/// changes, new transfers and discharge while the resident is out.
	/// </summary>
	public enum SpanTypes {
		Hospital = 6,
		LOA = 7
	}
}
