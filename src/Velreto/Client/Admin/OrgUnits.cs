namespace Velreto.Client.Admin
{
	/// <summary>
	/// Kinds of organization unit (the xOrgUnitID of an OrgUnit row) that FormOrgUnitEdit edits.
	/// Facilities are xOrgUnitID 2 throughout the client; units, rooms and beds sit below them.
	/// </summary>
	public enum OrgUnits
	{
		Facility = 2,
		NursingUnit = 3,
		Room = 4,
		Bed = 5
	}
}
