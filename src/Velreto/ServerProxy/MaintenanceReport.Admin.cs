/*
 * Wraps nine remote SOAP operations used by the administration screens, each of which returns a
 * DataSet. Every method takes the same path: it packs its arguments into an object array in
 * declaration order and passes that array, with the operation name, to the inherited Invoke.
 * Invoke sends the call synchronously and blocks until the reply arrives, and the method then
 * casts the first element of the returned array. The methods keep no state of their own beyond the
 * proxy instance, need no particular call order, and each passes Key as its last argument.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the Administration screens call: a partial piece of the generated
    // MaintenanceReport proxy.
    public partial class MaintenanceReport {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCareplanLibrary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCareplanLibrary(int FacilityID, string Key) {
            // Invoke matches array entries to this method's parameters by position. The Wrapped,
            // Literal attribute makes each parameter name the XML element name, so reordering the
            // array or renaming a parameter changes the request the service receives.
            object[] results = this.Invoke("GetCareplanLibrary", new object[] {
                        FacilityID,
                        Key});
            // The reply carries a single return value, so it sits at index 0. If the service sends
            // back no DataSet the cast yields null, and any other type there throws
            // InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEpisodeDeleteConflicts", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEpisodeDeleteConflicts(int EpisodeID, string Key) {
            // The same positional contract holds here: EpisodeID goes first and Key second,
            // matching the signature.
            object[] results = this.Invoke("GetEpisodeDeleteConflicts", new object[] {
                        EpisodeID,
                        Key});
            // A null reply passes through the cast unchanged, so callers get null rather than an
            // empty DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityContacts", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityContacts(int FacilityID, int ContactType, string Key) {
            // Three values go out; for example, GetFacilityContacts(5, 2, k) sends the array {5,
            // 2, k}, with ContactType between FacilityID and Key.
            object[] results = this.Invoke("GetFacilityContacts", new object[] {
                        FacilityID,
                        ContactType,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGLBillingAccountMapping", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGLBillingAccountMapping(int FacilityID, int Payor, int ServiceGroupID, int ServiceID, string Key) {
            // The arguments travel in the order FacilityID, Payor, ServiceGroupID, ServiceID, Key.
            // All but Key are int, so swapping two of them still compiles but queries a different
            // mapping.
            object[] results = this.Invoke("GetGLBillingAccountMapping", new object[] {
                        FacilityID,
                        Payor,
                        ServiceGroupID,
                        ServiceID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserAccessLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserAccessLog(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int UserID, string Params, string Key) {
            // The two DateTime values are serialized by the SOAP layer as XML dateTime values.
            // This method neither inspects nor changes Params or Key.
            object[] results = this.Invoke("GetUserAccessLog", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        UserID,
                        Params,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserGroupAssignments", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserGroupAssignments(int FacilityID, int UserStatusID, string Key) {
            object[] results = this.Invoke("GetUserGroupAssignments", new object[] {
                        FacilityID,
                        UserStatusID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptBedPricing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptBedPricing(int FacilityID, int MasterPayor, int Payor, int ServiceGroupID, int ServiceID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key) {
            // Eight arguments come before Key. MasterPayor and Payor are adjacent ints, so their
            // order in this array must stay aligned with the signature, or each value goes out
            // under the other's element name.
            object[] results = this.Invoke("RptBedPricing", new object[] {
                        FacilityID,
                        MasterPayor,
                        Payor,
                        ServiceGroupID,
                        ServiceID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptServicePricing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptServicePricing(int FacilityID, int MasterID, int PayorID, int ServiceGroup, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, string Key) {
            // Unlike RptBedPricing, this report takes no ServiceID and names its IDs MasterID and
            // PayorID. Those are the element names that go out, not the bed report's.
            object[] results = this.Invoke("RptServicePricing", new object[] {
                        FacilityID,
                        MasterID,
                        PayorID,
                        ServiceGroup,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptWorkstationAuthorization", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptWorkstationAuthorization(int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, string User, int IncludeDenied, int IncludeDeauthorized, int SortOrder, string Key) {
            // IncludeDenied and IncludeDeauthorized are sent as int values rather than bool. User
            // is a string that sits between the date range and those two flags.
            object[] results = this.Invoke("RptWorkstationAuthorization", new object[] {
                        FacilityID,
                        BeginDate,
                        EndDate,
                        User,
                        IncludeDenied,
                        IncludeDeauthorized,
                        SortOrder,
                        Key});
            // The result is unpacked the same way as in the other methods: index 0, cast to
            // DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
    }
}
