/*
 * Calls remote SOAP report operations and returns each result as a DataSet: therapy attendance and
 * therapy detail, minimum service analysis, census discrepancy, receivables aging by month and by
 * day ranges, service group summaries and monthly services. Most operations come in three call
 * styles that share one operation name string: a blocking call, a Begin/End pair built on
 * IAsyncResult, and an event-based Async call whose result arrives through a Completed event.
 * Arguments travel as an object array whose order must match the declared parameter list. The
 * first element of the reply array is cast to DataSet. Each operation's completion delegate field
 * is created on its first event-based call and reused after that.
 */
namespace Velreto.ServerProxy {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class BillingReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        private void OnGetGLPendingChargeReportbyPayorOperationCompleted(object arg) {
            // Runs when an event-based GetGLPendingChargeReportbyPayor call finishes. If nothing
            // is subscribed to the event, the reply is discarded, and so is any error it carries,
            // without anything being raised.
            if ((this.GetGLPendingChargeReportbyPayorCompleted != null)) {
                // The base class passes completion data as a plain object, so it is cast back to
                // InvokeCompletedEventArgs to reach the reply array, the error, the cancel flag
                // and the caller's state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw reply in the operation's own event args type and raises the event
                // with this client as the sender. The whole Results array is handed on, not only
                // the DataSet.
                this.GetGLPendingChargeReportbyPayorCompleted(this, new GetGLPendingChargeReportbyPayorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTherapyAttendanceReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTherapyAttendanceReport(string episodes, System.DateTime beginDate, System.DateTime endDate, int facilityID, int sortOrder, int serviceGroup, int inclNonTherapy, string key) {
            // Blocks the calling thread until the server replies or the client timeout expires.
            // The values are matched by position to the message parts, so they must keep the
            // parameter order: eight values, with episodes at index 0 and key at index 7. The name
            // string must equal this method's name, because the base class finds the SOAP
            // attribute on the method with that name.
            object[] results = this.Invoke("GetTherapyAttendanceReport", new object[] {
                        episodes,
                        beginDate,
                        endDate,
                        facilityID,
                        sortOrder,
                        serviceGroup,
                        inclNonTherapy,
                        key});
            // Index 0 of the reply array holds the operation's return value. A null reply comes
            // back as null, and a reply of another type throws InvalidCastException here. Server
            // faults are thrown earlier, by Invoke, before this line runs.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTherapyAttendanceReport(string episodes, System.DateTime beginDate, System.DateTime endDate, int facilityID, int sortOrder, int serviceGroup, int inclNonTherapy, string key, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns at once. The callback fires
            // when the reply arrives, and asyncState is exposed on the returned IAsyncResult. The
            // values keep the same order as in the blocking call, so both styles send the same
            // message.
            return this.BeginInvoke("GetTherapyAttendanceReport", new object[] {
                        episodes,
                        beginDate,
                        endDate,
                        facilityID,
                        sortOrder,
                        serviceGroup,
                        inclNonTherapy,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetTherapyAttendanceReport(System.IAsyncResult asyncResult) {
            // Waits for the request started by BeginGetTherapyAttendanceReport if it is still
            // running. A transport or server error is rethrown here rather than in the Begin call,
            // so pass only the IAsyncResult that Begin returned.
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the reply the same way as the blocking call: element 0 is the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetTherapyAttendanceReportAsync(string episodes, System.DateTime beginDate, System.DateTime endDate, int facilityID, int sortOrder, int serviceGroup, int inclNonTherapy, string key) {
            // Overload that passes a null user state. Results still arrive through
            // GetTherapyAttendanceReportCompleted, but with a null UserState, so several
            // concurrent calls cannot be told apart by that value.
            this.GetTherapyAttendanceReportAsync(episodes, beginDate, endDate, facilityID, sortOrder, serviceGroup, inclNonTherapy, key, null);
        }
        
        /// <remarks/>
        public void GetTherapyAttendanceReportAsync(string episodes, System.DateTime beginDate, System.DateTime endDate, int facilityID, int sortOrder, int serviceGroup, int inclNonTherapy, string key, object userState) {
            // The completion delegate is built once, on first use, and kept in a field, so later
            // calls reuse it instead of allocating a new one each time.
            if ((this.GetTherapyAttendanceReportOperationCompleted == null)) {
                // Points the delegate at the private handler below. The base class posts
                // completion through this delegate rather than raising the public event directly.
                this.GetTherapyAttendanceReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTherapyAttendanceReportOperationCompleted);
            }
            // Returns immediately. The base class captures the current synchronization context
            // when the call starts and later posts the reply, error or cancellation to that
            // context, which in a UI application is normally the UI thread. userState comes back
            // unchanged in the event args.
            this.InvokeAsync("GetTherapyAttendanceReport", new object[] {
                        episodes,
                        beginDate,
                        endDate,
                        facilityID,
                        sortOrder,
                        serviceGroup,
                        inclNonTherapy,
                        key}, this.GetTherapyAttendanceReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the posted completion of GetTherapyAttendanceReportAsync on the captured
        /// context. It is private and is reached only through the delegate field set up above.
        /// </summary>
        private void OnGetTherapyAttendanceReportOperationCompleted(object arg) {
            // The null check drops the result when no handler is attached, so a caller that
            // forgets to subscribe never sees a failure.
            if ((this.GetTherapyAttendanceReportCompleted != null)) {
                // This cast holds because InvokeAsync always completes with
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through unchanged, so subscribers must check them
                // before reading the result.
                this.GetTherapyAttendanceReportCompleted(this, new GetTherapyAttendanceReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTherapyDetailReporbyEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTherapyDetailReporbyEpisode(int orgUnitID, int status, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int clinician1, int clinician2, int clinician3, int clinician4, int clinician5, int billstatus, int restorative, int inclNonTherapy, string key) {
            // Sends twenty-five values in declared order. The five-slot lists sit at fixed
            // positions: service1–5 at indices 6–10, group1–5 at 11–15 and clinician1–5 at 16–20,
            // followed by billstatus, restorative, inclNonTherapy and key at 24. Inserting or
            // swapping an entry shifts every later value onto the wrong message part.
            object[] results = this.Invoke("GetTherapyDetailReporbyEpisode", new object[] {
                        orgUnitID,
                        status,
                        beginDate,
                        endDate,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        clinician1,
                        clinician2,
                        clinician3,
                        clinician4,
                        clinician5,
                        billstatus,
                        restorative,
                        inclNonTherapy,
                        key});
            // The DataSet return value is the first element. Any output parameters of the
            // operation would follow it, and this operation declares none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTherapyDetailReporbyEpisode(int orgUnitID, int status, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int clinician1, int clinician2, int clinician3, int clinician4, int clinician5, int billstatus, int restorative, int inclNonTherapy, string key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the episode detail request. The argument list must stay
            // identical to the synchronous version, because both are read against the same SOAP
            // method description.
            return this.BeginInvoke("GetTherapyDetailReporbyEpisode", new object[] {
                        orgUnitID,
                        status,
                        beginDate,
                        endDate,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        clinician1,
                        clinician2,
                        clinician3,
                        clinician4,
                        clinician5,
                        billstatus,
                        restorative,
                        inclNonTherapy,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetTherapyDetailReporbyEpisode(System.IAsyncResult asyncResult) {
            // Completes the Begin call, blocking until it is done. Calling it twice, or with an
            // IAsyncResult from another client, is not supported by the base class.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to DataSet, exactly as GetTherapyDetailReporbyEpisode does.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetTherapyDetailReporbyEpisodeAsync(int orgUnitID, int status, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int clinician1, int clinician2, int clinician3, int clinician4, int clinician5, int billstatus, int restorative, int inclNonTherapy, string key) {
            // Forwards all twenty-five values plus a null user state to the full overload below,
            // so both entry points share one code path.
            this.GetTherapyDetailReporbyEpisodeAsync(orgUnitID, status, beginDate, endDate, sortOrder, facilityID, service1, service2, service3, service4, service5, group1, group2, group3, group4, group5, clinician1, clinician2, clinician3, clinician4, clinician5, billstatus, restorative, inclNonTherapy, key, null);
        }
        
        /// <remarks/>
        public void GetTherapyDetailReporbyEpisodeAsync(int orgUnitID, int status, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int clinician1, int clinician2, int clinician3, int clinician4, int clinician5, int billstatus, int restorative, int inclNonTherapy, string key, object userState) {
            // Lazy setup of the shared completion delegate for this operation. It runs only on the
            // first event-based call made on this client instance.
            if ((this.GetTherapyDetailReporbyEpisodeOperationCompleted == null)) {
                // Binds the private completion handler for the episode detail report.
                this.GetTherapyDetailReporbyEpisodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTherapyDetailReporbyEpisodeOperationCompleted);
            }
            // Queues the request and returns. Completion is posted to
            // OnGetTherapyDetailReporbyEpisodeOperationCompleted, and userState lets a caller with
            // several requests in flight match each reply to its request.
            this.InvokeAsync("GetTherapyDetailReporbyEpisode", new object[] {
                        orgUnitID,
                        status,
                        beginDate,
                        endDate,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        clinician1,
                        clinician2,
                        clinician3,
                        clinician4,
                        clinician5,
                        billstatus,
                        restorative,
                        inclNonTherapy,
                        key}, this.GetTherapyDetailReporbyEpisodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the posted completion into the typed GetTherapyDetailReporbyEpisodeCompleted
        /// event.
        /// </summary>
        private void OnGetTherapyDetailReporbyEpisodeOperationCompleted(object arg) {
            // With no subscriber, the reply is ignored.
            if ((this.GetTherapyDetailReporbyEpisodeCompleted != null)) {
                // Recovers the reply array, error, cancel flag and user state from the untyped
                // argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event. Handlers run on the context captured when the Async call
                // started, not on a network thread.
                this.GetTherapyDetailReporbyEpisodeCompleted(this, new GetTherapyDetailReporbyEpisodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARCensusDiscrepancy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARCensusDiscrepancy(System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int payorID, string key) {
            // Six values in order: the two dates at indices 0 and 1, then sortOrder, facilityID,
            // payorID and key at index 5. The DateTime values are sent as XML date-time text, so
            // their Kind determines whether a time offset is written.
            object[] results = this.Invoke("GetARCensusDiscrepancy", new object[] {
                        beginDate,
                        endDate,
                        sortOrder,
                        facilityID,
                        payorID,
                        key});
            // Returns the census discrepancy DataSet from element 0. Null passes through when the
            // server sends no result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARCensusDiscrepancy(System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int payorID, string key, System.AsyncCallback callback, object asyncState) {
            // Begins the discrepancy request asynchronously, with the same six values in the same
            // order. callback and asyncState belong to the caller and are not part of the message.
            return this.BeginInvoke("GetARCensusDiscrepancy", new object[] {
                        beginDate,
                        endDate,
                        sortOrder,
                        facilityID,
                        payorID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARCensusDiscrepancy(System.IAsyncResult asyncResult) {
            // Blocks until the discrepancy request finishes. Errors from the exchange are thrown
            // here.
            object[] results = this.EndInvoke(asyncResult);
            // Same element-0 unwrap as the blocking version.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARCensusDiscrepancyAsync(System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int payorID, string key) {
            // Null user state overload for the event-based discrepancy call.
            this.GetARCensusDiscrepancyAsync(beginDate, endDate, sortOrder, facilityID, payorID, key, null);
        }
        
        /// <remarks/>
        public void GetARCensusDiscrepancyAsync(System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int payorID, string key, object userState) {
            // Creates the discrepancy completion delegate only once per client instance.
            if ((this.GetARCensusDiscrepancyOperationCompleted == null)) {
                // Routes completion to OnGetARCensusDiscrepancyOperationCompleted.
                this.GetARCensusDiscrepancyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARCensusDiscrepancyOperationCompleted);
            }
            // Starts the request and returns. The outcome arrives later through
            // GetARCensusDiscrepancyCompleted.
            this.InvokeAsync("GetARCensusDiscrepancy", new object[] {
                        beginDate,
                        endDate,
                        sortOrder,
                        facilityID,
                        payorID,
                        key}, this.GetARCensusDiscrepancyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the base class's completion callback to the public discrepancy event.
        /// </summary>
        private void OnGetARCensusDiscrepancyOperationCompleted(object arg) {
            // Guards against raising an event with no handlers, in which case the result is lost.
            if ((this.GetARCensusDiscrepancyCompleted != null)) {
                // Unpacks the base class's completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the reply array, error, cancel flag and user state to the typed event
                // args and raises the event.
                this.GetARCensusDiscrepancyCompleted(this, new GetARCensusDiscrepancyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMinimumServiceAnalysis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMinimumServiceAnalysis(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int minminutes, int mindays, int inclNonTherapy, string key) {
            // Nineteen values: orgUnitID, the date range, sortOrder and facilityID at indices 0–4,
            // service1–5 at 5–9, group1–5 at 10–14, then minminutes at 15, mindays at 16,
            // inclNonTherapy at 17 and key at 18. The values are matched by position, so
            // minminutes and mindays must not be swapped.
            object[] results = this.Invoke("GetMinimumServiceAnalysis", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        minminutes,
                        mindays,
                        inclNonTherapy,
                        key});
            // Returns the analysis DataSet, which is element 0 of the reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMinimumServiceAnalysis(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int minminutes, int mindays, int inclNonTherapy, string key, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the minimum service analysis, sending the same nineteen values
            // in the same order as the blocking call.
            return this.BeginInvoke("GetMinimumServiceAnalysis", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        minminutes,
                        mindays,
                        inclNonTherapy,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMinimumServiceAnalysis(System.IAsyncResult asyncResult) {
            // Waits for the analysis started by BeginGetMinimumServiceAnalysis and rethrows any
            // failure.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 is cast to DataSet. Any other type throws InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMinimumServiceAnalysisAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int minminutes, int mindays, int inclNonTherapy, string key) {
            // Passes a null user state through to the full overload.
            this.GetMinimumServiceAnalysisAsync(orgUnitID, beginDate, endDate, sortOrder, facilityID, service1, service2, service3, service4, service5, group1, group2, group3, group4, group5, minminutes, mindays, inclNonTherapy, key, null);
        }
        
        /// <remarks/>
        public void GetMinimumServiceAnalysisAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int minminutes, int mindays, int inclNonTherapy, string key, object userState) {
            // Builds the analysis completion delegate only on the first event-based call.
            if ((this.GetMinimumServiceAnalysisOperationCompleted == null)) {
                // Binds OnGetMinimumServiceAnalysisOperationCompleted as the target of the posted
                // completion.
                this.GetMinimumServiceAnalysisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMinimumServiceAnalysisOperationCompleted);
            }
            // Queues the analysis request. Cancelled and Error in the later event args reflect
            // what happened to this particular call, identified by userState.
            this.InvokeAsync("GetMinimumServiceAnalysis", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        minminutes,
                        mindays,
                        inclNonTherapy,
                        key}, this.GetMinimumServiceAnalysisOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the analysis completion on the captured synchronization context.
        /// </summary>
        private void OnGetMinimumServiceAnalysisOperationCompleted(object arg) {
            // The result is skipped entirely when GetMinimumServiceAnalysisCompleted has no
            // handler.
            if ((this.GetMinimumServiceAnalysisCompleted != null)) {
                // Casts the untyped argument back to the completion args that InvokeAsync
                // produces.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed analysis event with this client as the sender.
                this.GetMinimumServiceAnalysisCompleted(this, new GetMinimumServiceAnalysisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARFacilityAgingByMonthByService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARFacilityAgingByMonthByService(int orgUnitID, int facilityID, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int payorID, int arStatusID, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int IncludeServiceDetail, int MergePending, string key) {
            // Fourteen values. asOfDate sits at index 2, ahead of BeginDate and EndDate, and the
            // five integer options run from IncludeAdvancePayment at index 8 to MergePending at
            // index 12, with key at 13. The capitalised parameter names are also the XML element
            // names in the wrapped message, so renaming a parameter changes what the server
            // receives.
            object[] results = this.Invoke("GetARFacilityAgingByMonthByService", new object[] {
                        orgUnitID,
                        facilityID,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        payorID,
                        arStatusID,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        IncludeServiceDetail,
                        MergePending,
                        key});
            // Unwraps the month-aging DataSet from element 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARFacilityAgingByMonthByService(int orgUnitID, int facilityID, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int payorID, int arStatusID, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int IncludeServiceDetail, int MergePending, string key, System.AsyncCallback callback, object asyncState) {
            // Begins the month-aging request, sending the same fourteen values in the same order
            // as the blocking method.
            return this.BeginInvoke("GetARFacilityAgingByMonthByService", new object[] {
                        orgUnitID,
                        facilityID,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        payorID,
                        arStatusID,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        IncludeServiceDetail,
                        MergePending,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARFacilityAgingByMonthByService(System.IAsyncResult asyncResult) {
            // Finishes the month-aging call. This blocks if the call is still in progress and
            // throws if it failed.
            object[] results = this.EndInvoke(asyncResult);
            // Returns element 0 as the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARFacilityAgingByMonthByServiceAsync(int orgUnitID, int facilityID, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int payorID, int arStatusID, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int IncludeServiceDetail, int MergePending, string key) {
            // Null user state shortcut for the month-aging Async call.
            this.GetARFacilityAgingByMonthByServiceAsync(orgUnitID, facilityID, asOfDate, BeginDate, EndDate, payorID, arStatusID, agingDate, IncludeAdvancePayment, IncludeAdvanceAdjustment, MasterID, IncludeServiceDetail, MergePending, key, null);
        }
        
        /// <remarks/>
        public void GetARFacilityAgingByMonthByServiceAsync(int orgUnitID, int facilityID, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int payorID, int arStatusID, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int IncludeServiceDetail, int MergePending, string key, object userState) {
            // Creates the month-aging completion delegate once and keeps it for later calls.
            if ((this.GetARFacilityAgingByMonthByServiceOperationCompleted == null)) {
                // Targets the private month-aging completion handler.
                this.GetARFacilityAgingByMonthByServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARFacilityAgingByMonthByServiceOperationCompleted);
            }
            // Starts the month-aging request without blocking. The reply is posted back through
            // the delegate along with userState.
            this.InvokeAsync("GetARFacilityAgingByMonthByService", new object[] {
                        orgUnitID,
                        facilityID,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        payorID,
                        arStatusID,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        IncludeServiceDetail,
                        MergePending,
                        key}, this.GetARFacilityAgingByMonthByServiceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted month-aging completion into its public event.
        /// </summary>
        private void OnGetARFacilityAgingByMonthByServiceOperationCompleted(object arg) {
            // With no handler attached, the reply and any error are discarded.
            if ((this.GetARFacilityAgingByMonthByServiceCompleted != null)) {
                // Reads the completion fields from the InvokeCompletedEventArgs supplied by the
                // base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetARFacilityAgingByMonthByServiceCompleted with the typed args.
                this.GetARFacilityAgingByMonthByServiceCompleted(this, new GetARFacilityAgingByMonthByServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARFacilityAgingByDaysByService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARFacilityAgingByDaysByService(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, string ranges, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int IncludeServiceDetail, int MergePending, string key) {
            // Fifteen values, in a different order from the month variant: payor is at index 1 and
            // facility at index 5, and the string ranges at index 7 is sent as it stands, with key
            // at 14. Copying the month method's argument order here would put values on the wrong
            // message parts.
            object[] results = this.Invoke("GetARFacilityAgingByDaysByService", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        facility,
                        arStatus,
                        ranges,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        IncludeServiceDetail,
                        MergePending,
                        key});
            // Returns the day-aging DataSet taken from element 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARFacilityAgingByDaysByService(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, string ranges, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int IncludeServiceDetail, int MergePending, string key, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the day-aging request, keeping the same fifteen-value order,
            // with ranges at index 7.
            return this.BeginInvoke("GetARFacilityAgingByDaysByService", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        facility,
                        arStatus,
                        ranges,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        IncludeServiceDetail,
                        MergePending,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARFacilityAgingByDaysByService(System.IAsyncResult asyncResult) {
            // Waits for the day-aging call and rethrows any error from the exchange.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 is cast to DataSet, as in the synchronous method.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARFacilityAgingByDaysByServiceAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, string ranges, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int IncludeServiceDetail, int MergePending, string key) {
            // Overload without user state, which forwards null.
            this.GetARFacilityAgingByDaysByServiceAsync(orgUnit, payor, asOfDate, BeginDate, EndDate, facility, arStatus, ranges, agingDate, IncludeAdvancePayment, IncludeAdvanceAdjustment, MasterID, IncludeServiceDetail, MergePending, key, null);
        }
        
        /// <remarks/>
        public void GetARFacilityAgingByDaysByServiceAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, string ranges, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int IncludeServiceDetail, int MergePending, string key, object userState) {
            // One-time creation of the day-aging completion delegate.
            if ((this.GetARFacilityAgingByDaysByServiceOperationCompleted == null)) {
                // Points completion at OnGetARFacilityAgingByDaysByServiceOperationCompleted.
                this.GetARFacilityAgingByDaysByServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARFacilityAgingByDaysByServiceOperationCompleted);
            }
            // Queues the day-aging request and returns. The result is delivered later on the
            // captured context.
            this.InvokeAsync("GetARFacilityAgingByDaysByService", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        facility,
                        arStatus,
                        ranges,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        IncludeServiceDetail,
                        MergePending,
                        key}, this.GetARFacilityAgingByDaysByServiceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the day-aging completion to the public event.
        /// </summary>
        private void OnGetARFacilityAgingByDaysByServiceOperationCompleted(object arg) {
            // If nobody has subscribed, the result is dropped.
            if ((this.GetARFacilityAgingByDaysByServiceCompleted != null)) {
                // Casts the untyped completion data back to InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetARFacilityAgingByDaysByServiceCompleted, passing the error and cancel
                // state through unchanged.
                this.GetARFacilityAgingByDaysByServiceCompleted(this, new GetARFacilityAgingByDaysByServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSummaryServiceGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSummaryServiceGroup(int orgUnitID, int status, System.DateTime beginDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key) {
            // Seventeen values with a single date, beginDate at index 2, and no end date.
            // service1–5 fill indices 5–9, group1–5 fill 10–14, inclNonTherapy is at 15 and key at
            // 16.
            object[] results = this.Invoke("GetSummaryServiceGroup", new object[] {
                        orgUnitID,
                        status,
                        beginDate,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key});
            // The summary DataSet is element 0 of the reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSummaryServiceGroup(int orgUnitID, int status, System.DateTime beginDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key, System.AsyncCallback callback, object asyncState) {
            // Begins the summary request asynchronously with the same seventeen values.
            return this.BeginInvoke("GetSummaryServiceGroup", new object[] {
                        orgUnitID,
                        status,
                        beginDate,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetSummaryServiceGroup(System.IAsyncResult asyncResult) {
            // Ends the summary call. It blocks until the reply arrives and throws on failure.
            object[] results = this.EndInvoke(asyncResult);
            // Returns element 0 cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSummaryServiceGroupAsync(int orgUnitID, int status, System.DateTime beginDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key) {
            // Forwards to the full summary overload with a null user state.
            this.GetSummaryServiceGroupAsync(orgUnitID, status, beginDate, sortOrder, facilityID, service1, service2, service3, service4, service5, group1, group2, group3, group4, group5, inclNonTherapy, key, null);
        }
        
        /// <remarks/>
        public void GetSummaryServiceGroupAsync(int orgUnitID, int status, System.DateTime beginDate, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key, object userState) {
            // Creates the summary completion delegate only on first use.
            if ((this.GetSummaryServiceGroupOperationCompleted == null)) {
                // Binds the private summary completion handler.
                this.GetSummaryServiceGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSummaryServiceGroupOperationCompleted);
            }
            // Starts the summary request and returns immediately. GetSummaryServiceGroupCompleted
            // later carries the outcome.
            this.InvokeAsync("GetSummaryServiceGroup", new object[] {
                        orgUnitID,
                        status,
                        beginDate,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key}, this.GetSummaryServiceGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the posted summary completion.
        /// </summary>
        private void OnGetSummaryServiceGroupOperationCompleted(object arg) {
            // Skips raising the event when it has no handlers.
            if ((this.GetSummaryServiceGroupCompleted != null)) {
                // Extracts the reply array, error, cancel flag and user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed summary event on the captured context.
                this.GetSummaryServiceGroupCompleted(this, new GetSummaryServiceGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMonthlyServicesByOrgUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMonthlyServicesByOrgUnit(int orgUnitID, int month, int year, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key) {
            // The period is given as two integers rather than dates: month at index 1 and year at
            // index 2, for example 3 and 2024 for March 2024. The shared filter layout follows,
            // with service1–5 at 5–9, group1–5 at 10–14 and key at 16.
            object[] results = this.Invoke("GetMonthlyServicesByOrgUnit", new object[] {
                        orgUnitID,
                        month,
                        year,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key});
            // Returns the monthly DataSet from element 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMonthlyServicesByOrgUnit(int orgUnitID, int month, int year, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the monthly-by-unit request, keeping month and year at indices
            // 1 and 2.
            return this.BeginInvoke("GetMonthlyServicesByOrgUnit", new object[] {
                        orgUnitID,
                        month,
                        year,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMonthlyServicesByOrgUnit(System.IAsyncResult asyncResult) {
            // Completes the monthly-by-unit call, rethrowing any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMonthlyServicesByOrgUnitAsync(int orgUnitID, int month, int year, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key) {
            // Null user state overload for the monthly-by-unit Async call.
            this.GetMonthlyServicesByOrgUnitAsync(orgUnitID, month, year, sortOrder, facilityID, service1, service2, service3, service4, service5, group1, group2, group3, group4, group5, inclNonTherapy, key, null);
        }
        
        /// <remarks/>
        public void GetMonthlyServicesByOrgUnitAsync(int orgUnitID, int month, int year, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key, object userState) {
            // Lazily creates the monthly-by-unit completion delegate.
            if ((this.GetMonthlyServicesByOrgUnitOperationCompleted == null)) {
                // Targets OnGetMonthlyServicesByOrgUnitOperationCompleted.
                this.GetMonthlyServicesByOrgUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMonthlyServicesByOrgUnitOperationCompleted);
            }
            // Queues the monthly-by-unit request. The reply is posted back with userState.
            this.InvokeAsync("GetMonthlyServicesByOrgUnit", new object[] {
                        orgUnitID,
                        month,
                        year,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key}, this.GetMonthlyServicesByOrgUnitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the monthly-by-unit event once the posted completion arrives.
        /// </summary>
        private void OnGetMonthlyServicesByOrgUnitOperationCompleted(object arg) {
            // No subscriber means the reply is ignored.
            if ((this.GetMonthlyServicesByOrgUnitCompleted != null)) {
                // Casts the base class's completion data to reach its fields.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetMonthlyServicesByOrgUnitCompleted with the typed args.
                this.GetMonthlyServicesByOrgUnitCompleted(this, new GetMonthlyServicesByOrgUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMonthlyServicesByEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMonthlyServicesByEpisode(string Episodes, int month, int year, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key) {
            // Same seventeen-value layout as the org-unit variant, except that index 0 is the
            // string Episodes, passed through as given, instead of an integer unit ID. month and
            // year stay at indices 1 and 2, and key at 16.
            object[] results = this.Invoke("GetMonthlyServicesByEpisode", new object[] {
                        Episodes,
                        month,
                        year,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key});
            // Returns the per-episode monthly DataSet from element 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMonthlyServicesByEpisode(string Episodes, int month, int year, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key, System.AsyncCallback callback, object asyncState) {
            // Begins the per-episode monthly request, with the same value order as the blocking
            // call.
            return this.BeginInvoke("GetMonthlyServicesByEpisode", new object[] {
                        Episodes,
                        month,
                        year,
                        sortOrder,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMonthlyServicesByEpisode(System.IAsyncResult asyncResult) {
            // Waits for the per-episode monthly request started by
            // BeginGetMonthlyServicesByEpisode. Errors surface here.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 is cast to DataSet and returned.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
