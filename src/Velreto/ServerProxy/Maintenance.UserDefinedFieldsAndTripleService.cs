/*
 * Sends general-ledger billing mapping, user-defined field, per-insurance service and signature
 * date override requests to a remote SOAP web service through the SoapHttpClientProtocol base
 * class. Each operation comes in up to three shapes. One is a blocking call that returns the first
 * element of the response, one is a Begin/End pair built on IAsyncResult, and one is a pair of
 * Async overloads that raise a Completed event through a lazily created SendOrPostCallback field.
 * Every shape of one operation passes the same operation name and the same argument array in the
 * same order, because the base class serializes that array against a single SOAP method
 * description. The per-operation callback fields and events are state kept on the proxy instance
 * and reused by every call made through it.
 */
namespace Velreto.ServerProxy {
    public partial class Maintenance : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts the call without blocking and returns the IAsyncResult that must later go to
        /// EndGLAdminBillingUpdate to get the outcome. The base class invokes callback once the
        /// exchange finishes and exposes asyncState through IAsyncResult.AsyncState. The 22-element
        /// array is matched to the operation's parameters by position, so GLBillingID is element 0,
        /// the eight account strings are elements 4 to 11, the eight account IDs are 12 to 19, and
        /// Key is element 21. Reordering here without doing the same in every other shape of this
        /// operation sends values under the wrong parameter.
        /// </summary>
        public System.IAsyncResult BeginGLAdminBillingUpdate(int GLBillingID, int InsuranceID, int OrgUnitID, int ServiceID, string RevenueAccount, string ARAccount, string AllowanceAccount, string CashAccount, string WriteoffAccount, string BadDebtAccount, string UnappliedCashAccount, string StatAccount, int RevenueAccountID, int ARAccountID, int AllowanceAccountID, int CashAccountID, int WriteoffAccountID, int BadDebtAccountID, int UnappliedCashAccountID, int StatAccountID, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GLAdminBillingUpdate", new object[] {
                        GLBillingID,
                        InsuranceID,
                        OrgUnitID,
                        ServiceID,
                        RevenueAccount,
                        ARAccount,
                        AllowanceAccount,
                        CashAccount,
                        WriteoffAccount,
                        BadDebtAccount,
                        UnappliedCashAccount,
                        StatAccount,
                        RevenueAccountID,
                        ARAccountID,
                        AllowanceAccountID,
                        CashAccountID,
                        WriteoffAccountID,
                        BadDebtAccountID,
                        UnappliedCashAccountID,
                        StatAccountID,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginGLAdminBillingUpdate finishes, then casts element
        /// 0 of the response to int. Any exception from the exchange surfaces here rather than in
        /// the Begin call, such as a SOAP fault returned by the server or a transport failure. A
        /// response whose first value is not an int makes the cast throw.
        /// </summary>
        public int EndGLAdminBillingUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Passes null as the user state. The base class tracks outstanding event-based calls by
        /// their user state, so it refuses a second call through this overload while the first is
        /// still pending. Callers that need overlapping calls must use the overload below and give
        /// each call its own userState object.
        /// </summary>
        public void GLAdminBillingUpdateAsync(int GLBillingID, int InsuranceID, int OrgUnitID, int ServiceID, string RevenueAccount, string ARAccount, string AllowanceAccount, string CashAccount, string WriteoffAccount, string BadDebtAccount, string UnappliedCashAccount, string StatAccount, int RevenueAccountID, int ARAccountID, int AllowanceAccountID, int CashAccountID, int WriteoffAccountID, int BadDebtAccountID, int UnappliedCashAccountID, int StatAccountID, int FacilityID, string Key) {
            this.GLAdminBillingUpdateAsync(GLBillingID, InsuranceID, OrgUnitID, ServiceID, RevenueAccount, ARAccount, AllowanceAccount, CashAccount, WriteoffAccount, BadDebtAccount, UnappliedCashAccount, StatAccount, RevenueAccountID, ARAccountID, AllowanceAccountID, CashAccountID, WriteoffAccountID, BadDebtAccountID, UnappliedCashAccountID, StatAccountID, FacilityID, Key, null);
        }
        
        public void GLAdminBillingUpdateAsync(int GLBillingID, int InsuranceID, int OrgUnitID, int ServiceID, string RevenueAccount, string ARAccount, string AllowanceAccount, string CashAccount, string WriteoffAccount, string BadDebtAccount, string UnappliedCashAccount, string StatAccount, int RevenueAccountID, int ARAccountID, int AllowanceAccountID, int CashAccountID, int WriteoffAccountID, int BadDebtAccountID, int UnappliedCashAccountID, int StatAccountID, int FacilityID, string Key, object userState) {
            // The completion delegate is created the first time it is needed and then kept in a
            // field. Every later call on this proxy reuses that same delegate instead of
            // allocating a new one, and it always targets
            // OnGLAdminBillingUpdateOperationCompleted.
            if ((this.GLAdminBillingUpdateOperationCompleted == null)) {
                this.GLAdminBillingUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGLAdminBillingUpdateOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange ends, the base class hands an
            // InvokeCompletedEventArgs to the delegate above through the synchronization context
            // current at this call, so a caller on a UI thread gets the Completed event back on
            // that thread.
            this.InvokeAsync("GLAdminBillingUpdate", new object[] {
                        GLBillingID,
                        InsuranceID,
                        OrgUnitID,
                        ServiceID,
                        RevenueAccount,
                        ARAccount,
                        AllowanceAccount,
                        CashAccount,
                        WriteoffAccount,
                        BadDebtAccount,
                        UnappliedCashAccount,
                        StatAccount,
                        RevenueAccountID,
                        ARAccountID,
                        AllowanceAccountID,
                        CashAccountID,
                        WriteoffAccountID,
                        BadDebtAccountID,
                        UnappliedCashAccountID,
                        StatAccountID,
                        FacilityID,
                        Key}, this.GLAdminBillingUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an event-based GLAdminBillingUpdate call ends. If nothing is subscribed to
        /// GLAdminBillingUpdateCompleted, the outcome is discarded, including any error. Otherwise
        /// the results array, error, cancellation flag and user state are copied into the
        /// operation's own event args type before the event is raised.
        /// </summary>
        private void OnGLAdminBillingUpdateOperationCompleted(object arg) {
            if ((this.GLAdminBillingUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GLAdminBillingUpdateCompleted(this, new GLAdminBillingUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sets the SOAPAction value and the request and response namespaces for this operation.
        /// Literal use with the Wrapped style means the request body is one element named after the
        /// operation, with one child per parameter, and the response is read back the same way.
        /// These strings must agree with what the service declares for the call to be matched.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLAdminCopyMapping_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GLAdminCopyMapping_Select(int FromInsuranceID, int ToInsuranceID, int FromFacilityID, int ToFacilityID, int FromOrgUnitID, int ToOrgUnitID, string Key) {
            // Sends the request and waits for the reply on the calling thread. The seven values
            // are matched by position: the From and To IDs alternate, insurance first, then
            // facility, then org unit, with Key last.
            object[] results = this.Invoke("GLAdminCopyMapping_Select", new object[] {
                        FromInsuranceID,
                        ToInsuranceID,
                        FromFacilityID,
                        ToFacilityID,
                        FromOrgUnitID,
                        ToOrgUnitID,
                        Key});
            // Casting a null first value to DataSet yields null, so callers should be ready for a
            // null DataSet as well as an empty one.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form of GLAdminCopyMapping_Select. The argument order must stay identical
        /// to the blocking call and to the Async overload, because all three are serialized against
        /// the same method description.
        /// </summary>
        public System.IAsyncResult BeginGLAdminCopyMapping_Select(int FromInsuranceID, int ToInsuranceID, int FromFacilityID, int ToFacilityID, int FromOrgUnitID, int ToOrgUnitID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GLAdminCopyMapping_Select", new object[] {
                        FromInsuranceID,
                        ToInsuranceID,
                        FromFacilityID,
                        ToFacilityID,
                        FromOrgUnitID,
                        ToOrgUnitID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginGLAdminCopyMapping_Select and casts the first
        /// returned value to DataSet. Any errors from the exchange are thrown here.
        /// </summary>
        public System.Data.DataSet EndGLAdminCopyMapping_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so only one call made through this overload can be pending on
        /// this proxy at a time.
        /// </summary>
        public void GLAdminCopyMapping_SelectAsync(int FromInsuranceID, int ToInsuranceID, int FromFacilityID, int ToFacilityID, int FromOrgUnitID, int ToOrgUnitID, string Key) {
            this.GLAdminCopyMapping_SelectAsync(FromInsuranceID, ToInsuranceID, FromFacilityID, ToFacilityID, FromOrgUnitID, ToOrgUnitID, Key, null);
        }
        
        /// <summary>
        /// The event-based form. The completion delegate is built once on first use, and the
        /// userState object lets a subscriber tell overlapping calls apart when
        /// GLAdminCopyMapping_SelectCompleted is raised.
        /// </summary>
        public void GLAdminCopyMapping_SelectAsync(int FromInsuranceID, int ToInsuranceID, int FromFacilityID, int ToFacilityID, int FromOrgUnitID, int ToOrgUnitID, string Key, object userState) {
            if ((this.GLAdminCopyMapping_SelectOperationCompleted == null)) {
                this.GLAdminCopyMapping_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGLAdminCopyMapping_SelectOperationCompleted);
            }
            this.InvokeAsync("GLAdminCopyMapping_Select", new object[] {
                        FromInsuranceID,
                        ToInsuranceID,
                        FromFacilityID,
                        ToFacilityID,
                        FromOrgUnitID,
                        ToOrgUnitID,
                        Key}, this.GLAdminCopyMapping_SelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GLAdminCopyMapping_SelectCompleted only when it has a subscriber. The returned
        /// DataSet travels inside the results array of the new event args, and an error, if any,
        /// travels alongside it rather than being thrown.
        /// </summary>
        private void OnGLAdminCopyMapping_SelectOperationCompleted(object arg) {
            if ((this.GLAdminCopyMapping_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GLAdminCopyMapping_SelectCompleted(this, new GLAdminCopyMapping_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has no return value, so the array returned by Invoke is ignored. A SOAP fault from the
        /// server is still thrown to the caller as an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserDefinedFieldDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UserDefinedFieldDelete(int UserDefinedFieldID, string Key) {
            this.Invoke("UserDefinedFieldDelete", new object[] {
                        UserDefinedFieldID,
                        Key});
        }
        
        /// <summary>
        /// Starts the delete without blocking. The caller must still call EndUserDefinedFieldDelete
        /// with the returned IAsyncResult to learn whether the call failed.
        /// </summary>
        public System.IAsyncResult BeginUserDefinedFieldDelete(int UserDefinedFieldID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UserDefinedFieldDelete", new object[] {
                        UserDefinedFieldID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the delete to finish and discards the empty response. This is the only place
        /// in the Begin/End pattern where an error from the call is thrown.
        /// </summary>
        public void EndUserDefinedFieldDelete(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Passes a null user state, which limits the caller to one pending delete through this
        /// overload at a time.
        /// </summary>
        public void UserDefinedFieldDeleteAsync(int UserDefinedFieldID, string Key) {
            this.UserDefinedFieldDeleteAsync(UserDefinedFieldID, Key, null);
        }
        
        /// <summary>
        /// The completion delegate is created once and reused. Only the user-defined field ID and
        /// Key are sent.
        /// </summary>
        public void UserDefinedFieldDeleteAsync(int UserDefinedFieldID, string Key, object userState) {
            if ((this.UserDefinedFieldDeleteOperationCompleted == null)) {
                this.UserDefinedFieldDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserDefinedFieldDeleteOperationCompleted);
            }
            this.InvokeAsync("UserDefinedFieldDelete", new object[] {
                        UserDefinedFieldID,
                        Key}, this.UserDefinedFieldDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because the operation returns nothing. The event
        /// reports only the error, the cancellation flag and the user state.
        /// </summary>
        private void OnUserDefinedFieldDeleteOperationCompleted(object arg) {
            if ((this.UserDefinedFieldDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserDefinedFieldDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends FacilityID, InitSort and DestSort as plain integers, with no client-side range or
        /// equality check. For example, InitSort 5 and DestSort 2 go out exactly as given. Nothing
        /// is returned, so a successful call is known only by the absence of an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserDefinedFieldRankUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UserDefinedFieldRankUpdate(int FacilityID, int InitSort, int DestSort, string Key) {
            this.Invoke("UserDefinedFieldRankUpdate", new object[] {
                        FacilityID,
                        InitSort,
                        DestSort,
                        Key});
        }
        
        /// <summary>
        /// Non-blocking form of the rank update. The four values keep the same positions as in the
        /// blocking call, with Key last.
        /// </summary>
        public System.IAsyncResult BeginUserDefinedFieldRankUpdate(int FacilityID, int InitSort, int DestSort, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UserDefinedFieldRankUpdate", new object[] {
                        FacilityID,
                        InitSort,
                        DestSort,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the rank update started by BeginUserDefinedFieldRankUpdate and throws any
        /// error from the call.
        /// </summary>
        public void EndUserDefinedFieldRankUpdate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Passes a null user state, so only one such call can be pending at a time on this proxy.
        /// </summary>
        public void UserDefinedFieldRankUpdateAsync(int FacilityID, int InitSort, int DestSort, string Key) {
            this.UserDefinedFieldRankUpdateAsync(FacilityID, InitSort, DestSort, Key, null);
        }
        
        /// <summary>
        /// Event-based rank update. The callback field is filled on first use and shared by every
        /// later call.
        /// </summary>
        public void UserDefinedFieldRankUpdateAsync(int FacilityID, int InitSort, int DestSort, string Key, object userState) {
            if ((this.UserDefinedFieldRankUpdateOperationCompleted == null)) {
                this.UserDefinedFieldRankUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserDefinedFieldRankUpdateOperationCompleted);
            }
            this.InvokeAsync("UserDefinedFieldRankUpdate", new object[] {
                        FacilityID,
                        InitSort,
                        DestSort,
                        Key}, this.UserDefinedFieldRankUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UserDefinedFieldRankUpdateCompleted with no result payload, since the operation
        /// is void. If the event has no subscriber, a failure goes unreported.
        /// </summary>
        private void OnUserDefinedFieldRankUpdateOperationCompleted(object arg) {
            if ((this.UserDefinedFieldRankUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserDefinedFieldRankUpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Requests the user-defined fields for one FacilityID and returns the DataSet from element
        /// 0 of the response, or null if the service sent none.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserDefinedFields", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserDefinedFields(int FacilityID, string Key) {
            object[] results = this.Invoke("GetUserDefinedFields", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking fetch. The result is read only through EndGetUserDefinedFields.
        /// </summary>
        public System.IAsyncResult BeginGetUserDefinedFields(int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserDefinedFields", new object[] {
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the fetch and casts the first returned value to DataSet. Errors from the call
        /// are thrown here.
        /// </summary>
        public System.Data.DataSet EndGetUserDefinedFields(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so only one pending fetch through this overload is allowed on
        /// this proxy.
        /// </summary>
        public void GetUserDefinedFieldsAsync(int FacilityID, string Key) {
            this.GetUserDefinedFieldsAsync(FacilityID, Key, null);
        }
        
        /// <summary>
        /// Event-based fetch. The delegate is created once and routes completion to
        /// OnGetUserDefinedFieldsOperationCompleted.
        /// </summary>
        public void GetUserDefinedFieldsAsync(int FacilityID, string Key, object userState) {
            if ((this.GetUserDefinedFieldsOperationCompleted == null)) {
                this.GetUserDefinedFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserDefinedFieldsOperationCompleted);
            }
            this.InvokeAsync("GetUserDefinedFields", new object[] {
                        FacilityID,
                        Key}, this.GetUserDefinedFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Packs the response array into GetUserDefinedFieldsCompletedEventArgs only when a
        /// subscriber exists, and otherwise drops the outcome.
        /// </summary>
        private void OnGetUserDefinedFieldsOperationCompleted(object arg) {
            if ((this.GetUserDefinedFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserDefinedFieldsCompleted(this, new GetUserDefinedFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches a single user-defined field by its ID. Like the other selects, it returns
        /// element 0 of the response cast to DataSet, which is null when the service returns
        /// nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserDefinedFieldSingle", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserDefinedFieldSingle(int UserDefinedFieldID, string Key) {
            object[] results = this.Invoke("GetUserDefinedFieldSingle", new object[] {
                        UserDefinedFieldID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking single-field fetch, whose result is collected with
        /// EndGetUserDefinedFieldSingle.
        /// </summary>
        public System.IAsyncResult BeginGetUserDefinedFieldSingle(int UserDefinedFieldID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserDefinedFieldSingle", new object[] {
                        UserDefinedFieldID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the single-field fetch and throws any error from it before the cast.
        /// </summary>
        public System.Data.DataSet EndGetUserDefinedFieldSingle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so overlapping calls need the overload that takes userState.
        /// </summary>
        public void GetUserDefinedFieldSingleAsync(int UserDefinedFieldID, string Key) {
            this.GetUserDefinedFieldSingleAsync(UserDefinedFieldID, Key, null);
        }
        
        /// <summary>
        /// Event-based single-field fetch. It shares one lazily created callback field across all
        /// its calls.
        /// </summary>
        public void GetUserDefinedFieldSingleAsync(int UserDefinedFieldID, string Key, object userState) {
            if ((this.GetUserDefinedFieldSingleOperationCompleted == null)) {
                this.GetUserDefinedFieldSingleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserDefinedFieldSingleOperationCompleted);
            }
            this.InvokeAsync("GetUserDefinedFieldSingle", new object[] {
                        UserDefinedFieldID,
                        Key}, this.GetUserDefinedFieldSingleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetUserDefinedFieldSingleCompleted with the response array when subscribed. The
        /// event args carry any error instead of throwing it.
        /// </summary>
        private void OnGetUserDefinedFieldSingleOperationCompleted(object arg) {
            if ((this.GetUserDefinedFieldSingleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserDefinedFieldSingleCompleted(this, new GetUserDefinedFieldSingleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the field's ID, facility and name together with the dsAnswer DataSet, which is
        /// serialized into the request body as XML. The service's reply is cast to int from element
        /// 0, and a non-int reply makes the cast throw.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserDefinedFieldUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UserDefinedFieldUpdate(int UserDefinedFieldID, int FacilityID, string FieldName, System.Data.DataSet dsAnswer, string Key) {
            object[] results = this.Invoke("UserDefinedFieldUpdate", new object[] {
                        UserDefinedFieldID,
                        FacilityID,
                        FieldName,
                        dsAnswer,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking update. The DataSet is placed fourth in the array, between FieldName and
        /// Key, in every shape of this operation.
        /// </summary>
        public System.IAsyncResult BeginUserDefinedFieldUpdate(int UserDefinedFieldID, int FacilityID, string FieldName, System.Data.DataSet dsAnswer, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UserDefinedFieldUpdate", new object[] {
                        UserDefinedFieldID,
                        FacilityID,
                        FieldName,
                        dsAnswer,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the update and returns the service's int reply from element 0.
        /// </summary>
        public int EndUserDefinedFieldUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so only one such update can be pending on this proxy at a
        /// time.
        /// </summary>
        public void UserDefinedFieldUpdateAsync(int UserDefinedFieldID, int FacilityID, string FieldName, System.Data.DataSet dsAnswer, string Key) {
            this.UserDefinedFieldUpdateAsync(UserDefinedFieldID, FacilityID, FieldName, dsAnswer, Key, null);
        }
        
        /// <summary>
        /// Event-based update. Because the dsAnswer reference is handed to the base class before
        /// the call returns, changing that DataSet while the call is pending can change what is
        /// sent.
        /// </summary>
        public void UserDefinedFieldUpdateAsync(int UserDefinedFieldID, int FacilityID, string FieldName, System.Data.DataSet dsAnswer, string Key, object userState) {
            if ((this.UserDefinedFieldUpdateOperationCompleted == null)) {
                this.UserDefinedFieldUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserDefinedFieldUpdateOperationCompleted);
            }
            this.InvokeAsync("UserDefinedFieldUpdate", new object[] {
                        UserDefinedFieldID,
                        FacilityID,
                        FieldName,
                        dsAnswer,
                        Key}, this.UserDefinedFieldUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the response in UserDefinedFieldUpdateCompletedEventArgs for subscribers. Without
        /// a subscriber the int result and any error are lost.
        /// </summary>
        private void OnUserDefinedFieldUpdateOperationCompleted(object arg) {
            if ((this.UserDefinedFieldUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserDefinedFieldUpdateCompleted(this, new UserDefinedFieldUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends 15 values, from XREFInsuranceServiceLocationID at element 0 to Key at element 14.
        /// The DateTime and the five decimal values are serialized as XML schema date-time and
        /// decimal, so no rounding is done on this side. The int reply is read from element 0 of
        /// the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TripleServiceUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TripleServiceUpdate(int XREFInsuranceServiceLocationID, int ServiceID, int FacilityID, int InsuranceID, System.DateTime StartDate, int xBillableStatusID, decimal ReimbursementPrice, decimal Allowable, int xAccomodationID, int xMedicaidRateCodeID, int xMedicaidCategoryCodeID, decimal MPPRAllowable, decimal MPPRReimbursementPrice, decimal RVUIndex, string Key) {
            object[] results = this.Invoke("TripleServiceUpdate", new object[] {
                        XREFInsuranceServiceLocationID,
                        ServiceID,
                        FacilityID,
                        InsuranceID,
                        StartDate,
                        xBillableStatusID,
                        ReimbursementPrice,
                        Allowable,
                        xAccomodationID,
                        xMedicaidRateCodeID,
                        xMedicaidCategoryCodeID,
                        MPPRAllowable,
                        MPPRReimbursementPrice,
                        RVUIndex,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form of TripleServiceUpdate. The prices and allowables must keep their
        /// places: ReimbursementPrice and Allowable at elements 6 and 7, and MPPRAllowable and
        /// MPPRReimbursementPrice at 11 and 12. Swapping same-typed neighbours here would not fail,
        /// but would send each value under the other's name.
        /// </summary>
        public System.IAsyncResult BeginTripleServiceUpdate(int XREFInsuranceServiceLocationID, int ServiceID, int FacilityID, int InsuranceID, System.DateTime StartDate, int xBillableStatusID, decimal ReimbursementPrice, decimal Allowable, int xAccomodationID, int xMedicaidRateCodeID, int xMedicaidCategoryCodeID, decimal MPPRAllowable, decimal MPPRReimbursementPrice, decimal RVUIndex, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TripleServiceUpdate", new object[] {
                        XREFInsuranceServiceLocationID,
                        ServiceID,
                        FacilityID,
                        InsuranceID,
                        StartDate,
                        xBillableStatusID,
                        ReimbursementPrice,
                        Allowable,
                        xAccomodationID,
                        xMedicaidRateCodeID,
                        xMedicaidCategoryCodeID,
                        MPPRAllowable,
                        MPPRReimbursementPrice,
                        RVUIndex,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call and casts element 0 of the response to int. Errors raised during the
        /// call are thrown here.
        /// </summary>
        public int EndTripleServiceUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so this overload allows only one pending call at a time.
        /// </summary>
        public void TripleServiceUpdateAsync(int XREFInsuranceServiceLocationID, int ServiceID, int FacilityID, int InsuranceID, System.DateTime StartDate, int xBillableStatusID, decimal ReimbursementPrice, decimal Allowable, int xAccomodationID, int xMedicaidRateCodeID, int xMedicaidCategoryCodeID, decimal MPPRAllowable, decimal MPPRReimbursementPrice, decimal RVUIndex, string Key) {
            this.TripleServiceUpdateAsync(XREFInsuranceServiceLocationID, ServiceID, FacilityID, InsuranceID, StartDate, xBillableStatusID, ReimbursementPrice, Allowable, xAccomodationID, xMedicaidRateCodeID, xMedicaidCategoryCodeID, MPPRAllowable, MPPRReimbursementPrice, RVUIndex, Key, null);
        }
        
        /// <summary>
        /// Event-based form. The callback field is set on first use and shared by all later
        /// TripleServiceUpdate calls on this proxy.
        /// </summary>
        public void TripleServiceUpdateAsync(int XREFInsuranceServiceLocationID, int ServiceID, int FacilityID, int InsuranceID, System.DateTime StartDate, int xBillableStatusID, decimal ReimbursementPrice, decimal Allowable, int xAccomodationID, int xMedicaidRateCodeID, int xMedicaidCategoryCodeID, decimal MPPRAllowable, decimal MPPRReimbursementPrice, decimal RVUIndex, string Key, object userState) {
            if ((this.TripleServiceUpdateOperationCompleted == null)) {
                this.TripleServiceUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTripleServiceUpdateOperationCompleted);
            }
            this.InvokeAsync("TripleServiceUpdate", new object[] {
                        XREFInsuranceServiceLocationID,
                        ServiceID,
                        FacilityID,
                        InsuranceID,
                        StartDate,
                        xBillableStatusID,
                        ReimbursementPrice,
                        Allowable,
                        xAccomodationID,
                        xMedicaidRateCodeID,
                        xMedicaidCategoryCodeID,
                        MPPRAllowable,
                        MPPRReimbursementPrice,
                        RVUIndex,
                        Key}, this.TripleServiceUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the int result, inside the results array, to TripleServiceUpdateCompleted
        /// subscribers. If the event has no subscriber, nothing is raised.
        /// </summary>
        private void OnTripleServiceUpdateOperationCompleted(object arg) {
            if ((this.TripleServiceUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TripleServiceUpdateCompleted(this, new TripleServiceUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void delete keyed by XREFInsuranceServiceLocationID. The empty response is ignored, and
        /// faults are thrown.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TripleServiceDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TripleServiceDelete(int XREFInsuranceServiceLocationID, string Key) {
            this.Invoke("TripleServiceDelete", new object[] {
                        XREFInsuranceServiceLocationID,
                        Key});
        }
        
        /// <summary>
        /// Non-blocking delete, which must be paired with EndTripleServiceDelete to observe
        /// failure.
        /// </summary>
        public System.IAsyncResult BeginTripleServiceDelete(int XREFInsuranceServiceLocationID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TripleServiceDelete", new object[] {
                        XREFInsuranceServiceLocationID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete and throws any error from the call.
        /// </summary>
        public void EndTripleServiceDelete(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Passes a null user state, so only one such delete can be pending through this overload
        /// at a time.
        /// </summary>
        public void TripleServiceDeleteAsync(int XREFInsuranceServiceLocationID, string Key) {
            this.TripleServiceDeleteAsync(XREFInsuranceServiceLocationID, Key, null);
        }
        
        /// <summary>
        /// Event-based delete using a callback field created once on first use.
        /// </summary>
        public void TripleServiceDeleteAsync(int XREFInsuranceServiceLocationID, string Key, object userState) {
            if ((this.TripleServiceDeleteOperationCompleted == null)) {
                this.TripleServiceDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTripleServiceDeleteOperationCompleted);
            }
            this.InvokeAsync("TripleServiceDelete", new object[] {
                        XREFInsuranceServiceLocationID,
                        Key}, this.TripleServiceDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TripleServiceDeleteCompleted with only the error, the cancellation flag and the
        /// user state, since no value is returned.
        /// </summary>
        private void OnTripleServiceDeleteOperationCompleted(object arg) {
            if ((this.TripleServiceDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TripleServiceDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends eight values, in this order: source and target insurance, the service group, the
        /// effective date, the source facility, CopyBedFlag as a plain int, the target facility,
        /// and Key. The int reply is returned from element 0 of the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TripleServiceCopy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TripleServiceCopy(int InsuranceFrom, int InsuranceTo, int ServiceGroup, System.DateTime EffectiveDate, int FacilityID, int CopyBedFlag, int FacilityTo, string Key) {
            object[] results = this.Invoke("TripleServiceCopy", new object[] {
                        InsuranceFrom,
                        InsuranceTo,
                        ServiceGroup,
                        EffectiveDate,
                        FacilityID,
                        CopyBedFlag,
                        FacilityTo,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking copy. FacilityID at element 4 and FacilityTo at element 6 are both ints, so
        /// mixing them up compiles and serializes without error.
        /// </summary>
        public System.IAsyncResult BeginTripleServiceCopy(int InsuranceFrom, int InsuranceTo, int ServiceGroup, System.DateTime EffectiveDate, int FacilityID, int CopyBedFlag, int FacilityTo, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TripleServiceCopy", new object[] {
                        InsuranceFrom,
                        InsuranceTo,
                        ServiceGroup,
                        EffectiveDate,
                        FacilityID,
                        CopyBedFlag,
                        FacilityTo,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the copy and casts the first returned value to int. Any failure from the call
        /// is thrown here.
        /// </summary>
        public int EndTripleServiceCopy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so only one copy through this overload may be pending at a
        /// time.
        /// </summary>
        public void TripleServiceCopyAsync(int InsuranceFrom, int InsuranceTo, int ServiceGroup, System.DateTime EffectiveDate, int FacilityID, int CopyBedFlag, int FacilityTo, string Key) {
            this.TripleServiceCopyAsync(InsuranceFrom, InsuranceTo, ServiceGroup, EffectiveDate, FacilityID, CopyBedFlag, FacilityTo, Key, null);
        }
        
        /// <summary>
        /// Event-based copy. Its completion delegate is created once and reused by every later
        /// call.
        /// </summary>
        public void TripleServiceCopyAsync(int InsuranceFrom, int InsuranceTo, int ServiceGroup, System.DateTime EffectiveDate, int FacilityID, int CopyBedFlag, int FacilityTo, string Key, object userState) {
            if ((this.TripleServiceCopyOperationCompleted == null)) {
                this.TripleServiceCopyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTripleServiceCopyOperationCompleted);
            }
            this.InvokeAsync("TripleServiceCopy", new object[] {
                        InsuranceFrom,
                        InsuranceTo,
                        ServiceGroup,
                        EffectiveDate,
                        FacilityID,
                        CopyBedFlag,
                        FacilityTo,
                        Key}, this.TripleServiceCopyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TripleServiceCopyCompleted with the response array when subscribed, and otherwise
        /// discards the result and any error.
        /// </summary>
        private void OnTripleServiceCopyOperationCompleted(object arg) {
            if ((this.TripleServiceCopyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TripleServiceCopyCompleted(this, new TripleServiceCopyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the override's ID, facility, org unit, sign date, the two day counts and
        /// RecordStatus, followed by Key. The parameter is named EHRSignatureDateOverrideID while
        /// the operation name uses EMR, and both spellings must stay as they are to match the
        /// method description. The int reply is returned from element 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRSignatureDateOverrideUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRSignatureDateOverrideUpdate(int EHRSignatureDateOverrideID, int FacilityID, int OrgUnitID, System.DateTime SignDate, int OrderRenewDays, int OrderRenewGraceDays, int RecordStatus, string Key) {
            object[] results = this.Invoke("EMRSignatureDateOverrideUpdate", new object[] {
                        EHRSignatureDateOverrideID,
                        FacilityID,
                        OrgUnitID,
                        SignDate,
                        OrderRenewDays,
                        OrderRenewGraceDays,
                        RecordStatus,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form. The eight values keep the positions of the blocking call, with
        /// OrderRenewDays at element 4 and OrderRenewGraceDays at element 5.
        /// </summary>
        public System.IAsyncResult BeginEMRSignatureDateOverrideUpdate(int EHRSignatureDateOverrideID, int FacilityID, int OrgUnitID, System.DateTime SignDate, int OrderRenewDays, int OrderRenewGraceDays, int RecordStatus, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRSignatureDateOverrideUpdate", new object[] {
                        EHRSignatureDateOverrideID,
                        FacilityID,
                        OrgUnitID,
                        SignDate,
                        OrderRenewDays,
                        OrderRenewGraceDays,
                        RecordStatus,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginEMRSignatureDateOverrideUpdate and casts element 0 of
        /// the response to int.
        /// </summary>
        public int EndEMRSignatureDateOverrideUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so overlapping calls through this overload are refused while
        /// one is pending.
        /// </summary>
        public void EMRSignatureDateOverrideUpdateAsync(int EHRSignatureDateOverrideID, int FacilityID, int OrgUnitID, System.DateTime SignDate, int OrderRenewDays, int OrderRenewGraceDays, int RecordStatus, string Key) {
            this.EMRSignatureDateOverrideUpdateAsync(EHRSignatureDateOverrideID, FacilityID, OrgUnitID, SignDate, OrderRenewDays, OrderRenewGraceDays, RecordStatus, Key, null);
        }
        
        /// <summary>
        /// Event-based form. The callback field is created on first use and points at
        /// OnEMRSignatureDateOverrideUpdateOperationCompleted.
        /// </summary>
        public void EMRSignatureDateOverrideUpdateAsync(int EHRSignatureDateOverrideID, int FacilityID, int OrgUnitID, System.DateTime SignDate, int OrderRenewDays, int OrderRenewGraceDays, int RecordStatus, string Key, object userState) {
            if ((this.EMRSignatureDateOverrideUpdateOperationCompleted == null)) {
                this.EMRSignatureDateOverrideUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRSignatureDateOverrideUpdateOperationCompleted);
            }
            // Returns at once. The outcome is delivered later through the callback field on the
            // caller's synchronization context, together with the userState given here.
            this.InvokeAsync("EMRSignatureDateOverrideUpdate", new object[] {
                        EHRSignatureDateOverrideID,
                        FacilityID,
                        OrgUnitID,
                        SignDate,
                        OrderRenewDays,
                        OrderRenewGraceDays,
                        RecordStatus,
                        Key}, this.EMRSignatureDateOverrideUpdateOperationCompleted, userState);
        }
    }
}
