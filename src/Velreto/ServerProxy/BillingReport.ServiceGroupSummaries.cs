/*
 * Client-side stubs that call remote report operations over SOAP and return each answer as a
 * System.Data.DataSet. Each operation has up to three calling styles that all pass the same
 * operation name string to the base protocol class. The first is a blocking call through Invoke.
 * The second is a Begin/End pair built on the base class's IAsyncResult support. The third is an
 * event style, where the Async method starts InvokeAsync and a private On...OperationCompleted
 * callback raises the matching Completed event. Arguments travel as a positional object array
 * whose order must match the attributed method's parameter list, and the only state kept per
 * operation is a lazily created SendOrPostCallback.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    public partial class BillingReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completes a call started by the matching Begin method. EndInvoke waits for the response
        /// if it has not yet arrived and rethrows any SOAP fault or transport failure here on the
        /// caller's thread. Element 0 of the returned array is the operation's return value, and a
        /// null element passes through the cast unchanged.
        /// </summary>
        public System.Data.DataSet EndGetServiceSummaryReportbyGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceSummaryReportbyGroupAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key) {
            // Forwards with a null user state, so a Completed handler sees null in UserState and
            // cannot use it to tell overlapping calls of this operation apart.
            this.GetServiceSummaryReportbyGroupAsync(orgUnitID, beginDate, endDate, serviceGroupID, payor, restorative, facilityID, MasterID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetServiceSummaryReportbyGroupAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key, object userState) {
            // The completion delegate is built on the first event-style call and kept in a field,
            // so later calls reuse one instance instead of allocating a new delegate each time.
            if ((this.GetServiceSummaryReportbyGroupOperationCompleted == null)) {
                this.GetServiceSummaryReportbyGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceSummaryReportbyGroupOperationCompleted);
            }
            // InvokeAsync returns immediately and the request runs in the background. When it
            // ends, the base class posts the callback with an InvokeCompletedEventArgs through the
            // synchronization context current at this call, so in a UI application the Completed
            // event fires on the UI thread. The ten values are ordered exactly as in the other
            // calling styles of this operation.
            this.InvokeAsync("GetServiceSummaryReportbyGroup", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        MasterID,
                        lc,
                        key}, this.GetServiceSummaryReportbyGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the posted context after the background call ends. Within this code, the
        /// delegate created above is the only reference to this private method, which is what makes
        /// the cast of arg to InvokeCompletedEventArgs hold.
        /// </summary>
        private void OnGetServiceSummaryReportbyGroupOperationCompleted(object arg) {
            // With no subscriber attached, the outcome is dropped without notice, including any
            // error.
            if ((this.GetServiceSummaryReportbyGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the results array, error, cancellation flag and user state into the
                // operation-specific event args. A failed call therefore reaches the handler
                // through Error instead of being thrown here.
                this.GetServiceSummaryReportbyGroupCompleted(this, new GetServiceSummaryReportbyGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute sets the SOAPAction and the request and response namespaces and selects
        /// document/literal with a wrapper element named after the method. As a result, each
        /// parameter name of this method becomes a child element name on the wire, and renaming a
        /// parameter changes the request the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceDaysBilledbyMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceDaysBilledbyMonth(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key) {
            // Invoke looks up this method's serialization metadata by the name string, so the
            // string must stay identical to the method name. It serializes the array in order
            // against the parameter list, sends it synchronously, and throws a SoapException if
            // the server answers with a fault. For example, with facilityID 12 and lc 1 the array
            // is {orgUnitID, beginDate, endDate, 12, 1, key}. Swapping the two ints would still
            // compile but would send 1 as the facility.
            object[] results = this.Invoke("GetServiceDaysBilledbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key});
            // The base class returns the return value first, followed by any out parameters. This
            // operation declares none, so index 0 is the only element read.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceDaysBilledbyMonth(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Uses the same name and argument order as the blocking method, so both styles send an
            // identical request. BeginInvoke returns at once and, when the response arrives, calls
            // callback if one is given. asyncState is carried on the returned IAsyncResult.
            return this.BeginInvoke("GetServiceDaysBilledbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetServiceDaysBilledbyMonth(System.IAsyncResult asyncResult) {
            // Each BeginGetServiceDaysBilledbyMonth must be finished here to obtain the DataSet or
            // see its failure. EndInvoke blocks until the response is in.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceDaysBilledbyMonthAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key) {
            // Shorthand for the overload below with no user state.
            this.GetServiceDaysBilledbyMonthAsync(orgUnitID, beginDate, endDate, facilityID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetServiceDaysBilledbyMonthAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key, object userState) {
            // Lazily creates the shared completion delegate; every later event-style call of this
            // operation reuses it.
            if ((this.GetServiceDaysBilledbyMonthOperationCompleted == null)) {
                this.GetServiceDaysBilledbyMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceDaysBilledbyMonthOperationCompleted);
            }
            // Starts the background call and returns without waiting. The result arrives only
            // through the Completed event raised by the callback below.
            this.InvokeAsync("GetServiceDaysBilledbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key}, this.GetServiceDaysBilledbyMonthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs posted by the base class and passes it on to the
        /// GetServiceDaysBilledbyMonthCompleted subscribers.
        /// </summary>
        private void OnGetServiceDaysBilledbyMonthOperationCompleted(object arg) {
            if ((this.GetServiceDaysBilledbyMonthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers see the raw results array together with Error and Cancelled. A
                // cancelled or failed call still arrives here rather than being silently lost,
                // provided a handler is attached.
                this.GetServiceDaysBilledbyMonthCompleted(this, new GetServiceDaysBilledbyMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same SOAP binding shape as the billed-by-month operation: wrapped document/literal. The
        /// parameter names here therefore define the request element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceDaysCollectedbyMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceDaysCollectedbyMonth(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key) {
            // Six positional values: orgUnitID, the two dates, facilityID, lc, key. The DateTime
            // values are serialized by XmlSerializer as xs:dateTime.
            object[] results = this.Invoke("GetServiceDaysCollectedbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key});
            // Index 0 holds the deserialized DataSet; no out parameters follow it.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceDaysCollectedbyMonth(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // The asynchronous start of the collected-by-month call, with the same array order as
            // the blocking version.
            return this.BeginInvoke("GetServiceDaysCollectedbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetServiceDaysCollectedbyMonth(System.IAsyncResult asyncResult) {
            // Blocks until the call is done and rethrows any failure. Passing an IAsyncResult that
            // came from a different Begin method is not something this method guards against
            // beyond what EndInvoke itself checks.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceDaysCollectedbyMonthAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key) {
            // Passes a null user state, which leaves nothing in UserState to match the completion
            // to this particular call.
            this.GetServiceDaysCollectedbyMonthAsync(orgUnitID, beginDate, endDate, facilityID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetServiceDaysCollectedbyMonthAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key, object userState) {
            // The null check means the delegate is constructed once per proxy instance, on the
            // first event-style call.
            if ((this.GetServiceDaysCollectedbyMonthOperationCompleted == null)) {
                this.GetServiceDaysCollectedbyMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceDaysCollectedbyMonthOperationCompleted);
            }
            // Hands the arguments, the completion delegate and userState to InvokeAsync. userState
            // comes back unchanged in the Completed event args and can be given to the base class
            // CancelAsync to cancel this call.
            this.InvokeAsync("GetServiceDaysCollectedbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key}, this.GetServiceDaysCollectedbyMonthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the finished collected-by-month call to its Completed event on the context
        /// captured when the call started.
        /// </summary>
        private void OnGetServiceDaysCollectedbyMonthOperationCompleted(object arg) {
            if ((this.GetServiceDaysCollectedbyMonthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base class outcome in operation-specific event args without inspecting
                // Error, so the handler must check it.
                this.GetServiceDaysCollectedbyMonthCompleted(this, new GetServiceDaysCollectedbyMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped document/literal binding for the dollars-billed-by-month operation. The method
        /// name doubles as the wrapper element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceDollarsBilledbyMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceDollarsBilledbyMonth(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key) {
            // Runs synchronously on the calling thread for the whole network round trip. The six
            // arguments take the same positions as the other month-based operations in this file.
            object[] results = this.Invoke("GetServiceDollarsBilledbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key});
            // The returned DataSet is whatever the response deserializes to; no further checking
            // is done here.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceDollarsBilledbyMonth(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the same request. Completion is signalled through callback and
            // the returned IAsyncResult.
            return this.BeginInvoke("GetServiceDollarsBilledbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetServiceDollarsBilledbyMonth(System.IAsyncResult asyncResult) {
            // Retrieves the result of a BeginGetServiceDollarsBilledbyMonth call. A server fault
            // surfaces as an exception at this point, not at Begin.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceDollarsBilledbyMonthAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key) {
            // Convenience overload; the user state passed on is null.
            this.GetServiceDollarsBilledbyMonthAsync(orgUnitID, beginDate, endDate, facilityID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetServiceDollarsBilledbyMonthAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key, object userState) {
            // One delegate per operation is cached, and the callback below is bound once.
            if ((this.GetServiceDollarsBilledbyMonthOperationCompleted == null)) {
                this.GetServiceDollarsBilledbyMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceDollarsBilledbyMonthOperationCompleted);
            }
            // Queues the request in the background. Any exception during the call is captured and
            // delivered through Error in the event args.
            this.InvokeAsync("GetServiceDollarsBilledbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key}, this.GetServiceDollarsBilledbyMonthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked via the posted SendOrPostCallback when the dollars-billed call completes.
        /// </summary>
        private void OnGetServiceDollarsBilledbyMonthOperationCompleted(object arg) {
            if ((this.GetServiceDollarsBilledbyMonthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed event args from the base class's untyped results and raises the
                // event with this proxy as sender.
                this.GetServiceDollarsBilledbyMonthCompleted(this, new GetServiceDollarsBilledbyMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute ties this method to its SOAPAction and namespaces. The base class reads it
        /// when Invoke is called with the name below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceDollarsCollectedbyMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceDollarsCollectedbyMonth(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key) {
            // Argument order matters because serialization is positional. For example, index 3 is
            // always facilityID and index 4 is always lc for this operation.
            object[] results = this.Invoke("GetServiceDollarsCollectedbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key});
            // Takes the single return value from the results array.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceDollarsCollectedbyMonth(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Starts the collected-dollars call without blocking, using the same name string so it
            // shares the attributed method's serialization rules.
            return this.BeginInvoke("GetServiceDollarsCollectedbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetServiceDollarsCollectedbyMonth(System.IAsyncResult asyncResult) {
            // Completes the asynchronous collected-dollars call and returns its DataSet or
            // rethrows its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceDollarsCollectedbyMonthAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key) {
            // Forwards to the userState overload with null.
            this.GetServiceDollarsCollectedbyMonthAsync(orgUnitID, beginDate, endDate, facilityID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetServiceDollarsCollectedbyMonthAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int facilityID, int lc, string key, object userState) {
            // Lazily caches the completion delegate for the collected-dollars operation.
            if ((this.GetServiceDollarsCollectedbyMonthOperationCompleted == null)) {
                this.GetServiceDollarsCollectedbyMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceDollarsCollectedbyMonthOperationCompleted);
            }
            // Begins the background call; the result reaches callers only through
            // GetServiceDollarsCollectedbyMonthCompleted.
            this.InvokeAsync("GetServiceDollarsCollectedbyMonth", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        facilityID,
                        lc,
                        key}, this.GetServiceDollarsCollectedbyMonthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetServiceDollarsCollectedbyMonthCompleted when a subscriber is attached and
        /// otherwise does nothing with the outcome.
        /// </summary>
        private void OnGetServiceDollarsCollectedbyMonthOperationCompleted(object arg) {
            if ((this.GetServiceDollarsCollectedbyMonthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServiceDollarsCollectedbyMonthCompleted(this, new GetServiceDollarsCollectedbyMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped document/literal binding for the by-day group summary. Its ten parameter names
        /// define the request's element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceGroupSummarybyDay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceGroupSummarybyDay(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key) {
            // Ten positional values. serviceGroupID, payor and restorative sit at indexes 3 to 5,
            // ahead of facilityID, MasterID and lc. All are int, so a misordering compiles but
            // sends the wrong fields.
            object[] results = this.Invoke("GetServiceGroupSummarybyDay", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        MasterID,
                        lc,
                        key});
            // Index 0 of the response array is the DataSet; nothing else is returned.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceGroupSummarybyDay(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start with the same ten values in the same order as the blocking call.
            return this.BeginInvoke("GetServiceGroupSummarybyDay", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        MasterID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetServiceGroupSummarybyDay(System.IAsyncResult asyncResult) {
            // Waits for and returns the by-day summary, rethrowing any failure from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceGroupSummarybyDayAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key) {
            // Null user state overload for the by-day summary.
            this.GetServiceGroupSummarybyDayAsync(orgUnitID, beginDate, endDate, serviceGroupID, payor, restorative, facilityID, MasterID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetServiceGroupSummarybyDayAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key, object userState) {
            // Creates the cached callback only when it is still null, on first use.
            if ((this.GetServiceGroupSummarybyDayOperationCompleted == null)) {
                this.GetServiceGroupSummarybyDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceGroupSummarybyDayOperationCompleted);
            }
            // Starts the by-day request in the background. Completion is marshalled back through
            // the captured synchronization context.
            this.InvokeAsync("GetServiceGroupSummarybyDay", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        MasterID,
                        lc,
                        key}, this.GetServiceGroupSummarybyDayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the by-day completion to its event with the results, error, cancel flag and
        /// user state.
        /// </summary>
        private void OnGetServiceGroupSummarybyDayOperationCompleted(object arg) {
            if ((this.GetServiceGroupSummarybyDayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServiceGroupSummarybyDayCompleted(this, new GetServiceGroupSummarybyDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation takes separate year and month ints instead of a date range. In the
        /// wrapped request they appear under the parameter names year and month.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceGroupSummarybyMonth", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceGroupSummarybyMonth(int orgUnitID, int year, int serviceGroupID, int payor, int restorative, int facilityID, int month, int MasterID, int lc, string key) {
            // year sits at index 1 and month at index 6, between facilityID and MasterID. For
            // example, facilityID 9 and month 4 put 9 at index 5 and 4 at index 6, and swapping
            // them would not be caught by the compiler.
            object[] results = this.Invoke("GetServiceGroupSummarybyMonth", new object[] {
                        orgUnitID,
                        year,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        month,
                        MasterID,
                        lc,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceGroupSummarybyMonth(int orgUnitID, int year, int serviceGroupID, int payor, int restorative, int facilityID, int month, int MasterID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Same positional layout as the blocking call, with month still at index 6.
            return this.BeginInvoke("GetServiceGroupSummarybyMonth", new object[] {
                        orgUnitID,
                        year,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        month,
                        MasterID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetServiceGroupSummarybyMonth(System.IAsyncResult asyncResult) {
            // Finishes the by-month summary call and unpacks its DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceGroupSummarybyMonthAsync(int orgUnitID, int year, int serviceGroupID, int payor, int restorative, int facilityID, int month, int MasterID, int lc, string key) {
            // Forwards with null user state.
            this.GetServiceGroupSummarybyMonthAsync(orgUnitID, year, serviceGroupID, payor, restorative, facilityID, month, MasterID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetServiceGroupSummarybyMonthAsync(int orgUnitID, int year, int serviceGroupID, int payor, int restorative, int facilityID, int month, int MasterID, int lc, string key, object userState) {
            if ((this.GetServiceGroupSummarybyMonthOperationCompleted == null)) {
                this.GetServiceGroupSummarybyMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceGroupSummarybyMonthOperationCompleted);
            }
            // Background start of the by-month summary. The year and month ints keep their
            // positions from the blocking call.
            this.InvokeAsync("GetServiceGroupSummarybyMonth", new object[] {
                        orgUnitID,
                        year,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        month,
                        MasterID,
                        lc,
                        key}, this.GetServiceGroupSummarybyMonthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the by-month completion to GetServiceGroupSummarybyMonthCompleted.
        /// </summary>
        private void OnGetServiceGroupSummarybyMonthOperationCompleted(object arg) {
            if ((this.GetServiceGroupSummarybyMonthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServiceGroupSummarybyMonthCompleted(this, new GetServiceGroupSummarybyMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped document/literal binding for the by-service summary. Its parameter list matches
        /// the by-day summary name for name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceGroupSummarybyService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceGroupSummarybyService(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key) {
            // The array is laid out exactly like the by-day call; only the operation name string
            // differs, and that string selects the server operation and the SOAPAction.
            object[] results = this.Invoke("GetServiceGroupSummarybyService", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        MasterID,
                        lc,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceGroupSummarybyService(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start with the ten by-service values.
            return this.BeginInvoke("GetServiceGroupSummarybyService", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        MasterID,
                        lc,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetServiceGroupSummarybyService(System.IAsyncResult asyncResult) {
            // Returns the by-service DataSet and rethrows any failure stored for the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceGroupSummarybyServiceAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key) {
            // Null user state overload.
            this.GetServiceGroupSummarybyServiceAsync(orgUnitID, beginDate, endDate, serviceGroupID, payor, restorative, facilityID, MasterID, lc, key, null);
        }
        
        /// <remarks/>
        public void GetServiceGroupSummarybyServiceAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int serviceGroupID, int payor, int restorative, int facilityID, int MasterID, int lc, string key, object userState) {
            // Caches the by-service completion delegate on first use.
            if ((this.GetServiceGroupSummarybyServiceOperationCompleted == null)) {
                this.GetServiceGroupSummarybyServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceGroupSummarybyServiceOperationCompleted);
            }
            // Queues the by-service request; the outcome comes back only through its Completed
            // event.
            this.InvokeAsync("GetServiceGroupSummarybyService", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        serviceGroupID,
                        payor,
                        restorative,
                        facilityID,
                        MasterID,
                        lc,
                        key}, this.GetServiceGroupSummarybyServiceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the by-service Completed event from the posted callback.
        /// </summary>
        private void OnGetServiceGroupSummarybyServiceOperationCompleted(object arg) {
            if ((this.GetServiceGroupSummarybyServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServiceGroupSummarybyServiceCompleted(this, new GetServiceGroupSummarybyServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation takes a date range plus payorID and transID, and it sends no orgUnitID
        /// and no lc.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentbyYear", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPaymentbyYear(System.DateTime beginDate, System.DateTime endDate, int payorID, int transID, int facilityID, int MasterID, string key) {
            // Seven positional values starting with the two dates. payorID is index 2, transID
            // index 3, facilityID index 4, MasterID index 5 and key index 6.
            object[] results = this.Invoke("GetPaymentbyYear", new object[] {
                        beginDate,
                        endDate,
                        payorID,
                        transID,
                        facilityID,
                        MasterID,
                        key});
            // Reads the DataSet from index 0 of the response.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPaymentbyYear(System.DateTime beginDate, System.DateTime endDate, int payorID, int transID, int facilityID, int MasterID, string key, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the payment request with the same seven values.
            return this.BeginInvoke("GetPaymentbyYear", new object[] {
                        beginDate,
                        endDate,
                        payorID,
                        transID,
                        facilityID,
                        MasterID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetPaymentbyYear(System.IAsyncResult asyncResult) {
            // Completes the payment request and returns its DataSet or rethrows its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPaymentbyYearAsync(System.DateTime beginDate, System.DateTime endDate, int payorID, int transID, int facilityID, int MasterID, string key) {
            // Forwards with a null user state.
            this.GetPaymentbyYearAsync(beginDate, endDate, payorID, transID, facilityID, MasterID, key, null);
        }
        
        /// <remarks/>
        public void GetPaymentbyYearAsync(System.DateTime beginDate, System.DateTime endDate, int payorID, int transID, int facilityID, int MasterID, string key, object userState) {
            // One completion delegate is created for the payment operation and then reused.
            if ((this.GetPaymentbyYearOperationCompleted == null)) {
                this.GetPaymentbyYearOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPaymentbyYearOperationCompleted);
            }
            // Starts the payment request in the background.
            this.InvokeAsync("GetPaymentbyYear", new object[] {
                        beginDate,
                        endDate,
                        payorID,
                        transID,
                        facilityID,
                        MasterID,
                        key}, this.GetPaymentbyYearOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the finished payment call to GetPaymentbyYearCompleted when a handler is
        /// attached.
        /// </summary>
        private void OnGetPaymentbyYearOperationCompleted(object arg) {
            if ((this.GetPaymentbyYearCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPaymentbyYearCompleted(this, new GetPaymentbyYearCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The widest operation in this file: seventeen parameters, all sent as child elements of
        /// the wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTherapyRestorativeMaintenanceServiceGroupSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTherapyRestorativeMaintenanceServiceGroupSummary(int beginMonth, int beginYear, int endMonth, int endYear, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key) {
            // Layout: indexes 0 to 3 are the begin and end month and year, 4 is facilityID, 5 to 9
            // are service1 to service5, 10 to 14 are group1 to group5, 15 is inclNonTherapy and 16
            // is key. inclNonTherapy is an int, so the server receives a number.
            object[] results = this.Invoke("GetTherapyRestorativeMaintenanceServiceGroupSummary", new object[] {
                        beginMonth,
                        beginYear,
                        endMonth,
                        endYear,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key});
            // Only the return value at index 0 is read.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTherapyRestorativeMaintenanceServiceGroupSummary(int beginMonth, int beginYear, int endMonth, int endYear, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key, System.AsyncCallback callback, object asyncState) {
            // Must list the seventeen values in the same order as the blocking call. A shift of
            // one slot would move every later service and group value.
            return this.BeginInvoke("GetTherapyRestorativeMaintenanceServiceGroupSummary", new object[] {
                        beginMonth,
                        beginYear,
                        endMonth,
                        endYear,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetTherapyRestorativeMaintenanceServiceGroupSummary(System.IAsyncResult asyncResult) {
            // Finishes the call and returns its DataSet, rethrowing any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetTherapyRestorativeMaintenanceServiceGroupSummaryAsync(int beginMonth, int beginYear, int endMonth, int endYear, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key) {
            // Forwards all seventeen values plus a null user state.
            this.GetTherapyRestorativeMaintenanceServiceGroupSummaryAsync(beginMonth, beginYear, endMonth, endYear, facilityID, service1, service2, service3, service4, service5, group1, group2, group3, group4, group5, inclNonTherapy, key, null);
        }
        
        /// <remarks/>
        public void GetTherapyRestorativeMaintenanceServiceGroupSummaryAsync(int beginMonth, int beginYear, int endMonth, int endYear, int facilityID, int service1, int service2, int service3, int service4, int service5, int group1, int group2, int group3, int group4, int group5, int inclNonTherapy, string key, object userState) {
            // Lazily builds the completion delegate for this operation.
            if ((this.GetTherapyRestorativeMaintenanceServiceGroupSummaryOperationCompleted == null)) {
                this.GetTherapyRestorativeMaintenanceServiceGroupSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTherapyRestorativeMaintenanceServiceGroupSummaryOperationCompleted);
            }
            // Background start with the same seventeen-slot order. The completion delegate and
            // userState follow the array.
            this.InvokeAsync("GetTherapyRestorativeMaintenanceServiceGroupSummary", new object[] {
                        beginMonth,
                        beginYear,
                        endMonth,
                        endYear,
                        facilityID,
                        service1,
                        service2,
                        service3,
                        service4,
                        service5,
                        group1,
                        group2,
                        group3,
                        group4,
                        group5,
                        inclNonTherapy,
                        key}, this.GetTherapyRestorativeMaintenanceServiceGroupSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed Completed event for this operation from the posted callback.
        /// </summary>
        private void OnGetTherapyRestorativeMaintenanceServiceGroupSummaryOperationCompleted(object arg) {
            if ((this.GetTherapyRestorativeMaintenanceServiceGroupSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTherapyRestorativeMaintenanceServiceGroupSummaryCompleted(this, new GetTherapyRestorativeMaintenanceServiceGroupSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter names here start with capitals (OrgUnitID, BeginDate, EndDate, FacilityID,
        /// ReAdmit). In a wrapped literal request those exact names become the element names, so
        /// changing their case changes what the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPrimaryPayorOnAdmission", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPrimaryPayorOnAdmission(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int ReAdmit, string key) {
            // Six values: OrgUnitID, the two dates, FacilityID, ReAdmit as an int, and key.
            object[] results = this.Invoke("GetPrimaryPayorOnAdmission", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        FacilityID,
                        ReAdmit,
                        key});
            // Returns the DataSet from index 0 of the response.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPrimaryPayorOnAdmission(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int ReAdmit, string key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start with the same six values in order.
            return this.BeginInvoke("GetPrimaryPayorOnAdmission", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        FacilityID,
                        ReAdmit,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetPrimaryPayorOnAdmission(System.IAsyncResult asyncResult) {
            // Completes the call and returns its DataSet, or rethrows the error captured during
            // the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPrimaryPayorOnAdmissionAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int ReAdmit, string key) {
            // Forwards with a null user state.
            this.GetPrimaryPayorOnAdmissionAsync(OrgUnitID, BeginDate, EndDate, FacilityID, ReAdmit, key, null);
        }
        
        /// <remarks/>
        public void GetPrimaryPayorOnAdmissionAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int ReAdmit, string key, object userState) {
            // Creates the completion delegate for this operation once and keeps it for reuse.
            if ((this.GetPrimaryPayorOnAdmissionOperationCompleted == null)) {
                this.GetPrimaryPayorOnAdmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrimaryPayorOnAdmissionOperationCompleted);
            }
            // Starts the request in the background. Its result is delivered through the callback
            // held in the field above.
            this.InvokeAsync("GetPrimaryPayorOnAdmission", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        FacilityID,
                        ReAdmit,
                        key}, this.GetPrimaryPayorOnAdmissionOperationCompleted, userState);
        }
    }
}
