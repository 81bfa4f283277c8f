namespace Velreto.ServerProxy {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EMROrderSoap", Namespace="http://tempuri.org/")]
    public partial class EMROrder : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback EMROrderFillQueueIncompleteSetUnmatchedOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderFillQueueIncompleteEpisodeUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderFillQueueIncompleteUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRHL7CompleteOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderNDCLibrary_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderNDCLibrary_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstructionSetUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstructionSetDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstructionSetConditionSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstructionSetConditionInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstructionSetConditionUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstructionSetConditionDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstructionSetConditionDeleteAllSetConditionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderInstructionSetSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderInstructionSetInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderInstructionSetDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderInstructionSetDeleteAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstructionSetOrderMappingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsInstructionSetInUseOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInstructionSetSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInstructionSetSelectWithConditionTestOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInstructionSetSelectWithConditionTest1OperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInstructionSetInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInstructionSetDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInstructionSetDeleteAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInstructionSetConditionSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInstructionSetConditionInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInstructionSetConditionUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInstructionSetConditionDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderCopyDocumentSetsToNewOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentationSetSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentationSetSelect1OperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentationSetInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentationSetUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentationSetDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentationSetFieldSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentationSetFieldInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentationSetFieldUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentationSetFieldDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback DocumentationSetFieldDeleteAllSetFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderDocumentationSetSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderDocumentationSetInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderDocumentationSetDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderDocumentationSetDeleteAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentationSetOrderMappingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsDocumentationSetInUseOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDocumentationSetSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDocumentationSetSelectWithDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDocumentationSetInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDocumentationSetDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDocumentationSetDeleteAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderFillQueueExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderFillQueueInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback CPCommentTemplateGetRTFOperationCompleted;
        
        private System.Threading.SendOrPostCallback CPCommentTemplateSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CPCommentTemplateAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CPCommentTemplateAdminUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CPCommentTemplateAdminDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderDispensingInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderDispensingSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderDispensingDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderFillQueueSelectByStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderFillQueueFailedUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderGeneralLibrary_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderGeneralLibraryItem_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderGeneralLibraryGroup_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMROrderGeneralLibraryCategory_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback xREFEMROrderGeneralLibraryCategory_InsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback xREFEMROrderGeneralLibraryCategory_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback xREFEMROrderGeneralLibraryGroup_InsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback xREFEMROrderGeneralLibraryGroup_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderGeneralLibrarySearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderUpdateLabOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskAdministrationHistorySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderGeneralLibraryItem_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRAdminVoidReasonsSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRCancelReasonSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback xREFEMRAdministrationVoidInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderSetDoseWarningOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderEndDateUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskAuditSelectUnassignedOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskAuditInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskAuditUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskAuditSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderQueuePurgeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderFillQueueIncompleteOrdersByEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRHL7CancelOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllergyUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllergyDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderScheduleNotRequiredUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResidentTaskSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaskPlannerSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResidentTaskUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResidentManagerSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResidentManagerUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskScheduleSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResidentTransferSpanOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResidentLOATasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRUnitTasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskCurrentAssignedOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTreatmentOrderSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRMedicationOrderSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRMedicationOrderScheduleSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetOrderDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSetDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderDiscontinueOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSignOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllergySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSignSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderClinicianSignSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInfoSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderMedicationLibrarySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderSelectSingleOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderSingleHistorySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRMedicationOrderStatusSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderStatusSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderAdministrationCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderFillQueueSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderFillQueueStatusSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderFillQueueHistorySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderFillQueueProcessOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintMultipleOrdersOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderAdministrationInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRMedicationAdministrationInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderAdministrationNoteInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderAdministrationHistorySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRScheduleAdministrationHistorySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback OrderScheduleSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRRecurrenceSelectListOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRRecurrenceSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRRecurrenceSaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback RPTResidentTAROperationCompleted;
        
        private System.Threading.SendOrPostCallback ResidentAdministrationHistorySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RPTResidentMAROperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderAdminByUnitSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderAdministrationSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderMedAdminBatchSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMROrderNotAdministeredReasonSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback xEMRLabOrderNotAdministeredReasonSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskLibraryAdmin_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskLibraryAdminItem_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRHL7LabOrderIDSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskLibraryAdminItem_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskLibraryAdminItem_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskSetTaskAdmin_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskSetTaskAdmin_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback XREFEMRTaskSetTaskAdmin_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderLibraryItems_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderLibraryItem_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderLibraryItem_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderLibraryItem_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderLibraryPopUp_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderManagementSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderManagementExtraDetailSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderManagementSelectByOrderIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskFrequencySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRTaskFrequencyUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderFrequencyTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRBUScheduledAdministrationsSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstructionSetSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback InstructionSetSelect1OperationCompleted;
        
        private System.Threading.SendOrPostCallback InstructionSetInsertOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public EMROrder() {
            this.Url = "http://orders-server.example/orderservice/emrorder.asmx";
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
        
        public event EMROrderFillQueueIncompleteSetUnmatchedCompletedEventHandler EMROrderFillQueueIncompleteSetUnmatchedCompleted;
        
        public event EMROrderFillQueueIncompleteEpisodeUpdateCompletedEventHandler EMROrderFillQueueIncompleteEpisodeUpdateCompleted;
        
        public event EMROrderFillQueueIncompleteUpdateCompletedEventHandler EMROrderFillQueueIncompleteUpdateCompleted;
        
        public event EMRHL7CompleteOrderCompletedEventHandler EMRHL7CompleteOrderCompleted;
        
        public event EMROrderNDCLibrary_SelectCompletedEventHandler EMROrderNDCLibrary_SelectCompleted;
        
        public event EMROrderNDCLibrary_UpdateCompletedEventHandler EMROrderNDCLibrary_UpdateCompleted;
        
        public event InstructionSetUpdateCompletedEventHandler InstructionSetUpdateCompleted;
        
        public event InstructionSetDeleteCompletedEventHandler InstructionSetDeleteCompleted;
        
        public event InstructionSetConditionSelectCompletedEventHandler InstructionSetConditionSelectCompleted;
        
        public event InstructionSetConditionInsertCompletedEventHandler InstructionSetConditionInsertCompleted;
        
        public event InstructionSetConditionUpdateCompletedEventHandler InstructionSetConditionUpdateCompleted;
        
        public event InstructionSetConditionDeleteCompletedEventHandler InstructionSetConditionDeleteCompleted;
        
        public event InstructionSetConditionDeleteAllSetConditionsCompletedEventHandler InstructionSetConditionDeleteAllSetConditionsCompleted;
        
        public event OrderSetOrderInstructionSetSelectCompletedEventHandler OrderSetOrderInstructionSetSelectCompleted;
        
        public event OrderSetOrderInstructionSetInsertCompletedEventHandler OrderSetOrderInstructionSetInsertCompleted;
        
        public event OrderSetOrderInstructionSetDeleteCompletedEventHandler OrderSetOrderInstructionSetDeleteCompleted;
        
        public event OrderSetOrderInstructionSetDeleteAllCompletedEventHandler OrderSetOrderInstructionSetDeleteAllCompleted;
        
        public event GetInstructionSetOrderMappingsCompletedEventHandler GetInstructionSetOrderMappingsCompleted;
        
        public event IsInstructionSetInUseCompletedEventHandler IsInstructionSetInUseCompleted;
        
        public event OrderInstructionSetSelectCompletedEventHandler OrderInstructionSetSelectCompleted;
        
        public event OrderInstructionSetSelectWithConditionTestCompletedEventHandler OrderInstructionSetSelectWithConditionTestCompleted;
        
        public event OrderInstructionSetSelectWithConditionTest1CompletedEventHandler OrderInstructionSetSelectWithConditionTest1Completed;
        
        public event OrderInstructionSetInsertCompletedEventHandler OrderInstructionSetInsertCompleted;
        
        public event OrderInstructionSetDeleteCompletedEventHandler OrderInstructionSetDeleteCompleted;
        
        public event OrderInstructionSetDeleteAllCompletedEventHandler OrderInstructionSetDeleteAllCompleted;
        
        public event OrderInstructionSetConditionSelectCompletedEventHandler OrderInstructionSetConditionSelectCompleted;
        
        public event OrderInstructionSetConditionInsertCompletedEventHandler OrderInstructionSetConditionInsertCompleted;
        
        public event OrderInstructionSetConditionUpdateCompletedEventHandler OrderInstructionSetConditionUpdateCompleted;
        
        public event OrderInstructionSetConditionDeleteCompletedEventHandler OrderInstructionSetConditionDeleteCompleted;
        
        public event OrderSetOrderCopyDocumentSetsToNewOrderCompletedEventHandler OrderSetOrderCopyDocumentSetsToNewOrderCompleted;
        
        public event DocumentationSetSelectCompletedEventHandler DocumentationSetSelectCompleted;
        
        public event DocumentationSetSelect1CompletedEventHandler DocumentationSetSelect1Completed;
        
        public event DocumentationSetInsertCompletedEventHandler DocumentationSetInsertCompleted;
        
        public event DocumentationSetUpdateCompletedEventHandler DocumentationSetUpdateCompleted;
        
        public event DocumentationSetDeleteCompletedEventHandler DocumentationSetDeleteCompleted;
        
        public event DocumentationSetFieldSelectCompletedEventHandler DocumentationSetFieldSelectCompleted;
        
        public event DocumentationSetFieldInsertCompletedEventHandler DocumentationSetFieldInsertCompleted;
        
        public event DocumentationSetFieldUpdateCompletedEventHandler DocumentationSetFieldUpdateCompleted;
        
        public event DocumentationSetFieldDeleteCompletedEventHandler DocumentationSetFieldDeleteCompleted;
        
        public event DocumentationSetFieldDeleteAllSetFieldsCompletedEventHandler DocumentationSetFieldDeleteAllSetFieldsCompleted;
        
        public event OrderSetOrderDocumentationSetSelectCompletedEventHandler OrderSetOrderDocumentationSetSelectCompleted;
        
        public event OrderSetOrderDocumentationSetInsertCompletedEventHandler OrderSetOrderDocumentationSetInsertCompleted;
        
        public event OrderSetOrderDocumentationSetDeleteCompletedEventHandler OrderSetOrderDocumentationSetDeleteCompleted;
        
        public event OrderSetOrderDocumentationSetDeleteAllCompletedEventHandler OrderSetOrderDocumentationSetDeleteAllCompleted;
        
        public event GetDocumentationSetOrderMappingsCompletedEventHandler GetDocumentationSetOrderMappingsCompleted;
        
        public event IsDocumentationSetInUseCompletedEventHandler IsDocumentationSetInUseCompleted;
        
        public event OrderDocumentationSetSelectCompletedEventHandler OrderDocumentationSetSelectCompleted;
        
        public event OrderDocumentationSetSelectWithDocumentCompletedEventHandler OrderDocumentationSetSelectWithDocumentCompleted;
        
        public event OrderDocumentationSetInsertCompletedEventHandler OrderDocumentationSetInsertCompleted;
        
        public event OrderDocumentationSetDeleteCompletedEventHandler OrderDocumentationSetDeleteCompleted;
        
        public event OrderDocumentationSetDeleteAllCompletedEventHandler OrderDocumentationSetDeleteAllCompleted;
        
        public event EMROrderFillQueueExistCompletedEventHandler EMROrderFillQueueExistCompleted;
        
        public event EMROrderFillQueueInsertCompletedEventHandler EMROrderFillQueueInsertCompleted;
        
        public event CPCommentTemplateGetRTFCompletedEventHandler CPCommentTemplateGetRTFCompleted;
        
        public event CPCommentTemplateSelectCompletedEventHandler CPCommentTemplateSelectCompleted;
        
        public event CPCommentTemplateAdminSelectCompletedEventHandler CPCommentTemplateAdminSelectCompleted;
        
        public event CPCommentTemplateAdminUpdateCompletedEventHandler CPCommentTemplateAdminUpdateCompleted;
        
        public event CPCommentTemplateAdminDeleteCompletedEventHandler CPCommentTemplateAdminDeleteCompleted;
        
        public event EMROrderDispensingInsertCompletedEventHandler EMROrderDispensingInsertCompleted;
        
        public event EMROrderDispensingSelectCompletedEventHandler EMROrderDispensingSelectCompleted;
        
        public event EMROrderDispensingDeleteCompletedEventHandler EMROrderDispensingDeleteCompleted;
        
        public event EMROrderFillQueueSelectByStatusCompletedEventHandler EMROrderFillQueueSelectByStatusCompleted;
        
        public event EMROrderFillQueueFailedUpdateCompletedEventHandler EMROrderFillQueueFailedUpdateCompleted;
        
        public event EMROrderGeneralLibrary_SelectCompletedEventHandler EMROrderGeneralLibrary_SelectCompleted;
        
        public event EMROrderGeneralLibraryItem_UpdateCompletedEventHandler EMROrderGeneralLibraryItem_UpdateCompleted;
        
        public event EMROrderGeneralLibraryGroup_UpdateCompletedEventHandler EMROrderGeneralLibraryGroup_UpdateCompleted;
        
        public event xEMROrderGeneralLibraryCategory_UpdateCompletedEventHandler xEMROrderGeneralLibraryCategory_UpdateCompleted;
        
        public event xREFEMROrderGeneralLibraryCategory_InsertCompletedEventHandler xREFEMROrderGeneralLibraryCategory_InsertCompleted;
        
        public event xREFEMROrderGeneralLibraryCategory_DeleteCompletedEventHandler xREFEMROrderGeneralLibraryCategory_DeleteCompleted;
        
        public event xREFEMROrderGeneralLibraryGroup_InsertCompletedEventHandler xREFEMROrderGeneralLibraryGroup_InsertCompleted;
        
        public event xREFEMROrderGeneralLibraryGroup_DeleteCompletedEventHandler xREFEMROrderGeneralLibraryGroup_DeleteCompleted;
        
        public event EMROrderGeneralLibrarySearchCompletedEventHandler EMROrderGeneralLibrarySearchCompleted;
        
        public event EMROrderUpdateLabCompletedEventHandler EMROrderUpdateLabCompleted;
        
        public event EMRTaskAdministrationHistorySelectCompletedEventHandler EMRTaskAdministrationHistorySelectCompleted;
        
        public event EMROrderGeneralLibraryItem_SelectCompletedEventHandler EMROrderGeneralLibraryItem_SelectCompleted;
        
        public event xEMRAdminVoidReasonsSelectCompletedEventHandler xEMRAdminVoidReasonsSelectCompleted;
        
        public event EMRCancelReasonSelectCompletedEventHandler EMRCancelReasonSelectCompleted;
        
        public event xREFEMRAdministrationVoidInsertCompletedEventHandler xREFEMRAdministrationVoidInsertCompleted;
        
        public event EMROrderSetDoseWarningCompletedEventHandler EMROrderSetDoseWarningCompleted;
        
        public event EMROrderEndDateUpdateCompletedEventHandler EMROrderEndDateUpdateCompleted;
        
        public event EMRTaskAuditSelectUnassignedCompletedEventHandler EMRTaskAuditSelectUnassignedCompleted;
        
        public event EMRTaskAuditInsertCompletedEventHandler EMRTaskAuditInsertCompleted;
        
        public event EMRTaskAuditUpdateCompletedEventHandler EMRTaskAuditUpdateCompleted;
        
        public event EMRTaskAuditSelectCompletedEventHandler EMRTaskAuditSelectCompleted;
        
        public event EMROrderQueuePurgeCompletedEventHandler EMROrderQueuePurgeCompleted;
        
        public event EMROrderFillQueueIncompleteOrdersByEpisodeCompletedEventHandler EMROrderFillQueueIncompleteOrdersByEpisodeCompleted;
        
        public event EMRHL7CancelOrderCompletedEventHandler EMRHL7CancelOrderCompleted;
        
        public event AllergyUpdateCompletedEventHandler AllergyUpdateCompleted;
        
        public event AllergyDeleteCompletedEventHandler AllergyDeleteCompleted;
        
        public event EMROrderScheduleNotRequiredUpdateCompletedEventHandler EMROrderScheduleNotRequiredUpdateCompleted;
        
        public event OrderSetInsertCompletedEventHandler OrderSetInsertCompleted;
        
        public event OrderSetOrderInsertCompletedEventHandler OrderSetOrderInsertCompleted;
        
        public event ResidentTaskSelectCompletedEventHandler ResidentTaskSelectCompleted;
        
        public event TaskPlannerSelectCompletedEventHandler TaskPlannerSelectCompleted;
        
        public event ResidentTaskUpdateCompletedEventHandler ResidentTaskUpdateCompleted;
        
        public event ResidentManagerSelectCompletedEventHandler ResidentManagerSelectCompleted;
        
        public event ResidentManagerUpdateCompletedEventHandler ResidentManagerUpdateCompleted;
        
        public event EMRTaskScheduleSelectCompletedEventHandler EMRTaskScheduleSelectCompleted;
        
        public event ResidentTransferSpanCompletedEventHandler ResidentTransferSpanCompleted;
        
        public event ResidentLOATasksCompletedEventHandler ResidentLOATasksCompleted;
        
        public event EMRUnitTasksCompletedEventHandler EMRUnitTasksCompleted;
        
        public event EMRTaskCurrentAssignedCompletedEventHandler EMRTaskCurrentAssignedCompleted;
        
        public event OrderSetOrderSelectCompletedEventHandler OrderSetOrderSelectCompleted;
        
        public event EMRTreatmentOrderSelectCompletedEventHandler EMRTreatmentOrderSelectCompleted;
        
        public event EMRMedicationOrderSelectCompletedEventHandler EMRMedicationOrderSelectCompleted;
        
        public event EMRMedicationOrderScheduleSelectCompletedEventHandler EMRMedicationOrderScheduleSelectCompleted;
        
        public event OrderSetSelectCompletedEventHandler OrderSetSelectCompleted;
        
        public event OrderSetOrderDeleteCompletedEventHandler OrderSetOrderDeleteCompleted;
        
        public event OrderSetDeleteCompletedEventHandler OrderSetDeleteCompleted;
        
        public event OrderDiscontinueCompletedEventHandler OrderDiscontinueCompleted;
        
        public event OrderSignCompletedEventHandler OrderSignCompleted;
        
        public event AllergySelectCompletedEventHandler AllergySelectCompleted;
        
        public event OrderSignSelectCompletedEventHandler OrderSignSelectCompleted;
        
        public event OrderClinicianSignSelectCompletedEventHandler OrderClinicianSignSelectCompleted;
        
        public event OrderInfoSelectCompletedEventHandler OrderInfoSelectCompleted;
        
        public event OrderMedicationLibrarySelectCompletedEventHandler OrderMedicationLibrarySelectCompleted;
        
        public event OrderSelectCompletedEventHandler OrderSelectCompleted;
        
        public event OrderSelectSingleCompletedEventHandler OrderSelectSingleCompleted;
        
        public event EMROrderSingleHistorySelectCompletedEventHandler EMROrderSingleHistorySelectCompleted;
        
        public event EMRMedicationOrderStatusSelectCompletedEventHandler EMRMedicationOrderStatusSelectCompleted;
        
        public event EMROrderStatusSelectCompletedEventHandler EMROrderStatusSelectCompleted;
        
        public event EMROrderAdministrationCheckCompletedEventHandler EMROrderAdministrationCheckCompleted;
        
        public event OrderFillQueueSelectCompletedEventHandler OrderFillQueueSelectCompleted;
        
        public event OrderFillQueueStatusSelectCompletedEventHandler OrderFillQueueStatusSelectCompleted;
        
        public event OrderFillQueueHistorySelectCompletedEventHandler OrderFillQueueHistorySelectCompleted;
        
        public event OrderFillQueueProcessCompletedEventHandler OrderFillQueueProcessCompleted;
        
        public event PrintMultipleOrdersCompletedEventHandler PrintMultipleOrdersCompleted;
    }
}
