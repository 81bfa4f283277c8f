using System;

namespace Velreto.Client.Census {
	public delegate void DiagnosisICD10EventHandler(object sender, DiagnosisICD10EventArgs e);

	/// <summary>
	/// The ICD-10 lookup pages raise this with the chosen code, its description and the XPath of
	/// its node in the tabular list ("" when it was not picked from the list).
	/// </summary>
	public class DiagnosisICD10EventArgs : EventArgs {
		public readonly string Code;
		public readonly string Description;
		public readonly string xPath;

		public DiagnosisICD10EventArgs(string Code, string Description, string xPath) {
			this.Code = Code;
			this.Description = Description;
			this.xPath = xPath;
		}
	}
}
