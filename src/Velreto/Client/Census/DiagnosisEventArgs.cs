using System;

namespace Velreto.Client.Census {
	public delegate void DiagnosisEventHandler(object sender, DiagnosisEventArgs e);

	/// <summary>
	/// FormSearchDiagnosis raises this with the chosen ICD-9 entry: its xDiagnosisID, code and
	/// description.
	/// </summary>
	public class DiagnosisEventArgs : EventArgs {
		public readonly int ID;
		public readonly string Code;
		public readonly string Description;

		public DiagnosisEventArgs(int ID, string Code, string Description) {
			this.ID = ID;
			this.Code = Code;
			this.Description = Description;
		}
	}
}
