namespace Velreto.ServerProxy {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BillingSoap", Namespace="http://tempuri.org/")]
    public partial class Billing : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ManualAdjustmentDetailUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ManualAdjustmentBatchUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceChargeDetailUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceChargeBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceChargeDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceChargeBatchSingleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceChargeDetailSingleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceChargeInsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceChargeDetailHCPCSServiceCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcessClaimOmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateProcessClaimOmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteProcessClaimOmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcessClaimOmissionDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateClaimOmissionDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessClaimOmissionBatchSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostClaimOmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderAdminAncillaryBatch_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMROrderAdminAncillaryDetail_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptPayorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessBillingSchedule_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessBillingSchedule_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetroProcessExclusion_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetroProcessExclusion_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessBillingAutoHistory_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessAutoRetroLogPost_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ARInquirySelectGLDetail_BillingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARInquiryDetail_ClaimsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionDashboardPayorSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCollectionLetterSingleOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCollectionLetterBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback BuildMDCoinsWorksheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessMedicaidVoidUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessManualARDetailDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessManualARDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessManualARPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessMedicaidVoidDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGroupChargeSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGroupChargeUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGroupChargeDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostProcessPaymentOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostClaimResubOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceChargeServiceSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceChargeFacilityServiceSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessClaimResubBatchSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentDetailPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostImportChargesOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostAncillaryReversalOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessImportChargesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentDetailGLOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentDetailEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentDetailEpisodeChargeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentDetailSingleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentInsuranceOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUnappliedCashOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateClaimResubDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePaymentDetailAppendOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePaymentDetailGLOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePaymentDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentPayorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteProcessClaimResubOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateProcessClaimResubOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcessClaimResubOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcessClaimResubDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLStatusSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLProcessRecordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLActivateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLRequestProcessOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLBatchExport_LockOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPaymentCheckPostedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPaymentDeletePostedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentLogSingleOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteProcessPaymentLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateProcessPaymentLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertProcessPaymentLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBillingPayorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBillingEditOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBillingJournalOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessBillingSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPaymentCheckCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessBillingMainOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessBillingPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessBillingDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessBillingInsertOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessNAMIPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessNAMIStartOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessNAMIChargesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcessBillingStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARInquiryInsuranceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARInquiryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentLedgerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentLedgerPayorSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARInquiryDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceChargeCheckDiagOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceChargeBatchPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ManualAdjustmentPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceChargeBatchDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceChargeDetailDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceChargeBatchUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RateAdjustmentBuildDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback RateAdjustmentBatchDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RateAdjustmentPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRateAdjustmentDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRateAdjustmentBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RateAdjustmentBatchUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ManualAdjustmentBatchDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ManualAdjustmentDetailDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ManualAdjustmentEpisodeUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ManualAdjustmentBalanceUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ManualAdjustmentAllowanceUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetManualAdjustmentDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetManualAdjustmentBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEpisodeInvoiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetManualAdjustmentAROperationCompleted;
        
        private System.Threading.SendOrPostCallback GetManualAdjustmentRateCatOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestServerSleepOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestPaymentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPriorDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPriorDetailDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPriorDetailSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPriorDetailUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPaymentCheckRFInsuranceOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPriorPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPriorSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessPriorUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback NAMICorrectionSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback NAMICorrectionUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupAttendanceCorrectionUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupAttendanceCorrectionDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GroupAttendanceCorrectionSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback AncillaryCorrectionSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback AncillaryCorrectionDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback AncillaryCorrectionUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessStandardBatchUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessStandardDetailUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessStandardBatchDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessStandardDetailDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessStandardBatchUploadOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessStandardBatchSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessStandardDetailSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetroBuildOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetroPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetroInvalidSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetroSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionUserAccountAssignmentSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionUpdatePaymentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionDeletePaymentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionNoteUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionScheduleTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionARDetailSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionOnHoldStatusUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionTaskStatusUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionDeescalateAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionTaskDashboardSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionAccountViewSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionTaskListSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionSelectPaymentOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionFollowUpTaskSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionFollowUpTaskDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionLetterTemplate_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionLetterTemplate_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionLetterTemplate_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionLetterByCollectionTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionLetterByResidentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLBatchRFSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLBatchBillingSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLCreateBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLExportSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLPostBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLPostedBatchSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessMedicaidVoidPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGroupChargePostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessMedicaidVoidPostSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessMedicaidVoidDetailSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessManualARDetailSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessManualARInsuranceSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGroupChargeDetailSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGroupChargePostSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessMedicaidVoidPaymentSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessMedicaidVoidPaymentUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessMedicaidVoidDetailUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGroupChargeDetailUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessManualARSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessMedicaidVoidSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGenerateClaimSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreviewClaimOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGenerateClaimPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGenerateNoPayOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessRemittanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGenerateClaimDetailSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGenerateClaimUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGenerateClaimDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessGenerateClaimDetailBuildOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessManualARUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessManualARDetailUpdateOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Billing() {
            this.Url = "http://development.example/webservice/billing.asmx";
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
        
        public event ManualAdjustmentDetailUpdateCompletedEventHandler ManualAdjustmentDetailUpdateCompleted;
        
        public event ManualAdjustmentBatchUpdateCompletedEventHandler ManualAdjustmentBatchUpdateCompleted;
        
        public event ServiceChargeDetailUpdateCompletedEventHandler ServiceChargeDetailUpdateCompleted;
        
        public event GetServiceChargeBatchCompletedEventHandler GetServiceChargeBatchCompleted;
        
        public event GetServiceChargeDetailCompletedEventHandler GetServiceChargeDetailCompleted;
        
        public event GetServiceChargeBatchSingleCompletedEventHandler GetServiceChargeBatchSingleCompleted;
        
        public event GetServiceChargeDetailSingleCompletedEventHandler GetServiceChargeDetailSingleCompleted;
        
        public event GetServiceChargeInsCompletedEventHandler GetServiceChargeInsCompleted;
        
        public event GetServiceChargeDetailHCPCSServiceCodeCompletedEventHandler GetServiceChargeDetailHCPCSServiceCodeCompleted;
        
        public event GetProcessClaimOmissionCompletedEventHandler GetProcessClaimOmissionCompleted;
        
        public event UpdateProcessClaimOmissionCompletedEventHandler UpdateProcessClaimOmissionCompleted;
        
        public event DeleteProcessClaimOmissionCompletedEventHandler DeleteProcessClaimOmissionCompleted;
        
        public event GetProcessClaimOmissionDetailCompletedEventHandler GetProcessClaimOmissionDetailCompleted;
        
        public event UpdateClaimOmissionDetailCompletedEventHandler UpdateClaimOmissionDetailCompleted;
        
        public event ProcessClaimOmissionBatchSelectCompletedEventHandler ProcessClaimOmissionBatchSelectCompleted;
        
        public event PostClaimOmissionCompletedEventHandler PostClaimOmissionCompleted;
        
        public event EMROrderAdminAncillaryBatch_SelectCompletedEventHandler EMROrderAdminAncillaryBatch_SelectCompleted;
        
        public event EMROrderAdminAncillaryDetail_DeleteCompletedEventHandler EMROrderAdminAncillaryDetail_DeleteCompleted;
        
        public event RptPayorDetailCompletedEventHandler RptPayorDetailCompleted;
        
        public event ProcessBillingSchedule_SelectCompletedEventHandler ProcessBillingSchedule_SelectCompleted;
        
        public event ProcessBillingSchedule_UpdateCompletedEventHandler ProcessBillingSchedule_UpdateCompleted;
        
        public event RetroProcessExclusion_SelectCompletedEventHandler RetroProcessExclusion_SelectCompleted;
        
        public event RetroProcessExclusion_UpdateCompletedEventHandler RetroProcessExclusion_UpdateCompleted;
        
        public event ProcessBillingAutoHistory_SelectCompletedEventHandler ProcessBillingAutoHistory_SelectCompleted;
        
        public event ProcessAutoRetroLogPost_SelectCompletedEventHandler ProcessAutoRetroLogPost_SelectCompleted;
        
        public event ARInquirySelectGLDetail_BillingCompletedEventHandler ARInquirySelectGLDetail_BillingCompleted;
        
        public event GetARInquiryDetail_ClaimsCompletedEventHandler GetARInquiryDetail_ClaimsCompleted;
        
        public event CollectionDashboardPayorSelectCompletedEventHandler CollectionDashboardPayorSelectCompleted;
        
        public event SetCollectionLetterSingleCompletedEventHandler SetCollectionLetterSingleCompleted;
        
        public event SetCollectionLetterBatchCompletedEventHandler SetCollectionLetterBatchCompleted;
        
        public event BuildMDCoinsWorksheetCompletedEventHandler BuildMDCoinsWorksheetCompleted;
        
        public event ProcessMedicaidVoidUpdateCompletedEventHandler ProcessMedicaidVoidUpdateCompleted;
        
        public event ProcessManualARDetailDeleteCompletedEventHandler ProcessManualARDetailDeleteCompleted;
        
        public event ProcessManualARDeleteCompletedEventHandler ProcessManualARDeleteCompleted;
        
        public event ProcessManualARPostCompletedEventHandler ProcessManualARPostCompleted;
        
        public event ProcessMedicaidVoidDeleteCompletedEventHandler ProcessMedicaidVoidDeleteCompleted;
        
        public event ProcessGroupChargeSelectCompletedEventHandler ProcessGroupChargeSelectCompleted;
        
        public event ProcessGroupChargeUpdateCompletedEventHandler ProcessGroupChargeUpdateCompleted;
        
        public event ProcessGroupChargeDeleteCompletedEventHandler ProcessGroupChargeDeleteCompleted;
        
        public event PostProcessPaymentCompletedEventHandler PostProcessPaymentCompleted;
        
        public event PostClaimResubCompletedEventHandler PostClaimResubCompleted;
        
        public event ServiceChargeServiceSelectCompletedEventHandler ServiceChargeServiceSelectCompleted;
        
        public event ServiceChargeFacilityServiceSelectCompletedEventHandler ServiceChargeFacilityServiceSelectCompleted;
        
        public event ProcessClaimResubBatchSelectCompletedEventHandler ProcessClaimResubBatchSelectCompleted;
        
        public event GetPaymentDetailPostCompletedEventHandler GetPaymentDetailPostCompleted;
        
        public event PostImportChargesCompletedEventHandler PostImportChargesCompleted;
        
        public event PostAncillaryReversalCompletedEventHandler PostAncillaryReversalCompleted;
        
        public event ProcessImportChargesCompletedEventHandler ProcessImportChargesCompleted;
        
        public event GetPaymentDetailCompletedEventHandler GetPaymentDetailCompleted;
        
        public event GetPaymentDetailGLCompletedEventHandler GetPaymentDetailGLCompleted;
        
        public event GetPaymentDetailEpisodeCompletedEventHandler GetPaymentDetailEpisodeCompleted;
        
        public event GetPaymentDetailEpisodeChargeCompletedEventHandler GetPaymentDetailEpisodeChargeCompleted;
        
        public event GetPaymentDetailSingleCompletedEventHandler GetPaymentDetailSingleCompleted;
        
        public event GetPaymentInsuranceCompletedEventHandler GetPaymentInsuranceCompleted;
        
        public event UpdateUnappliedCashCompletedEventHandler UpdateUnappliedCashCompleted;
        
        public event UpdateClaimResubDetailCompletedEventHandler UpdateClaimResubDetailCompleted;
        
        public event UpdatePaymentDetailAppendCompletedEventHandler UpdatePaymentDetailAppendCompleted;
        
        public event UpdatePaymentDetailGLCompletedEventHandler UpdatePaymentDetailGLCompleted;
        
        public event UpdatePaymentDetailCompletedEventHandler UpdatePaymentDetailCompleted;
        
        public event GetPaymentPayorsCompletedEventHandler GetPaymentPayorsCompleted;
        
        public event DeleteProcessClaimResubCompletedEventHandler DeleteProcessClaimResubCompleted;
        
        public event UpdateProcessClaimResubCompletedEventHandler UpdateProcessClaimResubCompleted;
        
        public event GetProcessClaimResubCompletedEventHandler GetProcessClaimResubCompleted;
        
        public event GetProcessClaimResubDetailCompletedEventHandler GetProcessClaimResubDetailCompleted;
        
        public event GLStatusSelectCompletedEventHandler GLStatusSelectCompleted;
        
        public event GLProcessRecordsCompletedEventHandler GLProcessRecordsCompleted;
        
        public event GLActivateCompletedEventHandler GLActivateCompleted;
        
        public event GLRequestProcessCompletedEventHandler GLRequestProcessCompleted;
        
        public event GLBatchExport_LockCompletedEventHandler GLBatchExport_LockCompleted;
        
        public event ProcessPaymentCheckPostedCompletedEventHandler ProcessPaymentCheckPostedCompleted;
        
        public event ProcessPaymentDeletePostedCompletedEventHandler ProcessPaymentDeletePostedCompleted;
        
        public event GetPaymentLogCompletedEventHandler GetPaymentLogCompleted;
        
        public event GetPaymentLogSingleCompletedEventHandler GetPaymentLogSingleCompleted;
        
        public event DeleteProcessPaymentLogCompletedEventHandler DeleteProcessPaymentLogCompleted;
        
        public event UpdateProcessPaymentLogCompletedEventHandler UpdateProcessPaymentLogCompleted;
        
        public event InsertProcessPaymentLogCompletedEventHandler InsertProcessPaymentLogCompleted;
        
        public event GetBillingPayorsCompletedEventHandler GetBillingPayorsCompleted;
        
        public event GetBillingEditCompletedEventHandler GetBillingEditCompleted;
        
        public event GetBillingJournalCompletedEventHandler GetBillingJournalCompleted;
        
        public event ProcessBillingSelectCompletedEventHandler ProcessBillingSelectCompleted;
        
        public event ProcessPaymentCheckCodesCompletedEventHandler ProcessPaymentCheckCodesCompleted;
        
        public event ProcessBillingMainCompletedEventHandler ProcessBillingMainCompleted;
        
        public event ProcessBillingPostCompletedEventHandler ProcessBillingPostCompleted;
        
        public event ProcessBillingDeleteCompletedEventHandler ProcessBillingDeleteCompleted;
        
        public event ProcessBillingInsertCompletedEventHandler ProcessBillingInsertCompleted;
        
        public event ProcessNAMIPostCompletedEventHandler ProcessNAMIPostCompleted;
        
        public event ProcessNAMIStartCompletedEventHandler ProcessNAMIStartCompleted;
        
        public event ProcessNAMIChargesCompletedEventHandler ProcessNAMIChargesCompleted;
        
        public event GetProcessBillingStatusCompletedEventHandler GetProcessBillingStatusCompleted;
        
        public event GetARInquiryInsuranceCompletedEventHandler GetARInquiryInsuranceCompleted;
        
        public event GetARInquiryCompletedEventHandler GetARInquiryCompleted;
        
        public event GetResidentLedgerCompletedEventHandler GetResidentLedgerCompleted;
        
        public event GetResidentLedgerPayorSummaryCompletedEventHandler GetResidentLedgerPayorSummaryCompleted;
        
        public event GetARInquiryDetailCompletedEventHandler GetARInquiryDetailCompleted;
        
        public event ServiceChargeCheckDiagCompletedEventHandler ServiceChargeCheckDiagCompleted;
        
        public event ServiceChargeBatchPostCompletedEventHandler ServiceChargeBatchPostCompleted;
        
        public event ManualAdjustmentPostCompletedEventHandler ManualAdjustmentPostCompleted;
        
        public event ServiceChargeBatchDeleteCompletedEventHandler ServiceChargeBatchDeleteCompleted;
        
        public event ServiceChargeDetailDeleteCompletedEventHandler ServiceChargeDetailDeleteCompleted;
        
        public event ServiceChargeBatchUpdateCompletedEventHandler ServiceChargeBatchUpdateCompleted;
        
        public event RateAdjustmentBuildDetailCompletedEventHandler RateAdjustmentBuildDetailCompleted;
        
        public event RateAdjustmentBatchDeleteCompletedEventHandler RateAdjustmentBatchDeleteCompleted;
        
        public event RateAdjustmentPostCompletedEventHandler RateAdjustmentPostCompleted;
        
        public event GetRateAdjustmentDetailCompletedEventHandler GetRateAdjustmentDetailCompleted;
        
        public event GetRateAdjustmentBatchCompletedEventHandler GetRateAdjustmentBatchCompleted;
        
        public event RateAdjustmentBatchUpdateCompletedEventHandler RateAdjustmentBatchUpdateCompleted;
        
        public event ManualAdjustmentBatchDeleteCompletedEventHandler ManualAdjustmentBatchDeleteCompleted;
        
        public event ManualAdjustmentDetailDeleteCompletedEventHandler ManualAdjustmentDetailDeleteCompleted;
        
        public event ManualAdjustmentEpisodeUpdateCompletedEventHandler ManualAdjustmentEpisodeUpdateCompleted;
        
        public event ManualAdjustmentBalanceUpdateCompletedEventHandler ManualAdjustmentBalanceUpdateCompleted;
        
        public event ManualAdjustmentAllowanceUpdateCompletedEventHandler ManualAdjustmentAllowanceUpdateCompleted;
        
        public event GetManualAdjustmentDetailCompletedEventHandler GetManualAdjustmentDetailCompleted;
        
        public event GetManualAdjustmentBatchCompletedEventHandler GetManualAdjustmentBatchCompleted;
        
        public event GetEpisodeInvoiceCompletedEventHandler GetEpisodeInvoiceCompleted;
        
        public event GetManualAdjustmentARCompletedEventHandler GetManualAdjustmentARCompleted;
        
        public event GetManualAdjustmentRateCatCompletedEventHandler GetManualAdjustmentRateCatCompleted;
    }
}
