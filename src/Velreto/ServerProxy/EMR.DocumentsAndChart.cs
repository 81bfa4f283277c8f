#pragma warning disable 1591

namespace Velreto.ServerProxy {
    public partial class EMR : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The attribute sets the SOAP action and the wrapped literal style: the request body is
        /// one element named after the method, with one child element per parameter, named exactly
        /// as the parameter. Renaming a parameter here, such as useCompletionTacking, changes what
        /// goes over the wire while callers still compile. The nullable dates marked IsNullable are
        /// sent as elements flagged nil when null, not left out. BeginTaskListSelect and
        /// TaskListSelectAsync have no attribute of their own and use this one through the name
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TaskListSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TaskListSelect(int UserID, string Roles, int Status, int FacilityID, string MessageTypes, bool useCreateDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> createBeginDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> createEndDate, string residentStatus, bool useDischarge, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dischargeBeginDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dischargeEndDate, bool useCompletionTacking, string completedByUsers, bool showAllRecipients, string recipientsList, string Key) {
            // Invoke matches the array to the parameter list of the method named by the string, by
            // position, so this order must follow the signature exactly; swapping two ints or two
            // strings still compiles but sends wrong values. The call blocks until the response
            // arrives and throws on a SOAP fault or a transport failure.
            object[] results = this.Invoke("TaskListSelect", new object[] {
                        UserID,
                        Roles,
                        Status,
                        FacilityID,
                        MessageTypes,
                        useCreateDate,
                        createBeginDate,
                        createEndDate,
                        residentStatus,
                        useDischarge,
                        dischargeBeginDate,
                        dischargeEndDate,
                        useCompletionTacking,
                        completedByUsers,
                        showAllRecipients,
                        recipientsList,
                        Key});
            // The first slot of results holds the return value; this operation has no out or ref
            // values after it. If the response carries no DataSet, the cast yields null and the
            // caller receives null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns at once. The IAsyncResult must
        /// later go to EndTaskListSelect, which is where a failure of the call shows up; callback
        /// runs when the response is in, and asyncState comes back through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginTaskListSelect(int UserID, string Roles, int Status, int FacilityID, string MessageTypes, bool useCreateDate, System.Nullable<System.DateTime> createBeginDate, System.Nullable<System.DateTime> createEndDate, string residentStatus, bool useDischarge, System.Nullable<System.DateTime> dischargeBeginDate, System.Nullable<System.DateTime> dischargeEndDate, bool useCompletionTacking, string completedByUsers, bool showAllRecipients, string recipientsList, string Key, System.AsyncCallback callback, object asyncState) {
            // Same positional order as the blocking call; a change to any one of the three
            // argument arrays for this operation has to be repeated in the other two.
            return this.BeginInvoke("TaskListSelect", new object[] {
                        UserID,
                        Roles,
                        Status,
                        FacilityID,
                        MessageTypes,
                        useCreateDate,
                        createBeginDate,
                        createEndDate,
                        residentStatus,
                        useDischarge,
                        dischargeBeginDate,
                        dischargeEndDate,
                        useCompletionTacking,
                        completedByUsers,
                        showAllRecipients,
                        recipientsList,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the call has not finished, then rethrows any failure from it or hands
        /// back the result array, whose first slot is cast exactly as in the blocking form.
        /// </summary>
        public System.Data.DataSet EndTaskListSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so a handler of TaskListSelectCompleted sees null in UserState
        /// and cannot tell overlapping calls apart.
        /// </summary>
        public void TaskListSelectAsync(int UserID, string Roles, int Status, int FacilityID, string MessageTypes, bool useCreateDate, System.Nullable<System.DateTime> createBeginDate, System.Nullable<System.DateTime> createEndDate, string residentStatus, bool useDischarge, System.Nullable<System.DateTime> dischargeBeginDate, System.Nullable<System.DateTime> dischargeEndDate, bool useCompletionTacking, string completedByUsers, bool showAllRecipients, string recipientsList, string Key) {
            this.TaskListSelectAsync(UserID, Roles, Status, FacilityID, MessageTypes, useCreateDate, createBeginDate, createEndDate, residentStatus, useDischarge, dischargeBeginDate, dischargeEndDate, useCompletionTacking, completedByUsers, showAllRecipients, recipientsList, Key, null);
        }
        
        /// <summary>
        /// InvokeAsync captures the caller's synchronization context, so when started on a UI
        /// thread the completion is posted back to that thread and the handler may touch controls
        /// directly. A non-null userState tags this call for the handler and for CancelAsync;
        /// reusing one that belongs to a call still pending is rejected by the base class with an
        /// exception.
        /// </summary>
        public void TaskListSelectAsync(int UserID, string Roles, int Status, int FacilityID, string MessageTypes, bool useCreateDate, System.Nullable<System.DateTime> createBeginDate, System.Nullable<System.DateTime> createEndDate, string residentStatus, bool useDischarge, System.Nullable<System.DateTime> dischargeBeginDate, System.Nullable<System.DateTime> dischargeEndDate, bool useCompletionTacking, string completedByUsers, bool showAllRecipients, string recipientsList, string Key, object userState) {
            // The delegate is built only on the first Async call and cached in the field, so later
            // calls on this instance reuse the same one; it only forwards to
            // OnTaskListSelectOperationCompleted.
            if ((this.TaskListSelectOperationCompleted == null)) {
                this.TaskListSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaskListSelectOperationCompleted);
            }
            // Success, fault and cancellation all arrive at the cached callback, with an
            // InvokeCompletedEventArgs as its argument.
            this.InvokeAsync("TaskListSelect", new object[] {
                        UserID,
                        Roles,
                        Status,
                        FacilityID,
                        MessageTypes,
                        useCreateDate,
                        createBeginDate,
                        createEndDate,
                        residentStatus,
                        useDischarge,
                        dischargeBeginDate,
                        dischargeEndDate,
                        useCompletionTacking,
                        completedByUsers,
                        showAllRecipients,
                        recipientsList,
                        Key}, this.TaskListSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the call ends. With no handler on
        /// TaskListSelectCompleted the result, and any error, is dropped without notice. Otherwise
        /// the base arguments are repackaged so the handler gets the Results array together with
        /// Error, Cancelled and UserState in the operation's own event args type.
        /// </summary>
        private void OnTaskListSelectOperationCompleted(object arg) {
            if ((this.TaskListSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaskListSelectCompleted(this, new TaskListSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal style as TaskListSelect, with five ints and Key sent as elements
        /// named after the parameters. Nothing here checks the values first; zero or negative ids,
        /// and any GroupFlag value, go out as given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DocumentListSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet DocumentListSelect(int DocumentTypeID, int GroupFlag, int EpisodeID, int ResidentID, int FacilityID, string Key) {
            // Order must follow the signature: DocumentTypeID, GroupFlag, EpisodeID, ResidentID,
            // FacilityID, Key.
            object[] results = this.Invoke("DocumentListSelect", new object[] {
                        DocumentTypeID,
                        GroupFlag,
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        Key});
            // The DataSet is rebuilt from the response XML, schema included, so the caller gets a
            // new object of its own, or null when the response holds none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form of DocumentListSelect; pair each call with EndDocumentListSelect on
        /// the returned IAsyncResult to get the DataSet or the failure.
        /// </summary>
        public System.IAsyncResult BeginDocumentListSelect(int DocumentTypeID, int GroupFlag, int EpisodeID, int ResidentID, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DocumentListSelect", new object[] {
                        DocumentTypeID,
                        GroupFlag,
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the begun call ends, then rethrows its failure or returns the first result
        /// slot cast to DataSet.
        /// </summary>
        public System.Data.DataSet EndDocumentListSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState on to the full overload.
        /// </summary>
        public void DocumentListSelectAsync(int DocumentTypeID, int GroupFlag, int EpisodeID, int ResidentID, int FacilityID, string Key) {
            this.DocumentListSelectAsync(DocumentTypeID, GroupFlag, EpisodeID, ResidentID, FacilityID, Key, null);
        }
        
        /// <summary>
        /// Completion is posted to the context that was current when this was called, and is
        /// reported through DocumentListSelectCompleted.
        /// </summary>
        public void DocumentListSelectAsync(int DocumentTypeID, int GroupFlag, int EpisodeID, int ResidentID, int FacilityID, string Key, object userState) {
            // Cached on first use so repeated Async calls on this instance share one delegate.
            if ((this.DocumentListSelectOperationCompleted == null)) {
                this.DocumentListSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDocumentListSelectOperationCompleted);
            }
            this.InvokeAsync("DocumentListSelect", new object[] {
                        DocumentTypeID,
                        GroupFlag,
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        Key}, this.DocumentListSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber to DocumentListSelectCompleted the outcome, errors included, is
        /// silently dropped; with one, the Results array travels in
        /// DocumentListSelectCompletedEventArgs.
        /// </summary>
        private void OnDocumentListSelectOperationCompleted(object arg) {
            if ((this.DocumentListSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DocumentListSelectCompleted(this, new DocumentListSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Operation with no return value. Invoke still sends the request and waits for the reply,
        /// so a server fault is thrown from here even though nothing is returned; the result array
        /// Invoke gives back is ignored.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearResidentPhoto", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClearResidentPhoto(int ResidentID, string Key) {
            this.Invoke("ClearResidentPhoto", new object[] {
                        ResidentID,
                        Key});
        }
        
        /// <summary>
        /// Non-blocking form; EndClearResidentPhoto must still be called with the returned
        /// IAsyncResult to learn whether the call failed.
        /// </summary>
        public System.IAsyncResult BeginClearResidentPhoto(int ResidentID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearResidentPhoto", new object[] {
                        ResidentID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing is returned, but EndInvoke is still where a failure of the begun call is
        /// rethrown, so skipping it hides errors.
        /// </summary>
        public void EndClearResidentPhoto(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Passes a null userState on to the full overload.
        /// </summary>
        public void ClearResidentPhotoAsync(int ResidentID, string Key) {
            this.ClearResidentPhotoAsync(ResidentID, Key, null);
        }
        
        /// <summary>
        /// The callback field is filled once and reused; completion is reported through
        /// ClearResidentPhotoCompleted on the captured context.
        /// </summary>
        public void ClearResidentPhotoAsync(int ResidentID, string Key, object userState) {
            if ((this.ClearResidentPhotoOperationCompleted == null)) {
                this.ClearResidentPhotoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearResidentPhotoOperationCompleted);
            }
            this.InvokeAsync("ClearResidentPhoto", new object[] {
                        ResidentID,
                        Key}, this.ClearResidentPhotoOperationCompleted, userState);
        }
        
        /// <summary>
        /// A void operation reports through plain AsyncCompletedEventArgs, which carries only
        /// Error, Cancelled and UserState; the Results array in invokeArgs is not passed on.
        /// </summary>
        private void OnClearResidentPhotoOperationCompleted(object arg) {
            if ((this.ClearResidentPhotoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearResidentPhotoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends DocumentID, GroupFlag and Key as three elements in that order and returns a
        /// DataSet; as elsewhere, the ints are not checked before sending.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DocumentHistorySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet DocumentHistorySelect(int DocumentID, int GroupFlag, string Key) {
            // The array order must match the signature, which the Begin and Async forms of this
            // operation repeat.
            object[] results = this.Invoke("DocumentHistorySelect", new object[] {
                        DocumentID,
                        GroupFlag,
                        Key});
            // Null is returned as is if the response has no DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of DocumentHistorySelect; the matching End call returns the DataSet or
        /// rethrows the failure.
        /// </summary>
        public System.IAsyncResult BeginDocumentHistorySelect(int DocumentID, int GroupFlag, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DocumentHistorySelect", new object[] {
                        DocumentID,
                        GroupFlag,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call if needed, then casts the first slot of the result array.
        /// </summary>
        public System.Data.DataSet EndDocumentHistorySelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState on to the full overload.
        /// </summary>
        public void DocumentHistorySelectAsync(int DocumentID, int GroupFlag, string Key) {
            this.DocumentHistorySelectAsync(DocumentID, GroupFlag, Key, null);
        }
        
        /// <summary>
        /// Event-based form; completion goes through DocumentHistorySelectCompleted on the context
        /// captured here.
        /// </summary>
        public void DocumentHistorySelectAsync(int DocumentID, int GroupFlag, string Key, object userState) {
            if ((this.DocumentHistorySelectOperationCompleted == null)) {
                this.DocumentHistorySelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDocumentHistorySelectOperationCompleted);
            }
            this.InvokeAsync("DocumentHistorySelect", new object[] {
                        DocumentID,
                        GroupFlag,
                        Key}, this.DocumentHistorySelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the outcome when no handler is attached; otherwise forwards Results, Error,
        /// Cancelled and UserState in DocumentHistorySelectCompletedEventArgs.
        /// </summary>
        private void OnDocumentHistorySelectOperationCompleted(object arg) {
            if ((this.DocumentHistorySelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DocumentHistorySelectCompleted(this, new DocumentHistorySelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only FacilityID and Key and returns a DataSet; shares its two-argument shape with
        /// EMRPermRecordAdminSelect, but the name string and its attribute decide which remote
        /// operation runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRFilterAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRFilterAdminSelect(int FacilityID, string Key) {
            // FacilityID first, then Key, matching the signature.
            object[] results = this.Invoke("EMRFilterAdminSelect", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of EMRFilterAdminSelect; finish it with EndEMRFilterAdminSelect.
        /// </summary>
        public System.IAsyncResult BeginEMRFilterAdminSelect(int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRFilterAdminSelect", new object[] {
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows a failure of the begun call, otherwise returns the first slot as a DataSet.
        /// </summary>
        public System.Data.DataSet EndEMRFilterAdminSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void EMRFilterAdminSelectAsync(int FacilityID, string Key) {
            this.EMRFilterAdminSelectAsync(FacilityID, Key, null);
        }
        
        /// <summary>
        /// Completion is reported through EMRFilterAdminSelectCompleted, posted to the context
        /// captured by InvokeAsync.
        /// </summary>
        public void EMRFilterAdminSelectAsync(int FacilityID, string Key, object userState) {
            if ((this.EMRFilterAdminSelectOperationCompleted == null)) {
                this.EMRFilterAdminSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRFilterAdminSelectOperationCompleted);
            }
            this.InvokeAsync("EMRFilterAdminSelect", new object[] {
                        FacilityID,
                        Key}, this.EMRFilterAdminSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no subscriber the result and any error are discarded; otherwise they are wrapped in
        /// EMRFilterAdminSelectCompletedEventArgs.
        /// </summary>
        private void OnEMRFilterAdminSelectOperationCompleted(object arg) {
            if ((this.EMRFilterAdminSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EMRFilterAdminSelectCompleted(this, new EMRFilterAdminSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same arguments as EMRFilterAdminSelect, sent to a different remote operation and
        /// returning its own DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRPermRecordAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRPermRecordAdminSelect(int FacilityID, string Key) {
            // FacilityID then Key, matching the signature.
            object[] results = this.Invoke("EMRPermRecordAdminSelect", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of EMRPermRecordAdminSelect; pair it with EndEMRPermRecordAdminSelect.
        /// </summary>
        public System.IAsyncResult BeginEMRPermRecordAdminSelect(int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRPermRecordAdminSelect", new object[] {
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until done, rethrows any failure, then returns the DataSet from the first slot.
        /// </summary>
        public System.Data.DataSet EndEMRPermRecordAdminSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void EMRPermRecordAdminSelectAsync(int FacilityID, string Key) {
            this.EMRPermRecordAdminSelectAsync(FacilityID, Key, null);
        }
        
        /// <summary>
        /// Completion goes through EMRPermRecordAdminSelectCompleted on the captured context.
        /// </summary>
        public void EMRPermRecordAdminSelectAsync(int FacilityID, string Key, object userState) {
            if ((this.EMRPermRecordAdminSelectOperationCompleted == null)) {
                this.EMRPermRecordAdminSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRPermRecordAdminSelectOperationCompleted);
            }
            this.InvokeAsync("EMRPermRecordAdminSelect", new object[] {
                        FacilityID,
                        Key}, this.EMRPermRecordAdminSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Silently drops the outcome when no handler is attached; otherwise passes Results with
        /// Error, Cancelled and UserState.
        /// </summary>
        private void OnEMRPermRecordAdminSelectOperationCompleted(object arg) {
            if ((this.EMRPermRecordAdminSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EMRPermRecordAdminSelectCompleted(this, new EMRPermRecordAdminSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Seven values sent in order with no return value, so success is known only by the absence
        /// of an exception. FilterType, FilterCount and FilterUnit are adjacent ints, so a mix-up
        /// among them compiles and still reaches the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRFilterAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRFilterAdminUpdate(int DocumentTypeID, int FacilityID, int FilterType, int FilterCount, int FilterUnit, int GroupFlag, string Key) {
            // Order: DocumentTypeID, FacilityID, FilterType, FilterCount, FilterUnit, GroupFlag,
            // Key; the Begin and Async arrays below must match it.
            this.Invoke("EMRFilterAdminUpdate", new object[] {
                        DocumentTypeID,
                        FacilityID,
                        FilterType,
                        FilterCount,
                        FilterUnit,
                        GroupFlag,
                        Key});
        }
        
        /// <summary>
        /// Begin form of EMRFilterAdminUpdate; EndEMRFilterAdminUpdate must be called to see
        /// whether it failed.
        /// </summary>
        public System.IAsyncResult BeginEMRFilterAdminUpdate(int DocumentTypeID, int FacilityID, int FilterType, int FilterCount, int FilterUnit, int GroupFlag, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRFilterAdminUpdate", new object[] {
                        DocumentTypeID,
                        FacilityID,
                        FilterType,
                        FilterCount,
                        FilterUnit,
                        GroupFlag,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// No result to return; EndInvoke is kept for the rethrow of a failure from the begun call.
        /// </summary>
        public void EndEMRFilterAdminUpdate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void EMRFilterAdminUpdateAsync(int DocumentTypeID, int FacilityID, int FilterType, int FilterCount, int FilterUnit, int GroupFlag, string Key) {
            this.EMRFilterAdminUpdateAsync(DocumentTypeID, FacilityID, FilterType, FilterCount, FilterUnit, GroupFlag, Key, null);
        }
        
        /// <summary>
        /// Completion is reported through EMRFilterAdminUpdateCompleted with no result data.
        /// </summary>
        public void EMRFilterAdminUpdateAsync(int DocumentTypeID, int FacilityID, int FilterType, int FilterCount, int FilterUnit, int GroupFlag, string Key, object userState) {
            if ((this.EMRFilterAdminUpdateOperationCompleted == null)) {
                this.EMRFilterAdminUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRFilterAdminUpdateOperationCompleted);
            }
            this.InvokeAsync("EMRFilterAdminUpdate", new object[] {
                        DocumentTypeID,
                        FacilityID,
                        FilterType,
                        FilterCount,
                        FilterUnit,
                        GroupFlag,
                        Key}, this.EMRFilterAdminUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only Error, Cancelled and UserState reach the handler, since the operation returns
        /// nothing.
        /// </summary>
        private void OnEMRFilterAdminUpdateOperationCompleted(object arg) {
            if ((this.EMRFilterAdminUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EMRFilterAdminUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extends the EMRFilterAdminUpdate argument list with IncludeInitial and
        /// IncludeMostCurrent placed between FacilityID and FilterType, so code that builds both
        /// calls cannot reuse one argument order. Nothing is returned; failure shows only as an
        /// exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRPermRecordAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRPermRecordAdminUpdate(int DocumentTypeID, int FacilityID, int IncludeInitial, int IncludeMostCurrent, int FilterType, int FilterCount, int FilterUnit, int GroupFlag, string Key) {
            // Nine values in signature order; keep this in step with the Begin and Async arrays
            // for the same operation.
            this.Invoke("EMRPermRecordAdminUpdate", new object[] {
                        DocumentTypeID,
                        FacilityID,
                        IncludeInitial,
                        IncludeMostCurrent,
                        FilterType,
                        FilterCount,
                        FilterUnit,
                        GroupFlag,
                        Key});
        }
        
        /// <summary>
        /// Begin form of EMRPermRecordAdminUpdate; finish it with EndEMRPermRecordAdminUpdate to
        /// surface errors.
        /// </summary>
        public System.IAsyncResult BeginEMRPermRecordAdminUpdate(int DocumentTypeID, int FacilityID, int IncludeInitial, int IncludeMostCurrent, int FilterType, int FilterCount, int FilterUnit, int GroupFlag, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRPermRecordAdminUpdate", new object[] {
                        DocumentTypeID,
                        FacilityID,
                        IncludeInitial,
                        IncludeMostCurrent,
                        FilterType,
                        FilterCount,
                        FilterUnit,
                        GroupFlag,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows a failure of the begun call; there is no value to return.
        /// </summary>
        public void EndEMRPermRecordAdminUpdate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void EMRPermRecordAdminUpdateAsync(int DocumentTypeID, int FacilityID, int IncludeInitial, int IncludeMostCurrent, int FilterType, int FilterCount, int FilterUnit, int GroupFlag, string Key) {
            this.EMRPermRecordAdminUpdateAsync(DocumentTypeID, FacilityID, IncludeInitial, IncludeMostCurrent, FilterType, FilterCount, FilterUnit, GroupFlag, Key, null);
        }
        
        /// <summary>
        /// Completion goes through EMRPermRecordAdminUpdateCompleted on the context captured here.
        /// </summary>
        public void EMRPermRecordAdminUpdateAsync(int DocumentTypeID, int FacilityID, int IncludeInitial, int IncludeMostCurrent, int FilterType, int FilterCount, int FilterUnit, int GroupFlag, string Key, object userState) {
            if ((this.EMRPermRecordAdminUpdateOperationCompleted == null)) {
                this.EMRPermRecordAdminUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRPermRecordAdminUpdateOperationCompleted);
            }
            this.InvokeAsync("EMRPermRecordAdminUpdate", new object[] {
                        DocumentTypeID,
                        FacilityID,
                        IncludeInitial,
                        IncludeMostCurrent,
                        FilterType,
                        FilterCount,
                        FilterUnit,
                        GroupFlag,
                        Key}, this.EMRPermRecordAdminUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards only Error, Cancelled and UserState, and nothing at all when no handler is
        /// attached.
        /// </summary>
        private void OnEMRPermRecordAdminUpdateOperationCompleted(object arg) {
            if ((this.EMRPermRecordAdminUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EMRPermRecordAdminUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends DocumentID, GroupFlag, PermRecord, Username and Key, returning nothing. A null
        /// Username or Key is left out of the request rather than sent as an empty element, since
        /// these string parameters are not marked nullable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRPermRecordUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRPermRecordUpdate(int DocumentID, int GroupFlag, int PermRecord, string Username, string Key) {
            // Username sits fourth, between PermRecord and Key; both neighbours of the same type
            // as their swap partners would compile if reordered.
            this.Invoke("EMRPermRecordUpdate", new object[] {
                        DocumentID,
                        GroupFlag,
                        PermRecord,
                        Username,
                        Key});
        }
        
        /// <summary>
        /// Begin form of EMRPermRecordUpdate; EndEMRPermRecordUpdate must follow to learn of a
        /// failure.
        /// </summary>
        public System.IAsyncResult BeginEMRPermRecordUpdate(int DocumentID, int GroupFlag, int PermRecord, string Username, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRPermRecordUpdate", new object[] {
                        DocumentID,
                        GroupFlag,
                        PermRecord,
                        Username,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Only the rethrow of a failure happens here; there is no result.
        /// </summary>
        public void EndEMRPermRecordUpdate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void EMRPermRecordUpdateAsync(int DocumentID, int GroupFlag, int PermRecord, string Username, string Key) {
            this.EMRPermRecordUpdateAsync(DocumentID, GroupFlag, PermRecord, Username, Key, null);
        }
        
        /// <summary>
        /// Completion is reported through EMRPermRecordUpdateCompleted, without result data.
        /// </summary>
        public void EMRPermRecordUpdateAsync(int DocumentID, int GroupFlag, int PermRecord, string Username, string Key, object userState) {
            if ((this.EMRPermRecordUpdateOperationCompleted == null)) {
                this.EMRPermRecordUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRPermRecordUpdateOperationCompleted);
            }
            this.InvokeAsync("EMRPermRecordUpdate", new object[] {
                        DocumentID,
                        GroupFlag,
                        PermRecord,
                        Username,
                        Key}, this.EMRPermRecordUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the outcome when nothing is subscribed; otherwise passes Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnEMRPermRecordUpdateOperationCompleted(object arg) {
            if ((this.EMRPermRecordUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EMRPermRecordUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends EpisodeID, ResidentID, FacilityID and Key and returns a DataSet; the ids are
        /// passed through unchecked.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ChartBaseSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ChartBaseSelect(int EpisodeID, int ResidentID, int FacilityID, string Key) {
            // Order must follow the signature; three adjacent ints make a swap compile silently.
            object[] results = this.Invoke("ChartBaseSelect", new object[] {
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of ChartBaseSelect; the matching End call yields the DataSet.
        /// </summary>
        public System.IAsyncResult BeginChartBaseSelect(int EpisodeID, int ResidentID, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChartBaseSelect", new object[] {
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, rethrows a failure, then casts the first slot.
        /// </summary>
        public System.Data.DataSet EndChartBaseSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void ChartBaseSelectAsync(int EpisodeID, int ResidentID, int FacilityID, string Key) {
            this.ChartBaseSelectAsync(EpisodeID, ResidentID, FacilityID, Key, null);
        }
        
        /// <summary>
        /// Completion goes through ChartBaseSelectCompleted on the captured context.
        /// </summary>
        public void ChartBaseSelectAsync(int EpisodeID, int ResidentID, int FacilityID, string Key, object userState) {
            if ((this.ChartBaseSelectOperationCompleted == null)) {
                this.ChartBaseSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChartBaseSelectOperationCompleted);
            }
            this.InvokeAsync("ChartBaseSelect", new object[] {
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        Key}, this.ChartBaseSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// No handler means the result and any error are discarded; otherwise they arrive in
        /// ChartBaseSelectCompletedEventArgs.
        /// </summary>
        private void OnChartBaseSelectOperationCompleted(object arg) {
            if ((this.ChartBaseSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChartBaseSelectCompleted(this, new ChartBaseSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only call here that sends a DataSet: dsTypes is written into the request as its
        /// schema plus its rows, so request size grows with it, and a null dsTypes is left out.
        /// UseFilter, UsePermRecord and UpdateMapping are ints sent as given, with no range check
        /// in this method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ChartSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ChartSelect(int EpisodeID, int ResidentID, int FacilityID, System.Data.DataSet dsTypes, int UseFilter, int UsePermRecord, int UpdateMapping, string Key) {
            // dsTypes is fourth, after the three ids and before the three int switches; the Begin
            // and Async arrays must keep the same place.
            object[] results = this.Invoke("ChartSelect", new object[] {
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        dsTypes,
                        UseFilter,
                        UsePermRecord,
                        UpdateMapping,
                        Key});
            // The returned DataSet is a new object rebuilt from the response, separate from
            // dsTypes, or null if the response holds none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of ChartSelect; dsTypes is serialized when the request is sent, and
        /// EndChartSelect returns the result.
        /// </summary>
        public System.IAsyncResult BeginChartSelect(int EpisodeID, int ResidentID, int FacilityID, System.Data.DataSet dsTypes, int UseFilter, int UsePermRecord, int UpdateMapping, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChartSelect", new object[] {
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        dsTypes,
                        UseFilter,
                        UsePermRecord,
                        UpdateMapping,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure of the begun call, otherwise returns the first slot as a DataSet.
        /// </summary>
        public System.Data.DataSet EndChartSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void ChartSelectAsync(int EpisodeID, int ResidentID, int FacilityID, System.Data.DataSet dsTypes, int UseFilter, int UsePermRecord, int UpdateMapping, string Key) {
            this.ChartSelectAsync(EpisodeID, ResidentID, FacilityID, dsTypes, UseFilter, UsePermRecord, UpdateMapping, Key, null);
        }
        
        /// <summary>
        /// Completion goes through ChartSelectCompleted on the context captured by InvokeAsync.
        /// </summary>
        public void ChartSelectAsync(int EpisodeID, int ResidentID, int FacilityID, System.Data.DataSet dsTypes, int UseFilter, int UsePermRecord, int UpdateMapping, string Key, object userState) {
            if ((this.ChartSelectOperationCompleted == null)) {
                this.ChartSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChartSelectOperationCompleted);
            }
            this.InvokeAsync("ChartSelect", new object[] {
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        dsTypes,
                        UseFilter,
                        UsePermRecord,
                        UpdateMapping,
                        Key}, this.ChartSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards Results, Error, Cancelled and UserState in ChartSelectCompletedEventArgs, or
        /// nothing when no handler is attached.
        /// </summary>
        private void OnChartSelectOperationCompleted(object arg) {
            if ((this.ChartSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChartSelectCompleted(this, new ChartSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same four arguments in the same order as ChartBaseSelect, but the name string and this
        /// attribute send it to a different remote operation with its own DataSet result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRBUChartSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRBUChartSelect(int EpisodeID, int ResidentID, int FacilityID, string Key) {
            // EpisodeID, ResidentID, FacilityID, Key, matching the signature.
            object[] results = this.Invoke("EMRBUChartSelect", new object[] {
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of EMRBUChartSelect; pair it with EndEMRBUChartSelect.
        /// </summary>
        public System.IAsyncResult BeginEMRBUChartSelect(int EpisodeID, int ResidentID, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRBUChartSelect", new object[] {
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call ends, rethrows a failure, then returns the DataSet from the first
        /// slot.
        /// </summary>
        public System.Data.DataSet EndEMRBUChartSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void EMRBUChartSelectAsync(int EpisodeID, int ResidentID, int FacilityID, string Key) {
            this.EMRBUChartSelectAsync(EpisodeID, ResidentID, FacilityID, Key, null);
        }
        
        /// <summary>
        /// Completion goes through EMRBUChartSelectCompleted on the context captured here.
        /// </summary>
        public void EMRBUChartSelectAsync(int EpisodeID, int ResidentID, int FacilityID, string Key, object userState) {
            if ((this.EMRBUChartSelectOperationCompleted == null)) {
                this.EMRBUChartSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRBUChartSelectOperationCompleted);
            }
            this.InvokeAsync("EMRBUChartSelect", new object[] {
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        Key}, this.EMRBUChartSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no subscriber the outcome, errors included, is discarded; otherwise it arrives in
        /// EMRBUChartSelectCompletedEventArgs.
        /// </summary>
        private void OnEMRBUChartSelectOperationCompleted(object arg) {
            if ((this.EMRBUChartSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EMRBUChartSelectCompleted(this, new EMRBUChartSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
