/*
 * Client-side proxy calls for a SOAP web service that returns billing and accounts-receivable
 * report data, mostly as DataSet objects. Operations are offered in up to three call styles that
 * share one operation-name string: a blocking method that calls Invoke and casts the first result,
 * a Begin/End pair following the IAsyncResult pattern, and an event-based ...Async method. The
 * ...Async style routes completion through a lazily created SendOrPostCallback field to a private
 * On...OperationCompleted handler that raises the matching public ...Completed event. Arguments
 * travel as an object array whose order must match the parameter list of the attributed
 * synchronous method, because the base class finds the message layout by that name.
 */
namespace Velreto.ServerProxy {
    public partial class BillingReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The base class calls this after an InvokeAsync started with GetPrimaryPayorOnAdmission
        /// as its operation has finished, whether it succeeded, failed or was cancelled. If nothing
        /// is subscribed to the event, the result and any error are dropped without notice.
        /// </summary>
        private void OnGetPrimaryPayorOnAdmissionOperationCompleted(object arg) {
            if ((this.GetPrimaryPayorOnAdmissionCompleted != null)) {
                // InvokeAsync hands back an InvokeCompletedEventArgs as the state object. Results
                // holds the deserialized return values, Error holds any exception from the call,
                // and Cancelled tells whether CancelAsync stopped it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four values pass through unchanged, so subscribers can check Error and
                // Cancelled before they touch the result.
                this.GetPrimaryPayorOnAdmissionCompleted(this, new GetPrimaryPayorOnAdmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute binds this method to a SOAP action in document/literal wrapped style. The
        /// request becomes one element named after the method, with one child element per
        /// parameter, named after that parameter. The Begin and Async variants below reuse this
        /// metadata by passing the same name string, so renaming this method, its parameters or the
        /// attribute changes the wire message for all three styles.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMonthlyRentRoll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMonthlyRentRoll(int OrgUnitID, System.DateTime EffectiveDate, int SortOrder, string key) {
            // Invoke blocks the calling thread until the response arrives. A server fault surfaces
            // as a SoapException and a transport failure as a WebException. The array must follow
            // the parameter order of this method: swapping two int values, such as OrgUnitID and
            // SortOrder, would silently send each value under the other's element name.
            object[] results = this.Invoke("RptMonthlyRentRoll", new object[] {
                        OrgUnitID,
                        EffectiveDate,
                        SortOrder,
                        key});
            // The first slot of the results array holds the deserialized return value. If the
            // response carried no value, the cast yields null rather than throwing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// BeginInvoke sends the request and returns at once. The callback, if given, runs when the
        /// response arrives. The caller must pass the returned IAsyncResult to
        /// EndRptMonthlyRentRoll to get the DataSet or any error.
        /// </summary>
        public System.IAsyncResult BeginRptMonthlyRentRoll(int OrgUnitID, System.DateTime EffectiveDate, int SortOrder, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMonthlyRentRoll", new object[] {
                        OrgUnitID,
                        EffectiveDate,
                        SortOrder,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks if the call has not finished yet. It rethrows any fault or transport
        /// error raised while the request was in flight, so errors from the Begin call appear here.
        /// </summary>
        public System.Data.DataSet EndRptMonthlyRentRoll(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the caller cannot single out this call for CancelAsync.
        /// </summary>
        public void RptMonthlyRentRollAsync(int OrgUnitID, System.DateTime EffectiveDate, int SortOrder, string key) {
            this.RptMonthlyRentRollAsync(OrgUnitID, EffectiveDate, SortOrder, key, null);
        }
        
        /// <summary>
        /// The result arrives only through the RptMonthlyRentRollCompleted event, never as a return
        /// value. A userState already in use by a pending call is rejected by the base class, so
        /// concurrent calls each need their own state object or null.
        /// </summary>
        public void RptMonthlyRentRollAsync(int OrgUnitID, System.DateTime EffectiveDate, int SortOrder, string key, object userState) {
            // The delegate is created on the first call and stored in the field, so later calls
            // reuse one instance instead of allocating a new one each time.
            if ((this.RptMonthlyRentRollOperationCompleted == null)) {
                this.RptMonthlyRentRollOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMonthlyRentRollOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context. The completion callback
            // is posted back to it, which in a UI application means the handler runs on the thread
            // that started the call.
            this.InvokeAsync("RptMonthlyRentRoll", new object[] {
                        OrgUnitID,
                        EffectiveDate,
                        SortOrder,
                        key}, this.RptMonthlyRentRollOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the RptMonthlyRentRoll call ends. It raises the event
        /// only when there is at least one subscriber.
        /// </summary>
        private void OnRptMonthlyRentRollOperationCompleted(object arg) {
            if ((this.RptMonthlyRentRollCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results into the operation's own event-args type so subscribers
                // receive the report DataSet together with the error, cancel flag and user state.
                this.RptMonthlyRentRollCompleted(this, new RptMonthlyRentRollCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding as the rent-roll call, with eleven parameters.
        /// IsResidentFund is the only bool and is sent as an XML boolean element; the remaining
        /// values are ints, dates and the trailing key string.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptARSummaryGLAnalysis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptARSummaryGLAnalysis(int FacilityID, int UnitID, System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int ServiceID, int TransactionID, int FilterID, bool IsResidentFund, int MasterID, string key) {
            // The eleven values must stay in declared order. Inserting a new parameter in the
            // signature without adding it at the same position here would shift every later value,
            // such as MasterID landing under the key element.
            object[] results = this.Invoke("RptARSummaryGLAnalysis", new object[] {
                        FacilityID,
                        UnitID,
                        BeginDate,
                        EndDate,
                        PayorID,
                        ServiceID,
                        TransactionID,
                        FilterID,
                        IsResidentFund,
                        MasterID,
                        key});
            // Casts the deserialized return value to DataSet; a missing value comes back as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous start for the same operation. It takes the same eleven values plus
        /// callback and state, and the name string must match the synchronous method so the base
        /// class can find its attribute.
        /// </summary>
        public System.IAsyncResult BeginRptARSummaryGLAnalysis(int FacilityID, int UnitID, System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int ServiceID, int TransactionID, int FilterID, bool IsResidentFund, int MasterID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptARSummaryGLAnalysis", new object[] {
                        FacilityID,
                        UnitID,
                        BeginDate,
                        EndDate,
                        PayorID,
                        ServiceID,
                        TransactionID,
                        FilterID,
                        IsResidentFund,
                        MasterID,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by BeginRptARSummaryGLAnalysis. Any server or
        /// network error raised during the call is thrown here.
        /// </summary>
        public System.Data.DataSet EndRptARSummaryGLAnalysis(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that forwards every argument with a null userState.
        /// </summary>
        public void RptARSummaryGLAnalysisAsync(int FacilityID, int UnitID, System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int ServiceID, int TransactionID, int FilterID, bool IsResidentFund, int MasterID, string key) {
            this.RptARSummaryGLAnalysisAsync(FacilityID, UnitID, BeginDate, EndDate, PayorID, ServiceID, TransactionID, FilterID, IsResidentFund, MasterID, key, null);
        }
        
        /// <summary>
        /// Event-based variant. Completion is reported through RptARSummaryGLAnalysisCompleted, and
        /// userState comes back unchanged in the event args so the caller can match responses to
        /// requests.
        /// </summary>
        public void RptARSummaryGLAnalysisAsync(int FacilityID, int UnitID, System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int ServiceID, int TransactionID, int FilterID, bool IsResidentFund, int MasterID, string key, object userState) {
            // Creates the completion delegate once per proxy instance and reuses it on later
            // calls.
            if ((this.RptARSummaryGLAnalysisOperationCompleted == null)) {
                this.RptARSummaryGLAnalysisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptARSummaryGLAnalysisOperationCompleted);
            }
            // Sends the same ordered argument list as the blocking call, together with the shared
            // completion delegate and the caller's state.
            this.InvokeAsync("RptARSummaryGLAnalysis", new object[] {
                        FacilityID,
                        UnitID,
                        BeginDate,
                        EndDate,
                        PayorID,
                        ServiceID,
                        TransactionID,
                        FilterID,
                        IsResidentFund,
                        MasterID,
                        key}, this.RptARSummaryGLAnalysisOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the GL analysis call. Without subscribers the outcome, including
        /// errors, is discarded.
        /// </summary>
        private void OnRptARSummaryGLAnalysisOperationCompleted(object arg) {
            if ((this.RptARSummaryGLAnalysisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results, Error, Cancelled and UserState unchanged into the
                // operation-specific event args.
                this.RptARSummaryGLAnalysisCompleted(this, new RptARSummaryGLAnalysisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binds RptNonARTransactionDetail in wrapped literal style. CheckNumber is sent as a
        /// string element alongside the facility, date range and account values.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptNonARTransactionDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptNonARTransactionDetail(int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int AccountID, string CheckNumber, string key) {
            // Argument order mirrors the signature: facility, begin date, end date, account, check
            // number, key.
            object[] results = this.Invoke("RptNonARTransactionDetail", new object[] {
                        FacilityID,
                        BeginDate,
                        EndDate,
                        AccountID,
                        CheckNumber,
                        key});
            // Returns the first result cast to DataSet, or null if the response held none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the non-AR transaction request without blocking. Results must be collected
        /// through EndRptNonARTransactionDetail.
        /// </summary>
        public System.IAsyncResult BeginRptNonARTransactionDetail(int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int AccountID, string CheckNumber, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptNonARTransactionDetail", new object[] {
                        FacilityID,
                        BeginDate,
                        EndDate,
                        AccountID,
                        CheckNumber,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginRptNonARTransactionDetail, blocking until it finishes
        /// and rethrowing any failure.
        /// </summary>
        public System.Data.DataSet EndRptNonARTransactionDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with no user state.
        /// </summary>
        public void RptNonARTransactionDetailAsync(int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int AccountID, string CheckNumber, string key) {
            this.RptNonARTransactionDetailAsync(FacilityID, BeginDate, EndDate, AccountID, CheckNumber, key, null);
        }
        
        /// <summary>
        /// Reports completion only through RptNonARTransactionDetailCompleted. The user state
        /// travels with the request and is returned in the event args.
        /// </summary>
        public void RptNonARTransactionDetailAsync(int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, int AccountID, string CheckNumber, string key, object userState) {
            // Lazily builds and caches the callback that the base class invokes when the call
            // ends.
            if ((this.RptNonARTransactionDetailOperationCompleted == null)) {
                this.RptNonARTransactionDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptNonARTransactionDetailOperationCompleted);
            }
            // Queues the request on the base class's asynchronous machinery. This method returns
            // before the server replies.
            this.InvokeAsync("RptNonARTransactionDetail", new object[] {
                        FacilityID,
                        BeginDate,
                        EndDate,
                        AccountID,
                        CheckNumber,
                        key}, this.RptNonARTransactionDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the captured synchronization context after the non-AR transaction call ends;
        /// skipped when nothing is subscribed.
        /// </summary>
        private void OnRptNonARTransactionDetailOperationCompleted(object arg) {
            if ((this.RptNonARTransactionDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The caller-facing event receives the same four completion values that
                // InvokeAsync produced.
                this.RptNonARTransactionDetailCompleted(this, new RptNonARTransactionDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameter names here are lowercase, and because wrapped literal style names each request
        /// element after its parameter, the server sees lowercase element names. Renaming a
        /// parameter, for example orgUnit to OrgUnit, changes the XML the server receives.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptARPayorSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptARPayorSummary(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int levelofCareID, string key) {
            // Positional list matching the six parameters: orgUnit, beginDate, endDate, facility,
            // levelofCareID, key.
            object[] results = this.Invoke("RptARPayorSummary", new object[] {
                        orgUnit,
                        beginDate,
                        endDate,
                        facility,
                        levelofCareID,
                        key});
            // Casts the first returned value to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the payor summary call; pair it with EndRptARPayorSummary.
        /// </summary>
        public System.IAsyncResult BeginRptARPayorSummary(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int levelofCareID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptARPayorSummary", new object[] {
                        orgUnit,
                        beginDate,
                        endDate,
                        facility,
                        levelofCareID,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the payor summary call finishes and returns its DataSet, or rethrows the
        /// call's error.
        /// </summary>
        public System.Data.DataSet EndRptARPayorSummary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Delegates with a null userState, so the completion event reports no state.
        /// </summary>
        public void RptARPayorSummaryAsync(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int levelofCareID, string key) {
            this.RptARPayorSummaryAsync(orgUnit, beginDate, endDate, facility, levelofCareID, key, null);
        }
        
        /// <summary>
        /// Event-driven form of the payor summary call. Overlapping calls that share a non-null
        /// userState are refused by the base class.
        /// </summary>
        public void RptARPayorSummaryAsync(int orgUnit, System.DateTime beginDate, System.DateTime endDate, int facility, int levelofCareID, string key, object userState) {
            // Creates the callback only when the field is still empty, so repeated calls share one
            // delegate.
            if ((this.RptARPayorSummaryOperationCompleted == null)) {
                this.RptARPayorSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptARPayorSummaryOperationCompleted);
            }
            // Starts the request and ties its completion to OnRptARPayorSummaryOperationCompleted
            // through the cached delegate.
            this.InvokeAsync("RptARPayorSummary", new object[] {
                        orgUnit,
                        beginDate,
                        endDate,
                        facility,
                        levelofCareID,
                        key}, this.RptARPayorSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the base class's completion notice into the public RptARPayorSummaryCompleted
        /// event.
        /// </summary>
        private void OnRptARPayorSummaryOperationCompleted(object arg) {
            if ((this.RptARPayorSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the sender as this proxy so one handler can tell several proxy instances
                // apart.
                this.RptARPayorSummaryCompleted(this, new RptARPayorSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike most calls in this class, this one returns a string array rather than a DataSet.
        /// In wrapped literal style the response carries the array as a result element with one
        /// child per string.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptPrivateStatementMedicaidPendingSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] RptPrivateStatementMedicaidPendingSelect(System.DateTime EffectiveDate, int FacilityID, int xClaimFormID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string key) {
            // Seven values in declared order: effective date, facility, xClaimFormID, org unit,
            // begin and end dates, key. Three of them are DateTime, so a misordered date would be
            // sent under the wrong element name with no type error.
            object[] results = this.Invoke("RptPrivateStatementMedicaidPendingSelect", new object[] {
                        EffectiveDate,
                        FacilityID,
                        xClaimFormID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        key});
            // Casts the first result to string[]. An empty array or null comes back as the server
            // serialized it.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start for the string-array call; the array is obtained through the matching
        /// End method.
        /// </summary>
        public System.IAsyncResult BeginRptPrivateStatementMedicaidPendingSelect(System.DateTime EffectiveDate, int FacilityID, int xClaimFormID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptPrivateStatementMedicaidPendingSelect", new object[] {
                        EffectiveDate,
                        FacilityID,
                        xClaimFormID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call, casting the first result to string[] and rethrowing any error from
        /// the request.
        /// </summary>
        public string[] EndRptPrivateStatementMedicaidPendingSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Short overload that adds a null userState.
        /// </summary>
        public void RptPrivateStatementMedicaidPendingSelectAsync(System.DateTime EffectiveDate, int FacilityID, int xClaimFormID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string key) {
            this.RptPrivateStatementMedicaidPendingSelectAsync(EffectiveDate, FacilityID, xClaimFormID, OrgUnitID, BeginDate, EndDate, key, null);
        }
        
        /// <summary>
        /// Completion goes to RptPrivateStatementMedicaidPendingSelectCompleted, whose args carry
        /// the string array result.
        /// </summary>
        public void RptPrivateStatementMedicaidPendingSelectAsync(System.DateTime EffectiveDate, int FacilityID, int xClaimFormID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string key, object userState) {
            // First use builds the callback and stores it for later calls on this instance.
            if ((this.RptPrivateStatementMedicaidPendingSelectOperationCompleted == null)) {
                this.RptPrivateStatementMedicaidPendingSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptPrivateStatementMedicaidPendingSelectOperationCompleted);
            }
            // Issues the request with the shared callback; this method does not wait for the
            // response.
            this.InvokeAsync("RptPrivateStatementMedicaidPendingSelect", new object[] {
                        EffectiveDate,
                        FacilityID,
                        xClaimFormID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        key}, this.RptPrivateStatementMedicaidPendingSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the pending-select call ends and raises the public event only if a handler is
        /// attached.
        /// </summary>
        private void OnRptPrivateStatementMedicaidPendingSelectOperationCompleted(object arg) {
            if ((this.RptPrivateStatementMedicaidPendingSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw completion values to the operation's own event-args type.
                this.RptPrivateStatementMedicaidPendingSelectCompleted(this, new RptPrivateStatementMedicaidPendingSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes its filters as a DataSet instead of scalar parameters. The DataSet is written into
        /// the request as XML with its schema, so the tables, columns and rows the caller builds
        /// all travel to the server.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptPaymentsAdjustmentsInPeriod", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptPaymentsAdjustmentsInPeriod(System.Data.DataSet dsParm, string key) {
            // Only two values are sent: the parameter DataSet and the key string, in that order.
            object[] results = this.Invoke("RptPaymentsAdjustmentsInPeriod", new object[] {
                        dsParm,
                        key});
            // The response DataSet is a new object deserialized from the reply, separate from
            // dsParm.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the payments and adjustments request without blocking; the DataSet is serialized
        /// when the request is sent.
        /// </summary>
        public System.IAsyncResult BeginRptPaymentsAdjustmentsInPeriod(System.Data.DataSet dsParm, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptPaymentsAdjustmentsInPeriod", new object[] {
                        dsParm,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response DataSet or rethrows the failure of the call started by the Begin
        /// method.
        /// </summary>
        public System.Data.DataSet EndRptPaymentsAdjustmentsInPeriod(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with no user state.
        /// </summary>
        public void RptPaymentsAdjustmentsInPeriodAsync(System.Data.DataSet dsParm, string key) {
            this.RptPaymentsAdjustmentsInPeriodAsync(dsParm, key, null);
        }
        
        /// <summary>
        /// Event-based form; the response DataSet arrives in
        /// RptPaymentsAdjustmentsInPeriodCompleted.
        /// </summary>
        public void RptPaymentsAdjustmentsInPeriodAsync(System.Data.DataSet dsParm, string key, object userState) {
            // Caches the completion delegate on first use.
            if ((this.RptPaymentsAdjustmentsInPeriodOperationCompleted == null)) {
                this.RptPaymentsAdjustmentsInPeriodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptPaymentsAdjustmentsInPeriodOperationCompleted);
            }
            // Sends dsParm and key with the cached callback and the caller's state.
            this.InvokeAsync("RptPaymentsAdjustmentsInPeriod", new object[] {
                        dsParm,
                        key}, this.RptPaymentsAdjustmentsInPeriodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the payments and adjustments call; silent when there are no
        /// subscribers.
        /// </summary>
        private void OnRptPaymentsAdjustmentsInPeriodOperationCompleted(object arg) {
            if ((this.RptPaymentsAdjustmentsInPeriodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results, error, cancel flag and state for subscribers.
                this.RptPaymentsAdjustmentsInPeriodCompleted(this, new RptPaymentsAdjustmentsInPeriodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as the payments and adjustments call, with one DataSet and one key, but bound
        /// to a separately named SOAP action, so the two reach different server operations.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptArchivePaymentsAdjustmentsInPeriod", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptArchivePaymentsAdjustmentsInPeriod(System.Data.DataSet dsParm, string key) {
            // Uses the archive operation name, which must match this method's name for the base
            // class to find its binding.
            object[] results = this.Invoke("RptArchivePaymentsAdjustmentsInPeriod", new object[] {
                        dsParm,
                        key});
            // Casts the first result to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start for the archive variant.
        /// </summary>
        public System.IAsyncResult BeginRptArchivePaymentsAdjustmentsInPeriod(System.Data.DataSet dsParm, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptArchivePaymentsAdjustmentsInPeriod", new object[] {
                        dsParm,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the archive call, returning its DataSet or rethrowing its error.
        /// </summary>
        public System.Data.DataSet EndRptArchivePaymentsAdjustmentsInPeriod(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Adds a null userState and forwards.
        /// </summary>
        public void RptArchivePaymentsAdjustmentsInPeriodAsync(System.Data.DataSet dsParm, string key) {
            this.RptArchivePaymentsAdjustmentsInPeriodAsync(dsParm, key, null);
        }
        
        /// <summary>
        /// Completion is reported through RptArchivePaymentsAdjustmentsInPeriodCompleted.
        /// </summary>
        public void RptArchivePaymentsAdjustmentsInPeriodAsync(System.Data.DataSet dsParm, string key, object userState) {
            // Builds the callback once and keeps it in the field.
            if ((this.RptArchivePaymentsAdjustmentsInPeriodOperationCompleted == null)) {
                this.RptArchivePaymentsAdjustmentsInPeriodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptArchivePaymentsAdjustmentsInPeriodOperationCompleted);
            }
            // Starts the archive request; this method returns before any reply arrives.
            this.InvokeAsync("RptArchivePaymentsAdjustmentsInPeriod", new object[] {
                        dsParm,
                        key}, this.RptArchivePaymentsAdjustmentsInPeriodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the captured context when the archive call ends.
        /// </summary>
        private void OnRptArchivePaymentsAdjustmentsInPeriodOperationCompleted(object arg) {
            if ((this.RptArchivePaymentsAdjustmentsInPeriodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion values on in the archive operation's own event-args type.
                this.RptArchivePaymentsAdjustmentsInPeriodCompleted(this, new RptArchivePaymentsAdjustmentsInPeriodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Another DataSet-parameter call. The caller describes the request by filling dsParm, and
        /// the reply is a DataSet.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentCoinsuranceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentCoinsuranceList(System.Data.DataSet dsParm, string key) {
            // Sends the parameter DataSet and key in declared order.
            object[] results = this.Invoke("RptResidentCoinsuranceList", new object[] {
                        dsParm,
                        key});
            // Returns the deserialized DataSet from the first result slot.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the coinsurance list request.
        /// </summary>
        public System.IAsyncResult BeginRptResidentCoinsuranceList(System.Data.DataSet dsParm, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptResidentCoinsuranceList", new object[] {
                        dsParm,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the coinsurance list result, rethrowing any error from the request.
        /// </summary>
        public System.Data.DataSet EndRptResidentCoinsuranceList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void RptResidentCoinsuranceListAsync(System.Data.DataSet dsParm, string key) {
            this.RptResidentCoinsuranceListAsync(dsParm, key, null);
        }
        
        /// <summary>
        /// Event-based coinsurance call; results come through RptResidentCoinsuranceListCompleted.
        /// </summary>
        public void RptResidentCoinsuranceListAsync(System.Data.DataSet dsParm, string key, object userState) {
            // Creates the callback only on the first call.
            if ((this.RptResidentCoinsuranceListOperationCompleted == null)) {
                this.RptResidentCoinsuranceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentCoinsuranceListOperationCompleted);
            }
            // Queues the request with the shared callback.
            this.InvokeAsync("RptResidentCoinsuranceList", new object[] {
                        dsParm,
                        key}, this.RptResidentCoinsuranceListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the finished call into the public event if anyone listens.
        /// </summary>
        private void OnRptResidentCoinsuranceListOperationCompleted(object arg) {
            if ((this.RptResidentCoinsuranceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args carry the DataSet result together with Error, Cancelled and
                // UserState.
                this.RptResidentCoinsuranceListCompleted(this, new RptResidentCoinsuranceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Seven scalar inputs: a date range, three int IDs, a ServiceType int and the key.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptARDaysReportbyDay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptARDaysReportbyDay(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int PayorID, int MasterID, int ServiceType, string key) {
            // Order follows the signature. The first two slots are the begin and end dates, so
            // swapping them would send a reversed range without any error on this side.
            object[] results = this.Invoke("RptARDaysReportbyDay", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        PayorID,
                        MasterID,
                        ServiceType,
                        key});
            // Casts the first result to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of the day-by-day report.
        /// </summary>
        public System.IAsyncResult BeginRptARDaysReportbyDay(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int PayorID, int MasterID, int ServiceType, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptARDaysReportbyDay", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        PayorID,
                        MasterID,
                        ServiceType,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the day-by-day call finishes and returns its DataSet.
        /// </summary>
        public System.Data.DataSet EndRptARDaysReportbyDay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void RptARDaysReportbyDayAsync(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int PayorID, int MasterID, int ServiceType, string key) {
            this.RptARDaysReportbyDayAsync(BeginDate, EndDate, FacilityID, PayorID, MasterID, ServiceType, key, null);
        }
        
        /// <summary>
        /// Completion goes to RptARDaysReportbyDayCompleted.
        /// </summary>
        public void RptARDaysReportbyDayAsync(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int PayorID, int MasterID, int ServiceType, string key, object userState) {
            // Lazily creates the completion callback and reuses it on later calls.
            if ((this.RptARDaysReportbyDayOperationCompleted == null)) {
                this.RptARDaysReportbyDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptARDaysReportbyDayOperationCompleted);
            }
            // Starts the request with the seven ordered values.
            this.InvokeAsync("RptARDaysReportbyDay", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        PayorID,
                        MasterID,
                        ServiceType,
                        key}, this.RptARDaysReportbyDayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the day-by-day call ends; nothing is raised without subscribers.
        /// </summary>
        private void OnRptARDaysReportbyDayOperationCompleted(object arg) {
            if ((this.RptARDaysReportbyDayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the completion values in the operation's event-args type.
                this.RptARDaysReportbyDayCompleted(this, new RptARDaysReportbyDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The longest signature here, with sixteen values. Most flags, such as ShowPending,
        /// InHouse, Hospital, LOA and Discharged, are sent as ints rather than bools, and a second
        /// date pair covers the discharge range.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentDayListingDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentDayListingDetail(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int BilledStatus, int SortOrder, int FacilityID, int ShowPending, int MasterID, int PayorID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, string key) {
            // With sixteen positional values, several of them adjacent ints, a misplaced entry
            // shifts every later value under the wrong element name without any error. Keep this
            // list in exact signature order.
            object[] results = this.Invoke("RptResidentDayListingDetail", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        BilledStatus,
                        SortOrder,
                        FacilityID,
                        ShowPending,
                        MasterID,
                        PayorID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        key});
            // Returns the first result cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start with the same sixteen values plus callback and state.
        /// </summary>
        public System.IAsyncResult BeginRptResidentDayListingDetail(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int BilledStatus, int SortOrder, int FacilityID, int ShowPending, int MasterID, int PayorID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptResidentDayListingDetail", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        BilledStatus,
                        SortOrder,
                        FacilityID,
                        ShowPending,
                        MasterID,
                        PayorID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the day-listing call and rethrows any error it raised.
        /// </summary>
        public System.Data.DataSet EndRptResidentDayListingDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards all sixteen values with a null userState.
        /// </summary>
        public void RptResidentDayListingDetailAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int BilledStatus, int SortOrder, int FacilityID, int ShowPending, int MasterID, int PayorID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, string key) {
            this.RptResidentDayListingDetailAsync(OrgUnitID, BeginDate, EndDate, BilledStatus, SortOrder, FacilityID, ShowPending, MasterID, PayorID, InHouse, Hospital, LOA, Discharged, DischargeBeginDate, DischargeEndDate, key, null);
        }
        
        /// <summary>
        /// Event-based form of the day-listing call; completion arrives through
        /// RptResidentDayListingDetailCompleted.
        /// </summary>
        public void RptResidentDayListingDetailAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int BilledStatus, int SortOrder, int FacilityID, int ShowPending, int MasterID, int PayorID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, string key, object userState) {
            // Creates and stores the callback on the first call only.
            if ((this.RptResidentDayListingDetailOperationCompleted == null)) {
                this.RptResidentDayListingDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentDayListingDetailOperationCompleted);
            }
            // The ordered list here must match both the synchronous method and the Begin method,
            // because all three share one binding.
            this.InvokeAsync("RptResidentDayListingDetail", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        BilledStatus,
                        SortOrder,
                        FacilityID,
                        ShowPending,
                        MasterID,
                        PayorID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        key}, this.RptResidentDayListingDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the day-listing call; silent without subscribers.
        /// </summary>
        private void OnRptResidentDayListingDetailOperationCompleted(object arg) {
            if ((this.RptResidentDayListingDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the completion values to subscribers in the operation's own event-args
                // type.
                this.RptResidentDayListingDetailCompleted(this, new RptResidentDayListingDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two date pairs are sent: BeginDate and EndDate, then PeriodBeginDate and PeriodEndDate,
        /// with PeriodType as an int after them.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptARReimbursementDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptARReimbursementDetail(System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int MasterID, int FacilityID, System.DateTime PeriodBeginDate, System.DateTime PeriodEndDate, int PeriodType, string key) {
            // Nine values in signature order. The four DateTime entries sit at positions one, two,
            // six and seven, so the two pairs cannot be swapped without sending wrong values.
            object[] results = this.Invoke("RptARReimbursementDetail", new object[] {
                        BeginDate,
                        EndDate,
                        InsuranceID,
                        MasterID,
                        FacilityID,
                        PeriodBeginDate,
                        PeriodEndDate,
                        PeriodType,
                        key});
            // Casts the first result to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the reimbursement detail request.
        /// </summary>
        public System.IAsyncResult BeginRptARReimbursementDetail(System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int MasterID, int FacilityID, System.DateTime PeriodBeginDate, System.DateTime PeriodEndDate, int PeriodType, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptARReimbursementDetail", new object[] {
                        BeginDate,
                        EndDate,
                        InsuranceID,
                        MasterID,
                        FacilityID,
                        PeriodBeginDate,
                        PeriodEndDate,
                        PeriodType,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the reimbursement call, returning its DataSet or rethrowing its error.
        /// </summary>
        public System.Data.DataSet EndRptARReimbursementDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Adds a null userState and forwards to the overload that takes a user state.
        /// </summary>
        public void RptARReimbursementDetailAsync(System.DateTime BeginDate, System.DateTime EndDate, int InsuranceID, int MasterID, int FacilityID, System.DateTime PeriodBeginDate, System.DateTime PeriodEndDate, int PeriodType, string key) {
            this.RptARReimbursementDetailAsync(BeginDate, EndDate, InsuranceID, MasterID, FacilityID, PeriodBeginDate, PeriodEndDate, PeriodType, key, null);
        }
    }
}
