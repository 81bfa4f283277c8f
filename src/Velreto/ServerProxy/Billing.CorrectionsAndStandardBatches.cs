/*
 * Sends correction and standard-batch operations to a remote SOAP web service. Each operation
 * packs its arguments into an object array, and the inherited SoapHttpClientProtocol serializes
 * that array as a document/literal wrapped request and deserializes the reply. Most operations
 * come in three shapes over one wire call: a blocking method, a Begin/End pair, and an event-based
 * Async method whose completion passes through a per-operation SendOrPostCallback field to a
 * Completed event. The name string given to Invoke, BeginInvoke and InvokeAsync must match the
 * method that carries the SoapDocumentMethod attribute, because the base class finds the request
 * layout by that name.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Billing : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GroupAttendanceCorrectionUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GroupAttendanceCorrectionUpdate(int GroupAttendanceDetailID, System.DateTime SessionDate, int xGroupAttendanceID, string BuildingRoom, int SessionTime, int ClinicianID, string Notes, string UserName, string key) {
            // Blocks until the server replies. The base class writes the array values against the
            // attributed method's declared parameters by position, so a reordered or dropped
            // element sends values under the wrong element names instead of failing. A SOAP fault
            // or transport failure is thrown from here as an exception. Any result array is
            // discarded, since this operation returns nothing.
            this.Invoke("GroupAttendanceCorrectionUpdate", new object[] {
                        GroupAttendanceDetailID,
                        SessionDate,
                        xGroupAttendanceID,
                        BuildingRoom,
                        SessionTime,
                        ClinicianID,
                        Notes,
                        UserName,
                        key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGroupAttendanceCorrectionUpdate(int GroupAttendanceDetailID, System.DateTime SessionDate, int xGroupAttendanceID, string BuildingRoom, int SessionTime, int ClinicianID, string Notes, string UserName, string key, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns its IAsyncResult. The name
            // string, not this method's own name, selects the attributed method whose layout is
            // used, so the values must keep the blocking call's order. The optional callback runs
            // once the reply arrives or the call fails. The returned handle must be passed to
            // EndGroupAttendanceCorrectionUpdate to observe the outcome.
            return this.BeginInvoke("GroupAttendanceCorrectionUpdate", new object[] {
                        GroupAttendanceDetailID,
                        SessionDate,
                        xGroupAttendanceID,
                        BuildingRoom,
                        SessionTime,
                        ClinicianID,
                        Notes,
                        UserName,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndGroupAttendanceCorrectionUpdate(System.IAsyncResult asyncResult) {
            // Waits for the call begun by BeginGroupAttendanceCorrectionUpdate if it is still
            // running, then rethrows any fault or transport error raised meanwhile. Without this
            // call, a failed update goes unnoticed.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void GroupAttendanceCorrectionUpdateAsync(int GroupAttendanceDetailID, System.DateTime SessionDate, int xGroupAttendanceID, string BuildingRoom, int SessionTime, int ClinicianID, string Notes, string UserName, string key) {
            // Forwards a null user state, which leaves this call with no state through which
            // CancelAsync could single it out among other pending calls.
            this.GroupAttendanceCorrectionUpdateAsync(GroupAttendanceDetailID, SessionDate, xGroupAttendanceID, BuildingRoom, SessionTime, ClinicianID, Notes, UserName, key, null);
        }
        
        /// <remarks/>
        public void GroupAttendanceCorrectionUpdateAsync(int GroupAttendanceDetailID, System.DateTime SessionDate, int xGroupAttendanceID, string BuildingRoom, int SessionTime, int ClinicianID, string Notes, string UserName, string key, object userState) {
            // The delegate is created on first use and kept in the field, so every later call of
            // this operation on the same proxy reuses one completion path.
            if ((this.GroupAttendanceCorrectionUpdateOperationCompleted == null)) {
                // Binding to the private handler means each completion lands in
                // OnGroupAttendanceCorrectionUpdateOperationCompleted, which turns the raw
                // base-class arguments into the public event.
                this.GroupAttendanceCorrectionUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGroupAttendanceCorrectionUpdateOperationCompleted);
            }
            // Returns at once. Following the event-based async pattern, the base class captures
            // the current synchronization context here, so in a UI application the handler and
            // event run back on the calling thread rather than on a worker thread.
            this.InvokeAsync("GroupAttendanceCorrectionUpdate", new object[] {
                        GroupAttendanceDetailID,
                        SessionDate,
                        xGroupAttendanceID,
                        BuildingRoom,
                        SessionTime,
                        ClinicianID,
                        Notes,
                        UserName,
                        key}, this.GroupAttendanceCorrectionUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the request finishes, fails or is cancelled, receiving the argument object the
        /// base class built for the callback registered in InvokeAsync.
        /// </summary>
        private void OnGroupAttendanceCorrectionUpdateOperationCompleted(object arg) {
            // With no subscriber, the outcome is dropped, including any error, because nothing
            // else observes an event-based call's result.
            if ((this.GroupAttendanceCorrectionUpdateCompleted != null)) {
                // The cast holds because this handler is registered only through InvokeAsync,
                // which hands its callback an InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes on only error, cancellation and user state, since the operation returns
                // no data; subscribers should check Error before treating the update as stored.
                this.GroupAttendanceCorrectionUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GroupAttendanceCorrectionDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GroupAttendanceCorrectionDelete(int GroupAttendanceDetailID, string UserName, string key) {
            // Sends three values in order: the detail row ID, the user name and the key, with no
            // field values as the update carries.
            this.Invoke("GroupAttendanceCorrectionDelete", new object[] {
                        GroupAttendanceDetailID,
                        UserName,
                        key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGroupAttendanceCorrectionDelete(int GroupAttendanceDetailID, string UserName, string key, System.AsyncCallback callback, object asyncState) {
            // As with the blocking call, array order alone ties these values to the request
            // elements; the callback and state ride outside the array.
            return this.BeginInvoke("GroupAttendanceCorrectionDelete", new object[] {
                        GroupAttendanceDetailID,
                        UserName,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndGroupAttendanceCorrectionDelete(System.IAsyncResult asyncResult) {
            // Rethrows any error from the request started by BeginGroupAttendanceCorrectionDelete
            // and returns nothing.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void GroupAttendanceCorrectionDeleteAsync(int GroupAttendanceDetailID, string UserName, string key) {
            // Null user state, so this call cannot be targeted individually by CancelAsync.
            this.GroupAttendanceCorrectionDeleteAsync(GroupAttendanceDetailID, UserName, key, null);
        }
        
        /// <remarks/>
        public void GroupAttendanceCorrectionDeleteAsync(int GroupAttendanceDetailID, string UserName, string key, object userState) {
            // This field is separate from the update's callback field, so delete completions reach
            // their own handler and event.
            if ((this.GroupAttendanceCorrectionDeleteOperationCompleted == null)) {
                // Created once per proxy and reused by later delete calls.
                this.GroupAttendanceCorrectionDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGroupAttendanceCorrectionDeleteOperationCompleted);
            }
            // Completion is posted back through the synchronization context captured at this call.
            this.InvokeAsync("GroupAttendanceCorrectionDelete", new object[] {
                        GroupAttendanceDetailID,
                        UserName,
                        key}, this.GroupAttendanceCorrectionDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked by the base class after a delete finishes, fails or is cancelled.
        /// </summary>
        private void OnGroupAttendanceCorrectionDeleteOperationCompleted(object arg) {
            // No subscriber means the result, including an error, is discarded.
            if ((this.GroupAttendanceCorrectionDeleteCompleted != null)) {
                // Unwraps the base-class argument to reach the error, cancellation flag and user
                // state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only completion status, since a delete returns no data.
                this.GroupAttendanceCorrectionDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GroupAttendanceCorrectionSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GroupAttendanceCorrectionSelect(System.Data.DataSet dsInfo, string key) {
            // The DataSet is serialized to XML for the request, so the server works on a copy. Any
            // changes it makes reach the caller only through the returned DataSet, never through
            // dsInfo.
            object[] results = this.Invoke("GroupAttendanceCorrectionSelect", new object[] {
                        dsInfo,
                        key});
            // The first result element is the deserialized return value. A reference cast lets a
            // null result pass through as null instead of throwing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGroupAttendanceCorrectionSelect(System.Data.DataSet dsInfo, string key, System.AsyncCallback callback, object asyncState) {
            // Same two values in the same order as the blocking call; the DataSet is serialized
            // when the request is written.
            return this.BeginInvoke("GroupAttendanceCorrectionSelect", new object[] {
                        dsInfo,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGroupAttendanceCorrectionSelect(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any error from the request before the results are read.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result to DataSet the same way as the blocking call, so a null
            // result comes back as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GroupAttendanceCorrectionSelectAsync(System.Data.DataSet dsInfo, string key) {
            // Forwards a null user state to the full overload.
            this.GroupAttendanceCorrectionSelectAsync(dsInfo, key, null);
        }
        
        /// <remarks/>
        public void GroupAttendanceCorrectionSelectAsync(System.Data.DataSet dsInfo, string key, object userState) {
            // Lazily creates the callback shared by every select call on this proxy.
            if ((this.GroupAttendanceCorrectionSelectOperationCompleted == null)) {
                // Points completions at the select handler, which builds result-carrying event
                // arguments.
                this.GroupAttendanceCorrectionSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGroupAttendanceCorrectionSelectOperationCompleted);
            }
            // Returns at once; the reply DataSet reaches the caller only through the Completed
            // event.
            this.InvokeAsync("GroupAttendanceCorrectionSelect", new object[] {
                        dsInfo,
                        key}, this.GroupAttendanceCorrectionSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the select ends.
        /// </summary>
        private void OnGroupAttendanceCorrectionSelectOperationCompleted(object arg) {
            // With no subscriber, the returned DataSet and any error are dropped.
            if ((this.GroupAttendanceCorrectionSelectCompleted != null)) {
                // Same unwrapping as the other handlers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, these event arguments receive invokeArgs.Results, so
                // subscribers read the returned DataSet from them; on error the results should not
                // be relied on.
                this.GroupAttendanceCorrectionSelectCompleted(this, new GroupAttendanceCorrectionSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AncillaryCorrectionSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet AncillaryCorrectionSelect(System.Data.DataSet dsInfo, string key) {
            // Same shape as the group attendance select: a DataSet of criteria and the key go out,
            // and a new DataSet comes back.
            object[] results = this.Invoke("AncillaryCorrectionSelect", new object[] {
                        dsInfo,
                        key});
            // A null first result becomes a null DataSet rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAncillaryCorrectionSelect(System.Data.DataSet dsInfo, string key, System.AsyncCallback callback, object asyncState) {
            // Begins the ancillary select; the reply is read by EndAncillaryCorrectionSelect.
            return this.BeginInvoke("AncillaryCorrectionSelect", new object[] {
                        dsInfo,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndAncillaryCorrectionSelect(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the request before any result is read.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void AncillaryCorrectionSelectAsync(System.Data.DataSet dsInfo, string key) {
            // Null user state, as in the other short Async overloads.
            this.AncillaryCorrectionSelectAsync(dsInfo, key, null);
        }
        
        /// <remarks/>
        public void AncillaryCorrectionSelectAsync(System.Data.DataSet dsInfo, string key, object userState) {
            // One callback per proxy for this operation, created on first use.
            if ((this.AncillaryCorrectionSelectOperationCompleted == null)) {
                // Bound to the handler that wraps the results for the Completed event.
                this.AncillaryCorrectionSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAncillaryCorrectionSelectOperationCompleted);
            }
            // Returns at once; completion is posted to the synchronization context captured here.
            this.InvokeAsync("AncillaryCorrectionSelect", new object[] {
                        dsInfo,
                        key}, this.AncillaryCorrectionSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class with the outcome of the ancillary select.
        /// </summary>
        private void OnAncillaryCorrectionSelectOperationCompleted(object arg) {
            // Without a subscriber, nothing reports the result or any error.
            if ((this.AncillaryCorrectionSelectCompleted != null)) {
                // Unwraps the base-class argument object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results through so subscribers can read the returned DataSet.
                this.AncillaryCorrectionSelectCompleted(this, new AncillaryCorrectionSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AncillaryCorrectionDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AncillaryCorrectionDelete(int ChargeID, string key) {
            // Identifies the row by charge ID alone and, unlike the group attendance delete, sends
            // no user name.
            this.Invoke("AncillaryCorrectionDelete", new object[] {
                        ChargeID,
                        key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAncillaryCorrectionDelete(int ChargeID, string key, System.AsyncCallback callback, object asyncState) {
            // Charge ID then key, matching the blocking call's order.
            return this.BeginInvoke("AncillaryCorrectionDelete", new object[] {
                        ChargeID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAncillaryCorrectionDelete(System.IAsyncResult asyncResult) {
            // Surfaces any failure of the asynchronous delete as an exception here.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AncillaryCorrectionDeleteAsync(int ChargeID, string key) {
            // Null user state, so CancelAsync cannot target this particular call.
            this.AncillaryCorrectionDeleteAsync(ChargeID, key, null);
        }
        
        /// <remarks/>
        public void AncillaryCorrectionDeleteAsync(int ChargeID, string key, object userState) {
            // Separate field from the ancillary select's, so the two operations' completions stay
            // apart.
            if ((this.AncillaryCorrectionDeleteOperationCompleted == null)) {
                // Created once and reused by later calls on this proxy.
                this.AncillaryCorrectionDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAncillaryCorrectionDeleteOperationCompleted);
            }
            // Returns immediately; errors surface only through the Completed event's Error
            // property.
            this.InvokeAsync("AncillaryCorrectionDelete", new object[] {
                        ChargeID,
                        key}, this.AncillaryCorrectionDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the outcome of the ancillary delete.
        /// </summary>
        private void OnAncillaryCorrectionDeleteOperationCompleted(object arg) {
            // A delete failure goes unreported when no handler is attached.
            if ((this.AncillaryCorrectionDeleteCompleted != null)) {
                // Same unwrapping as the other handlers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status only, since a delete returns nothing.
                this.AncillaryCorrectionDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AncillaryCorrectionUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AncillaryCorrectionUpdate(int ChargeID, int Units, int ServiceID, string Description, int Quantity, decimal OverridePricing, int OverrideInsuranceID, int xLevelofCareID, int ClinicianID, int xDiagnosisID1, int xDiagnosisID2, string DiagDesc1, string DiagDesc2, int xHCPCSModifierID, string Notes, int Restorative, int CRFlag, System.DateTime serviceDate, int xHCPCSModifierID2, int Concurrent, string key) {
            // Sends twenty-one values in order. Most are ints, so swapping two of them, such as
            // the two diagnosis IDs or Restorative and CRFlag, still compiles and sends without
            // error; only position in this array ties each value to its request element. Any new
            // parameter has to be added at the same position here, in the Begin call and in both
            // Async overloads.
            this.Invoke("AncillaryCorrectionUpdate", new object[] {
                        ChargeID,
                        Units,
                        ServiceID,
                        Description,
                        Quantity,
                        OverridePricing,
                        OverrideInsuranceID,
                        xLevelofCareID,
                        ClinicianID,
                        xDiagnosisID1,
                        xDiagnosisID2,
                        DiagDesc1,
                        DiagDesc2,
                        xHCPCSModifierID,
                        Notes,
                        Restorative,
                        CRFlag,
                        serviceDate,
                        xHCPCSModifierID2,
                        Concurrent,
                        key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAncillaryCorrectionUpdate(int ChargeID, int Units, int ServiceID, string Description, int Quantity, decimal OverridePricing, int OverrideInsuranceID, int xLevelofCareID, int ClinicianID, int xDiagnosisID1, int xDiagnosisID2, string DiagDesc1, string DiagDesc2, int xHCPCSModifierID, string Notes, int Restorative, int CRFlag, System.DateTime serviceDate, int xHCPCSModifierID2, int Concurrent, string key, System.AsyncCallback callback, object asyncState) {
            // Must list the same twenty-one values in the same order as the blocking call;
            // callback and state are passed separately.
            return this.BeginInvoke("AncillaryCorrectionUpdate", new object[] {
                        ChargeID,
                        Units,
                        ServiceID,
                        Description,
                        Quantity,
                        OverridePricing,
                        OverrideInsuranceID,
                        xLevelofCareID,
                        ClinicianID,
                        xDiagnosisID1,
                        xDiagnosisID2,
                        DiagDesc1,
                        DiagDesc2,
                        xHCPCSModifierID,
                        Notes,
                        Restorative,
                        CRFlag,
                        serviceDate,
                        xHCPCSModifierID2,
                        Concurrent,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAncillaryCorrectionUpdate(System.IAsyncResult asyncResult) {
            // Rethrows any error from the update begun by BeginAncillaryCorrectionUpdate.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AncillaryCorrectionUpdateAsync(int ChargeID, int Units, int ServiceID, string Description, int Quantity, decimal OverridePricing, int OverrideInsuranceID, int xLevelofCareID, int ClinicianID, int xDiagnosisID1, int xDiagnosisID2, string DiagDesc1, string DiagDesc2, int xHCPCSModifierID, string Notes, int Restorative, int CRFlag, System.DateTime serviceDate, int xHCPCSModifierID2, int Concurrent, string key) {
            // Forwards every value unchanged plus a null user state; the argument order must stay
            // aligned with the full overload.
            this.AncillaryCorrectionUpdateAsync(ChargeID, Units, ServiceID, Description, Quantity, OverridePricing, OverrideInsuranceID, xLevelofCareID, ClinicianID, xDiagnosisID1, xDiagnosisID2, DiagDesc1, DiagDesc2, xHCPCSModifierID, Notes, Restorative, CRFlag, serviceDate, xHCPCSModifierID2, Concurrent, key, null);
        }
        
        /// <remarks/>
        public void AncillaryCorrectionUpdateAsync(int ChargeID, int Units, int ServiceID, string Description, int Quantity, decimal OverridePricing, int OverrideInsuranceID, int xLevelofCareID, int ClinicianID, int xDiagnosisID1, int xDiagnosisID2, string DiagDesc1, string DiagDesc2, int xHCPCSModifierID, string Notes, int Restorative, int CRFlag, System.DateTime serviceDate, int xHCPCSModifierID2, int Concurrent, string key, object userState) {
            // Created on first use; later ancillary updates on this proxy reuse the same delegate.
            if ((this.AncillaryCorrectionUpdateOperationCompleted == null)) {
                // Bound to the update handler, which raises AncillaryCorrectionUpdateCompleted.
                this.AncillaryCorrectionUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAncillaryCorrectionUpdateOperationCompleted);
            }
            // The twenty-one values again, in the same order; the method returns before the server
            // replies.
            this.InvokeAsync("AncillaryCorrectionUpdate", new object[] {
                        ChargeID,
                        Units,
                        ServiceID,
                        Description,
                        Quantity,
                        OverridePricing,
                        OverrideInsuranceID,
                        xLevelofCareID,
                        ClinicianID,
                        xDiagnosisID1,
                        xDiagnosisID2,
                        DiagDesc1,
                        DiagDesc2,
                        xHCPCSModifierID,
                        Notes,
                        Restorative,
                        CRFlag,
                        serviceDate,
                        xHCPCSModifierID2,
                        Concurrent,
                        key}, this.AncillaryCorrectionUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the ancillary update ends in success, failure or cancellation.
        /// </summary>
        private void OnAncillaryCorrectionUpdateOperationCompleted(object arg) {
            // No subscriber means any error from the update is never seen.
            if ((this.AncillaryCorrectionUpdateCompleted != null)) {
                // Unwraps the base-class argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports status only, as the update returns no data.
                this.AncillaryCorrectionUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessStandardBatchUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessStandardBatchUpdate(int ProcessStandardBatchID, int TotalCharges, int TotalQuantity, decimal TotalAmount, int ServiceID, string Description, string Notes, int FacilityID, string key) {
            // Sends the batch header fields and gets one int back from the server. Three of the
            // values are totals, TotalCharges and TotalQuantity as ints and TotalAmount as a
            // decimal, and they are sent as given with no check here that they match any detail
            // rows.
            object[] results = this.Invoke("ProcessStandardBatchUpdate", new object[] {
                        ProcessStandardBatchID,
                        TotalCharges,
                        TotalQuantity,
                        TotalAmount,
                        ServiceID,
                        Description,
                        Notes,
                        FacilityID,
                        key});
            // Unboxes the first result to int. Unlike the DataSet casts, this throws if the result
            // is null or of another type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProcessStandardBatchUpdate(int ProcessStandardBatchID, int TotalCharges, int TotalQuantity, decimal TotalAmount, int ServiceID, string Description, string Notes, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            // Same nine values in the same order as the blocking call.
            return this.BeginInvoke("ProcessStandardBatchUpdate", new object[] {
                        ProcessStandardBatchID,
                        TotalCharges,
                        TotalQuantity,
                        TotalAmount,
                        ServiceID,
                        Description,
                        Notes,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndProcessStandardBatchUpdate(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any request error before the result is unboxed.
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing as the blocking call, with the same exception on a null or non-int
            // result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ProcessStandardBatchUpdateAsync(int ProcessStandardBatchID, int TotalCharges, int TotalQuantity, decimal TotalAmount, int ServiceID, string Description, string Notes, int FacilityID, string key) {
            // Null user state forwarded to the full overload.
            this.ProcessStandardBatchUpdateAsync(ProcessStandardBatchID, TotalCharges, TotalQuantity, TotalAmount, ServiceID, Description, Notes, FacilityID, key, null);
        }
        
        /// <remarks/>
        public void ProcessStandardBatchUpdateAsync(int ProcessStandardBatchID, int TotalCharges, int TotalQuantity, decimal TotalAmount, int ServiceID, string Description, string Notes, int FacilityID, string key, object userState) {
            // Lazily creates the callback reused by every batch update on this proxy.
            if ((this.ProcessStandardBatchUpdateOperationCompleted == null)) {
                // Bound to the handler that wraps the int result for subscribers.
                this.ProcessStandardBatchUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessStandardBatchUpdateOperationCompleted);
            }
            // Returns immediately; the int result is available only through the Completed event.
            this.InvokeAsync("ProcessStandardBatchUpdate", new object[] {
                        ProcessStandardBatchID,
                        TotalCharges,
                        TotalQuantity,
                        TotalAmount,
                        ServiceID,
                        Description,
                        Notes,
                        FacilityID,
                        key}, this.ProcessStandardBatchUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the outcome of a batch update.
        /// </summary>
        private void OnProcessStandardBatchUpdateOperationCompleted(object arg) {
            // Without a subscriber, the returned int and any error are lost.
            if ((this.ProcessStandardBatchUpdateCompleted != null)) {
                // Unwraps the base-class argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results through so subscribers can read the returned int; on error that
                // value should not be used.
                this.ProcessStandardBatchUpdateCompleted(this, new ProcessStandardBatchUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessStandardDetailUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessStandardDetailUpdate(int ProcessStandardDetailID, int ProcessStandardBatchID, int EpisodeID, int ServiceTime, int ServiceID, string Description, int Quantity, decimal Amount, string Notes, string key) {
            // Each detail row carries the ID of its batch in second position, right after its own
            // ID. Both are ints, so swapping them would still send without error, which makes
            // their order here important.
            object[] results = this.Invoke("ProcessStandardDetailUpdate", new object[] {
                        ProcessStandardDetailID,
                        ProcessStandardBatchID,
                        EpisodeID,
                        ServiceTime,
                        ServiceID,
                        Description,
                        Quantity,
                        Amount,
                        Notes,
                        key});
            // Unboxes the first result; a null or non-int result throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProcessStandardDetailUpdate(int ProcessStandardDetailID, int ProcessStandardBatchID, int EpisodeID, int ServiceTime, int ServiceID, string Description, int Quantity, decimal Amount, string Notes, string key, System.AsyncCallback callback, object asyncState) {
            // Same ten values in the same order as the blocking call.
            return this.BeginInvoke("ProcessStandardDetailUpdate", new object[] {
                        ProcessStandardDetailID,
                        ProcessStandardBatchID,
                        EpisodeID,
                        ServiceTime,
                        ServiceID,
                        Description,
                        Quantity,
                        Amount,
                        Notes,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndProcessStandardDetailUpdate(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the asynchronous detail update.
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing as the blocking call.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ProcessStandardDetailUpdateAsync(int ProcessStandardDetailID, int ProcessStandardBatchID, int EpisodeID, int ServiceTime, int ServiceID, string Description, int Quantity, decimal Amount, string Notes, string key) {
            // Null user state forwarded to the full overload.
            this.ProcessStandardDetailUpdateAsync(ProcessStandardDetailID, ProcessStandardBatchID, EpisodeID, ServiceTime, ServiceID, Description, Quantity, Amount, Notes, key, null);
        }
        
        /// <remarks/>
        public void ProcessStandardDetailUpdateAsync(int ProcessStandardDetailID, int ProcessStandardBatchID, int EpisodeID, int ServiceTime, int ServiceID, string Description, int Quantity, decimal Amount, string Notes, string key, object userState) {
            // One delegate per proxy for detail updates, created on first use.
            if ((this.ProcessStandardDetailUpdateOperationCompleted == null)) {
                // Bound to the handler that passes the int result on.
                this.ProcessStandardDetailUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessStandardDetailUpdateOperationCompleted);
            }
            // Returns at once; the result and any error arrive through
            // ProcessStandardDetailUpdateCompleted.
            this.InvokeAsync("ProcessStandardDetailUpdate", new object[] {
                        ProcessStandardDetailID,
                        ProcessStandardBatchID,
                        EpisodeID,
                        ServiceTime,
                        ServiceID,
                        Description,
                        Quantity,
                        Amount,
                        Notes,
                        key}, this.ProcessStandardDetailUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when the detail update finishes.
        /// </summary>
        private void OnProcessStandardDetailUpdateOperationCompleted(object arg) {
            // If no handler is attached, the result is discarded.
            if ((this.ProcessStandardDetailUpdateCompleted != null)) {
                // Unwraps the base-class argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so subscribers can read the returned int.
                this.ProcessStandardDetailUpdateCompleted(this, new ProcessStandardDetailUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessStandardBatchDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessStandardBatchDelete(int ProcessStandardBatchID, string key) {
            // Deletes by batch ID and key only.
            this.Invoke("ProcessStandardBatchDelete", new object[] {
                        ProcessStandardBatchID,
                        key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProcessStandardBatchDelete(int ProcessStandardBatchID, string key, System.AsyncCallback callback, object asyncState) {
            // Batch ID then key, as in the blocking call.
            return this.BeginInvoke("ProcessStandardBatchDelete", new object[] {
                        ProcessStandardBatchID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndProcessStandardBatchDelete(System.IAsyncResult asyncResult) {
            // Rethrows any error from the asynchronous batch delete.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ProcessStandardBatchDeleteAsync(int ProcessStandardBatchID, string key) {
            // Null user state forwarded.
            this.ProcessStandardBatchDeleteAsync(ProcessStandardBatchID, key, null);
        }
        
        /// <remarks/>
        public void ProcessStandardBatchDeleteAsync(int ProcessStandardBatchID, string key, object userState) {
            // Created on first use and reused by later batch deletes on this proxy.
            if ((this.ProcessStandardBatchDeleteOperationCompleted == null)) {
                // Bound to the batch delete handler.
                this.ProcessStandardBatchDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessStandardBatchDeleteOperationCompleted);
            }
            // Returns immediately; failures surface only through the Completed event.
            this.InvokeAsync("ProcessStandardBatchDelete", new object[] {
                        ProcessStandardBatchID,
                        key}, this.ProcessStandardBatchDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the outcome of a batch delete.
        /// </summary>
        private void OnProcessStandardBatchDeleteOperationCompleted(object arg) {
            // With no subscriber, a delete failure goes unreported.
            if ((this.ProcessStandardBatchDeleteCompleted != null)) {
                // Unwraps the base-class argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status only, since a delete returns nothing.
                this.ProcessStandardBatchDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessStandardDetailDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessStandardDetailDelete(int ProcessStandardDetailID, string key) {
            // Deletes a single detail row by its own ID, separate from ProcessStandardBatchDelete.
            this.Invoke("ProcessStandardDetailDelete", new object[] {
                        ProcessStandardDetailID,
                        key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProcessStandardDetailDelete(int ProcessStandardDetailID, string key, System.AsyncCallback callback, object asyncState) {
            // Detail ID then key, matching the blocking call.
            return this.BeginInvoke("ProcessStandardDetailDelete", new object[] {
                        ProcessStandardDetailID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndProcessStandardDetailDelete(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the asynchronous detail delete.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ProcessStandardDetailDeleteAsync(int ProcessStandardDetailID, string key) {
            // Null user state forwarded.
            this.ProcessStandardDetailDeleteAsync(ProcessStandardDetailID, key, null);
        }
        
        /// <remarks/>
        public void ProcessStandardDetailDeleteAsync(int ProcessStandardDetailID, string key, object userState) {
            // Separate from the batch delete field, so the two deletes raise different events.
            if ((this.ProcessStandardDetailDeleteOperationCompleted == null)) {
                // Created once per proxy and reused afterwards.
                this.ProcessStandardDetailDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessStandardDetailDeleteOperationCompleted);
            }
            // Completion is posted back through the synchronization context captured at this call.
            this.InvokeAsync("ProcessStandardDetailDelete", new object[] {
                        ProcessStandardDetailID,
                        key}, this.ProcessStandardDetailDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the outcome of a detail delete.
        /// </summary>
        private void OnProcessStandardDetailDeleteOperationCompleted(object arg) {
            // No subscriber means the result, including any error, is dropped.
            if ((this.ProcessStandardDetailDeleteCompleted != null)) {
                // Unwraps the base-class argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only status.
                this.ProcessStandardDetailDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessStandardBatchUpload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessStandardBatchUpload(int ProcessStandardBatchID, System.DateTime BatchDate, System.DateTime ServiceDate, string Username, int UserID, string key) {
            // BatchDate and ServiceDate are adjacent DateTime values, so swapping them compiles
            // and sends silently; their order in this array decides which element each fills. The
            // user is sent both as a name and as a numeric ID.
            this.Invoke("ProcessStandardBatchUpload", new object[] {
                        ProcessStandardBatchID,
                        BatchDate,
                        ServiceDate,
                        Username,
                        UserID,
                        key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProcessStandardBatchUpload(int ProcessStandardBatchID, System.DateTime BatchDate, System.DateTime ServiceDate, string Username, int UserID, string key, System.AsyncCallback callback, object asyncState) {
            // Same six values in the same order as the blocking call.
            return this.BeginInvoke("ProcessStandardBatchUpload", new object[] {
                        ProcessStandardBatchID,
                        BatchDate,
                        ServiceDate,
                        Username,
                        UserID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndProcessStandardBatchUpload(System.IAsyncResult asyncResult) {
            // Rethrows any error from the upload begun by BeginProcessStandardBatchUpload.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ProcessStandardBatchUploadAsync(int ProcessStandardBatchID, System.DateTime BatchDate, System.DateTime ServiceDate, string Username, int UserID, string key) {
            // Null user state forwarded to the full overload.
            this.ProcessStandardBatchUploadAsync(ProcessStandardBatchID, BatchDate, ServiceDate, Username, UserID, key, null);
        }
        
        /// <remarks/>
        public void ProcessStandardBatchUploadAsync(int ProcessStandardBatchID, System.DateTime BatchDate, System.DateTime ServiceDate, string Username, int UserID, string key, object userState) {
            // One upload callback per proxy, created on first use.
            if ((this.ProcessStandardBatchUploadOperationCompleted == null)) {
                // Bound to the upload handler, which raises ProcessStandardBatchUploadCompleted.
                this.ProcessStandardBatchUploadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessStandardBatchUploadOperationCompleted);
            }
            // Returns before the server replies; the upload's outcome is known only once the event
            // fires.
            this.InvokeAsync("ProcessStandardBatchUpload", new object[] {
                        ProcessStandardBatchID,
                        BatchDate,
                        ServiceDate,
                        Username,
                        UserID,
                        key}, this.ProcessStandardBatchUploadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the outcome of a batch upload.
        /// </summary>
        private void OnProcessStandardBatchUploadOperationCompleted(object arg) {
            // Without a subscriber, an upload failure is never observed.
            if ((this.ProcessStandardBatchUploadCompleted != null)) {
                // Unwraps the base-class argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status only, since the upload returns no data.
                this.ProcessStandardBatchUploadCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessStandardBatchSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessStandardBatchSelect(int FacilityID, string key) {
            // Selects by facility ID, unlike the correction selects, which send a DataSet of
            // criteria.
            object[] results = this.Invoke("ProcessStandardBatchSelect", new object[] {
                        FacilityID,
                        key});
            // Reference cast, so a null result comes back as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProcessStandardBatchSelect(int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            // Facility ID then key, matching the blocking call.
            return this.BeginInvoke("ProcessStandardBatchSelect", new object[] {
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndProcessStandardBatchSelect(System.IAsyncResult asyncResult) {
            // Rethrows any request error before the result is read.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking call, letting a null result through as null.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
