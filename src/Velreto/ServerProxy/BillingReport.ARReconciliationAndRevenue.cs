/*
 * Calls report operations on a SOAP web service and returns each result as a DataSet, offering up
 * to three calling styles per operation. The blocking method packs its arguments into an object
 * array in declared order, sends it through Invoke under the operation's name, and casts the first
 * element of the reply to DataSet. The Begin/End pair splits that same round trip across an
 * IAsyncResult, so the End method needs the object its Begin method returned. The Async overloads
 * start the call through InvokeAsync and lazily create a SendOrPostCallback stored in a
 * per-operation field. When the reply arrives, the matching On...OperationCompleted method wraps
 * the InvokeCompletedEventArgs in the operation's own event args type and raises that operation's
 * Completed event, but only if a handler is attached.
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
        public void GetARResidentRegisterByEpisodeAsync(string episodeID, System.DateTime asOfDate, int sortOrder, int facilityID, string key, object userState) {
            // The delegate is created on the first Async call for this operation and kept in the
            // field, so later calls reuse it. If two first calls race on different threads, each
            // assigns an equivalent delegate bound to the same handler.
            if ((this.GetARResidentRegisterByEpisodeOperationCompleted == null)) {
                // InvokeAsync posts this callback through the synchronization context that was
                // current when the call started. In a UI application,
                // OnGetARResidentRegisterByEpisodeOperationCompleted therefore runs on the thread
                // that issued the request.
                this.GetARResidentRegisterByEpisodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARResidentRegisterByEpisodeOperationCompleted);
            }
            // The base class uses the operation name to find the proxy method of this class that
            // carries its SOAP attribute, and takes the message layout from it. The five values
            // are matched to that method's parameters by position, from episodeID first to key
            // last. userState comes back unchanged in the completion arguments.
            this.InvokeAsync("GetARResidentRegisterByEpisode", new object[] {
                        episodeID,
                        asOfDate,
                        sortOrder,
                        facilityID,
                        key}, this.GetARResidentRegisterByEpisodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished Async call of this operation. It receives the
        /// InvokeCompletedEventArgs built by the base class and only converts it into the
        /// operation-specific args type before raising the event.
        /// </summary>
        private void OnGetARResidentRegisterByEpisodeOperationCompleted(object arg) {
            // With no handler attached, the reply is dropped right here, including any Error it
            // carries. A failed Async call that nobody listens to therefore surfaces nowhere.
            if ((this.GetARResidentRegisterByEpisodeCompleted != null)) {
                // InvokeAsync completes with an InvokeCompletedEventArgs, so this cast matches
                // what the base class posts. Results holds the response array, whose first element
                // is the returned DataSet. Handlers should check Error and Cancelled before using
                // the result.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy itself is the sender. Error, Cancelled and UserState are copied across
                // as they are, so a handler shared by several outstanding calls can tell them
                // apart by their state objects.
                this.GetARResidentRegisterByEpisodeCompleted(this, new GetARResidentRegisterByEpisodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARSummaryRegister", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARSummaryRegister(int orgUnitID, System.DateTime asOfDate, int sortOrder, int facilityID, string key) {
            // Invoke blocks the calling thread until the reply arrives or the proxy's Timeout
            // passes. A SOAP fault returned by the service is thrown here as a SoapException
            // rather than being returned as a value.
            object[] results = this.Invoke("GetARSummaryRegister", new object[] {
                        orgUnitID,
                        asOfDate,
                        sortOrder,
                        facilityID,
                        key});
            // results[0] is the deserialized return element of the response. A null return passes
            // through the cast as null, so callers should check for null before reading Tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARSummaryRegister(int orgUnitID, System.DateTime asOfDate, int sortOrder, int facilityID, string key, System.AsyncCallback callback, object asyncState) {
            // Starts the same request as GetARSummaryRegister without blocking. The returned
            // IAsyncResult must later be passed to EndGetARSummaryRegister. callback runs when the
            // reply arrives, and asyncState is available to it as AsyncState.
            return this.BeginInvoke("GetARSummaryRegister", new object[] {
                        orgUnitID,
                        asOfDate,
                        sortOrder,
                        facilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARSummaryRegister(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running and rethrows any failure from it.
            // Errors in the Begin/End style therefore appear at this point, not when
            // BeginGetARSummaryRegister is called.
            object[] results = this.EndInvoke(asyncResult);
            // Unpacks the reply the same way as the blocking method: the first array element, cast
            // to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARSummaryRegisterAsync(int orgUnitID, System.DateTime asOfDate, int sortOrder, int facilityID, string key) {
            // Forwards the call with a null userState. The Completed event still fires, but its
            // UserState is null, so concurrent calls made through this overload can't be told
            // apart by their state.
            this.GetARSummaryRegisterAsync(orgUnitID, asOfDate, sortOrder, facilityID, key, null);
        }
        
        /// <remarks/>
        public void GetARSummaryRegisterAsync(int orgUnitID, System.DateTime asOfDate, int sortOrder, int facilityID, string key, object userState) {
            // This field check is what keeps one delegate per proxy instance instead of one per
            // call. Nothing in this code clears the field once it is set.
            if ((this.GetARSummaryRegisterOperationCompleted == null)) {
                // Binds the callback to OnGetARSummaryRegisterOperationCompleted, which is the
                // only place GetARSummaryRegisterCompleted is raised from.
                this.GetARSummaryRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARSummaryRegisterOperationCompleted);
            }
            // The array order must be orgUnitID, asOfDate, sortOrder, facilityID, key, the same as
            // GetARSummaryRegister's parameters. Swapping two int values, such as sortOrder and
            // facilityID, would still compile and send, but each value would travel under the
            // other's element name.
            this.InvokeAsync("GetARSummaryRegister", new object[] {
                        orgUnitID,
                        asOfDate,
                        sortOrder,
                        facilityID,
                        key}, this.GetARSummaryRegisterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Finishes an Async GetARSummaryRegister call on the context captured when the call
        /// started, and raises the Completed event.
        /// </summary>
        private void OnGetARSummaryRegisterOperationCompleted(object arg) {
            // Without subscribers, the DataSet or error from the service is discarded.
            if ((this.GetARSummaryRegisterCompleted != null)) {
                // InvokeCompletedEventArgs carries the raw Results array together with Error,
                // Cancelled and UserState. All four are passed on unchanged.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetARSummaryRegisterCompletedEventArgs receives the whole Results array rather
                // than a DataSet, so any extraction of the result happens inside that type.
                this.GetARSummaryRegisterCompleted(this, new GetARSummaryRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARReconciliation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARReconciliation(System.DateTime beginDate, System.DateTime endDate, int facilityID, int InsuranceID, int MasterID, int ArchiveFlag, string key) {
            // The request body uses Wrapped literal style, so every parameter becomes a child
            // element named after that parameter. InvokeAsync and BeginInvoke reuse this method's
            // layout, so renaming InsuranceID, MasterID or ArchiveFlag here changes the XML that
            // all three styles send.
            object[] results = this.Invoke("GetARReconciliation", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        InsuranceID,
                        MasterID,
                        ArchiveFlag,
                        key});
            // Same extraction as the other blocking calls: a null element comes back as null, and
            // any other value is cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARReconciliation(System.DateTime beginDate, System.DateTime endDate, int facilityID, int InsuranceID, int MasterID, int ArchiveFlag, string key, System.AsyncCallback callback, object asyncState) {
            // The seven values go in the same order as in GetARReconciliation, because BeginInvoke
            // matches them by position to that method's parameters. The callback and asyncState
            // are not part of the message.
            return this.BeginInvoke("GetARReconciliation", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        InsuranceID,
                        MasterID,
                        ArchiveFlag,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARReconciliation(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult returned by BeginGetARReconciliation. Any exception
            // raised while the request ran is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the DataSet from the first slot of the response array.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARReconciliationAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, int InsuranceID, int MasterID, int ArchiveFlag, string key) {
            // Convenience overload that supplies a null userState. Everything else goes through
            // the full overload below.
            this.GetARReconciliationAsync(beginDate, endDate, facilityID, InsuranceID, MasterID, ArchiveFlag, key, null);
        }
        
        /// <remarks/>
        public void GetARReconciliationAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, int InsuranceID, int MasterID, int ArchiveFlag, string key, object userState) {
            // The delegate is built lazily on first use and then shared by every later
            // GetARReconciliationAsync call on this proxy.
            if ((this.GetARReconciliationOperationCompleted == null)) {
                // OnGetARReconciliationOperationCompleted is the target, so replies from this
                // operation never reach another operation's Completed event.
                this.GetARReconciliationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARReconciliationOperationCompleted);
            }
            // beginDate at index 0 through key at index 6 must mirror GetARReconciliation's
            // parameter list. userState travels outside the SOAP message and comes back in the
            // completion arguments.
            this.InvokeAsync("GetARReconciliation", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        InsuranceID,
                        MasterID,
                        ArchiveFlag,
                        key}, this.GetARReconciliationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called through the captured synchronization context when the GetARReconciliation reply,
        /// failure or cancellation is known.
        /// </summary>
        private void OnGetARReconciliationOperationCompleted(object arg) {
            // A missing subscriber means the outcome is ignored.
            if ((this.GetARReconciliationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base-class results in GetARReconciliationCompletedEventArgs so
                // handlers get this operation's own args type.
                this.GetARReconciliationCompleted(this, new GetARReconciliationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARReconciliationDays", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARReconciliationDays(System.DateTime beginDate, System.DateTime endDate, int facilityID, int InsuranceID, int ServiceType, int MasterID, int ArchiveFlag, string key) {
            // Same shape as GetARReconciliation, with ServiceType added. The positions are
            // beginDate 0, endDate 1, facilityID 2, InsuranceID 3, ServiceType 4, MasterID 5,
            // ArchiveFlag 6 and key 7. Inserting ServiceType anywhere else would shift MasterID
            // and ArchiveFlag into the wrong elements.
            object[] results = this.Invoke("GetARReconciliationDays", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        InsuranceID,
                        ServiceType,
                        MasterID,
                        ArchiveFlag,
                        key});
            // A null reply element stays null; anything else is cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARReconciliationDays(System.DateTime beginDate, System.DateTime endDate, int facilityID, int InsuranceID, int ServiceType, int MasterID, int ArchiveFlag, string key, System.AsyncCallback callback, object asyncState) {
            // Starts GetARReconciliationDays asynchronously with the same eight-slot order as the
            // blocking call. The pair is finished by EndGetARReconciliationDays.
            return this.BeginInvoke("GetARReconciliationDays", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        InsuranceID,
                        ServiceType,
                        MasterID,
                        ArchiveFlag,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARReconciliationDays(System.IAsyncResult asyncResult) {
            // Blocks until the request started by BeginGetARReconciliationDays completes, and
            // rethrows its exception if it failed.
            object[] results = this.EndInvoke(asyncResult);
            // The first response element is the DataSet the service returned.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARReconciliationDaysAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, int InsuranceID, int ServiceType, int MasterID, int ArchiveFlag, string key) {
            // Forwards to the full overload with null as userState.
            this.GetARReconciliationDaysAsync(beginDate, endDate, facilityID, InsuranceID, ServiceType, MasterID, ArchiveFlag, key, null);
        }
        
        /// <remarks/>
        public void GetARReconciliationDaysAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, int InsuranceID, int ServiceType, int MasterID, int ArchiveFlag, string key, object userState) {
            // The callback is created once per proxy instance for this operation.
            if ((this.GetARReconciliationDaysOperationCompleted == null)) {
                this.GetARReconciliationDaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARReconciliationDaysOperationCompleted);
            }
            // Eight values in the order of GetARReconciliationDays' parameters, with ServiceType
            // fifth. userState is handed to the base class separately.
            this.InvokeAsync("GetARReconciliationDays", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        InsuranceID,
                        ServiceType,
                        MasterID,
                        ArchiveFlag,
                        key}, this.GetARReconciliationDaysOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the finished GetARReconciliationDays call on the caller's synchronization
        /// context.
        /// </summary>
        private void OnGetARReconciliationDaysOperationCompleted(object arg) {
            // If no handler is attached, nothing is raised and the reply is lost.
            if ((this.GetARReconciliationDaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState on unchanged, inside
                // GetARReconciliationDaysCompletedEventArgs.
                this.GetARReconciliationDaysCompleted(this, new GetARReconciliationDaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARInvoiceSummaryAnalysis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARInvoiceSummaryAnalysis(System.DateTime beginBillDate, System.DateTime endBillDate, int payor, int facility, int dateFilter, int MasterID, int lc, string key) {
            // Here the date parameters are beginBillDate and endBillDate, and payor and facility
            // are plain int values without an ID suffix. Those names become the element names in
            // the request. dateFilter and lc are sent as integers exactly as given, with no
            // checking by the proxy.
            object[] results = this.Invoke("GetARInvoiceSummaryAnalysis", new object[] {
                        beginBillDate,
                        endBillDate,
                        payor,
                        facility,
                        dateFilter,
                        MasterID,
                        lc,
                        key});
            // Returns the DataSet from slot 0, or null if the service returned none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARInvoiceSummaryAnalysis(System.DateTime beginBillDate, System.DateTime endBillDate, int payor, int facility, int dateFilter, int MasterID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of GetARInvoiceSummaryAnalysis. Its eight values keep the
            // blocking method's order, from beginBillDate to key.
            return this.BeginInvoke("GetARInvoiceSummaryAnalysis", new object[] {
                        beginBillDate,
                        endBillDate,
                        payor,
                        facility,
                        dateFilter,
                        MasterID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARInvoiceSummaryAnalysis(System.IAsyncResult asyncResult) {
            // Completes the Begin call and rethrows any transport or SOAP error raised while it
            // ran.
            object[] results = this.EndInvoke(asyncResult);
            // Cast of the first reply element to DataSet, as in the blocking method.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARInvoiceSummaryAnalysisAsync(System.DateTime beginBillDate, System.DateTime endBillDate, int payor, int facility, int dateFilter, int MasterID, int lc, string key) {
            // Null userState overload; the event still fires, with UserState null.
            this.GetARInvoiceSummaryAnalysisAsync(beginBillDate, endBillDate, payor, facility, dateFilter, MasterID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetARInvoiceSummaryAnalysisAsync(System.DateTime beginBillDate, System.DateTime endBillDate, int payor, int facility, int dateFilter, int MasterID, int lc, string key, object userState) {
            // Lazy, one-time creation of the completion delegate for this operation.
            if ((this.GetARInvoiceSummaryAnalysisOperationCompleted == null)) {
                this.GetARInvoiceSummaryAnalysisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARInvoiceSummaryAnalysisOperationCompleted);
            }
            // The argument order must match GetARInvoiceSummaryAnalysis, because the base class
            // pairs values with parameters by index.
            this.InvokeAsync("GetARInvoiceSummaryAnalysis", new object[] {
                        beginBillDate,
                        endBillDate,
                        payor,
                        facility,
                        dateFilter,
                        MasterID,
                        lc,
                        key}, this.GetARInvoiceSummaryAnalysisOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion data for GetARInvoiceSummaryAnalysis into its own event
        /// args.
        /// </summary>
        private void OnGetARInvoiceSummaryAnalysisOperationCompleted(object arg) {
            // Handlers must be attached before the reply arrives. If none is present at that
            // moment, the result is discarded.
            if ((this.GetARInvoiceSummaryAnalysisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the proxy as sender and the four completion values copied
                // unchanged.
                this.GetARInvoiceSummaryAnalysisCompleted(this, new GetARInvoiceSummaryAnalysisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARInvoiceDetailAnalysis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARInvoiceDetailAnalysis(System.DateTime beginBillDate, System.DateTime endBillDate, int payor, int facility, string episodes, int sortOrder, int MasterID, int lc, string key) {
            // Nine values, with episodes at index 4 being the only string besides key; it is
            // passed as given, with no formatting or splitting by the proxy. sortOrder follows at
            // index 5, then MasterID, lc and key.
            object[] results = this.Invoke("GetARInvoiceDetailAnalysis", new object[] {
                        beginBillDate,
                        endBillDate,
                        payor,
                        facility,
                        episodes,
                        sortOrder,
                        MasterID,
                        lc,
                        key});
            // Slot 0 of the response is the returned DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARInvoiceDetailAnalysis(System.DateTime beginBillDate, System.DateTime endBillDate, int payor, int facility, string episodes, int sortOrder, int MasterID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Same nine-value array as the blocking call, in the same order. callback and
            // asyncState stay on the client side.
            return this.BeginInvoke("GetARInvoiceDetailAnalysis", new object[] {
                        beginBillDate,
                        endBillDate,
                        payor,
                        facility,
                        episodes,
                        sortOrder,
                        MasterID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARInvoiceDetailAnalysis(System.IAsyncResult asyncResult) {
            // Must be given the IAsyncResult from BeginGetARInvoiceDetailAnalysis. Failures of the
            // request are thrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Unpacks the DataSet from the first element of the response.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARInvoiceDetailAnalysisAsync(System.DateTime beginBillDate, System.DateTime endBillDate, int payor, int facility, string episodes, int sortOrder, int MasterID, int lc, string key) {
            // Forwards with a null userState to the overload that does the work.
            this.GetARInvoiceDetailAnalysisAsync(beginBillDate, endBillDate, payor, facility, episodes, sortOrder, MasterID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetARInvoiceDetailAnalysisAsync(System.DateTime beginBillDate, System.DateTime endBillDate, int payor, int facility, string episodes, int sortOrder, int MasterID, int lc, string key, object userState) {
            // Creates the completion delegate only on the first Async call.
            if ((this.GetARInvoiceDetailAnalysisOperationCompleted == null)) {
                this.GetARInvoiceDetailAnalysisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARInvoiceDetailAnalysisOperationCompleted);
            }
            // The argument layout mirrors GetARInvoiceDetailAnalysis exactly, with episodes fifth
            // and key last.
            this.InvokeAsync("GetARInvoiceDetailAnalysis", new object[] {
                        beginBillDate,
                        endBillDate,
                        payor,
                        facility,
                        episodes,
                        sortOrder,
                        MasterID,
                        lc,
                        key}, this.GetARInvoiceDetailAnalysisOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetARInvoiceDetailAnalysis, run on the captured synchronization
        /// context.
        /// </summary>
        private void OnGetARInvoiceDetailAnalysisOperationCompleted(object arg) {
            // Raises nothing if no handler is subscribed.
            if ((this.GetARInvoiceDetailAnalysisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands handlers GetARInvoiceDetailAnalysisCompletedEventArgs built from the raw
                // completion data.
                this.GetARInvoiceDetailAnalysisCompleted(this, new GetARInvoiceDetailAnalysisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARMedicareDaysAndRevenue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARMedicareDaysAndRevenue(System.DateTime beginDate, System.DateTime endDate, int facilityID, int orgUnitID, int lc, string key) {
            // Six values: the two dates, facilityID, orgUnitID, lc and key. Unlike
            // GetARDaysAndRevenue, this operation takes no payor or MasterID value.
            object[] results = this.Invoke("GetARMedicareDaysAndRevenue", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        orgUnitID,
                        lc,
                        key});
            // Returns the deserialized DataSet, or null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARMedicareDaysAndRevenue(System.DateTime beginDate, System.DateTime endDate, int facilityID, int orgUnitID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start, using the same six-value order as GetARMedicareDaysAndRevenue.
            return this.BeginInvoke("GetARMedicareDaysAndRevenue", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        orgUnitID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARMedicareDaysAndRevenue(System.IAsyncResult asyncResult) {
            // Waits for and finishes the Begin call, and rethrows any error it met.
            object[] results = this.EndInvoke(asyncResult);
            // Takes the DataSet from the first slot of the reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARMedicareDaysAndRevenueAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, int orgUnitID, int lc, string key) {
            // Overload without userState; it forwards with null.
            this.GetARMedicareDaysAndRevenueAsync(beginDate, endDate, facilityID, orgUnitID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetARMedicareDaysAndRevenueAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, int orgUnitID, int lc, string key, object userState) {
            // The delegate for this operation is built on the first Async call only.
            if ((this.GetARMedicareDaysAndRevenueOperationCompleted == null)) {
                this.GetARMedicareDaysAndRevenueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARMedicareDaysAndRevenueOperationCompleted);
            }
            // Values are positional, so facilityID must stay third and orgUnitID fourth to match
            // the blocking method's parameters.
            this.InvokeAsync("GetARMedicareDaysAndRevenue", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        orgUnitID,
                        lc,
                        key}, this.GetARMedicareDaysAndRevenueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the GetARMedicareDaysAndRevenue outcome to subscribers on the starting context.
        /// </summary>
        private void OnGetARMedicareDaysAndRevenueOperationCompleted(object arg) {
            // Without a subscriber, the outcome, including errors, is not reported.
            if ((this.GetARMedicareDaysAndRevenueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds GetARMedicareDaysAndRevenueCompletedEventArgs from the four completion
                // values and raises the event.
                this.GetARMedicareDaysAndRevenueCompleted(this, new GetARMedicareDaysAndRevenueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARDaysAndRevenue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARDaysAndRevenue(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int FacilityID, int OrgUnitID, int MasterID, int lc, string Key) {
            // The parameters here are capitalised, BeginDate, EndDate, PayorID and Key among them.
            // In Wrapped literal style those names become the element names, so this request's key
            // element is spelled Key, while the other operations send key.
            object[] results = this.Invoke("GetARDaysAndRevenue", new object[] {
                        BeginDate,
                        EndDate,
                        PayorID,
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        lc,
                        Key});
            // Extracts the DataSet from the first element of the response.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARDaysAndRevenue(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int FacilityID, int OrgUnitID, int MasterID, int lc, string Key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of GetARDaysAndRevenue, with the eight values in the same order as
            // the blocking call.
            return this.BeginInvoke("GetARDaysAndRevenue", new object[] {
                        BeginDate,
                        EndDate,
                        PayorID,
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        lc,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARDaysAndRevenue(System.IAsyncResult asyncResult) {
            // Completes the asynchronous request and throws if it failed.
            object[] results = this.EndInvoke(asyncResult);
            // Returns slot 0 cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARDaysAndRevenueAsync(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int FacilityID, int OrgUnitID, int MasterID, int lc, string Key) {
            // Supplies null for userState.
            this.GetARDaysAndRevenueAsync(BeginDate, EndDate, PayorID, FacilityID, OrgUnitID, MasterID, lc, Key, null);
        }
        
        /// <remarks/>
        public void GetARDaysAndRevenueAsync(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int FacilityID, int OrgUnitID, int MasterID, int lc, string Key, object userState) {
            // Lazily creates the completion delegate for GetARDaysAndRevenue.
            if ((this.GetARDaysAndRevenueOperationCompleted == null)) {
                this.GetARDaysAndRevenueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARDaysAndRevenueOperationCompleted);
            }
            // PayorID sits at index 2, ahead of FacilityID, matching the blocking method's
            // parameter order.
            this.InvokeAsync("GetARDaysAndRevenue", new object[] {
                        BeginDate,
                        EndDate,
                        PayorID,
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        lc,
                        Key}, this.GetARDaysAndRevenueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetARDaysAndRevenueCompleted once the asynchronous request ends.
        /// </summary>
        private void OnGetARDaysAndRevenueOperationCompleted(object arg) {
            // No handler attached means no notification at all.
            if ((this.GetARDaysAndRevenueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array and state flow through unchanged into the operation's own args
                // type.
                this.GetARDaysAndRevenueCompleted(this, new GetARDaysAndRevenueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARDaysAndRevenueDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARDaysAndRevenueDetail(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int FacilityID, int OrgUnitID, int MasterID, int SortOrder, int lc, string Key) {
            // Same as GetARDaysAndRevenue plus SortOrder at index 6, so lc moves to index 7 and
            // Key to index 8.
            object[] results = this.Invoke("GetARDaysAndRevenueDetail", new object[] {
                        BeginDate,
                        EndDate,
                        PayorID,
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        SortOrder,
                        lc,
                        Key});
            // Returns the first response element as a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARDaysAndRevenueDetail(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int FacilityID, int OrgUnitID, int MasterID, int SortOrder, int lc, string Key, System.AsyncCallback callback, object asyncState) {
            // Begins GetARDaysAndRevenueDetail with the same nine-value layout, SortOrder
            // included.
            return this.BeginInvoke("GetARDaysAndRevenueDetail", new object[] {
                        BeginDate,
                        EndDate,
                        PayorID,
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        SortOrder,
                        lc,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARDaysAndRevenueDetail(System.IAsyncResult asyncResult) {
            // Ends the Begin call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Same unpacking as in GetARDaysAndRevenueDetail.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARDaysAndRevenueDetailAsync(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int FacilityID, int OrgUnitID, int MasterID, int SortOrder, int lc, string Key) {
            // Null userState forwarding overload.
            this.GetARDaysAndRevenueDetailAsync(BeginDate, EndDate, PayorID, FacilityID, OrgUnitID, MasterID, SortOrder, lc, Key, null);
        }
        
        /// <remarks/>
        public void GetARDaysAndRevenueDetailAsync(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int FacilityID, int OrgUnitID, int MasterID, int SortOrder, int lc, string Key, object userState) {
            // Creates the delegate once and reuses it for later calls of this operation.
            if ((this.GetARDaysAndRevenueDetailOperationCompleted == null)) {
                this.GetARDaysAndRevenueDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARDaysAndRevenueDetailOperationCompleted);
            }
            // The nine values must keep the blocking method's order, with SortOrder between
            // MasterID and lc.
            this.InvokeAsync("GetARDaysAndRevenueDetail", new object[] {
                        BeginDate,
                        EndDate,
                        PayorID,
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        SortOrder,
                        lc,
                        Key}, this.GetARDaysAndRevenueDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion step for GetARDaysAndRevenueDetail, run through the captured context.
        /// </summary>
        private void OnGetARDaysAndRevenueDetailOperationCompleted(object arg) {
            // The reply is dropped if no one is subscribed.
            if ((this.GetARDaysAndRevenueDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with GetARDaysAndRevenueDetailCompletedEventArgs.
                this.GetARDaysAndRevenueDetailCompleted(this, new GetARDaysAndRevenueDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARMedicareDaysAndRevenueDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARMedicareDaysAndRevenueDetail(System.DateTime beginDate, System.DateTime endDate, int xAcuityID, int facilityID, int orgUnitID, int SortOrder, int lc, string key) {
            // xAcuityID is the third value, placed before facilityID and orgUnitID, and SortOrder
            // precedes lc. The eight positions run from beginDate at 0 to key at 7.
            object[] results = this.Invoke("GetARMedicareDaysAndRevenueDetail", new object[] {
                        beginDate,
                        endDate,
                        xAcuityID,
                        facilityID,
                        orgUnitID,
                        SortOrder,
                        lc,
                        key});
            // The returned DataSet sits in the first element.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARMedicareDaysAndRevenueDetail(System.DateTime beginDate, System.DateTime endDate, int xAcuityID, int facilityID, int orgUnitID, int SortOrder, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start, in the same eight-value order as
            // GetARMedicareDaysAndRevenueDetail.
            return this.BeginInvoke("GetARMedicareDaysAndRevenueDetail", new object[] {
                        beginDate,
                        endDate,
                        xAcuityID,
                        facilityID,
                        orgUnitID,
                        SortOrder,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARMedicareDaysAndRevenueDetail(System.IAsyncResult asyncResult) {
            // Finishes the Begin call and surfaces its errors.
            object[] results = this.EndInvoke(asyncResult);
            // Casts slot 0 of the reply to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARMedicareDaysAndRevenueDetailAsync(System.DateTime beginDate, System.DateTime endDate, int xAcuityID, int facilityID, int orgUnitID, int SortOrder, int lc, string key) {
            // Forwards with null as userState.
            this.GetARMedicareDaysAndRevenueDetailAsync(beginDate, endDate, xAcuityID, facilityID, orgUnitID, SortOrder, lc, key, null);
        }
        
        /// <remarks/>
        public void GetARMedicareDaysAndRevenueDetailAsync(System.DateTime beginDate, System.DateTime endDate, int xAcuityID, int facilityID, int orgUnitID, int SortOrder, int lc, string key, object userState) {
            // One-time creation of this operation's completion delegate.
            if ((this.GetARMedicareDaysAndRevenueDetailOperationCompleted == null)) {
                this.GetARMedicareDaysAndRevenueDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARMedicareDaysAndRevenueDetailOperationCompleted);
            }
            // xAcuityID must stay third so that it lines up with the blocking method's parameters.
            this.InvokeAsync("GetARMedicareDaysAndRevenueDetail", new object[] {
                        beginDate,
                        endDate,
                        xAcuityID,
                        facilityID,
                        orgUnitID,
                        SortOrder,
                        lc,
                        key}, this.GetARMedicareDaysAndRevenueDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the finished GetARMedicareDaysAndRevenueDetail call into an event.
        /// </summary>
        private void OnGetARMedicareDaysAndRevenueDetailOperationCompleted(object arg) {
            // Skipped when there is no subscriber, which loses the result and any error.
            if ((this.GetARMedicareDaysAndRevenueDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in
                // GetARMedicareDaysAndRevenueDetailCompletedEventArgs.
                this.GetARMedicareDaysAndRevenueDetailCompleted(this, new GetARMedicareDaysAndRevenueDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARMedicareDaysAndRevenueAnnual", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARMedicareDaysAndRevenueAnnual(int year, int facility, int orgUnitID, int lc, string key) {
            // Takes a year as an int rather than a date range. The five values are year, facility,
            // orgUnitID, lc and key, in that order.
            object[] results = this.Invoke("GetARMedicareDaysAndRevenueAnnual", new object[] {
                        year,
                        facility,
                        orgUnitID,
                        lc,
                        key});
            // Returns the DataSet carried in the first element of the reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetARMedicareDaysAndRevenueAnnual(int year, int facility, int orgUnitID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Begins the annual request with the same five-value order.
            return this.BeginInvoke("GetARMedicareDaysAndRevenueAnnual", new object[] {
                        year,
                        facility,
                        orgUnitID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetARMedicareDaysAndRevenueAnnual(System.IAsyncResult asyncResult) {
            // Completes the annual request and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetARMedicareDaysAndRevenueAnnualAsync(int year, int facility, int orgUnitID, int lc, string key) {
            // Forwards with a null userState.
            this.GetARMedicareDaysAndRevenueAnnualAsync(year, facility, orgUnitID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetARMedicareDaysAndRevenueAnnualAsync(int year, int facility, int orgUnitID, int lc, string key, object userState) {
            // The delegate is created once, on the first Async call of this operation.
            if ((this.GetARMedicareDaysAndRevenueAnnualOperationCompleted == null)) {
                this.GetARMedicareDaysAndRevenueAnnualOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARMedicareDaysAndRevenueAnnualOperationCompleted);
            }
            // year must stay first and key last to match GetARMedicareDaysAndRevenueAnnual's
            // parameters.
            this.InvokeAsync("GetARMedicareDaysAndRevenueAnnual", new object[] {
                        year,
                        facility,
                        orgUnitID,
                        lc,
                        key}, this.GetARMedicareDaysAndRevenueAnnualOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetARMedicareDaysAndRevenueAnnualCompleted when the asynchronous annual call
        /// ends.
        /// </summary>
        private void OnGetARMedicareDaysAndRevenueAnnualOperationCompleted(object arg) {
            // No subscriber means no notification.
            if ((this.GetARMedicareDaysAndRevenueAnnualCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values into the operation's own args type.
                this.GetARMedicareDaysAndRevenueAnnualCompleted(this, new GetARMedicareDaysAndRevenueAnnualCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGLPendingChargeReportbyPayor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGLPendingChargeReportbyPayor(int month, int year, int facility, string key) {
            // Takes month and year as separate int values, plus facility and key, and sends no lc
            // value.
            object[] results = this.Invoke("GetGLPendingChargeReportbyPayor", new object[] {
                        month,
                        year,
                        facility,
                        key});
            // Returns the DataSet from the first response element.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetGLPendingChargeReportbyPayor(int month, int year, int facility, string key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of GetGLPendingChargeReportbyPayor, with month, year, facility
            // and key in order.
            return this.BeginInvoke("GetGLPendingChargeReportbyPayor", new object[] {
                        month,
                        year,
                        facility,
                        key}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetGLPendingChargeReportbyPayor(System.IAsyncResult asyncResult) {
            // Must get the IAsyncResult from BeginGetGLPendingChargeReportbyPayor; any failure is
            // rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first reply element to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetGLPendingChargeReportbyPayorAsync(int month, int year, int facility, string key) {
            // Forwards with null as userState.
            this.GetGLPendingChargeReportbyPayorAsync(month, year, facility, key, null);
        }

        /// <remarks/>
        public void GetGLPendingChargeReportbyPayorAsync(int month, int year, int facility, string key, object userState) {
            // Lazily creates the completion delegate, as the other operations do.
            if ((this.GetGLPendingChargeReportbyPayorOperationCompleted == null)) {
                // Binds to OnGetGLPendingChargeReportbyPayorOperationCompleted, the method that
                // runs when the reply is posted back.
                this.GetGLPendingChargeReportbyPayorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGLPendingChargeReportbyPayorOperationCompleted);
            }
            // Sends the four values in parameter order, with userState passed alongside the
            // message rather than inside it.
            this.InvokeAsync("GetGLPendingChargeReportbyPayor", new object[] {
                        month,
                        year,
                        facility,
                        key}, this.GetGLPendingChargeReportbyPayorOperationCompleted, userState);
        }
    }
    
}
