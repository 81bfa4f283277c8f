using System;

namespace Velreto.Client.Census {
	/// <summary>
	/// One step of the admission wizard. PanelAdmission holds the steps in order, listens to their
	/// events to move between them, and asks the current step to initialize, check, show and keep
	/// its values.
	/// </summary>
	public interface iWizardPanel {
		event EventHandler eNext;
		event EventHandler eBack;
		event EventHandler eCancel;
		event EventHandler eSave;

		bool IsInitialized { get; set; }

		bool Initialize();
		bool IsValid();
		bool SaveChanges();
		void PopulateUI();
	}
}
