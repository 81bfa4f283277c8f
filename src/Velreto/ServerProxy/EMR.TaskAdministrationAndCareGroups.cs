/*
 * Client-side SOAP calls for task administration, desktop, care-group assignment, care-group
 * assignee and facility shift operations, each offered three ways: a blocking call, a Begin/End
 * pair, and an event-based Async call. Every path packs its arguments into an object array in
 * signature order and passes it, with the operation name, to the SoapHttpClientProtocol base,
 * which serializes the request and hands back the reply values. Select-style calls read a DataSet
 * from the first reply slot, while update-style calls return nothing. The Async calls lazily
 * create one SendOrPostCallback per operation and cache it for reuse. Completion then flows
 * through a private handler that raises the public Completed event only when something has
 * subscribed.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class EMR : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// A C# event with no subscribers holds null, so any code that raises one of these must
        /// test it first, as the completion handlers further down do with their own events; each
        /// delegate type fixes the event-args type subscribers receive.
        /// </summary>
        public event EMRChartUploadDocumentCompletedEventHandler EMRChartUploadDocumentCompleted;
        
        public event EMRChartCategorySortCompletedEventHandler EMRChartCategorySortCompleted;
        
        public event EMRGlobalAdmin_UpdateCompletedEventHandler EMRGlobalAdmin_UpdateCompleted;
        
        public event EMRChartCategoryDeleteCompletedEventHandler EMRChartCategoryDeleteCompleted;
        
        public event EMRGlobalAdmin_SelectCompletedEventHandler EMRGlobalAdmin_SelectCompleted;
        
        public event EMRChartDocumentCategoryMaintCompletedEventHandler EMRChartDocumentCategoryMaintCompleted;
        
        public event EMRBUDocumentFilterSelectCompletedEventHandler EMRBUDocumentFilterSelectCompleted;
        
        public event EMRBUDocumentFilterUpdateCompletedEventHandler EMRBUDocumentFilterUpdateCompleted;
        
        public event GetEMRDashboardSizesCompletedEventHandler GetEMRDashboardSizesCompleted;

        public event GetDashboardAssignmentSectionsCompletedEventHandler GetDashboardAssignmentSectionsCompleted;

        public event GetEMRDataDetailCompletedEventHandler GetEMRDataDetailCompleted;
        
        public event GetEMRDashboardAssignmentListCompletedEventHandler GetEMRDashboardAssignmentListCompleted;
        
        public event GetEMRFacilityDashboardsCompletedEventHandler GetEMRFacilityDashboardsCompleted;
        
        public event SetEMRDashboardAssignmentCompletedEventHandler SetEMRDashboardAssignmentCompleted;
        
        public event GetEMRDashboardTemplatesCompletedEventHandler GetEMRDashboardTemplatesCompleted;
        
        public event GetEMRDashboardListCompletedEventHandler GetEMRDashboardListCompleted;
        
        public event GetEMRDashboardCompletedEventHandler GetEMRDashboardCompleted;
        
        public event GetEMRChartListCompletedEventHandler GetEMRChartListCompleted;
        
        public event GetEMRChartCompletedEventHandler GetEMRChartCompleted;
        
        public event EMRChartSaveCompletedEventHandler EMRChartSaveCompleted;
        
        public event EMRDashboardSaveCompletedEventHandler EMRDashboardSaveCompleted;
        
        public event EMRGetDashboardCountByChartCompletedEventHandler EMRGetDashboardCountByChartCompleted;
        
        public event GetEMRChartTemplatesCompletedEventHandler GetEMRChartTemplatesCompleted;
        
        public event EMRDataSummarySelectListCompletedEventHandler EMRDataSummarySelectListCompleted;
        
        public event EMRChartReadOnlyFieldUpdateCompletedEventHandler EMRChartReadOnlyFieldUpdateCompleted;
        
        public event EMRProcessChartROFieldsCompletedEventHandler EMRProcessChartROFieldsCompleted;

        public event EMRChartSpecialListSelectCompletedEventHandler EMRChartSpecialListSelectCompleted;
        
        public event GetEMRReportViewListCompletedEventHandler GetEMRReportViewListCompleted;
        
        public event GetEMRReportViewCompletedEventHandler GetEMRReportViewCompleted;
        
        public event EMRReportViewSaveCompletedEventHandler EMRReportViewSaveCompleted;
        
        public event EMRReportCategorySelectCompletedEventHandler EMRReportCategorySelectCompleted;
        
        public event EMRReportCategoryAssignmentSaveCompletedEventHandler EMRReportCategoryAssignmentSaveCompleted;
        
        public event EMRReportCategorySelectAvailableCompletedEventHandler EMRReportCategorySelectAvailableCompleted;
        
        public event EMRReadOnlyFieldsDocumentSelectCompletedEventHandler EMRReadOnlyFieldsDocumentSelectCompleted;
        
        public event EMRReadOnlyFieldsDocumentsSelectCompletedEventHandler EMRReadOnlyFieldsDocumentsSelectCompleted;
        
        public event EMRReadOnlyFieldMappingUpdateCompletedEventHandler EMRReadOnlyFieldMappingUpdateCompleted;
        
        public event EMRLinkLabelDocmentSelectCompletedEventHandler EMRLinkLabelDocmentSelectCompleted;
        
        public event EMRLinkLabelDocumentsSelectCompletedEventHandler EMRLinkLabelDocumentsSelectCompleted;
        
        public event EMRLinkLabelMappingUpdateCompletedEventHandler EMRLinkLabelMappingUpdateCompleted;
        
        public event EMRDocumentProcessLinkCompletedEventHandler EMRDocumentProcessLinkCompleted;
        
        public event EMRFacilityDataMapping_SelectCompletedEventHandler EMRFacilityDataMapping_SelectCompleted;
        
        public event EMRFacilityDataMapping_UpdateCompletedEventHandler EMRFacilityDataMapping_UpdateCompleted;
        
        public event PrintDocCompletedEventHandler PrintDocCompleted;
        
        public event GenerateTemplateCompletedEventHandler GenerateTemplateCompleted;
        
        public event GetPresentationCompletedEventHandler GetPresentationCompleted;
        
        public event GetSchemaCompletedEventHandler GetSchemaCompleted;
        
        public event GetDefaultDocumentCompletedEventHandler GetDefaultDocumentCompleted;
        
        public event ProcessFacilityFieldsCompletedEventHandler ProcessFacilityFieldsCompleted;
        
        public event ProcessROFieldsCompletedEventHandler ProcessROFieldsCompleted;
        
        public event GetROFieldTypeCompletedEventHandler GetROFieldTypeCompleted;
        
        public event GetDocumentCompletedEventHandler GetDocumentCompleted;
        
        public event GetDocumentInfoCompletedEventHandler GetDocumentInfoCompleted;
        
        public event GetDocumentTemplateInfoCompletedEventHandler GetDocumentTemplateInfoCompleted;
        
        public event DocumentGroupAdminSelectCompletedEventHandler DocumentGroupAdminSelectCompleted;
        
        public event DocumentGroupAdminUpdateCompletedEventHandler DocumentGroupAdminUpdateCompleted;
        
        public event LockCheckCompletedEventHandler LockCheckCompleted;
        
        public event LockClearCompletedEventHandler LockClearCompleted;
        
        public event DeleteDocumentCompletedEventHandler DeleteDocumentCompleted;
        
        public event RestoreDocumentCompletedEventHandler RestoreDocumentCompleted;
        
        public event SaveDocumentCompletedEventHandler SaveDocumentCompleted;
        
        public event EMRDataDetailAdminUpdateCompletedEventHandler EMRDataDetailAdminUpdateCompleted;
        
        public event EMRDataDetailAdminDeleteCompletedEventHandler EMRDataDetailAdminDeleteCompleted;

        public event EMRDataDetailAdminSelectCompletedEventHandler EMRDataDetailAdminSelectCompleted;
        
        public event EMRDataDetailAdminCondSelectCompletedEventHandler EMRDataDetailAdminCondSelectCompleted;
        
        public event EMRDataSummaryAdminSelectCompletedEventHandler EMRDataSummaryAdminSelectCompleted;
        
        public event EMRDataCombinedAdminSelectCompletedEventHandler EMRDataCombinedAdminSelectCompleted;
        
        public event EMRDataSummarySelectDataCompletedEventHandler EMRDataSummarySelectDataCompleted;
        
        public event EMRDataSummarySelectCompletedEventHandler EMRDataSummarySelectCompleted;
        
        public event EMRDataSummaryDetailRelationCompletedEventHandler EMRDataSummaryDetailRelationCompleted;
        
        public event EMRScheduleSelectCompletedEventHandler EMRScheduleSelectCompleted;
        
        public event EMRScheduleOrderSelectCompletedEventHandler EMRScheduleOrderSelectCompleted;
        
        public event EMRMedicationScheduleUpdateCompletedEventHandler EMRMedicationScheduleUpdateCompleted;
        
        public event EMRScheduleInsertCompletedEventHandler EMRScheduleInsertCompleted;
        
        public event EMRScheduleEndTaskCompletedEventHandler EMRScheduleEndTaskCompleted;
        
        public event EMRDataCombinedAdminSelectSingleCompletedEventHandler EMRDataCombinedAdminSelectSingleCompleted;
        
        public event EMRDataSummaryAdminUpdateCompletedEventHandler EMRDataSummaryAdminUpdateCompleted;

        public event EMRDataSummaryAdminDeleteCompletedEventHandler EMRDataSummaryAdminDeleteCompleted;
        
        public event EMRDataDetailAdminCondUpdateCompletedEventHandler EMRDataDetailAdminCondUpdateCompleted;
        
        public event ResidentInformationPrintSelectCompletedEventHandler ResidentInformationPrintSelectCompleted;
        
        public event ResidentInformationSelectCompletedEventHandler ResidentInformationSelectCompleted;
        
        public event SecurityAccessAdminSelectCompletedEventHandler SecurityAccessAdminSelectCompleted;
        
        public event SecurityAccessAdminUpdateCompletedEventHandler SecurityAccessAdminUpdateCompleted;
        
        public event SecurityDocumentAdminSelectCompletedEventHandler SecurityDocumentAdminSelectCompleted;
        
        public event SecurityDocumentAdminUpdateCompletedEventHandler SecurityDocumentAdminUpdateCompleted;
        
        public event SecurityResidentAdminSelectCompletedEventHandler SecurityResidentAdminSelectCompleted;
        
        public event SecurityDocumentSelectCompletedEventHandler SecurityDocumentSelectCompleted;
        
        public event SecurityFunctionalitySelectCompletedEventHandler SecurityFunctionalitySelectCompleted;
        
        public event SecurityResidentAdminUpdateCompletedEventHandler SecurityResidentAdminUpdateCompleted;
        
        public event SelectRoleLeadsByUserCompletedEventHandler SelectRoleLeadsByUserCompleted;
        
        public event MessageTextSelectByIdCompletedEventHandler MessageTextSelectByIdCompleted;

        public event MessageSelectCompletedEventHandler MessageSelectCompleted;
        
        public event MessageSingleSelectCompletedEventHandler MessageSingleSelectCompleted;
        
        public event TaskListSelectCompletedEventHandler TaskListSelectCompleted;
        
        public event DocumentListSelectCompletedEventHandler DocumentListSelectCompleted;
        
        public event ClearResidentPhotoCompletedEventHandler ClearResidentPhotoCompleted;
        
        public event DocumentHistorySelectCompletedEventHandler DocumentHistorySelectCompleted;
        
        public event EMRFilterAdminSelectCompletedEventHandler EMRFilterAdminSelectCompleted;
        
        public event EMRPermRecordAdminSelectCompletedEventHandler EMRPermRecordAdminSelectCompleted;
        
        public event EMRFilterAdminUpdateCompletedEventHandler EMRFilterAdminUpdateCompleted;
        
        public event EMRPermRecordAdminUpdateCompletedEventHandler EMRPermRecordAdminUpdateCompleted;
        
        public event EMRPermRecordUpdateCompletedEventHandler EMRPermRecordUpdateCompleted;
        
        public event ChartBaseSelectCompletedEventHandler ChartBaseSelectCompleted;
        
        public event ChartSelectCompletedEventHandler ChartSelectCompleted;
        
        public event EMRBUChartSelectCompletedEventHandler EMRBUChartSelectCompleted;
        
        public event ChartReportSelectCompletedEventHandler ChartReportSelectCompleted;
        
        public event EMRWFEventsSelectCompletedEventHandler EMRWFEventsSelectCompleted;
        
        public event EMRWFInsertQueueCompletedEventHandler EMRWFInsertQueueCompleted;

        public event EMRScheduleDeleteCompletedEventHandler EMRScheduleDeleteCompleted;
        
        public event EMRWFUpdateMessageStatusCompletedEventHandler EMRWFUpdateMessageStatusCompleted;
        
        public event EMRWFWorkflowSelectCompletedEventHandler EMRWFWorkflowSelectCompleted;
        
        public event EMRWFWorkflowSelectAllCompletedEventHandler EMRWFWorkflowSelectAllCompleted;
        
        public event EMRWFCheckEventLockCompletedEventHandler EMRWFCheckEventLockCompleted;
        
        public event EMRWFApplyEventLockCompletedEventHandler EMRWFApplyEventLockCompleted;
        
        public event EMRWFWorkflowUpdateProcessOrderCompletedEventHandler EMRWFWorkflowUpdateProcessOrderCompleted;
        
        public event EMRWFWorkflowItemSelectCompletedEventHandler EMRWFWorkflowItemSelectCompleted;
        
        public event EMRWFRoleAdminSelectCompletedEventHandler EMRWFRoleAdminSelectCompleted;

        public event EMRWFUserRoleAdminSelectCompletedEventHandler EMRWFUserRoleAdminSelectCompleted;
        
        public event EMRWFUserRoleAdminDeleteCompletedEventHandler EMRWFUserRoleAdminDeleteCompleted;
        
        public event EMRWFUserRoleAdminUpdateCompletedEventHandler EMRWFUserRoleAdminUpdateCompleted;
        
        public event EMRWFRoleAdminDeleteCompletedEventHandler EMRWFRoleAdminDeleteCompleted;
        
        public event EMRWFRoleAdminUpdateCompletedEventHandler EMRWFRoleAdminUpdateCompleted;
        
        public event EMRWFUserRolesSelectCompletedEventHandler EMRWFUserRolesSelectCompleted;
        
        /// <summary>
        /// The attribute supplies the SOAP action and namespaces. With Literal use and Wrapped
        /// style, the request body is one element named after the operation, holding one child per
        /// parameter named after the C# parameter. Renaming FacilityID or Key here therefore
        /// changes the message the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskAdministration_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRTaskAdministration_Select(int FacilityID, string Key) {
            // Invoke finds this method by the name string and serializes the array positionally
            // against its parameters, so the string must equal the method name and the array must
            // follow the signature order; a SOAP fault or transport failure is thrown from this
            // line.
            object[] results = this.Invoke("EMRTaskAdministration_Select", new object[] {
                        FacilityID,
                        Key});
            // Slot zero holds the deserialized return value; a null there casts to a null DataSet
            // rather than throwing, so callers receive null in that case.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request without blocking. The optional callback runs when the reply
        /// arrives, and asyncState comes back through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginEMRTaskAdministration_Select(int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRTaskAdministration_Select", new object[] {
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from the matching Begin call; EndInvoke waits if the call is
        /// still running and rethrows any fault or transport error that ended it.
        /// </summary>
        public System.Data.DataSet EndEMRTaskAdministration_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState. The base class keys pending async calls by state, and null is
        /// stored as a shared token, so a second stateless call of this kind while one is pending
        /// is rejected with an exception.
        /// </summary>
        public void EMRTaskAdministration_SelectAsync(int FacilityID, string Key) {
            this.EMRTaskAdministration_SelectAsync(FacilityID, Key, null);
        }
        
        /// <summary>
        /// userState comes back in the completion event args and identifies the call to
        /// CancelAsync; it must be unique among this proxy's pending async calls.
        /// </summary>
        public void EMRTaskAdministration_SelectAsync(int FacilityID, string Key, object userState) {
            // The callback delegate is created on first use and kept in a field, so later calls
            // reuse one instance instead of allocating a new one each time.
            if ((this.EMRTaskAdministration_SelectOperationCompleted == null)) {
                this.EMRTaskAdministration_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRTaskAdministration_SelectOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply arrives, the callback is posted through
            // the synchronization context captured at this call, so in a UI application the
            // handler below runs on the thread that started the call.
            this.InvokeAsync("EMRTaskAdministration_Select", new object[] {
                        FacilityID,
                        Key}, this.EMRTaskAdministration_SelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs that the base class built for this call and
        /// converts it into the typed event this operation exposes.
        /// </summary>
        private void OnEMRTaskAdministration_SelectOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is dropped silently;
            // subscribing after completion does not replay it.
            if ((this.EMRTaskAdministration_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is handed over as the raw reply array along with Error, Cancelled and
                // UserState, so a failed or cancelled call still raises the event, with Error or
                // Cancelled set for subscribers to check.
                this.EMRTaskAdministration_SelectCompleted(this, new EMRTaskAdministration_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the select call, but the operation returns nothing, so no reply value is
        /// read.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskAdministration_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRTaskAdministration_Update(System.Data.DataSet dsUpdate, int FacilityID, string Key) {
            // dsUpdate is serialized as it stands when this line runs, and what the server
            // receives is its content at that moment. Invoke's return array is discarded because
            // the operation has no result. Failures still throw here.
            this.Invoke("EMRTaskAdministration_Update", new object[] {
                        dsUpdate,
                        FacilityID,
                        Key});
        }
        
        /// <summary>
        /// The callback and state follow the three data parameters, and the array keeps the
        /// synchronous call's order of dsUpdate, FacilityID, Key.
        /// </summary>
        public System.IAsyncResult BeginEMRTaskAdministration_Update(System.Data.DataSet dsUpdate, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRTaskAdministration_Update", new object[] {
                        dsUpdate,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing but should still be called: it is the only place where a fault from the
        /// Begin path surfaces, since EndInvoke rethrows it.
        /// </summary>
        public void EndEMRTaskAdministration_Update(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null userState, so only one such stateless update may be pending on this proxy at a
        /// time.
        /// </summary>
        public void EMRTaskAdministration_UpdateAsync(System.Data.DataSet dsUpdate, int FacilityID, string Key) {
            this.EMRTaskAdministration_UpdateAsync(dsUpdate, FacilityID, Key, null);
        }
        
        /// <summary>
        /// The DataSet is not serialized until the request is actually sent, so changing dsUpdate
        /// after this returns may alter what goes over the wire.
        /// </summary>
        public void EMRTaskAdministration_UpdateAsync(System.Data.DataSet dsUpdate, int FacilityID, string Key, object userState) {
            // Lazy creation keeps the delegate cached for every later update call on this proxy
            // instance.
            if ((this.EMRTaskAdministration_UpdateOperationCompleted == null)) {
                this.EMRTaskAdministration_UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRTaskAdministration_UpdateOperationCompleted);
            }
            // Same dsUpdate, FacilityID, Key order as the blocking call; the completion is posted
            // to the captured synchronization context.
            this.InvokeAsync("EMRTaskAdministration_Update", new object[] {
                        dsUpdate,
                        FacilityID,
                        Key}, this.EMRTaskAdministration_UpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Update completions carry no result, so subscribers get a plain AsyncCompletedEventArgs
        /// exposing only Error, Cancelled and UserState.
        /// </summary>
        private void OnEMRTaskAdministration_UpdateOperationCompleted(object arg) {
            if ((this.EMRTaskAdministration_UpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results from invokeArgs is ignored here; only the error, cancellation flag and
                // caller's state reach subscribers.
                this.EMRTaskAdministration_UpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same SOAP binding pattern as task administration, under its own action name; this
        /// operation takes only FacilityID and Key.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDesktopSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDesktopSelect(int FacilityID, string Key) {
            // Two arguments in signature order; the string passed to Invoke must match this
            // method's name for the base class to find its SOAP metadata.
            object[] results = this.Invoke("EMRDesktopSelect", new object[] {
                        FacilityID,
                        Key});
            // The DataSet comes from slot zero of the reply; a null reply value gives a null
            // result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form; the name string is the same one the blocking call uses, so both paths
        /// send an identical message.
        /// </summary>
        public System.IAsyncResult BeginEMRDesktopSelect(int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRDesktopSelect", new object[] {
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call finishes if it has not yet, then returns the DataSet or rethrows
        /// the call's failure.
        /// </summary>
        public System.Data.DataSet EndEMRDesktopSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload, limited to one pending stateless call of this kind per proxy.
        /// </summary>
        public void EMRDesktopSelectAsync(int FacilityID, string Key) {
            this.EMRDesktopSelectAsync(FacilityID, Key, null);
        }
        
        /// <summary>
        /// Distinct userState values let several desktop requests run at once and be told apart in
        /// the completion event.
        /// </summary>
        public void EMRDesktopSelectAsync(int FacilityID, string Key, object userState) {
            // Created once and reused for every later call on this instance.
            if ((this.EMRDesktopSelectOperationCompleted == null)) {
                this.EMRDesktopSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRDesktopSelectOperationCompleted);
            }
            // Returns immediately; the reply is delivered through the handler below on the
            // captured synchronization context.
            this.InvokeAsync("EMRDesktopSelect", new object[] {
                        FacilityID,
                        Key}, this.EMRDesktopSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion args into the desktop operation's typed args.
        /// </summary>
        private void OnEMRDesktopSelectOperationCompleted(object arg) {
            // Without a subscriber the reply and any error are discarded.
            if ((this.EMRDesktopSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw reply array, so a subscriber reads the DataSet
                // from them only after checking Error and Cancelled.
                this.EMRDesktopSelectCompleted(this, new EMRDesktopSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Care-group assignment lookup narrowed by facility, unit, shift, role and Key; all four
        /// ids are ints, so each is always sent, zeros included.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRCareGroupsAssignment_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRCareGroupsAssignment_Select(int FacilityID, int UnitID, int EMRTaskShiftID, int RoleID, string Key) {
            // Five arguments in signature order; swapping two int parameters in the signature
            // would still compile but send the values under the wrong element names.
            object[] results = this.Invoke("EMRCareGroupsAssignment_Select", new object[] {
                        FacilityID,
                        UnitID,
                        EMRTaskShiftID,
                        RoleID,
                        Key});
            // Reply slot zero holds the assignment DataSet, or null if the service returned none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The five data parameters come before callback and asyncState, in the same order as the
        /// blocking call.
        /// </summary>
        public System.IAsyncResult BeginEMRCareGroupsAssignment_Select(int FacilityID, int UnitID, int EMRTaskShiftID, int RoleID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRCareGroupsAssignment_Select", new object[] {
                        FacilityID,
                        UnitID,
                        EMRTaskShiftID,
                        RoleID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for completion if needed, rethrows the call's failure, or returns the DataSet from
        /// slot zero.
        /// </summary>
        public System.Data.DataSet EndEMRCareGroupsAssignment_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload, allowing only one stateless pending call of this kind at a time.
        /// </summary>
        public void EMRCareGroupsAssignment_SelectAsync(int FacilityID, int UnitID, int EMRTaskShiftID, int RoleID, string Key) {
            this.EMRCareGroupsAssignment_SelectAsync(FacilityID, UnitID, EMRTaskShiftID, RoleID, Key, null);
        }
        
        /// <summary>
        /// Each concurrent request needs its own userState so the base class can track it and the
        /// completion event can report it.
        /// </summary>
        public void EMRCareGroupsAssignment_SelectAsync(int FacilityID, int UnitID, int EMRTaskShiftID, int RoleID, string Key, object userState) {
            // The cached delegate avoids allocating a new callback per request.
            if ((this.EMRCareGroupsAssignment_SelectOperationCompleted == null)) {
                this.EMRCareGroupsAssignment_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRCareGroupsAssignment_SelectOperationCompleted);
            }
            // Array order matches the signature: FacilityID, UnitID, EMRTaskShiftID, RoleID, Key.
            this.InvokeAsync("EMRCareGroupsAssignment_Select", new object[] {
                        FacilityID,
                        UnitID,
                        EMRTaskShiftID,
                        RoleID,
                        Key}, this.EMRCareGroupsAssignment_SelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion into typed assignment results for subscribers.
        /// </summary>
        private void OnEMRCareGroupsAssignment_SelectOperationCompleted(object arg) {
            // A completion with no subscriber is dropped, error included.
            if ((this.EMRCareGroupsAssignment_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled pass through unchanged, so subscribers must check them
                // before reading the result.
                this.EMRCareGroupsAssignment_SelectCompleted(this, new EMRCareGroupsAssignment_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Assignment update; unlike the task administration update, only dsUpdate and Key are
        /// sent, with no FacilityID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRCareGroupsAssignment_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRCareGroupsAssignment_Update(System.Data.DataSet dsUpdate, string Key) {
            // dsUpdate and Key in signature order; the return array is ignored because the
            // operation returns nothing, but faults still throw here.
            this.Invoke("EMRCareGroupsAssignment_Update", new object[] {
                        dsUpdate,
                        Key});
        }
        
        /// <summary>
        /// Non-blocking update; the DataSet is serialized when the request is written, not when
        /// this method is called.
        /// </summary>
        public System.IAsyncResult BeginEMRCareGroupsAssignment_Update(System.Data.DataSet dsUpdate, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRCareGroupsAssignment_Update", new object[] {
                        dsUpdate,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Call it to learn whether the update failed, since EndInvoke rethrows the error.
        /// </summary>
        public void EndEMRCareGroupsAssignment_Update(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-state overload with the one-pending-stateless-call limit.
        /// </summary>
        public void EMRCareGroupsAssignment_UpdateAsync(System.Data.DataSet dsUpdate, string Key) {
            this.EMRCareGroupsAssignment_UpdateAsync(dsUpdate, Key, null);
        }
        
        /// <summary>
        /// Same dsUpdate and Key as the blocking call, plus a state object that must be unique
        /// among pending async calls.
        /// </summary>
        public void EMRCareGroupsAssignment_UpdateAsync(System.Data.DataSet dsUpdate, string Key, object userState) {
            // First use creates the delegate; later update calls reuse it.
            if ((this.EMRCareGroupsAssignment_UpdateOperationCompleted == null)) {
                this.EMRCareGroupsAssignment_UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRCareGroupsAssignment_UpdateOperationCompleted);
            }
            // Returns immediately; the completion comes back through the handler below.
            this.InvokeAsync("EMRCareGroupsAssignment_Update", new object[] {
                        dsUpdate,
                        Key}, this.EMRCareGroupsAssignment_UpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// No result is read for updates; only the outcome fields are forwarded.
        /// </summary>
        private void OnEMRCareGroupsAssignment_UpdateOperationCompleted(object arg) {
            // Without a subscriber, a failed update goes unnoticed on this path.
            if ((this.EMRCareGroupsAssignment_UpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs, because no result exists to expose.
                this.EMRCareGroupsAssignment_UpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Assignee lookup takes the same four ids as the assignment select plus
        /// EMRCareGroupTemplateID, six parameters in all, each an element in the wrapped request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRCareGroupsAssignees_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRCareGroupsAssignees_Select(int FacilityID, int UnitID, int EMRTaskShiftID, int RoleID, int EMRCareGroupTemplateID, string Key) {
            // Six arguments in signature order, with the template id placed between RoleID and
            // Key.
            object[] results = this.Invoke("EMRCareGroupsAssignees_Select", new object[] {
                        FacilityID,
                        UnitID,
                        EMRTaskShiftID,
                        RoleID,
                        EMRCareGroupTemplateID,
                        Key});
            // The assignee DataSet comes from slot zero, null if none was returned.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The six data parameters precede callback and asyncState; the array must mirror the
        /// signature.
        /// </summary>
        public System.IAsyncResult BeginEMRCareGroupsAssignees_Select(int FacilityID, int UnitID, int EMRTaskShiftID, int RoleID, int EMRCareGroupTemplateID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRCareGroupsAssignees_Select", new object[] {
                        FacilityID,
                        UnitID,
                        EMRTaskShiftID,
                        RoleID,
                        EMRCareGroupTemplateID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until finished, then returns the DataSet or rethrows the failure.
        /// </summary>
        public System.Data.DataSet EndEMRCareGroupsAssignees_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards all six values with a null state.
        /// </summary>
        public void EMRCareGroupsAssignees_SelectAsync(int FacilityID, int UnitID, int EMRTaskShiftID, int RoleID, int EMRCareGroupTemplateID, string Key) {
            this.EMRCareGroupsAssignees_SelectAsync(FacilityID, UnitID, EMRTaskShiftID, RoleID, EMRCareGroupTemplateID, Key, null);
        }
        
        /// <summary>
        /// userState must be unique among this proxy's pending async calls, or the base class
        /// rejects the call.
        /// </summary>
        public void EMRCareGroupsAssignees_SelectAsync(int FacilityID, int UnitID, int EMRTaskShiftID, int RoleID, int EMRCareGroupTemplateID, string Key, object userState) {
            // One cached delegate serves every assignee select on this instance.
            if ((this.EMRCareGroupsAssignees_SelectOperationCompleted == null)) {
                this.EMRCareGroupsAssignees_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRCareGroupsAssignees_SelectOperationCompleted);
            }
            // Same six-value order as the blocking call; returns before the reply arrives.
            this.InvokeAsync("EMRCareGroupsAssignees_Select", new object[] {
                        FacilityID,
                        UnitID,
                        EMRTaskShiftID,
                        RoleID,
                        EMRCareGroupTemplateID,
                        Key}, this.EMRCareGroupsAssignees_SelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in the assignee operation's typed args.
        /// </summary>
        private void OnEMRCareGroupsAssignees_SelectOperationCompleted(object arg) {
            // Dropped if nobody is subscribed.
            if ((this.EMRCareGroupsAssignees_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw reply array goes to the typed args together with Error and Cancelled,
                // which subscribers check before reading the result.
                this.EMRCareGroupsAssignees_SelectCompleted(this, new EMRCareGroupsAssignees_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Assignee update with the same shape as the assignment update: a DataSet and Key, with no
        /// return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRCareGroupsAssignees_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRCareGroupsAssignees_Update(System.Data.DataSet dsUpdate, string Key) {
            // Faults throw from here; the discarded return array holds nothing useful for a void
            // operation.
            this.Invoke("EMRCareGroupsAssignees_Update", new object[] {
                        dsUpdate,
                        Key});
        }
        
        /// <summary>
        /// Non-blocking form; pair it with EndEMRCareGroupsAssignees_Update to observe errors.
        /// </summary>
        public System.IAsyncResult BeginEMRCareGroupsAssignees_Update(System.Data.DataSet dsUpdate, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EMRCareGroupsAssignees_Update", new object[] {
                        dsUpdate,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if needed and rethrows any failure from the call.
        /// </summary>
        public void EndEMRCareGroupsAssignees_Update(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null state, so at most one stateless assignee update may be pending at a time.
        /// </summary>
        public void EMRCareGroupsAssignees_UpdateAsync(System.Data.DataSet dsUpdate, string Key) {
            this.EMRCareGroupsAssignees_UpdateAsync(dsUpdate, Key, null);
        }
        
        /// <summary>
        /// The state object identifies this update in its completion event and to CancelAsync.
        /// </summary>
        public void EMRCareGroupsAssignees_UpdateAsync(System.Data.DataSet dsUpdate, string Key, object userState) {
            // The delegate is created only once per proxy instance.
            if ((this.EMRCareGroupsAssignees_UpdateOperationCompleted == null)) {
                this.EMRCareGroupsAssignees_UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMRCareGroupsAssignees_UpdateOperationCompleted);
            }
            // Returns at once; the completion is posted to the captured synchronization context.
            this.InvokeAsync("EMRCareGroupsAssignees_Update", new object[] {
                        dsUpdate,
                        Key}, this.EMRCareGroupsAssignees_UpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards only the outcome, since the operation has no result.
        /// </summary>
        private void OnEMRCareGroupsAssignees_UpdateOperationCompleted(object arg) {
            // A failure with no subscriber is lost on this path.
            if ((this.EMRCareGroupsAssignees_UpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs carrying Error, Cancelled and UserState.
                this.EMRCareGroupsAssignees_UpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Shift list lookup for one facility, taking only FacilityID and Key.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityShiftList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityShiftList(int FacilityID, string Key) {
            // FacilityID then Key, matching the signature, as Invoke requires.
            object[] results = this.Invoke("GetFacilityShiftList", new object[] {
                        FacilityID,
                        Key});
            // Slot zero holds the shift DataSet, or null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The Begin form sends the same message as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginGetFacilityShiftList(int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFacilityShiftList", new object[] {
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataSet once the call finishes, rethrowing its failure if it had one.
        /// </summary>
        public System.Data.DataSet EndGetFacilityShiftList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload with the one-pending-stateless-call limit.
        /// </summary>
        public void GetFacilityShiftListAsync(int FacilityID, string Key) {
            this.GetFacilityShiftListAsync(FacilityID, Key, null);
        }
        
        /// <summary>
        /// A unique userState allows concurrent shift-list requests.
        /// </summary>
        public void GetFacilityShiftListAsync(int FacilityID, string Key, object userState) {
            // The cached delegate is reused across calls.
            if ((this.GetFacilityShiftListOperationCompleted == null)) {
                this.GetFacilityShiftListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFacilityShiftListOperationCompleted);
            }
            // Non-blocking; the handler below receives the reply on the captured context.
            this.InvokeAsync("GetFacilityShiftList", new object[] {
                        FacilityID,
                        Key}, this.GetFacilityShiftListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion into typed shift-list args.
        /// </summary>
        private void OnGetFacilityShiftListOperationCompleted(object arg) {
            // Nothing is raised if no handler is attached.
            if ((this.GetFacilityShiftListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers get the raw results with Error and Cancelled and should check both
                // before reading the DataSet.
                this.GetFacilityShiftListCompleted(this, new GetFacilityShiftListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
