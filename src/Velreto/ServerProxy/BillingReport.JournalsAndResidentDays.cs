/*
 * Exposes a set of report queries on a SOAP web-service client. Each operation packs its arguments
 * into an object array in declaration order, sends it under a fixed operation name, and returns
 * the DataSet found in the first slot of the reply. Most operations come in three calling styles:
 * a blocking method, a Begin/End pair following the IAsyncResult pattern, and an event-based Async
 * method. The Async path lazily creates one SendOrPostCallback field per operation. The library
 * calls that field on completion, and it raises the operation's typed Completed event. Every shown
 * argument list ends with a string key that is passed through unchanged.
 */
namespace Velreto.ServerProxy {
  public partial class BillingReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// Completion callback for the event-based private-statement call. InvokeAsync invokes it
    /// through its SendOrPostCallback field once the reply or an error arrives, on the
    /// synchronization context that was current when the call was started.
    /// </summary>
    private void OnRptPrivateStatementSelectOperationCompleted(object arg) {
      // With no handler attached, the outcome is dropped here without being thrown, including any
      // error. Callers using the Async form must subscribe before starting the call.
      if ((this.RptPrivateStatementSelectCompleted != null)) {
        // The library passes its own InvokeCompletedEventArgs as the callback state, so this cast
        // matches what InvokeAsync delivers. Calling the method with any other object would throw
        // InvalidCastException.
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        // Forwards the raw Results array with Error, Cancelled and the caller's UserState, so a
        // handler can match a reply to the call that started it. The handler must look at Error
        // before trusting the results.
        this.RptPrivateStatementSelectCompleted(this, new RptPrivateStatementSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptARBDWOTransactionDetailSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptARBDWOTransactionDetailSelect(System.DateTime BeginDate, System.DateTime EndDate, int xPaymentTransactionID, int PayorID, int SortOrder, int FacilityID, int MasterID, string key) {
      // Invoke looks up this method's SOAP metadata by the name given here, so the string must
      // stay equal to the method name. Values are bound to parameters by position, so the array
      // must keep the signature's order. The call blocks until the reply arrives, and a SOAP fault
      // or transport failure surfaces as an exception instead of a result.
      object[] results = this.Invoke("RptARBDWOTransactionDetailSelect", new object[] {
                    BeginDate,
                    EndDate,
                    xPaymentTransactionID,
                    PayorID,
                    SortOrder,
                    FacilityID,
                    MasterID,
                    key});
      // The reply carries a single return part at index 0. An empty reply element casts to a null
      // DataSet, which callers must handle. Any non-DataSet value there throws
      // InvalidCastException.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRptARBDWOTransactionDetailSelect(System.DateTime BeginDate, System.DateTime EndDate, int xPaymentTransactionID, int PayorID, int SortOrder, int FacilityID, int MasterID, string key, System.AsyncCallback callback, object asyncState) {
      // Starts the same request without blocking and returns at once. The callback runs when the
      // reply is in, and asyncState comes back through the returned IAsyncResult's AsyncState.
      return this.BeginInvoke("RptARBDWOTransactionDetailSelect", new object[] {
                    BeginDate,
                    EndDate,
                    xPaymentTransactionID,
                    PayorID,
                    SortOrder,
                    FacilityID,
                    MasterID,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndRptARBDWOTransactionDetailSelect(System.IAsyncResult asyncResult) {
      // Must receive the IAsyncResult returned by BeginRptARBDWOTransactionDetailSelect. It waits
      // if the call has not finished, and any failure of the request is rethrown here rather than
      // from Begin.
      object[] results = this.EndInvoke(asyncResult);
      // Same unwrapping as the blocking form: the DataSet sits in slot 0 of the reply, and it is
      // null when the reply element is empty.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public void RptARBDWOTransactionDetailSelectAsync(System.DateTime BeginDate, System.DateTime EndDate, int xPaymentTransactionID, int PayorID, int SortOrder, int FacilityID, int MasterID, string key) {
      // Convenience overload that passes a null user state, so a Completed handler cannot tell
      // this call apart from others by UserState.
      this.RptARBDWOTransactionDetailSelectAsync(BeginDate, EndDate, xPaymentTransactionID, PayorID, SortOrder, FacilityID, MasterID, key, null);
    }
    
    /// <remarks/>
    public void RptARBDWOTransactionDetailSelectAsync(System.DateTime BeginDate, System.DateTime EndDate, int xPaymentTransactionID, int PayorID, int SortOrder, int FacilityID, int MasterID, string key, object userState) {
      // The delegate is built on first use and then kept in the field. Later calls of this
      // operation on the same proxy reuse that one callback instance instead of allocating a new
      // one.
      if ((this.RptARBDWOTransactionDetailSelectOperationCompleted == null)) {
        this.RptARBDWOTransactionDetailSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptARBDWOTransactionDetailSelectOperationCompleted);
      }
      // Returns immediately. On completion the library calls the field's delegate, which raises
      // RptARBDWOTransactionDetailSelectCompleted, and userState travels untouched into that
      // event's arguments.
      this.InvokeAsync("RptARBDWOTransactionDetailSelect", new object[] {
                    BeginDate,
                    EndDate,
                    xPaymentTransactionID,
                    PayorID,
                    SortOrder,
                    FacilityID,
                    MasterID,
                    key}, this.RptARBDWOTransactionDetailSelectOperationCompleted, userState);
    }
    
    /// <summary>
    /// Converts the library's completion data for RptARBDWOTransactionDetailSelect into its typed
    /// event arguments and raises the matching event. Nothing happens when no handler is
    /// subscribed.
    /// </summary>
    private void OnRptARBDWOTransactionDetailSelectOperationCompleted(object arg) {
      if ((this.RptARBDWOTransactionDetailSelectCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        // Error and Cancelled are passed along as received, so a faulted request still raises this
        // event. The handler decides how to react.
        this.RptARBDWOTransactionDetailSelectCompleted(this, new RptARBDWOTransactionDetailSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMedicaidPendingAnalysisSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptMedicaidPendingAnalysisSelect(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key) {
      // Wrapped literal style sends one request element named after the operation, with one child
      // per parameter named after that parameter. Renaming a parameter here therefore changes the
      // element the service receives. The four values go in the order BeginDate, EndDate,
      // FacilityID, key.
      object[] results = this.Invoke("RptMedicaidPendingAnalysisSelect", new object[] {
                    BeginDate,
                    EndDate,
                    FacilityID,
                    key});
      // Takes the first reply part as the DataSet. A null part yields null rather than an
      // exception.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRptMedicaidPendingAnalysisSelect(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
      // Non-blocking start of the same request. The returned IAsyncResult is the token
      // EndRptMedicaidPendingAnalysisSelect needs to collect the result.
      return this.BeginInvoke("RptMedicaidPendingAnalysisSelect", new object[] {
                    BeginDate,
                    EndDate,
                    FacilityID,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndRptMedicaidPendingAnalysisSelect(System.IAsyncResult asyncResult) {
      // Waits for the request started by the matching Begin call, if it is still running, and
      // rethrows any failure it met.
      object[] results = this.EndInvoke(asyncResult);
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public void RptMedicaidPendingAnalysisSelectAsync(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key) {
      // Delegates to the full overload with a null user state.
      this.RptMedicaidPendingAnalysisSelectAsync(BeginDate, EndDate, FacilityID, key, null);
    }
    
    /// <remarks/>
    public void RptMedicaidPendingAnalysisSelectAsync(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key, object userState) {
      // Created once per proxy and reused. The field is what links InvokeAsync back to
      // OnRptMedicaidPendingAnalysisSelectOperationCompleted when the reply arrives.
      if ((this.RptMedicaidPendingAnalysisSelectOperationCompleted == null)) {
        this.RptMedicaidPendingAnalysisSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMedicaidPendingAnalysisSelectOperationCompleted);
      }
      // Starts the request and returns at once. The result reaches the caller only through
      // RptMedicaidPendingAnalysisSelectCompleted, never as a return value.
      this.InvokeAsync("RptMedicaidPendingAnalysisSelect", new object[] {
                    BeginDate,
                    EndDate,
                    FacilityID,
                    key}, this.RptMedicaidPendingAnalysisSelectOperationCompleted, userState);
    }
    
    /// <summary>
    /// Runs on the context captured when the Async call began. It wraps Results, Error, Cancelled
    /// and UserState into the operation's own event-args type.
    /// </summary>
    private void OnRptMedicaidPendingAnalysisSelectOperationCompleted(object arg) {
      // An unsubscribed event means the reply, or its error, is silently discarded.
      if ((this.RptMedicaidPendingAnalysisSelectCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.RptMedicaidPendingAnalysisSelectCompleted(this, new RptMedicaidPendingAnalysisSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptPendingChargesSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptPendingChargesSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int SortOrder, int FacilityID, int ShowComments, System.DateTime AsOfDate, string key) {
      // Ten values go in signature order. AsOfDate is sent as its own date beside the BeginDate to
      // EndDate range, and ShowComments travels as a plain int with no conversion here. Swapping
      // InsuranceID and LevelofCareID in this array would send each value under the other's
      // element with no client-side error, since both are ints.
      object[] results = this.Invoke("RptPendingChargesSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    InsuranceID,
                    LevelofCareID,
                    SortOrder,
                    FacilityID,
                    ShowComments,
                    AsOfDate,
                    key});
      // DataSet from slot 0 of the reply, or null for an empty reply element.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRptPendingChargesSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int SortOrder, int FacilityID, int ShowComments, System.DateTime AsOfDate, string key, System.AsyncCallback callback, object asyncState) {
      // The same ten values in the same order as the blocking call. The order must match the
      // parameter list of RptPendingChargesSelect, whose metadata BeginInvoke looks up by this
      // name.
      return this.BeginInvoke("RptPendingChargesSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    InsuranceID,
                    LevelofCareID,
                    SortOrder,
                    FacilityID,
                    ShowComments,
                    AsOfDate,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndRptPendingChargesSelect(System.IAsyncResult asyncResult) {
      // Collects the outcome of BeginRptPendingChargesSelect, blocking if needed and throwing if
      // the request failed.
      object[] results = this.EndInvoke(asyncResult);
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public void RptPendingChargesSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int SortOrder, int FacilityID, int ShowComments, System.DateTime AsOfDate, string key) {
      // Forwards every argument unchanged and adds a null user state.
      this.RptPendingChargesSelectAsync(OrgUnitID, BeginDate, EndDate, InsuranceID, LevelofCareID, SortOrder, FacilityID, ShowComments, AsOfDate, key, null);
    }
    
    /// <remarks/>
    public void RptPendingChargesSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int SortOrder, int FacilityID, int ShowComments, System.DateTime AsOfDate, string key, object userState) {
      // First Async call on this proxy builds the callback. Every later call reuses it.
      if ((this.RptPendingChargesSelectOperationCompleted == null)) {
        this.RptPendingChargesSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptPendingChargesSelectOperationCompleted);
      }
      // Argument order mirrors the blocking call exactly. userState identifies this call in the
      // RptPendingChargesSelectCompleted arguments.
      this.InvokeAsync("RptPendingChargesSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    InsuranceID,
                    LevelofCareID,
                    SortOrder,
                    FacilityID,
                    ShowComments,
                    AsOfDate,
                    key}, this.RptPendingChargesSelectOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises RptPendingChargesSelectCompleted with the library's results, error, cancel flag and
    /// user state. It does nothing without a subscriber.
    /// </summary>
    private void OnRptPendingChargesSelectOperationCompleted(object arg) {
      if ((this.RptPendingChargesSelectCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.RptPendingChargesSelectCompleted(this, new RptPendingChargesSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentDayBreakdown", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptResidentDayBreakdown(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ChargeStatus, int PayorID, int FacilityID, string key) {
      // Seven values in signature order. ChargeStatus and PayorID are passed as raw ints, so their
      // meaning is settled entirely by the service.
      object[] results = this.Invoke("RptResidentDayBreakdown", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    ChargeStatus,
                    PayorID,
                    FacilityID,
                    key});
      // Returns the first reply part cast to DataSet. It is null when the service sent an empty
      // element.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRptResidentDayBreakdown(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ChargeStatus, int PayorID, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
      // Starts the resident-day breakdown request without blocking. Pair it with
      // EndRptResidentDayBreakdown using the returned IAsyncResult.
      return this.BeginInvoke("RptResidentDayBreakdown", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    ChargeStatus,
                    PayorID,
                    FacilityID,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndRptResidentDayBreakdown(System.IAsyncResult asyncResult) {
      // Blocks until the matching Begin call completes and rethrows its error, if any.
      object[] results = this.EndInvoke(asyncResult);
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public void RptResidentDayBreakdownAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ChargeStatus, int PayorID, int FacilityID, string key) {
      // Null user state overload.
      this.RptResidentDayBreakdownAsync(OrgUnitID, BeginDate, EndDate, ChargeStatus, PayorID, FacilityID, key, null);
    }
    
    /// <remarks/>
    public void RptResidentDayBreakdownAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ChargeStatus, int PayorID, int FacilityID, string key, object userState) {
      // Lazily stores the completion delegate so repeated Async calls share one instance.
      if ((this.RptResidentDayBreakdownOperationCompleted == null)) {
        this.RptResidentDayBreakdownOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentDayBreakdownOperationCompleted);
      }
      // Non-blocking. The DataSet arrives later through RptResidentDayBreakdownCompleted, on the
      // synchronization context current at this call.
      this.InvokeAsync("RptResidentDayBreakdown", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    ChargeStatus,
                    PayorID,
                    FacilityID,
                    key}, this.RptResidentDayBreakdownOperationCompleted, userState);
    }
    
    /// <summary>
    /// Translates library completion data into RptResidentDayBreakdownCompletedEventArgs and raises
    /// the event. Skipped when no handler is attached.
    /// </summary>
    private void OnRptResidentDayBreakdownOperationCompleted(object arg) {
      if ((this.RptResidentDayBreakdownCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.RptResidentDayBreakdownCompleted(this, new RptResidentDayBreakdownCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptUnbilledChargesSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptUnbilledChargesSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int ServiceGroup, int ServiceID, int SortOrder, int FacilityID, string key) {
      // Ten values in signature order, including both a ServiceGroup and a ServiceID. Each is sent
      // as given, with no cross-check between them on this side.
      object[] results = this.Invoke("RptUnbilledChargesSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    InsuranceID,
                    LevelofCareID,
                    ServiceGroup,
                    ServiceID,
                    SortOrder,
                    FacilityID,
                    key});
      // First reply part as DataSet. A null part gives null.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRptUnbilledChargesSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int ServiceGroup, int ServiceID, int SortOrder, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
      // Begin form of the unbilled-charges request. asyncState is returned to the callback through
      // the IAsyncResult.
      return this.BeginInvoke("RptUnbilledChargesSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    InsuranceID,
                    LevelofCareID,
                    ServiceGroup,
                    ServiceID,
                    SortOrder,
                    FacilityID,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndRptUnbilledChargesSelect(System.IAsyncResult asyncResult) {
      // Ends the call started by BeginRptUnbilledChargesSelect. An exception here reports a failed
      // request.
      object[] results = this.EndInvoke(asyncResult);
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public void RptUnbilledChargesSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int ServiceGroup, int ServiceID, int SortOrder, int FacilityID, string key) {
      // Adds a null user state and forwards all ten arguments.
      this.RptUnbilledChargesSelectAsync(OrgUnitID, BeginDate, EndDate, InsuranceID, LevelofCareID, ServiceGroup, ServiceID, SortOrder, FacilityID, key, null);
    }
    
    /// <remarks/>
    public void RptUnbilledChargesSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int ServiceGroup, int ServiceID, int SortOrder, int FacilityID, string key, object userState) {
      // Created on first use, then reused for every later RptUnbilledChargesSelectAsync call on
      // this proxy.
      if ((this.RptUnbilledChargesSelectOperationCompleted == null)) {
        this.RptUnbilledChargesSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptUnbilledChargesSelectOperationCompleted);
      }
      // Returns at once. Completion is reported only through RptUnbilledChargesSelectCompleted,
      // carrying userState back unchanged.
      this.InvokeAsync("RptUnbilledChargesSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    InsuranceID,
                    LevelofCareID,
                    ServiceGroup,
                    ServiceID,
                    SortOrder,
                    FacilityID,
                    key}, this.RptUnbilledChargesSelectOperationCompleted, userState);
    }
    
    /// <summary>
    /// Wraps the completion data for the unbilled-charges call and raises its event if someone is
    /// listening.
    /// </summary>
    private void OnRptUnbilledChargesSelectOperationCompleted(object arg) {
      if ((this.RptUnbilledChargesSelectCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.RptUnbilledChargesSelectCompleted(this, new RptUnbilledChargesSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptIncomeJournalSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptIncomeJournalSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int FacilityID, int DateType, int MasterID, string key) {
      // Nine values in signature order. DateType is a plain int sent next to the date range, and
      // its meaning is left to the service.
      object[] results = this.Invoke("RptIncomeJournalSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    InsuranceID,
                    LevelofCareID,
                    FacilityID,
                    DateType,
                    MasterID,
                    key});
      // Returns the DataSet in slot 0, or null for an empty reply element.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRptIncomeJournalSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int FacilityID, int DateType, int MasterID, string key, System.AsyncCallback callback, object asyncState) {
      // Non-blocking start of the income-journal request with the same argument order as the
      // blocking form.
      return this.BeginInvoke("RptIncomeJournalSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    InsuranceID,
                    LevelofCareID,
                    FacilityID,
                    DateType,
                    MasterID,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndRptIncomeJournalSelect(System.IAsyncResult asyncResult) {
      // Finishes the request begun by BeginRptIncomeJournalSelect, waiting if necessary and
      // throwing on failure.
      object[] results = this.EndInvoke(asyncResult);
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public void RptIncomeJournalSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int FacilityID, int DateType, int MasterID, string key) {
      // Null user state overload.
      this.RptIncomeJournalSelectAsync(OrgUnitID, BeginDate, EndDate, InsuranceID, LevelofCareID, FacilityID, DateType, MasterID, key, null);
    }
    
    /// <remarks/>
    public void RptIncomeJournalSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int LevelofCareID, int FacilityID, int DateType, int MasterID, string key, object userState) {
      // Builds the completion delegate once and keeps it for later calls.
      if ((this.RptIncomeJournalSelectOperationCompleted == null)) {
        this.RptIncomeJournalSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptIncomeJournalSelectOperationCompleted);
      }
      // Returns immediately. RptIncomeJournalSelectCompleted later delivers the result, error and
      // userState.
      this.InvokeAsync("RptIncomeJournalSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    InsuranceID,
                    LevelofCareID,
                    FacilityID,
                    DateType,
                    MasterID,
                    key}, this.RptIncomeJournalSelectOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises RptIncomeJournalSelectCompleted with the library's completion data. Without a
    /// subscriber the outcome is lost.
    /// </summary>
    private void OnRptIncomeJournalSelectOperationCompleted(object arg) {
      if ((this.RptIncomeJournalSelectCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.RptIncomeJournalSelectCompleted(this, new RptIncomeJournalSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptUnsubmittedClaimsSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptUnsubmittedClaimsSelect(int FacilityID, int claimFormType, string key) {
      // Takes no date range, only FacilityID, claimFormType and key. The lower-case claimFormType
      // name becomes the element name on the wire, and XML names are case-sensitive, so renaming
      // it changes what the service receives.
      object[] results = this.Invoke("RptUnsubmittedClaimsSelect", new object[] {
                    FacilityID,
                    claimFormType,
                    key});
      // DataSet from the single reply part. It is null if that part is empty.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRptUnsubmittedClaimsSelect(int FacilityID, int claimFormType, string key, System.AsyncCallback callback, object asyncState) {
      // Begin form with the same three values. The returned IAsyncResult must later go to
      // EndRptUnsubmittedClaimsSelect.
      return this.BeginInvoke("RptUnsubmittedClaimsSelect", new object[] {
                    FacilityID,
                    claimFormType,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndRptUnsubmittedClaimsSelect(System.IAsyncResult asyncResult) {
      // Waits for the matching Begin call and rethrows any request failure.
      object[] results = this.EndInvoke(asyncResult);
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public void RptUnsubmittedClaimsSelectAsync(int FacilityID, int claimFormType, string key) {
      // Null user state overload.
      this.RptUnsubmittedClaimsSelectAsync(FacilityID, claimFormType, key, null);
    }
    
    /// <remarks/>
    public void RptUnsubmittedClaimsSelectAsync(int FacilityID, int claimFormType, string key, object userState) {
      // One delegate per proxy, created lazily here.
      if ((this.RptUnsubmittedClaimsSelectOperationCompleted == null)) {
        this.RptUnsubmittedClaimsSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptUnsubmittedClaimsSelectOperationCompleted);
      }
      // Starts the request. The result comes back only through
      // RptUnsubmittedClaimsSelectCompleted.
      this.InvokeAsync("RptUnsubmittedClaimsSelect", new object[] {
                    FacilityID,
                    claimFormType,
                    key}, this.RptUnsubmittedClaimsSelectOperationCompleted, userState);
    }
    
    /// <summary>
    /// Turns the library's completion data into the unsubmitted-claims event args and raises the
    /// event if it has subscribers.
    /// </summary>
    private void OnRptUnsubmittedClaimsSelectOperationCompleted(object arg) {
      if ((this.RptUnsubmittedClaimsSelectCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.RptUnsubmittedClaimsSelectCompleted(this, new RptUnsubmittedClaimsSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptLogJournalSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptLogJournalSelect(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key) {
      // Four values in the order BeginDate, EndDate, FacilityID, key, the same shape as the
      // Medicaid pending analysis call but sent under a different operation name.
      object[] results = this.Invoke("RptLogJournalSelect", new object[] {
                    BeginDate,
                    EndDate,
                    FacilityID,
                    key});
      // First reply part as DataSet, or null.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRptLogJournalSelect(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
      // Non-blocking start of the log-journal request.
      return this.BeginInvoke("RptLogJournalSelect", new object[] {
                    BeginDate,
                    EndDate,
                    FacilityID,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndRptLogJournalSelect(System.IAsyncResult asyncResult) {
      // Collects the log-journal result, blocking until the request finishes and throwing if it
      // failed.
      object[] results = this.EndInvoke(asyncResult);
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public void RptLogJournalSelectAsync(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key) {
      // Null user state overload.
      this.RptLogJournalSelectAsync(BeginDate, EndDate, FacilityID, key, null);
    }
    
    /// <remarks/>
    public void RptLogJournalSelectAsync(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key, object userState) {
      // Lazily creates and keeps the callback for this operation.
      if ((this.RptLogJournalSelectOperationCompleted == null)) {
        this.RptLogJournalSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptLogJournalSelectOperationCompleted);
      }
      // Returns immediately. RptLogJournalSelectCompleted carries the outcome and the caller's
      // userState.
      this.InvokeAsync("RptLogJournalSelect", new object[] {
                    BeginDate,
                    EndDate,
                    FacilityID,
                    key}, this.RptLogJournalSelectOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises RptLogJournalSelectCompleted from the library's completion data, and only when it has
    /// subscribers.
    /// </summary>
    private void OnRptLogJournalSelectOperationCompleted(object arg) {
      if ((this.RptLogJournalSelectCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.RptLogJournalSelectCompleted(this, new RptLogJournalSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentInsuranceSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptResidentInsuranceSelect(int OrgUnitID, int StatusID, int InsuranceID, int PrimaryOnly, System.DateTime EffectiveDate, int SortOrder, int SortOrder2, int FacilityID, int LevelofCareID, int IncludeNotes, string key) {
      // Eleven values in signature order, with a single EffectiveDate instead of a date range.
      // Both SortOrder and SortOrder2 are sent, and PrimaryOnly and IncludeNotes go as ints with
      // no conversion.
      object[] results = this.Invoke("RptResidentInsuranceSelect", new object[] {
                    OrgUnitID,
                    StatusID,
                    InsuranceID,
                    PrimaryOnly,
                    EffectiveDate,
                    SortOrder,
                    SortOrder2,
                    FacilityID,
                    LevelofCareID,
                    IncludeNotes,
                    key});
      // Returns the DataSet at index 0 of the reply, or null for an empty element.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRptResidentInsuranceSelect(int OrgUnitID, int StatusID, int InsuranceID, int PrimaryOnly, System.DateTime EffectiveDate, int SortOrder, int SortOrder2, int FacilityID, int LevelofCareID, int IncludeNotes, string key, System.AsyncCallback callback, object asyncState) {
      // Begin form with all eleven values in the same order as the blocking call.
      return this.BeginInvoke("RptResidentInsuranceSelect", new object[] {
                    OrgUnitID,
                    StatusID,
                    InsuranceID,
                    PrimaryOnly,
                    EffectiveDate,
                    SortOrder,
                    SortOrder2,
                    FacilityID,
                    LevelofCareID,
                    IncludeNotes,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndRptResidentInsuranceSelect(System.IAsyncResult asyncResult) {
      // Ends the resident-insurance request, blocking if needed and rethrowing any failure.
      object[] results = this.EndInvoke(asyncResult);
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public void RptResidentInsuranceSelectAsync(int OrgUnitID, int StatusID, int InsuranceID, int PrimaryOnly, System.DateTime EffectiveDate, int SortOrder, int SortOrder2, int FacilityID, int LevelofCareID, int IncludeNotes, string key) {
      // Forwards the eleven arguments with a null user state.
      this.RptResidentInsuranceSelectAsync(OrgUnitID, StatusID, InsuranceID, PrimaryOnly, EffectiveDate, SortOrder, SortOrder2, FacilityID, LevelofCareID, IncludeNotes, key, null);
    }
    
    /// <remarks/>
    public void RptResidentInsuranceSelectAsync(int OrgUnitID, int StatusID, int InsuranceID, int PrimaryOnly, System.DateTime EffectiveDate, int SortOrder, int SortOrder2, int FacilityID, int LevelofCareID, int IncludeNotes, string key, object userState) {
      // Delegate created on first use and shared by later calls.
      if ((this.RptResidentInsuranceSelectOperationCompleted == null)) {
        this.RptResidentInsuranceSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentInsuranceSelectOperationCompleted);
      }
      // Non-blocking. The result arrives through RptResidentInsuranceSelectCompleted, along with
      // userState.
      this.InvokeAsync("RptResidentInsuranceSelect", new object[] {
                    OrgUnitID,
                    StatusID,
                    InsuranceID,
                    PrimaryOnly,
                    EffectiveDate,
                    SortOrder,
                    SortOrder2,
                    FacilityID,
                    LevelofCareID,
                    IncludeNotes,
                    key}, this.RptResidentInsuranceSelectOperationCompleted, userState);
    }
    
    /// <summary>
    /// Wraps completion data for the resident-insurance call and raises its event when handled.
    /// </summary>
    private void OnRptResidentInsuranceSelectOperationCompleted(object arg) {
      if ((this.RptResidentInsuranceSelectCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.RptResidentInsuranceSelectCompleted(this, new RptResidentInsuranceSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentDayListingSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptResidentDayListingSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int BilledStatus, int SortOrder, int FacilityID, int ShowPending, int PayorID, string key) {
      // Nine values in signature order. BilledStatus and ShowPending are raw ints placed between
      // the date range and PayorID, and the array order must keep them there.
      object[] results = this.Invoke("RptResidentDayListingSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    BilledStatus,
                    SortOrder,
                    FacilityID,
                    ShowPending,
                    PayorID,
                    key});
      // DataSet from slot 0, or null.
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRptResidentDayListingSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int BilledStatus, int SortOrder, int FacilityID, int ShowPending, int PayorID, string key, System.AsyncCallback callback, object asyncState) {
      // Begin form of the resident-day listing request, using the same argument order.
      return this.BeginInvoke("RptResidentDayListingSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    BilledStatus,
                    SortOrder,
                    FacilityID,
                    ShowPending,
                    PayorID,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndRptResidentDayListingSelect(System.IAsyncResult asyncResult) {
      // Waits for the matching Begin call and surfaces any failure as an exception.
      object[] results = this.EndInvoke(asyncResult);
      return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public void RptResidentDayListingSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int BilledStatus, int SortOrder, int FacilityID, int ShowPending, int PayorID, string key) {
      // Null user state overload.
      this.RptResidentDayListingSelectAsync(OrgUnitID, BeginDate, EndDate, BilledStatus, SortOrder, FacilityID, ShowPending, PayorID, key, null);
    }
    
    /// <remarks/>
    public void RptResidentDayListingSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int BilledStatus, int SortOrder, int FacilityID, int ShowPending, int PayorID, string key, object userState) {
      // One callback per proxy, built lazily here.
      if ((this.RptResidentDayListingSelectOperationCompleted == null)) {
        this.RptResidentDayListingSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentDayListingSelectOperationCompleted);
      }
      // Starts the request and returns. RptResidentDayListingSelectCompleted later delivers the
      // outcome.
      this.InvokeAsync("RptResidentDayListingSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    BilledStatus,
                    SortOrder,
                    FacilityID,
                    ShowPending,
                    PayorID,
                    key}, this.RptResidentDayListingSelectOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises RptResidentDayListingSelectCompleted from the library's completion data. Without a
    /// subscriber the outcome is discarded.
    /// </summary>
    private void OnRptResidentDayListingSelectOperationCompleted(object arg) {
      if ((this.RptResidentDayListingSelectCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.RptResidentDayListingSelectCompleted(this, new RptResidentDayListingSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptArchiveResidentDayListingSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet RptArchiveResidentDayListingSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int PayorID, string key) {
      // Blocking archive variant of the resident-day listing. It takes seven values with no
      // BilledStatus or ShowPending, in the order OrgUnitID, BeginDate, EndDate, SortOrder,
      // FacilityID, PayorID, key.
      object[] results = this.Invoke("RptArchiveResidentDayListingSelect", new object[] {
                    OrgUnitID,
                    BeginDate,
                    EndDate,
                    SortOrder,
                    FacilityID,
                    PayorID,
                    key});
      // Returns the first reply part as a DataSet. It is null for an empty reply, and any other
      // type throws InvalidCastException.
      return ((System.Data.DataSet)(results[0]));
    }
  }
}
