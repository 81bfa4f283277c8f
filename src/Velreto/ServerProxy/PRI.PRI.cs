/*
 * Client calls for a SOAP web service that reads, writes, prints, batches and reports on PRI
 * records, all through the Invoke method inherited from SoapHttpClientProtocol by the PRI class.
 * Each method puts its arguments into an object array in the order they are declared and passes
 * that array to Invoke with the operation name. It then blocks until the reply arrives and casts
 * the first element of the returned array to its own return type. The service URL, credentials and
 * timeout are inherited state shared by every call made on one instance. Get and Rpt calls return
 * a DataSet, while Set and Update calls return an int whose meaning is decided by the server.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class PRI {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPRIMain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPRIMain(int EpisodeID, string key) {
            // Invoke uses this name to find the method's SOAP metadata, so the string must match
            // the method name exactly. The array must list values in the exact order of the C#
            // parameters. Because the binding is Literal and Wrapped, each parameter name becomes
            // a request element name, so renaming a parameter changes what the server receives.
            object[] results = this.Invoke("GetPRIMain", new object[] {
                        EpisodeID,
                        key});
            // Index 0 holds the deserialized return value. A SOAP fault is thrown as a
            // SoapException inside Invoke, so this cast only runs on a successful reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPRIMain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetPRIMain(System.Data.DataSet ds, bool CopyData, string key) {
            // A DataSet argument is serialized as an inline schema plus a DiffGram, so row states
            // and original values travel with it. Whether rows arrive marked as added or modified,
            // or as unchanged, therefore depends on whether the caller accepted changes before
            // this call. CopyData is sent between ds and key.
            object[] results = this.Invoke("SetPRIMain", new object[] {
                        ds,
                        CopyData,
                        key});
            // The int is unboxed straight from results[0] and is returned without any check on its
            // value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePRIMain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePRIMain(int PRIID, System.DateTime AssessmentDate, bool ExcludeFromSubmission, string key) {
            // Unlike SetPRIMain, this call sends the scalar values PRIID, AssessmentDate and
            // ExcludeFromSubmission directly, with no DataSet. The four values must stay in this
            // order.
            object[] results = this.Invoke("UpdatePRIMain", new object[] {
                        PRIID,
                        AssessmentDate,
                        ExcludeFromSubmission,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PRIPrint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PRIPrint(int PRIID, int PRIType, int OrgUnitID, string key) {
            // PRIType and OrgUnitID are both ints, so passing them in swapped order compiles and
            // serializes without error but sends the wrong values.
            object[] results = this.Invoke("PRIPrint", new object[] {
                        PRIID,
                        PRIType,
                        OrgUnitID,
                        key});
            // If results[0] is null, this reference cast passes it on as null. Only the int casts
            // in the Set methods would throw on null, because they unbox.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPRIAdmData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPRIAdmData(int PRIID, int EpisodeID, string key) {
            // Every per-section read takes PRIID before EpisodeID. Since both are ints, the
            // compiler cannot catch a call that swaps them.
            object[] results = this.Invoke("GetPRIAdmData", new object[] {
                        PRIID,
                        EpisodeID,
                        key});
            // The returned DataSet is a new object built from the reply and has no link to the
            // server. Edits made to it have no effect until it is passed to a Set method.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPRIAdmData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetPRIAdmData(System.Data.DataSet ds, string key) {
            // No id travels separately here, so any record identity reaches the server only
            // through the rows inside ds.
            object[] results = this.Invoke("SetPRIAdmData", new object[] {
                        ds,
                        key});
            // The same unboxing of the server's int reply as SetPRIMain, with no client-side
            // check.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPRIMedEvent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPRIMedEvent(int PRIID, int EpisodeID, string key) {
            // Same request shape as GetPRIAdmData. Only the operation name differs, and that name
            // also selects the SOAP action declared in the attribute above.
            object[] results = this.Invoke("GetPRIMedEvent", new object[] {
                        PRIID,
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPRIMedEvent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetPRIMedEvent(System.Data.DataSet ds, string key) {
            // Sends the DataSet read through GetPRIMedEvent, or any DataSet of the same shape,
            // together with key.
            object[] results = this.Invoke("SetPRIMedEvent", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPRIAct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPRIAct(int PRIID, int EpisodeID, string key) {
            // The key argument always goes last in every array in this class. Moving it would
            // shift every element name that the server reads.
            object[] results = this.Invoke("GetPRIAct", new object[] {
                        PRIID,
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPRIAct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetPRIAct(System.Data.DataSet ds, string key) {
            // A DataSet with no pending changes still goes as a full schema and DiffGram, so this
            // call always makes a network round trip.
            object[] results = this.Invoke("SetPRIAct", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPRIBeh", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPRIBeh(int PRIID, int EpisodeID, string key) {
            // Invoke blocks the calling thread until the reply arrives or the inherited Timeout
            // elapses, which defaults to 100 seconds. A UI thread calling this stalls for that
            // long.
            object[] results = this.Invoke("GetPRIBeh", new object[] {
                        PRIID,
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPRIBeh", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetPRIBeh(System.Data.DataSet ds, string key) {
            // Same two-value request as SetPRIAct. A transport failure surfaces as a WebException
            // from Invoke, and nothing here catches it.
            object[] results = this.Invoke("SetPRIBeh", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPRISpec", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPRISpec(int PRIID, int EpisodeID, string key) {
            // A read that mirrors GetPRIBeh, sent as its own operation with a separate SOAP
            // action.
            object[] results = this.Invoke("GetPRISpec", new object[] {
                        PRIID,
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPRISpec", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetPRISpec(System.Data.DataSet ds, string key) {
            // The int reply is returned as is, so a caller wanting success or failure must
            // interpret it.
            object[] results = this.Invoke("SetPRISpec", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPRIDiag", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPRIDiag(int PRIID, int EpisodeID, string key) {
            // Diagnosis data is read with the same PRIID then EpisodeID order as the other section
            // reads.
            object[] results = this.Invoke("GetPRIDiag", new object[] {
                        PRIID,
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPRIDiag", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetPRIDiag(System.Data.DataSet ds, string key) {
            // The last of the section writes. ds must be non-null for the request to carry data,
            // because Invoke serializes whatever reference it is given.
            object[] results = this.Invoke("SetPRIDiag", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPRIScore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPRIScore(int PRIID, int EpisodeID, string key) {
            // This class has no Set counterpart for scores, so score data is only read through
            // this call.
            object[] results = this.Invoke("GetPRIScore", new object[] {
                        PRIID,
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPRIDischargeSingle", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPRIDischargeSingle(int PRIID, string key) {
            // Takes PRIID alone with no EpisodeID, unlike the section reads above.
            object[] results = this.Invoke("GetPRIDischargeSingle", new object[] {
                        PRIID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePRIDischarge", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePRIDischarge(System.Data.DataSet ds, string key) {
            // A DataSet returned by GetPRIDischargeSingle can be edited and sent back here. Its
            // DiffGram carries the edited rows and their original values.
            object[] results = this.Invoke("UpdatePRIDischarge", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPRIBatchPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SetPRIBatchPost(int OrgUnitID, System.DateTime StartDate, System.DateTime EndDate, int SubmissionType, string key) {
            // Despite the Set prefix, this call returns a DataSet. StartDate and EndDate go as
            // given, with no client-side check that StartDate is not after EndDate.
            object[] results = this.Invoke("SetPRIBatchPost", new object[] {
                        OrgUnitID,
                        StartDate,
                        EndDate,
                        SubmissionType,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GeneratePRIDischargeBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GeneratePRIDischargeBatch(int OrgUnitID, System.DateTime AssessmentDate, System.DateTime LFBeginDate, System.DateTime LFEndDate, string key) {
            // Three adjacent DateTime parameters, AssessmentDate, LFBeginDate and LFEndDate, are
            // serialized in this order. Swapping any two compiles and sends silently.
            object[] results = this.Invoke("GeneratePRIDischargeBatch", new object[] {
                        OrgUnitID,
                        AssessmentDate,
                        LFBeginDate,
                        LFEndDate,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptAssessmentsbyEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptAssessmentsbyEpisode(int OrgUnitID, int LevelOfCare, System.DateTime StartDate, System.DateTime EndDate, int SortOrder, int FacilityID, string key) {
            // This call has the same seven-value signature as RptDischarge and differs only in
            // operation name. A long-running report is still bound by the instance's Timeout.
            object[] results = this.Invoke("RptAssessmentsbyEpisode", new object[] {
                        OrgUnitID,
                        LevelOfCare,
                        StartDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptDischarge", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptDischarge(int OrgUnitID, int LevelOfCare, System.DateTime StartDate, System.DateTime EndDate, int SortOrder, int FacilityID, string key) {
            // SortOrder and FacilityID are plain ints passed through unchecked. Any range rule is
            // enforced only by the server.
            object[] results = this.Invoke("RptDischarge", new object[] {
                        OrgUnitID,
                        LevelOfCare,
                        StartDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptPRICaseMix", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptPRICaseMix(int OrgUnitID, int NoExclude, int ExcludeDischargePRI, int LevelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int AssessmentType, int FacilityID, int PrimaryPayor, string key) {
            // Eleven values, nine of them ints. NoExclude and ExcludeDischargePRI are ints rather
            // than bools, so they serialize as whole numbers with no client-side limit to zero or
            // one.
            object[] results = this.Invoke("RptPRICaseMix", new object[] {
                        OrgUnitID,
                        NoExclude,
                        ExcludeDischargePRI,
                        LevelOfCare,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        AssessmentType,
                        FacilityID,
                        PrimaryPayor,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptWorksheetBatchReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptWorksheetBatchReport(int OrgUnitID, System.DateTime AsOfDate, int AssessmentStatusID, int SortOrder, int SecurityOrgUnitID, string key) {
            // OrgUnitID and SecurityOrgUnitID are sent as separate elements. Passing the same
            // value to both is allowed by this code.
            object[] results = this.Invoke("RptWorksheetBatchReport", new object[] {
                        OrgUnitID,
                        AsOfDate,
                        AssessmentStatusID,
                        SortOrder,
                        SecurityOrgUnitID,
                        key});
            // The final cast follows the same pattern: any SOAP fault has already been thrown, and
            // results[0] is returned as a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
    }
}
