/*
 * Client-side calls to a set of census, roster, discharge, diagnosis, attendance and age-breakdown
 * report operations, built on the SOAP plumbing inherited from SoapHttpClientProtocol, with each
 * operation offered in up to four forms. The blocking form passes the operation name and a
 * positional argument array to Invoke and casts the first result element to a DataSet. The
 * Begin/End pair does the same split across BeginInvoke and EndInvoke. The Async overloads go
 * through InvokeAsync and report back through a private per-operation handler that raises a typed
 * completion event, using one SendOrPostCallback per operation that is created on first use and
 * then reused. The operation-name string and the array order must match the blocking method's name
 * and parameter list, because the base class finds the SOAP metadata and serializes the arguments
 * through that method.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;

    public partial class Report : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Event-based start of the census activity summary call. It returns at once, and the
        /// outcome arrives later through OnGetCensusActivitySummaryOperationCompleted. userState is
        /// handed back unchanged as UserState in the completion event, which lets a caller with
        /// several calls in flight match each result to its request.
        /// </summary>
        public void GetCensusActivitySummaryAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int facility, int gender, string Key, object userState) {
            // The callback delegate is built only on the first Async call and kept in the field.
            // Every later call on this proxy instance reuses that same delegate rather than
            // allocating a new one.
            if ((this.GetCensusActivitySummaryOperationCompleted == null)) {
                this.GetCensusActivitySummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCensusActivitySummaryOperationCompleted);
            }
            // InvokeAsync sends the request in the background and, when it finishes, invokes the
            // stored callback with an InvokeCompletedEventArgs. It does so through the
            // synchronization context captured at this call, so a UI caller receives the
            // completion on its own thread. The six values are serialized by position, so their
            // order in the array decides which parameter the server reads each one as.
            this.InvokeAsync("GetCensusActivitySummary", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        facility,
                        gender,
                        Key}, this.GetCensusActivitySummaryOperationCompleted, userState);
        }

        /// <summary>
        /// Turns the base class's untyped completion callback into this operation's typed event. It
        /// is reached only through the delegate created above, so arg is the
        /// InvokeCompletedEventArgs produced by InvokeAsync and the cast holds.
        /// </summary>
        private void OnGetCensusActivitySummaryOperationCompleted(object arg) {
            // With no subscriber, the completed result, including any error, is discarded. The
            // null check also keeps the raise from throwing a NullReferenceException.
            if ((this.GetCensusActivitySummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through as received. The
                // event fires for failed and cancelled calls too, so subscribers have to look at
                // Error and Cancelled as well as the result.
                this.GetCensusActivitySummaryCompleted(this, new GetCensusActivitySummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Declares a document/literal, wrapped SOAP operation. The first string is sent as the
        /// SOAPAction header, and the arguments travel as child elements of one wrapper element in
        /// the request namespace. Invoke, BeginInvoke and InvokeAsync for this operation all read
        /// this attribute, locating it by the method name they pass.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusLocationDescription", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusLocationDescription(int OrgUnit, int facility, System.DateTime asOfDate, string Key) {
            // Invoke blocks until the response arrives and throws on a SOAP fault or a transport
            // error. It returns an array holding the return value followed by any out parameters.
            // There are none here, so only element 0 is used. The string must equal this method's
            // own name, because the base class looks the method up by it.
            object[] results = this.Invoke("GetCensusLocationDescription", new object[] {
                        OrgUnit,
                        facility,
                        asOfDate,
                        Key});
            // The cast assumes the response deserialized as a DataSet. If element 0 is null, the
            // cast yields null rather than throwing, so callers should allow for a null result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCensusLocationDescription(int OrgUnit, int facility, System.DateTime asOfDate, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the same request in the Begin/End pattern and returns at once. callback, if
            // supplied, runs when the call completes. The returned IAsyncResult must then be
            // handed to EndGetCensusLocationDescription to obtain the DataSet.
            return this.BeginInvoke("GetCensusLocationDescription", new object[] {
                        OrgUnit,
                        facility,
                        asOfDate,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetCensusLocationDescription(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running, and it rethrows any fault or transport
            // error raised during the call. Failures of a Begin call therefore surface here, not
            // in the callback.
            object[] results = this.EndInvoke(asyncResult);
            // Same element 0 cast as the blocking form, with the same null behaviour.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCensusLocationDescriptionAsync(int OrgUnit, int facility, System.DateTime asOfDate, string Key) {
            // Convenience overload that passes null as userState. Completion events then carry a
            // null UserState, so this form suits callers that do not need to match results to
            // individual calls.
            this.GetCensusLocationDescriptionAsync(OrgUnit, facility, asOfDate, Key, null);
        }
        
        /// <remarks/>
        public void GetCensusLocationDescriptionAsync(int OrgUnit, int facility, System.DateTime asOfDate, string Key, object userState) {
            // One delegate per proxy instance for this operation, created lazily like the others.
            if ((this.GetCensusLocationDescriptionOperationCompleted == null)) {
                this.GetCensusLocationDescriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCensusLocationDescriptionOperationCompleted);
            }
            // The array mirrors the parameter order OrgUnit, facility, asOfDate, Key. Putting
            // asOfDate anywhere else would send the date under the wrong element.
            this.InvokeAsync("GetCensusLocationDescription", new object[] {
                        OrgUnit,
                        facility,
                        asOfDate,
                        Key}, this.GetCensusLocationDescriptionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed relay for the location-description completion. It follows the same path as the
        /// other handlers: cast the argument, then raise the event only if it has a subscriber.
        /// </summary>
        private void OnGetCensusLocationDescriptionOperationCompleted(object arg) {
            // Skipped entirely when nobody has subscribed, so an error from an unobserved call
            // goes unnoticed.
            if ((this.GetCensusLocationDescriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A new event-args object is built for every completion, carrying that call's
                // results, error flag, cancellation flag and userState.
                this.GetCensusLocationDescriptionCompleted(this, new GetCensusLocationDescriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizatio" +
            "n", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganization(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int reAdmit, int payor, int showPayor, string Key) {
            // Eleven positional arguments. The base class maps array element i to parameter i of
            // this method when it serializes, so the array must keep the parameter order exactly.
            // For example, swapping payor and showPayor in the array would send the payor value
            // under the showPayor element with no compile-time error, since both are int.
            object[] results = this.Invoke("GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganization", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        levelOfCare,
                        SortOrder,
                        admitType,
                        reAdmit,
                        payor,
                        showPayor,
                        Key});
            // Element 0 is the deserialized return value. A null element produces a null DataSet
            // instead of an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentAdmissionReferralPreAdmitRosterbyReferringOrganization(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int reAdmit, int payor, int showPayor, string Key, System.AsyncCallback callback, object asyncState) {
            // The argument list here must stay identical in order to the blocking method's
            // parameters. The extra callback and asyncState go to BeginInvoke, not to the server.
            return this.BeginInvoke("GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganization", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        levelOfCare,
                        SortOrder,
                        admitType,
                        reAdmit,
                        payor,
                        showPayor,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentAdmissionReferralPreAdmitRosterbyReferringOrganization(System.IAsyncResult asyncResult) {
            // Any SOAP fault from the referring-organization roster request is rethrown here, so
            // the End call belongs inside the caller's error handling.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking form.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationAsync(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int reAdmit, int payor, int showPayor, string Key) {
            // Forwards with a null userState, so completion events for this form cannot be told
            // apart by state.
            this.GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationAsync(OrgUnit, facility, BeginDate, EndDate, levelOfCare, SortOrder, admitType, reAdmit, payor, showPayor, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationAsync(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int reAdmit, int payor, int showPayor, string Key, object userState) {
            // The delegate field is filled on first use only. Later calls find it non-null and
            // skip the allocation.
            if ((this.GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationOperationCompleted == null)) {
                this.GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationOperationCompleted);
            }
            // Same eleven arguments in the same order as the blocking call, followed by the shared
            // callback and the caller's userState.
            this.InvokeAsync("GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganization", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        levelOfCare,
                        SortOrder,
                        admitType,
                        reAdmit,
                        payor,
                        showPayor,
                        Key}, this.GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the referring-organization roster completion to its typed event.
        /// </summary>
        private void OnGetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationOperationCompleted(object arg) {
            // No subscriber means the completed call is dropped, including any error it carries.
            if ((this.GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The error and cancellation flags reach subscribers unchanged, alongside the raw
                // results array.
                this.GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationCompleted(this, new GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentAdmissionReferralPreAdmitRosterbyCounty", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentAdmissionReferralPreAdmitRosterbyCounty(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int reAdmit, int payor, int showPayor, string Key) {
            // The county roster takes exactly the same eleven parameters in the same order as the
            // referring-organization roster. On this side the two requests differ only in the
            // operation name and the SOAPAction in the attribute.
            object[] results = this.Invoke("GetResidentAdmissionReferralPreAdmitRosterbyCounty", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        levelOfCare,
                        SortOrder,
                        admitType,
                        reAdmit,
                        payor,
                        showPayor,
                        Key});
            // Null element 0 gives a null DataSet. A result of another type would throw
            // InvalidCastException here.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentAdmissionReferralPreAdmitRosterbyCounty(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int reAdmit, int payor, int showPayor, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the county roster request without blocking. The IAsyncResult must later be
            // passed to EndGetResidentAdmissionReferralPreAdmitRosterbyCounty.
            return this.BeginInvoke("GetResidentAdmissionReferralPreAdmitRosterbyCounty", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        levelOfCare,
                        SortOrder,
                        admitType,
                        reAdmit,
                        payor,
                        showPayor,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentAdmissionReferralPreAdmitRosterbyCounty(System.IAsyncResult asyncResult) {
            // Waits for completion if needed and rethrows any failure from the request.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking county call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentAdmissionReferralPreAdmitRosterbyCountyAsync(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int reAdmit, int payor, int showPayor, string Key) {
            // Null userState variant for callers that do not need to tell completions apart.
            this.GetResidentAdmissionReferralPreAdmitRosterbyCountyAsync(OrgUnit, facility, BeginDate, EndDate, levelOfCare, SortOrder, admitType, reAdmit, payor, showPayor, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentAdmissionReferralPreAdmitRosterbyCountyAsync(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int reAdmit, int payor, int showPayor, string Key, object userState) {
            // Lazily creates the county operation's callback, once per proxy instance.
            if ((this.GetResidentAdmissionReferralPreAdmitRosterbyCountyOperationCompleted == null)) {
                this.GetResidentAdmissionReferralPreAdmitRosterbyCountyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentAdmissionReferralPreAdmitRosterbyCountyOperationCompleted);
            }
            // Argument order matches the blocking county method parameter for parameter.
            this.InvokeAsync("GetResidentAdmissionReferralPreAdmitRosterbyCounty", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        levelOfCare,
                        SortOrder,
                        admitType,
                        reAdmit,
                        payor,
                        showPayor,
                        Key}, this.GetResidentAdmissionReferralPreAdmitRosterbyCountyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed relay for the county roster completion.
        /// </summary>
        private void OnGetResidentAdmissionReferralPreAdmitRosterbyCountyOperationCompleted(object arg) {
            // Returns without doing anything when the event has no subscriber.
            if ((this.GetResidentAdmissionReferralPreAdmitRosterbyCountyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The InvokeCompletedEventArgs fields are copied into the county-specific event
                // args.
                this.GetResidentAdmissionReferralPreAdmitRosterbyCountyCompleted(this, new GetResidentAdmissionReferralPreAdmitRosterbyCountyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentAdmissionReferralPreAdmitRosterbyDiagnosis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentAdmissionReferralPreAdmitRosterbyDiagnosis(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int rank, int reAdmit, int payor, int showPayor, string Key) {
            // The diagnosis roster inserts rank between admitType and reAdmit, which makes twelve
            // arguments. reAdmit, payor, showPayor and Key each sit one place later than in the
            // county and referring-organization calls, so reusing one of those argument arrays
            // here would shift every value after admitType onto the wrong parameter.
            object[] results = this.Invoke("GetResidentAdmissionReferralPreAdmitRosterbyDiagnosis", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        levelOfCare,
                        SortOrder,
                        admitType,
                        rank,
                        reAdmit,
                        payor,
                        showPayor,
                        Key});
            // Element 0 is the return value. A null element yields a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentAdmissionReferralPreAdmitRosterbyDiagnosis(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int rank, int reAdmit, int payor, int showPayor, string Key, System.AsyncCallback callback, object asyncState) {
            // Same twelve values in the same order, with rank in the eighth position, followed by
            // callback and asyncState for BeginInvoke.
            return this.BeginInvoke("GetResidentAdmissionReferralPreAdmitRosterbyDiagnosis", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        levelOfCare,
                        SortOrder,
                        admitType,
                        rank,
                        reAdmit,
                        payor,
                        showPayor,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentAdmissionReferralPreAdmitRosterbyDiagnosis(System.IAsyncResult asyncResult) {
            // Surfaces any fault from the diagnosis roster request and blocks until the call has
            // finished.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking diagnosis call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisAsync(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int rank, int reAdmit, int payor, int showPayor, string Key) {
            // Null userState overload. Note that rank is passed through in its eighth position.
            this.GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisAsync(OrgUnit, facility, BeginDate, EndDate, levelOfCare, SortOrder, admitType, rank, reAdmit, payor, showPayor, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisAsync(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, int levelOfCare, int SortOrder, int admitType, int rank, int reAdmit, int payor, int showPayor, string Key, object userState) {
            // The diagnosis roster delegate is built once and then reused.
            if ((this.GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisOperationCompleted == null)) {
                this.GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentAdmissionReferralPreAdmitRosterbyDiagnosisOperationCompleted);
            }
            // Array order follows the twelve-parameter signature, including rank.
            this.InvokeAsync("GetResidentAdmissionReferralPreAdmitRosterbyDiagnosis", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        levelOfCare,
                        SortOrder,
                        admitType,
                        rank,
                        reAdmit,
                        payor,
                        showPayor,
                        Key}, this.GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed relay for the diagnosis roster completion.
        /// </summary>
        private void OnGetResidentAdmissionReferralPreAdmitRosterbyDiagnosisOperationCompleted(object arg) {
            // Without a subscriber, the completion is discarded.
            if ((this.GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState go into the diagnosis-specific event
                // args.
                this.GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisCompleted(this, new GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentInactiveDiagnosisCodes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentInactiveDiagnosisCodes(System.DateTime BeginDate, int facility, System.DateTime EndDate, int SortOrder, string Key) {
            // Here facility sits between the two dates (BeginDate, facility, EndDate), unlike most
            // calls in this class. The array follows that declared order, and it must stay aligned
            // with it, because two DateTime values around an int are easy to mis-order when
            // copying from the other methods.
            object[] results = this.Invoke("GetResidentInactiveDiagnosisCodes", new object[] {
                        BeginDate,
                        facility,
                        EndDate,
                        SortOrder,
                        Key});
            // Same element 0 cast. A null element gives null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentInactiveDiagnosisCodes(System.DateTime BeginDate, int facility, System.DateTime EndDate, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the inactive diagnosis codes request without blocking, with facility second
            // in the array as in the signature.
            return this.BeginInvoke("GetResidentInactiveDiagnosisCodes", new object[] {
                        BeginDate,
                        facility,
                        EndDate,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentInactiveDiagnosisCodes(System.IAsyncResult asyncResult) {
            // Waits for the call to finish and rethrows any error it raised.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking inactive-codes call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentInactiveDiagnosisCodesAsync(System.DateTime BeginDate, int facility, System.DateTime EndDate, int SortOrder, string Key) {
            // Null userState variant.
            this.GetResidentInactiveDiagnosisCodesAsync(BeginDate, facility, EndDate, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentInactiveDiagnosisCodesAsync(System.DateTime BeginDate, int facility, System.DateTime EndDate, int SortOrder, string Key, object userState) {
            // Callback delegate for this operation, created on first use.
            if ((this.GetResidentInactiveDiagnosisCodesOperationCompleted == null)) {
                this.GetResidentInactiveDiagnosisCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentInactiveDiagnosisCodesOperationCompleted);
            }
            // Same five values in declared order: BeginDate, facility, EndDate, SortOrder, Key.
            this.InvokeAsync("GetResidentInactiveDiagnosisCodes", new object[] {
                        BeginDate,
                        facility,
                        EndDate,
                        SortOrder,
                        Key}, this.GetResidentInactiveDiagnosisCodesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed relay for the inactive diagnosis codes completion.
        /// </summary>
        private void OnGetResidentInactiveDiagnosisCodesOperationCompleted(object arg) {
            // Skipped when the event has no subscriber.
            if ((this.GetResidentInactiveDiagnosisCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Each completion builds fresh event args from the base class's results and status
                // flags.
                this.GetResidentInactiveDiagnosisCodesCompleted(this, new GetResidentInactiveDiagnosisCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusLocationSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusLocationSummary(int OrgUnit, int facility, int Gender, System.DateTime asOfDate, string Key) {
            // Five arguments in declared order, with Gender third and asOfDate fourth. Swapping
            // Gender with facility would not be caught by the compiler, since both are int.
            object[] results = this.Invoke("GetCensusLocationSummary", new object[] {
                        OrgUnit,
                        facility,
                        Gender,
                        asOfDate,
                        Key});
            // Element 0 is cast to DataSet. A null element gives null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCensusLocationSummary(int OrgUnit, int facility, int Gender, System.DateTime asOfDate, string Key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the location summary request. The IAsyncResult must reach
            // EndGetCensusLocationSummary.
            return this.BeginInvoke("GetCensusLocationSummary", new object[] {
                        OrgUnit,
                        facility,
                        Gender,
                        asOfDate,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetCensusLocationSummary(System.IAsyncResult asyncResult) {
            // Completes the call, blocking if needed, and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking location summary call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCensusLocationSummaryAsync(int OrgUnit, int facility, int Gender, System.DateTime asOfDate, string Key) {
            // Null userState overload.
            this.GetCensusLocationSummaryAsync(OrgUnit, facility, Gender, asOfDate, Key, null);
        }
        
        /// <remarks/>
        public void GetCensusLocationSummaryAsync(int OrgUnit, int facility, int Gender, System.DateTime asOfDate, string Key, object userState) {
            // One delegate per proxy instance for the location summary, allocated lazily.
            if ((this.GetCensusLocationSummaryOperationCompleted == null)) {
                this.GetCensusLocationSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCensusLocationSummaryOperationCompleted);
            }
            // Array order is OrgUnit, facility, Gender, asOfDate, Key, mirroring the signature.
            this.InvokeAsync("GetCensusLocationSummary", new object[] {
                        OrgUnit,
                        facility,
                        Gender,
                        asOfDate,
                        Key}, this.GetCensusLocationSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed relay for the location summary completion.
        /// </summary>
        private void OnGetCensusLocationSummaryOperationCompleted(object arg) {
            // Does nothing if there is no subscriber.
            if ((this.GetCensusLocationSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the completion data into the location-summary event args.
                this.GetCensusLocationSummaryCompleted(this, new GetCensusLocationSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusLengthofStaySummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusLengthofStaySummary(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, string range, int lcID, string Key) {
            // Seven arguments. range is a string passed to the server as given, so its format is
            // whatever the operation expects; nothing here checks or parses it. lcID follows
            // range, and Key stays last.
            object[] results = this.Invoke("GetCensusLengthofStaySummary", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        range,
                        lcID,
                        Key});
            // Element 0 is cast to DataSet. A null element gives null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCensusLengthofStaySummary(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, string range, int lcID, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the length-of-stay summary request without blocking, with the same seven
            // values in order.
            return this.BeginInvoke("GetCensusLengthofStaySummary", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        range,
                        lcID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetCensusLengthofStaySummary(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the length-of-stay request once the call has finished.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking length-of-stay call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCensusLengthofStaySummaryAsync(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, string range, int lcID, string Key) {
            // Null userState variant of the length-of-stay Async call.
            this.GetCensusLengthofStaySummaryAsync(OrgUnit, facility, BeginDate, EndDate, range, lcID, Key, null);
        }
        
        /// <remarks/>
        public void GetCensusLengthofStaySummaryAsync(int OrgUnit, int facility, System.DateTime BeginDate, System.DateTime EndDate, string range, int lcID, string Key, object userState) {
            // The length-of-stay callback is created once and reused.
            if ((this.GetCensusLengthofStaySummaryOperationCompleted == null)) {
                this.GetCensusLengthofStaySummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCensusLengthofStaySummaryOperationCompleted);
            }
            // Array order matches the signature: OrgUnit, facility, BeginDate, EndDate, range,
            // lcID, Key.
            this.InvokeAsync("GetCensusLengthofStaySummary", new object[] {
                        OrgUnit,
                        facility,
                        BeginDate,
                        EndDate,
                        range,
                        lcID,
                        Key}, this.GetCensusLengthofStaySummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed relay for the length-of-stay completion.
        /// </summary>
        private void OnGetCensusLengthofStaySummaryOperationCompleted(object arg) {
            // The completion is discarded when nobody has subscribed.
            if ((this.GetCensusLengthofStaySummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the length-of-stay event args from the base class's results and flags.
                this.GetCensusLengthofStaySummaryCompleted(this, new GetCensusLengthofStaySummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentDischargeRosterByLC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentDischargeRosterByLC(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int xLevelOfCareID, int payor, int showPayor, int inclExpired, string Key) {
            // Ten arguments. Unlike most calls here, the facility value, FacilityID, comes fifth,
            // after the dates and SortOrder, and inclExpired comes just before Key. Copying an
            // argument order from the roster calls above would put the facility value under
            // OrgUnit's neighbours.
            object[] results = this.Invoke("GetResidentDischargeRosterByLC", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        xLevelOfCareID,
                        payor,
                        showPayor,
                        inclExpired,
                        Key});
            // Element 0 is the DataSet. A null element gives null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentDischargeRosterByLC(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int xLevelOfCareID, int payor, int showPayor, int inclExpired, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the discharge roster request without blocking, keeping the ten-value order of
            // the signature.
            return this.BeginInvoke("GetResidentDischargeRosterByLC", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        xLevelOfCareID,
                        payor,
                        showPayor,
                        inclExpired,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentDischargeRosterByLC(System.IAsyncResult asyncResult) {
            // Waits for the discharge roster call and rethrows any error from it.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking discharge roster call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentDischargeRosterByLCAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int xLevelOfCareID, int payor, int showPayor, int inclExpired, string Key) {
            // Null userState overload.
            this.GetResidentDischargeRosterByLCAsync(OrgUnit, BeginDate, EndDate, SortOrder, FacilityID, xLevelOfCareID, payor, showPayor, inclExpired, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentDischargeRosterByLCAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int xLevelOfCareID, int payor, int showPayor, int inclExpired, string Key, object userState) {
            // Callback for the discharge roster, allocated on first use only.
            if ((this.GetResidentDischargeRosterByLCOperationCompleted == null)) {
                this.GetResidentDischargeRosterByLCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentDischargeRosterByLCOperationCompleted);
            }
            // Same ten values in declared order, then the shared callback and userState.
            this.InvokeAsync("GetResidentDischargeRosterByLC", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        xLevelOfCareID,
                        payor,
                        showPayor,
                        inclExpired,
                        Key}, this.GetResidentDischargeRosterByLCOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed relay for the discharge roster completion.
        /// </summary>
        private void OnGetResidentDischargeRosterByLCOperationCompleted(object arg) {
            // No subscriber means no event and no error reporting.
            if ((this.GetResidentDischargeRosterByLCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion data is copied into the discharge-roster event args.
                this.GetResidentDischargeRosterByLCCompleted(this, new GetResidentDischargeRosterByLCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceSignInSheet2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceSignInSheet2(int facilityID, string Key) {
            // The smallest request in this class: only facilityID and Key are sent.
            object[] results = this.Invoke("GetGroupAttendanceSignInSheet2", new object[] {
                        facilityID,
                        Key});
            // Element 0 is cast to DataSet. A null element gives null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroupAttendanceSignInSheet2(int facilityID, string Key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the sign-in sheet request.
            return this.BeginInvoke("GetGroupAttendanceSignInSheet2", new object[] {
                        facilityID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGroupAttendanceSignInSheet2(System.IAsyncResult asyncResult) {
            // Blocks until the sign-in sheet call ends and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking sign-in sheet call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAttendanceSignInSheet2Async(int facilityID, string Key) {
            // Null userState variant.
            this.GetGroupAttendanceSignInSheet2Async(facilityID, Key, null);
        }
        
        /// <remarks/>
        public void GetGroupAttendanceSignInSheet2Async(int facilityID, string Key, object userState) {
            // Sign-in sheet delegate, created lazily and reused.
            if ((this.GetGroupAttendanceSignInSheet2OperationCompleted == null)) {
                this.GetGroupAttendanceSignInSheet2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupAttendanceSignInSheet2OperationCompleted);
            }
            // Two values, facilityID then Key, as in the signature.
            this.InvokeAsync("GetGroupAttendanceSignInSheet2", new object[] {
                        facilityID,
                        Key}, this.GetGroupAttendanceSignInSheet2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed relay for the sign-in sheet completion.
        /// </summary>
        private void OnGetGroupAttendanceSignInSheet2OperationCompleted(object arg) {
            // Ignored when the event has no subscriber.
            if ((this.GetGroupAttendanceSignInSheet2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the sign-in sheet event args from the base class's completion data.
                this.GetGroupAttendanceSignInSheet2Completed(this, new GetGroupAttendanceSignInSheet2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentAgeBreakdownbyLCandGender", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentAgeBreakdownbyLCandGender(int OrgUnit, int facility, System.DateTime Date, int status, string ranges, int payorID, string Key) {
            // Seven arguments. ranges is a string sent unchanged, and payorID sits between ranges
            // and Key. status and payorID are both int, so the compiler would not catch them being
            // swapped.
            object[] results = this.Invoke("GetResidentAgeBreakdownbyLCandGender", new object[] {
                        OrgUnit,
                        facility,
                        Date,
                        status,
                        ranges,
                        payorID,
                        Key});
            // Element 0 is cast to DataSet. A null element gives null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentAgeBreakdownbyLCandGender(int OrgUnit, int facility, System.DateTime Date, int status, string ranges, int payorID, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the age breakdown request without blocking, with the values in signature
            // order.
            return this.BeginInvoke("GetResidentAgeBreakdownbyLCandGender", new object[] {
                        OrgUnit,
                        facility,
                        Date,
                        status,
                        ranges,
                        payorID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentAgeBreakdownbyLCandGender(System.IAsyncResult asyncResult) {
            // Waits for the age breakdown call and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking age breakdown call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentAgeBreakdownbyLCandGenderAsync(int OrgUnit, int facility, System.DateTime Date, int status, string ranges, int payorID, string Key) {
            // Null userState overload for the age breakdown.
            this.GetResidentAgeBreakdownbyLCandGenderAsync(OrgUnit, facility, Date, status, ranges, payorID, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentAgeBreakdownbyLCandGenderAsync(int OrgUnit, int facility, System.DateTime Date, int status, string ranges, int payorID, string Key, object userState) {
            // The age breakdown callback is built on first use and kept for later calls.
            if ((this.GetResidentAgeBreakdownbyLCandGenderOperationCompleted == null)) {
                this.GetResidentAgeBreakdownbyLCandGenderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentAgeBreakdownbyLCandGenderOperationCompleted);
            }
            // Completion is routed to OnGetResidentAgeBreakdownbyLCandGenderOperationCompleted
            // through the stored delegate. The argument order mirrors the signature: OrgUnit,
            // facility, Date, status, ranges, payorID, Key.
            this.InvokeAsync("GetResidentAgeBreakdownbyLCandGender", new object[] {
                        OrgUnit,
                        facility,
                        Date,
                        status,
                        ranges,
                        payorID,
                        Key}, this.GetResidentAgeBreakdownbyLCandGenderOperationCompleted, userState);
        }
    }
}
