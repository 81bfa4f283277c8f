/*
 * Calls a set of SOAP report operations over HTTP through the inherited SoapHttpClientProtocol
 * plumbing, using the RequestNamespace and ResponseNamespace set on each operation's
 * SoapDocumentMethodAttribute. An operation can be reached in up to three ways: a blocking call, a
 * Begin/End pair built on IAsyncResult, and an event-based Async method whose completion goes
 * through a private handler. Every path passes the operation name and an object array of the
 * arguments to the base class. The array order must match the parameter order of the attributed
 * method. The blocking and End methods take element 0 of the returned array and cast it to
 * DataSet. The Async methods create their completion delegate once and store it in a field, so
 * later calls reuse it.
 */
namespace Velreto.ServerProxy {
    /// <remarks/>
    public partial class BillingReport : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void GetMonthlyServicesByEpisodeAsync(string Episodes, int month, int year, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key) {
            // Passes a null userState, so the completed event reports null in UserState.
            // Overlapping calls made through this overload cannot be told apart by that value; use
            // the longer overload to tag each call.
            this.GetMonthlyServicesByEpisodeAsync(Episodes, month, year, sortOrder, facilityID, service1, service2, service3, service4, service5, group1, group2, group3, group4, group5, inclNonTherapy, key, null);
        }

        /// <remarks/>
        public void GetMonthlyServicesByEpisodeAsync(string Episodes, int month, int year, int sortOrder, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key, object userState) {
            // The completion delegate is built on first use and kept in the field, so repeated
            // calls share one SendOrPostCallback rather than creating a new one each time.
            if ((this.GetMonthlyServicesByEpisodeOperationCompleted == null)) {
                // The delegate targets the private handler below. InvokeAsync runs it once the
                // response, an error or a cancellation is known, on the synchronization context
                // captured when the call started.
                this.GetMonthlyServicesByEpisodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMonthlyServicesByEpisodeOperationCompleted);
            }
            // Returns at once with no result. The 17 values follow this method's parameter order,
            // which is positional on the wire. Swapping two int entries still compiles and
            // serializes, but sends each value under the other parameter's element.
            this.InvokeAsync("GetMonthlyServicesByEpisode", new object[] {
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
                        key}, this.GetMonthlyServicesByEpisodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished call. arg is the InvokeCompletedEventArgs that InvokeAsync hands
        /// to the callback, holding the raw results, any error, the cancel flag and the caller's
        /// userState.
        /// </summary>
        private void OnGetMonthlyServicesByEpisodeOperationCompleted(object arg) {
            // If no one has subscribed, the outcome is dropped silently, including any error, so a
            // failed call leaves no trace.
            if ((this.GetMonthlyServicesByEpisodeCompleted != null)) {
                // The cast holds because this handler is registered only as the callback passed to
                // InvokeAsync in the method above.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The same args carry failures as well as data, so subscribers should check Error
                // and Cancelled before reading the result.
                this.GetMonthlyServicesByEpisodeCompleted(this, new GetMonthlyServicesByEpisodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMonthlyServicesByProvider", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMonthlyServicesByProvider(int OrgUnitID, int month, int year, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int Clinician1, int Clinician2, int Clinician3, int Clinician4, int Clinician5, int inclNonTherapy, bool pDisplayInMinutes, string key) {
            // Blocks the calling thread until the response is read. A SOAP fault from the server
            // surfaces as a SoapException, and a transport failure as a WebException, so nothing
            // is returned in those cases. The 22 values follow parameter order, and
            // pDisplayInMinutes is the only bool, sent as an XML boolean.
            object[] results = this.Invoke("GetMonthlyServicesByProvider", new object[] {
                        OrgUnitID,
                        month,
                        year,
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
                        Clinician1,
                        Clinician2,
                        Clinician3,
                        Clinician4,
                        Clinician5,
                        inclNonTherapy,
                        pDisplayInMinutes,
                        key});
            // A wrapped response holds a single return value, so element 0 is the whole result.
            // The cast throws InvalidCastException if it is not a DataSet, and a missing return
            // element yields null, not an empty DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMonthlyServicesByProvider(int OrgUnitID, int month, int year, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int Clinician1, int Clinician2, int Clinician3, int Clinician4, int Clinician5, int inclNonTherapy, bool pDisplayInMinutes, string key, System.AsyncCallback callback, object asyncState) {
            // Sends the same 22-value request without blocking and returns an IAsyncResult at
            // once. The callback is not marshalled back to the caller's synchronization context,
            // unlike the Async form. The returned IAsyncResult must later go to
            // EndGetMonthlyServicesByProvider.
            return this.BeginInvoke("GetMonthlyServicesByProvider", new object[] {
                        OrgUnitID,
                        month,
                        year,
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
                        Clinician1,
                        Clinician2,
                        Clinician3,
                        Clinician4,
                        Clinician5,
                        inclNonTherapy,
                        pDisplayInMinutes,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMonthlyServicesByProvider(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running and rethrows any failure here.
            // Errors from a Begin call therefore appear at End time, not at Begin.
            object[] results = this.EndInvoke(asyncResult);
            // Same single-result cast as the blocking method, so callers see identical null and
            // type behaviour on both paths.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMonthlyServicesByProviderAsync(int OrgUnitID, int month, int year, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int Clinician1, int Clinician2, int Clinician3, int Clinician4, int Clinician5, int inclNonTherapy, bool pDisplayInMinutes, string key) {
            // Forwards to the userState overload with null, so a CancelAsync keyed on a state
            // object cannot single out this call.
            this.GetMonthlyServicesByProviderAsync(OrgUnitID, month, year, facilityID, service1, service2, service3, service4, service5, group1, group2, group3, group4, group5, Clinician1, Clinician2, Clinician3, Clinician4, Clinician5, inclNonTherapy, pDisplayInMinutes, key, null);
        }
        
        /// <remarks/>
        public void GetMonthlyServicesByProviderAsync(int OrgUnitID, int month, int year, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int Clinician1, int Clinician2, int Clinician3, int Clinician4, int Clinician5, int inclNonTherapy, bool pDisplayInMinutes, string key, object userState) {
            // Checked on every call, but the delegate is only created on the first call made on
            // this instance.
            if ((this.GetMonthlyServicesByProviderOperationCompleted == null)) {
                // Binds the provider-report handler so completion raises the provider event and no
                // other.
                this.GetMonthlyServicesByProviderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMonthlyServicesByProviderOperationCompleted);
            }
            // The argument list and order are the same as the blocking call. Only the completion
            // path differs: results arrive through the handler instead of a return value.
            this.InvokeAsync("GetMonthlyServicesByProvider", new object[] {
                        OrgUnitID,
                        month,
                        year,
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
                        Clinician1,
                        Clinician2,
                        Clinician3,
                        Clinician4,
                        Clinician5,
                        inclNonTherapy,
                        pDisplayInMinutes,
                        key}, this.GetMonthlyServicesByProviderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the provider report. It converts the generic invoke args into the
        /// typed args that subscribers receive.
        /// </summary>
        private void OnGetMonthlyServicesByProviderOperationCompleted(object arg) {
            // Raising happens only while a subscriber exists. With none, a successful DataSet is
            // discarded along with any error.
            if ((this.GetMonthlyServicesByProviderCompleted != null)) {
                // The base class always delivers InvokeCompletedEventArgs to a SendOrPostCallback
                // registered through InvokeAsync, so this cast matches what InvokeAsync passes in.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. The
                // object[] stays raw here, and the typed args decide how it is read.
                this.GetMonthlyServicesByProviderCompleted(this, new GetMonthlyServicesByProviderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMedicareRevenueProjection", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMedicareRevenueProjection(System.DateTime beginDate, System.DateTime endDate, int facilityID, int orgUnitID, int lc, string key) {
            // beginDate and endDate go out as XML dateTime text. Their DateTimeKind decides
            // whether an offset is written, so a Local and an Unspecified value with the same
            // clock time can be read differently by the server.
            object[] results = this.Invoke("GetMedicareRevenueProjection", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        orgUnitID,
                        lc,
                        key});
            // Returns the first and only result as a DataSet. A fault stops the method before this
            // line, so reaching it means the server replied normally.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMedicareRevenueProjection(System.DateTime beginDate, System.DateTime endDate, int facilityID, int orgUnitID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // The six values match the blocking call's order, so both paths send the same request
            // body for the same inputs.
            return this.BeginInvoke("GetMedicareRevenueProjection", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        orgUnitID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMedicareRevenueProjection(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult returned by BeginGetMedicareRevenueProjection. It
            // blocks until that request completes and rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            // Casting element 0 here mirrors the blocking method, so a non-DataSet reply throws
            // InvalidCastException at End time.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMedicareRevenueProjectionAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, int orgUnitID, int lc, string key) {
            // Short form without a state object. The event's UserState will be null for calls made
            // this way.
            this.GetMedicareRevenueProjectionAsync(beginDate, endDate, facilityID, orgUnitID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetMedicareRevenueProjectionAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, int orgUnitID, int lc, string key, object userState) {
            // The delegate is created lazily, and after the first Async call on this instance the
            // field keeps it for reuse.
            if ((this.GetMedicareRevenueProjectionOperationCompleted == null)) {
                // Points completion at the Medicare handler. A wrong handler here would raise
                // another operation's event with this call's data.
                this.GetMedicareRevenueProjectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMedicareRevenueProjectionOperationCompleted);
            }
            // Starts the request and returns immediately. The outcome is only observable through
            // the completed event.
            this.InvokeAsync("GetMedicareRevenueProjection", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        orgUnitID,
                        lc,
                        key}, this.GetMedicareRevenueProjectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the base class's callback to the typed Medicare completion event.
        /// </summary>
        private void OnGetMedicareRevenueProjectionOperationCompleted(object arg) {
            // The outcome is reported only while a subscriber exists; otherwise it is dropped.
            if ((this.GetMedicareRevenueProjectionCompleted != null)) {
                // arg always arrives as InvokeCompletedEventArgs from the InvokeAsync call
                // registered above.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the four invoke values into the operation-specific args and raises the
                // event with this client as sender.
                this.GetMedicareRevenueProjectionCompleted(this, new GetMedicareRevenueProjectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARPaymentAdjustmentJournalByService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARPaymentAdjustmentJournalByService(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int transCodeID, int PayorID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int MasterID, string key) {
            // Sends 18 values: three leading filters and two dates, then transCodeID and PayorID,
            // five service slots, five group slots, MasterID and key. Moving a slot shifts every
            // later position and sends wrong values without any compile error.
            object[] results = this.Invoke("GetARPaymentAdjustmentJournalByService", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        sortOrder,
                        transCodeID,
                        PayorID,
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
                        MasterID,
                        key});
            // Element 0 is the single wrapped return. A null reply gives null and a mismatched
            // type throws on the cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARPaymentAdjustmentJournalByService(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int transCodeID, int PayorID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int MasterID, string key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking counterpart with the same 18-value order. callback and asyncState are
            // handed to the base class and are not part of the SOAP body.
            return this.BeginInvoke("GetARPaymentAdjustmentJournalByService", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        sortOrder,
                        transCodeID,
                        PayorID,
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
                        MasterID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARPaymentAdjustmentJournalByService(System.IAsyncResult asyncResult) {
            // Waits for and finishes the request begun by
            // BeginGetARPaymentAdjustmentJournalByService. Faults and transport errors are thrown
            // from here.
            object[] results = this.EndInvoke(asyncResult);
            // Same DataSet cast as the blocking form.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARPaymentAdjustmentJournalByServiceAsync(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int transCodeID, int PayorID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int MasterID, string key) {
            // Delegates with a null userState. Use the other overload when several journal
            // requests may be pending at once.
            this.GetARPaymentAdjustmentJournalByServiceAsync(facilityID, beginDate, endDate, sortOrder, transCodeID, PayorID, service1, service2, service3, service4, service5, group1, group2, group3, group4, group5, MasterID, key, null);
        }
        
        /// <remarks/>
        public void GetARPaymentAdjustmentJournalByServiceAsync(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int transCodeID, int PayorID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int MasterID, string key, object userState) {
            // The field starts out null, and the first Async call fills it with the delegate that
            // later calls reuse.
            if ((this.GetARPaymentAdjustmentJournalByServiceOperationCompleted == null)) {
                // Binds the journal completion handler used by every later Async call on this
                // instance.
                this.GetARPaymentAdjustmentJournalByServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARPaymentAdjustmentJournalByServiceOperationCompleted);
            }
            // Queues the same 18-value request and returns at once. The state object rides along
            // and comes back in the completed args.
            this.InvokeAsync("GetARPaymentAdjustmentJournalByService", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        sortOrder,
                        transCodeID,
                        PayorID,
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
                        MasterID,
                        key}, this.GetARPaymentAdjustmentJournalByServiceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives completion for the journal request and raises its typed event.
        /// </summary>
        private void OnGetARPaymentAdjustmentJournalByServiceOperationCompleted(object arg) {
            // Nothing is raised, and the result is lost, when the event has no subscribers.
            if ((this.GetARPaymentAdjustmentJournalByServiceCompleted != null)) {
                // The cast matches the InvokeCompletedEventArgs that InvokeAsync passes to this
                // callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged into the typed
                // args.
                this.GetARPaymentAdjustmentJournalByServiceCompleted(this, new GetARPaymentAdjustmentJournalByServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPayorBreakdownByCounty", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPayorBreakdownByCounty(int orgUnitID, int facilityID, System.DateTime asOfDate, string key) {
            // Four values: two IDs, one date and the key. asOfDate is serialized with its
            // DateTimeKind as described for the date-range calls.
            object[] results = this.Invoke("GetPayorBreakdownByCounty", new object[] {
                        orgUnitID,
                        facilityID,
                        asOfDate,
                        key});
            // Single wrapped result cast to DataSet, so a missing element gives null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPayorBreakdownByCounty(int orgUnitID, int facilityID, System.DateTime asOfDate, string key, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same four-value order. Its IAsyncResult must be passed to
            // EndGetPayorBreakdownByCounty.
            return this.BeginInvoke("GetPayorBreakdownByCounty", new object[] {
                        orgUnitID,
                        facilityID,
                        asOfDate,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetPayorBreakdownByCounty(System.IAsyncResult asyncResult) {
            // Blocks until the county breakdown request ends and rethrows any failure it had.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the reply exactly as the blocking method does.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPayorBreakdownByCountyAsync(int orgUnitID, int facilityID, System.DateTime asOfDate, string key) {
            // Null userState, so completions from this overload cannot be matched to calls by
            // state.
            this.GetPayorBreakdownByCountyAsync(orgUnitID, facilityID, asOfDate, key, null);
        }
        
        /// <remarks/>
        public void GetPayorBreakdownByCountyAsync(int orgUnitID, int facilityID, System.DateTime asOfDate, string key, object userState) {
            // The completion delegate is created on the first Async call and cached after that.
            if ((this.GetPayorBreakdownByCountyOperationCompleted == null)) {
                // Wires completion to the county breakdown handler only.
                this.GetPayorBreakdownByCountyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPayorBreakdownByCountyOperationCompleted);
            }
            // Fires the request and returns. The DataSet is delivered later through the completed
            // event.
            this.InvokeAsync("GetPayorBreakdownByCounty", new object[] {
                        orgUnitID,
                        facilityID,
                        asOfDate,
                        key}, this.GetPayorBreakdownByCountyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's generic completion into the county breakdown event.
        /// </summary>
        private void OnGetPayorBreakdownByCountyOperationCompleted(object arg) {
            // Skips raising when unsubscribed, which discards the result and any error.
            if ((this.GetPayorBreakdownByCountyCompleted != null)) {
                // arg is the InvokeCompletedEventArgs supplied by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards all four invoke values into the typed args for subscribers.
                this.GetPayorBreakdownByCountyCompleted(this, new GetPayorBreakdownByCountyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByCounty", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentListingByCounty(int orgUnit, System.DateTime asOfDate, int status, int county, int payor, int facilityID, int sortOrder, string key) {
            // Eight values, and the parameter name orgUnit is local only. What reaches the wire is
            // each value's position in this array. county and payor are plain ints, so zero is
            // sent as zero, not omitted.
            object[] results = this.Invoke("GetResidentListingByCounty", new object[] {
                        orgUnit,
                        asOfDate,
                        status,
                        county,
                        payor,
                        facilityID,
                        sortOrder,
                        key});
            // Returns the single DataSet result. A fault throws before this point.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentListingByCounty(int orgUnit, System.DateTime asOfDate, int status, int county, int payor, int facilityID, int sortOrder, string key, System.AsyncCallback callback, object asyncState) {
            // Same eight-value order as the blocking form, sent without waiting.
            return this.BeginInvoke("GetResidentListingByCounty", new object[] {
                        orgUnit,
                        asOfDate,
                        status,
                        county,
                        payor,
                        facilityID,
                        sortOrder,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentListingByCounty(System.IAsyncResult asyncResult) {
            // Completes the listing request started by the matching Begin call and surfaces its
            // errors here.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 cast to DataSet, with the same null and type rules as above.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentListingByCountyAsync(int orgUnit, System.DateTime asOfDate, int status, int county, int payor, int facilityID, int sortOrder, string key) {
            // Calls the full overload with null state.
            this.GetResidentListingByCountyAsync(orgUnit, asOfDate, status, county, payor, facilityID, sortOrder, key, null);
        }
        
        /// <remarks/>
        public void GetResidentListingByCountyAsync(int orgUnit, System.DateTime asOfDate, int status, int county, int payor, int facilityID, int sortOrder, string key, object userState) {
            // Lazily creates the callback for this operation, so only the first Async call
            // allocates it.
            if ((this.GetResidentListingByCountyOperationCompleted == null)) {
                // Routes completion to the resident listing handler.
                this.GetResidentListingByCountyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentListingByCountyOperationCompleted);
            }
            // Returns immediately after queuing the eight values. The result comes through the
            // event.
            this.InvokeAsync("GetResidentListingByCounty", new object[] {
                        orgUnit,
                        asOfDate,
                        status,
                        county,
                        payor,
                        facilityID,
                        sortOrder,
                        key}, this.GetResidentListingByCountyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that raises the resident listing event.
        /// </summary>
        private void OnGetResidentListingByCountyOperationCompleted(object arg) {
            // With no subscriber, the completion is dropped.
            if ((this.GetResidentListingByCountyCompleted != null)) {
                // The cast relies on InvokeAsync passing InvokeCompletedEventArgs to its callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs results, error, cancel flag and state into the typed args and raises the
                // event.
                this.GetResidentListingByCountyCompleted(this, new GetResidentListingByCountyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPrivatePayOverride", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPrivatePayOverride(System.Data.DataSet dsData, string key) {
            // dsData is serialized into the request body, so the server works on a copy. Changes
            // the server makes reach the caller only through the returned DataSet, not through
            // dsData.
            object[] results = this.Invoke("GetPrivatePayOverride", new object[] {
                        dsData,
                        key});
            // The returned DataSet is a new instance built from the response XML, not the dsData
            // object passed in.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPrivatePayOverride(System.Data.DataSet dsData, string key, System.AsyncCallback callback, object asyncState) {
            // Begin form sending the DataSet and key. dsData is serialized when the request is
            // written, so edits made afterwards may or may not be included.
            return this.BeginInvoke("GetPrivatePayOverride", new object[] {
                        dsData,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetPrivatePayOverride(System.IAsyncResult asyncResult) {
            // Finishes the override request and rethrows any fault or transport error.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the reply to DataSet, which is a separate instance from the one sent.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPrivatePayOverrideAsync(System.Data.DataSet dsData, string key) {
            // Short form with null state.
            this.GetPrivatePayOverrideAsync(dsData, key, null);
        }
        
        /// <remarks/>
        public void GetPrivatePayOverrideAsync(System.Data.DataSet dsData, string key, object userState) {
            // Creates the callback once, and later Async calls reuse it.
            if ((this.GetPrivatePayOverrideOperationCompleted == null)) {
                // Binds the override completion handler.
                this.GetPrivatePayOverrideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrivatePayOverrideOperationCompleted);
            }
            // Queues the two-value request and returns without waiting.
            this.InvokeAsync("GetPrivatePayOverride", new object[] {
                        dsData,
                        key}, this.GetPrivatePayOverrideOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the override event when its request finishes.
        /// </summary>
        private void OnGetPrivatePayOverrideOperationCompleted(object arg) {
            // Dropped if there are no listeners.
            if ((this.GetPrivatePayOverrideCompleted != null)) {
                // Cast matches what InvokeAsync supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the four invoke values into the typed args.
                this.GetPrivatePayOverrideCompleted(this, new GetPrivatePayOverrideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRptARServiceReconciliationbyResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRptARServiceReconciliationbyResident(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, System.DateTime paymentEndDate, int groupID, int serviceID, int payorID, int sortOrder, int facilityID, int dateFilter, int includeZeroBal, int MasterID, int lc, string key) {
            // Fourteen values with three dates: beginDate, endDate and paymentEndDate. dateFilter
            // and includeZeroBal are ints, not bools, so any int the server accepts can be sent.
            object[] results = this.Invoke("GetRptARServiceReconciliationbyResident", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        paymentEndDate,
                        groupID,
                        serviceID,
                        payorID,
                        sortOrder,
                        facilityID,
                        dateFilter,
                        includeZeroBal,
                        MasterID,
                        lc,
                        key});
            // Returns the only wrapped result as a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRptARServiceReconciliationbyResident(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, System.DateTime paymentEndDate, int groupID, int serviceID, int payorID, int sortOrder, int facilityID, int dateFilter, int includeZeroBal, int MasterID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Same fourteen-value order, started without blocking.
            return this.BeginInvoke("GetRptARServiceReconciliationbyResident", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        paymentEndDate,
                        groupID,
                        serviceID,
                        payorID,
                        sortOrder,
                        facilityID,
                        dateFilter,
                        includeZeroBal,
                        MasterID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetRptARServiceReconciliationbyResident(System.IAsyncResult asyncResult) {
            // Ends the resident reconciliation request and surfaces its failure here.
            object[] results = this.EndInvoke(asyncResult);
            // Single-result cast, as in the blocking method.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetRptARServiceReconciliationbyResidentAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, System.DateTime paymentEndDate, int groupID, int serviceID, int payorID, int sortOrder, int facilityID, int dateFilter, int includeZeroBal, int MasterID, int lc, string key) {
            // Null-state overload of the resident reconciliation Async call.
            this.GetRptARServiceReconciliationbyResidentAsync(orgUnitID, beginDate, endDate, paymentEndDate, groupID, serviceID, payorID, sortOrder, facilityID, dateFilter, includeZeroBal, MasterID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetRptARServiceReconciliationbyResidentAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, System.DateTime paymentEndDate, int groupID, int serviceID, int payorID, int sortOrder, int facilityID, int dateFilter, int includeZeroBal, int MasterID, int lc, string key, object userState) {
            // The callback field is filled on first use.
            if ((this.GetRptARServiceReconciliationbyResidentOperationCompleted == null)) {
                // Routes completion to the resident reconciliation handler.
                this.GetRptARServiceReconciliationbyResidentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRptARServiceReconciliationbyResidentOperationCompleted);
            }
            // Returns at once. Results arrive through the completed event along with the caller's
            // userState.
            this.InvokeAsync("GetRptARServiceReconciliationbyResident", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        paymentEndDate,
                        groupID,
                        serviceID,
                        payorID,
                        sortOrder,
                        facilityID,
                        dateFilter,
                        includeZeroBal,
                        MasterID,
                        lc,
                        key}, this.GetRptARServiceReconciliationbyResidentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the resident reconciliation report.
        /// </summary>
        private void OnGetRptARServiceReconciliationbyResidentOperationCompleted(object arg) {
            // Nothing is raised without subscribers.
            if ((this.GetRptARServiceReconciliationbyResidentCompleted != null)) {
                // The cast holds for the args InvokeAsync delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the four invoke values into the typed args.
                this.GetRptARServiceReconciliationbyResidentCompleted(this, new GetRptARServiceReconciliationbyResidentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRptARServiceReconciliationbyMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRptARServiceReconciliationbyMonth(int orgUnitID, int year, int serviceID, int serviceGroupID, int payorID, int sortOrder, int facilityID, System.DateTime paymentEndDate, int dateFilter, int month, int includeZeroBal, int MasterID, int lc, string key) {
            // month sits tenth in the list, after dateFilter and not beside year. Placing it next
            // to year would shift dateFilter and paymentEndDate, which breaks serialization
            // because a DateTime would land in an int slot.
            object[] results = this.Invoke("GetRptARServiceReconciliationbyMonth", new object[] {
                        orgUnitID,
                        year,
                        serviceID,
                        serviceGroupID,
                        payorID,
                        sortOrder,
                        facilityID,
                        paymentEndDate,
                        dateFilter,
                        month,
                        includeZeroBal,
                        MasterID,
                        lc,
                        key});
            // Returns the single result cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRptARServiceReconciliationbyMonth(int orgUnitID, int year, int serviceID, int serviceGroupID, int payorID, int sortOrder, int facilityID, System.DateTime paymentEndDate, int dateFilter, int month, int includeZeroBal, int MasterID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Keeps the same order, with year second and month tenth, for the non-blocking path.
            return this.BeginInvoke("GetRptARServiceReconciliationbyMonth", new object[] {
                        orgUnitID,
                        year,
                        serviceID,
                        serviceGroupID,
                        payorID,
                        sortOrder,
                        facilityID,
                        paymentEndDate,
                        dateFilter,
                        month,
                        includeZeroBal,
                        MasterID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetRptARServiceReconciliationbyMonth(System.IAsyncResult asyncResult) {
            // Completes the monthly reconciliation request begun earlier and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Same DataSet cast as the blocking form.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetRptARServiceReconciliationbyMonthAsync(int orgUnitID, int year, int serviceID, int serviceGroupID, int payorID, int sortOrder, int facilityID, System.DateTime paymentEndDate, int dateFilter, int month, int includeZeroBal, int MasterID, int lc, string key) {
            // Null-state overload with identical argument order.
            this.GetRptARServiceReconciliationbyMonthAsync(orgUnitID, year, serviceID, serviceGroupID, payorID, sortOrder, facilityID, paymentEndDate, dateFilter, month, includeZeroBal, MasterID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetRptARServiceReconciliationbyMonthAsync(int orgUnitID, int year, int serviceID, int serviceGroupID, int payorID, int sortOrder, int facilityID, System.DateTime paymentEndDate, int dateFilter, int month, int includeZeroBal, int MasterID, int lc, string key, object userState) {
            // Creates the completion callback once per instance.
            if ((this.GetRptARServiceReconciliationbyMonthOperationCompleted == null)) {
                // Binds the monthly reconciliation handler.
                this.GetRptARServiceReconciliationbyMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRptARServiceReconciliationbyMonthOperationCompleted);
            }
            // Starts the request and returns immediately.
            this.InvokeAsync("GetRptARServiceReconciliationbyMonth", new object[] {
                        orgUnitID,
                        year,
                        serviceID,
                        serviceGroupID,
                        payorID,
                        sortOrder,
                        facilityID,
                        paymentEndDate,
                        dateFilter,
                        month,
                        includeZeroBal,
                        MasterID,
                        lc,
                        key}, this.GetRptARServiceReconciliationbyMonthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the monthly reconciliation event on completion.
        /// </summary>
        private void OnGetRptARServiceReconciliationbyMonthOperationCompleted(object arg) {
            // Unsubscribed completions are discarded.
            if ((this.GetRptARServiceReconciliationbyMonthCompleted != null)) {
                // arg is always InvokeCompletedEventArgs here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the invoke values in the typed args.
                this.GetRptARServiceReconciliationbyMonthCompleted(this, new GetRptARServiceReconciliationbyMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceSummaryReportbyMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceSummaryReportbyMonth(int orgUnitID, int year, int serviceGroupID, int payor, int restorative, int facilityID, int month, int MasterID, int lc, string key) {
            // Ten values, with month placed seventh, after facilityID. restorative is an int flag
            // like the other filters.
            object[] results = this.Invoke("GetServiceSummaryReportbyMonth", new object[] {
                        orgUnitID,
                        year,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        month,
                        MasterID,
                        lc,
                        key});
            // Returns the one wrapped result as a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceSummaryReportbyMonth(int orgUnitID, int year, int serviceGroupID, int payor, int restorative, int facilityID, int month, int MasterID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Same ten-value order, sent without waiting for the reply.
            return this.BeginInvoke("GetServiceSummaryReportbyMonth", new object[] {
                        orgUnitID,
                        year,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        month,
                        MasterID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetServiceSummaryReportbyMonth(System.IAsyncResult asyncResult) {
            // Ends the monthly summary request and rethrows its error.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceSummaryReportbyMonthAsync(int orgUnitID, int year, int serviceGroupID, int payor, int restorative, int facilityID, int month, int MasterID, int lc, string key) {
            // Forwards with a null userState.
            this.GetServiceSummaryReportbyMonthAsync(orgUnitID, year, serviceGroupID, payor, restorative, facilityID, month, MasterID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetServiceSummaryReportbyMonthAsync(int orgUnitID, int year, int serviceGroupID, int payor, int restorative, int facilityID, int month, int MasterID, int lc, string key, object userState) {
            // The callback is created lazily and kept.
            if ((this.GetServiceSummaryReportbyMonthOperationCompleted == null)) {
                // Routes completion to the monthly summary handler.
                this.GetServiceSummaryReportbyMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceSummaryReportbyMonthOperationCompleted);
            }
            // Queues the request and returns. The DataSet comes back through the event.
            this.InvokeAsync("GetServiceSummaryReportbyMonth", new object[] {
                        orgUnitID,
                        year,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        month,
                        MasterID,
                        lc,
                        key}, this.GetServiceSummaryReportbyMonthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the monthly summary event when the request finishes.
        /// </summary>
        private void OnGetServiceSummaryReportbyMonthOperationCompleted(object arg) {
            // Skipped, with the result lost, when nobody listens.
            if ((this.GetServiceSummaryReportbyMonthCompleted != null)) {
                // The cast matches the args supplied by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancel flag and state into the typed args.
                this.GetServiceSummaryReportbyMonthCompleted(this, new GetServiceSummaryReportbyMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceSummaryReportbyGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceSummaryReportbyGroup(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key) {
            // Takes a date range in place of the month and year used by the monthly summary. The
            // other eight values keep the same relative order, so the array still has ten entries.
            object[] results = this.Invoke("GetServiceSummaryReportbyGroup", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        MasterID,
                        lc,
                        key});
            // Returns the single DataSet result. Faults throw before this line.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceSummaryReportbyGroup(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Starts the group summary request without blocking, in the same ten-value order, and
            // returns its IAsyncResult.
            return this.BeginInvoke("GetServiceSummaryReportbyGroup", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        MasterID,
                        lc,
                        key}, callback, asyncState);
        }
    }
}
