/*
 * Calls the remote service's operations for resident information, security administration, role
 * leads and workflow messages, and offers each operation in four calling styles. Every operation
 * name string is resolved by SoapHttpClientProtocol against the blocking method of the same name.
 * That method's SoapDocumentMethod attribute fixes the SOAPAction and the wrapped literal body, so
 * the Begin/End and event-based variants reuse its metadata. Blocking calls return element 0 of
 * the response array, and Begin/End split the same call around an IAsyncResult. The Async
 * overloads share one lazily created SendOrPostCallback per operation, which turns the raw
 * completion into a typed Completed event; update operations return nothing but still raise
 * faults.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    public partial class EMR : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The first argument becomes the SOAPAction header. Literal with Wrapped means the request
        /// body is one element named after the operation in the given namespace, with one child
        /// element per parameter in declaration order; the response is read the same way. Invoke
        /// finds this attribute through the method name string. Renaming this method without
        /// changing every "ResidentInformationPrintSelect" string below breaks all four calling
        /// styles at run time, not at compile time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentInformationPrintSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResidentInformationPrintSelect(int ResidentID, int FacilityID, string Key) {
            // Invoke sends the request, blocks until the response arrives and returns an object
            // array whose element 0 is the deserialized return value; the cast applies to that
            // element. A SOAP fault or transport failure is thrown here as an exception, not
            // returned as a null. Values are matched to parameters by position, so swapping
            // ResidentID and FacilityID in this array would still compile and would send the ids
            // in each other's place.
            return ((System.Data.DataSet)(this.Invoke("ResidentInformationPrintSelect", new object[] {
                        ResidentID,
                        FacilityID,
                        Key}))[0]);
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns at once. The callback, if one is
        /// given, runs on a worker thread when the response arrives, not on the caller's
        /// synchronization context. The returned IAsyncResult must be passed to
        /// EndResidentInformationPrintSelect to get the DataSet and to see any error.
        /// </summary>
        public System.IAsyncResult BeginResidentInformationPrintSelect(int ResidentID, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResidentInformationPrintSelect", new object[] {
                        ResidentID,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndResidentInformationPrintSelect(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished yet and rethrows any exception the call
            // raised, so errors from a Begin call show up only here. Element 0 is the returned
            // DataSet, as in the blocking call.
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void ResidentInformationPrintSelectAsync(int ResidentID, int FacilityID, string Key) {
            // Passes null as userState, so Completed handlers see a null UserState. A caller with
            // several calls of this operation in flight cannot tell them apart and should use the
            // other overload with a distinct state object.
            this.ResidentInformationPrintSelectAsync(ResidentID, FacilityID, Key, null);
        }
        
        public void ResidentInformationPrintSelectAsync(int ResidentID, int FacilityID, string Key, object userState) {
            // The callback delegate is created on the first event-based call and kept in a field
            // for later calls, so each call does not build a new one. It always points at
            // OnResidentInformationPrintSelectOperationCompleted.
            if ((this.ResidentInformationPrintSelectOperationCompleted == null)) {
                this.ResidentInformationPrintSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResidentInformationPrintSelectOperationCompleted);
            }
            // InvokeAsync captures the SynchronizationContext that is current at this point and
            // later posts the callback to it, so in a UI application the Completed event is raised
            // on the thread that started the call. The userState comes back unchanged in the event
            // arguments and can be passed to CancelAsync to cancel this call.
            this.InvokeAsync("ResidentInformationPrintSelect", new object[] {
                        ResidentID,
                        FacilityID,
                        Key}, this.ResidentInformationPrintSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion posted by InvokeAsync. arg is an InvokeCompletedEventArgs that
        /// carries the raw result array, any error, the cancelled flag and the user state.
        /// </summary>
        private void OnResidentInformationPrintSelectOperationCompleted(object arg) {
            // With no handler attached, the result is discarded and an error from the call goes
            // unobserved.
            if ((this.ResidentInformationPrintSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array, not just element 0, goes into the typed event arguments
                // together with Error and Cancelled. Handlers should check Error and Cancelled
                // before they read the result.
                this.ResidentInformationPrintSelectCompleted(this, new ResidentInformationPrintSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentInformationSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResidentInformationSelect(int EpisodeID, string Key) {
            // Only the episode id and the key are sent, with no facility id, so the request is
            // scoped by the episode alone. The DataSet is read from element 0 as in the other
            // selects.
            return ((System.Data.DataSet)(this.Invoke("ResidentInformationSelect", new object[] {
                        EpisodeID,
                        Key}))[0]);
        }
        
        public System.IAsyncResult BeginResidentInformationSelect(int EpisodeID, string Key, System.AsyncCallback callback, object asyncState) {
            // The array repeats EpisodeID then Key, matching the blocking method's parameter
            // order, which the serializer relies on.
            return this.BeginInvoke("ResidentInformationSelect", new object[] {
                        EpisodeID,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndResidentInformationSelect(System.IAsyncResult asyncResult) {
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void ResidentInformationSelectAsync(int EpisodeID, string Key) {
            this.ResidentInformationSelectAsync(EpisodeID, Key, null);
        }
        
        public void ResidentInformationSelectAsync(int EpisodeID, string Key, object userState) {
            // This operation has its own completion field, separate from the print select's, so
            // the two operations never share a callback or an event.
            if ((this.ResidentInformationSelectOperationCompleted == null)) {
                this.ResidentInformationSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResidentInformationSelectOperationCompleted);
            }
            this.InvokeAsync("ResidentInformationSelect", new object[] {
                        EpisodeID,
                        Key}, this.ResidentInformationSelectOperationCompleted, userState);
        }
        
        private void OnResidentInformationSelectOperationCompleted(object arg) {
            if ((this.ResidentInformationSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ResidentInformationSelectCompleted only. Subscribers to other operations'
                // events are not told about this call.
                this.ResidentInformationSelectCompleted(this, new ResidentInformationSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SecurityAccessAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SecurityAccessAdminSelect(string Key) {
            // Takes only the key. This client passes no user or facility scope with the request.
            return ((System.Data.DataSet)(this.Invoke("SecurityAccessAdminSelect", new object[] {
                        Key}))[0]);
        }
        
        public System.IAsyncResult BeginSecurityAccessAdminSelect(string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SecurityAccessAdminSelect", new object[] {
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Like every End method here, it must be given the IAsyncResult from the matching Begin
        /// call on this same proxy instance.
        /// </summary>
        public System.Data.DataSet EndSecurityAccessAdminSelect(System.IAsyncResult asyncResult) {
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void SecurityAccessAdminSelectAsync(string Key) {
            this.SecurityAccessAdminSelectAsync(Key, null);
        }
        
        public void SecurityAccessAdminSelectAsync(string Key, object userState) {
            if ((this.SecurityAccessAdminSelectOperationCompleted == null)) {
                this.SecurityAccessAdminSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSecurityAccessAdminSelectOperationCompleted);
            }
            // The single-element array still has to match the one-parameter signature of
            // SecurityAccessAdminSelect, or serialization fails.
            this.InvokeAsync("SecurityAccessAdminSelect", new object[] {
                        Key}, this.SecurityAccessAdminSelectOperationCompleted, userState);
        }
        
        private void OnSecurityAccessAdminSelectOperationCompleted(object arg) {
            if ((this.SecurityAccessAdminSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SecurityAccessAdminSelectCompleted(this, new SecurityAccessAdminSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SecurityAccessAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SecurityAccessAdminUpdate(System.Data.DataSet dsUpdate, string Key) {
            // The operation returns no value, so the Invoke result is ignored. The call is still a
            // full round trip, and a fault from the service throws here. The DataSet is written as
            // XML with its schema and as a diffgram, so the row states the caller set (added,
            // modified, deleted) travel with it; calling AcceptChanges before this call would mark
            // every row Unchanged in what is sent.
            this.Invoke("SecurityAccessAdminUpdate", new object[] {
                        dsUpdate,
                        Key});
        }
        
        public System.IAsyncResult BeginSecurityAccessAdminUpdate(System.Data.DataSet dsUpdate, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SecurityAccessAdminUpdate", new object[] {
                        dsUpdate,
                        Key}, callback, asyncState);
        }
        
        public void EndSecurityAccessAdminUpdate(System.IAsyncResult asyncResult) {
            // There is no value to return, but EndInvoke must still be called to finish the call
            // and raise any exception it produced.
            this.EndInvoke(asyncResult);
        }
        
        public void SecurityAccessAdminUpdateAsync(System.Data.DataSet dsUpdate, string Key) {
            this.SecurityAccessAdminUpdateAsync(dsUpdate, Key, null);
        }
        
        public void SecurityAccessAdminUpdateAsync(System.Data.DataSet dsUpdate, string Key, object userState) {
            if ((this.SecurityAccessAdminUpdateOperationCompleted == null)) {
                this.SecurityAccessAdminUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSecurityAccessAdminUpdateOperationCompleted);
            }
            // dsUpdate is placed in the array by reference, so the object the caller passed is the
            // one serialized for the request.
            this.InvokeAsync("SecurityAccessAdminUpdate", new object[] {
                        dsUpdate,
                        Key}, this.SecurityAccessAdminUpdateOperationCompleted, userState);
        }
        
        private void OnSecurityAccessAdminUpdateOperationCompleted(object arg) {
            if ((this.SecurityAccessAdminUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Updates have no result, so the event uses plain AsyncCompletedEventArgs.
                // Handlers learn that the call succeeded only from a null Error and a false
                // Cancelled.
                this.SecurityAccessAdminUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SecurityDocumentAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SecurityDocumentAdminSelect(string Key) {
            // Same shape as SecurityAccessAdminSelect: one key argument, and the DataSet taken
            // from element 0.
            return ((System.Data.DataSet)(this.Invoke("SecurityDocumentAdminSelect", new object[] {
                        Key}))[0]);
        }
        
        public System.IAsyncResult BeginSecurityDocumentAdminSelect(string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SecurityDocumentAdminSelect", new object[] {
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndSecurityDocumentAdminSelect(System.IAsyncResult asyncResult) {
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void SecurityDocumentAdminSelectAsync(string Key) {
            this.SecurityDocumentAdminSelectAsync(Key, null);
        }
        
        public void SecurityDocumentAdminSelectAsync(string Key, object userState) {
            if ((this.SecurityDocumentAdminSelectOperationCompleted == null)) {
                // The completion callback is created on the first call and reused, as with the
                // other operations.
                this.SecurityDocumentAdminSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSecurityDocumentAdminSelectOperationCompleted);
            }
            this.InvokeAsync("SecurityDocumentAdminSelect", new object[] {
                        Key}, this.SecurityDocumentAdminSelectOperationCompleted, userState);
        }
        
        private void OnSecurityDocumentAdminSelectOperationCompleted(object arg) {
            if ((this.SecurityDocumentAdminSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SecurityDocumentAdminSelectCompleted(this, new SecurityDocumentAdminSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SecurityDocumentAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SecurityDocumentAdminUpdate(System.Data.DataSet dsUpdate, string Key) {
            // Sends the edited DataSet together with the key only. Unlike
            // SecurityResidentAdminUpdate, no user or facility id goes with it, so the rows
            // themselves are all that tells the service which records change.
            this.Invoke("SecurityDocumentAdminUpdate", new object[] {
                        dsUpdate,
                        Key});
        }
        
        public System.IAsyncResult BeginSecurityDocumentAdminUpdate(System.Data.DataSet dsUpdate, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SecurityDocumentAdminUpdate", new object[] {
                        dsUpdate,
                        Key}, callback, asyncState);
        }
        
        public void EndSecurityDocumentAdminUpdate(System.IAsyncResult asyncResult) {
            // Discards the empty result array and only completes the call, rethrowing a fault or
            // transport error raised by the update.
            this.EndInvoke(asyncResult);
        }
        
        public void SecurityDocumentAdminUpdateAsync(System.Data.DataSet dsUpdate, string Key) {
            this.SecurityDocumentAdminUpdateAsync(dsUpdate, Key, null);
        }
        
        public void SecurityDocumentAdminUpdateAsync(System.Data.DataSet dsUpdate, string Key, object userState) {
            if ((this.SecurityDocumentAdminUpdateOperationCompleted == null)) {
                this.SecurityDocumentAdminUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSecurityDocumentAdminUpdateOperationCompleted);
            }
            this.InvokeAsync("SecurityDocumentAdminUpdate", new object[] {
                        dsUpdate,
                        Key}, this.SecurityDocumentAdminUpdateOperationCompleted, userState);
        }
        
        private void OnSecurityDocumentAdminUpdateOperationCompleted(object arg) {
            if ((this.SecurityDocumentAdminUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Like the other update, this raises an event with no Result property; success is
                // read from Error and Cancelled.
                this.SecurityDocumentAdminUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SecurityResidentAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SecurityResidentAdminSelect(string Key) {
            // Takes only the key, like the other admin selects, and returns the DataSet from
            // element 0.
            return ((System.Data.DataSet)(this.Invoke("SecurityResidentAdminSelect", new object[] {
                        Key}))[0]);
        }
        
        public System.IAsyncResult BeginSecurityResidentAdminSelect(string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SecurityResidentAdminSelect", new object[] {
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndSecurityResidentAdminSelect(System.IAsyncResult asyncResult) {
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void SecurityResidentAdminSelectAsync(string Key) {
            this.SecurityResidentAdminSelectAsync(Key, null);
        }
        
        public void SecurityResidentAdminSelectAsync(string Key, object userState) {
            if ((this.SecurityResidentAdminSelectOperationCompleted == null)) {
                this.SecurityResidentAdminSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSecurityResidentAdminSelectOperationCompleted);
            }
            // The key is the only request value, so calls started with the same key can be told
            // apart only by their userState.
            this.InvokeAsync("SecurityResidentAdminSelect", new object[] {
                        Key}, this.SecurityResidentAdminSelectOperationCompleted, userState);
        }
        
        private void OnSecurityResidentAdminSelectOperationCompleted(object arg) {
            if ((this.SecurityResidentAdminSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SecurityResidentAdminSelectCompleted(this, new SecurityResidentAdminSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SecurityDocumentSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SecurityDocumentSelect(int UserID, int FacilityID, int xEMRDocumentTypeID, string Key) {
            // Sends four values in fixed order: user id, facility id, document type id, key. All
            // three ids are plain ints, so any value, including zero or a negative number, is sent
            // as given with no check here.
            return ((System.Data.DataSet)(this.Invoke("SecurityDocumentSelect", new object[] {
                        UserID,
                        FacilityID,
                        xEMRDocumentTypeID,
                        Key}))[0]);
        }
        
        public System.IAsyncResult BeginSecurityDocumentSelect(int UserID, int FacilityID, int xEMRDocumentTypeID, string Key, System.AsyncCallback callback, object asyncState) {
            // Must list the same four values in the same order as the blocking call, because the
            // serializer pairs them with SecurityDocumentSelect's parameters by position.
            return this.BeginInvoke("SecurityDocumentSelect", new object[] {
                        UserID,
                        FacilityID,
                        xEMRDocumentTypeID,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndSecurityDocumentSelect(System.IAsyncResult asyncResult) {
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void SecurityDocumentSelectAsync(int UserID, int FacilityID, int xEMRDocumentTypeID, string Key) {
            this.SecurityDocumentSelectAsync(UserID, FacilityID, xEMRDocumentTypeID, Key, null);
        }
        
        public void SecurityDocumentSelectAsync(int UserID, int FacilityID, int xEMRDocumentTypeID, string Key, object userState) {
            if ((this.SecurityDocumentSelectOperationCompleted == null)) {
                this.SecurityDocumentSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSecurityDocumentSelectOperationCompleted);
            }
            // The array repeats the blocking signature's order; a mismatch here would affect only
            // the event-based style and would be easy to miss.
            this.InvokeAsync("SecurityDocumentSelect", new object[] {
                        UserID,
                        FacilityID,
                        xEMRDocumentTypeID,
                        Key}, this.SecurityDocumentSelectOperationCompleted, userState);
        }
        
        private void OnSecurityDocumentSelectOperationCompleted(object arg) {
            if ((this.SecurityDocumentSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SecurityDocumentSelectCompleted(this, new SecurityDocumentSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SecurityFunctionalitySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SecurityFunctionalitySelect(int UserID, int FacilityID, string Key) {
            // Takes UserID before FacilityID, the same order as SecurityDocumentSelect but the
            // opposite of SelectRoleLeadsByUser. Each array below must mirror this method's own
            // parameter list, not another operation's.
            return ((System.Data.DataSet)(this.Invoke("SecurityFunctionalitySelect", new object[] {
                        UserID,
                        FacilityID,
                        Key}))[0]);
        }
        
        public System.IAsyncResult BeginSecurityFunctionalitySelect(int UserID, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SecurityFunctionalitySelect", new object[] {
                        UserID,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndSecurityFunctionalitySelect(System.IAsyncResult asyncResult) {
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void SecurityFunctionalitySelectAsync(int UserID, int FacilityID, string Key) {
            this.SecurityFunctionalitySelectAsync(UserID, FacilityID, Key, null);
        }
        
        public void SecurityFunctionalitySelectAsync(int UserID, int FacilityID, string Key, object userState) {
            if ((this.SecurityFunctionalitySelectOperationCompleted == null)) {
                this.SecurityFunctionalitySelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSecurityFunctionalitySelectOperationCompleted);
            }
            this.InvokeAsync("SecurityFunctionalitySelect", new object[] {
                        UserID,
                        FacilityID,
                        Key}, this.SecurityFunctionalitySelectOperationCompleted, userState);
        }
        
        private void OnSecurityFunctionalitySelectOperationCompleted(object arg) {
            if ((this.SecurityFunctionalitySelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results in SecurityFunctionalitySelectCompletedEventArgs for the
                // handlers of this operation.
                this.SecurityFunctionalitySelectCompleted(this, new SecurityFunctionalitySelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SecurityResidentAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SecurityResidentAdminUpdate(int UserID, int FacilityID, System.Data.DataSet dsUpdate, string Key) {
            // Sends scalar ids and a DataSet in one request, each in its own child element in the
            // order listed, with the DataSet third. No return value is read, so only an exception
            // signals failure.
            this.Invoke("SecurityResidentAdminUpdate", new object[] {
                        UserID,
                        FacilityID,
                        dsUpdate,
                        Key});
        }
        
        public System.IAsyncResult BeginSecurityResidentAdminUpdate(int UserID, int FacilityID, System.Data.DataSet dsUpdate, string Key, System.AsyncCallback callback, object asyncState) {
            // Uses the same order (UserID, FacilityID, dsUpdate, Key) as the blocking method,
            // which the position-based serialization requires.
            return this.BeginInvoke("SecurityResidentAdminUpdate", new object[] {
                        UserID,
                        FacilityID,
                        dsUpdate,
                        Key}, callback, asyncState);
        }
        
        public void EndSecurityResidentAdminUpdate(System.IAsyncResult asyncResult) {
            // Completes the update and rethrows any error it raised. Without this call the caller
            // never learns whether the update failed.
            this.EndInvoke(asyncResult);
        }
        
        public void SecurityResidentAdminUpdateAsync(int UserID, int FacilityID, System.Data.DataSet dsUpdate, string Key) {
            this.SecurityResidentAdminUpdateAsync(UserID, FacilityID, dsUpdate, Key, null);
        }
        
        public void SecurityResidentAdminUpdateAsync(int UserID, int FacilityID, System.Data.DataSet dsUpdate, string Key, object userState) {
            if ((this.SecurityResidentAdminUpdateOperationCompleted == null)) {
                this.SecurityResidentAdminUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSecurityResidentAdminUpdateOperationCompleted);
            }
            this.InvokeAsync("SecurityResidentAdminUpdate", new object[] {
                        UserID,
                        FacilityID,
                        dsUpdate,
                        Key}, this.SecurityResidentAdminUpdateOperationCompleted, userState);
        }
        
        private void OnSecurityResidentAdminUpdateOperationCompleted(object arg) {
            if ((this.SecurityResidentAdminUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SecurityResidentAdminUpdateCompleted with only Error, Cancelled and
                // UserState, since the operation returns nothing.
                this.SecurityResidentAdminUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SelectRoleLeadsByUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SelectRoleLeadsByUser(int FacilityID, int UserID, string Key) {
            // FacilityID comes first here. Both leading parameters are int, so swapping them in
            // this array or in a caller's arguments compiles and sends each id in the other's
            // place.
            return ((System.Data.DataSet)(this.Invoke("SelectRoleLeadsByUser", new object[] {
                        FacilityID,
                        UserID,
                        Key}))[0]);
        }
        
        public System.IAsyncResult BeginSelectRoleLeadsByUser(int FacilityID, int UserID, string Key, System.AsyncCallback callback, object asyncState) {
            // Keeps FacilityID before UserID to match SelectRoleLeadsByUser, unlike the security
            // selects above.
            return this.BeginInvoke("SelectRoleLeadsByUser", new object[] {
                        FacilityID,
                        UserID,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndSelectRoleLeadsByUser(System.IAsyncResult asyncResult) {
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void SelectRoleLeadsByUserAsync(int FacilityID, int UserID, string Key) {
            this.SelectRoleLeadsByUserAsync(FacilityID, UserID, Key, null);
        }
        
        public void SelectRoleLeadsByUserAsync(int FacilityID, int UserID, string Key, object userState) {
            if ((this.SelectRoleLeadsByUserOperationCompleted == null)) {
                this.SelectRoleLeadsByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelectRoleLeadsByUserOperationCompleted);
            }
            // Same FacilityID, UserID, Key order as the blocking call.
            this.InvokeAsync("SelectRoleLeadsByUser", new object[] {
                        FacilityID,
                        UserID,
                        Key}, this.SelectRoleLeadsByUserOperationCompleted, userState);
        }
        
        private void OnSelectRoleLeadsByUserOperationCompleted(object arg) {
            if ((this.SelectRoleLeadsByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelectRoleLeadsByUserCompleted(this, new SelectRoleLeadsByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MessageTextSelectById", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MessageTextSelectById(int FacilityID, string messageIdList, string Key) {
            // messageIdList is sent as one string exactly as given. The proxy does no splitting,
            // trimming or validation, and an empty string is passed through unchanged.
            return ((System.Data.DataSet)(this.Invoke("MessageTextSelectById", new object[] {
                        FacilityID,
                        messageIdList,
                        Key}))[0]);
        }
        
        public System.IAsyncResult BeginMessageTextSelectById(int FacilityID, string messageIdList, string Key, System.AsyncCallback callback, object asyncState) {
            // The id list stays a single string element in the asynchronous request too.
            return this.BeginInvoke("MessageTextSelectById", new object[] {
                        FacilityID,
                        messageIdList,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndMessageTextSelectById(System.IAsyncResult asyncResult) {
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void MessageTextSelectByIdAsync(int FacilityID, string messageIdList, string Key) {
            this.MessageTextSelectByIdAsync(FacilityID, messageIdList, Key, null);
        }
        
        public void MessageTextSelectByIdAsync(int FacilityID, string messageIdList, string Key, object userState) {
            if ((this.MessageTextSelectByIdOperationCompleted == null)) {
                this.MessageTextSelectByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMessageTextSelectByIdOperationCompleted);
            }
            this.InvokeAsync("MessageTextSelectById", new object[] {
                        FacilityID,
                        messageIdList,
                        Key}, this.MessageTextSelectByIdOperationCompleted, userState);
        }
        
        private void OnMessageTextSelectByIdOperationCompleted(object arg) {
            if ((this.MessageTextSelectByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The DataSet result reaches handlers through
                // MessageTextSelectByIdCompletedEventArgs, built from the full Results array.
                this.MessageTextSelectByIdCompleted(this, new MessageTextSelectByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MessageSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MessageSelect(int UserID, int EpisodeID, int Status, int FacilityID, int OrgUnitID, int ShowGroups, string Key) {
            // Sends seven arguments in fixed order. Status and ShowGroups are ints rather than
            // enums or booleans, so their meaning and range are not checked here and any int is
            // passed through.
            return ((System.Data.DataSet)(this.Invoke("MessageSelect", new object[] {
                        UserID,
                        EpisodeID,
                        Status,
                        FacilityID,
                        OrgUnitID,
                        ShowGroups,
                        Key}))[0]);
        }
        
        public System.IAsyncResult BeginMessageSelect(int UserID, int EpisodeID, int Status, int FacilityID, int OrgUnitID, int ShowGroups, string Key, System.AsyncCallback callback, object asyncState) {
            // Rebuilds the array with the same seven values in the same order as the blocking
            // call. Several adjacent ints (EpisodeID, Status, FacilityID, OrgUnitID, ShowGroups)
            // mean a reordering would compile and send each value in the wrong element.
            return this.BeginInvoke("MessageSelect", new object[] {
                        UserID,
                        EpisodeID,
                        Status,
                        FacilityID,
                        OrgUnitID,
                        ShowGroups,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndMessageSelect(System.IAsyncResult asyncResult) {
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }
        
        public void MessageSelectAsync(int UserID, int EpisodeID, int Status, int FacilityID, int OrgUnitID, int ShowGroups, string Key) {
            this.MessageSelectAsync(UserID, EpisodeID, Status, FacilityID, OrgUnitID, ShowGroups, Key, null);
        }
        
        public void MessageSelectAsync(int UserID, int EpisodeID, int Status, int FacilityID, int OrgUnitID, int ShowGroups, string Key, object userState) {
            if ((this.MessageSelectOperationCompleted == null)) {
                this.MessageSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMessageSelectOperationCompleted);
            }
            // The event-based path repeats the same seven-value order; it has to be kept in step
            // with the MessageSelect signature by hand.
            this.InvokeAsync("MessageSelect", new object[] {
                        UserID,
                        EpisodeID,
                        Status,
                        FacilityID,
                        OrgUnitID,
                        ShowGroups,
                        Key}, this.MessageSelectOperationCompleted, userState);
        }
        
        private void OnMessageSelectOperationCompleted(object arg) {
            if ((this.MessageSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As with the other operations, handlers should check Error and Cancelled before
                // they read the result.
                this.MessageSelectCompleted(this, new MessageSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MessageSingleSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MessageSingleSelect(int EMRWFMessageID, int UserID, string Key) {
            // Unlike MessageSelect, this names one message by EMRWFMessageID and also sends the
            // UserID. The result is still a DataSet, so callers read its tables even for a single
            // message.
            return ((System.Data.DataSet)(this.Invoke("MessageSingleSelect", new object[] {
                        EMRWFMessageID,
                        UserID,
                        Key}))[0]);
        }

        public System.IAsyncResult BeginMessageSingleSelect(int EMRWFMessageID, int UserID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MessageSingleSelect", new object[] {
                        EMRWFMessageID,
                        UserID,
                        Key}, callback, asyncState);
        }

        public System.Data.DataSet EndMessageSingleSelect(System.IAsyncResult asyncResult) {
            // Returns element 0 as a DataSet, matching the blocking call's result.
            return ((System.Data.DataSet)(this.EndInvoke(asyncResult)[0]));
        }

        public void MessageSingleSelectAsync(int EMRWFMessageID, int UserID, string Key) {
            this.MessageSingleSelectAsync(EMRWFMessageID, UserID, Key, null);
        }

        public void MessageSingleSelectAsync(int EMRWFMessageID, int UserID, string Key, object userState) {
            if ((this.MessageSingleSelectOperationCompleted == null)) {
                this.MessageSingleSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMessageSingleSelectOperationCompleted);
            }
            // Same EMRWFMessageID, UserID, Key order as the blocking method.
            this.InvokeAsync("MessageSingleSelect", new object[] {
                        EMRWFMessageID,
                        UserID,
                        Key}, this.MessageSingleSelectOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the context captured by MessageSingleSelectAsync. An exception thrown by a
        /// subscriber is raised on that context, not returned to the code that started the call.
        /// </summary>
        private void OnMessageSingleSelectOperationCompleted(object arg) {
            if ((this.MessageSingleSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MessageSingleSelectCompleted(this, new MessageSingleSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
