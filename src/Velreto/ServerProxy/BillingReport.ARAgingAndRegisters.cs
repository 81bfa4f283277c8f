#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    public partial class BillingReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Document/literal with wrapped parameters: the request becomes one wrapper element named
        /// for the operation, and each C# parameter becomes a child element that carries the
        /// parameter's name. Renaming a parameter here therefore changes the XML the server
        /// receives, even if every caller still compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARAgingbyMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARAgingbyMonth(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key) {
            // Invoke uses the string to find this method's serialization metadata and matches the
            // array to the signature by position. The 14 entries must therefore stay in exactly
            // the declared order. The call blocks until the response arrives, and a SOAP fault or
            // transport failure surfaces as an exception here.
            object[] results = this.Invoke("GetARAgingbyMonth", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergePending,
                        key});
            // The operation has no out or ref parameters, so slot 0 of the result array is the
            // only value and holds the deserialized return DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns the IAsyncResult at once. The
        /// callback runs when the response arrives, and asyncState is handed back unchanged through
        /// the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetARAgingbyMonth(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key, System.AsyncCallback callback, object asyncState) {
            // The name passed must be "GetARAgingbyMonth", not the Begin method's own name,
            // because metadata is looked up on the attributed synchronous method. The array order
            // mirrors that method's signature.
            return this.BeginInvoke("GetARAgingbyMonth", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergePending,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginGetARAgingbyMonth and must receive that call's
        /// IAsyncResult.
        /// </summary>
        public System.Data.DataSet EndGetARAgingbyMonth(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the response has not arrived yet and rethrows any fault or
            // transport error from the request. This makes it the point where failures of the
            // Begin path become visible.
            object[] results = this.EndInvoke(asyncResult);
            // As in the synchronous path, slot 0 carries the returned DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based overload with no caller state.
        /// </summary>
        public void GetARAgingbyMonthAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key) {
            // Passes null as userState. The base class tracks pending event-based calls by their
            // state object, so a second overlapping call with no distinct state is rejected rather
            // than run.
            this.GetARAgingbyMonthAsync(orgUnit, payor, asOfDate, BeginDate, EndDate, sortOrder, facility, arStatus, agingDate, IncludeAdvancePayment, IncludeAdvanceAdjustment, MasterID, MergePending, key, null);
        }
        
        /// <summary>
        /// Returns immediately, and the result arrives later through GetARAgingbyMonthCompleted.
        /// userState is echoed back in the event arguments so a caller with several requests in
        /// flight can tell them apart.
        /// </summary>
        public void GetARAgingbyMonthAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key, object userState) {
            // The delegate is created lazily and then reused by every later call. If two threads
            // race here, each builds a delegate to the same handler, so either one gives the same
            // behaviour.
            if ((this.GetARAgingbyMonthOperationCompleted == null)) {
                this.GetARAgingbyMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARAgingbyMonthOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context through
            // AsyncOperationManager. The stored callback is therefore posted back to that context,
            // for example a UI thread, and not to a worker thread.
            this.InvokeAsync("GetARAgingbyMonth", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergePending,
                        key}, this.GetARAgingbyMonthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context when a GetARAgingbyMonth request started by the event-based
        /// overloads finishes, fails or is cancelled.
        /// </summary>
        private void OnGetARAgingbyMonthOperationCompleted(object arg) {
            // With no subscribers the outcome is dropped silently, including any error, so callers
            // of the ...Async overloads must subscribe before starting the call.
            if ((this.GetARAgingbyMonthCompleted != null)) {
                // The base class always delivers its completion data as InvokeCompletedEventArgs,
                // which makes this cast the bridge to the typed event.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw result array along with the error, the cancellation flag and
                // the user state. A handler should check Error and Cancelled before it reads the
                // result.
                this.GetARAgingbyMonthCompleted(this, new GetARAgingbyMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Differs from GetARAgingbyMonth in its parameter list: it has no sortOrder, and it adds
        /// MergeEpisodes just before MergePending. The service receives it under its own SOAP
        /// action and operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARAgingbyMonth12", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARAgingbyMonth12(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergeEpisodes, int MergePending, string key) {
            // The array holds 14 entries in signature order. MergeEpisodes sits at index 11 and
            // MergePending at 12, and key is last at 13.
            object[] results = this.Invoke("GetARAgingbyMonth12", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        facility,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergeEpisodes,
                        MergePending,
                        key});
            // Slot 0 is the only result, the returned DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start for the GetARAgingbyMonth12 request. Its result is collected with
        /// EndGetARAgingbyMonth12.
        /// </summary>
        public System.IAsyncResult BeginGetARAgingbyMonth12(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergeEpisodes, int MergePending, string key, System.AsyncCallback callback, object asyncState) {
            // Uses the same operation name and the same array order as the blocking method, so
            // both paths send identical requests.
            return this.BeginInvoke("GetARAgingbyMonth12", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        facility,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergeEpisodes,
                        MergePending,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called with the IAsyncResult returned by BeginGetARAgingbyMonth12.
        /// </summary>
        public System.Data.DataSet EndGetARAgingbyMonth12(System.IAsyncResult asyncResult) {
            // Blocks until the response is in and rethrows any error raised while the request ran.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the DataSet from slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that starts the event-based call with no state object.
        /// </summary>
        public void GetARAgingbyMonth12Async(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergeEpisodes, int MergePending, string key) {
            // A null state allows only one outstanding event-based GetARAgingbyMonth12 call from
            // this client at a time.
            this.GetARAgingbyMonth12Async(orgUnit, payor, asOfDate, BeginDate, EndDate, facility, arStatus, agingDate, IncludeAdvancePayment, IncludeAdvanceAdjustment, MasterID, MergeEpisodes, MergePending, key, null);
        }
        
        /// <summary>
        /// Completion is reported through GetARAgingbyMonth12Completed, and userState comes back
        /// inside its event arguments.
        /// </summary>
        public void GetARAgingbyMonth12Async(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergeEpisodes, int MergePending, string key, object userState) {
            // The callback field is filled on first use and shared by all later calls of this
            // operation.
            if ((this.GetARAgingbyMonth12OperationCompleted == null)) {
                // Binds the callback to the handler that converts the base class's arguments into
                // this operation's event arguments.
                this.GetARAgingbyMonth12OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARAgingbyMonth12OperationCompleted);
            }
            // The completion callback is posted to the synchronization context that was current
            // when this method ran.
            this.InvokeAsync("GetARAgingbyMonth12", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        facility,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergeEpisodes,
                        MergePending,
                        key}, this.GetARAgingbyMonth12OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetARAgingbyMonth12 requests started through the event-based
        /// overloads.
        /// </summary>
        private void OnGetARAgingbyMonth12OperationCompleted(object arg) {
            // Without a subscriber nothing is raised, and an error from the call goes unreported.
            if ((this.GetARAgingbyMonth12Completed != null)) {
                // Recovers the base class's completion data from the untyped callback argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the result array, the error, the cancelled flag and the user state to the
                // operation-specific event arguments.
                this.GetARAgingbyMonth12Completed(this, new GetARAgingbyMonth12CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The facility aging-by-days request takes the extra string parameter ranges between
        /// arStatus and agingDate. It has no sortOrder.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARFacilityAgingbyDays", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARFacilityAgingbyDays(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, string ranges, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key) {
            // The ranges string is placed in the array unchanged at index 7. Nothing on this side
            // parses or checks its contents; the server interprets it.
            object[] results = this.Invoke("GetARFacilityAgingbyDays", new object[] {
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
                        MergePending,
                        key});
            // The response's single value, a DataSet, is in slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begins the facility aging-by-days request without blocking. It is finished with
        /// EndGetARFacilityAgingbyDays.
        /// </summary>
        public System.IAsyncResult BeginGetARFacilityAgingbyDays(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, string ranges, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key, System.AsyncCallback callback, object asyncState) {
            // The array must keep ranges at index 7 here as well, matching the attributed method's
            // signature.
            return this.BeginInvoke("GetARFacilityAgingbyDays", new object[] {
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
                        MergePending,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Accepts only the IAsyncResult produced by BeginGetARFacilityAgingbyDays.
        /// </summary>
        public System.Data.DataSet EndGetARFacilityAgingbyDays(System.IAsyncResult asyncResult) {
            // Waits for completion and rethrows any failure from the request.
            object[] results = this.EndInvoke(asyncResult);
            // Casts slot 0 to the DataSet the operation returns.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based request with a null user state.
        /// </summary>
        public void GetARFacilityAgingbyDaysAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, string ranges, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key) {
            // Forwards every argument in the same order and adds null as the final state object.
            this.GetARFacilityAgingbyDaysAsync(orgUnit, payor, asOfDate, BeginDate, EndDate, facility, arStatus, ranges, agingDate, IncludeAdvancePayment, IncludeAdvanceAdjustment, MasterID, MergePending, key, null);
        }
        
        /// <summary>
        /// Reports through GetARFacilityAgingbyDaysCompleted, and userState identifies this call in
        /// that event.
        /// </summary>
        public void GetARFacilityAgingbyDaysAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, string ranges, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key, object userState) {
            // Lazily creates the shared completion delegate for this operation.
            if ((this.GetARFacilityAgingbyDaysOperationCompleted == null)) {
                // Points the delegate at the handler that raises the typed event.
                this.GetARFacilityAgingbyDaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARFacilityAgingbyDaysOperationCompleted);
            }
            // Queues the request, and the result is posted back on the caller's synchronization
            // context.
            this.InvokeAsync("GetARFacilityAgingbyDays", new object[] {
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
                        MergePending,
                        key}, this.GetARFacilityAgingbyDaysOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetARFacilityAgingbyDaysCompleted once an event-based request ends.
        /// </summary>
        private void OnGetARFacilityAgingbyDaysOperationCompleted(object arg) {
            // The whole body is skipped when no handler is attached.
            if ((this.GetARFacilityAgingbyDaysCompleted != null)) {
                // The posted argument is always the base class's InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the result array, error, cancellation flag and state into the typed event
                // arguments.
                this.GetARFacilityAgingbyDaysCompleted(this, new GetARFacilityAgingbyDaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Month-bucketed counterpart of the by-days facility request. It drops ranges and sends 13
        /// values with key last.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARFacilityAgingbyMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARFacilityAgingbyMonth(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key) {
            // The array order must match the signature: orgUnit at 0, then through to key at 12.
            object[] results = this.Invoke("GetARFacilityAgingbyMonth", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        facility,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergePending,
                        key});
            // Returns the DataSet carried in slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the facility aging-by-month request.
        /// </summary>
        public System.IAsyncResult BeginGetARFacilityAgingbyMonth(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key, System.AsyncCallback callback, object asyncState) {
            // Shares the name and argument order of the blocking call.
            return this.BeginInvoke("GetARFacilityAgingbyMonth", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        facility,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergePending,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginGetARFacilityAgingbyMonth.
        /// </summary>
        public System.Data.DataSet EndGetARFacilityAgingbyMonth(System.IAsyncResult asyncResult) {
            // Blocks if needed and rethrows errors from the request.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the DataSet from slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based start with no caller state.
        /// </summary>
        public void GetARFacilityAgingbyMonthAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key) {
            // Passing null as the state limits this operation to one pending event-based call.
            this.GetARFacilityAgingbyMonthAsync(orgUnit, payor, asOfDate, BeginDate, EndDate, facility, arStatus, agingDate, IncludeAdvancePayment, IncludeAdvanceAdjustment, MasterID, MergePending, key, null);
        }
        
        /// <summary>
        /// The outcome is reported through GetARFacilityAgingbyMonthCompleted together with
        /// userState.
        /// </summary>
        public void GetARFacilityAgingbyMonthAsync(int orgUnit, int payor, System.DateTime asOfDate, System.DateTime BeginDate, System.DateTime EndDate, int facility, int arStatus, int agingDate, int IncludeAdvancePayment, int IncludeAdvanceAdjustment, int MasterID, int MergePending, string key, object userState) {
            // The delegate is built only on the first event-based call.
            if ((this.GetARFacilityAgingbyMonthOperationCompleted == null)) {
                // Wires the delegate to this operation's completion handler.
                this.GetARFacilityAgingbyMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARFacilityAgingbyMonthOperationCompleted);
            }
            // The callback runs later on the synchronization context that was captured here.
            this.InvokeAsync("GetARFacilityAgingbyMonth", new object[] {
                        orgUnit,
                        payor,
                        asOfDate,
                        BeginDate,
                        EndDate,
                        facility,
                        arStatus,
                        agingDate,
                        IncludeAdvancePayment,
                        IncludeAdvanceAdjustment,
                        MasterID,
                        MergePending,
                        key}, this.GetARFacilityAgingbyMonthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for event-based GetARFacilityAgingbyMonth requests.
        /// </summary>
        private void OnGetARFacilityAgingbyMonthOperationCompleted(object arg) {
            // Raises nothing when no subscriber is attached.
            if ((this.GetARFacilityAgingbyMonthCompleted != null)) {
                // Casts the posted state back to InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed event arguments from the base class's results, error,
                // cancellation flag and state.
                this.GetARFacilityAgingbyMonthCompleted(this, new GetARFacilityAgingbyMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter order is unusual: paymentEndDate comes before MasterID and
        /// paymentBeginDate. Callers and the argument arrays below must follow this signature
        /// exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAROutstandingRegister", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAROutstandingRegister(int orgUnit, System.DateTime asOfDate, int payor, int facility, int sortOrder, System.DateTime paymentEndDate, int MasterID, System.DateTime paymentBeginDate, int includeZeroBalance, string key) {
            // Position matters: index 5 holds paymentEndDate and index 7 holds paymentBeginDate.
            // Swapping them in the array alone would send each date under the other's element
            // name.
            object[] results = this.Invoke("GetAROutstandingRegister", new object[] {
                        orgUnit,
                        asOfDate,
                        payor,
                        facility,
                        sortOrder,
                        paymentEndDate,
                        MasterID,
                        paymentBeginDate,
                        includeZeroBalance,
                        key});
            // Slot 0 holds the register DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of the outstanding-register request, with the same unusual date
        /// order.
        /// </summary>
        public System.IAsyncResult BeginGetAROutstandingRegister(int orgUnit, System.DateTime asOfDate, int payor, int facility, int sortOrder, System.DateTime paymentEndDate, int MasterID, System.DateTime paymentBeginDate, int includeZeroBalance, string key, System.AsyncCallback callback, object asyncState) {
            // Must keep paymentEndDate at index 5 and paymentBeginDate at index 7, as in the
            // blocking call.
            return this.BeginInvoke("GetAROutstandingRegister", new object[] {
                        orgUnit,
                        asOfDate,
                        payor,
                        facility,
                        sortOrder,
                        paymentEndDate,
                        MasterID,
                        paymentBeginDate,
                        includeZeroBalance,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a call started by BeginGetAROutstandingRegister.
        /// </summary>
        public System.Data.DataSet EndGetAROutstandingRegister(System.IAsyncResult asyncResult) {
            // Surfaces any fault from the request as an exception.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the register DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based register request with no state.
        /// </summary>
        public void GetAROutstandingRegisterAsync(int orgUnit, System.DateTime asOfDate, int payor, int facility, int sortOrder, System.DateTime paymentEndDate, int MasterID, System.DateTime paymentBeginDate, int includeZeroBalance, string key) {
            // Adds null as userState after forwarding the ten arguments in order.
            this.GetAROutstandingRegisterAsync(orgUnit, asOfDate, payor, facility, sortOrder, paymentEndDate, MasterID, paymentBeginDate, includeZeroBalance, key, null);
        }
        
        /// <summary>
        /// Completion is delivered through GetAROutstandingRegisterCompleted.
        /// </summary>
        public void GetAROutstandingRegisterAsync(int orgUnit, System.DateTime asOfDate, int payor, int facility, int sortOrder, System.DateTime paymentEndDate, int MasterID, System.DateTime paymentBeginDate, int includeZeroBalance, string key, object userState) {
            // Creates the shared completion delegate once per client instance.
            if ((this.GetAROutstandingRegisterOperationCompleted == null)) {
                // Targets the handler that raises the typed register event.
                this.GetAROutstandingRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAROutstandingRegisterOperationCompleted);
            }
            // The ten values follow the signature order, and the completion is posted to the
            // captured context.
            this.InvokeAsync("GetAROutstandingRegister", new object[] {
                        orgUnit,
                        asOfDate,
                        payor,
                        facility,
                        sortOrder,
                        paymentEndDate,
                        MasterID,
                        paymentBeginDate,
                        includeZeroBalance,
                        key}, this.GetAROutstandingRegisterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for finished event-based register requests.
        /// </summary>
        private void OnGetAROutstandingRegisterOperationCompleted(object arg) {
            // Skips raising the event when nothing is subscribed.
            if ((this.GetAROutstandingRegisterCompleted != null)) {
                // Unpacks the base class's completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancellation flag and state on to subscribers.
                this.GetAROutstandingRegisterCompleted(this, new GetAROutstandingRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Journal request keyed by facilityID rather than orgUnit. It sends seven values: a date
        /// span, sortOrder, PayorID, MasterID and key.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARChargeAllowanceJournal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARChargeAllowanceJournal(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int PayorID, int MasterID, string key) {
            // The seven entries mirror the signature one to one, with key at index 6.
            object[] results = this.Invoke("GetARChargeAllowanceJournal", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        sortOrder,
                        PayorID,
                        MasterID,
                        key});
            // Returns the DataSet from slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begins the charge-allowance journal request.
        /// </summary>
        public System.IAsyncResult BeginGetARChargeAllowanceJournal(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int PayorID, int MasterID, string key, System.AsyncCallback callback, object asyncState) {
            // Same operation name and argument order as the blocking call.
            return this.BeginInvoke("GetARChargeAllowanceJournal", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        sortOrder,
                        PayorID,
                        MasterID,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginGetARChargeAllowanceJournal.
        /// </summary>
        public System.Data.DataSet EndGetARChargeAllowanceJournal(System.IAsyncResult asyncResult) {
            // Waits for and rethrows any failure of the request.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the journal DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based start with no state object.
        /// </summary>
        public void GetARChargeAllowanceJournalAsync(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int PayorID, int MasterID, string key) {
            // Forwards the seven arguments and adds a null state.
            this.GetARChargeAllowanceJournalAsync(facilityID, beginDate, endDate, sortOrder, PayorID, MasterID, key, null);
        }
        
        /// <summary>
        /// Reports through GetARChargeAllowanceJournalCompleted.
        /// </summary>
        public void GetARChargeAllowanceJournalAsync(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int PayorID, int MasterID, string key, object userState) {
            // Lazily creates the reusable completion delegate.
            if ((this.GetARChargeAllowanceJournalOperationCompleted == null)) {
                // Binds it to this operation's handler.
                this.GetARChargeAllowanceJournalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARChargeAllowanceJournalOperationCompleted);
            }
            // The request is queued, and completion returns on the captured context.
            this.InvokeAsync("GetARChargeAllowanceJournal", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        sortOrder,
                        PayorID,
                        MasterID,
                        key}, this.GetARChargeAllowanceJournalOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an event-based journal request completes.
        /// </summary>
        private void OnGetARChargeAllowanceJournalOperationCompleted(object arg) {
            // Does nothing without subscribers.
            if ((this.GetARChargeAllowanceJournalCompleted != null)) {
                // Retrieves the base class's completion arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with result, error, cancellation flag and state.
                this.GetARChargeAllowanceJournalCompleted(this, new GetARChargeAllowanceJournalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like the charge-allowance journal, but it inserts transCodeID at index 4 ahead of
        /// PayorID, giving eight values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARPaymentAdjustmentJournal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARPaymentAdjustmentJournal(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int transCodeID, int PayorID, int MasterID, string key) {
            // The order is facilityID, beginDate, endDate, sortOrder, transCodeID, PayorID,
            // MasterID, key. Moving transCodeID would shift the values of PayorID and MasterID
            // onto the wrong elements.
            object[] results = this.Invoke("GetARPaymentAdjustmentJournal", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        sortOrder,
                        transCodeID,
                        PayorID,
                        MasterID,
                        key});
            // Returns the DataSet from slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the payment-adjustment journal request.
        /// </summary>
        public System.IAsyncResult BeginGetARPaymentAdjustmentJournal(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int transCodeID, int PayorID, int MasterID, string key, System.AsyncCallback callback, object asyncState) {
            // Keeps transCodeID at index 4 to match the attributed signature.
            return this.BeginInvoke("GetARPaymentAdjustmentJournal", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        sortOrder,
                        transCodeID,
                        PayorID,
                        MasterID,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetARPaymentAdjustmentJournal call.
        /// </summary>
        public System.Data.DataSet EndGetARPaymentAdjustmentJournal(System.IAsyncResult asyncResult) {
            // Rethrows any error from the request.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the journal DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based request without state.
        /// </summary>
        public void GetARPaymentAdjustmentJournalAsync(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int transCodeID, int PayorID, int MasterID, string key) {
            // Null state means only one such call may be pending at a time.
            this.GetARPaymentAdjustmentJournalAsync(facilityID, beginDate, endDate, sortOrder, transCodeID, PayorID, MasterID, key, null);
        }
        
        /// <summary>
        /// Delivers its outcome through GetARPaymentAdjustmentJournalCompleted.
        /// </summary>
        public void GetARPaymentAdjustmentJournalAsync(int facilityID, System.DateTime beginDate, System.DateTime endDate, int sortOrder, int transCodeID, int PayorID, int MasterID, string key, object userState) {
            // Builds the completion delegate on first use only.
            if ((this.GetARPaymentAdjustmentJournalOperationCompleted == null)) {
                // Targets this operation's completion handler.
                this.GetARPaymentAdjustmentJournalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARPaymentAdjustmentJournalOperationCompleted);
            }
            // Sends the eight values, and completion is posted to the caller's context.
            this.InvokeAsync("GetARPaymentAdjustmentJournal", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        sortOrder,
                        transCodeID,
                        PayorID,
                        MasterID,
                        key}, this.GetARPaymentAdjustmentJournalOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for event-based payment-adjustment requests.
        /// </summary>
        private void OnGetARPaymentAdjustmentJournalOperationCompleted(object arg) {
            // Returns silently if no handler is attached.
            if ((this.GetARPaymentAdjustmentJournalCompleted != null)) {
                // Casts the posted argument to the base class's completion type.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with the forwarded result and status.
                this.GetARPaymentAdjustmentJournalCompleted(this, new GetARPaymentAdjustmentJournalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Cash recap request over a date span. xPaymentTransactionID and GroupByBatch are sent as
        /// plain integers with no check on this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARCashRecapReportByDay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARCashRecapReportByDay(int facilityID, System.DateTime beginDate, System.DateTime endDate, int xPaymentTransactionID, int GroupByBatch, string key) {
            // Six values in signature order, with key last at index 5.
            object[] results = this.Invoke("GetARCashRecapReportByDay", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        xPaymentTransactionID,
                        GroupByBatch,
                        key});
            // Returns the recap DataSet from slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begins the cash recap request asynchronously.
        /// </summary>
        public System.IAsyncResult BeginGetARCashRecapReportByDay(int facilityID, System.DateTime beginDate, System.DateTime endDate, int xPaymentTransactionID, int GroupByBatch, string key, System.AsyncCallback callback, object asyncState) {
            // Mirrors the blocking call's name and argument order.
            return this.BeginInvoke("GetARCashRecapReportByDay", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        xPaymentTransactionID,
                        GroupByBatch,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginGetARCashRecapReportByDay.
        /// </summary>
        public System.Data.DataSet EndGetARCashRecapReportByDay(System.IAsyncResult asyncResult) {
            // Blocks until done and rethrows failures.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the recap DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based recap request with no state.
        /// </summary>
        public void GetARCashRecapReportByDayAsync(int facilityID, System.DateTime beginDate, System.DateTime endDate, int xPaymentTransactionID, int GroupByBatch, string key) {
            // Forwards the six arguments and adds null as userState.
            this.GetARCashRecapReportByDayAsync(facilityID, beginDate, endDate, xPaymentTransactionID, GroupByBatch, key, null);
        }
        
        /// <summary>
        /// Completion arrives through GetARCashRecapReportByDayCompleted.
        /// </summary>
        public void GetARCashRecapReportByDayAsync(int facilityID, System.DateTime beginDate, System.DateTime endDate, int xPaymentTransactionID, int GroupByBatch, string key, object userState) {
            // The delegate is created once and reused.
            if ((this.GetARCashRecapReportByDayOperationCompleted == null)) {
                // Points it at the recap completion handler.
                this.GetARCashRecapReportByDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARCashRecapReportByDayOperationCompleted);
            }
            // Queues the request, and the result is posted to the captured context.
            this.InvokeAsync("GetARCashRecapReportByDay", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        xPaymentTransactionID,
                        GroupByBatch,
                        key}, this.GetARCashRecapReportByDayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for finished event-based cash recap requests.
        /// </summary>
        private void OnGetARCashRecapReportByDayOperationCompleted(object arg) {
            // Skips raising the event without subscribers.
            if ((this.GetARCashRecapReportByDayCompleted != null)) {
                // Recovers the completion data from the untyped argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with result, error, cancellation flag and state.
                this.GetARCashRecapReportByDayCompleted(this, new GetARCashRecapReportByDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The smallest request in this group: a facility, a date span and key, four values in all.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARChargeReportByDay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARChargeReportByDay(int facilityID, System.DateTime beginDate, System.DateTime endDate, string key) {
            // Four entries in signature order.
            object[] results = this.Invoke("GetARChargeReportByDay", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        key});
            // Returns the DataSet from slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the charge-report request without blocking.
        /// </summary>
        public System.IAsyncResult BeginGetARChargeReportByDay(int facilityID, System.DateTime beginDate, System.DateTime endDate, string key, System.AsyncCallback callback, object asyncState) {
            // Same name and order as the blocking call.
            return this.BeginInvoke("GetARChargeReportByDay", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetARChargeReportByDay call.
        /// </summary>
        public System.Data.DataSet EndGetARChargeReportByDay(System.IAsyncResult asyncResult) {
            // Rethrows any error raised during the request.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the charge-report DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based start with no state object.
        /// </summary>
        public void GetARChargeReportByDayAsync(int facilityID, System.DateTime beginDate, System.DateTime endDate, string key) {
            // Adds a null state after the four arguments.
            this.GetARChargeReportByDayAsync(facilityID, beginDate, endDate, key, null);
        }
        
        /// <summary>
        /// Reports through GetARChargeReportByDayCompleted.
        /// </summary>
        public void GetARChargeReportByDayAsync(int facilityID, System.DateTime beginDate, System.DateTime endDate, string key, object userState) {
            // Lazily creates the shared completion delegate.
            if ((this.GetARChargeReportByDayOperationCompleted == null)) {
                // Binds it to the charge-report handler.
                this.GetARChargeReportByDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetARChargeReportByDayOperationCompleted);
            }
            // Sends the request, and the callback runs on the captured context.
            this.InvokeAsync("GetARChargeReportByDay", new object[] {
                        facilityID,
                        beginDate,
                        endDate,
                        key}, this.GetARChargeReportByDayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for event-based charge-report requests.
        /// </summary>
        private void OnGetARChargeReportByDayOperationCompleted(object arg) {
            // Nothing is raised without a subscriber.
            if ((this.GetARChargeReportByDayCompleted != null)) {
                // Casts the posted state to the base class's completion arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with result and status.
                this.GetARChargeReportByDayCompleted(this, new GetARChargeReportByDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The only request here whose first parameter is a string, episodeID, rather than a
        /// numeric id. It is followed by the as-of date, sortOrder, facilityID and key.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARResidentRegisterByEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARResidentRegisterByEpisode(string episodeID, System.DateTime asOfDate, int sortOrder, int facilityID, string key) {
            // Five values in signature order, with episodeID sent as text at index 0.
            object[] results = this.Invoke("GetARResidentRegisterByEpisode", new object[] {
                        episodeID,
                        asOfDate,
                        sortOrder,
                        facilityID,
                        key});
            // Returns the register DataSet from slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begins the episode register request without blocking.
        /// </summary>
        public System.IAsyncResult BeginGetARResidentRegisterByEpisode(string episodeID, System.DateTime asOfDate, int sortOrder, int facilityID, string key, System.AsyncCallback callback, object asyncState) {
            // Keeps the same operation name and order as the blocking call.
            return this.BeginInvoke("GetARResidentRegisterByEpisode", new object[] {
                        episodeID,
                        asOfDate,
                        sortOrder,
                        facilityID,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetARResidentRegisterByEpisode call.
        /// </summary>
        public System.Data.DataSet EndGetARResidentRegisterByEpisode(System.IAsyncResult asyncResult) {
            // Waits for the response and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the register DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Event-based start of the episode register request with no caller state.
        /// </summary>
        public void GetARResidentRegisterByEpisodeAsync(string episodeID, System.DateTime asOfDate, int sortOrder, int facilityID, string key) {
            // Delegates to the overload that takes userState and passes null, so only one such
            // call can be pending at a time.
            this.GetARResidentRegisterByEpisodeAsync(episodeID, asOfDate, sortOrder, facilityID, key, null);
        }
    }
}

#pragma warning restore 1591
