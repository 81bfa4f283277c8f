namespace Velreto.ServerProxy {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MDSSoap", Namespace="http://tempuri.org/")]
    public partial class MDS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_AssessmentSection_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_AssessmentSection_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_AssessmentSection_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_AssessmentQuestion_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_SectionLockForEditOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_SectionLockReleaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_FacilityDefinedDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_CanPromptToCopyPreviousOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_UpdateReferenceFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_AssessmentSignature_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_AssessmentSignature_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_AssessmentSignature_DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_GetLastCorrectionSequenceNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_ValidateOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_PrintAssessmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_AcuityLevelsOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_AssessmentScheduleOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_AssessmentAICodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_SelectForProcessingOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_SelectForReprocessingOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_SelectHeaderOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_UpdateProcessingStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_SubmitRangeOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_ProcessedAssessmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_ReprocessBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_PostMDSImportOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_CheckMDSImportOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_ServiceSelect_TherapyMinutesByEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_SetNotProcessedOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_LatestScoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_CMS672OperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_CMS802OperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_CMS672newOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_CMS802newOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSMainOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSMainOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMDSMainOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionAAOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionAAOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionABOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionABOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionAOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionAOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionCOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionCOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionFOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionFOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionHOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionHOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionJOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionJOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionLOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionLOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionNOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionNOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionPOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionPOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionSOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionSStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionSStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSShortSectionAOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSShortSectionAOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSectionAA9OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSectionAA9OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSReentrySectionAAOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSReentrySectionAAOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMDSSectionAA9OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSScoringOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSScoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSDischargeSectionAAOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSDischargeSectionAAOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSPriorRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSValidation_OneOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSValidation_AllOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSCorrectionAttestationOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSCorrectionAttestationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSFullFormVisitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSPPSFormVisitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSQuarterlyFormVisitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSReentryFormVisitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSDischargeFormVisitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSFullCorrectionFormVisitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSPPSCorrectionFormVisitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSQuarterlyCorrectionFormVisitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSDischargeCorrectionFormVisitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSReentryCorrectionFormVisitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSRAPSOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSRAPSOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSRAPSOneOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSRAPSSignaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSRAPSSignaturesClearOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSRAPSSignaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSubmissionStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSubmissionStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSSubmissonPostOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSSchedule2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSResubmissionDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMedicareSpanOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSResubmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetRAPSSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDS672OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDS802OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSPrintOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSImportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSImportOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceSelect_TherapyMinutesByEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDSStructure_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback xMDSForm_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssessmentRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_FormQuestion_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_XREFMDS3FormMDS3SectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_ComparableAssessmentList_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_EpisodeAssessmentList_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_CreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback MDS3_Assessment_SelectAllSectionsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public MDS() {
            this.Url = "http://development.example/webservice/MDS.asmx";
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
        
        public event MDS3_Assessment_UpdateCompletedEventHandler MDS3_Assessment_UpdateCompleted;
        
        public event MDS3_Assessment_DeleteCompletedEventHandler MDS3_Assessment_DeleteCompleted;
        
        public event MDS3_AssessmentSection_SelectCompletedEventHandler MDS3_AssessmentSection_SelectCompleted;
        
        public event MDS3_AssessmentSection_UpdateCompletedEventHandler MDS3_AssessmentSection_UpdateCompleted;
        
        public event MDS3_AssessmentSection_DeleteCompletedEventHandler MDS3_AssessmentSection_DeleteCompleted;
        
        public event MDS3_AssessmentQuestion_SelectCompletedEventHandler MDS3_AssessmentQuestion_SelectCompleted;
        
        public event MDS3_SectionLockForEditCompletedEventHandler MDS3_SectionLockForEditCompleted;
        
        public event MDS3_SectionLockReleaseCompletedEventHandler MDS3_SectionLockReleaseCompleted;
        
        public event MDS3_FacilityDefinedDataCompletedEventHandler MDS3_FacilityDefinedDataCompleted;
        
        public event MDS3_CanPromptToCopyPreviousCompletedEventHandler MDS3_CanPromptToCopyPreviousCompleted;
        
        public event MDS3_Assessment_UpdateReferenceFieldsCompletedEventHandler MDS3_Assessment_UpdateReferenceFieldsCompleted;
        
        public event MDS3_AssessmentSignature_SelectCompletedEventHandler MDS3_AssessmentSignature_SelectCompleted;
        
        public event MDS3_AssessmentSignature_UpdateCompletedEventHandler MDS3_AssessmentSignature_UpdateCompleted;
        
        public event MDS3_AssessmentSignature_DeleteCompletedEventHandler MDS3_AssessmentSignature_DeleteCompleted;
        
        public event MDS3_GetLastCorrectionSequenceNumberCompletedEventHandler MDS3_GetLastCorrectionSequenceNumberCompleted;
        
        public event MDS3_Assessment_ValidateCompletedEventHandler MDS3_Assessment_ValidateCompleted;
        
        public event MDS3_PrintAssessmentCompletedEventHandler MDS3_PrintAssessmentCompleted;
        
        public event MDS3_AcuityLevelsCompletedEventHandler MDS3_AcuityLevelsCompleted;
        
        public event MDS3_AssessmentScheduleCompletedEventHandler MDS3_AssessmentScheduleCompleted;
        
        public event MDS3_AssessmentAICodeCompletedEventHandler MDS3_AssessmentAICodeCompleted;
        
        public event MDS3_Assessment_SelectForProcessingCompletedEventHandler MDS3_Assessment_SelectForProcessingCompleted;
        
        public event MDS3_Assessment_SelectForReprocessingCompletedEventHandler MDS3_Assessment_SelectForReprocessingCompleted;
        
        public event MDS3_Assessment_SelectHeaderCompletedEventHandler MDS3_Assessment_SelectHeaderCompleted;
        
        public event MDS3_Assessment_UpdateProcessingStatusCompletedEventHandler MDS3_Assessment_UpdateProcessingStatusCompleted;
        
        public event MDS3_Assessment_SubmitRangeCompletedEventHandler MDS3_Assessment_SubmitRangeCompleted;
        
        public event MDS3_ProcessedAssessmentsCompletedEventHandler MDS3_ProcessedAssessmentsCompleted;
        
        public event MDS3_ReprocessBatchCompletedEventHandler MDS3_ReprocessBatchCompleted;
        
        public event MDS3_PostMDSImportCompletedEventHandler MDS3_PostMDSImportCompleted;
        
        public event MDS3_CheckMDSImportCompletedEventHandler MDS3_CheckMDSImportCompleted;
        
        public event MDS3_ServiceSelect_TherapyMinutesByEpisodeCompletedEventHandler MDS3_ServiceSelect_TherapyMinutesByEpisodeCompleted;
        
        public event MDS3_Assessment_SetNotProcessedCompletedEventHandler MDS3_Assessment_SetNotProcessedCompleted;
        
        public event MDS3_Assessment_LatestScoreCompletedEventHandler MDS3_Assessment_LatestScoreCompleted;
        
        public event MDS3_CMS672CompletedEventHandler MDS3_CMS672Completed;
        
        public event MDS3_CMS802CompletedEventHandler MDS3_CMS802Completed;
        
        public event MDS3_CMS672newCompletedEventHandler MDS3_CMS672newCompleted;
        
        public event MDS3_CMS802newCompletedEventHandler MDS3_CMS802newCompleted;
        
        public event GetMDSMainCompletedEventHandler GetMDSMainCompleted;
        
        public event SetMDSMainCompletedEventHandler SetMDSMainCompleted;
        
        public event DeleteMDSMainCompletedEventHandler DeleteMDSMainCompleted;
        
        public event GetMDSSectionAACompletedEventHandler GetMDSSectionAACompleted;
        
        public event SetMDSSectionAACompletedEventHandler SetMDSSectionAACompleted;
        
        public event GetMDSSectionABCompletedEventHandler GetMDSSectionABCompleted;
        
        public event SetMDSSectionABCompletedEventHandler SetMDSSectionABCompleted;
        
        public event GetMDSSectionACompletedEventHandler GetMDSSectionACompleted;
        
        public event SetMDSSectionACompletedEventHandler SetMDSSectionACompleted;
        
        public event GetMDSSectionCCompletedEventHandler GetMDSSectionCCompleted;
        
        public event SetMDSSectionCCompletedEventHandler SetMDSSectionCCompleted;
        
        public event GetMDSSectionFCompletedEventHandler GetMDSSectionFCompleted;
        
        public event SetMDSSectionFCompletedEventHandler SetMDSSectionFCompleted;
        
        public event GetMDSSectionHCompletedEventHandler GetMDSSectionHCompleted;
        
        public event SetMDSSectionHCompletedEventHandler SetMDSSectionHCompleted;
        
        public event GetMDSSectionJCompletedEventHandler GetMDSSectionJCompleted;
        
        public event SetMDSSectionJCompletedEventHandler SetMDSSectionJCompleted;
        
        public event GetMDSSectionLCompletedEventHandler GetMDSSectionLCompleted;
        
        public event SetMDSSectionLCompletedEventHandler SetMDSSectionLCompleted;
        
        public event GetMDSSectionNCompletedEventHandler GetMDSSectionNCompleted;
        
        public event SetMDSSectionNCompletedEventHandler SetMDSSectionNCompleted;
        
        public event GetMDSSectionPCompletedEventHandler GetMDSSectionPCompleted;
        
        public event SetMDSSectionPCompletedEventHandler SetMDSSectionPCompleted;
        
        public event GetMDSSectionSCompletedEventHandler GetMDSSectionSCompleted;
        
        public event SetMDSSectionSCompletedEventHandler SetMDSSectionSCompleted;
        
        public event GetMDSSectionSStateCompletedEventHandler GetMDSSectionSStateCompleted;
        
        public event SetMDSSectionSStateCompletedEventHandler SetMDSSectionSStateCompleted;
        
        public event GetMDSShortSectionACompletedEventHandler GetMDSShortSectionACompleted;
        
        public event SetMDSShortSectionACompletedEventHandler SetMDSShortSectionACompleted;
        
        public event GetMDSSectionAA9CompletedEventHandler GetMDSSectionAA9Completed;
        
        public event SetMDSSectionAA9CompletedEventHandler SetMDSSectionAA9Completed;
        
        public event GetMDSReentrySectionAACompletedEventHandler GetMDSReentrySectionAACompleted;
        
        public event SetMDSReentrySectionAACompletedEventHandler SetMDSReentrySectionAACompleted;
        
        public event DeleteMDSSectionAA9CompletedEventHandler DeleteMDSSectionAA9Completed;
        
        public event GetMDSScoringCompletedEventHandler GetMDSScoringCompleted;
        
        public event SetMDSScoreCompletedEventHandler SetMDSScoreCompleted;
        
        public event GetMDSDischargeSectionAACompletedEventHandler GetMDSDischargeSectionAACompleted;
        
        public event SetMDSDischargeSectionAACompletedEventHandler SetMDSDischargeSectionAACompleted;
        
        public event GetMDSPriorRecordCompletedEventHandler GetMDSPriorRecordCompleted;
        
        public event GetMDSValidation_OneCompletedEventHandler GetMDSValidation_OneCompleted;
        
        public event GetMDSValidation_AllCompletedEventHandler GetMDSValidation_AllCompleted;
        
        public event GetMDSCorrectionAttestationCompletedEventHandler GetMDSCorrectionAttestationCompleted;
        
        public event SetMDSCorrectionAttestationCompletedEventHandler SetMDSCorrectionAttestationCompleted;
        
        public event GetMDSFullFormVisitedCompletedEventHandler GetMDSFullFormVisitedCompleted;
        
        public event GetMDSPPSFormVisitedCompletedEventHandler GetMDSPPSFormVisitedCompleted;
        
        public event GetMDSQuarterlyFormVisitedCompletedEventHandler GetMDSQuarterlyFormVisitedCompleted;
        
        public event GetMDSReentryFormVisitedCompletedEventHandler GetMDSReentryFormVisitedCompleted;
        
        public event GetMDSDischargeFormVisitedCompletedEventHandler GetMDSDischargeFormVisitedCompleted;
        
        public event GetMDSFullCorrectionFormVisitedCompletedEventHandler GetMDSFullCorrectionFormVisitedCompleted;
        
        public event GetMDSPPSCorrectionFormVisitedCompletedEventHandler GetMDSPPSCorrectionFormVisitedCompleted;
        
        public event GetMDSQuarterlyCorrectionFormVisitedCompletedEventHandler GetMDSQuarterlyCorrectionFormVisitedCompleted;
        
        public event GetMDSDischargeCorrectionFormVisitedCompletedEventHandler GetMDSDischargeCorrectionFormVisitedCompleted;
        
        public event GetMDSReentryCorrectionFormVisitedCompletedEventHandler GetMDSReentryCorrectionFormVisitedCompleted;
        
        public event GetMDSRAPSCompletedEventHandler GetMDSRAPSCompleted;
        
        public event SetMDSRAPSCompletedEventHandler SetMDSRAPSCompleted;
        
        public event SetMDSRAPSOneCompletedEventHandler SetMDSRAPSOneCompleted;
        
        public event SetMDSRAPSSignaturesCompletedEventHandler SetMDSRAPSSignaturesCompleted;
        
        public event SetMDSRAPSSignaturesClearCompletedEventHandler SetMDSRAPSSignaturesClearCompleted;
        
        public event GetMDSRAPSSignaturesCompletedEventHandler GetMDSRAPSSignaturesCompleted;
        
        public event GetMDSSubmissionStatusCompletedEventHandler GetMDSSubmissionStatusCompleted;
        
        public event SetMDSSubmissionStatusCompletedEventHandler SetMDSSubmissionStatusCompleted;
        
        public event SetMDSSubmissonPostCompletedEventHandler SetMDSSubmissonPostCompleted;
        
        public event GetMDSSchedule2CompletedEventHandler GetMDSSchedule2Completed;
        
        public event GetMDSResubmissionDetailCompletedEventHandler GetMDSResubmissionDetailCompleted;
        
        public event GetMedicareSpanCompletedEventHandler GetMedicareSpanCompleted;
        
        public event SetMDSResubmissionCompletedEventHandler SetMDSResubmissionCompleted;
        
        public event GetMDSStateCompletedEventHandler GetMDSStateCompleted;
        
        public event SetRAPSSummaryCompletedEventHandler SetRAPSSummaryCompleted;
        
        public event GetMDS672CompletedEventHandler GetMDS672Completed;
        
        public event GetMDS802CompletedEventHandler GetMDS802Completed;
        
        public event GetMDSPrintCompletedEventHandler GetMDSPrintCompleted;
        
        public event GetMDSImportCompletedEventHandler GetMDSImportCompleted;
        
        public event SetMDSImportCompletedEventHandler SetMDSImportCompleted;
        
        public event ServiceSelect_TherapyMinutesByEpisodeCompletedEventHandler ServiceSelect_TherapyMinutesByEpisodeCompleted;
        
        public event MDSStructure_SelectCompletedEventHandler MDSStructure_SelectCompleted;
        
        public event xMDSForm_SelectCompletedEventHandler xMDSForm_SelectCompleted;
        
        public event GetAssessmentRecordCompletedEventHandler GetAssessmentRecordCompleted;
        
        public event MDS3_FormQuestion_SelectCompletedEventHandler MDS3_FormQuestion_SelectCompleted;
        
        public event MDS3_XREFMDS3FormMDS3SectionCompletedEventHandler MDS3_XREFMDS3FormMDS3SectionCompleted;
        
        public event MDS3_ComparableAssessmentList_SelectCompletedEventHandler MDS3_ComparableAssessmentList_SelectCompleted;
        
        public event MDS3_EpisodeAssessmentList_SelectCompletedEventHandler MDS3_EpisodeAssessmentList_SelectCompleted;
        
        public event MDS3_Assessment_CreateCompletedEventHandler MDS3_Assessment_CreateCompleted;
        
        public event MDS3_Assessment_SelectAllSectionsCompletedEventHandler MDS3_Assessment_SelectAllSectionsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_Assessment_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MDS3_Assessment_Update(int pMDS3AssessmentID, int pxMDS3SubmissionStatusID, string pNotes, int pEditingUser, string Key) {
            object[] results = this.Invoke("MDS3_Assessment_Update", new object[] {
                        pMDS3AssessmentID,
                        pxMDS3SubmissionStatusID,
                        pNotes,
                        pEditingUser,
                        Key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginMDS3_Assessment_Update(int pMDS3AssessmentID, int pxMDS3SubmissionStatusID, string pNotes, int pEditingUser, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MDS3_Assessment_Update", new object[] {
                        pMDS3AssessmentID,
                        pxMDS3SubmissionStatusID,
                        pNotes,
                        pEditingUser,
                        Key}, callback, asyncState);
        }
        
        public int EndMDS3_Assessment_Update(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void MDS3_Assessment_UpdateAsync(int pMDS3AssessmentID, int pxMDS3SubmissionStatusID, string pNotes, int pEditingUser, string Key) {
            this.MDS3_Assessment_UpdateAsync(pMDS3AssessmentID, pxMDS3SubmissionStatusID, pNotes, pEditingUser, Key, null);
        }
        
        public void MDS3_Assessment_UpdateAsync(int pMDS3AssessmentID, int pxMDS3SubmissionStatusID, string pNotes, int pEditingUser, string Key, object userState) {
            if ((this.MDS3_Assessment_UpdateOperationCompleted == null)) {
                this.MDS3_Assessment_UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDS3_Assessment_UpdateOperationCompleted);
            }
            this.InvokeAsync("MDS3_Assessment_Update", new object[] {
                        pMDS3AssessmentID,
                        pxMDS3SubmissionStatusID,
                        pNotes,
                        pEditingUser,
                        Key}, this.MDS3_Assessment_UpdateOperationCompleted, userState);
        }
        
        private void OnMDS3_Assessment_UpdateOperationCompleted(object arg) {
            if ((this.MDS3_Assessment_UpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MDS3_Assessment_UpdateCompleted(this, new MDS3_Assessment_UpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_Assessment_Delete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MDS3_Assessment_Delete(int pMDS3AssessmentID, string Key) {
            object[] results = this.Invoke("MDS3_Assessment_Delete", new object[] {
                        pMDS3AssessmentID,
                        Key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginMDS3_Assessment_Delete(int pMDS3AssessmentID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MDS3_Assessment_Delete", new object[] {
                        pMDS3AssessmentID,
                        Key}, callback, asyncState);
        }
        
        public int EndMDS3_Assessment_Delete(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void MDS3_Assessment_DeleteAsync(int pMDS3AssessmentID, string Key) {
            this.MDS3_Assessment_DeleteAsync(pMDS3AssessmentID, Key, null);
        }
        
        public void MDS3_Assessment_DeleteAsync(int pMDS3AssessmentID, string Key, object userState) {
            if ((this.MDS3_Assessment_DeleteOperationCompleted == null)) {
                this.MDS3_Assessment_DeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDS3_Assessment_DeleteOperationCompleted);
            }
            this.InvokeAsync("MDS3_Assessment_Delete", new object[] {
                        pMDS3AssessmentID,
                        Key}, this.MDS3_Assessment_DeleteOperationCompleted, userState);
        }
        
        private void OnMDS3_Assessment_DeleteOperationCompleted(object arg) {
            if ((this.MDS3_Assessment_DeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MDS3_Assessment_DeleteCompleted(this, new MDS3_Assessment_DeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_AssessmentSection_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MDS3_AssessmentSection_Select(int pMDS3AssessmentID, int pxMDS3SectionID, string Key) {
            object[] results = this.Invoke("MDS3_AssessmentSection_Select", new object[] {
                        pMDS3AssessmentID,
                        pxMDS3SectionID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginMDS3_AssessmentSection_Select(int pMDS3AssessmentID, int pxMDS3SectionID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MDS3_AssessmentSection_Select", new object[] {
                        pMDS3AssessmentID,
                        pxMDS3SectionID,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndMDS3_AssessmentSection_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void MDS3_AssessmentSection_SelectAsync(int pMDS3AssessmentID, int pxMDS3SectionID, string Key) {
            this.MDS3_AssessmentSection_SelectAsync(pMDS3AssessmentID, pxMDS3SectionID, Key, null);
        }
    }
}
