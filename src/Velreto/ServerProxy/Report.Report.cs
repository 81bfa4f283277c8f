/*
 * Calls a SOAP report service from the client side. Each public method packs its arguments into an
 * object array in declared order and passes that array, with the operation name, to this.Invoke.
 * It then casts the first element of the returned array to its own return type. Every operation is
 * document/literal with wrapped parameters, so the action and namespaces in each attribute must
 * agree with the service. The methods share no state beyond the instance that runs Invoke and can
 * be called in any order, and every call sends a Key string as its last argument. Warning 1591 is
 * off because the public members have no XML doc comments.
 */
#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    public partial class Report {
        
        /// <summary>
        /// The attribute sets the SOAP action and the request and response namespaces. Wrapped
        /// style puts all arguments inside one element named after the operation, and Literal use
        /// sends them as plain XML. A change here must match the service's description, or the call
        /// reaches the wrong operation or fails to parse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReportParms", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetReportParms(int ReportID, string Key) {
            // The string passed to Invoke must spell this method's own name exactly. Invoke uses
            // that name to find the method and its attributes, and it maps the array entries to
            // the method's parameters by position. That is why ReportID comes before Key here,
            // just as in the signature.
            object[] results = this.Invoke("GetReportParms", new object[] {
                        ReportID,
                        Key});
            // The response holds one result, at index 0. If it is null, the cast to string gives
            // null and does not throw. A value of another type would throw InvalidCastException.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends a date range plus facility, org unit and sort order, and gets back a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusActivityDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusActivityDetail(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int OrgUnitID, int SortOrder, string Key) {
            // The array order BeginDate, EndDate, FacilityID, OrgUnitID, SortOrder, Key repeats
            // the signature. Swapping two int entries would still compile and run, but the values
            // would land in the wrong parameters.
            object[] results = this.Invoke("GetCensusActivityDetail", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        OrgUnitID,
                        SortOrder,
                        Key});
            // A null result casts to a null DataSet, so callers must check it before reading
            // tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// SortOrder and Type come before FacilityID in this operation, unlike
        /// GetCensusActivityDetail, where FacilityID follows the dates.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusReferralPreadmitCloseRoster", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusReferralPreadmitCloseRoster(System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int Type, int FacilityID, string Key) {
            // The entries keep the signature order. Reordering the parameters without reordering
            // this array would send, for example, SortOrder's value as Type.
            object[] results = this.Invoke("GetCensusReferralPreadmitCloseRoster", new object[] {
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Type,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Takes a single AsOfDate instead of a begin and end range, after FacilityID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCivilRights", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCivilRights(int FacilityID, System.DateTime AsOfDate, string Key) {
            // Sends three arguments in order: FacilityID, AsOfDate, Key.
            object[] results = this.Invoke("GetCivilRights", new object[] {
                        FacilityID,
                        AsOfDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Key is the only argument, so the service picks the result from Key alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClaimFormType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClaimFormType(string Key) {
            object[] results = this.Invoke("GetClaimFormType", new object[] {
                        Key});
            // The same index-0 cast as every DataSet call, so an empty response body yields null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Sends only Key, like GetClaimFormType, and returns a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityDefinedFields", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityDefinedFields(string Key) {
            object[] results = this.Invoke("GetFacilityDefinedFields", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Narrows the request by FacilityID and sends Key after it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFundList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFundList(int FacilityID, string Key) {
            object[] results = this.Invoke("GetFundList", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Params is a free string sent ahead of the date range. The shown code never inspects or
        /// checks it, so its format is whatever the service accepts.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceRequirementsByEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceRequirementsByEpisode(string Params, System.DateTime BeginDate, System.DateTime EndDate, int GroupTypeID, int SortOrder, int FacilityID, string Key) {
            // Seven entries in signature order: Params, the two dates, GroupTypeID, SortOrder,
            // FacilityID, Key.
            object[] results = this.Invoke("GetGroupAttendanceRequirementsByEpisode", new object[] {
                        Params,
                        BeginDate,
                        EndDate,
                        GroupTypeID,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Takes the same arguments as the ByEpisode variant above, minus the leading Params
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceRequirementsByGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceRequirementsByGroup(System.DateTime BeginDate, System.DateTime EndDate, int GroupTypeID, int SortOrder, int FacilityID, string Key) {
            // Keep BeginDate and EndDate first. The remaining ints run GroupTypeID, SortOrder,
            // FacilityID, which is how this array aligns them.
            object[] results = this.Invoke("GetGroupAttendanceRequirementsByGroup", new object[] {
                        BeginDate,
                        EndDate,
                        GroupTypeID,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Has the same six-argument shape as GetGroupAttendanceRequirementsByGroup, but calls a
        /// separate operation under its own action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceTrackingDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceTrackingDetail(System.DateTime BeginDate, System.DateTime EndDate, int GroupTypeID, int SortOrder, int FacilityID, string Key) {
            // The operation string differs from the ByEpisode version only in its suffix. Copying
            // the wrong string would send these arguments under another method's name.
            object[] results = this.Invoke("GetGroupAttendanceTrackingDetail", new object[] {
                        BeginDate,
                        EndDate,
                        GroupTypeID,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Like the other ByEpisode calls, it carries Params as the first argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceTrackingDetailByEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceTrackingDetailByEpisode(string Params, System.DateTime BeginDate, System.DateTime EndDate, int GroupTypeID, int SortOrder, int FacilityID, string Key) {
            // Params is at index 0 here. Dropping it would shift every later entry one position
            // left.
            object[] results = this.Invoke("GetGroupAttendanceTrackingDetailByEpisode", new object[] {
                        Params,
                        BeginDate,
                        EndDate,
                        GroupTypeID,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Sends the same inputs as the tracking detail call, but under the Summary operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceTrackingSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceTrackingSummary(System.DateTime BeginDate, System.DateTime EndDate, int GroupTypeID, int SortOrder, int FacilityID, string Key) {
            // The six entries match the signature order exactly.
            object[] results = this.Invoke("GetGroupAttendanceTrackingSummary", new object[] {
                        BeginDate,
                        EndDate,
                        GroupTypeID,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Adds the leading Params string to the summary shape, making seven arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceTrackingSummaryByEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceTrackingSummaryByEpisode(string Params, System.DateTime BeginDate, System.DateTime EndDate, int GroupTypeID, int SortOrder, int FacilityID, string Key) {
            // The order of Params, dates, GroupTypeID, SortOrder, FacilityID and Key repeats the
            // signature.
            object[] results = this.Invoke("GetGroupAttendanceTrackingSummaryByEpisode", new object[] {
                        Params,
                        BeginDate,
                        EndDate,
                        GroupTypeID,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Takes a whole DataSet as input and sends it as the request body's first argument. The
        /// method returns the DataSet from results[0] and never returns ds itself.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentCensusListing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentCensusListing(System.Data.DataSet ds, string Key) {
            // The ds entry is passed through as given. A null ds goes into the array unchanged and
            // is not checked here.
            object[] results = this.Invoke("GetResidentCensusListing", new object[] {
                        ds,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Has the longest argument list in this class: eleven filters plus Key. Pending, Verified
        /// and IncludeNotes are ints, not bools, so callers pass whatever numeric values the
        /// service expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentInsuranceListing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentInsuranceListing(int FacilityID, int SortOrder, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int Status, int ServiceGroup, int Pending, int Verified, int IncludeNotes, string Key) {
            // Twelve entries, which must stay in the exact order of the signature. Among so many
            // same-typed ints, a swap compiles and runs silently.
            object[] results = this.Invoke("GetResidentInsuranceListing", new object[] {
                        FacilityID,
                        SortOrder,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        PayorID,
                        Status,
                        ServiceGroup,
                        Pending,
                        Verified,
                        IncludeNotes,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// OrgUnit, Status and LevelOfCare come first, then one BeginDate, SortOrder and
        /// FacilityID. The other ResidentListing methods below repeat this shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByAge", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentListingByAge(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // Seven entries in signature order, ending with Key.
            object[] results = this.Invoke("GetResidentListingByAge", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Takes the same seven arguments as GetResidentListingByAge, but sends them to its own
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByLanguage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentListingByLanguage(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // The array matches the signature order shared with the age listing.
            object[] results = this.Invoke("GetResidentListingByLanguage", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Follows the shared seven-argument resident listing shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByMaritalStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentListingByMaritalStatus(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // The operation name differs from its neighbours only in its suffix. It must equal
            // this method's name.
            object[] results = this.Invoke("GetResidentListingByMaritalStatus", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Follows the same resident listing shape, under its own operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByMedRec", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentListingByMedRec(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // Seven entries that repeat the signature order.
            object[] results = this.Invoke("GetResidentListingByMedRec", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The only resident listing that adds an eighth argument, ReligionID, after FacilityID and
        /// before Key.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByReligion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentListingByReligion(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, int ReligionID, string Key) {
            // ReligionID sits at index 6. Key stays last at index 7.
            object[] results = this.Invoke("GetResidentListingByReligion", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        ReligionID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Follows the shared seven-argument shape under its own operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingBySSN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentListingBySSN(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // The entries repeat the signature order.
            object[] results = this.Invoke("GetResidentListingBySSN", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Puts FacilityID and SortOrder first and uses a single AsOfDate, unlike the other
        /// resident listings. Its name uses a lowercase "by", and the action string and Invoke name
        /// must keep that same spelling.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingbyMedicareSSN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentListingbyMedicareSSN(int FacilityID, int SortOrder, int OrgUnit, int Status, System.DateTime AsOfDate, string Key) {
            // The order is FacilityID, SortOrder, OrgUnit, Status, AsOfDate, Key. This differs
            // from the shared listing order, so arguments cannot be copied across from those
            // calls.
            object[] results = this.Invoke("GetResidentListingbyMedicareSSN", new object[] {
                        FacilityID,
                        SortOrder,
                        OrgUnit,
                        Status,
                        AsOfDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Mixes filters: facility, org unit, an as-of date, level of care, gender and status.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentLocationListing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentLocationListing(int FacilityID, int OrgUnit, System.DateTime AsOfDate, int LevelOfCare, int Gender, int Status, string Key) {
            // Seven entries in signature order, with Gender between LevelOfCare and Status.
            object[] results = this.Invoke("GetResidentLocationListing", new object[] {
                        FacilityID,
                        OrgUnit,
                        AsOfDate,
                        LevelOfCare,
                        Gender,
                        Status,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Its operation name has no Get prefix and it sends only Key. Invoke resolves it purely by
        /// the string given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReportGetLevels", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReportGetLevels(string Key) {
            object[] results = this.Invoke("ReportGetLevels", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The only call here that returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckCode(string Code, string Key) {
            object[] results = this.Invoke("CheckCode", new object[] {
                        Code,
                        Key});
            // Unboxes results[0] directly to int. A null or non-int result would throw rather than
            // yield 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends only Key, like the other parameterless lookups, and returns the DataSet at index
        /// 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPayorList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPayorList(string Key) {
            object[] results = this.Invoke("GetPayorList", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
