namespace Velreto.Client
{
	// The order kinds and org unit kinds the order dialogs name through Cache (Cache.OrderType.Nursing...).
	public partial class Cache
	{
		/// <summary>An order's OrderType: Medication 1, Therapy (treatment-therapy) 2, General 3, Nursing (treatment-nursing) 4.</summary>
		public enum OrderType
		{
			Medication = 1,
			Therapy = 2,
			General = 3,
			Nursing = 4
		}

		/// <summary>
		/// SecurityContext.OrgUnitType of a clinic org unit (its order library items also pick a service or
		/// procedure). No caller gives its number: 3 is the one facility type no other code names
		/// (2 HomeCare, Lookup.xFacilityType; 4 State, Census.OrgUnitType).
		/// </summary>
		public enum OrgUnitType
		{
			Clinic = 3
		}
	}
}
