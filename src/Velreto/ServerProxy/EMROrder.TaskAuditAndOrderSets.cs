/*
 * Client-side SOAP calls to a remote order service: task-audit rows, order-queue purge and fill,
 * HL7 order cancellation, allergy edits, an order schedule flag, and order-set inserts. Each
 * operation comes in three call styles that share one path. A blocking call, a Begin/End pair
 * built on IAsyncResult, and an event-based Async call with a completion event. Arguments are
 * packed into an object array in signature order, sent through the SoapHttpClientProtocol base,
 * and any return value is read back from the first slot of the result array. The event-based calls
 * share per-operation callback fields, which are created on first use and then reused.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    public partial class EMROrder : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskAuditInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRTaskAuditInsert(int FacilityID, int EpisodeID, int UserID, int RoleID, int ShiftID, System.DateTime ShiftStart, System.DateTime ShiftEnd, System.DateTime AsOfDate, int CreatedBy, string Key) {
            // Blocks until the server replies; a SOAP fault comes back as an exception from
            // Invoke. The name string must equal this method's own name, because the base class
            // finds the SOAP metadata in the attribute above by that name.
            this.Invoke("EMRTaskAuditInsert", new object[] {
                        FacilityID,
                        EpisodeID,
                        UserID,
                        RoleID,
                        ShiftID,
                        ShiftStart,
                        ShiftEnd,
                        AsOfDate,
                        CreatedBy,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRTaskAuditInsert(int FacilityID, int EpisodeID, int UserID, int RoleID, int ShiftID, System.DateTime ShiftStart, System.DateTime ShiftEnd, System.DateTime AsOfDate, int CreatedBy, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns at once; callback runs when the
            // reply arrives, and the result must still be collected by passing the returned
            // IAsyncResult to EndEMRTaskAuditInsert.
            return this.BeginInvoke("EMRTaskAuditInsert", new object[] {
                        FacilityID,
                        EpisodeID,
                        UserID,
                        RoleID,
                        ShiftID,
                        ShiftStart,
                        ShiftEnd,
                        AsOfDate,
                        CreatedBy,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMRTaskAuditInsert(System.IAsyncResult asyncResult) {
            // Waits for the call started by BeginEMRTaskAuditInsert and raises any server or
            // transport error here; there is no return value to read, so the result array is
            // discarded.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMRTaskAuditInsertAsync(int FacilityID, int EpisodeID, int UserID, int RoleID, int ShiftID, System.DateTime ShiftStart, System.DateTime ShiftEnd, System.DateTime AsOfDate, int CreatedBy, string Key) {
            // Forwards with a null user state, so the completion event reports null in UserState
            // and the caller cannot tell overlapping calls apart by that value.
            this.EMRTaskAuditInsertAsync(FacilityID, EpisodeID, UserID, RoleID, ShiftID, ShiftStart, ShiftEnd, AsOfDate, CreatedBy, Key, null);
        }
        
        /// <remarks/>
        public void EMRTaskAuditInsertAsync(int FacilityID, int EpisodeID, int UserID, int RoleID, int ShiftID, System.DateTime ShiftStart, System.DateTime ShiftEnd, System.DateTime AsOfDate, int CreatedBy, string Key, object userState) {
            // The callback delegate is built only on the first event-based call and then kept in
            // the field, so every later call reuses the same instance.
            if ((this.EMRTaskAuditInsertOperationCompleted == null)) {
                this.EMRTaskAuditInsertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRTaskAuditInsertOperationCompleted);
            }
            // InvokeAsync returns immediately and later posts the completion delegate through the
            // synchronization context captured now, so a call made on a UI thread completes back
            // on that thread. A non-null userState must not match another call that is still
            // outstanding.
            this.InvokeAsync("EMRTaskAuditInsert", new object[] {
                        FacilityID,
                        EpisodeID,
                        UserID,
                        RoleID,
                        ShiftID,
                        ShiftStart,
                        ShiftEnd,
                        AsOfDate,
                        CreatedBy,
                        Key}, this.EMRTaskAuditInsertOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion notice posted by InvokeAsync and turns it into the public
        /// EMRTaskAuditInsertCompleted event.
        /// </summary>
        private void OnEMRTaskAuditInsertOperationCompleted(object arg) {
            // With no subscribers the notice is dropped, including any Error it carries, so an
            // event-based caller that never subscribes never learns whether the insert failed.
            if ((this.EMRTaskAuditInsertCompleted != null)) {
                // The object posted by the base class is its InvokeCompletedEventArgs, so the cast
                // matches what InvokeAsync supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The insert returns nothing, so the plain AsyncCompletedEventArgs carries only
                // the error, the cancellation flag and the caller's state, and Results is not
                // passed on.
                this.EMRTaskAuditInsertCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskAuditUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRTaskAuditUpdate(int EMRTaskAuditID, int FacilityID, int EpisodeID, int UserID, int RoleID, int ShiftID, System.DateTime ShiftStart, System.DateTime ShiftEnd, System.DateTime AsOfDate, int RecordStatus, int CreatedBy, string Key) {
            // Same shape as the insert, with EMRTaskAuditID added first and RecordStatus placed
            // before CreatedBy. The twelve array slots must follow that parameter order exactly,
            // because wrapped literal SOAP serializes them by position against this method's
            // signature.
            this.Invoke("EMRTaskAuditUpdate", new object[] {
                        EMRTaskAuditID,
                        FacilityID,
                        EpisodeID,
                        UserID,
                        RoleID,
                        ShiftID,
                        ShiftStart,
                        ShiftEnd,
                        AsOfDate,
                        RecordStatus,
                        CreatedBy,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRTaskAuditUpdate(int EMRTaskAuditID, int FacilityID, int EpisodeID, int UserID, int RoleID, int ShiftID, System.DateTime ShiftStart, System.DateTime ShiftEnd, System.DateTime AsOfDate, int RecordStatus, int CreatedBy, string Key, System.AsyncCallback callback, object asyncState) {
            // The array here must stay in the same order as in the blocking call; callback and
            // asyncState are handed to the base class and are not sent to the server.
            return this.BeginInvoke("EMRTaskAuditUpdate", new object[] {
                        EMRTaskAuditID,
                        FacilityID,
                        EpisodeID,
                        UserID,
                        RoleID,
                        ShiftID,
                        ShiftStart,
                        ShiftEnd,
                        AsOfDate,
                        RecordStatus,
                        CreatedBy,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMRTaskAuditUpdate(System.IAsyncResult asyncResult) {
            // Pairs only with an IAsyncResult from BeginEMRTaskAuditUpdate, blocks until that call
            // finishes, and rethrows its failure.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMRTaskAuditUpdateAsync(int EMRTaskAuditID, int FacilityID, int EpisodeID, int UserID, int RoleID, int ShiftID, System.DateTime ShiftStart, System.DateTime ShiftEnd, System.DateTime AsOfDate, int RecordStatus, int CreatedBy, string Key) {
            // Supplies null as userState; see the state rules on the overload it calls.
            this.EMRTaskAuditUpdateAsync(EMRTaskAuditID, FacilityID, EpisodeID, UserID, RoleID, ShiftID, ShiftStart, ShiftEnd, AsOfDate, RecordStatus, CreatedBy, Key, null);
        }
        
        /// <remarks/>
        public void EMRTaskAuditUpdateAsync(int EMRTaskAuditID, int FacilityID, int EpisodeID, int UserID, int RoleID, int ShiftID, System.DateTime ShiftStart, System.DateTime ShiftEnd, System.DateTime AsOfDate, int RecordStatus, int CreatedBy, string Key, object userState) {
            // The delegate is created lazily, once per client instance, and cached for later
            // update calls.
            if ((this.EMRTaskAuditUpdateOperationCompleted == null)) {
                this.EMRTaskAuditUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRTaskAuditUpdateOperationCompleted);
            }
            // Queues the update and returns; the outcome arrives only through
            // EMRTaskAuditUpdateCompleted via the cached callback.
            this.InvokeAsync("EMRTaskAuditUpdate", new object[] {
                        EMRTaskAuditID,
                        FacilityID,
                        EpisodeID,
                        UserID,
                        RoleID,
                        ShiftID,
                        ShiftStart,
                        ShiftEnd,
                        AsOfDate,
                        RecordStatus,
                        CreatedBy,
                        Key}, this.EMRTaskAuditUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the base class's completion notice to the EMRTaskAuditUpdateCompleted event.
        /// </summary>
        private void OnEMRTaskAuditUpdateOperationCompleted(object arg) {
            // Skipped entirely when nobody has subscribed, so errors from event-based updates are
            // then not reported anywhere.
            if ((this.EMRTaskAuditUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No return value exists for this operation, so only Error, Cancelled and
                // UserState are forwarded.
                this.EMRTaskAuditUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskAuditSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRTaskAuditSelect(int FacilityID, int UnitID, int RoleID, int ShiftID, System.DateTime AsOfDate, string Key) {
            // Takes UnitID rather than EpisodeID and no user fields, and returns data instead of
            // nothing; the six arguments still go in signature order.
            object[] results = this.Invoke("EMRTaskAuditSelect", new object[] {
                        FacilityID,
                        UnitID,
                        RoleID,
                        ShiftID,
                        AsOfDate,
                        Key});
            // For a wrapped SOAP response the return value sits in slot 0 of the result array; it
            // is cast to the DataSet the server sent back.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRTaskAuditSelect(int FacilityID, int UnitID, int RoleID, int ShiftID, System.DateTime AsOfDate, string Key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of the select; the DataSet is obtained only by passing the
            // returned handle to EndEMRTaskAuditSelect.
            return this.BeginInvoke("EMRTaskAuditSelect", new object[] {
                        FacilityID,
                        UnitID,
                        RoleID,
                        ShiftID,
                        AsOfDate,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndEMRTaskAuditSelect(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the matching Begin call and gives back the same result array
            // layout as Invoke, so the DataSet is again at index 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void EMRTaskAuditSelectAsync(int FacilityID, int UnitID, int RoleID, int ShiftID, System.DateTime AsOfDate, string Key) {
            // Forwards with null state, so handlers of EMRTaskAuditSelectCompleted receive null in
            // UserState.
            this.EMRTaskAuditSelectAsync(FacilityID, UnitID, RoleID, ShiftID, AsOfDate, Key, null);
        }
        
        /// <remarks/>
        public void EMRTaskAuditSelectAsync(int FacilityID, int UnitID, int RoleID, int ShiftID, System.DateTime AsOfDate, string Key, object userState) {
            // Lazy, one-time construction of the select callback delegate, kept for reuse by later
            // select calls on this instance.
            if ((this.EMRTaskAuditSelectOperationCompleted == null)) {
                this.EMRTaskAuditSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRTaskAuditSelectOperationCompleted);
            }
            // Queues the select; the DataSet reaches the caller only through the
            // EMRTaskAuditSelectCompleted event arguments.
            this.InvokeAsync("EMRTaskAuditSelect", new object[] {
                        FacilityID,
                        UnitID,
                        RoleID,
                        ShiftID,
                        AsOfDate,
                        Key}, this.EMRTaskAuditSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion notice into the EMRTaskAuditSelectCompleted event,
        /// carrying the returned data along.
        /// </summary>
        private void OnEMRTaskAuditSelectOperationCompleted(object arg) {
            // Without a subscriber the returned DataSet and any error are discarded.
            if ((this.EMRTaskAuditSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, this passes invokeArgs.Results so the handler's
                // event arguments can expose the DataSet from slot 0 of that array.
                this.EMRTaskAuditSelectCompleted(this, new EMRTaskAuditSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderQueuePurge", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMROrderQueuePurge(int FacilityID, System.DateTime PurgeDate, string Key) {
            // Sends FacilityID, PurgeDate and Key in that order; the call returns nothing, so
            // success is signalled only by the absence of an exception.
            this.Invoke("EMROrderQueuePurge", new object[] {
                        FacilityID,
                        PurgeDate,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMROrderQueuePurge(int FacilityID, System.DateTime PurgeDate, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the purge without blocking; finish it with EndEMROrderQueuePurge to surface
            // any failure.
            return this.BeginInvoke("EMROrderQueuePurge", new object[] {
                        FacilityID,
                        PurgeDate,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMROrderQueuePurge(System.IAsyncResult asyncResult) {
            // Completes the purge started by BeginEMROrderQueuePurge; the result array is not read
            // because the operation returns nothing.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMROrderQueuePurgeAsync(int FacilityID, System.DateTime PurgeDate, string Key) {
            // Passes null for userState to the full overload.
            this.EMROrderQueuePurgeAsync(FacilityID, PurgeDate, Key, null);
        }
        
        /// <remarks/>
        public void EMROrderQueuePurgeAsync(int FacilityID, System.DateTime PurgeDate, string Key, object userState) {
            // Created on the first event-based purge only, then reused by each later purge on this
            // client.
            if ((this.EMROrderQueuePurgeOperationCompleted == null)) {
                this.EMROrderQueuePurgeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMROrderQueuePurgeOperationCompleted);
            }
            // Returns before the server has purged anything; completion is reported through
            // EMROrderQueuePurgeCompleted.
            this.InvokeAsync("EMROrderQueuePurge", new object[] {
                        FacilityID,
                        PurgeDate,
                        Key}, this.EMROrderQueuePurgeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises EMROrderQueuePurgeCompleted when the asynchronous purge finishes or fails.
        /// </summary>
        private void OnEMROrderQueuePurgeOperationCompleted(object arg) {
            // A purge failure is silently lost when no handler is attached to the event.
            if ((this.EMROrderQueuePurgeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so the event carries error, cancellation and state but no
                // results.
                this.EMROrderQueuePurgeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderFillQueueIncompleteOrdersByEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMROrderFillQueueIncompleteOrdersByEpisode(System.DateTime Received, int EpisodeID, int LookBack, string Key) {
            // Argument order is Received, EpisodeID, LookBack, Key, with a DateTime first;
            // swapping any two would bind values to the wrong server parameters even where types
            // match, as with EpisodeID and LookBack, both int.
            object[] results = this.Invoke("EMROrderFillQueueIncompleteOrdersByEpisode", new object[] {
                        Received,
                        EpisodeID,
                        LookBack,
                        Key});
            // Slot 0 of the result array holds the DataSet returned by the server.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMROrderFillQueueIncompleteOrdersByEpisode(System.DateTime Received, int EpisodeID, int LookBack, string Key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the same request; its result is fetched with the matching End
            // method.
            return this.BeginInvoke("EMROrderFillQueueIncompleteOrdersByEpisode", new object[] {
                        Received,
                        EpisodeID,
                        LookBack,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndEMROrderFillQueueIncompleteOrdersByEpisode(System.IAsyncResult asyncResult) {
            // Blocks on the matching Begin call and rethrows any error before the result is read.
            object[] results = this.EndInvoke(asyncResult);
            // Same position as in the blocking form: index 0 holds the returned DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void EMROrderFillQueueIncompleteOrdersByEpisodeAsync(System.DateTime Received, int EpisodeID, int LookBack, string Key) {
            // Uses null as the user state for the completion event.
            this.EMROrderFillQueueIncompleteOrdersByEpisodeAsync(Received, EpisodeID, LookBack, Key, null);
        }
        
        /// <remarks/>
        public void EMROrderFillQueueIncompleteOrdersByEpisodeAsync(System.DateTime Received, int EpisodeID, int LookBack, string Key, object userState) {
            // One callback delegate per client instance for this operation, created on first
            // asynchronous use.
            if ((this.EMROrderFillQueueIncompleteOrdersByEpisodeOperationCompleted == null)) {
                this.EMROrderFillQueueIncompleteOrdersByEpisodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMROrderFillQueueIncompleteOrdersByEpisodeOperationCompleted);
            }
            // Queues the request; the DataSet is delivered through
            // EMROrderFillQueueIncompleteOrdersByEpisodeCompleted.
            this.InvokeAsync("EMROrderFillQueueIncompleteOrdersByEpisode", new object[] {
                        Received,
                        EpisodeID,
                        LookBack,
                        Key}, this.EMROrderFillQueueIncompleteOrdersByEpisodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's completion notice into the public completion event for this fill
        /// operation.
        /// </summary>
        private void OnEMROrderFillQueueIncompleteOrdersByEpisodeOperationCompleted(object arg) {
            // The returned data is dropped if nothing has subscribed to the event.
            if ((this.EMROrderFillQueueIncompleteOrdersByEpisodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards invokeArgs.Results so the handler's arguments can hand back the
                // DataSet.
                this.EMROrderFillQueueIncompleteOrdersByEpisodeCompleted(this, new EMROrderFillQueueIncompleteOrdersByEpisodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRHL7CancelOrder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRHL7CancelOrder(int HL7OrderID, string CancelMessage, int SlidingScaleOption, int MarkIt, int EMROrderID, string Key) {
            // Six arguments in fixed order, HL7OrderID first and Key last; the operation returns
            // nothing, so a server-side failure shows up only as a thrown exception.
            this.Invoke("EMRHL7CancelOrder", new object[] {
                        HL7OrderID,
                        CancelMessage,
                        SlidingScaleOption,
                        MarkIt,
                        EMROrderID,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRHL7CancelOrder(int HL7OrderID, string CancelMessage, int SlidingScaleOption, int MarkIt, int EMROrderID, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the cancel request asynchronously; EndEMRHL7CancelOrder must be called to
            // learn whether it succeeded.
            return this.BeginInvoke("EMRHL7CancelOrder", new object[] {
                        HL7OrderID,
                        CancelMessage,
                        SlidingScaleOption,
                        MarkIt,
                        EMROrderID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMRHL7CancelOrder(System.IAsyncResult asyncResult) {
            // Waits for the cancel started by BeginEMRHL7CancelOrder and rethrows its error, if
            // any.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMRHL7CancelOrderAsync(int HL7OrderID, string CancelMessage, int SlidingScaleOption, int MarkIt, int EMROrderID, string Key) {
            // Supplies a null user state to the full overload.
            this.EMRHL7CancelOrderAsync(HL7OrderID, CancelMessage, SlidingScaleOption, MarkIt, EMROrderID, Key, null);
        }
        
        /// <remarks/>
        public void EMRHL7CancelOrderAsync(int HL7OrderID, string CancelMessage, int SlidingScaleOption, int MarkIt, int EMROrderID, string Key, object userState) {
            // The cancel callback delegate is created once and cached in its field for later
            // calls.
            if ((this.EMRHL7CancelOrderOperationCompleted == null)) {
                this.EMRHL7CancelOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRHL7CancelOrderOperationCompleted);
            }
            // Returns immediately; the outcome arrives only via EMRHL7CancelOrderCompleted.
            this.InvokeAsync("EMRHL7CancelOrder", new object[] {
                        HL7OrderID,
                        CancelMessage,
                        SlidingScaleOption,
                        MarkIt,
                        EMROrderID,
                        Key}, this.EMRHL7CancelOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises EMRHL7CancelOrderCompleted when the asynchronous cancel ends.
        /// </summary>
        private void OnEMRHL7CancelOrderOperationCompleted(object arg) {
            // A failed cancel goes unnoticed by event-based callers that have not subscribed.
            if ((this.EMRHL7CancelOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are forwarded because this operation has no
                // result.
                this.EMRHL7CancelOrderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AllergyUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AllergyUpdate(int ClientAllergyID, int ClientID, int AllergyType, string Description, int AllergenGroupID, string AllergenGroupDesc, string Notes, int AllergenGroupType, string Key) {
            // Nine arguments are sent in signature order, with both ClientAllergyID and ClientID
            // leading; the server's int reply comes back in the result array.
            object[] results = this.Invoke("AllergyUpdate", new object[] {
                        ClientAllergyID,
                        ClientID,
                        AllergyType,
                        Description,
                        AllergenGroupID,
                        AllergenGroupDesc,
                        Notes,
                        AllergenGroupType,
                        Key});
            // The int return value is read from index 0 of the result array and unboxed.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAllergyUpdate(int ClientAllergyID, int ClientID, int AllergyType, string Description, int AllergenGroupID, string AllergenGroupDesc, string Notes, int AllergenGroupType, string Key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; the int result is only available from EndAllergyUpdate.
            return this.BeginInvoke("AllergyUpdate", new object[] {
                        ClientAllergyID,
                        ClientID,
                        AllergyType,
                        Description,
                        AllergenGroupID,
                        AllergenGroupDesc,
                        Notes,
                        AllergenGroupType,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndAllergyUpdate(System.IAsyncResult asyncResult) {
            // Blocks until the matching BeginAllergyUpdate finishes; a server fault is thrown here
            // instead of returning a value.
            object[] results = this.EndInvoke(asyncResult);
            // Same layout as the blocking call: the int sits at index 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AllergyUpdateAsync(int ClientAllergyID, int ClientID, int AllergyType, string Description, int AllergenGroupID, string AllergenGroupDesc, string Notes, int AllergenGroupType, string Key) {
            // Forwards with null userState.
            this.AllergyUpdateAsync(ClientAllergyID, ClientID, AllergyType, Description, AllergenGroupID, AllergenGroupDesc, Notes, AllergenGroupType, Key, null);
        }
        
        /// <remarks/>
        public void AllergyUpdateAsync(int ClientAllergyID, int ClientID, int AllergyType, string Description, int AllergenGroupID, string AllergenGroupDesc, string Notes, int AllergenGroupType, string Key, object userState) {
            // Creates the allergy-update callback delegate on the first event-based call only.
            if ((this.AllergyUpdateOperationCompleted == null)) {
                this.AllergyUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllergyUpdateOperationCompleted);
            }
            // Queues the update; the int result is delivered through AllergyUpdateCompleted.
            this.InvokeAsync("AllergyUpdate", new object[] {
                        ClientAllergyID,
                        ClientID,
                        AllergyType,
                        Description,
                        AllergenGroupID,
                        AllergenGroupDesc,
                        Notes,
                        AllergenGroupType,
                        Key}, this.AllergyUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion notice into AllergyUpdateCompleted, including the returned int.
        /// </summary>
        private void OnAllergyUpdateOperationCompleted(object arg) {
            // If no handler is attached, both the int result and any error are discarded.
            if ((this.AllergyUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes invokeArgs.Results so the handler's arguments can read the int from its
                // first slot.
                this.AllergyUpdateCompleted(this, new AllergyUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AllergyDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AllergyDelete(int ClientAllergyID, string Key) {
            // Smallest call here: just the allergy row id and Key, with no return value.
            this.Invoke("AllergyDelete", new object[] {
                        ClientAllergyID,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAllergyDelete(int ClientAllergyID, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the delete asynchronously; follow with EndAllergyDelete.
            return this.BeginInvoke("AllergyDelete", new object[] {
                        ClientAllergyID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAllergyDelete(System.IAsyncResult asyncResult) {
            // Completes the delete and rethrows any failure; nothing is returned.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AllergyDeleteAsync(int ClientAllergyID, string Key) {
            // Passes a null state object to the full overload.
            this.AllergyDeleteAsync(ClientAllergyID, Key, null);
        }
        
        /// <remarks/>
        public void AllergyDeleteAsync(int ClientAllergyID, string Key, object userState) {
            // Delete callback delegate, built once on first use and reused.
            if ((this.AllergyDeleteOperationCompleted == null)) {
                this.AllergyDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllergyDeleteOperationCompleted);
            }
            // Returns at once; completion is reported via AllergyDeleteCompleted.
            this.InvokeAsync("AllergyDelete", new object[] {
                        ClientAllergyID,
                        Key}, this.AllergyDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AllergyDeleteCompleted when the asynchronous delete finishes.
        /// </summary>
        private void OnAllergyDeleteOperationCompleted(object arg) {
            // No subscribers means the outcome, including any error, is discarded.
            if ((this.AllergyDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so no result array is forwarded.
                this.AllergyDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderScheduleNotRequiredUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMROrderScheduleNotRequiredUpdate(int EMROrderID, int ScheduleNotRequired, string Username, string Key) {
            // Sends the order id, the flag value, a user name and Key, and expects an int back at
            // slot 0.
            object[] results = this.Invoke("EMROrderScheduleNotRequiredUpdate", new object[] {
                        EMROrderID,
                        ScheduleNotRequired,
                        Username,
                        Key});
            // Unboxes the int the server returned from the first result slot.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMROrderScheduleNotRequiredUpdate(int EMROrderID, int ScheduleNotRequired, string Username, string Key, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start; the int comes from EndEMROrderScheduleNotRequiredUpdate.
            return this.BeginInvoke("EMROrderScheduleNotRequiredUpdate", new object[] {
                        EMROrderID,
                        ScheduleNotRequired,
                        Username,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndEMROrderScheduleNotRequiredUpdate(System.IAsyncResult asyncResult) {
            // Waits on the matching Begin call and rethrows its error before reading the result.
            object[] results = this.EndInvoke(asyncResult);
            // The int result is at index 0, as in the blocking form.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void EMROrderScheduleNotRequiredUpdateAsync(int EMROrderID, int ScheduleNotRequired, string Username, string Key) {
            // Forwards with a null user state.
            this.EMROrderScheduleNotRequiredUpdateAsync(EMROrderID, ScheduleNotRequired, Username, Key, null);
        }
        
        /// <remarks/>
        public void EMROrderScheduleNotRequiredUpdateAsync(int EMROrderID, int ScheduleNotRequired, string Username, string Key, object userState) {
            // One-time creation of this operation's callback delegate.
            if ((this.EMROrderScheduleNotRequiredUpdateOperationCompleted == null)) {
                this.EMROrderScheduleNotRequiredUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMROrderScheduleNotRequiredUpdateOperationCompleted);
            }
            // Queues the call; its int result is carried by
            // EMROrderScheduleNotRequiredUpdateCompleted.
            this.InvokeAsync("EMROrderScheduleNotRequiredUpdate", new object[] {
                        EMROrderID,
                        ScheduleNotRequired,
                        Username,
                        Key}, this.EMROrderScheduleNotRequiredUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges completion to EMROrderScheduleNotRequiredUpdateCompleted with the returned
        /// value.
        /// </summary>
        private void OnEMROrderScheduleNotRequiredUpdateOperationCompleted(object arg) {
            // The result and any error are dropped when the event has no handlers.
            if ((this.EMROrderScheduleNotRequiredUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards invokeArgs.Results so the int can be read by the handler.
                this.EMROrderScheduleNotRequiredUpdateCompleted(this, new EMROrderScheduleNotRequiredUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderSetInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int OrderSetInsert(int EMROrderSetID, string OrderSetName, string Description, int FacilityID, int AutoCancel, int AutoCancelReasonID, string Key) {
            // Seven arguments, with EMROrderSetID sent as an input even though this is an insert;
            // the server's int reply is returned.
            object[] results = this.Invoke("OrderSetInsert", new object[] {
                        EMROrderSetID,
                        OrderSetName,
                        Description,
                        FacilityID,
                        AutoCancel,
                        AutoCancelReasonID,
                        Key});
            // Takes the int from slot 0 of the result array.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOrderSetInsert(int EMROrderSetID, string OrderSetName, string Description, int FacilityID, int AutoCancel, int AutoCancelReasonID, string Key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking insert; read the int with EndOrderSetInsert.
            return this.BeginInvoke("OrderSetInsert", new object[] {
                        EMROrderSetID,
                        OrderSetName,
                        Description,
                        FacilityID,
                        AutoCancel,
                        AutoCancelReasonID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndOrderSetInsert(System.IAsyncResult asyncResult) {
            // Blocks on the matching BeginOrderSetInsert and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // As in the blocking call, the returned int is at index 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void OrderSetInsertAsync(int EMROrderSetID, string OrderSetName, string Description, int FacilityID, int AutoCancel, int AutoCancelReasonID, string Key) {
            // Supplies null as the user state.
            this.OrderSetInsertAsync(EMROrderSetID, OrderSetName, Description, FacilityID, AutoCancel, AutoCancelReasonID, Key, null);
        }
        
        /// <remarks/>
        public void OrderSetInsertAsync(int EMROrderSetID, string OrderSetName, string Description, int FacilityID, int AutoCancel, int AutoCancelReasonID, string Key, object userState) {
            // The insert callback delegate is created only once per client instance.
            if ((this.OrderSetInsertOperationCompleted == null)) {
                this.OrderSetInsertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOrderSetInsertOperationCompleted);
            }
            // Queues the insert; the int arrives through OrderSetInsertCompleted.
            this.InvokeAsync("OrderSetInsert", new object[] {
                        EMROrderSetID,
                        OrderSetName,
                        Description,
                        FacilityID,
                        AutoCancel,
                        AutoCancelReasonID,
                        Key}, this.OrderSetInsertOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the completion notice into OrderSetInsertCompleted with the returned int.
        /// </summary>
        private void OnOrderSetInsertOperationCompleted(object arg) {
            // Without a subscriber the returned int and any error are discarded.
            if ((this.OrderSetInsertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes invokeArgs.Results so the handler's arguments can expose the int.
                this.OrderSetInsertCompleted(this, new OrderSetInsertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderSetOrderInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int OrderSetOrderInsert(int EMROrderSetOrderID, int EMROrderSetID, string Description, int xEMROrderFrequencyID, int FrequencyAmount, string Instructions, string OrderInfo, int ExcludeRenewal, int OrderType, int GeneralOrderType, System.Data.DataSet dsDiag, string Key, int PRN_ID, int EMROrderLibraryItemID, int AutoSchedule, int EMRRecurrenceID, int DoseSchedule, int NumDoses, int TaskLibraryID, int TaskSetID, int ImmediateDose, System.DateTime StatScheduleTime, int Inactive, int xEMROrderMedicationCategoryID, int FacilityID) {
            // Twenty-five arguments, including a DataSet, must match the signature order exactly.
            // Key is the twelfth argument here, not the last as in the other calls, so appending a
            // new argument after Key, as elsewhere, would misplace every value that follows it.
            object[] results = this.Invoke("OrderSetOrderInsert", new object[] {
                        EMROrderSetOrderID,
                        EMROrderSetID,
                        Description,
                        xEMROrderFrequencyID,
                        FrequencyAmount,
                        Instructions,
                        OrderInfo,
                        ExcludeRenewal,
                        OrderType,
                        GeneralOrderType,
                        dsDiag,
                        Key,
                        PRN_ID,
                        EMROrderLibraryItemID,
                        AutoSchedule,
                        EMRRecurrenceID,
                        DoseSchedule,
                        NumDoses,
                        TaskLibraryID,
                        TaskSetID,
                        ImmediateDose,
                        StatScheduleTime,
                        Inactive,
                        xEMROrderMedicationCategoryID,
                        FacilityID});
            // The int reply is taken from index 0 of the result array.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOrderSetOrderInsert(int EMROrderSetOrderID, int EMROrderSetID, string Description, int xEMROrderFrequencyID, int FrequencyAmount, string Instructions, string OrderInfo, int ExcludeRenewal, int OrderType, int GeneralOrderType, System.Data.DataSet dsDiag, string Key, int PRN_ID, int EMROrderLibraryItemID, int AutoSchedule, int EMRRecurrenceID, int DoseSchedule, int NumDoses, int TaskLibraryID, int TaskSetID, int ImmediateDose, System.DateTime StatScheduleTime, int Inactive, int xEMROrderMedicationCategoryID, int FacilityID, System.AsyncCallback callback, object asyncState) {
            // Same twenty-five slots in the same order as the blocking call, followed by callback
            // and asyncState, which stay on the client.
            return this.BeginInvoke("OrderSetOrderInsert", new object[] {
                        EMROrderSetOrderID,
                        EMROrderSetID,
                        Description,
                        xEMROrderFrequencyID,
                        FrequencyAmount,
                        Instructions,
                        OrderInfo,
                        ExcludeRenewal,
                        OrderType,
                        GeneralOrderType,
                        dsDiag,
                        Key,
                        PRN_ID,
                        EMROrderLibraryItemID,
                        AutoSchedule,
                        EMRRecurrenceID,
                        DoseSchedule,
                        NumDoses,
                        TaskLibraryID,
                        TaskSetID,
                        ImmediateDose,
                        StatScheduleTime,
                        Inactive,
                        xEMROrderMedicationCategoryID,
                        FacilityID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndOrderSetOrderInsert(System.IAsyncResult asyncResult) {
            // Waits for the matching BeginOrderSetOrderInsert and rethrows any error before
            // reading.
            object[] results = this.EndInvoke(asyncResult);
            // The returned int sits at index 0, as in the blocking form.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void OrderSetOrderInsertAsync(int EMROrderSetOrderID, int EMROrderSetID, string Description, int xEMROrderFrequencyID, int FrequencyAmount, string Instructions, string OrderInfo, int ExcludeRenewal, int OrderType, int GeneralOrderType, System.Data.DataSet dsDiag, string Key, int PRN_ID, int EMROrderLibraryItemID, int AutoSchedule, int EMRRecurrenceID, int DoseSchedule, int NumDoses, int TaskLibraryID, int TaskSetID, int ImmediateDose, System.DateTime StatScheduleTime, int Inactive, int xEMROrderMedicationCategoryID, int FacilityID) {
            // Forwards every argument unchanged plus a null user state to the overload that takes
            // userState, which starts the event-based call.
            this.OrderSetOrderInsertAsync(EMROrderSetOrderID, EMROrderSetID, Description, xEMROrderFrequencyID, FrequencyAmount, Instructions, OrderInfo, ExcludeRenewal, OrderType, GeneralOrderType, dsDiag, Key, PRN_ID, EMROrderLibraryItemID, AutoSchedule, EMRRecurrenceID, DoseSchedule, NumDoses, TaskLibraryID, TaskSetID, ImmediateDose, StatScheduleTime, Inactive, xEMROrderMedicationCategoryID, FacilityID, null);
        }
    }
}
