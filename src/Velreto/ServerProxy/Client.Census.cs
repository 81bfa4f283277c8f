/*
 * Exposes census-side remote operations as typed methods on the shared Client proxy class. Every
 * method follows one path. It boxes its arguments into an object array in exactly the declared
 * parameter order and passes that array, with the operation name, to Invoke. Unless it returns
 * void, it then casts the first reply element to DataSet, DataTable, int or string. The methods
 * keep no state of their own and need no call order among themselves; each call stands alone and
 * carries key as its final element. Nothing here catches failures, so any exception from Invoke
 * reaches the caller.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Client {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClientQuickSearch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientQuickSearch(string LastName, string FirstName, string MiddleName, int FacilityID, string key) {
            // Sends five values in declared order. For example, a FacilityID of 3 is boxed into
            // the fourth slot, just before key. The three name strings fill the first three slots
            // unchanged, empty strings included.
            object[] results = this.Invoke("GetClientQuickSearch", new object[] {
                        LastName,
                        FirstName,
                        MiddleName,
                        FacilityID,
                        key});
            // A reference cast: a null reply yields null instead of throwing. A caller that reads
            // Tables from the result without checking would then throw.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClientSearchResults", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientSearchResults(string SSN, string LastName, string FirstName, string MiddleName, string MedicaidNumber, string MedicareNumber, int xStatusID, string EpisodeNumber, string ContactLastName, string ResidentNumber, string MedicalRecordNumber, int FacilityID, int ClientID, string key) {
            // The fourteen values must stay in this order. Many neighbours share a type, so
            // swapping MedicaidNumber and MedicareNumber here would still compile yet send each
            // number under the other's name.
            object[] results = this.Invoke("GetClientSearchResults", new object[] {
                        SSN,
                        LastName,
                        FirstName,
                        MiddleName,
                        MedicaidNumber,
                        MedicareNumber,
                        xStatusID,
                        EpisodeNumber,
                        ContactLastName,
                        ResidentNumber,
                        MedicalRecordNumber,
                        FacilityID,
                        ClientID,
                        key});
            // If the first reply element is not a DataSet, this cast throws InvalidCastException.
            // An empty reply array would throw IndexOutOfRangeException at the indexing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOriginalAdmitDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOriginalAdmitDate(int ClientID, int FacilityID, string key) {
            // ClientID precedes FacilityID, matching the declared parameters. Both are ints, so
            // the compiler cannot catch them being exchanged in this array.
            object[] results = this.Invoke("GetOriginalAdmitDate", new object[] {
                        ClientID,
                        FacilityID,
                        key});
            // The reply is returned as a DataSet; no date value is pulled out here, so callers
            // read it from the tables themselves.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResInsuranceUpdate_PendVerify", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResInsuranceUpdate_PendVerify(int XREFInsuranceSpanID, int IsPending, int IsVerified, string key) {
            // Returns nothing: the reply from Invoke is discarded, so a caller learns of failure
            // only through an exception. IsPending and IsVerified are plain ints passed through
            // unchanged, so values other than 0 or 1 are sent as given.
            this.Invoke("ResInsuranceUpdate_PendVerify", new object[] {
                        XREFInsuranceSpanID,
                        IsPending,
                        IsVerified,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HL7InterfaceConsent_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet HL7InterfaceConsent_Select(int ClientID, string key) {
            // Sends ClientID, then key. A ClientID of 0 or a negative one goes out as is, since
            // nothing here validates it.
            object[] results = this.Invoke("HL7InterfaceConsent_Select", new object[] {
                        ClientID,
                        key});
            // Returns the reply as a DataSet, the same type HL7InterfaceConsent_Update accepts, so
            // an edited result can be sent back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HL7InterfaceConsent_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void HL7InterfaceConsent_Update(System.Data.DataSet dsConsent, string key) {
            // The caller's own DataSet object goes into the array, with no copy made here, so
            // Invoke works from its state at the moment of the call. No result is returned.
            this.Invoke("HL7InterfaceConsent_Update", new object[] {
                        dsConsent,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClient(int ClientID, string key) {
            // Fetches by ClientID alone; unlike most lookups in this class, it sends no
            // FacilityID.
            object[] results = this.Invoke("GetClient", new object[] {
                        ClientID,
                        key});
            // SetClient takes the same kind of object, a DataSet plus key, so a caller can send an
            // edited version of this result back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetClient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetClient(System.Data.DataSet dsClient, string key) {
            // The whole DataSet object is the single data argument; the int reply follows the
            // unboxing rules below.
            object[] results = this.Invoke("SetClient", new object[] {
                        dsClient,
                        key});
            // The reply must hold a boxed int: a boxed 15 unboxes to 15. A null reply throws
            // NullReferenceException rather than giving 0, and a boxed long throws
            // InvalidCastException even when its value fits.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckResidentNumber", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckResidentNumber(string ResidentNumber, int ClientID, string key) {
            // ResidentNumber is a string and ClientID an int, so these two cannot be swapped
            // unnoticed, but the array order still has to follow the parameters.
            object[] results = this.Invoke("CheckResidentNumber", new object[] {
                        ResidentNumber,
                        ClientID,
                        key});
            // The int reply is returned as is; this method attaches no meaning to any value, so
            // zero, negative and positive results all pass through.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceRequirements", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceRequirements(int EpisodeID, int OrgUnitID, string key) {
            // EpisodeID precedes OrgUnitID. Both are ints, so keeping this array in parameter
            // order is the only thing that keeps them apart.
            object[] results = this.Invoke("GetGroupAttendanceRequirements", new object[] {
                        EpisodeID,
                        OrgUnitID,
                        key});
            // Same reply handling as the other DataSet lookups: null passes through, and a wrong
            // type throws InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetGroupAttendanceRequirement", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetGroupAttendanceRequirement(System.Data.DataSet dsRequirement, string key) {
            // The requirement travels as one DataSet; the paired DeleteGroupAttendanceRequirement
            // takes only an int ID and key instead.
            object[] results = this.Invoke("SetGroupAttendanceRequirement", new object[] {
                        dsRequirement,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteGroupAttendanceRequirement", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteGroupAttendanceRequirement(int GroupAttendanceRequirementID, string key) {
            // Sends the ID and key; the int reply comes back unchanged for the caller to
            // interpret.
            object[] results = this.Invoke("DeleteGroupAttendanceRequirement", new object[] {
                        GroupAttendanceRequirementID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceBatch(int OrgUnitID, string key) {
            // Looks up batches by OrgUnitID only. The batch-level methods below then address a
            // single batch by GroupAttendanceBatchID.
            object[] results = this.Invoke("GetGroupAttendanceBatch", new object[] {
                        OrgUnitID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetGroupAttendanceBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetGroupAttendanceBatch(System.Data.DataSet dsBatch, string key) {
            // Sends the batch as a DataSet; SetGroupAttendanceBatchStatus passes scalar values for
            // the same batch instead.
            object[] results = this.Invoke("SetGroupAttendanceBatch", new object[] {
                        dsBatch,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetGroupAttendanceBatchStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetGroupAttendanceBatchStatus(int GroupAttendanceBatchID, string UserName, int UserID, int Status, string key) {
            // Five values in this order: batch ID, UserName, UserID, Status, key. Status is an int
            // passed through unchanged, and both user values are sent as given without being
            // matched against each other here.
            object[] results = this.Invoke("SetGroupAttendanceBatchStatus", new object[] {
                        GroupAttendanceBatchID,
                        UserName,
                        UserID,
                        Status,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteGroupAttendanceBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteGroupAttendanceBatch(int GroupAttendanceBatchID, string key) {
            // Deletes by GroupAttendanceBatchID. GetGroupAttendancePost, GetGroupAttendanceReport
            // and SetGroupAttendancePost also put that int ID first.
            object[] results = this.Invoke("DeleteGroupAttendanceBatch", new object[] {
                        GroupAttendanceBatchID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResInsOverride", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResInsOverride(int SpanID, string key) {
            // SpanID is the only lookup value. SetResInsOverride sends the same SpanID with a
            // DataSet, so a fetched result can go back under its span.
            object[] results = this.Invoke("GetResInsOverride", new object[] {
                        SpanID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResInsOverride", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetResInsOverride(int SpanID, System.Data.DataSet dsOverride, string key) {
            // Void. SpanID goes first and the DataSet second, the reverse of the DataSet-first
            // order used by SetClient and similar setters; the types differ, so reordering here
            // would misplace both values.
            this.Invoke("SetResInsOverride", new object[] {
                        SpanID,
                        dsOverride,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResInsOverridePrivate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetResInsOverridePrivate(int OverrideID, int SpanID, int BillType, decimal ListMonthly, decimal ReimbMonthly, decimal ListDaily, decimal ReimbDaily, int ALP, string key) {
            // Nine values of three kinds: ints for the IDs, BillType and ALP, decimals for the
            // four amounts, then key. Decimal holds an amount like 1234.56 exactly, where a double
            // would hold a nearby binary fraction.
            this.Invoke("SetResInsOverridePrivate", new object[] {
                        OverrideID,
                        SpanID,
                        BillType,
                        ListMonthly,
                        ReimbMonthly,
                        ListDaily,
                        ReimbDaily,
                        ALP,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentPrograms", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentPrograms(int ClientID, int EpisodeID, int OrgUnitID, System.DateTime AsOfDate, string key) {
            // AsOfDate is a DateTime struct, so it always has a value. A caller that leaves it
            // default still sends DateTime.MinValue.
            object[] results = this.Invoke("GetResidentPrograms", new object[] {
                        ClientID,
                        EpisodeID,
                        OrgUnitID,
                        AsOfDate,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllPrograms", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllPrograms(string key) {
            // Sends a one-element array holding only key. With no filter argument, this method
            // cannot narrow the reply.
            object[] results = this.Invoke("GetAllPrograms", new object[] {
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProgramsByResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProgramsByResident(int EpisodeID, int ClientID, int ViewAllEpisodes, string key) {
            // ViewAllEpisodes is an int rather than a bool and is passed through unconverted.
            // EpisodeID comes before ClientID here, unlike GetResidentPrograms, which puts
            // ClientID first.
            object[] results = this.Invoke("GetProgramsByResident", new object[] {
                        EpisodeID,
                        ClientID,
                        ViewAllEpisodes,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddResidentProgram", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddResidentProgram(string Program_ID, int EpisodeID, int ClientID, int OrgUnitID, int Status, System.DateTime StartDateTime, System.DateTime EndDateTime, int Duration, System.DateTime ExpirationDate, string Notes, string key) {
            // Eleven values. Program_ID is a string, while EpisodeID, ClientID, OrgUnitID, Status
            // and Duration are ints. StartDateTime, EndDateTime and ExpirationDate are
            // non-nullable DateTime, so all three are always sent.
            object[] results = this.Invoke("AddResidentProgram", new object[] {
                        Program_ID,
                        EpisodeID,
                        ClientID,
                        OrgUnitID,
                        Status,
                        StartDateTime,
                        EndDateTime,
                        Duration,
                        ExpirationDate,
                        Notes,
                        key});
            // The reply is cast to string, not int. A null reply gives null, and a reply holding a
            // number throws InvalidCastException instead of being converted.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateResidentProgram", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateResidentProgram(string ResidentProgram_ID, string Program_ID, int EpisodeID, int ClientID, int OrgUnitID, int Status, System.DateTime StartDateTime, System.DateTime EndDateTime, int Duration, System.DateTime ExpirationDate, string Notes, string key) {
            // Same values as AddResidentProgram in the same order, preceded by ResidentProgram_ID.
            // The two leading IDs are both strings, so swapping them would compile but send each
            // under the other's name.
            object[] results = this.Invoke("UpdateResidentProgram", new object[] {
                        ResidentProgram_ID,
                        Program_ID,
                        EpisodeID,
                        ClientID,
                        OrgUnitID,
                        Status,
                        StartDateTime,
                        EndDateTime,
                        Duration,
                        ExpirationDate,
                        Notes,
                        key});
            // As in AddResidentProgram, the first reply element must be a string or null for this
            // cast to succeed.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteResidentProgram", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteResidentProgram(string ResidentProgram_ID, string key) {
            // Identifies the row only by the string ResidentProgram_ID, with no EpisodeID or
            // ClientID. The void signature leaves an exception as the only failure signal.
            this.Invoke("DeleteResidentProgram", new object[] {
                        ResidentProgram_ID,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MedicareCalcEndDateSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MedicareCalcEndDateSelect(int EpisodeID, System.DateTime CoverageBeginDate, int XSpanID, string key) {
            // CoverageBeginDate sits between two ints, EpisodeID and XSpanID. The DateTime is sent
            // as supplied, with no adjustment here.
            object[] results = this.Invoke("MedicareCalcEndDateSelect", new object[] {
                        EpisodeID,
                        CoverageBeginDate,
                        XSpanID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckActivityState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckActivityState(int TypeID, int SubTypeID, int SpanID, System.DateTime ActivityDate, int ClientID, int FacilityID, int EpisodeID, string key) {
            // Eight values. The three activity-state variants share these first seven in the same
            // order: the insurance-level one adds PayorID and the discharge one adds AdmitDate,
            // each just before key.
            object[] results = this.Invoke("CheckActivityState", new object[] {
                        TypeID,
                        SubTypeID,
                        SpanID,
                        ActivityDate,
                        ClientID,
                        FacilityID,
                        EpisodeID,
                        key});
            // The int reply is returned untouched; this method draws no conclusion from it.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckActivityStateInsuranceLevel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckActivityStateInsuranceLevel(int TypeID, int SubTypeID, int SpanID, System.DateTime ActivityDate, int ClientID, int FacilityID, int EpisodeID, int PayorID, string key) {
            // Nine values: CheckActivityState's list plus PayorID in the eighth slot, which moves
            // key to the ninth.
            object[] results = this.Invoke("CheckActivityStateInsuranceLevel", new object[] {
                        TypeID,
                        SubTypeID,
                        SpanID,
                        ActivityDate,
                        ClientID,
                        FacilityID,
                        EpisodeID,
                        PayorID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPreferredBed", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetPreferredBed(int ClientID, int FacilityID, string key) {
            // Returns an int rather than a DataSet, so the reply must be a boxed int.
            object[] results = this.Invoke("GetPreferredBed", new object[] {
                        ClientID,
                        FacilityID,
                        key});
            // Unboxing a null reply throws NullReferenceException, so an empty answer cannot be
            // read as 0 here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentPreviousInsDiag", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentPreviousInsDiag(int ClientID, int FacilityID, string key) {
            // ClientID, then FacilityID: the same pair and order as GetPreferredBed and
            // ClientSelect_ResidentID.
            object[] results = this.Invoke("GetResidentPreviousInsDiag", new object[] {
                        ClientID,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetActivity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SetActivity(System.Data.DataSet dsActivity, string key) {
            // The activity goes out as one DataSet together with key.
            object[] results = this.Invoke("SetActivity", new object[] {
                        dsActivity,
                        key});
            // Unlike the other DataSet-taking setters, the reply is cast to DataTable. A DataSet
            // in the reply would throw InvalidCastException, since a DataSet is not a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/xREFClientResidentFlagUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int xREFClientResidentFlagUpdate(System.Data.DataSet dsResidentFlag, string key) {
            // The string handed to Invoke repeats the method's own name, lowercase x included, as
            // every method in this class does.
            object[] results = this.Invoke("xREFClientResidentFlagUpdate", new object[] {
                        dsResidentFlag,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetDiagnosis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetDiagnosis(System.Data.DataSet dsDiagnosis, string key) {
            // A diagnosis is saved through one DataSet; the single-record read and delete use the
            // int EpisodeDiagnosisID instead.
            object[] results = this.Invoke("SetDiagnosis", new object[] {
                        dsDiagnosis,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDiagnosisOne", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDiagnosisOne(int EpisodeDiagnosisID, string key) {
            // Looks up one diagnosis by EpisodeDiagnosisID, the same ID DeleteDiagnosis takes.
            object[] results = this.Invoke("GetDiagnosisOne", new object[] {
                        EpisodeDiagnosisID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteDiagnosis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteDiagnosis(int EpisodeDiagnosisID, string key) {
            // Sends only the ID and key; the int reply comes back unchanged.
            object[] results = this.Invoke("DeleteDiagnosis", new object[] {
                        EpisodeDiagnosisID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckDiagnosisCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckDiagnosisCode(string Code, string key) {
            // Code is sent exactly as given, with no trimming or case change here, so "a1" and "A1
            // " reach the server as different values.
            object[] results = this.Invoke("CheckDiagnosisCode", new object[] {
                        Code,
                        key});
            // The int reply is unboxed as is; a null reply throws rather than giving 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetActivityDiagnosis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetActivityDiagnosis(int EpisodeID, string key) {
            // Looks up by EpisodeID alone.
            object[] results = this.Invoke("GetActivityDiagnosis", new object[] {
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllDRGs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllDRGs(string key) {
            // A key-only call like GetAllPrograms; the reply is cast to DataSet below.
            object[] results = this.Invoke("GetAllDRGs", new object[] {
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClientSelect_ResidentID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ClientSelect_ResidentID(int ClientID, int FacilityID, string key) {
            // Same ClientID-then-FacilityID pair as GetPreferredBed.
            object[] results = this.Invoke("ClientSelect_ResidentID", new object[] {
                        ClientID,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CopyResidentFundInfomation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CopyResidentFundInfomation(int EpisodeID, string key) {
            // Void. EpisodeID and key go out and the reply is discarded, so the caller gets no
            // count or status back.
            this.Invoke("CopyResidentFundInfomation", new object[] {
                        EpisodeID,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DelResIns", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DelResIns(int XREFInsuranceSpanID, string key) {
            // Deletes by XREFInsuranceSpanID, the same ID that ResInsUpdate_PendVerify,
            // GetResInsCoinsCoverage and GetResInsNAMI take.
            object[] results = this.Invoke("DelResIns", new object[] {
                        XREFInsuranceSpanID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteActivity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteActivity(int SpanID, int TypeID, int ClientID, int FacilityID, string key) {
            // Five values: SpanID and TypeID first, then ClientID and FacilityID. All are ints, so
            // only their positions keep them apart.
            object[] results = this.Invoke("DeleteActivity", new object[] {
                        SpanID,
                        TypeID,
                        ClientID,
                        FacilityID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteAdvanceDirective", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteAdvanceDirective(int AdvanceDirectiveID, string key) {
            // Deletes by AdvanceDirectiveID; GetAdvanceDirectiveOne takes the same ID.
            object[] results = this.Invoke("DeleteAdvanceDirective", new object[] {
                        AdvanceDirectiveID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetActivity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetActivity(int EpisodeID, int AllEpisodes, string key) {
            // AllEpisodes is an int flag placed between EpisodeID and key, like ViewAllEpisodes in
            // GetProgramsByResident.
            object[] results = this.Invoke("GetActivity", new object[] {
                        EpisodeID,
                        AllEpisodes,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAdvanceDirectiveOne", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAdvanceDirectiveOne(int AdvanceDirectiveID, string key) {
            object[] results = this.Invoke("GetAdvanceDirectiveOne", new object[] {
                        AdvanceDirectiveID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendancePost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendancePost(int GroupAttendanceBatchID, string key) {
            // Reads by GroupAttendanceBatchID; GetGroupAttendanceReport takes exactly the same two
            // values.
            object[] results = this.Invoke("GetGroupAttendancePost", new object[] {
                        GroupAttendanceBatchID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceReport(int GroupAttendanceBatchID, string key) {
            object[] results = this.Invoke("GetGroupAttendanceReport", new object[] {
                        GroupAttendanceBatchID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResIns", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResIns(int EpisodeID, string key) {
            // Fetches by EpisodeID; SetResIns later sends an EpisodeID together with three
            // DataSets.
            object[] results = this.Invoke("GetResIns", new object[] {
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResInsCoinsCoverage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResInsCoinsCoverage(int XREFInsuranceSpanID, string key) {
            // This method and GetResInsNAMI both look up by XREFInsuranceSpanID. SetResIns accepts
            // dsCoins and dsNAMI as separate DataSets alongside dsResIns.
            object[] results = this.Invoke("GetResInsCoinsCoverage", new object[] {
                        XREFInsuranceSpanID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResInsNAMI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResInsNAMI(int XREFInsuranceSpanID, string key) {
            object[] results = this.Invoke("GetResInsNAMI", new object[] {
                        XREFInsuranceSpanID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RefreshAcuity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshAcuity(int EpisodeID, System.DateTime EffectiveDate, string key) {
            // Void call with EpisodeID, then EffectiveDate, then key. DateTime cannot be null, so
            // a date is always sent.
            this.Invoke("RefreshAcuity", new object[] {
                        EpisodeID,
                        EffectiveDate,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResInsMedicaid_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResInsMedicaid_Select(int ClientID, int FacilityID, string key) {
            // ClientID, then FacilityID, as in the other client-and-facility lookups.
            object[] results = this.Invoke("ResInsMedicaid_Select", new object[] {
                        ClientID,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResInsPayorSummarySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResInsPayorSummarySelect(int EpisodeID, System.DateTime BeginDate, System.DateTime EndDate, int AllEpisodes, string key) {
            // Five values: EpisodeID, BeginDate, EndDate, AllEpisodes, key. Both dates are
            // DateTime, so swapping them would compile, and nothing here checks that BeginDate is
            // not after EndDate.
            object[] results = this.Invoke("ResInsPayorSummarySelect", new object[] {
                        EpisodeID,
                        BeginDate,
                        EndDate,
                        AllEpisodes,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetAdmissionWizard", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetAdmissionWizard(System.Data.DataSet dsAdmissionWizard, string key) {
            // Void. The whole admission DataSet is the only data argument, and the reply is
            // discarded.
            this.Invoke("SetAdmissionWizard", new object[] {
                        dsAdmissionWizard,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetAdvanceDirective", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetAdvanceDirective(System.Data.DataSet dsAdvanceDirective, string key) {
            // Sends one DataSet; the int reply below is unboxed like the other setters' replies.
            object[] results = this.Invoke("SetAdvanceDirective", new object[] {
                        dsAdvanceDirective,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetAdvanceDirectiveRank", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetAdvanceDirectiveRank(int ClientID, int CurPos, int NewPos, string key) {
            // Moves by position. CurPos and NewPos are passed through unchanged, so equal or
            // out-of-range values go out without any check here.
            this.Invoke("SetAdvanceDirectiveRank", new object[] {
                        ClientID,
                        CurPos,
                        NewPos,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetGroupAttendancePost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetGroupAttendancePost(int GroupAttendanceBatchID, string UserName, string key) {
            // UserName is sent with the batch ID; unlike SetGroupAttendanceBatchStatus, no UserID
            // goes with it.
            object[] results = this.Invoke("SetGroupAttendancePost", new object[] {
                        GroupAttendanceBatchID,
                        UserName,
                        key});
            // The int reply is unboxed as is; a null reply throws rather than giving 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResIns", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SetResIns(int EpisodeID, System.Data.DataSet dsResIns, System.Data.DataSet dsNAMI, System.Data.DataSet dsCoins, string key) {
            // Three DataSets travel in one call: dsResIns, then dsNAMI, then dsCoins. All share
            // the DataSet type, so exchanging two in this array would compile yet swap their
            // contents.
            object[] results = this.Invoke("SetResIns", new object[] {
                        EpisodeID,
                        dsResIns,
                        dsNAMI,
                        dsCoins,
                        key});
            // Like SetActivity, the reply is cast to DataTable, not DataSet.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResInsPriority", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetResInsPriority(int EpisodeID, int CurPos, int NewPos, string key) {
            // Same reordering shape as SetAdvanceDirectiveRank, keyed by EpisodeID instead of
            // ClientID. Moving the third entry to first sends CurPos 3 and NewPos 1 as given, with
            // no conversion between zero- and one-based positions here.
            this.Invoke("SetResInsPriority", new object[] {
                        EpisodeID,
                        CurPos,
                        NewPos,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExtendedNoteSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ExtendedNoteSelect(int NoteType, int SpanID, string key) {
            // NoteType and SpanID together select the note; ExtendedNoteUpdate sends the same pair
            // first, then the Note text.
            object[] results = this.Invoke("ExtendedNoteSelect", new object[] {
                        NoteType,
                        SpanID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ExtendedNoteUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ExtendedNoteUpdate(int NoteType, int SpanID, string Note, string key) {
            // Note is sent as given; an empty string and null are each passed through without
            // substitution here.
            object[] results = this.Invoke("ExtendedNoteUpdate", new object[] {
                        NoteType,
                        SpanID,
                        Note,
                        key});
            // The int reply is returned unchanged for the caller to interpret.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceDetailList(int GroupAttendanceBatchID, int FacilityID, string key) {
            // The batch ID comes before FacilityID; both are ints, so this order is what keeps
            // them apart.
            object[] results = this.Invoke("GetGroupAttendanceDetailList", new object[] {
                        GroupAttendanceBatchID,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetGroupAttendanceDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetGroupAttendanceDetail(System.Data.DataSet dsDetail, string key) {
            // One detail DataSet per call; the int reply is unboxed below.
            object[] results = this.Invoke("SetGroupAttendanceDetail", new object[] {
                        dsDetail,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClinicalBedHolds", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClinicalBedHolds(int EpisodeID, string key) {
            // Looks up by EpisodeID only.
            object[] results = this.Invoke("GetClinicalBedHolds", new object[] {
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckActivityState_Discharge", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckActivityState_Discharge(int TypeID, int SubTypeID, int SpanID, System.DateTime ActivityDate, int ClientID, int FacilityID, int EpisodeID, System.DateTime AdmitDate, string key) {
            // Nine values: CheckActivityState's list plus AdmitDate before key. ActivityDate and
            // AdmitDate are two DateTimes that only their slots keep apart.
            object[] results = this.Invoke("CheckActivityState_Discharge", new object[] {
                        TypeID,
                        SubTypeID,
                        SpanID,
                        ActivityDate,
                        ClientID,
                        FacilityID,
                        EpisodeID,
                        AdmitDate,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUnseededEpisodes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUnseededEpisodes(int ClientID, long ClinicalID, string Linking_ID, int FacilityID, string key) {
            // ClinicalID is declared long, so values above int.MaxValue, such as 3000000000, can
            // be sent. Linking_ID is a string and FacilityID an int.
            object[] results = this.Invoke("GetUnseededEpisodes", new object[] {
                        ClientID,
                        ClinicalID,
                        Linking_ID,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SeedEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SeedEpisode(long ClinicalPatientID, int ClientID, long ClinicalEpisodeID, int FacilityID, string key) {
            // ClinicalPatientID and ClinicalEpisodeID are longs around the int ClientID, so the
            // long, int, long, int order must be kept.
            object[] results = this.Invoke("SeedEpisode", new object[] {
                        ClinicalPatientID,
                        ClientID,
                        ClinicalEpisodeID,
                        FacilityID,
                        key});
            // The result is unboxed as an int even though two inputs are longs, so the reply must
            // be a boxed int.
            return ((int)(results[0]));
        }
    }
}
