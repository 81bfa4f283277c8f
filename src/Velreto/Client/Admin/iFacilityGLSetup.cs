namespace Velreto.Client.Admin
{
	/// <summary>
	/// Marks the general ledger setup screens (PanelGLActivation, PanelGLAdminInsurance).
	/// Nothing calls through it.
	/// </summary>
	public interface iFacilityGLSetup
	{
	}
}
