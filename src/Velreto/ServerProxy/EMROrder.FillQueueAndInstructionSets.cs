/*
 * Client-side proxy calls for remote SOAP operations: marking and updating fill-queue entries,
 * completing an HL7 order, reading and updating an NDC library, and managing instruction sets and
 * their conditions. Most operations come in three forms: a blocking call through Invoke, a
 * Begin/End pair built on BeginInvoke and EndInvoke, and an event-based Async form that reports
 * through a Completed event. In the Async form, a SendOrPostCallback delegate is created on first
 * use, cached per proxy instance, and routes the reply to a private handler. That handler raises
 * the Completed event only when a subscriber is attached. Every form packs its arguments into an
 * object array in the operation's parameter order, and value-returning forms cast the first
 * element of the reply array.
 */
namespace Velreto.ServerProxy {
    using System.Data;
    
    
    public partial class EMROrder : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event PrintOrderCompletedEventHandler PrintOrderCompleted;
        
        /// <remarks/>
        public event OrderInsertCompletedEventHandler OrderInsertCompleted;
        
        /// <remarks/>
        public event EMROrderAdministrationInsertCompletedEventHandler EMROrderAdministrationInsertCompleted;
        
        /// <remarks/>
        public event EMRMedicationAdministrationInsertCompletedEventHandler EMRMedicationAdministrationInsertCompleted;
        
        /// <remarks/>
        public event EMROrderAdministrationNoteInsertCompletedEventHandler EMROrderAdministrationNoteInsertCompleted;
        
        /// <remarks/>
        public event EMROrderAdministrationHistorySelectCompletedEventHandler EMROrderAdministrationHistorySelectCompleted;
        
        /// <remarks/>
        public event EMRScheduleAdministrationHistorySelectCompletedEventHandler EMRScheduleAdministrationHistorySelectCompleted;
        
        /// <remarks/>
        public event OrderScheduleSelectCompletedEventHandler OrderScheduleSelectCompleted;
        
        /// <remarks/>
        public event EMRRecurrenceSelectListCompletedEventHandler EMRRecurrenceSelectListCompleted;
        
        /// <remarks/>
        public event EMRRecurrenceSelectCompletedEventHandler EMRRecurrenceSelectCompleted;
        
        /// <remarks/>
        public event EMRRecurrenceSaveCompletedEventHandler EMRRecurrenceSaveCompleted;
        
        /// <remarks/>
        public event RPTResidentTARCompletedEventHandler RPTResidentTARCompleted;
        
        /// <remarks/>
        public event ResidentAdministrationHistorySelectCompletedEventHandler ResidentAdministrationHistorySelectCompleted;
        
        /// <remarks/>
        public event RPTResidentMARCompletedEventHandler RPTResidentMARCompleted;
        
        /// <remarks/>
        public event EMROrderAdminByUnitSelectCompletedEventHandler EMROrderAdminByUnitSelectCompleted;
        
        /// <remarks/>
        public event EMROrderAdministrationSelectCompletedEventHandler EMROrderAdministrationSelectCompleted;
        
        /// <remarks/>
        public event EMROrderMedAdminBatchSelectCompletedEventHandler EMROrderMedAdminBatchSelectCompleted;
        
        /// <remarks/>
        public event xEMROrderNotAdministeredReasonSelectCompletedEventHandler xEMROrderNotAdministeredReasonSelectCompleted;
        
        /// <remarks/>
        public event xEMRLabOrderNotAdministeredReasonSelectCompletedEventHandler xEMRLabOrderNotAdministeredReasonSelectCompleted;
        
        /// <remarks/>
        public event EMRTaskLibraryAdmin_SelectCompletedEventHandler EMRTaskLibraryAdmin_SelectCompleted;
        
        /// <remarks/>
        public event EMRTaskLibraryAdminItem_SelectCompletedEventHandler EMRTaskLibraryAdminItem_SelectCompleted;
        
        /// <remarks/>
        public event EMRHL7LabOrderIDSelectCompletedEventHandler EMRHL7LabOrderIDSelectCompleted;
        
        /// <remarks/>
        public event EMRTaskLibraryAdminItem_UpdateCompletedEventHandler EMRTaskLibraryAdminItem_UpdateCompleted;
        
        /// <remarks/>
        public event EMRTaskLibraryAdminItem_DeleteCompletedEventHandler EMRTaskLibraryAdminItem_DeleteCompleted;
        
        /// <remarks/>
        public event EMRTaskSetTaskAdmin_SelectCompletedEventHandler EMRTaskSetTaskAdmin_SelectCompleted;
        
        /// <remarks/>
        public event EMRTaskSetTaskAdmin_UpdateCompletedEventHandler EMRTaskSetTaskAdmin_UpdateCompleted;
        
        /// <remarks/>
        public event XREFEMRTaskSetTaskAdmin_UpdateCompletedEventHandler XREFEMRTaskSetTaskAdmin_UpdateCompleted;
        
        /// <remarks/>
        public event EMROrderLibraryItems_SelectCompletedEventHandler EMROrderLibraryItems_SelectCompleted;
        
        /// <remarks/>
        public event EMROrderLibraryItem_SelectCompletedEventHandler EMROrderLibraryItem_SelectCompleted;
        
        /// <remarks/>
        public event EMROrderLibraryItem_UpdateCompletedEventHandler EMROrderLibraryItem_UpdateCompleted;
        
        /// <remarks/>
        public event EMROrderLibraryItem_DeleteCompletedEventHandler EMROrderLibraryItem_DeleteCompleted;
        
        /// <remarks/>
        public event EMROrderLibraryPopUp_SelectCompletedEventHandler EMROrderLibraryPopUp_SelectCompleted;
        
        /// <remarks/>
        public event EMROrderManagementSelectCompletedEventHandler EMROrderManagementSelectCompleted;
        
        /// <remarks/>
        public event EMROrderManagementExtraDetailSelectCompletedEventHandler EMROrderManagementExtraDetailSelectCompleted;
        
        /// <remarks/>
        public event EMROrderManagementSelectByOrderIDCompletedEventHandler EMROrderManagementSelectByOrderIDCompleted;
        
        /// <remarks/>
        public event EMRTaskFrequencySelectCompletedEventHandler EMRTaskFrequencySelectCompleted;
        
        /// <remarks/>
        public event EMRTaskFrequencyUpdateCompletedEventHandler EMRTaskFrequencyUpdateCompleted;
        
        /// <remarks/>
        public event EMROrderFrequencyTaskCompletedEventHandler EMROrderFrequencyTaskCompleted;
        
        /// <remarks/>
        public event EMRBUScheduledAdministrationsSelectCompletedEventHandler EMRBUScheduledAdministrationsSelectCompleted;
        
        /// <remarks/>
        public event InstructionSetSelectCompletedEventHandler InstructionSetSelectCompleted;
        
        /// <remarks/>
        public event InstructionSetSelect1CompletedEventHandler InstructionSetSelect1Completed;
        
        /// <remarks/>
        public event InstructionSetInsertCompletedEventHandler InstructionSetInsertCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderFillQueueIncompleteSetUnmatched", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMROrderFillQueueIncompleteSetUnmatched(int EMROrderID, int Status, string Key) {
            // Invoke serializes the array into a SOAP request, blocks until the reply arrives and
            // throws on a SOAP fault or transport failure. The base class pairs array entries with
            // this method's parameters by position, so the three values must stay in declared
            // order. The operation returns nothing, so the result array is ignored.
            this.Invoke("EMROrderFillQueueIncompleteSetUnmatched", new object[] {
                        EMROrderID,
                        Status,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMROrderFillQueueIncompleteSetUnmatched(int EMROrderID, int Status, string Key, System.AsyncCallback callback, object asyncState) {
            // Sends the same request without blocking the caller. The callback runs once the reply
            // is in, and asyncState is handed back through the returned IAsyncResult. The outcome
            // is only known after that IAsyncResult is passed to
            // EndEMROrderFillQueueIncompleteSetUnmatched.
            return this.BeginInvoke("EMROrderFillQueueIncompleteSetUnmatched", new object[] {
                        EMROrderID,
                        Status,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMROrderFillQueueIncompleteSetUnmatched(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any failure from the
            // request. Skipping this call means a failed request goes unnoticed by a Begin caller.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMROrderFillQueueIncompleteSetUnmatchedAsync(int EMROrderID, int Status, string Key) {
            // A null userState works for a single outstanding call. With several overlapping
            // calls, each Completed event then carries a null UserState, and the handler cannot
            // tell which call finished.
            this.EMROrderFillQueueIncompleteSetUnmatchedAsync(EMROrderID, Status, Key, null);
        }
        
        /// <remarks/>
        public void EMROrderFillQueueIncompleteSetUnmatchedAsync(int EMROrderID, int Status, string Key, object userState) {
            // The delegate is built only on the first Async call of this operation on this proxy
            // instance and is then reused, so every completion of this operation passes through
            // the one private handler below.
            if ((this.EMROrderFillQueueIncompleteSetUnmatchedOperationCompleted == null)) {
                this.EMROrderFillQueueIncompleteSetUnmatchedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMROrderFillQueueIncompleteSetUnmatchedOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context and posts the completion
            // there, so in a UI application the Completed event is raised on the thread that
            // started the call. userState comes back in the event args and can be handed to
            // CancelAsync to stop this particular call.
            this.InvokeAsync("EMROrderFillQueueIncompleteSetUnmatched", new object[] {
                        EMROrderID,
                        Status,
                        Key}, this.EMROrderFillQueueIncompleteSetUnmatchedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs with the InvokeCompletedEventArgs built by the base class. It only translates those
        /// args into the public event; it does no work of its own.
        /// </summary>
        private void OnEMROrderFillQueueIncompleteSetUnmatchedOperationCompleted(object arg) {
            // With no subscriber attached, the outcome of the call, including any Error, is not
            // reported anywhere.
            if ((this.EMROrderFillQueueIncompleteSetUnmatchedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation has no return value, so plain AsyncCompletedEventArgs carrying
                // Error, Cancelled and UserState is enough. Nothing is thrown here, so handlers
                // must test Error and Cancelled themselves before assuming success.
                this.EMROrderFillQueueIncompleteSetUnmatchedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderFillQueueIncompleteEpisodeUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMROrderFillQueueIncompleteEpisodeUpdate(int EMROrderFillQueueIncompleteID, int EpisodeID, string Key) {
            // Here the first value is an EMROrderFillQueueIncompleteID rather than an EMROrderID.
            // Both are int, so passing one in place of the other compiles but targets a different
            // record on the service.
            this.Invoke("EMROrderFillQueueIncompleteEpisodeUpdate", new object[] {
                        EMROrderFillQueueIncompleteID,
                        EpisodeID,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMROrderFillQueueIncompleteEpisodeUpdate(int EMROrderFillQueueIncompleteID, int EpisodeID, string Key, System.AsyncCallback callback, object asyncState) {
            // Same three values and order as the blocking form, with callback and asyncState added
            // at the end for the Begin/End pattern.
            return this.BeginInvoke("EMROrderFillQueueIncompleteEpisodeUpdate", new object[] {
                        EMROrderFillQueueIncompleteID,
                        EpisodeID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMROrderFillQueueIncompleteEpisodeUpdate(System.IAsyncResult asyncResult) {
            // Any fault raised by the service for this update surfaces here as an exception, not
            // in Begin.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMROrderFillQueueIncompleteEpisodeUpdateAsync(int EMROrderFillQueueIncompleteID, int EpisodeID, string Key) {
            // Forwards with a null userState to the overload that does the work.
            this.EMROrderFillQueueIncompleteEpisodeUpdateAsync(EMROrderFillQueueIncompleteID, EpisodeID, Key, null);
        }
        
        /// <remarks/>
        public void EMROrderFillQueueIncompleteEpisodeUpdateAsync(int EMROrderFillQueueIncompleteID, int EpisodeID, string Key, object userState) {
            // Lazy creation of the cached delegate: the first Async call on this proxy instance
            // creates it, and later calls reuse it.
            if ((this.EMROrderFillQueueIncompleteEpisodeUpdateOperationCompleted == null)) {
                this.EMROrderFillQueueIncompleteEpisodeUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMROrderFillQueueIncompleteEpisodeUpdateOperationCompleted);
            }
            // Starts the request and returns at once. The result arrives only through
            // EMROrderFillQueueIncompleteEpisodeUpdateCompleted.
            this.InvokeAsync("EMROrderFillQueueIncompleteEpisodeUpdate", new object[] {
                        EMROrderFillQueueIncompleteID,
                        EpisodeID,
                        Key}, this.EMROrderFillQueueIncompleteEpisodeUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unpacks the base-class args for the episode update and forwards error, cancellation and
        /// state to subscribers.
        /// </summary>
        private void OnEMROrderFillQueueIncompleteEpisodeUpdateOperationCompleted(object arg) {
            if ((this.EMROrderFillQueueIncompleteEpisodeUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to handlers is this proxy instance, so one handler can serve
                // several proxies and still know which one replied.
                this.EMROrderFillQueueIncompleteEpisodeUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderFillQueueIncompleteUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMROrderFillQueueIncompleteUpdate(int EMROrderFillQueueIncompleteID, int EMROrderID, string Key) {
            // Takes both an EMROrderFillQueueIncompleteID and an EMROrderID, in that order. These
            // are adjacent int parameters, so swapping them compiles but sends the wrong values.
            this.Invoke("EMROrderFillQueueIncompleteUpdate", new object[] {
                        EMROrderFillQueueIncompleteID,
                        EMROrderID,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMROrderFillQueueIncompleteUpdate(int EMROrderFillQueueIncompleteID, int EMROrderID, string Key, System.AsyncCallback callback, object asyncState) {
            // The non-blocking counterpart of EMROrderFillQueueIncompleteUpdate; it must be paired
            // with EndEMROrderFillQueueIncompleteUpdate.
            return this.BeginInvoke("EMROrderFillQueueIncompleteUpdate", new object[] {
                        EMROrderFillQueueIncompleteID,
                        EMROrderID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMROrderFillQueueIncompleteUpdate(System.IAsyncResult asyncResult) {
            // Completes the asynchronous update and surfaces any exception raised during it. There
            // is no value to return.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMROrderFillQueueIncompleteUpdateAsync(int EMROrderFillQueueIncompleteID, int EMROrderID, string Key) {
            this.EMROrderFillQueueIncompleteUpdateAsync(EMROrderFillQueueIncompleteID, EMROrderID, Key, null);
        }
        
        /// <remarks/>
        public void EMROrderFillQueueIncompleteUpdateAsync(int EMROrderFillQueueIncompleteID, int EMROrderID, string Key, object userState) {
            // The same one-time delegate setup as the other Async methods, keyed to this
            // operation's own cached field so the completions of different operations do not mix.
            if ((this.EMROrderFillQueueIncompleteUpdateOperationCompleted == null)) {
                this.EMROrderFillQueueIncompleteUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMROrderFillQueueIncompleteUpdateOperationCompleted);
            }
            // Returns before the service replies. Results and errors arrive only through
            // EMROrderFillQueueIncompleteUpdateCompleted.
            this.InvokeAsync("EMROrderFillQueueIncompleteUpdate", new object[] {
                        EMROrderFillQueueIncompleteID,
                        EMROrderID,
                        Key}, this.EMROrderFillQueueIncompleteUpdateOperationCompleted, userState);
        }
        
        private void OnEMROrderFillQueueIncompleteUpdateOperationCompleted(object arg) {
            if ((this.EMROrderFillQueueIncompleteUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied across unchanged, so a handler sees
                // exactly what the base class reported.
                this.EMROrderFillQueueIncompleteUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRHL7CompleteOrder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRHL7CompleteOrder(int HL7OrderID, string DispenseDescription, string BottleID, System.DateTime EffectiveDate, string OtherSystemID, int MarkIt, string ExtraInfo, int EMROrderID, string Key) {
            // Sends nine values in this fixed order. EffectiveDate is written as an XML dateTime
            // whose offset depends on the value's DateTimeKind, so the caller controls which time
            // zone the service receives. Several string parameters sit next to each other, so
            // misordering them compiles but swaps their contents.
            this.Invoke("EMRHL7CompleteOrder", new object[] {
                        HL7OrderID,
                        DispenseDescription,
                        BottleID,
                        EffectiveDate,
                        OtherSystemID,
                        MarkIt,
                        ExtraInfo,
                        EMROrderID,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRHL7CompleteOrder(int HL7OrderID, string DispenseDescription, string BottleID, System.DateTime EffectiveDate, string OtherSystemID, int MarkIt, string ExtraInfo, int EMROrderID, string Key, System.AsyncCallback callback, object asyncState) {
            // The same nine values, followed by callback and asyncState; the array order must
            // match the blocking form.
            return this.BeginInvoke("EMRHL7CompleteOrder", new object[] {
                        HL7OrderID,
                        DispenseDescription,
                        BottleID,
                        EffectiveDate,
                        OtherSystemID,
                        MarkIt,
                        ExtraInfo,
                        EMROrderID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMRHL7CompleteOrder(System.IAsyncResult asyncResult) {
            // Rethrows any SOAP or transport failure from the HL7 completion. On success nothing
            // is returned.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMRHL7CompleteOrderAsync(int HL7OrderID, string DispenseDescription, string BottleID, System.DateTime EffectiveDate, string OtherSystemID, int MarkIt, string ExtraInfo, int EMROrderID, string Key) {
            // Forwards every argument plus a null userState to the full overload below.
            this.EMRHL7CompleteOrderAsync(HL7OrderID, DispenseDescription, BottleID, EffectiveDate, OtherSystemID, MarkIt, ExtraInfo, EMROrderID, Key, null);
        }
        
        /// <remarks/>
        public void EMRHL7CompleteOrderAsync(int HL7OrderID, string DispenseDescription, string BottleID, System.DateTime EffectiveDate, string OtherSystemID, int MarkIt, string ExtraInfo, int EMROrderID, string Key, object userState) {
            // Creates the completion delegate only once per proxy instance, so repeated calls do
            // not allocate a new delegate each time.
            if ((this.EMRHL7CompleteOrderOperationCompleted == null)) {
                this.EMRHL7CompleteOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRHL7CompleteOrderOperationCompleted);
            }
            // The same nine-value array as the blocking call, handed to InvokeAsync together with
            // the cached callback and the caller's userState.
            this.InvokeAsync("EMRHL7CompleteOrder", new object[] {
                        HL7OrderID,
                        DispenseDescription,
                        BottleID,
                        EffectiveDate,
                        OtherSystemID,
                        MarkIt,
                        ExtraInfo,
                        EMROrderID,
                        Key}, this.EMRHL7CompleteOrderOperationCompleted, userState);
        }
        
        private void OnEMRHL7CompleteOrderOperationCompleted(object arg) {
            if ((this.EMRHL7CompleteOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so the event args carry only error, cancellation and state; no
                // order data comes back through this event.
                this.EMRHL7CompleteOrderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderNDCLibrary_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMROrderNDCLibrary_Select(int FacilityID, string Key) {
            // The service reply is an object array whose first element is the operation's return
            // value.
            object[] results = this.Invoke("EMROrderNDCLibrary_Select", new object[] {
                        FacilityID,
                        Key});
            // The reference cast passes a null reply through as null, so a caller should check the
            // DataSet before reading its Tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMROrderNDCLibrary_Select(int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the library select without blocking. The DataSet becomes available only from
            // EndEMROrderNDCLibrary_Select.
            return this.BeginInvoke("EMROrderNDCLibrary_Select", new object[] {
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndEMROrderNDCLibrary_Select(System.IAsyncResult asyncResult) {
            // Waits for completion if needed and rethrows any failure before the result array is
            // read.
            object[] results = this.EndInvoke(asyncResult);
            // Same extraction as the blocking form: element 0 is the returned DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void EMROrderNDCLibrary_SelectAsync(int FacilityID, string Key) {
            this.EMROrderNDCLibrary_SelectAsync(FacilityID, Key, null);
        }
        
        /// <remarks/>
        public void EMROrderNDCLibrary_SelectAsync(int FacilityID, string Key, object userState) {
            // Caches the delegate on first use so that every NDC select completion goes through
            // OnEMROrderNDCLibrary_SelectOperationCompleted.
            if ((this.EMROrderNDCLibrary_SelectOperationCompleted == null)) {
                this.EMROrderNDCLibrary_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMROrderNDCLibrary_SelectOperationCompleted);
            }
            this.InvokeAsync("EMROrderNDCLibrary_Select", new object[] {
                        FacilityID,
                        Key}, this.EMROrderNDCLibrary_SelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unlike the handlers for void operations, this one builds a typed args object.
        /// </summary>
        private void OnEMROrderNDCLibrary_SelectOperationCompleted(object arg) {
            if ((this.EMROrderNDCLibrary_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results is passed along so subscribers can reach the returned DataSet
                // through the event args instead of a return value.
                this.EMROrderNDCLibrary_SelectCompleted(this, new EMROrderNDCLibrary_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderNDCLibrary_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMROrderNDCLibrary_Update(int EMROrderNDCLibraryID, int FacilityID, string Description, string Code, int Status, string Username, string Key) {
            // Sends seven values, with the library record ID first and Key last. The int result
            // comes back as the first element of the reply array.
            object[] results = this.Invoke("EMROrderNDCLibrary_Update", new object[] {
                        EMROrderNDCLibraryID,
                        FacilityID,
                        Description,
                        Code,
                        Status,
                        Username,
                        Key});
            // Unboxes element 0 to int. A reply that lacks a value makes this cast throw rather
            // than yield 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMROrderNDCLibrary_Update(int EMROrderNDCLibraryID, int FacilityID, string Description, string Code, int Status, string Username, string Key, System.AsyncCallback callback, object asyncState) {
            // The Begin form of the NDC update; its int result is read by
            // EndEMROrderNDCLibrary_Update.
            return this.BeginInvoke("EMROrderNDCLibrary_Update", new object[] {
                        EMROrderNDCLibraryID,
                        FacilityID,
                        Description,
                        Code,
                        Status,
                        Username,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndEMROrderNDCLibrary_Update(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The same unboxing as the blocking form, applied after EndInvoke has rethrown any
            // error.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void EMROrderNDCLibrary_UpdateAsync(int EMROrderNDCLibraryID, int FacilityID, string Description, string Code, int Status, string Username, string Key) {
            // Shorthand overload that supplies a null userState.
            this.EMROrderNDCLibrary_UpdateAsync(EMROrderNDCLibraryID, FacilityID, Description, Code, Status, Username, Key, null);
        }
        
        /// <remarks/>
        public void EMROrderNDCLibrary_UpdateAsync(int EMROrderNDCLibraryID, int FacilityID, string Description, string Code, int Status, string Username, string Key, object userState) {
            if ((this.EMROrderNDCLibrary_UpdateOperationCompleted == null)) {
                this.EMROrderNDCLibrary_UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMROrderNDCLibrary_UpdateOperationCompleted);
            }
            // The seven values are queued in the same order as the blocking call. The int result
            // reaches subscribers through EMROrderNDCLibrary_UpdateCompleted.
            this.InvokeAsync("EMROrderNDCLibrary_Update", new object[] {
                        EMROrderNDCLibraryID,
                        FacilityID,
                        Description,
                        Code,
                        Status,
                        Username,
                        Key}, this.EMROrderNDCLibrary_UpdateOperationCompleted, userState);
        }
        
        private void OnEMROrderNDCLibrary_UpdateOperationCompleted(object arg) {
            if ((this.EMROrderNDCLibrary_UpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the Results array into EMROrderNDCLibrary_UpdateCompletedEventArgs so a
                // handler can read the service's int result after checking Error.
                this.EMROrderNDCLibrary_UpdateCompleted(this, new EMROrderNDCLibrary_UpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InstructionSetUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InstructionSetUpdate(int EMRInstructionSetID, int FacilityID, int DocumentTypeID, string Description, int CriteriaLastXUnits, int CriteriaLastUnit, bool IsCriteriaToAdminister, bool IsRecordActive, string AdminUserName, string Key) {
            // Ten values in declared order. CriteriaLastXUnits and CriteriaLastUnit are adjacent
            // ints, and IsCriteriaToAdminister and IsRecordActive are adjacent bools, so swapping
            // either pair compiles but changes what the service stores.
            this.Invoke("InstructionSetUpdate", new object[] {
                        EMRInstructionSetID,
                        FacilityID,
                        DocumentTypeID,
                        Description,
                        CriteriaLastXUnits,
                        CriteriaLastUnit,
                        IsCriteriaToAdminister,
                        IsRecordActive,
                        AdminUserName,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInstructionSetUpdate(int EMRInstructionSetID, int FacilityID, int DocumentTypeID, string Description, int CriteriaLastXUnits, int CriteriaLastUnit, bool IsCriteriaToAdminister, bool IsRecordActive, string AdminUserName, string Key, System.AsyncCallback callback, object asyncState) {
            // The non-blocking form of InstructionSetUpdate, sending the same ten values with
            // callback and asyncState appended.
            return this.BeginInvoke("InstructionSetUpdate", new object[] {
                        EMRInstructionSetID,
                        FacilityID,
                        DocumentTypeID,
                        Description,
                        CriteriaLastXUnits,
                        CriteriaLastUnit,
                        IsCriteriaToAdminister,
                        IsRecordActive,
                        AdminUserName,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndInstructionSetUpdate(System.IAsyncResult asyncResult) {
            // Gives the Begin caller its only view of the update's outcome by rethrowing any
            // failure.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void InstructionSetUpdateAsync(int EMRInstructionSetID, int FacilityID, int DocumentTypeID, string Description, int CriteriaLastXUnits, int CriteriaLastUnit, bool IsCriteriaToAdminister, bool IsRecordActive, string AdminUserName, string Key) {
            // Delegates to the full overload with no user state.
            this.InstructionSetUpdateAsync(EMRInstructionSetID, FacilityID, DocumentTypeID, Description, CriteriaLastXUnits, CriteriaLastUnit, IsCriteriaToAdminister, IsRecordActive, AdminUserName, Key, null);
        }
        
        /// <remarks/>
        public void InstructionSetUpdateAsync(int EMRInstructionSetID, int FacilityID, int DocumentTypeID, string Description, int CriteriaLastXUnits, int CriteriaLastUnit, bool IsCriteriaToAdminister, bool IsRecordActive, string AdminUserName, string Key, object userState) {
            if ((this.InstructionSetUpdateOperationCompleted == null)) {
                this.InstructionSetUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInstructionSetUpdateOperationCompleted);
            }
            // The completion goes to OnInstructionSetUpdateOperationCompleted, which raises
            // InstructionSetUpdateCompleted only if someone is subscribed.
            this.InvokeAsync("InstructionSetUpdate", new object[] {
                        EMRInstructionSetID,
                        FacilityID,
                        DocumentTypeID,
                        Description,
                        CriteriaLastXUnits,
                        CriteriaLastUnit,
                        IsCriteriaToAdminister,
                        IsRecordActive,
                        AdminUserName,
                        Key}, this.InstructionSetUpdateOperationCompleted, userState);
        }
        
        private void OnInstructionSetUpdateOperationCompleted(object arg) {
            if ((this.InstructionSetUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation returns nothing, so subscribers receive plain
                // AsyncCompletedEventArgs.
                this.InstructionSetUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InstructionSetDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InstructionSetDelete(int EMRInstructionSetID, string Key) {
            // Only the instruction set ID and Key are sent. Nothing comes back, so success is
            // signalled by the call returning without an exception.
            this.Invoke("InstructionSetDelete", new object[] {
                        EMRInstructionSetID,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInstructionSetDelete(int EMRInstructionSetID, string Key, System.AsyncCallback callback, object asyncState) {
            // The Begin form of the delete; it must be finished with EndInstructionSetDelete to
            // learn whether it failed.
            return this.BeginInvoke("InstructionSetDelete", new object[] {
                        EMRInstructionSetID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndInstructionSetDelete(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void InstructionSetDeleteAsync(int EMRInstructionSetID, string Key) {
            this.InstructionSetDeleteAsync(EMRInstructionSetID, Key, null);
        }
        
        /// <remarks/>
        public void InstructionSetDeleteAsync(int EMRInstructionSetID, string Key, object userState) {
            // The one-time delegate setup for the delete operation's completion path.
            if ((this.InstructionSetDeleteOperationCompleted == null)) {
                this.InstructionSetDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInstructionSetDeleteOperationCompleted);
            }
            this.InvokeAsync("InstructionSetDelete", new object[] {
                        EMRInstructionSetID,
                        Key}, this.InstructionSetDeleteOperationCompleted, userState);
        }
        
        private void OnInstructionSetDeleteOperationCompleted(object arg) {
            if ((this.InstructionSetDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports the delete's outcome to subscribers through error, cancellation and
                // state alone.
                this.InstructionSetDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InstructionSetConditionSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet InstructionSetConditionSelect(int EMRInstructionSetID, string Key) {
            // Fetches the conditions for one instruction set as a DataSet taken from the first
            // element of the reply.
            object[] results = this.Invoke("InstructionSetConditionSelect", new object[] {
                        EMRInstructionSetID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInstructionSetConditionSelect(int EMRInstructionSetID, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the condition select. The DataSet is read later by
            // EndInstructionSetConditionSelect.
            return this.BeginInvoke("InstructionSetConditionSelect", new object[] {
                        EMRInstructionSetID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndInstructionSetConditionSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 back to DataSet; a null reply gives null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void InstructionSetConditionSelectAsync(int EMRInstructionSetID, string Key) {
            this.InstructionSetConditionSelectAsync(EMRInstructionSetID, Key, null);
        }
        
        /// <remarks/>
        public void InstructionSetConditionSelectAsync(int EMRInstructionSetID, string Key, object userState) {
            // Caches the callback so that all condition-select completions share
            // OnInstructionSetConditionSelectOperationCompleted.
            if ((this.InstructionSetConditionSelectOperationCompleted == null)) {
                this.InstructionSetConditionSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInstructionSetConditionSelectOperationCompleted);
            }
            this.InvokeAsync("InstructionSetConditionSelect", new object[] {
                        EMRInstructionSetID,
                        Key}, this.InstructionSetConditionSelectOperationCompleted, userState);
        }
        
        private void OnInstructionSetConditionSelectOperationCompleted(object arg) {
            if ((this.InstructionSetConditionSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the Results array into InstructionSetConditionSelectCompletedEventArgs,
                // which is how the returned DataSet reaches an event-based caller.
                this.InstructionSetConditionSelectCompleted(this, new InstructionSetConditionSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InstructionSetConditionInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InstructionSetConditionInsert(int EMRInstructionSetID, string FieldName, string FieldDisplayText, int xEMRDataOperatorID, string ResponseValue, string ResponseDisplayText, string ResponseType, int xEMRDataJoinID, int SortOrder, string AdminUserName, string Key) {
            // Eleven values in declared order. xEMRDataOperatorID, xEMRDataJoinID and SortOrder
            // are all ints, and several strings sit next to each other, so a misordered array
            // still compiles but sends fields to the wrong parameters.
            object[] results = this.Invoke("InstructionSetConditionInsert", new object[] {
                        EMRInstructionSetID,
                        FieldName,
                        FieldDisplayText,
                        xEMRDataOperatorID,
                        ResponseValue,
                        ResponseDisplayText,
                        ResponseType,
                        xEMRDataJoinID,
                        SortOrder,
                        AdminUserName,
                        Key});
            // Unboxes the service's int return value from element 0 of the reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInstructionSetConditionInsert(int EMRInstructionSetID, string FieldName, string FieldDisplayText, int xEMRDataOperatorID, string ResponseValue, string ResponseDisplayText, string ResponseType, int xEMRDataJoinID, int SortOrder, string AdminUserName, string Key, System.AsyncCallback callback, object asyncState) {
            // The asynchronous start of the condition insert, with the same eleven-value order
            // plus callback and asyncState.
            return this.BeginInvoke("InstructionSetConditionInsert", new object[] {
                        EMRInstructionSetID,
                        FieldName,
                        FieldDisplayText,
                        xEMRDataOperatorID,
                        ResponseValue,
                        ResponseDisplayText,
                        ResponseType,
                        xEMRDataJoinID,
                        SortOrder,
                        AdminUserName,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInstructionSetConditionInsert(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The int result of the condition insert, read only after EndInvoke has rethrown any
            // failure.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InstructionSetConditionInsertAsync(int EMRInstructionSetID, string FieldName, string FieldDisplayText, int xEMRDataOperatorID, string ResponseValue, string ResponseDisplayText, string ResponseType, int xEMRDataJoinID, int SortOrder, string AdminUserName, string Key) {
            // Forwards all eleven values to the InstructionSetConditionInsertAsync overload that
            // takes a userState, passing null for it.
            this.InstructionSetConditionInsertAsync(EMRInstructionSetID, FieldName, FieldDisplayText, xEMRDataOperatorID, ResponseValue, ResponseDisplayText, ResponseType, xEMRDataJoinID, SortOrder, AdminUserName, Key, null);
        }
    }
}
