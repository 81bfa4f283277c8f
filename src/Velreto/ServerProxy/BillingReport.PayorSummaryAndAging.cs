/*
 * Wraps the report and aging operations of a SOAP web service as client-side calls, each returning
 * a DataSet taken from the first element of the response. Each operation comes in three forms: a
 * blocking call through Invoke, a Begin/End pair built on IAsyncResult, and an event-based Async
 * method whose outcome arrives through a Completed event. On the event-based path, each operation
 * keeps one lazily created SendOrPostCallback field. That field routes the base class's completion
 * into a private handler, which repackages the outcome as operation-specific event arguments.
 * Argument arrays are positional, so their order must match across every form of the same
 * operation.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class BillingReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginRptArchiveResidentDayListingSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int PayorID, string key, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking and returns the IAsyncResult that must later go
            // to the matching End method. The callback, if given, runs when the response or a
            // failure arrives, and asyncState is carried through for the caller's own use. The
            // base class finds the operation's metadata by this name string, so the string must
            // match exactly.
            return this.BeginInvoke("RptArchiveResidentDayListingSelect", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        PayorID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptArchiveResidentDayListingSelect(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running. It rethrows any transport error or
            // SOAP fault raised during the request, so failures surface here rather than in the
            // Begin call.
            object[] results = this.EndInvoke(asyncResult);
            // The return value is element zero of the results. The cast throws
            // InvalidCastException if the service returns something other than a DataSet, and
            // yields null if that element is null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptArchiveResidentDayListingSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int PayorID, string key) {
            // This overload passes a null userState. A caller who needs to tell overlapping calls
            // apart, or to cancel one of them, must use the overload that takes a state object.
            this.RptArchiveResidentDayListingSelectAsync(OrgUnitID, BeginDate, EndDate, SortOrder, FacilityID, PayorID, key, null);
        }
        
        /// <remarks/>
        public void RptArchiveResidentDayListingSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int PayorID, string key, object userState) {
            // The completion delegate is built on the first call and stored in a field. Later
            // calls to this operation reuse it instead of allocating a new one.
            if ((this.RptArchiveResidentDayListingSelectOperationCompleted == null)) {
                this.RptArchiveResidentDayListingSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptArchiveResidentDayListingSelectOperationCompleted);
            }
            // InvokeAsync returns at once. When the response arrives, the base class posts the
            // stored callback on the synchronization context captured at call time, so in a UI
            // application the Completed handler runs on the thread that started the call. The base
            // class expects each outstanding call to carry a distinct userState so that
            // CancelAsync can target it.
            this.InvokeAsync("RptArchiveResidentDayListingSelect", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        PayorID,
                        key}, this.RptArchiveResidentDayListingSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's completion object and turns it into this operation's own event
        /// arguments, keeping the results, error, cancellation flag and user state.
        /// </summary>
        private void OnRptArchiveResidentDayListingSelectOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped without notice, including any error the
            // call produced.
            if ((this.RptArchiveResidentDayListingSelectCompleted != null)) {
                // The base class hands InvokeCompletedEventArgs to the callback it was given, so
                // this direct cast is expected to succeed.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results array is passed on without unpacking the DataSet, and the event
                // is raised on error or cancellation as well as on success.
                this.RptArchiveResidentDayListingSelectCompleted(this, new RptArchiveResidentDayListingSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentPolicyNumbersSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentPolicyNumbersSelect(int OrgUnitID, System.DateTime EffectiveDate, int StatusID, int InsuranceID, int PrimaryOnly, int SortOrder, int FacilityID, string key) {
            // Blocks the calling thread until the service answers or the proxy's Timeout expires.
            // The eight values become wrapped document/literal child elements in the namespaces
            // named by the attribute, and the SOAPAction header comes from the attribute's first
            // argument. Integer switches such as PrimaryOnly are sent as plain numbers with no
            // range checking on this side.
            object[] results = this.Invoke("RptResidentPolicyNumbersSelect", new object[] {
                        OrgUnitID,
                        EffectiveDate,
                        StatusID,
                        InsuranceID,
                        PrimaryOnly,
                        SortOrder,
                        FacilityID,
                        key});
            // Element zero of the response holds the DataSet, or null if the service returned
            // none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptResidentPolicyNumbersSelect(int OrgUnitID, System.DateTime EffectiveDate, int StatusID, int InsuranceID, int PrimaryOnly, int SortOrder, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            // Same eight values in the same order as the blocking call. Most parameters here are
            // int, so swapping two of them still compiles and serializes, and the mistake would
            // show up only as wrong report data.
            return this.BeginInvoke("RptResidentPolicyNumbersSelect", new object[] {
                        OrgUnitID,
                        EffectiveDate,
                        StatusID,
                        InsuranceID,
                        PrimaryOnly,
                        SortOrder,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptResidentPolicyNumbersSelect(System.IAsyncResult asyncResult) {
            // Call this once per Begin call, with the IAsyncResult that Begin returned, to collect
            // the DataSet or the exception.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptResidentPolicyNumbersSelectAsync(int OrgUnitID, System.DateTime EffectiveDate, int StatusID, int InsuranceID, int PrimaryOnly, int SortOrder, int FacilityID, string key) {
            // Forwards with a null userState, so this call cannot be singled out for cancellation.
            this.RptResidentPolicyNumbersSelectAsync(OrgUnitID, EffectiveDate, StatusID, InsuranceID, PrimaryOnly, SortOrder, FacilityID, key, null);
        }
        
        /// <remarks/>
        public void RptResidentPolicyNumbersSelectAsync(int OrgUnitID, System.DateTime EffectiveDate, int StatusID, int InsuranceID, int PrimaryOnly, int SortOrder, int FacilityID, string key, object userState) {
            // The check and the assignment are not guarded against concurrent callers. Two racing
            // threads would at worst build two equivalent delegates pointing at the same handler.
            if ((this.RptResidentPolicyNumbersSelectOperationCompleted == null)) {
                this.RptResidentPolicyNumbersSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentPolicyNumbersSelectOperationCompleted);
            }
            // Returns immediately. The DataSet is delivered later through the Completed event, not
            // through a return value.
            this.InvokeAsync("RptResidentPolicyNumbersSelect", new object[] {
                        OrgUnitID,
                        EffectiveDate,
                        StatusID,
                        InsuranceID,
                        PrimaryOnly,
                        SortOrder,
                        FacilityID,
                        key}, this.RptResidentPolicyNumbersSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Adapts the generic completion callback to the policy-number operation's event type.
        /// </summary>
        private void OnRptResidentPolicyNumbersSelectOperationCompleted(object arg) {
            // Raising the event only when a subscriber exists avoids a NullReferenceException. A
            // call made with no handler attached runs to completion and then discards its outcome.
            if ((this.RptResidentPolicyNumbersSelectCompleted != null)) {
                // The argument arrives typed as object because SendOrPostCallback takes a single
                // object parameter.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event sender is this proxy instance, so one handler can serve several
                // proxies and still tell them apart.
                this.RptResidentPolicyNumbersSelectCompleted(this, new RptResidentPolicyNumbersSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptNAMIList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptNAMIList(int orgUnit, System.DateTime EffectiveDate, int facility, int showZeroTotal, int sortOrder, int PayorID, string key) {
            // The parameter names mix casing, such as orgUnit beside PayorID. In wrapped literal
            // style the element names come from the parameter names as written, so renaming a
            // parameter changes the XML the service receives. Seven values are sent, with the key
            // string last.
            object[] results = this.Invoke("RptNAMIList", new object[] {
                        orgUnit,
                        EffectiveDate,
                        facility,
                        showZeroTotal,
                        sortOrder,
                        PayorID,
                        key});
            // Returns whatever DataSet the service produced. An empty report arrives as a DataSet
            // with empty tables or with none, depending on the service.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptNAMIList(int orgUnit, System.DateTime EffectiveDate, int facility, int showZeroTotal, int sortOrder, int PayorID, string key, System.AsyncCallback callback, object asyncState) {
            // Carries the same positional array as the blocking RptNAMIList call. Keep both in
            // step if a parameter is ever added.
            return this.BeginInvoke("RptNAMIList", new object[] {
                        orgUnit,
                        EffectiveDate,
                        facility,
                        showZeroTotal,
                        sortOrder,
                        PayorID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptNAMIList(System.IAsyncResult asyncResult) {
            // Any failure from the asynchronous request is thrown here, not in the callback.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptNAMIListAsync(int orgUnit, System.DateTime EffectiveDate, int facility, int showZeroTotal, int sortOrder, int PayorID, string key) {
            // Passes a null userState to the full overload.
            this.RptNAMIListAsync(orgUnit, EffectiveDate, facility, showZeroTotal, sortOrder, PayorID, key, null);
        }
        
        /// <remarks/>
        public void RptNAMIListAsync(int orgUnit, System.DateTime EffectiveDate, int facility, int showZeroTotal, int sortOrder, int PayorID, string key, object userState) {
            // Lazily creates the callback shared by every asynchronous RptNAMIList call on this
            // instance.
            if ((this.RptNAMIListOperationCompleted == null)) {
                this.RptNAMIListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptNAMIListOperationCompleted);
            }
            // Queues the request under the operation name and the shared callback. Completion is
            // reported through RptNAMIListCompleted.
            this.InvokeAsync("RptNAMIList", new object[] {
                        orgUnit,
                        EffectiveDate,
                        facility,
                        showZeroTotal,
                        sortOrder,
                        PayorID,
                        key}, this.RptNAMIListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion object into RptNAMIList event arguments.
        /// </summary>
        private void OnRptNAMIListOperationCompleted(object arg) {
            // The subscriber check keeps an unobserved call from throwing when it completes.
            if ((this.RptNAMIListCompleted != null)) {
                // The cast relies on InvokeAsync always passing InvokeCompletedEventArgs to its
                // callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array is handed over untouched, so reading the event's result is
                // where a failed call's error would surface.
                this.RptNAMIListCompleted(this, new RptNAMIListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptPayorSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptPayorSummary(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int billStatus, int levelofCareID, string key) {
            // Sends a date range from beginDate to endDate together with the facility, billStatus
            // and levelofCareID integers. The service gets the dates exactly as given, with no
            // check on this side that beginDate precedes endDate.
            object[] results = this.Invoke("RptPayorSummary", new object[] {
                        orgUnit,
                        beginDate,
                        endDate,
                        facility,
                        billStatus,
                        levelofCareID,
                        key});
            // The single DataSet is unwrapped from the response array.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptPayorSummary(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int billStatus, int levelofCareID, string key, System.AsyncCallback callback, object asyncState) {
            // Starts the payor-summary request in the background. The values must stay in the
            // order used by RptPayorSummary so the service maps each one to the right parameter.
            return this.BeginInvoke("RptPayorSummary", new object[] {
                        orgUnit,
                        beginDate,
                        endDate,
                        facility,
                        billStatus,
                        levelofCareID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptPayorSummary(System.IAsyncResult asyncResult) {
            // Blocks until the request ends if it is still running, then returns the DataSet or
            // throws the error.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptPayorSummaryAsync(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int billStatus, int levelofCareID, string key) {
            // Convenience form with no state object.
            this.RptPayorSummaryAsync(orgUnit, beginDate, endDate, facility, billStatus, levelofCareID, key, null);
        }
        
        /// <remarks/>
        public void RptPayorSummaryAsync(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int billStatus, int levelofCareID, string key, object userState) {
            // Builds the payor-summary completion delegate on the first asynchronous call.
            if ((this.RptPayorSummaryOperationCompleted == null)) {
                this.RptPayorSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptPayorSummaryOperationCompleted);
            }
            // The operation name given here must match the one used by the blocking and Begin
            // forms, because the base class resolves serialization metadata by that name.
            this.InvokeAsync("RptPayorSummary", new object[] {
                        orgUnit,
                        beginDate,
                        endDate,
                        facility,
                        billStatus,
                        levelofCareID,
                        key}, this.RptPayorSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the finished payor-summary call to RptPayorSummaryCompleted subscribers.
        /// </summary>
        private void OnRptPayorSummaryOperationCompleted(object arg) {
            // If nothing is subscribed, the result is discarded.
            if ((this.RptPayorSummaryCompleted != null)) {
                // The object argument is cast back to the completion type the base class supplied.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the results, error, cancellation flag and user state into the
                // operation-specific arguments.
                this.RptPayorSummaryCompleted(this, new RptPayorSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptArchivePayorSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptArchivePayorSummary(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int levelofCareID, string key) {
            // Takes six values. It has no billStatus, unlike RptPayorSummary, so the two
            // operations cannot share an argument array even though their remaining parameters
            // line up.
            object[] results = this.Invoke("RptArchivePayorSummary", new object[] {
                        orgUnit,
                        beginDate,
                        endDate,
                        facility,
                        levelofCareID,
                        key});
            // Returns the archived summary as a DataSet, or null if the service sent none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptArchivePayorSummary(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int levelofCareID, string key, System.AsyncCallback callback, object asyncState) {
            // Positional array for the archived summary, with six entries ending in key.
            return this.BeginInvoke("RptArchivePayorSummary", new object[] {
                        orgUnit,
                        beginDate,
                        endDate,
                        facility,
                        levelofCareID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptArchivePayorSummary(System.IAsyncResult asyncResult) {
            // Ends the archived-summary call and rethrows any fault from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptArchivePayorSummaryAsync(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int levelofCareID, string key) {
            // Null userState overload for the archived summary.
            this.RptArchivePayorSummaryAsync(orgUnit, beginDate, endDate, facility, levelofCareID, key, null);
        }
        
        /// <remarks/>
        public void RptArchivePayorSummaryAsync(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int levelofCareID, string key, object userState) {
            // One completion delegate serves every asynchronous archived-summary call on this
            // proxy.
            if ((this.RptArchivePayorSummaryOperationCompleted == null)) {
                this.RptArchivePayorSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptArchivePayorSummaryOperationCompleted);
            }
            // Fires the request and returns. RptArchivePayorSummaryCompleted reports the outcome.
            this.InvokeAsync("RptArchivePayorSummary", new object[] {
                        orgUnit,
                        beginDate,
                        endDate,
                        facility,
                        levelofCareID,
                        key}, this.RptArchivePayorSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion into RptArchivePayorSummaryCompletedEventArgs.
        /// </summary>
        private void OnRptArchivePayorSummaryOperationCompleted(object arg) {
            // No subscriber means no notification and no visible error.
            if ((this.RptArchivePayorSummaryCompleted != null)) {
                // The cast matches the object type the base class posts to this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised on the context captured when the asynchronous call started.
                this.RptArchivePayorSummaryCompleted(this, new RptArchivePayorSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptBillingResidentNursingHomeRoster", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptBillingResidentNursingHomeRoster(System.Data.DataSet dsInfo, string key) {
            // Sends an entire DataSet as input. XmlSerializer writes a DataSet through its
            // IXmlSerializable implementation as schema plus diffgram, so the request grows with
            // the number of tables and rows, and row states travel with the data.
            object[] results = this.Invoke("RptBillingResidentNursingHomeRoster", new object[] {
                        dsInfo,
                        key});
            // The reply is also a DataSet, rebuilt on this side from the response XML.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptBillingResidentNursingHomeRoster(System.Data.DataSet dsInfo, string key, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form. The DataSet passed in should not be changed until the call
            // finishes, since serialization reads it from the request object.
            return this.BeginInvoke("RptBillingResidentNursingHomeRoster", new object[] {
                        dsInfo,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptBillingResidentNursingHomeRoster(System.IAsyncResult asyncResult) {
            // Completes the roster request and returns its DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptBillingResidentNursingHomeRosterAsync(System.Data.DataSet dsInfo, string key) {
            // Passes a null userState along with the input DataSet and key.
            this.RptBillingResidentNursingHomeRosterAsync(dsInfo, key, null);
        }
        
        /// <remarks/>
        public void RptBillingResidentNursingHomeRosterAsync(System.Data.DataSet dsInfo, string key, object userState) {
            // Creates the roster completion delegate on first use.
            if ((this.RptBillingResidentNursingHomeRosterOperationCompleted == null)) {
                this.RptBillingResidentNursingHomeRosterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptBillingResidentNursingHomeRosterOperationCompleted);
            }
            // Queues the roster request with the two values in the same order as the blocking
            // call.
            this.InvokeAsync("RptBillingResidentNursingHomeRoster", new object[] {
                        dsInfo,
                        key}, this.RptBillingResidentNursingHomeRosterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the roster call's completion into its own event arguments.
        /// </summary>
        private void OnRptBillingResidentNursingHomeRosterOperationCompleted(object arg) {
            // The event is raised only when at least one handler is attached.
            if ((this.RptBillingResidentNursingHomeRosterCompleted != null)) {
                // Expects the base class's InvokeCompletedEventArgs in the object parameter.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array still holds the returned DataSet at element zero for the event
                // arguments to read.
                this.RptBillingResidentNursingHomeRosterCompleted(this, new RptBillingResidentNursingHomeRosterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPendingDenialDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPendingDenialDetail(int orgUnit, int Payor, int showPrimary, System.DateTime beginDate, System.DateTime endDate, string pdCode1a, string pdCode2a, string pdCode3a, string pdCode4a, string pdCode5a, int facility, int sortOrder, int AllFlag, string pdCode1b, string pdCode2b, string pdCode3b, string pdCode4b, string pdCode5b, string key) {
            // Nineteen values make up the request. The two groups of five code strings are split
            // by facility, sortOrder and AllFlag, so the array must keep exactly that split order.
            // Strings are sent as given, with no trimming or validation.
            object[] results = this.Invoke("GetPendingDenialDetail", new object[] {
                        orgUnit,
                        Payor,
                        showPrimary,
                        beginDate,
                        endDate,
                        pdCode1a,
                        pdCode2a,
                        pdCode3a,
                        pdCode4a,
                        pdCode5a,
                        facility,
                        sortOrder,
                        AllFlag,
                        pdCode1b,
                        pdCode2b,
                        pdCode3b,
                        pdCode4b,
                        pdCode5b,
                        key});
            // The detail rows come back as a DataSet at element zero.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPendingDenialDetail(int orgUnit, int Payor, int showPrimary, System.DateTime beginDate, System.DateTime endDate, string pdCode1a, string pdCode2a, string pdCode3a, string pdCode4a, string pdCode5a, int facility, int sortOrder, int AllFlag, string pdCode1b, string pdCode2b, string pdCode3b, string pdCode4b, string pdCode5b, string key, System.AsyncCallback callback, object asyncState) {
            // Takes the same nineteen values as the blocking call plus callback and state. Because
            // adjacent string parameters share one type, moving a code between groups would not be
            // caught at compile time.
            return this.BeginInvoke("GetPendingDenialDetail", new object[] {
                        orgUnit,
                        Payor,
                        showPrimary,
                        beginDate,
                        endDate,
                        pdCode1a,
                        pdCode2a,
                        pdCode3a,
                        pdCode4a,
                        pdCode5a,
                        facility,
                        sortOrder,
                        AllFlag,
                        pdCode1b,
                        pdCode2b,
                        pdCode3b,
                        pdCode4b,
                        pdCode5b,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetPendingDenialDetail(System.IAsyncResult asyncResult) {
            // Collects the pending-denial detail result or rethrows the request's error.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPendingDenialDetailAsync(int orgUnit, int Payor, int showPrimary, System.DateTime beginDate, System.DateTime endDate, string pdCode1a, string pdCode2a, string pdCode3a, string pdCode4a, string pdCode5a, int facility, int sortOrder, int AllFlag, string pdCode1b, string pdCode2b, string pdCode3b, string pdCode4b, string pdCode5b, string key) {
            // Forwards every value and appends a null userState.
            this.GetPendingDenialDetailAsync(orgUnit, Payor, showPrimary, beginDate, endDate, pdCode1a, pdCode2a, pdCode3a, pdCode4a, pdCode5a, facility, sortOrder, AllFlag, pdCode1b, pdCode2b, pdCode3b, pdCode4b, pdCode5b, key, null);
        }
        
        /// <remarks/>
        public void GetPendingDenialDetailAsync(int orgUnit, int Payor, int showPrimary, System.DateTime beginDate, System.DateTime endDate, string pdCode1a, string pdCode2a, string pdCode3a, string pdCode4a, string pdCode5a, int facility, int sortOrder, int AllFlag, string pdCode1b, string pdCode2b, string pdCode3b, string pdCode4b, string pdCode5b, string key, object userState) {
            // The pending-denial detail completion delegate is created once per proxy instance.
            if ((this.GetPendingDenialDetailOperationCompleted == null)) {
                this.GetPendingDenialDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPendingDenialDetailOperationCompleted);
            }
            // Same array order as the blocking and Begin forms, followed by the shared callback
            // and the caller's state.
            this.InvokeAsync("GetPendingDenialDetail", new object[] {
                        orgUnit,
                        Payor,
                        showPrimary,
                        beginDate,
                        endDate,
                        pdCode1a,
                        pdCode2a,
                        pdCode3a,
                        pdCode4a,
                        pdCode5a,
                        facility,
                        sortOrder,
                        AllFlag,
                        pdCode1b,
                        pdCode2b,
                        pdCode3b,
                        pdCode4b,
                        pdCode5b,
                        key}, this.GetPendingDenialDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Maps the detail call's completion to GetPendingDenialDetailCompletedEventArgs.
        /// </summary>
        private void OnGetPendingDenialDetailOperationCompleted(object arg) {
            // Unsubscribed completions are dropped, errors included.
            if ((this.GetPendingDenialDetailCompleted != null)) {
                // Casts the posted object back to the completion arguments the base class
                // supplied.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the detail event with this proxy as sender.
                this.GetPendingDenialDetailCompleted(this, new GetPendingDenialDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPendingDenialSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPendingDenialSummary(int orgUnit, int payor, int showPrimary, System.DateTime effectiveDate, int facility, string ranges, string pdCode1a, string pdCode2a, string pdCode3a, string pdCode4a, string pdCode5a, int AllFlag, string pdCode1b, string pdCode2b, string pdCode3b, string pdCode4b, string pdCode5b, string key) {
            // The summary uses a single effectiveDate where the detail call uses a begin and end
            // date. It adds a ranges string that is passed through unparsed and has no sortOrder.
            // facility and ranges come before the first code group, and AllFlag sits between the
            // two groups.
            object[] results = this.Invoke("GetPendingDenialSummary", new object[] {
                        orgUnit,
                        payor,
                        showPrimary,
                        effectiveDate,
                        facility,
                        ranges,
                        pdCode1a,
                        pdCode2a,
                        pdCode3a,
                        pdCode4a,
                        pdCode5a,
                        AllFlag,
                        pdCode1b,
                        pdCode2b,
                        pdCode3b,
                        pdCode4b,
                        pdCode5b,
                        key});
            // Returns the summary DataSet from the first response element.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPendingDenialSummary(int orgUnit, int payor, int showPrimary, System.DateTime effectiveDate, int facility, string ranges, string pdCode1a, string pdCode2a, string pdCode3a, string pdCode4a, string pdCode5a, int AllFlag, string pdCode1b, string pdCode2b, string pdCode3b, string pdCode4b, string pdCode5b, string key, System.AsyncCallback callback, object asyncState) {
            // Begin form of the pending-denial summary, taking eighteen positional values.
            return this.BeginInvoke("GetPendingDenialSummary", new object[] {
                        orgUnit,
                        payor,
                        showPrimary,
                        effectiveDate,
                        facility,
                        ranges,
                        pdCode1a,
                        pdCode2a,
                        pdCode3a,
                        pdCode4a,
                        pdCode5a,
                        AllFlag,
                        pdCode1b,
                        pdCode2b,
                        pdCode3b,
                        pdCode4b,
                        pdCode5b,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetPendingDenialSummary(System.IAsyncResult asyncResult) {
            // Finishes the summary request. Faults raised during the call appear here.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPendingDenialSummaryAsync(int orgUnit, int payor, int showPrimary, System.DateTime effectiveDate, int facility, string ranges, string pdCode1a, string pdCode2a, string pdCode3a, string pdCode4a, string pdCode5a, int AllFlag, string pdCode1b, string pdCode2b, string pdCode3b, string pdCode4b, string pdCode5b, string key) {
            // Null userState convenience overload.
            this.GetPendingDenialSummaryAsync(orgUnit, payor, showPrimary, effectiveDate, facility, ranges, pdCode1a, pdCode2a, pdCode3a, pdCode4a, pdCode5a, AllFlag, pdCode1b, pdCode2b, pdCode3b, pdCode4b, pdCode5b, key, null);
        }
        
        /// <remarks/>
        public void GetPendingDenialSummaryAsync(int orgUnit, int payor, int showPrimary, System.DateTime effectiveDate, int facility, string ranges, string pdCode1a, string pdCode2a, string pdCode3a, string pdCode4a, string pdCode5a, int AllFlag, string pdCode1b, string pdCode2b, string pdCode3b, string pdCode4b, string pdCode5b, string key, object userState) {
            // Lazily creates the pending-denial summary completion delegate.
            if ((this.GetPendingDenialSummaryOperationCompleted == null)) {
                this.GetPendingDenialSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPendingDenialSummaryOperationCompleted);
            }
            // Starts the summary request and returns without waiting.
            this.InvokeAsync("GetPendingDenialSummary", new object[] {
                        orgUnit,
                        payor,
                        showPrimary,
                        effectiveDate,
                        facility,
                        ranges,
                        pdCode1a,
                        pdCode2a,
                        pdCode3a,
                        pdCode4a,
                        pdCode5a,
                        AllFlag,
                        pdCode1b,
                        pdCode2b,
                        pdCode3b,
                        pdCode4b,
                        pdCode5b,
                        key}, this.GetPendingDenialSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Adapts the summary call's completion to its own event argument type.
        /// </summary>
        private void OnGetPendingDenialSummaryOperationCompleted(object arg) {
            // The summary event is raised only when it has at least one subscriber.
            if ((this.GetPendingDenialSummaryCompleted != null)) {
                // The base class passes InvokeCompletedEventArgs to this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results, error, cancellation flag and user state are forwarded unchanged.
                this.GetPendingDenialSummaryCompleted(this, new GetPendingDenialSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentAgingbyDays", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPaymentAgingbyDays(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime payBeginDate, System.DateTime payEndDate, int sortOrder, int facility, string ranges, int MasterID, string key) {
            // Three DateTime values are sent, serialized as xsd:dateTime according to their Kind.
            // A Local value carries its UTC offset, a Utc value is marked as UTC, and an
            // Unspecified value carries neither. The ranges string and MasterID travel alongside
            // as plain values.
            object[] results = this.Invoke("GetPaymentAgingbyDays", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        payBeginDate,
                        payEndDate,
                        sortOrder,
                        facility,
                        ranges,
                        MasterID,
                        key});
            // The aging buckets come back inside a DataSet at element zero.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPaymentAgingbyDays(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime payBeginDate, System.DateTime payEndDate, int sortOrder, int facility, string ranges, int MasterID, string key, System.AsyncCallback callback, object asyncState) {
            // Starts the payment-aging request with the ten values in the blocking call's order.
            return this.BeginInvoke("GetPaymentAgingbyDays", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        payBeginDate,
                        payEndDate,
                        sortOrder,
                        facility,
                        ranges,
                        MasterID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetPaymentAgingbyDays(System.IAsyncResult asyncResult) {
            // Completes the payment-aging call and returns its DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPaymentAgingbyDaysAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime payBeginDate, System.DateTime payEndDate, int sortOrder, int facility, string ranges, int MasterID, string key) {
            // Adds a null userState and defers to the full overload.
            this.GetPaymentAgingbyDaysAsync(orgUnit, payor, asOfDate, payBeginDate, payEndDate, sortOrder, facility, ranges, MasterID, key, null);
        }
        
        /// <remarks/>
        public void GetPaymentAgingbyDaysAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime payBeginDate, System.DateTime payEndDate, int sortOrder, int facility, string ranges, int MasterID, string key, object userState) {
            // One callback per instance handles every asynchronous payment-aging completion.
            if ((this.GetPaymentAgingbyDaysOperationCompleted == null)) {
                this.GetPaymentAgingbyDaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPaymentAgingbyDaysOperationCompleted);
            }
            // Queues the payment-aging request. The outcome arrives through
            // GetPaymentAgingbyDaysCompleted.
            this.InvokeAsync("GetPaymentAgingbyDays", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        payBeginDate,
                        payEndDate,
                        sortOrder,
                        facility,
                        ranges,
                        MasterID,
                        key}, this.GetPaymentAgingbyDaysOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the payment-aging completion into its event arguments.
        /// </summary>
        private void OnGetPaymentAgingbyDaysOperationCompleted(object arg) {
            // No handler attached means the result is silently discarded.
            if ((this.GetPaymentAgingbyDaysCompleted != null)) {
                // The cast relies on the type the base class supplies to this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the payment-aging event on the captured synchronization context.
                this.GetPaymentAgingbyDaysCompleted(this, new GetPaymentAgingbyDaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARAgingbyDays", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARAgingbyDays(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, string ranges, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key) {
            // Fifteen values are sent. After the ranges string come six int parameters in a row,
            // from arStatus through MergePending, so any reordering would pass values to the wrong
            // parameter without any type error.
            object[] results = this.Invoke("GetARAgingbyDays", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        ranges,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergePending,
                        key});
            // Returns the accounts-receivable aging DataSet from element zero.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARAgingbyDays(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, string ranges, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key, System.AsyncCallback callback, object asyncState) {
            // Begin form for the receivable aging, carrying the same fifteen positional values.
            return this.BeginInvoke("GetARAgingbyDays", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        ranges,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergePending,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARAgingbyDays(System.IAsyncResult asyncResult) {
            // Waits for the receivable aging call, then returns its DataSet or rethrows its
            // failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARAgingbyDaysAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, string ranges, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key) {
            // Forwards all fifteen values with a null userState.
            this.GetARAgingbyDaysAsync(orgUnit, payor, asOfDate, BeginDate, EndDate, sortOrder, facility, ranges, arStatus, agingDate, IncludeAdvancePayment, IncludeAdvanceAdjustment, MasterID, MergePending, key, null);
        }
        
        /// <remarks/>
        public void GetARAgingbyDaysAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, string ranges, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key, object userState) {
            // Creates the receivable aging completion delegate on first use.
            if ((this.GetARAgingbyDaysOperationCompleted == null)) {
                this.GetARAgingbyDaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARAgingbyDaysOperationCompleted);
            }
            // Starts the receivable aging request. GetARAgingbyDaysCompleted receives the outcome.
            this.InvokeAsync("GetARAgingbyDays", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        ranges,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergePending,
                        key}, this.GetARAgingbyDaysOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the receivable aging completion into GetARAgingbyDaysCompletedEventArgs.
        /// </summary>
        private void OnGetARAgingbyDaysOperationCompleted(object arg) {
            // If nothing is subscribed, the finished call's outcome is dropped.
            if ((this.GetARAgingbyDaysCompleted != null)) {
                // Casts the posted argument to the completion type the base class provides.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the receivable aging event with this proxy as sender, passing the
                // results, error, cancellation flag and user state.
                this.GetARAgingbyDaysCompleted(this, new GetARAgingbyDaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
