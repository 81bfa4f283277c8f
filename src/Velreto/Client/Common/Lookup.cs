namespace Velreto.Client.Common
{
    /// <summary>
    /// IDs of fixed lookup rows (x-tables) that screens test against by name. The values are the
    /// IDs those rows carry in the lookup tables of the cache (OrgUnitSupport, ServiceSupport).
    /// </summary>
    public class Lookup
    {
        /// <summary>xAccomodationID of the accommodation rows; real accommodations lie above Undefined.</summary>
        public enum xAccomodation
        {
            Undefined = 0
        }

        /// <summary>SecurityContext.OrgUnitType of a facility.</summary>
        public enum xFacilityType
        {
            HomeCare = 2
        }

        /// <summary>ServiceID of the service groups (parent services).</summary>
        public enum xParentServices
        {
            LongTermResidential = 2
        }

        /// <summary>ServiceID of the services that bed pricing treats by kind.</summary>
        public enum xServices
        {
            ResidentialBedService = 7,
            ApartmentBedService = 16,
            ContractedBedService = 17,
            InterpretativeService = 18,
            SupportedEmploymentNonVocational = 19,
            SupportedEmploymentVocational = 20,
            FacilityBasedAdultDayHab = 21,
            CommunityDayHabilitation = 22,
            HomecareBedService = 23,
            Independent = 24
        }
    }
}
