using System;

/// <summary>
/// A resident insurance page of PanelResidentInsurance, which loads the page when it is shown and
/// asks whether it is in edit mode before leaving it.
/// </summary>
public interface iResIns {
	bool EditMode { get; }

	bool Initialize();
}
