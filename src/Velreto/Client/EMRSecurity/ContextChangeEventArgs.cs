using System;

namespace Velreto.Client.EMRSecurity
{
	/// <summary>
	/// The facility and the user or role a security panel now shows.
	/// </summary>
	public class ContextChangeEventArgs : EventArgs
	{
		public readonly int FacilityID;
		public readonly int AssignID;
		public readonly int AssignType;
		public readonly string AssignText;

		public ContextChangeEventArgs(int FacilityID, int AssignID, int AssignType, string AssignText)
		{
			this.FacilityID = FacilityID;
			this.AssignID = AssignID;
			this.AssignType = AssignType;
			this.AssignText = AssignText;
		}
	}
}
