#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EMRSoap", Namespace="http://tempuri.org/")]
    public partial class EMR : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback EMRTaskAdministration_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskAdministration_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDesktopSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRCareGroupsAssignment_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRCareGroupsAssignment_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRCareGroupsAssignees_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRCareGroupsAssignees_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityShiftListOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaskManagerDocumentationSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaskManagerStatusSingleSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaskManagerSelectOperationCompleted;

        private System.Threading.SendOrPostCallback TaskManagerInitializeSelectOperationCompleted;

        private System.Threading.SendOrPostCallback EMRTaskCriteriaSelectOperationCompleted;

        private System.Threading.SendOrPostCallback EMRCareGroupTemplate_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRDocumentType_BaseSelectOperationCompleted;

        private System.Threading.SendOrPostCallback xEMRDocumentType_SelectOperationCompleted;

        private System.Threading.SendOrPostCallback xEMRDocumentType_SystemUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback EMRFormLinkLabelMapping_SystemUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback EMRFormReadOnlyFieldMapping_SystemUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRDocumentType_SetVersionNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRDocumentType_AssignSysIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRDocumentGroupType_AssignSysIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRDocumentGroupType_BaseListOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRDocumentGroupType_BaseSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRDocumentGroupType_SetVersionNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRDocumentGroupType_SystemUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRDocumentGroupType_FormUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback EMRDataDetail_BaseListOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataDetail_BaseSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataDetail_SystemUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataDetail_SetVersionNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataDetail_AssignSysIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummary_BaseListOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRBaseManagerSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummary_BaseSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummary_SystemUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummary_SetVersionNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummary_AssignSysIDOperationCompleted;

        private System.Threading.SendOrPostCallback EMRDataDetailSummaryCondition_SystemUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReportView_BaseListOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReportView_BaseSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReportView_SystemUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReportView_SetVersionNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReportView_AssignSysIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChart_BaseListOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChart_BaseSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChart_SystemUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChart_SetVersionNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChart_AssignSysIDOperationCompleted;

        private System.Threading.SendOrPostCallback EMRDashboard_AssignSysIDOperationCompleted;

        private System.Threading.SendOrPostCallback EMRDashboard_BaseListOperationCompleted;

        private System.Threading.SendOrPostCallback EMRDashboard_BaseSelectOperationCompleted;

        private System.Threading.SendOrPostCallback EMRDashboard_SetVersionNumberOperationCompleted;

        private System.Threading.SendOrPostCallback EMRDashboard_SystemUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback EMRWFWorkflowRecordStatusUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback EMRWFWorkflowUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFConditionUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFConditionSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFGetActionTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFGetSingleActionOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFActionSelectOperationCompleted;

        private System.Threading.SendOrPostCallback EMRWFActionUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFGetFacilityUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFGetRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFUpdateWorkflowActionOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFActionDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFLibrarySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFRuleSetUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFRuleSetRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRSetMyInboxOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRGetMyInboxOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRGetMyFormsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRSetMyFormsOperationCompleted;

        private System.Threading.SendOrPostCallback EMRGetMyFormsOperationCompleted;

        private System.Threading.SendOrPostCallback EMRSetTaskManagerPrefsOperationCompleted;

        private System.Threading.SendOrPostCallback EMRGetTaskManagerPrefsOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFEventDataSetBuilderOperationCompleted;

        private System.Threading.SendOrPostCallback EMRWFEpisodeTokensSelectOperationCompleted;

        private System.Threading.SendOrPostCallback ActiveResidentSelectOperationCompleted;

        private System.Threading.SendOrPostCallback BUActiveResidentSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CareGroupSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnlockDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback TaskUpdateRecipientListOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaskDetailOptionsSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFChartDocumentAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFChartDocumentMaintOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFChartDocumentUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFChartDocumentCategory_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFChartCategory_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChartCategoryDocuments_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDocuments_SelectOperationCompleted;

        private System.Threading.SendOrPostCallback EMRDocumentTypeSelectListOperationCompleted;

        private System.Threading.SendOrPostCallback EMRChartUploadDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChartCategorySortOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRGlobalAdmin_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChartCategoryDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRGlobalAdmin_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChartDocumentCategoryMaintOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRBUDocumentFilterSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRBUDocumentFilterUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRDashboardSizesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDashboardAssignmentSectionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRDataDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRDashboardAssignmentListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRFacilityDashboardsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetEMRDashboardAssignmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRDashboardTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRDashboardListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRDashboardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRChartListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRChartOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChartSaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDashboardSaveOperationCompleted;

        private System.Threading.SendOrPostCallback EMRGetDashboardCountByChartOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRChartTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummarySelectListOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChartReadOnlyFieldUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRProcessChartROFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRChartSpecialListSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRReportViewListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEMRReportViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReportViewSaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReportCategorySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReportCategoryAssignmentSaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReportCategorySelectAvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReadOnlyFieldsDocumentSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReadOnlyFieldsDocumentsSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRReadOnlyFieldMappingUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRLinkLabelDocmentSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRLinkLabelDocumentsSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRLinkLabelMappingUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDocumentProcessLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRFacilityDataMapping_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRFacilityDataMapping_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintDocOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPresentationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSchemaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDefaultDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessFacilityFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessROFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetROFieldTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentTemplateInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentGroupAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentGroupAdminUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback LockCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback LockClearOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RestoreDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataDetailAdminUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataDetailAdminDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataDetailAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataDetailAdminCondSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummaryAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataCombinedAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummarySelectDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummarySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummaryDetailRelationOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRScheduleSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRScheduleOrderSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRMedicationScheduleUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRScheduleInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRScheduleEndTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataCombinedAdminSelectSingleOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummaryAdminUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataSummaryAdminDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRDataDetailAdminCondUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResidentInformationPrintSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResidentInformationSelectOperationCompleted;

        private System.Threading.SendOrPostCallback SecurityAccessAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SecurityAccessAdminUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SecurityDocumentAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SecurityDocumentAdminUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SecurityResidentAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SecurityDocumentSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SecurityFunctionalitySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SecurityResidentAdminUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelectRoleLeadsByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback MessageTextSelectByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback MessageSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback MessageSingleSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaskListSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentListSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearResidentPhotoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentHistorySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRFilterAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRPermRecordAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRFilterAdminUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback EMRPermRecordAdminUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback EMRPermRecordUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChartBaseSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChartSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRBUChartSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChartReportSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFEventsSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFInsertQueueOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRScheduleDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFUpdateMessageStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFWorkflowSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFWorkflowSelectAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFCheckEventLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFApplyEventLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFWorkflowUpdateProcessOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFWorkflowItemSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFRoleAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFUserRoleAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFUserRoleAdminDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFUserRoleAdminUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRWFRoleAdminDeleteOperationCompleted;

        private System.Threading.SendOrPostCallback EMRWFRoleAdminUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback EMRWFUserRolesSelectOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public EMR() {
            this.Url = "http://development.example/webservice/emr.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event EMRTaskAdministration_SelectCompletedEventHandler EMRTaskAdministration_SelectCompleted;
        
        /// <remarks/>
        public event EMRTaskAdministration_UpdateCompletedEventHandler EMRTaskAdministration_UpdateCompleted;
        
        /// <remarks/>
        public event EMRDesktopSelectCompletedEventHandler EMRDesktopSelectCompleted;
        
        /// <remarks/>
        public event EMRCareGroupsAssignment_SelectCompletedEventHandler EMRCareGroupsAssignment_SelectCompleted;
        
        /// <remarks/>
        public event EMRCareGroupsAssignment_UpdateCompletedEventHandler EMRCareGroupsAssignment_UpdateCompleted;
        
        /// <remarks/>
        public event EMRCareGroupsAssignees_SelectCompletedEventHandler EMRCareGroupsAssignees_SelectCompleted;
        
        /// <remarks/>
        public event EMRCareGroupsAssignees_UpdateCompletedEventHandler EMRCareGroupsAssignees_UpdateCompleted;
        
        /// <remarks/>
        public event GetFacilityShiftListCompletedEventHandler GetFacilityShiftListCompleted;
        
        /// <remarks/>
        public event TaskManagerDocumentationSelectCompletedEventHandler TaskManagerDocumentationSelectCompleted;
        
        /// <remarks/>
        public event TaskManagerStatusSingleSelectCompletedEventHandler TaskManagerStatusSingleSelectCompleted;
        
        /// <remarks/>
        public event TaskManagerSelectCompletedEventHandler TaskManagerSelectCompleted;
        
        /// <remarks/>
        public event TaskManagerInitializeSelectCompletedEventHandler TaskManagerInitializeSelectCompleted;
        
        /// <remarks/>
        public event EMRTaskCriteriaSelectCompletedEventHandler EMRTaskCriteriaSelectCompleted;
        
        /// <remarks/>
        public event EMRCareGroupTemplate_UpdateCompletedEventHandler EMRCareGroupTemplate_UpdateCompleted;
        
        /// <remarks/>
        public event xEMRDocumentType_BaseSelectCompletedEventHandler xEMRDocumentType_BaseSelectCompleted;
        
        /// <remarks/>
        public event xEMRDocumentType_SelectCompletedEventHandler xEMRDocumentType_SelectCompleted;
        
        /// <remarks/>
        public event xEMRDocumentType_SystemUpdateCompletedEventHandler xEMRDocumentType_SystemUpdateCompleted;
        
        /// <remarks/>
        public event EMRFormLinkLabelMapping_SystemUpdateCompletedEventHandler EMRFormLinkLabelMapping_SystemUpdateCompleted;
        
        /// <remarks/>
        public event EMRFormReadOnlyFieldMapping_SystemUpdateCompletedEventHandler EMRFormReadOnlyFieldMapping_SystemUpdateCompleted;
        
        /// <remarks/>
        public event xEMRDocumentType_SetVersionNumberCompletedEventHandler xEMRDocumentType_SetVersionNumberCompleted;
        
        /// <remarks/>
        public event xEMRDocumentType_AssignSysIDCompletedEventHandler xEMRDocumentType_AssignSysIDCompleted;
        
        /// <remarks/>
        public event xEMRDocumentGroupType_AssignSysIDCompletedEventHandler xEMRDocumentGroupType_AssignSysIDCompleted;
        
        /// <remarks/>
        public event xEMRDocumentGroupType_BaseListCompletedEventHandler xEMRDocumentGroupType_BaseListCompleted;
        
        /// <remarks/>
        public event xEMRDocumentGroupType_BaseSelectCompletedEventHandler xEMRDocumentGroupType_BaseSelectCompleted;
        
        /// <remarks/>
        public event xEMRDocumentGroupType_SetVersionNumberCompletedEventHandler xEMRDocumentGroupType_SetVersionNumberCompleted;
        
        /// <remarks/>
        public event xEMRDocumentGroupType_SystemUpdateCompletedEventHandler xEMRDocumentGroupType_SystemUpdateCompleted;
        
        /// <remarks/>
        public event xEMRDocumentGroupType_FormUpdateCompletedEventHandler xEMRDocumentGroupType_FormUpdateCompleted;
        
        /// <remarks/>
        public event EMRDataDetail_BaseListCompletedEventHandler EMRDataDetail_BaseListCompleted;
        
        /// <remarks/>
        public event EMRDataDetail_BaseSelectCompletedEventHandler EMRDataDetail_BaseSelectCompleted;
        
        /// <remarks/>
        public event EMRDataDetail_SystemUpdateCompletedEventHandler EMRDataDetail_SystemUpdateCompleted;
        
        /// <remarks/>
        public event EMRDataDetail_SetVersionNumberCompletedEventHandler EMRDataDetail_SetVersionNumberCompleted;
        
        /// <remarks/>
        public event EMRDataDetail_AssignSysIDCompletedEventHandler EMRDataDetail_AssignSysIDCompleted;
        
        /// <remarks/>
        public event EMRDataSummary_BaseListCompletedEventHandler EMRDataSummary_BaseListCompleted;
        
        /// <remarks/>
        public event EMRBaseManagerSelectCompletedEventHandler EMRBaseManagerSelectCompleted;
        
        /// <remarks/>
        public event EMRDataSummary_BaseSelectCompletedEventHandler EMRDataSummary_BaseSelectCompleted;
        
        /// <remarks/>
        public event EMRDataSummary_SystemUpdateCompletedEventHandler EMRDataSummary_SystemUpdateCompleted;
        
        /// <remarks/>
        public event EMRDataSummary_SetVersionNumberCompletedEventHandler EMRDataSummary_SetVersionNumberCompleted;
        
        /// <remarks/>
        public event EMRDataSummary_AssignSysIDCompletedEventHandler EMRDataSummary_AssignSysIDCompleted;
        
        /// <remarks/>
        public event EMRDataDetailSummaryCondition_SystemUpdateCompletedEventHandler EMRDataDetailSummaryCondition_SystemUpdateCompleted;
        
        /// <remarks/>
        public event EMRReportView_BaseListCompletedEventHandler EMRReportView_BaseListCompleted;
        
        /// <remarks/>
        public event EMRReportView_BaseSelectCompletedEventHandler EMRReportView_BaseSelectCompleted;
        
        /// <remarks/>
        public event EMRReportView_SystemUpdateCompletedEventHandler EMRReportView_SystemUpdateCompleted;
        
        /// <remarks/>
        public event EMRReportView_SetVersionNumberCompletedEventHandler EMRReportView_SetVersionNumberCompleted;
        
        /// <remarks/>
        public event EMRReportView_AssignSysIDCompletedEventHandler EMRReportView_AssignSysIDCompleted;
        
        /// <remarks/>
        public event EMRChart_BaseListCompletedEventHandler EMRChart_BaseListCompleted;
        
        /// <remarks/>
        public event EMRChart_BaseSelectCompletedEventHandler EMRChart_BaseSelectCompleted;
        
        /// <remarks/>
        public event EMRChart_SystemUpdateCompletedEventHandler EMRChart_SystemUpdateCompleted;
        
        /// <remarks/>
        public event EMRChart_SetVersionNumberCompletedEventHandler EMRChart_SetVersionNumberCompleted;
        
        /// <remarks/>
        public event EMRChart_AssignSysIDCompletedEventHandler EMRChart_AssignSysIDCompleted;
        
        /// <remarks/>
        public event EMRDashboard_AssignSysIDCompletedEventHandler EMRDashboard_AssignSysIDCompleted;
        
        /// <remarks/>
        public event EMRDashboard_BaseListCompletedEventHandler EMRDashboard_BaseListCompleted;
        
        /// <remarks/>
        public event EMRDashboard_BaseSelectCompletedEventHandler EMRDashboard_BaseSelectCompleted;
        
        /// <remarks/>
        public event EMRDashboard_SetVersionNumberCompletedEventHandler EMRDashboard_SetVersionNumberCompleted;
        
        /// <remarks/>
        public event EMRDashboard_SystemUpdateCompletedEventHandler EMRDashboard_SystemUpdateCompleted;
        
        /// <remarks/>
        public event EMRWFWorkflowRecordStatusUpdateCompletedEventHandler EMRWFWorkflowRecordStatusUpdateCompleted;
        
        /// <remarks/>
        public event EMRWFWorkflowUpdateCompletedEventHandler EMRWFWorkflowUpdateCompleted;
        
        /// <remarks/>
        public event EMRWFConditionUpdateCompletedEventHandler EMRWFConditionUpdateCompleted;
        
        /// <remarks/>
        public event EMRWFConditionSelectCompletedEventHandler EMRWFConditionSelectCompleted;
        
        /// <remarks/>
        public event EMRWFGetActionTypesCompletedEventHandler EMRWFGetActionTypesCompleted;
        
        /// <remarks/>
        public event EMRWFGetSingleActionCompletedEventHandler EMRWFGetSingleActionCompleted;
        
        /// <remarks/>
        public event EMRWFActionSelectCompletedEventHandler EMRWFActionSelectCompleted;
        
        /// <remarks/>
        public event EMRWFActionUpdateCompletedEventHandler EMRWFActionUpdateCompleted;
        
        /// <remarks/>
        public event EMRWFGetFacilityUsersCompletedEventHandler EMRWFGetFacilityUsersCompleted;
        
        /// <remarks/>
        public event EMRWFGetRolesCompletedEventHandler EMRWFGetRolesCompleted;
        
        /// <remarks/>
        public event EMRWFUpdateWorkflowActionOrderCompletedEventHandler EMRWFUpdateWorkflowActionOrderCompleted;
        
        /// <remarks/>
        public event EMRWFActionDeleteCompletedEventHandler EMRWFActionDeleteCompleted;
        
        /// <remarks/>
        public event EMRWFLibrarySelectCompletedEventHandler EMRWFLibrarySelectCompleted;
        
        /// <remarks/>
        public event EMRWFRuleSetUpdateCompletedEventHandler EMRWFRuleSetUpdateCompleted;
        
        /// <remarks/>
        public event EMRWFRuleSetRemoveCompletedEventHandler EMRWFRuleSetRemoveCompleted;
        
        /// <remarks/>
        public event EMRSetMyInboxCompletedEventHandler EMRSetMyInboxCompleted;
        
        /// <remarks/>
        public event EMRGetMyInboxCompletedEventHandler EMRGetMyInboxCompleted;

        /// <remarks/>
        public event EMRGetMyFormsInfoCompletedEventHandler EMRGetMyFormsInfoCompleted;
        
        /// <remarks/>
        public event EMRSetMyFormsCompletedEventHandler EMRSetMyFormsCompleted;

        /// <remarks/>
        public event EMRGetMyFormsCompletedEventHandler EMRGetMyFormsCompleted;

        /// <remarks/>
        public event EMRSetTaskManagerPrefsCompletedEventHandler EMRSetTaskManagerPrefsCompleted;

        /// <remarks/>
        public event EMRGetTaskManagerPrefsCompletedEventHandler EMRGetTaskManagerPrefsCompleted;
        
        /// <remarks/>
        public event EMRWFEventDataSetBuilderCompletedEventHandler EMRWFEventDataSetBuilderCompleted;

        /// <remarks/>
        public event EMRWFEpisodeTokensSelectCompletedEventHandler EMRWFEpisodeTokensSelectCompleted;

        /// <remarks/>
        public event ActiveResidentSelectCompletedEventHandler ActiveResidentSelectCompleted;

        /// <remarks/>
        public event BUActiveResidentSelectCompletedEventHandler BUActiveResidentSelectCompleted;
        
        /// <remarks/>
        public event CareGroupSelectCompletedEventHandler CareGroupSelectCompleted;
        
        /// <remarks/>
        public event UnlockDocumentCompletedEventHandler UnlockDocumentCompleted;

        /// <remarks/>
        public event TaskUpdateRecipientListCompletedEventHandler TaskUpdateRecipientListCompleted;

        /// <remarks/>
        public event TaskDetailOptionsSelectCompletedEventHandler TaskDetailOptionsSelectCompleted;
        
        /// <remarks/>
        public event EMRWFChartDocumentAddCompletedEventHandler EMRWFChartDocumentAddCompleted;
        
        /// <remarks/>
        public event EMRWFChartDocumentMaintCompletedEventHandler EMRWFChartDocumentMaintCompleted;
        
        /// <remarks/>
        public event EMRWFChartDocumentUpdateCompletedEventHandler EMRWFChartDocumentUpdateCompleted;
        
        /// <remarks/>
        public event EMRWFChartDocumentCategory_SelectCompletedEventHandler EMRWFChartDocumentCategory_SelectCompleted;
        
        /// <remarks/>
        public event EMRWFChartCategory_SelectCompletedEventHandler EMRWFChartCategory_SelectCompleted;
        
        /// <remarks/>
        public event EMRChartCategoryDocuments_SelectCompletedEventHandler EMRChartCategoryDocuments_SelectCompleted;
        
        /// <remarks/>
        public event EMRDocuments_SelectCompletedEventHandler EMRDocuments_SelectCompleted;
        
        /// <remarks/>
        public event EMRDocumentTypeSelectListCompletedEventHandler EMRDocumentTypeSelectListCompleted;
    }
}

#pragma warning restore 1591
