#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class EMR : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRDataSummarySelect(int SummaryID, string Key, System.AsyncCallback callback, object asyncState) {
            // Returns at once with an IAsyncResult. The name string must match the blocking
            // method's name exactly, because the runtime uses it to find the SOAP metadata. The
            // array must list SummaryID and then Key in that method's parameter order, because
            // values are serialized by position and not by name.
            return this.BeginInvoke("EMRDataSummarySelect", new object[] {
                        SummaryID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndEMRDataSummarySelect(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the request has finished if it has not already. It rethrows
            // any SOAP fault or transport error from the call, so failures appear here and not at
            // the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 holds the deserialized return value. If it is null, the reference cast
            // gives null rather than throwing, so callers should check before reading tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void EMRDataSummarySelectAsync(int SummaryID, string Key) {
            // Passes a null userState, so the Completed event reports a null UserState and cannot
            // be told apart from other pending calls by that value.
            this.EMRDataSummarySelectAsync(SummaryID, Key, null);
        }
        
        /// <remarks/>
        public void EMRDataSummarySelectAsync(int SummaryID, string Key, object userState) {
            // The completion delegate is created only once per proxy instance and cached in a
            // field. Later calls reuse it instead of allocating a new one each time.
            if ((this.EMRDataSummarySelectOperationCompleted == null)) {
                // The delegate targets the private handler below. When the request ends,
                // InvokeAsync posts it through the synchronization context captured at the start
                // of the call, with an InvokeCompletedEventArgs as its argument, so a UI caller
                // gets the event on its own thread.
                this.EMRDataSummarySelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRDataSummarySelectOperationCompleted);
            }
            // Returns without waiting. The reply, an error or a cancellation reaches the caller
            // only through the EMRDataSummarySelectCompleted event, and userState comes back with
            // it so overlapping requests can be matched to their replies.
            this.InvokeAsync("EMRDataSummarySelect", new object[] {
                        SummaryID,
                        Key}, this.EMRDataSummarySelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished async request. The cast below depends on arg being the
        /// InvokeCompletedEventArgs that InvokeAsync passes to its callback.
        /// </summary>
        private void OnEMRDataSummarySelectOperationCompleted(object arg) {
            // If no handler is attached, the result and any error are dropped without notice.
            // Subscribe before starting the call to see either one.
            if ((this.EMRDataSummarySelectCompleted != null)) {
                // Results, Error, Cancelled and UserState are read from this object and copied
                // into the typed event arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the proxy as sender. The typed args class carries the
                // results array, so the handler reads the DataSet from it rather than from this
                // method.
                this.EMRDataSummarySelectCompleted(this, new EMRDataSummarySelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataSummaryDetailRelation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDataSummaryDetailRelation(int SummaryID, string Key) {
            // Blocks the calling thread until the server answers. A fault returned by the service
            // is thrown as a SoapException, and network failures propagate as their own
            // exceptions.
            object[] results = this.Invoke("EMRDataSummaryDetailRelation", new object[] {
                        SummaryID,
                        Key});
            // With wrapped document style the response has one return value, which arrives as
            // element 0 and is cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRDataSummaryDetailRelation(int SummaryID, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the same operation as the blocking method above. callback runs when the
            // request ends, and asyncState is exposed on the returned IAsyncResult for the
            // caller's own use.
            return this.BeginInvoke("EMRDataSummaryDetailRelation", new object[] {
                        SummaryID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndEMRDataSummaryDetailRelation(System.IAsyncResult asyncResult) {
            // Pass the IAsyncResult returned by BeginEMRDataSummaryDetailRelation. Any error from
            // the request is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Takes the single return value from element 0, cast the same way as in the blocking
            // call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void EMRDataSummaryDetailRelationAsync(int SummaryID, string Key) {
            // Forwards with a null userState, which comes back as the UserState of the Completed
            // event.
            this.EMRDataSummaryDetailRelationAsync(SummaryID, Key, null);
        }
        
        /// <remarks/>
        public void EMRDataSummaryDetailRelationAsync(int SummaryID, string Key, object userState) {
            // The delegate field is filled only when it is still null, so the first async call on
            // this proxy builds it and every later call shares it.
            if ((this.EMRDataSummaryDetailRelationOperationCompleted == null)) {
                // Points the cached delegate at the handler that raises
                // EMRDataSummaryDetailRelationCompleted.
                this.EMRDataSummaryDetailRelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRDataSummaryDetailRelationOperationCompleted);
            }
            // Sends SummaryID and Key in the blocking method's order. The outcome is delivered
            // only through the Completed event, together with userState.
            this.InvokeAsync("EMRDataSummaryDetailRelation", new object[] {
                        SummaryID,
                        Key}, this.EMRDataSummaryDetailRelationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the request finishes; the callback argument is cast to
        /// InvokeCompletedEventArgs before its values are passed on.
        /// </summary>
        private void OnEMRDataSummaryDetailRelationOperationCompleted(object arg) {
            // Without a subscriber nothing is raised, and the returned DataSet or error is lost.
            if ((this.EMRDataSummaryDetailRelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies result, error, cancellation flag and userState into the typed args so a
                // handler can read the DataSet through them.
                this.EMRDataSummaryDetailRelationCompleted(this, new EMRDataSummaryDetailRelationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRScheduleSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRScheduleSelect(int ShowTreatment, int ShowOther, int ShowGeneralConsults, int ShowGeneralDietary, int ShowGeneralLab, int ShowGeneralOther, int ShowGeneralRadiology, System.DateTime BeginDate, System.DateTime EndDate, int ViewType, string ViewFilter, int FacilityID, int ShowOpen, int ShowCancel, int ShowClosed, string DisciplineFilter, string Key) {
            // The seventeen values must stay in exactly this order, matching the signature,
            // because the array is serialized by position against EMRScheduleSelect's parameters.
            // Swapping two of the int flags would still compile but send the wrong values. For the
            // two DateTime values, the Kind of each decides whether a time-zone offset is written
            // into the XML.
            object[] results = this.Invoke("EMRScheduleSelect", new object[] {
                        ShowTreatment,
                        ShowOther,
                        ShowGeneralConsults,
                        ShowGeneralDietary,
                        ShowGeneralLab,
                        ShowGeneralOther,
                        ShowGeneralRadiology,
                        BeginDate,
                        EndDate,
                        ViewType,
                        ViewFilter,
                        FacilityID,
                        ShowOpen,
                        ShowCancel,
                        ShowClosed,
                        DisciplineFilter,
                        Key});
            // The schedule rows come back as one DataSet in element 0. A null element gives a null
            // reference, not an empty DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRScheduleSelect(int ShowTreatment, int ShowOther, int ShowGeneralConsults, int ShowGeneralDietary, int ShowGeneralLab, int ShowGeneralOther, int ShowGeneralRadiology, System.DateTime BeginDate, System.DateTime EndDate, int ViewType, string ViewFilter, int FacilityID, int ShowOpen, int ShowCancel, int ShowClosed, string DisciplineFilter, string Key, System.AsyncCallback callback, object asyncState) {
            // Same seventeen arguments in the same order as the blocking call, followed by the
            // callback and state that belong to the Begin/End pattern and are not sent to the
            // server.
            return this.BeginInvoke("EMRScheduleSelect", new object[] {
                        ShowTreatment,
                        ShowOther,
                        ShowGeneralConsults,
                        ShowGeneralDietary,
                        ShowGeneralLab,
                        ShowGeneralOther,
                        ShowGeneralRadiology,
                        BeginDate,
                        EndDate,
                        ViewType,
                        ViewFilter,
                        FacilityID,
                        ShowOpen,
                        ShowCancel,
                        ShowClosed,
                        DisciplineFilter,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndEMRScheduleSelect(System.IAsyncResult asyncResult) {
            // Finishes the request started by BeginEMRScheduleSelect, waiting if needed, and
            // rethrows any fault it met.
            object[] results = this.EndInvoke(asyncResult);
            // The single return value is cast to DataSet, as in the blocking variant.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void EMRScheduleSelectAsync(int ShowTreatment, int ShowOther, int ShowGeneralConsults, int ShowGeneralDietary, int ShowGeneralLab, int ShowGeneralOther, int ShowGeneralRadiology, System.DateTime BeginDate, System.DateTime EndDate, int ViewType, string ViewFilter, int FacilityID, int ShowOpen, int ShowCancel, int ShowClosed, string DisciplineFilter, string Key) {
            // Convenience overload that supplies a null userState, so this call cannot be singled
            // out by userState when several schedule queries are pending.
            this.EMRScheduleSelectAsync(ShowTreatment, ShowOther, ShowGeneralConsults, ShowGeneralDietary, ShowGeneralLab, ShowGeneralOther, ShowGeneralRadiology, BeginDate, EndDate, ViewType, ViewFilter, FacilityID, ShowOpen, ShowCancel, ShowClosed, DisciplineFilter, Key, null);
        }
        
        /// <remarks/>
        public void EMRScheduleSelectAsync(int ShowTreatment, int ShowOther, int ShowGeneralConsults, int ShowGeneralDietary, int ShowGeneralLab, int ShowGeneralOther, int ShowGeneralRadiology, System.DateTime BeginDate, System.DateTime EndDate, int ViewType, string ViewFilter, int FacilityID, int ShowOpen, int ShowCancel, int ShowClosed, string DisciplineFilter, string Key, object userState) {
            // Builds the completion delegate only on the first async schedule query and caches it
            // on the proxy instance.
            if ((this.EMRScheduleSelectOperationCompleted == null)) {
                // The cached delegate targets OnEMRScheduleSelectOperationCompleted, which turns
                // the framework arguments into the typed event arguments.
                this.EMRScheduleSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRScheduleSelectOperationCompleted);
            }
            // The array order must match the blocking method's signature, the same as for the
            // synchronous call. The result arrives later through EMRScheduleSelectCompleted.
            this.InvokeAsync("EMRScheduleSelect", new object[] {
                        ShowTreatment,
                        ShowOther,
                        ShowGeneralConsults,
                        ShowGeneralDietary,
                        ShowGeneralLab,
                        ShowGeneralOther,
                        ShowGeneralRadiology,
                        BeginDate,
                        EndDate,
                        ViewType,
                        ViewFilter,
                        FacilityID,
                        ShowOpen,
                        ShowCancel,
                        ShowClosed,
                        DisciplineFilter,
                        Key}, this.EMRScheduleSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for async schedule queries; it is called through the posted
        /// SendOrPostCallback, not directly by user code.
        /// </summary>
        private void OnEMRScheduleSelectOperationCompleted(object arg) {
            // Checks for subscribers first, so a query started with no handler attached finishes
            // without any notice.
            if ((this.EMRScheduleSelectCompleted != null)) {
                // arg is cast to InvokeCompletedEventArgs to reach the results array, error and
                // user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises EMRScheduleSelectCompleted with the proxy as sender and the typed args
                // that hold the returned DataSet.
                this.EMRScheduleSelectCompleted(this, new EMRScheduleSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRScheduleOrderSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRScheduleOrderSelect(int ShowMedication, int ShowTreatment, int ShowGeneral, int ViewType, string ViewFilter, int FacilityID, string Key) {
            // Seven values, sent in the signature's order because serialization is by position.
            // ViewFilter and Key are strings and may be null. Each int flag is sent as given, with
            // no check made on the client.
            object[] results = this.Invoke("EMRScheduleOrderSelect", new object[] {
                        ShowMedication,
                        ShowTreatment,
                        ShowGeneral,
                        ViewType,
                        ViewFilter,
                        FacilityID,
                        Key});
            // Takes the returned DataSet from element 0 of the response values.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRScheduleOrderSelect(int ShowMedication, int ShowTreatment, int ShowGeneral, int ViewType, string ViewFilter, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            // Starts the order query without blocking. The callback and asyncState are not sent to
            // the server; they come back through the IAsyncResult.
            return this.BeginInvoke("EMRScheduleOrderSelect", new object[] {
                        ShowMedication,
                        ShowTreatment,
                        ShowGeneral,
                        ViewType,
                        ViewFilter,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndEMRScheduleOrderSelect(System.IAsyncResult asyncResult) {
            // Completes the request begun by BeginEMRScheduleOrderSelect and rethrows any error it
            // met.
            object[] results = this.EndInvoke(asyncResult);
            // The cast gives null when element 0 is null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void EMRScheduleOrderSelectAsync(int ShowMedication, int ShowTreatment, int ShowGeneral, int ViewType, string ViewFilter, int FacilityID, string Key) {
            // Supplies a null userState for callers that run only one order query at a time.
            this.EMRScheduleOrderSelectAsync(ShowMedication, ShowTreatment, ShowGeneral, ViewType, ViewFilter, FacilityID, Key, null);
        }
        
        /// <remarks/>
        public void EMRScheduleOrderSelectAsync(int ShowMedication, int ShowTreatment, int ShowGeneral, int ViewType, string ViewFilter, int FacilityID, string Key, object userState) {
            // Creates the completion delegate only once and keeps it for every later async order
            // query on this proxy.
            if ((this.EMRScheduleOrderSelectOperationCompleted == null)) {
                // The delegate routes completion to OnEMRScheduleOrderSelectOperationCompleted.
                this.EMRScheduleOrderSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRScheduleOrderSelectOperationCompleted);
            }
            // Returns at once. The DataSet, an error or a cancellation is reported through
            // EMRScheduleOrderSelectCompleted with the given userState.
            this.InvokeAsync("EMRScheduleOrderSelect", new object[] {
                        ShowMedication,
                        ShowTreatment,
                        ShowGeneral,
                        ViewType,
                        ViewFilter,
                        FacilityID,
                        Key}, this.EMRScheduleOrderSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the framework's completion arguments into
        /// EMRScheduleOrderSelectCompletedEventArgs.
        /// </summary>
        private void OnEMRScheduleOrderSelectOperationCompleted(object arg) {
            // Nothing happens here when no handler is attached, and the reply is discarded.
            if ((this.EMRScheduleOrderSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancellation flag and userState through unchanged, with
                // the proxy as sender.
                this.EMRScheduleOrderSelectCompleted(this, new EMRScheduleOrderSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRMedicationScheduleUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRMedicationScheduleUpdate(int EpisodeID, int ResidentID, int EMROrderID, int FacilityID, string UserName, System.Data.DataSet dsUpdate, string Key) {
            // dsUpdate is serialized into the request body together with the other six values, so
            // its size largely sets the message size. The order must match the signature because
            // the values are sent by position. The service's reply is itself a DataSet.
            object[] results = this.Invoke("EMRMedicationScheduleUpdate", new object[] {
                        EpisodeID,
                        ResidentID,
                        EMROrderID,
                        FacilityID,
                        UserName,
                        dsUpdate,
                        Key});
            // Element 0 holds the DataSet the service returns after the update.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRMedicationScheduleUpdate(int EpisodeID, int ResidentID, int EMROrderID, int FacilityID, string UserName, System.Data.DataSet dsUpdate, string Key, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the medication schedule update. dsUpdate is written into the
            // request when the call begins.
            return this.BeginInvoke("EMRMedicationScheduleUpdate", new object[] {
                        EpisodeID,
                        ResidentID,
                        EMROrderID,
                        FacilityID,
                        UserName,
                        dsUpdate,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndEMRMedicationScheduleUpdate(System.IAsyncResult asyncResult) {
            // Waits for and finishes the update begun by BeginEMRMedicationScheduleUpdate,
            // rethrowing any fault it met.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the returned value to DataSet, as in the blocking call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void EMRMedicationScheduleUpdateAsync(int EpisodeID, int ResidentID, int EMROrderID, int FacilityID, string UserName, System.Data.DataSet dsUpdate, string Key) {
            // Forwards to the overload below with a null userState.
            this.EMRMedicationScheduleUpdateAsync(EpisodeID, ResidentID, EMROrderID, FacilityID, UserName, dsUpdate, Key, null);
        }
        
        /// <remarks/>
        public void EMRMedicationScheduleUpdateAsync(int EpisodeID, int ResidentID, int EMROrderID, int FacilityID, string UserName, System.Data.DataSet dsUpdate, string Key, object userState) {
            // Builds the completion delegate on the first async medication update and reuses it
            // after that.
            if ((this.EMRMedicationScheduleUpdateOperationCompleted == null)) {
                // The delegate targets OnEMRMedicationScheduleUpdateOperationCompleted.
                this.EMRMedicationScheduleUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRMedicationScheduleUpdateOperationCompleted);
            }
            // Returns without waiting. Read the outcome from EMRMedicationScheduleUpdateCompleted,
            // including any error, because nothing is thrown to the caller here.
            this.InvokeAsync("EMRMedicationScheduleUpdate", new object[] {
                        EpisodeID,
                        ResidentID,
                        EMROrderID,
                        FacilityID,
                        UserName,
                        dsUpdate,
                        Key}, this.EMRMedicationScheduleUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the async medication update finishes and passes its outcome to subscribers.
        /// </summary>
        private void OnEMRMedicationScheduleUpdateOperationCompleted(object arg) {
            // Without a subscriber, a failed update goes unreported.
            if ((this.EMRMedicationScheduleUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome in EMRMedicationScheduleUpdateCompletedEventArgs, whose
                // results array holds the returned DataSet.
                this.EMRMedicationScheduleUpdateCompleted(this, new EMRMedicationScheduleUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRScheduleInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRScheduleInsert(int EMRScheduleID, int ScheduleType, System.DateTime StartDate, System.DateTime EndDate, int FacilityID, int ResidentID, int EpisodeID, int ClinicianID, string Description, System.Data.DataSet dsNotes, string Recurrence, int RecurrenceFlag, int EMROrderID, int xCPDisciplineID, string Username, string Key) {
            // Sixteen values in signature order, including the dsNotes DataSet and two DateTime
            // values whose Kind affects how they are written. Because the array is positional,
            // adding, removing or reordering a value needs the same change in the blocking, Begin
            // and Async variants.
            object[] results = this.Invoke("EMRScheduleInsert", new object[] {
                        EMRScheduleID,
                        ScheduleType,
                        StartDate,
                        EndDate,
                        FacilityID,
                        ResidentID,
                        EpisodeID,
                        ClinicianID,
                        Description,
                        dsNotes,
                        Recurrence,
                        RecurrenceFlag,
                        EMROrderID,
                        xCPDisciplineID,
                        Username,
                        Key});
            // The service answers an insert with a DataSet, taken from element 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRScheduleInsert(int EMRScheduleID, int ScheduleType, System.DateTime StartDate, System.DateTime EndDate, int FacilityID, int ResidentID, int EpisodeID, int ClinicianID, string Description, System.Data.DataSet dsNotes, string Recurrence, int RecurrenceFlag, int EMROrderID, int xCPDisciplineID, string Username, string Key, System.AsyncCallback callback, object asyncState) {
            // Begin variant with the same sixteen values in the same order. callback and
            // asyncState stay on the client.
            return this.BeginInvoke("EMRScheduleInsert", new object[] {
                        EMRScheduleID,
                        ScheduleType,
                        StartDate,
                        EndDate,
                        FacilityID,
                        ResidentID,
                        EpisodeID,
                        ClinicianID,
                        Description,
                        dsNotes,
                        Recurrence,
                        RecurrenceFlag,
                        EMROrderID,
                        xCPDisciplineID,
                        Username,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndEMRScheduleInsert(System.IAsyncResult asyncResult) {
            // Finishes the insert started by BeginEMRScheduleInsert, rethrowing any error it met.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the DataSet from element 0, or null if that element is null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void EMRScheduleInsertAsync(int EMRScheduleID, int ScheduleType, System.DateTime StartDate, System.DateTime EndDate, int FacilityID, int ResidentID, int EpisodeID, int ClinicianID, string Description, System.Data.DataSet dsNotes, string Recurrence, int RecurrenceFlag, int EMROrderID, int xCPDisciplineID, string Username, string Key) {
            // Supplies a null userState, so concurrent inserts started this way cannot be told
            // apart by userState in the event.
            this.EMRScheduleInsertAsync(EMRScheduleID, ScheduleType, StartDate, EndDate, FacilityID, ResidentID, EpisodeID, ClinicianID, Description, dsNotes, Recurrence, RecurrenceFlag, EMROrderID, xCPDisciplineID, Username, Key, null);
        }
        
        /// <remarks/>
        public void EMRScheduleInsertAsync(int EMRScheduleID, int ScheduleType, System.DateTime StartDate, System.DateTime EndDate, int FacilityID, int ResidentID, int EpisodeID, int ClinicianID, string Description, System.Data.DataSet dsNotes, string Recurrence, int RecurrenceFlag, int EMROrderID, int xCPDisciplineID, string Username, string Key, object userState) {
            // Creates the cached completion delegate only on the first async insert from this
            // proxy.
            if ((this.EMRScheduleInsertOperationCompleted == null)) {
                // Routes completion of async inserts to OnEMRScheduleInsertOperationCompleted.
                this.EMRScheduleInsertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRScheduleInsertOperationCompleted);
            }
            // The array must keep the same order as the blocking call. The outcome arrives through
            // EMRScheduleInsertCompleted together with userState.
            this.InvokeAsync("EMRScheduleInsert", new object[] {
                        EMRScheduleID,
                        ScheduleType,
                        StartDate,
                        EndDate,
                        FacilityID,
                        ResidentID,
                        EpisodeID,
                        ClinicianID,
                        Description,
                        dsNotes,
                        Recurrence,
                        RecurrenceFlag,
                        EMROrderID,
                        xCPDisciplineID,
                        Username,
                        Key}, this.EMRScheduleInsertOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler posted when an async insert ends.
        /// </summary>
        private void OnEMRScheduleInsertOperationCompleted(object arg) {
            // If no handler is attached, the insert's result and any error are ignored.
            if ((this.EMRScheduleInsertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises EMRScheduleInsertCompleted, carrying the results array that holds the
                // returned DataSet.
                this.EMRScheduleInsertCompleted(this, new EMRScheduleInsertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRScheduleEndTask", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRScheduleEndTask(int EMRTaskScheduleID, System.DateTime EndDate, string Recurrence, string Username, string Key) {
            // The operation returns no value, so the array Invoke returns is ignored. Faults are
            // still thrown, which is the only way a caller learns the call failed.
            this.Invoke("EMRScheduleEndTask", new object[] {
                        EMRTaskScheduleID,
                        EndDate,
                        Recurrence,
                        Username,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRScheduleEndTask(int EMRTaskScheduleID, System.DateTime EndDate, string Recurrence, string Username, string Key, System.AsyncCallback callback, object asyncState) {
            // Begin variant of the void operation. The IAsyncResult still has to be passed to
            // EndEMRScheduleEndTask to learn whether the call succeeded.
            return this.BeginInvoke("EMRScheduleEndTask", new object[] {
                        EMRTaskScheduleID,
                        EndDate,
                        Recurrence,
                        Username,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMRScheduleEndTask(System.IAsyncResult asyncResult) {
            // Called only to complete the request and surface any error. There is no return value
            // to read.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMRScheduleEndTaskAsync(int EMRTaskScheduleID, System.DateTime EndDate, string Recurrence, string Username, string Key) {
            // Forwards with a null userState.
            this.EMRScheduleEndTaskAsync(EMRTaskScheduleID, EndDate, Recurrence, Username, Key, null);
        }
        
        /// <remarks/>
        public void EMRScheduleEndTaskAsync(int EMRTaskScheduleID, System.DateTime EndDate, string Recurrence, string Username, string Key, object userState) {
            // Lazily creates and caches the completion delegate for async end-task calls.
            if ((this.EMRScheduleEndTaskOperationCompleted == null)) {
                // The delegate targets OnEMRScheduleEndTaskOperationCompleted.
                this.EMRScheduleEndTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRScheduleEndTaskOperationCompleted);
            }
            // Five values in signature order. Success or failure is reported only through
            // EMRScheduleEndTaskCompleted.
            this.InvokeAsync("EMRScheduleEndTask", new object[] {
                        EMRTaskScheduleID,
                        EndDate,
                        Recurrence,
                        Username,
                        Key}, this.EMRScheduleEndTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the void end-task operation.
        /// </summary>
        private void OnEMRScheduleEndTaskOperationCompleted(object arg) {
            // With no subscriber, an error from the call is not seen by anyone.
            if ((this.EMRScheduleEndTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the base AsyncCompletedEventArgs because there are no results to carry,
                // only the error, the cancellation flag and userState.
                this.EMRScheduleEndTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataCombinedAdminSelectSingle", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDataCombinedAdminSelectSingle(int EMRDataSummaryID, string Key) {
            // Sends the summary ID and Key. Unlike the other summary calls the ID value is named
            // EMRDataSummaryID, but it is still matched by position.
            object[] results = this.Invoke("EMRDataCombinedAdminSelectSingle", new object[] {
                        EMRDataSummaryID,
                        Key});
            // The single returned DataSet is taken from element 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRDataCombinedAdminSelectSingle(int EMRDataSummaryID, string Key, System.AsyncCallback callback, object asyncState) {
            // Begin variant, with the same two values in the same order.
            return this.BeginInvoke("EMRDataCombinedAdminSelectSingle", new object[] {
                        EMRDataSummaryID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndEMRDataCombinedAdminSelectSingle(System.IAsyncResult asyncResult) {
            // Finishes the request begun by BeginEMRDataCombinedAdminSelectSingle and rethrows any
            // fault it met.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element 0 to DataSet, giving null if the element is null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void EMRDataCombinedAdminSelectSingleAsync(int EMRDataSummaryID, string Key) {
            // Supplies a null userState to the overload below.
            this.EMRDataCombinedAdminSelectSingleAsync(EMRDataSummaryID, Key, null);
        }
        
        /// <remarks/>
        public void EMRDataCombinedAdminSelectSingleAsync(int EMRDataSummaryID, string Key, object userState) {
            // The completion delegate is created once and stored for every later async call to
            // this operation.
            if ((this.EMRDataCombinedAdminSelectSingleOperationCompleted == null)) {
                // Points the delegate at OnEMRDataCombinedAdminSelectSingleOperationCompleted.
                this.EMRDataCombinedAdminSelectSingleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRDataCombinedAdminSelectSingleOperationCompleted);
            }
            // Returns at once. The DataSet arrives in EMRDataCombinedAdminSelectSingleCompleted.
            this.InvokeAsync("EMRDataCombinedAdminSelectSingle", new object[] {
                        EMRDataSummaryID,
                        Key}, this.EMRDataCombinedAdminSelectSingleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the framework's completion arguments into the typed event for this operation.
        /// </summary>
        private void OnEMRDataCombinedAdminSelectSingleOperationCompleted(object arg) {
            // Raises nothing when there is no subscriber.
            if ((this.EMRDataCombinedAdminSelectSingleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array, error, cancellation flag and userState to the typed
                // args.
                this.EMRDataCombinedAdminSelectSingleCompleted(this, new EMRDataCombinedAdminSelectSingleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataSummaryAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRDataSummaryAdminUpdate(int SummaryID, string SummaryName, string Description, int SummaryType, int EMRDataDetailID, int FilterType, int FilterID, string SummaryInfo, int CombineOption, string Key) {
            // Ten values in signature order, several of them adjacent ints such as FilterType and
            // FilterID. Swapping those would compile and silently change what is sent. The service
            // returns an int rather than a DataSet.
            object[] results = this.Invoke("EMRDataSummaryAdminUpdate", new object[] {
                        SummaryID,
                        SummaryName,
                        Description,
                        SummaryType,
                        EMRDataDetailID,
                        FilterType,
                        FilterID,
                        SummaryInfo,
                        CombineOption,
                        Key});
            // This is an unboxing cast: element 0 must hold a boxed int. A null there would throw
            // a NullReferenceException instead of giving 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRDataSummaryAdminUpdate(int SummaryID, string SummaryName, string Description, int SummaryType, int EMRDataDetailID, int FilterType, int FilterID, string SummaryInfo, int CombineOption, string Key, System.AsyncCallback callback, object asyncState) {
            // Begin variant, with the same ten values in the same order.
            return this.BeginInvoke("EMRDataSummaryAdminUpdate", new object[] {
                        SummaryID,
                        SummaryName,
                        Description,
                        SummaryType,
                        EMRDataDetailID,
                        FilterType,
                        FilterID,
                        SummaryInfo,
                        CombineOption,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndEMRDataSummaryAdminUpdate(System.IAsyncResult asyncResult) {
            // Completes the update begun by BeginEMRDataSummaryAdminUpdate, rethrowing any fault
            // it met.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the int result, as in the blocking call.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void EMRDataSummaryAdminUpdateAsync(int SummaryID, string SummaryName, string Description, int SummaryType, int EMRDataDetailID, int FilterType, int FilterID, string SummaryInfo, int CombineOption, string Key) {
            // Forwards with a null userState.
            this.EMRDataSummaryAdminUpdateAsync(SummaryID, SummaryName, Description, SummaryType, EMRDataDetailID, FilterType, FilterID, SummaryInfo, CombineOption, Key, null);
        }
        
        /// <remarks/>
        public void EMRDataSummaryAdminUpdateAsync(int SummaryID, string SummaryName, string Description, int SummaryType, int EMRDataDetailID, int FilterType, int FilterID, string SummaryInfo, int CombineOption, string Key, object userState) {
            // Creates the completion delegate only on the first async admin update and caches it.
            if ((this.EMRDataSummaryAdminUpdateOperationCompleted == null)) {
                // The delegate targets OnEMRDataSummaryAdminUpdateOperationCompleted.
                this.EMRDataSummaryAdminUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRDataSummaryAdminUpdateOperationCompleted);
            }
            // Returns without waiting. The int result arrives in
            // EMRDataSummaryAdminUpdateCompleted.
            this.InvokeAsync("EMRDataSummaryAdminUpdate", new object[] {
                        SummaryID,
                        SummaryName,
                        Description,
                        SummaryType,
                        EMRDataDetailID,
                        FilterType,
                        FilterID,
                        SummaryInfo,
                        CombineOption,
                        Key}, this.EMRDataSummaryAdminUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler run when an async admin update finishes.
        /// </summary>
        private void OnEMRDataSummaryAdminUpdateOperationCompleted(object arg) {
            // Without a subscriber, the returned int and any error are discarded.
            if ((this.EMRDataSummaryAdminUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the results array whose element 0 is the boxed int.
                this.EMRDataSummaryAdminUpdateCompleted(this, new EMRDataSummaryAdminUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataSummaryAdminDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRDataSummaryAdminDelete(int SummaryID, string Key) {
            // The delete returns no value, so only the thrown exceptions show that it failed.
            this.Invoke("EMRDataSummaryAdminDelete", new object[] {
                        SummaryID,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRDataSummaryAdminDelete(int SummaryID, string Key, System.AsyncCallback callback, object asyncState) {
            // Begin variant of the delete. Pass the result to EndEMRDataSummaryAdminDelete to
            // learn whether the delete succeeded.
            return this.BeginInvoke("EMRDataSummaryAdminDelete", new object[] {
                        SummaryID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMRDataSummaryAdminDelete(System.IAsyncResult asyncResult) {
            // Completes the delete and rethrows any fault it met. There is nothing to return.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMRDataSummaryAdminDeleteAsync(int SummaryID, string Key) {
            // Supplies a null userState.
            this.EMRDataSummaryAdminDeleteAsync(SummaryID, Key, null);
        }
        
        /// <remarks/>
        public void EMRDataSummaryAdminDeleteAsync(int SummaryID, string Key, object userState) {
            // Lazily builds and caches the completion delegate for async deletes.
            if ((this.EMRDataSummaryAdminDeleteOperationCompleted == null)) {
                // The delegate targets OnEMRDataSummaryAdminDeleteOperationCompleted.
                this.EMRDataSummaryAdminDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRDataSummaryAdminDeleteOperationCompleted);
            }
            // Returns at once. The outcome is reported only through
            // EMRDataSummaryAdminDeleteCompleted.
            this.InvokeAsync("EMRDataSummaryAdminDelete", new object[] {
                        SummaryID,
                        Key}, this.EMRDataSummaryAdminDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the void delete operation.
        /// </summary>
        private void OnEMRDataSummaryAdminDeleteOperationCompleted(object arg) {
            // If no handler is attached, a failed delete produces no notice.
            if ((this.EMRDataSummaryAdminDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Base AsyncCompletedEventArgs are enough because the operation returns nothing.
                this.EMRDataSummaryAdminDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataDetailAdminCondUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRDataDetailAdminCondUpdate(int CondType, int ParentID, System.Data.DataSet dsUpdate, string Key) {
            // Sends CondType, ParentID, the dsUpdate DataSet and Key in signature order. The
            // DataSet is serialized into the request body. No value comes back, so the array
            // Invoke returns is ignored.
            this.Invoke("EMRDataDetailAdminCondUpdate", new object[] {
                        CondType,
                        ParentID,
                        dsUpdate,
                        Key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEMRDataDetailAdminCondUpdate(int CondType, int ParentID, System.Data.DataSet dsUpdate, string Key, System.AsyncCallback callback, object asyncState) {
            // Begin variant of the condition update. The IAsyncResult must go to
            // EndEMRDataDetailAdminCondUpdate to finish the call.
            return this.BeginInvoke("EMRDataDetailAdminCondUpdate", new object[] {
                        CondType,
                        ParentID,
                        dsUpdate,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEMRDataDetailAdminCondUpdate(System.IAsyncResult asyncResult) {
            // Finishes the request and rethrows any error it met. There is no result to read.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EMRDataDetailAdminCondUpdateAsync(int CondType, int ParentID, System.Data.DataSet dsUpdate, string Key) {
            // Forwards with a null userState.
            this.EMRDataDetailAdminCondUpdateAsync(CondType, ParentID, dsUpdate, Key, null);
        }
        
        /// <remarks/>
        public void EMRDataDetailAdminCondUpdateAsync(int CondType, int ParentID, System.Data.DataSet dsUpdate, string Key, object userState) {
            // Creates the completion delegate once per proxy instance and reuses it on later
            // calls.
            if ((this.EMRDataDetailAdminCondUpdateOperationCompleted == null)) {
                // The delegate targets OnEMRDataDetailAdminCondUpdateOperationCompleted.
                this.EMRDataDetailAdminCondUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRDataDetailAdminCondUpdateOperationCompleted);
            }
            // Returns without waiting. Check the Error of EMRDataDetailAdminCondUpdateCompleted to
            // learn whether the update succeeded.
            this.InvokeAsync("EMRDataDetailAdminCondUpdate", new object[] {
                        CondType,
                        ParentID,
                        dsUpdate,
                        Key}, this.EMRDataDetailAdminCondUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the void condition-update operation.
        /// </summary>
        private void OnEMRDataDetailAdminCondUpdateOperationCompleted(object arg) {
            // With no subscriber, any error from the update is lost.
            if ((this.EMRDataDetailAdminCondUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with base AsyncCompletedEventArgs, carrying only the error, the
                // cancellation flag and userState.
                this.EMRDataDetailAdminCondUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
