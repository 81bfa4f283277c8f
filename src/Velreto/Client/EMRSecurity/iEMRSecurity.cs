using System;

namespace Velreto.Client.EMRSecurity
{
	/// <summary>
	/// An EMR security panel: shown for one facility and one user or role (AssignType 1 user,
	/// 2 and 3 roles); EditMode tells whether it holds unsaved changes.
	/// </summary>
	public interface iEMRSecurity
	{
		void Initialize(int FacilityID, int AssignID, int AssignType, string AssignText);
		bool EditMode { get; }
	}
}
