/*
 * Client-side SOAP proxy operations that ask a remote report service for resident and admission
 * listings and return each result as a DataSet. Every operation has three calling styles that
 * build the same request: a blocking call through Invoke, a Begin/End pair where the IAsyncResult
 * from Begin must be passed to End, and an event-based pair that starts InvokeAsync and later
 * raises a completion event through a cached SendOrPostCallback. Arguments travel as an object
 * array whose order is the wire order of the wrapped, literal SOAP body, and the reply array
 * carries the DataSet at index 0. Besides the base protocol's own state, these methods touch only
 * the per-operation callback fields and completion events.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;

namespace Velreto.ServerProxy {
    public partial class Report : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The SOAP action and the request and response namespaces must match what the service
        /// expects. Wrapped style puts all seven arguments inside one element named after the
        /// operation. Literal use sends them without type encoding. Element names are taken from
        /// the parameter names as written, so renaming or recasing a parameter changes the message
        /// the server sees.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByRace", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetResidentListingByRace(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // Invoke finds this operation's metadata by the method-name string, so the string must
            // match the C# method name that carries the attribute above. Renaming one without the
            // other fails at run time, not at compile time. The array is serialized in index
            // order: OrgUnit is element 0, BeginDate is element 3 and Key is element 6. A SOAP
            // fault from the server is thrown as an exception rather than returned as a null
            // result.
            object[] results = this.Invoke("GetResidentListingByRace", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            // The reply array holds the deserialized return value at index 0. The cast yields null
            // when the service sends back no DataSet, and it throws InvalidCastException only if
            // index 0 holds some other type.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Starts the same request without blocking. The callback runs when the reply arrives, and
        /// asyncState is exposed on the returned IAsyncResult. That IAsyncResult must later go to
        /// EndGetResidentListingByRace to obtain the data or the failure.
        /// </summary>
        public System.IAsyncResult BeginGetResidentListingByRace(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            // The array must match the blocking call element for element, because both target the
            // same operation metadata and body layout.
            return this.BeginInvoke("GetResidentListingByRace", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Pass it only the IAsyncResult that BeginGetResidentListingByRace returned. EndInvoke
        /// waits if the reply has not yet arrived and rethrows any failure from the background
        /// request, so errors surface here rather than in Begin.
        /// </summary>
        public System.Data.DataSet EndGetResidentListingByRace(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The extraction is the same as in the blocking call: one return value at index 0,
            // cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// This convenience overload forwards a null userState, so completion handlers cannot tell
        /// apart two calls started through it.
        /// </summary>
        public void GetResidentListingByRaceAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            this.GetResidentListingByRaceAsync(OrgUnit, Status, LevelOfCare, BeginDate, SortOrder, FacilityID, Key, null);
        }

        /// <summary>
        /// This event-based start returns at once and reports its outcome only through the
        /// GetResidentListingByRaceCompleted event. userState is echoed back in the event args so a
        /// handler can match a reply to its request. The base class rejects a userState object that
        /// another pending call on this proxy is still using.
        /// </summary>
        public void GetResidentListingByRaceAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, object userState) {
            // The callback delegate is created on first use and then reused, so every later call
            // on this proxy sends its completion to the same private handler.
            if ((this.GetResidentListingByRaceOperationCompleted == null)) {
                this.GetResidentListingByRaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentListingByRaceOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context when the call starts. The
            // completion callback is later posted to that context; on a UI thread, that means the
            // handler runs on the UI thread.
            this.InvokeAsync("GetResidentListingByRace", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, this.GetResidentListingByRaceOperationCompleted, userState);
        }

        /// <summary>
        /// Receives the base class's completion data as a plain object and runs on the
        /// synchronization context captured at the start of the call.
        /// </summary>
        private void OnGetResidentListingByRaceOperationCompleted(object arg) {
            // With no subscribers the reply is dropped, including any error it carries, and
            // nothing is thrown.
            if ((this.GetResidentListingByRaceCompleted != null)) {
                // The cast relies on InvokeAsync posting an InvokeCompletedEventArgs to this
                // callback, since that is the callback registered with it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args type, from which handlers read the returned DataSet.
                this.GetResidentListingByRaceCompleted(this, new GetResidentListingByRaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Declares the same seven-argument, wrapped-literal layout as the race listing; only the
        /// SOAP action and operation name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByPriPhysician", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetResidentListingByPriPhysician(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // The elements are in the same positions as the race listing, so OrgUnit is at 0 and
            // Key at 6. The operation-name string has to stay in step with the method name for the
            // metadata lookup to succeed.
            object[] results = this.Invoke("GetResidentListingByPriPhysician", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            // The single return value at index 0 is cast to DataSet and is null if the service
            // returned none.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// This is the Begin half of the physician listing. The returned IAsyncResult must be given
        /// to EndGetResidentListingByPriPhysician, not to the End method of another operation.
        /// </summary>
        public System.IAsyncResult BeginGetResidentListingByPriPhysician(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentListingByPriPhysician", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Waits for completion if necessary and rethrows a failure from the background request
        /// before the cast.
        /// </summary>
        public System.Data.DataSet EndGetResidentListingByPriPhysician(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards a null userState to the full overload.
        /// </summary>
        public void GetResidentListingByPriPhysicianAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            this.GetResidentListingByPriPhysicianAsync(OrgUnit, Status, LevelOfCare, BeginDate, SortOrder, FacilityID, Key, null);
        }

        /// <summary>
        /// Completion is reported through GetResidentListingByPriPhysicianCompleted, and the
        /// userState must not still belong to another pending call.
        /// </summary>
        public void GetResidentListingByPriPhysicianAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, object userState) {
            // The delegate is cached on first use so that repeated calls share one completion
            // handler.
            if ((this.GetResidentListingByPriPhysicianOperationCompleted == null)) {
                this.GetResidentListingByPriPhysicianOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentListingByPriPhysicianOperationCompleted);
            }
            // The argument order must match the blocking call, because InvokeAsync serializes this
            // array against the same operation metadata.
            this.InvokeAsync("GetResidentListingByPriPhysician", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, this.GetResidentListingByPriPhysicianOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the context captured when the call started.
        /// </summary>
        private void OnGetResidentListingByPriPhysicianOperationCompleted(object arg) {
            // Without subscribers the outcome is discarded.
            if ((this.GetResidentListingByPriPhysicianCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion data in the operation's own args type before raising
                // the event.
                this.GetResidentListingByPriPhysicianCompleted(this, new GetResidentListingByPriPhysicianCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The parameter names in this operation start lowercase, and wrapped literal style uses
        /// them as element names. The server therefore receives orgUnit here rather than the
        /// OrgUnit sent by the listing operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentAddressListbyAddressType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetResidentAddressListbyAddressType(int orgUnit, int status, int loc, int addressType, int sortOrder, int facilityID, string Key) {
            // Seven elements with no date: orgUnit at 0, addressType at 3 and Key at 6. Nothing on
            // this side checks addressType or loc, so any int reaches the service as given.
            object[] results = this.Invoke("GetResidentAddressListbyAddressType", new object[] {
                        orgUnit,
                        status,
                        loc,
                        addressType,
                        sortOrder,
                        facilityID,
                        Key});
            // The cast to DataSet yields null if no result came back.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The Begin half of the address listing; its IAsyncResult belongs to
        /// EndGetResidentAddressListbyAddressType.
        /// </summary>
        public System.IAsyncResult BeginGetResidentAddressListbyAddressType(int orgUnit, int status, int loc, int addressType, int sortOrder, int facilityID, string Key, System.AsyncCallback callback, object asyncState) {
            // The argument order must mirror the blocking call exactly, since the names and
            // positions together form the wrapped body.
            return this.BeginInvoke("GetResidentAddressListbyAddressType", new object[] {
                        orgUnit,
                        status,
                        loc,
                        addressType,
                        sortOrder,
                        facilityID,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the reply is in if needed and rethrows any transport or SOAP failure.
        /// </summary>
        public System.Data.DataSet EndGetResidentAddressListbyAddressType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards a null userState to the full overload.
        /// </summary>
        public void GetResidentAddressListbyAddressTypeAsync(int orgUnit, int status, int loc, int addressType, int sortOrder, int facilityID, string Key) {
            this.GetResidentAddressListbyAddressTypeAsync(orgUnit, status, loc, addressType, sortOrder, facilityID, Key, null);
        }

        /// <summary>
        /// Starts the address listing without blocking and reports through
        /// GetResidentAddressListbyAddressTypeCompleted.
        /// </summary>
        public void GetResidentAddressListbyAddressTypeAsync(int orgUnit, int status, int loc, int addressType, int sortOrder, int facilityID, string Key, object userState) {
            // Lazy, one-time creation of the completion delegate for this operation.
            if ((this.GetResidentAddressListbyAddressTypeOperationCompleted == null)) {
                this.GetResidentAddressListbyAddressTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentAddressListbyAddressTypeOperationCompleted);
            }
            // The array layout must stay identical to the blocking call so that both produce the
            // same request body.
            this.InvokeAsync("GetResidentAddressListbyAddressType", new object[] {
                        orgUnit,
                        status,
                        loc,
                        addressType,
                        sortOrder,
                        facilityID,
                        Key}, this.GetResidentAddressListbyAddressTypeOperationCompleted, userState);
        }

        /// <summary>
        /// Receives the posted completion data on the captured synchronization context.
        /// </summary>
        private void OnGetResidentAddressListbyAddressTypeOperationCompleted(object arg) {
            // If no handler is attached, the result and any error are dropped.
            if ((this.GetResidentAddressListbyAddressTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values into the operation-specific args before
                // raising the event.
                this.GetResidentAddressListbyAddressTypeCompleted(this, new GetResidentAddressListbyAddressTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This operation takes six arguments and no date. Its month parameter stands where the
        /// listing operations send LevelOfCare and BeginDate.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentBirthdayList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetResidentBirthdayList(int orgUnit, int status, int month, int facility, int sortOrder, string Key) {
            // Six elements: orgUnit 0, status 1, month 2, facility 3, sortOrder 4, Key 5. month is
            // not range-checked here, so a value such as 13 is sent to the service unchanged.
            object[] results = this.Invoke("GetResidentBirthdayList", new object[] {
                        orgUnit,
                        status,
                        month,
                        facility,
                        sortOrder,
                        Key});
            // The return value at index 0 is cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The Begin half of the birthday list; pass its IAsyncResult to
        /// EndGetResidentBirthdayList.
        /// </summary>
        public System.IAsyncResult BeginGetResidentBirthdayList(int orgUnit, int status, int month, int facility, int sortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            // The same six-element order as the blocking call.
            return this.BeginInvoke("GetResidentBirthdayList", new object[] {
                        orgUnit,
                        status,
                        month,
                        facility,
                        sortOrder,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Waits if needed and rethrows any failure from the background request.
        /// </summary>
        public System.Data.DataSet EndGetResidentBirthdayList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void GetResidentBirthdayListAsync(int orgUnit, int status, int month, int facility, int sortOrder, string Key) {
            this.GetResidentBirthdayListAsync(orgUnit, status, month, facility, sortOrder, Key, null);
        }

        /// <summary>
        /// Event-based start; the outcome arrives through GetResidentBirthdayListCompleted together
        /// with the userState given here.
        /// </summary>
        public void GetResidentBirthdayListAsync(int orgUnit, int status, int month, int facility, int sortOrder, string Key, object userState) {
            // The delegate is created once per proxy instance and reused for later calls.
            if ((this.GetResidentBirthdayListOperationCompleted == null)) {
                this.GetResidentBirthdayListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentBirthdayListOperationCompleted);
            }
            // The six-element order must stay aligned with the blocking call.
            this.InvokeAsync("GetResidentBirthdayList", new object[] {
                        orgUnit,
                        status,
                        month,
                        facility,
                        sortOrder,
                        Key}, this.GetResidentBirthdayListOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the synchronization context captured at start.
        /// </summary>
        private void OnGetResidentBirthdayListOperationCompleted(object arg) {
            // With no subscribers the outcome is ignored.
            if ((this.GetResidentBirthdayListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Repackages the completion data into the birthday-list args type for handlers.
                this.GetResidentBirthdayListCompleted(this, new GetResidentBirthdayListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This is the widest date-range operation after the transfer roster, with ten wrapped
        /// arguments including BeginDate and EndDate.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentAdmissionReferralPreAdmitRoster", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetResidentAdmissionReferralPreAdmitRoster(int orgUnit, System.DateTime BeginDate, System.DateTime EndDate, int admissionType, int sortOrder, int facility, int reAdmit, int payor, int showPayor, string Key) {
            // Ten elements: BeginDate at 1, EndDate at 2, reAdmit at 6, payor at 7, showPayor at 8
            // and Key at 9. No check here keeps BeginDate at or before EndDate; both dates are
            // sent as given.
            object[] results = this.Invoke("GetResidentAdmissionReferralPreAdmitRoster", new object[] {
                        orgUnit,
                        BeginDate,
                        EndDate,
                        admissionType,
                        sortOrder,
                        facility,
                        reAdmit,
                        payor,
                        showPayor,
                        Key});
            // The cast of the single return value yields null if the service returned none.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The Begin half of the admission roster; its IAsyncResult belongs to
        /// EndGetResidentAdmissionReferralPreAdmitRoster.
        /// </summary>
        public System.IAsyncResult BeginGetResidentAdmissionReferralPreAdmitRoster(int orgUnit, System.DateTime BeginDate, System.DateTime EndDate, int admissionType, int sortOrder, int facility, int reAdmit, int payor, int showPayor, string Key, System.AsyncCallback callback, object asyncState) {
            // The same ten-element order as the blocking call, followed by the callback and state
            // arguments that BeginInvoke takes separately.
            return this.BeginInvoke("GetResidentAdmissionReferralPreAdmitRoster", new object[] {
                        orgUnit,
                        BeginDate,
                        EndDate,
                        admissionType,
                        sortOrder,
                        facility,
                        reAdmit,
                        payor,
                        showPayor,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Blocks if the request is still running and rethrows its failure.
        /// </summary>
        public System.Data.DataSet EndGetResidentAdmissionReferralPreAdmitRoster(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards a null userState to the full overload.
        /// </summary>
        public void GetResidentAdmissionReferralPreAdmitRosterAsync(int orgUnit, System.DateTime BeginDate, System.DateTime EndDate, int admissionType, int sortOrder, int facility, int reAdmit, int payor, int showPayor, string Key) {
            this.GetResidentAdmissionReferralPreAdmitRosterAsync(orgUnit, BeginDate, EndDate, admissionType, sortOrder, facility, reAdmit, payor, showPayor, Key, null);
        }

        /// <summary>
        /// Reports through GetResidentAdmissionReferralPreAdmitRosterCompleted; a userState still
        /// used by another pending call is rejected.
        /// </summary>
        public void GetResidentAdmissionReferralPreAdmitRosterAsync(int orgUnit, System.DateTime BeginDate, System.DateTime EndDate, int admissionType, int sortOrder, int facility, int reAdmit, int payor, int showPayor, string Key, object userState) {
            // The delegate is built on first use and shared by later calls.
            if ((this.GetResidentAdmissionReferralPreAdmitRosterOperationCompleted == null)) {
                this.GetResidentAdmissionReferralPreAdmitRosterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentAdmissionReferralPreAdmitRosterOperationCompleted);
            }
            // The ten arguments keep the blocking call's order so that payor and showPayor land in
            // the right wrapped elements.
            this.InvokeAsync("GetResidentAdmissionReferralPreAdmitRoster", new object[] {
                        orgUnit,
                        BeginDate,
                        EndDate,
                        admissionType,
                        sortOrder,
                        facility,
                        reAdmit,
                        payor,
                        showPayor,
                        Key}, this.GetResidentAdmissionReferralPreAdmitRosterOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the captured synchronization context after the roster request finishes.
        /// </summary>
        private void OnGetResidentAdmissionReferralPreAdmitRosterOperationCompleted(object arg) {
            // The outcome is discarded when nobody is subscribed.
            if ((this.GetResidentAdmissionReferralPreAdmitRosterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands Results, Error, Cancelled and UserState to handlers through the roster's
                // own args type.
                this.GetResidentAdmissionReferralPreAdmitRosterCompleted(this, new GetResidentAdmissionReferralPreAdmitRosterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Seven wrapped arguments with a date range and a reAdmit flag, but without the payor
        /// arguments of the admission roster.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAdmissionListingbyRefPhysician", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetAdmissionListingbyRefPhysician(int orgUnit, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int reAdmit, string Key) {
            // Seven elements: orgUnit 0, BeginDate 1, EndDate 2, sortOrder 3, facility 4, reAdmit
            // 5, Key 6. Moving reAdmit would send it under another position's meaning.
            object[] results = this.Invoke("GetAdmissionListingbyRefPhysician", new object[] {
                        orgUnit,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        reAdmit,
                        Key});
            // The single return value is cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The Begin half; pass its IAsyncResult to EndGetAdmissionListingbyRefPhysician.
        /// </summary>
        public System.IAsyncResult BeginGetAdmissionListingbyRefPhysician(int orgUnit, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int reAdmit, string Key, System.AsyncCallback callback, object asyncState) {
            // Same order as the blocking call.
            return this.BeginInvoke("GetAdmissionListingbyRefPhysician", new object[] {
                        orgUnit,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        reAdmit,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Waits for completion if needed and rethrows failures.
        /// </summary>
        public System.Data.DataSet EndGetAdmissionListingbyRefPhysician(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void GetAdmissionListingbyRefPhysicianAsync(int orgUnit, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int reAdmit, string Key) {
            this.GetAdmissionListingbyRefPhysicianAsync(orgUnit, BeginDate, EndDate, sortOrder, facility, reAdmit, Key, null);
        }

        /// <summary>
        /// Event-based start reporting through GetAdmissionListingbyRefPhysicianCompleted.
        /// </summary>
        public void GetAdmissionListingbyRefPhysicianAsync(int orgUnit, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int reAdmit, string Key, object userState) {
            // One-time creation of the cached completion delegate.
            if ((this.GetAdmissionListingbyRefPhysicianOperationCompleted == null)) {
                this.GetAdmissionListingbyRefPhysicianOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdmissionListingbyRefPhysicianOperationCompleted);
            }
            // The order matches the blocking call for an identical request body.
            this.InvokeAsync("GetAdmissionListingbyRefPhysician", new object[] {
                        orgUnit,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        reAdmit,
                        Key}, this.GetAdmissionListingbyRefPhysicianOperationCompleted, userState);
        }

        /// <summary>
        /// Invoked on the captured context when the request ends.
        /// </summary>
        private void OnGetAdmissionListingbyRefPhysicianOperationCompleted(object arg) {
            // The outcome is ignored without subscribers.
            if ((this.GetAdmissionListingbyRefPhysicianCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for handlers of this operation.
                this.GetAdmissionListingbyRefPhysicianCompleted(this, new GetAdmissionListingbyRefPhysicianCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Has the same shape as the race listing: one BeginDate and no month. It therefore differs
        /// from GetResidentBirthdayList, which takes a month and no date.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByBirthday", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetResidentListingByBirthday(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // Seven elements in listing order: OrgUnit 0 through Key 6.
            object[] results = this.Invoke("GetResidentListingByBirthday", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            // The return value at index 0 is cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The Begin half; its IAsyncResult goes to EndGetResidentListingByBirthday.
        /// </summary>
        public System.IAsyncResult BeginGetResidentListingByBirthday(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            // Same order as the blocking call.
            return this.BeginInvoke("GetResidentListingByBirthday", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Blocks if needed and rethrows any failure.
        /// </summary>
        public System.Data.DataSet EndGetResidentListingByBirthday(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void GetResidentListingByBirthdayAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            this.GetResidentListingByBirthdayAsync(OrgUnit, Status, LevelOfCare, BeginDate, SortOrder, FacilityID, Key, null);
        }

        /// <summary>
        /// Reports through GetResidentListingByBirthdayCompleted together with the supplied
        /// userState.
        /// </summary>
        public void GetResidentListingByBirthdayAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, object userState) {
            // The completion delegate is cached after first use.
            if ((this.GetResidentListingByBirthdayOperationCompleted == null)) {
                this.GetResidentListingByBirthdayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentListingByBirthdayOperationCompleted);
            }
            // Keeps the seven-element order shared with the blocking call.
            this.InvokeAsync("GetResidentListingByBirthday", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, this.GetResidentListingByBirthdayOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the captured synchronization context.
        /// </summary>
        private void OnGetResidentListingByBirthdayOperationCompleted(object arg) {
            // With no subscribers the reply is dropped.
            if ((this.GetResidentListingByBirthdayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the completion values into this operation's args type.
                this.GetResidentListingByBirthdayCompleted(this, new GetResidentListingByBirthdayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The same seven-argument listing layout, under this operation's SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByMedicaid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetResidentListingByMedicaid(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // OrgUnit 0, Status 1, LevelOfCare 2, BeginDate 3, SortOrder 4, FacilityID 5, Key 6.
            object[] results = this.Invoke("GetResidentListingByMedicaid", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            // The cast yields null if the service returned no DataSet.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The Begin half; pass its IAsyncResult to EndGetResidentListingByMedicaid.
        /// </summary>
        public System.IAsyncResult BeginGetResidentListingByMedicaid(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            // Same order as the blocking call.
            return this.BeginInvoke("GetResidentListingByMedicaid", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Waits if needed and rethrows the background failure.
        /// </summary>
        public System.Data.DataSet EndGetResidentListingByMedicaid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void GetResidentListingByMedicaidAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            this.GetResidentListingByMedicaidAsync(OrgUnit, Status, LevelOfCare, BeginDate, SortOrder, FacilityID, Key, null);
        }

        /// <summary>
        /// Reports through GetResidentListingByMedicaidCompleted.
        /// </summary>
        public void GetResidentListingByMedicaidAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, object userState) {
            // Lazy, one-time delegate creation.
            if ((this.GetResidentListingByMedicaidOperationCompleted == null)) {
                this.GetResidentListingByMedicaidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentListingByMedicaidOperationCompleted);
            }
            // The order must match the blocking call.
            this.InvokeAsync("GetResidentListingByMedicaid", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, this.GetResidentListingByMedicaidOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the captured synchronization context.
        /// </summary>
        private void OnGetResidentListingByMedicaidOperationCompleted(object arg) {
            // Discards the outcome without subscribers.
            if ((this.GetResidentListingByMedicaidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for this operation's handlers.
                this.GetResidentListingByMedicaidCompleted(this, new GetResidentListingByMedicaidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The largest request in this set, with thirteen wrapped arguments. It has no Status
        /// argument, and it places Facility and SortOrder in the reverse order from the listing
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentTransferRoster", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetResidentTransferRoster(int OrgUnit, int LevelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int Facility, int SortOrder, int ToHospital, int ToLOA, int FromHospital, int FromLOA, int payor, int showPayor, string Key) {
            // Thirteen elements: BeginDate 2, EndDate 3, Facility 4, SortOrder 5, the four int
            // flags ToHospital, ToLOA, FromHospital and FromLOA at 6 through 9, payor 10,
            // showPayor 11, Key 12. Swapping any two flags still compiles but changes the request.
            object[] results = this.Invoke("GetResidentTransferRoster", new object[] {
                        OrgUnit,
                        LevelOfCare,
                        BeginDate,
                        EndDate,
                        Facility,
                        SortOrder,
                        ToHospital,
                        ToLOA,
                        FromHospital,
                        FromLOA,
                        payor,
                        showPayor,
                        Key});
            // The single return value is cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The Begin half; its IAsyncResult must go to EndGetResidentTransferRoster.
        /// </summary>
        public System.IAsyncResult BeginGetResidentTransferRoster(int OrgUnit, int LevelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int Facility, int SortOrder, int ToHospital, int ToLOA, int FromHospital, int FromLOA, int payor, int showPayor, string Key, System.AsyncCallback callback, object asyncState) {
            // The thirteen elements keep the blocking call's order, and the callback and state are
            // passed separately.
            return this.BeginInvoke("GetResidentTransferRoster", new object[] {
                        OrgUnit,
                        LevelOfCare,
                        BeginDate,
                        EndDate,
                        Facility,
                        SortOrder,
                        ToHospital,
                        ToLOA,
                        FromHospital,
                        FromLOA,
                        payor,
                        showPayor,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Blocks until done if needed and rethrows any failure.
        /// </summary>
        public System.Data.DataSet EndGetResidentTransferRoster(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards a null userState to the full overload.
        /// </summary>
        public void GetResidentTransferRosterAsync(int OrgUnit, int LevelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int Facility, int SortOrder, int ToHospital, int ToLOA, int FromHospital, int FromLOA, int payor, int showPayor, string Key) {
            this.GetResidentTransferRosterAsync(OrgUnit, LevelOfCare, BeginDate, EndDate, Facility, SortOrder, ToHospital, ToLOA, FromHospital, FromLOA, payor, showPayor, Key, null);
        }

        /// <summary>
        /// Reports through GetResidentTransferRosterCompleted; a userState still held by a pending
        /// call is rejected.
        /// </summary>
        public void GetResidentTransferRosterAsync(int OrgUnit, int LevelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int Facility, int SortOrder, int ToHospital, int ToLOA, int FromHospital, int FromLOA, int payor, int showPayor, string Key, object userState) {
            // The delegate is created on first use and reused.
            if ((this.GetResidentTransferRosterOperationCompleted == null)) {
                this.GetResidentTransferRosterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentTransferRosterOperationCompleted);
            }
            // The flag and payor positions must stay identical to the blocking call.
            this.InvokeAsync("GetResidentTransferRoster", new object[] {
                        OrgUnit,
                        LevelOfCare,
                        BeginDate,
                        EndDate,
                        Facility,
                        SortOrder,
                        ToHospital,
                        ToLOA,
                        FromHospital,
                        FromLOA,
                        payor,
                        showPayor,
                        Key}, this.GetResidentTransferRosterOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the context captured when the call started.
        /// </summary>
        private void OnGetResidentTransferRosterOperationCompleted(object arg) {
            // With no subscribers the outcome is dropped.
            if ((this.GetResidentTransferRosterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the completion values into the transfer-roster args type.
                this.GetResidentTransferRosterCompleted(this, new GetResidentTransferRosterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The same seven-argument listing layout, under this operation's own SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByMedicare", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetResidentListingByMedicare(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // Seven elements in listing order, with BeginDate at 3 and Key at 6.
            object[] results = this.Invoke("GetResidentListingByMedicare", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            // The cast yields null when no DataSet was returned.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The Begin half; pass its IAsyncResult to EndGetResidentListingByMedicare.
        /// </summary>
        public System.IAsyncResult BeginGetResidentListingByMedicare(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            // Same order as the blocking call.
            return this.BeginInvoke("GetResidentListingByMedicare", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Waits if needed and rethrows failures.
        /// </summary>
        public System.Data.DataSet EndGetResidentListingByMedicare(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void GetResidentListingByMedicareAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            this.GetResidentListingByMedicareAsync(OrgUnit, Status, LevelOfCare, BeginDate, SortOrder, FacilityID, Key, null);
        }

        /// <summary>
        /// Reports through GetResidentListingByMedicareCompleted.
        /// </summary>
        public void GetResidentListingByMedicareAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, object userState) {
            // One-time creation of the cached delegate.
            if ((this.GetResidentListingByMedicareOperationCompleted == null)) {
                this.GetResidentListingByMedicareOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentListingByMedicareOperationCompleted);
            }
            // The order matches the blocking call.
            this.InvokeAsync("GetResidentListingByMedicare", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, this.GetResidentListingByMedicareOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the captured synchronization context.
        /// </summary>
        private void OnGetResidentListingByMedicareOperationCompleted(object arg) {
            // The outcome is ignored when nobody is subscribed.
            if ((this.GetResidentListingByMedicareCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data for this operation's handlers.
                this.GetResidentListingByMedicareCompleted(this, new GetResidentListingByMedicareCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The same seven-argument listing layout, under this operation's SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByNationality", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataSet GetResidentListingByNationality(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            // OrgUnit 0 through Key 6, as in the other listing operations.
            object[] results = this.Invoke("GetResidentListingByNationality", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            // The return value at index 0 is cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// The Begin half; pass its IAsyncResult to EndGetResidentListingByNationality.
        /// </summary>
        public System.IAsyncResult BeginGetResidentListingByNationality(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            // Same order as the blocking call.
            return this.BeginInvoke("GetResidentListingByNationality", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, callback, asyncState);
        }

        /// <summary>
        /// Blocks if needed and rethrows any failure.
        /// </summary>
        public System.Data.DataSet EndGetResidentListingByNationality(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void GetResidentListingByNationalityAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            this.GetResidentListingByNationalityAsync(OrgUnit, Status, LevelOfCare, BeginDate, SortOrder, FacilityID, Key, null);
        }

        /// <summary>
        /// Completion is delivered through the callback cached in
        /// GetResidentListingByNationalityOperationCompleted, together with the supplied userState.
        /// </summary>
        public void GetResidentListingByNationalityAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, object userState) {
            // The delegate is created on first use and shared by later calls.
            if ((this.GetResidentListingByNationalityOperationCompleted == null)) {
                this.GetResidentListingByNationalityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentListingByNationalityOperationCompleted);
            }
            // The seven-element order must match the blocking call.
            this.InvokeAsync("GetResidentListingByNationality", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, this.GetResidentListingByNationalityOperationCompleted, userState);
        }
    }
}
