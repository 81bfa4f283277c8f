/*
 * Client-side SOAP proxy calls for a reporting web service. Each remote operation is exposed in up
 * to three forms: a blocking call, a Begin/End pair, and an event-based Async overload pair. All
 * three funnel into SoapHttpClientProtocol's Invoke, BeginInvoke/EndInvoke or InvokeAsync, passing
 * the operation name and an argument array in declared order. The first element of the object[]
 * that comes back is cast to DataSet, or to string[] for the private statement select. On the
 * event-based path, per-operation SendOrPostCallback fields are created on first use and feed
 * per-operation handlers, which wrap InvokeCompletedEventArgs into typed args and raise the
 * matching Completed event.
 */
namespace Velreto.ServerProxy {
    using System.Data;
    public partial class BillingReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginRptCollectionAccountAssignment(System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking and returns the IAsyncResult that must later go
            // to EndRptCollectionAccountAssignment on this same instance. The operation name must
            // match a method of this class that carries a SoapDocumentMethodAttribute, because the
            // base class finds its serialization metadata by that name. The array order must also
            // match that method's parameters.
            return this.BeginInvoke("RptCollectionAccountAssignment", new object[] {
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptCollectionAccountAssignment(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the call if it has not finished, and rethrows any transport
            // failure or SOAP fault raised during it, so errors surface here rather than in Begin.
            // Element 0 is the operation's return value; a null passes through the cast as null,
            // while a value of another type throws InvalidCastException.
            return ((DataSet) (this.EndInvoke(asyncResult)[0]));
        }
        
        /// <remarks/>
        public void RptCollectionAccountAssignmentAsync(System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, string key) {
            // Forwards to the overload below with a null userState, so the completion event's
            // UserState is null and overlapping calls cannot be told apart by it.
            this.RptCollectionAccountAssignmentAsync(BeginDate, EndDate, SortOrder, FacilityID, key, null);
        }
        
        /// <remarks/>
        public void RptCollectionAccountAssignmentAsync(System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, string key, object userState) {
            // The delegate is built only on the first event-based call and then kept in the field,
            // so every later call for this operation reuses it and all completions route through
            // OnRptCollectionAccountAssignmentOperationCompleted.
            if ((this.RptCollectionAccountAssignmentOperationCompleted == null)) {
                this.RptCollectionAccountAssignmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptCollectionAccountAssignmentOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange ends, the base class posts the shared
            // callback with an InvokeCompletedEventArgs through the synchronization context
            // current at this call, so a call made on a UI thread completes on that thread.
            this.InvokeAsync("RptCollectionAccountAssignment", new object[] {
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        key}, this.RptCollectionAccountAssignmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished event-based call, whether it succeeded, failed or was
        /// cancelled; arg is the InvokeCompletedEventArgs supplied by the base class.
        /// </summary>
        private void OnRptCollectionAccountAssignmentOperationCompleted(object arg) {
            // With no subscriber the result, and any error it carries, is dropped without anything
            // being thrown to the caller.
            if ((this.RptCollectionAccountAssignmentCompleted != null)) {
                // The cast holds because InvokeAsync always posts this callback with
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into the typed
                // args; a failure arrives through Error instead of being thrown from this handler.
                this.RptCollectionAccountAssignmentCompleted(this, new RptCollectionAccountAssignmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptGLTransactionDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptGLTransactionDetail(System.DateTime BeginDate, System.DateTime EndDate, string Accounts, int GLType, int FacilityID, string key) {
            // Blocking call: serializes the six arguments into a wrapped document-literal request
            // for the operation named in the attribute above, waits for the response, and throws
            // on a transport failure or SOAP fault. Accounts is sent as a plain string, so any
            // format it needs is set by the server.
            object[] results = this.Invoke("RptGLTransactionDetail", new object[] {
                        BeginDate,
                        EndDate,
                        Accounts,
                        GLType,
                        FacilityID,
                        key});
            // The single return value sits at index 0 of the results; EndRptGLTransactionDetail
            // casts the same way and must be kept in step with this cast if the return type
            // changes.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptGLTransactionDetail(System.DateTime BeginDate, System.DateTime EndDate, string Accounts, int GLType, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            // Uses the same argument order as the blocking RptGLTransactionDetail; reordering
            // either array without the other would bind values to the wrong SOAP parameters.
            return this.BeginInvoke("RptGLTransactionDetail", new object[] {
                        BeginDate,
                        EndDate,
                        Accounts,
                        GLType,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptGLTransactionDetail(System.IAsyncResult asyncResult) {
            // Must get the IAsyncResult returned by BeginRptGLTransactionDetail on this instance;
            // it waits for completion and rethrows any fault from the call.
            object[] results = this.EndInvoke(asyncResult);
            // As in the blocking form, a null return passes through as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptGLTransactionDetailAsync(System.DateTime BeginDate, System.DateTime EndDate, string Accounts, int GLType, int FacilityID, string key) {
            // For example, RptGLTransactionDetailAsync(b, e, "x", 1, 5, k) becomes the
            // seven-argument overload with userState null, and its result later arrives through
            // RptGLTransactionDetailCompleted.
            this.RptGLTransactionDetailAsync(BeginDate, EndDate, Accounts, GLType, FacilityID, key, null);
        }
        
        /// <remarks/>
        public void RptGLTransactionDetailAsync(System.DateTime BeginDate, System.DateTime EndDate, string Accounts, int GLType, int FacilityID, string key, object userState) {
            // One-time, lazy creation of this operation's completion delegate; every later call
            // reuses the stored instance.
            if ((this.RptGLTransactionDetailOperationCompleted == null)) {
                this.RptGLTransactionDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptGLTransactionDetailOperationCompleted);
            }
            // Sends the same array as the blocking call together with the shared delegate;
            // userState is not sent to the server and comes back unchanged in the completion args.
            this.InvokeAsync("RptGLTransactionDetail", new object[] {
                        BeginDate,
                        EndDate,
                        Accounts,
                        GLType,
                        FacilityID,
                        key}, this.RptGLTransactionDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the untyped completion callback to the typed RptGLTransactionDetailCompleted
        /// event.
        /// </summary>
        private void OnRptGLTransactionDetailOperationCompleted(object arg) {
            // No subscriber means the outcome is silently discarded.
            if ((this.RptGLTransactionDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args hold the raw results array; an error or cancellation travels in
                // Error and Cancelled rather than as an exception here.
                this.RptGLTransactionDetailCompleted(this, new RptGLTransactionDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptCollectionHistoryView", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptCollectionHistoryView(string Episodes, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, int IncludeCall, int IncludeLetter, int IncludeEscalate, int IncludeFollowup, int IncludeOnHold, int IncludeGeneral, int SortOrder, int FacilityID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, string key) {
            // Sends nineteen values in the order of the parameter list. The Include flags and the
            // InHouse, Hospital, LOA and Discharged values are plain ints with no checks on this
            // side, so any allowed range is enforced only by the server. Both the note date range
            // and the discharge date range are always sent, even when a caller has no use for
            // them.
            object[] results = this.Invoke("RptCollectionHistoryView", new object[] {
                        Episodes,
                        PayorID,
                        BeginDate,
                        EndDate,
                        IncludeCall,
                        IncludeLetter,
                        IncludeEscalate,
                        IncludeFollowup,
                        IncludeOnHold,
                        IncludeGeneral,
                        SortOrder,
                        FacilityID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        key});
            // Index 0 carries the DataSet returned by the operation; a fault would already have
            // been thrown by Invoke before this line.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptCollectionHistoryView(string Episodes, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, int IncludeCall, int IncludeLetter, int IncludeEscalate, int IncludeFollowup, int IncludeOnHold, int IncludeGeneral, int SortOrder, int FacilityID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, string key, System.AsyncCallback callback, object asyncState) {
            // Same nineteen-value order as the blocking RptCollectionHistoryView; callback and
            // asyncState are kept by the base class and given back through the IAsyncResult.
            return this.BeginInvoke("RptCollectionHistoryView", new object[] {
                        Episodes,
                        PayorID,
                        BeginDate,
                        EndDate,
                        IncludeCall,
                        IncludeLetter,
                        IncludeEscalate,
                        IncludeFollowup,
                        IncludeOnHold,
                        IncludeGeneral,
                        SortOrder,
                        FacilityID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptCollectionHistoryView(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the call started by BeginRptCollectionHistoryView, so
            // callers should wrap this call, not the Begin, in their error handling.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptCollectionHistoryViewAsync(string Episodes, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, int IncludeCall, int IncludeLetter, int IncludeEscalate, int IncludeFollowup, int IncludeOnHold, int IncludeGeneral, int SortOrder, int FacilityID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, string key) {
            // Forwards every argument unchanged and adds a null userState.
            this.RptCollectionHistoryViewAsync(Episodes, PayorID, BeginDate, EndDate, IncludeCall, IncludeLetter, IncludeEscalate, IncludeFollowup, IncludeOnHold, IncludeGeneral, SortOrder, FacilityID, InHouse, Hospital, LOA, Discharged, DischargeBeginDate, DischargeEndDate, key, null);
        }
        
        /// <remarks/>
        public void RptCollectionHistoryViewAsync(string Episodes, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, int IncludeCall, int IncludeLetter, int IncludeEscalate, int IncludeFollowup, int IncludeOnHold, int IncludeGeneral, int SortOrder, int FacilityID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, string key, object userState) {
            // Lazy, one-time set-up of the delegate shared by all event-based calls to this
            // operation.
            if ((this.RptCollectionHistoryViewOperationCompleted == null)) {
                this.RptCollectionHistoryViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptCollectionHistoryViewOperationCompleted);
            }
            // Returns immediately; completion comes through
            // OnRptCollectionHistoryViewOperationCompleted on the caller's synchronization
            // context.
            this.InvokeAsync("RptCollectionHistoryView", new object[] {
                        Episodes,
                        PayorID,
                        BeginDate,
                        EndDate,
                        IncludeCall,
                        IncludeLetter,
                        IncludeEscalate,
                        IncludeFollowup,
                        IncludeOnHold,
                        IncludeGeneral,
                        SortOrder,
                        FacilityID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        key}, this.RptCollectionHistoryViewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once per finished asynchronous RptCollectionHistoryView call, whatever its
        /// outcome.
        /// </summary>
        private void OnRptCollectionHistoryViewOperationCompleted(object arg) {
            // Skips raising when nobody is subscribed, which also hides any error the call
            // produced.
            if ((this.RptCollectionHistoryViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base-class args so the subscriber sees the same Results, Error,
                // Cancelled and UserState.
                this.RptCollectionHistoryViewCompleted(this, new RptCollectionHistoryViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptCollectionSummaryView", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptCollectionSummaryView(int OrgUnitID, int PayorID, int IncludeActive, int IncludeDischarge, int xCollectionAccountStatusID, decimal MinBalance, int SortOrder, int FacilityID, string key) {
            // Sends nine values. MinBalance is serialized as a decimal and
            // xCollectionAccountStatusID as a plain int, and neither is validated here.
            object[] results = this.Invoke("RptCollectionSummaryView", new object[] {
                        OrgUnitID,
                        PayorID,
                        IncludeActive,
                        IncludeDischarge,
                        xCollectionAccountStatusID,
                        MinBalance,
                        SortOrder,
                        FacilityID,
                        key});
            // Returns the DataSet at index 0, or null if the response carried none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptCollectionSummaryView(int OrgUnitID, int PayorID, int IncludeActive, int IncludeDischarge, int xCollectionAccountStatusID, decimal MinBalance, int SortOrder, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            // Argument order must match RptCollectionSummaryView and the Async overload below,
            // since the server binds by position in this array.
            return this.BeginInvoke("RptCollectionSummaryView", new object[] {
                        OrgUnitID,
                        PayorID,
                        IncludeActive,
                        IncludeDischarge,
                        xCollectionAccountStatusID,
                        MinBalance,
                        SortOrder,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptCollectionSummaryView(System.IAsyncResult asyncResult) {
            // Completes the call begun by BeginRptCollectionSummaryView, blocking if it is still
            // running and rethrowing any fault it raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptCollectionSummaryViewAsync(int OrgUnitID, int PayorID, int IncludeActive, int IncludeDischarge, int xCollectionAccountStatusID, decimal MinBalance, int SortOrder, int FacilityID, string key) {
            // Example: RptCollectionSummaryViewAsync(3, 0, 1, 0, 2, 10.5m, 1, 7, k) becomes the
            // ten-argument overload with userState null, and the result arrives later through
            // RptCollectionSummaryViewCompleted.
            this.RptCollectionSummaryViewAsync(OrgUnitID, PayorID, IncludeActive, IncludeDischarge, xCollectionAccountStatusID, MinBalance, SortOrder, FacilityID, key, null);
        }
        
        /// <remarks/>
        public void RptCollectionSummaryViewAsync(int OrgUnitID, int PayorID, int IncludeActive, int IncludeDischarge, int xCollectionAccountStatusID, decimal MinBalance, int SortOrder, int FacilityID, string key, object userState) {
            // The completion delegate is created once and kept for reuse.
            if ((this.RptCollectionSummaryViewOperationCompleted == null)) {
                this.RptCollectionSummaryViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptCollectionSummaryViewOperationCompleted);
            }
            // Passes the same nine values as the blocking call; userState comes back in the
            // completion args unchanged.
            this.InvokeAsync("RptCollectionSummaryView", new object[] {
                        OrgUnitID,
                        PayorID,
                        IncludeActive,
                        IncludeDischarge,
                        xCollectionAccountStatusID,
                        MinBalance,
                        SortOrder,
                        FacilityID,
                        key}, this.RptCollectionSummaryViewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's untyped completion into the typed
        /// RptCollectionSummaryViewCompleted event.
        /// </summary>
        private void OnRptCollectionSummaryViewOperationCompleted(object arg) {
            // When nobody is subscribed, nothing is raised and no error reaches the caller.
            if ((this.RptCollectionSummaryViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through, so subscribers should check them before
                // reading the result.
                this.RptCollectionSummaryViewCompleted(this, new RptCollectionSummaryViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptCollectionDetailView", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptCollectionDetailView(int OrgUnitID, int PayorID, int IncludeActive, int IncludeDischarge, int xCollectionAccountStatusID, decimal MinBalance, int SortOrder, int FacilityID, int IncludeAfterDate, System.DateTime NoteDate, string key) {
            // Same leading eight values as RptCollectionSummaryView, followed by IncludeAfterDate
            // and NoteDate; NoteDate is always sent, whatever IncludeAfterDate holds.
            object[] results = this.Invoke("RptCollectionDetailView", new object[] {
                        OrgUnitID,
                        PayorID,
                        IncludeActive,
                        IncludeDischarge,
                        xCollectionAccountStatusID,
                        MinBalance,
                        SortOrder,
                        FacilityID,
                        IncludeAfterDate,
                        NoteDate,
                        key});
            // Return value from index 0, cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptCollectionDetailView(int OrgUnitID, int PayorID, int IncludeActive, int IncludeDischarge, int xCollectionAccountStatusID, decimal MinBalance, int SortOrder, int FacilityID, int IncludeAfterDate, System.DateTime NoteDate, string key, System.AsyncCallback callback, object asyncState) {
            // Eleven values in the order of the blocking method's parameters; keep the two arrays
            // in step.
            return this.BeginInvoke("RptCollectionDetailView", new object[] {
                        OrgUnitID,
                        PayorID,
                        IncludeActive,
                        IncludeDischarge,
                        xCollectionAccountStatusID,
                        MinBalance,
                        SortOrder,
                        FacilityID,
                        IncludeAfterDate,
                        NoteDate,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptCollectionDetailView(System.IAsyncResult asyncResult) {
            // Must be paired with BeginRptCollectionDetailView on this instance; it waits for
            // completion and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptCollectionDetailViewAsync(int OrgUnitID, int PayorID, int IncludeActive, int IncludeDischarge, int xCollectionAccountStatusID, decimal MinBalance, int SortOrder, int FacilityID, int IncludeAfterDate, System.DateTime NoteDate, string key) {
            // Forwards all eleven report arguments with a null userState.
            this.RptCollectionDetailViewAsync(OrgUnitID, PayorID, IncludeActive, IncludeDischarge, xCollectionAccountStatusID, MinBalance, SortOrder, FacilityID, IncludeAfterDate, NoteDate, key, null);
        }
        
        /// <remarks/>
        public void RptCollectionDetailViewAsync(int OrgUnitID, int PayorID, int IncludeActive, int IncludeDischarge, int xCollectionAccountStatusID, decimal MinBalance, int SortOrder, int FacilityID, int IncludeAfterDate, System.DateTime NoteDate, string key, object userState) {
            // The first event-based call creates the shared completion delegate, and later calls
            // reuse it.
            if ((this.RptCollectionDetailViewOperationCompleted == null)) {
                this.RptCollectionDetailViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptCollectionDetailViewOperationCompleted);
            }
            // Non-blocking send; completion runs through
            // OnRptCollectionDetailViewOperationCompleted.
            this.InvokeAsync("RptCollectionDetailView", new object[] {
                        OrgUnitID,
                        PayorID,
                        IncludeActive,
                        IncludeDischarge,
                        xCollectionAccountStatusID,
                        MinBalance,
                        SortOrder,
                        FacilityID,
                        IncludeAfterDate,
                        NoteDate,
                        key}, this.RptCollectionDetailViewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once per finished asynchronous RptCollectionDetailView call.
        /// </summary>
        private void OnRptCollectionDetailViewOperationCompleted(object arg) {
            // A missing subscriber means the result and any error are discarded.
            if ((this.RptCollectionDetailViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values into the typed args without inspecting them.
                this.RptCollectionDetailViewCompleted(this, new RptCollectionDetailViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptTherapyCapbyResidentSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptTherapyCapbyResidentSelect(System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int FacilityID, int RestorativeFlag, int OrgUnitID, int SortOrder, int BilledStatus, string key) {
            // Blocking call with nine values; RestorativeFlag and BilledStatus are plain ints
            // whose meaning is left to the server.
            object[] results = this.Invoke("RptTherapyCapbyResidentSelect", new object[] {
                        BeginDate,
                        EndDate,
                        InsuranceID,
                        FacilityID,
                        RestorativeFlag,
                        OrgUnitID,
                        SortOrder,
                        BilledStatus,
                        key});
            // Index 0 holds the operation's DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptTherapyCapbyResidentSelect(System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int FacilityID, int RestorativeFlag, int OrgUnitID, int SortOrder, int BilledStatus, string key, System.AsyncCallback callback, object asyncState) {
            // Matches the blocking call's argument order; the IAsyncResult must later go to
            // EndRptTherapyCapbyResidentSelect.
            return this.BeginInvoke("RptTherapyCapbyResidentSelect", new object[] {
                        BeginDate,
                        EndDate,
                        InsuranceID,
                        FacilityID,
                        RestorativeFlag,
                        OrgUnitID,
                        SortOrder,
                        BilledStatus,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptTherapyCapbyResidentSelect(System.IAsyncResult asyncResult) {
            // Blocks until done if needed and rethrows any fault from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptTherapyCapbyResidentSelectAsync(System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int FacilityID, int RestorativeFlag, int OrgUnitID, int SortOrder, int BilledStatus, string key) {
            // Forwards with a null userState.
            this.RptTherapyCapbyResidentSelectAsync(BeginDate, EndDate, InsuranceID, FacilityID, RestorativeFlag, OrgUnitID, SortOrder, BilledStatus, key, null);
        }
        
        /// <remarks/>
        public void RptTherapyCapbyResidentSelectAsync(System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int FacilityID, int RestorativeFlag, int OrgUnitID, int SortOrder, int BilledStatus, string key, object userState) {
            // Lazy, one-time creation of the completion delegate for this operation.
            if ((this.RptTherapyCapbyResidentSelectOperationCompleted == null)) {
                this.RptTherapyCapbyResidentSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptTherapyCapbyResidentSelectOperationCompleted);
            }
            // Returns at once, with the result delivered through
            // RptTherapyCapbyResidentSelectCompleted.
            this.InvokeAsync("RptTherapyCapbyResidentSelect", new object[] {
                        BeginDate,
                        EndDate,
                        InsuranceID,
                        FacilityID,
                        RestorativeFlag,
                        OrgUnitID,
                        SortOrder,
                        BilledStatus,
                        key}, this.RptTherapyCapbyResidentSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the base-class completion to the typed event.
        /// </summary>
        private void OnRptTherapyCapbyResidentSelectOperationCompleted(object arg) {
            // No subscriber, no event, and no error surfaced.
            if ((this.RptTherapyCapbyResidentSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors travel in the args' Error value rather than being thrown.
                this.RptTherapyCapbyResidentSelectCompleted(this, new RptTherapyCapbyResidentSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMonthlyTherapyServiceSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMonthlyTherapyServiceSummary(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, string key) {
            // Thirteen values; unlike most operations here, FacilityID comes first and SortOrder
            // just before key, so the order must follow this parameter list, not the other
            // reports'.
            object[] results = this.Invoke("RptMonthlyTherapyServiceSummary", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        InsuranceID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        SortOrder,
                        key});
            // Returns the DataSet at index 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMonthlyTherapyServiceSummary(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, string key, System.AsyncCallback callback, object asyncState) {
            // Same thirteen-value order as the blocking RptMonthlyTherapyServiceSummary.
            return this.BeginInvoke("RptMonthlyTherapyServiceSummary", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        InsuranceID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        SortOrder,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMonthlyTherapyServiceSummary(System.IAsyncResult asyncResult) {
            // Completes the matching Begin call and rethrows any fault it produced.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMonthlyTherapyServiceSummaryAsync(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, string key) {
            // Forwards every argument and adds a null userState.
            this.RptMonthlyTherapyServiceSummaryAsync(FacilityID, OrgUnitID, BeginDate, EndDate, InsuranceID, InHouse, Hospital, LOA, Discharged, DischargeBeginDate, DischargeEndDate, SortOrder, key, null);
        }
        
        /// <remarks/>
        public void RptMonthlyTherapyServiceSummaryAsync(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, string key, object userState) {
            // Creates the shared completion delegate on first use only.
            if ((this.RptMonthlyTherapyServiceSummaryOperationCompleted == null)) {
                this.RptMonthlyTherapyServiceSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMonthlyTherapyServiceSummaryOperationCompleted);
            }
            // Non-blocking send; the completion is posted back on the caller's synchronization
            // context.
            this.InvokeAsync("RptMonthlyTherapyServiceSummary", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        InsuranceID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        SortOrder,
                        key}, this.RptMonthlyTherapyServiceSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished asynchronous RptMonthlyTherapyServiceSummary call.
        /// </summary>
        private void OnRptMonthlyTherapyServiceSummaryOperationCompleted(object arg) {
            // Without a subscriber the outcome is dropped silently.
            if ((this.RptMonthlyTherapyServiceSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState into the typed args unchanged.
                this.RptMonthlyTherapyServiceSummaryCompleted(this, new RptMonthlyTherapyServiceSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptPrivateStatementParamSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptPrivateStatementParamSelect(string key) {
            // Takes only key, so the DataSet it returns does not depend on any report filter sent
            // from here.
            object[] results = this.Invoke("RptPrivateStatementParamSelect", new object[] {
                        key});
            // Cast of the single return value at index 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptPrivateStatementParamSelect(string key, System.AsyncCallback callback, object asyncState) {
            // A one-element argument array; the name must match RptPrivateStatementParamSelect's
            // attribute-bearing method.
            return this.BeginInvoke("RptPrivateStatementParamSelect", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptPrivateStatementParamSelect(System.IAsyncResult asyncResult) {
            // Waits for and returns the DataSet from the call begun by
            // BeginRptPrivateStatementParamSelect.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptPrivateStatementParamSelectAsync(string key) {
            // Forwards key with a null userState.
            this.RptPrivateStatementParamSelectAsync(key, null);
        }
        
        /// <remarks/>
        public void RptPrivateStatementParamSelectAsync(string key, object userState) {
            // Lazily creates and stores the completion delegate.
            if ((this.RptPrivateStatementParamSelectOperationCompleted == null)) {
                this.RptPrivateStatementParamSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptPrivateStatementParamSelectOperationCompleted);
            }
            // Returns immediately; the result comes back through
            // RptPrivateStatementParamSelectCompleted.
            this.InvokeAsync("RptPrivateStatementParamSelect", new object[] {
                        key}, this.RptPrivateStatementParamSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the untyped completion to the typed event.
        /// </summary>
        private void OnRptPrivateStatementParamSelectOperationCompleted(object arg) {
            // Skipped when there is no subscriber.
            if ((this.RptPrivateStatementParamSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors are reported through the args, not thrown.
                this.RptPrivateStatementParamSelectCompleted(this, new RptPrivateStatementParamSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptGLTransactionDetailParmSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptGLTransactionDetailParmSelect(int FacilityID, string key) {
            // Two values, FacilityID then key.
            object[] results = this.Invoke("RptGLTransactionDetailParmSelect", new object[] {
                        FacilityID,
                        key});
            // Returns the DataSet at index 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptGLTransactionDetailParmSelect(int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            // Same two-value order as the blocking call.
            return this.BeginInvoke("RptGLTransactionDetailParmSelect", new object[] {
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptGLTransactionDetailParmSelect(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the matching Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptGLTransactionDetailParmSelectAsync(int FacilityID, string key) {
            // Forwards with a null userState.
            this.RptGLTransactionDetailParmSelectAsync(FacilityID, key, null);
        }
        
        /// <remarks/>
        public void RptGLTransactionDetailParmSelectAsync(int FacilityID, string key, object userState) {
            // One-time creation of the shared completion delegate.
            if ((this.RptGLTransactionDetailParmSelectOperationCompleted == null)) {
                this.RptGLTransactionDetailParmSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptGLTransactionDetailParmSelectOperationCompleted);
            }
            // Non-blocking send using the shared delegate.
            this.InvokeAsync("RptGLTransactionDetailParmSelect", new object[] {
                        FacilityID,
                        key}, this.RptGLTransactionDetailParmSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base-class completion into the typed RptGLTransactionDetailParmSelectCompleted
        /// event.
        /// </summary>
        private void OnRptGLTransactionDetailParmSelectOperationCompleted(object arg) {
            // No subscriber means the result and any error are dropped.
            if ((this.RptGLTransactionDetailParmSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values unchanged.
                this.RptGLTransactionDetailParmSelectCompleted(this, new RptGLTransactionDetailParmSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptPrivateStatementSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] RptPrivateStatementSelect(System.DateTime EffectiveDate, int FacilityID, int xClaimFormID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string XMLParam, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int RemoveZeroBalance, string key) {
            // The only operation here whose result is a string array rather than a DataSet.
            // XMLParam travels as an ordinary string, so the server receives any XML in it as text
            // and not as nested elements. Fifteen values are sent, in parameter order.
            object[] results = this.Invoke("RptPrivateStatementSelect", new object[] {
                        EffectiveDate,
                        FacilityID,
                        xClaimFormID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        XMLParam,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        RemoveZeroBalance,
                        key});
            // Casts index 0 to string[]; a null result stays null, and any other type throws
            // InvalidCastException.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptPrivateStatementSelect(System.DateTime EffectiveDate, int FacilityID, int xClaimFormID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string XMLParam, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int RemoveZeroBalance, string key, System.AsyncCallback callback, object asyncState) {
            // Same fifteen-value order as the blocking RptPrivateStatementSelect.
            return this.BeginInvoke("RptPrivateStatementSelect", new object[] {
                        EffectiveDate,
                        FacilityID,
                        xClaimFormID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        XMLParam,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        RemoveZeroBalance,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndRptPrivateStatementSelect(System.IAsyncResult asyncResult) {
            // The matching End also casts to string[], so a change of return type must be made in
            // both places.
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void RptPrivateStatementSelectAsync(System.DateTime EffectiveDate, int FacilityID, int xClaimFormID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string XMLParam, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int RemoveZeroBalance, string key) {
            // Forwards every argument with a null userState.
            this.RptPrivateStatementSelectAsync(EffectiveDate, FacilityID, xClaimFormID, OrgUnitID, BeginDate, EndDate, XMLParam, InHouse, Hospital, LOA, Discharged, DischargeBeginDate, DischargeEndDate, RemoveZeroBalance, key, null);
        }
        
        /// <remarks/>
        public void RptPrivateStatementSelectAsync(System.DateTime EffectiveDate, int FacilityID, int xClaimFormID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string XMLParam, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int RemoveZeroBalance, string key, object userState) {
            // Creates the shared completion delegate on the first event-based call only.
            if ((this.RptPrivateStatementSelectOperationCompleted == null)) {
                this.RptPrivateStatementSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptPrivateStatementSelectOperationCompleted);
            }
            // Returns at once; the posted completion goes to
            // OnRptPrivateStatementSelectOperationCompleted through the stored delegate.
            this.InvokeAsync("RptPrivateStatementSelect", new object[] {
                        EffectiveDate,
                        FacilityID,
                        xClaimFormID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        XMLParam,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        RemoveZeroBalance,
                        key}, this.RptPrivateStatementSelectOperationCompleted, userState);
        }
    }
}
