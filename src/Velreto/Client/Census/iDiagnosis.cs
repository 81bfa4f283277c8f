using System;

/// <summary>
/// A diagnosis page (ICD-9 or ICD-10) of PanelDiagnosis, which loads the page when it is shown and
/// asks whether it is in edit mode before leaving it.
/// </summary>
public interface iDiagnosis {
	bool EditMode { get; }

	bool Initialize();
}
