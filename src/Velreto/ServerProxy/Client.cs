namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1085.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ClientSoap", Namespace="http://tempuri.org/")]
    public partial class Client : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CheckOccupancyPercentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAuthenticatedURLOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivitySplitEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyResidentInsuranceInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyResidentInsuranceInformationMultiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentInsuranceCopyEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentPreviousInsDiagOperationCompleted;
        
        private System.Threading.SendOrPostCallback MedicareCalcEndDateSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback Resident_FindMatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActivityDiagnosisOperationCompleted;
        
        private System.Threading.SendOrPostCallback SeedEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUnseededEpisodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientUnityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateLookupFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateBillingClinicalCodeFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientSearchResultsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientQuickSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientEpisodeIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDefinedFieldValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserDefinedFieldUpdateClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientReadmitInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDiagnosisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDiagnosisOneOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckDiagnosisCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDiagnosisOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDiagnosisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContactOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteContactOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetContactOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetContactRankOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdvanceDirectiveOneOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdvanceDirectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAdvanceDirectiveRankOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAdvanceDirectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAdvanceDirectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrimaryPayorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResInsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResInsNoteSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResInsPrivateStatementNoteSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResInsNoteDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResInsPrivateNoteDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResInsuranceNoteUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResInsurancePrivateNoteUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResInsMedicaid_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResInsuranceUpdate_PendVerifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClinicalBedHoldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetResInsPriorityOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelResInsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetResInsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResInsNAMIOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResInsCoinsCoverageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetResInsNAMIOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResInsOverrideOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetResInsOverridePrivateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetResInsOverrideMedicaidOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetResInsOverrideOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckActivityStateInsuranceLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckActivityStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdmissionWizardClientsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAdmissionWizardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPreferredBedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOriginalAdmitDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceRequirementsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupAttendanceRequirementOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGroupAttendanceRequirementOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceBatchOneOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupAttendanceBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGroupAttendanceBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceDetailListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupAttendanceDetailQuickOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupAttendanceDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGroupAttendanceDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendancePostOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupAttendancePostOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupAttendanceBatchStatusOperationCompleted;

        private System.Threading.SendOrPostCallback CheckResidentNumberOperationCompleted;

        private System.Threading.SendOrPostCallback CheckActivityState_DischargeOperationCompleted;

        private System.Threading.SendOrPostCallback RefreshAcuityOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientEpisodesOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientEpisodesByResidentOperationCompleted;

        private System.Threading.SendOrPostCallback CopyResidentFundInfomationOperationCompleted;

        private System.Threading.SendOrPostCallback GetBedOccupantsOperationCompleted;

        private System.Threading.SendOrPostCallback ClientSelect_ResidentIDOperationCompleted;

        private System.Threading.SendOrPostCallback ClientAllergyStringOperationCompleted;

        private System.Threading.SendOrPostCallback HL7InterfaceConsent_SelectOperationCompleted;

        private System.Threading.SendOrPostCallback HL7InterfaceConsent_UpdateOperationCompleted;

        private System.Threading.SendOrPostCallback ResidentFlagSelectOperationCompleted;

        private System.Threading.SendOrPostCallback ResidentFlagUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback xREFClientResidentFlagUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback ExtendedNoteSelectOperationCompleted;

        private System.Threading.SendOrPostCallback ExtendedNoteUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback GetResidentInsurancePrevEpisodeOperationCompleted;

        private System.Threading.SendOrPostCallback ResInsPayorSummarySelectOperationCompleted;

        private System.Threading.SendOrPostCallback GetPrimaryPayorMDSOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllDRGsOperationCompleted;

        private System.Threading.SendOrPostCallback AddResidentProgramOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateResidentProgramOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteResidentProgramOperationCompleted;

        private System.Threading.SendOrPostCallback GetResidentProgramsOperationCompleted;

        private System.Threading.SendOrPostCallback GetProgramsByResidentOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllProgramsOperationCompleted;

        private System.Threading.SendOrPostCallback XREFInsuranceSpanPriorAuthorizationSelectOperationCompleted;

        private System.Threading.SendOrPostCallback XREFInsuranceSpanPriorAuthorizationUpdateOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Client() {
            this.Url = "http://development.webservice-host.example/webservice/Client.asmx";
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
        public event CheckOccupancyPercentCompletedEventHandler CheckOccupancyPercentCompleted;
        
        /// <remarks/>
        public event GetAuthenticatedURLCompletedEventHandler GetAuthenticatedURLCompleted;
        
        /// <remarks/>
        public event ActivitySplitEpisodeCompletedEventHandler ActivitySplitEpisodeCompleted;
        
        /// <remarks/>
        public event CopyResidentInsuranceInformationCompletedEventHandler CopyResidentInsuranceInformationCompleted;
        
        /// <remarks/>
        public event CopyResidentInsuranceInformationMultiCompletedEventHandler CopyResidentInsuranceInformationMultiCompleted;
        
        /// <remarks/>
        public event GetResidentInsuranceCopyEpisodeCompletedEventHandler GetResidentInsuranceCopyEpisodeCompleted;
        
        /// <remarks/>
        public event GetResidentPreviousInsDiagCompletedEventHandler GetResidentPreviousInsDiagCompleted;
        
        /// <remarks/>
        public event MedicareCalcEndDateSelectCompletedEventHandler MedicareCalcEndDateSelectCompleted;
        
        /// <remarks/>
        public event GetActivityCompletedEventHandler GetActivityCompleted;
        
        /// <remarks/>
        public event Resident_FindMatchCompletedEventHandler Resident_FindMatchCompleted;
        
        /// <remarks/>
        public event SetActivityCompletedEventHandler SetActivityCompleted;
        
        /// <remarks/>
        public event GetActivityDiagnosisCompletedEventHandler GetActivityDiagnosisCompleted;
        
        /// <remarks/>
        public event SeedEpisodeCompletedEventHandler SeedEpisodeCompleted;
        
        /// <remarks/>
        public event GetUnseededEpisodesCompletedEventHandler GetUnseededEpisodesCompleted;
        
        /// <remarks/>
        public event GetClientUnityCompletedEventHandler GetClientUnityCompleted;
        
        /// <remarks/>
        public event GetClientCompletedEventHandler GetClientCompleted;
        
        /// <remarks/>
        public event SetClientCompletedEventHandler SetClientCompleted;
        
        /// <remarks/>
        public event GetClientNumberCompletedEventHandler GetClientNumberCompleted;
        
        /// <remarks/>
        public event CreateLookupFileCompletedEventHandler CreateLookupFileCompleted;
        
        /// <remarks/>
        public event CreateBillingClinicalCodeFileCompletedEventHandler CreateBillingClinicalCodeFileCompleted;
        
        /// <remarks/>
        public event GetClientSearchResultsCompletedEventHandler GetClientSearchResultsCompleted;
        
        /// <remarks/>
        public event GetClientQuickSearchCompletedEventHandler GetClientQuickSearchCompleted;
        
        /// <remarks/>
        public event GetClientEpisodeIDCompletedEventHandler GetClientEpisodeIDCompleted;
        
        /// <remarks/>
        public event GetUserDefinedFieldValuesCompletedEventHandler GetUserDefinedFieldValuesCompleted;
        
        /// <remarks/>
        public event UserDefinedFieldUpdateClientCompletedEventHandler UserDefinedFieldUpdateClientCompleted;
        
        /// <remarks/>
        public event GetClientReadmitInfoCompletedEventHandler GetClientReadmitInfoCompleted;
        
        /// <remarks/>
        public event GetDiagnosisCompletedEventHandler GetDiagnosisCompleted;
        
        /// <remarks/>
        public event GetDiagnosisOneCompletedEventHandler GetDiagnosisOneCompleted;
        
        /// <remarks/>
        public event CheckDiagnosisCodeCompletedEventHandler CheckDiagnosisCodeCompleted;
        
        /// <remarks/>
        public event SetDiagnosisCompletedEventHandler SetDiagnosisCompleted;
        
        /// <remarks/>
        public event DeleteDiagnosisCompletedEventHandler DeleteDiagnosisCompleted;
        
        /// <remarks/>
        public event GetContactCompletedEventHandler GetContactCompleted;
        
        /// <remarks/>
        public event DeleteContactCompletedEventHandler DeleteContactCompleted;
        
        /// <remarks/>
        public event SetContactCompletedEventHandler SetContactCompleted;
        
        /// <remarks/>
        public event SetContactRankCompletedEventHandler SetContactRankCompleted;
        
        /// <remarks/>
        public event GetAdvanceDirectiveOneCompletedEventHandler GetAdvanceDirectiveOneCompleted;
        
        /// <remarks/>
        public event GetAdvanceDirectiveCompletedEventHandler GetAdvanceDirectiveCompleted;
        
        /// <remarks/>
        public event SetAdvanceDirectiveRankCompletedEventHandler SetAdvanceDirectiveRankCompleted;
        
        /// <remarks/>
        public event DeleteAdvanceDirectiveCompletedEventHandler DeleteAdvanceDirectiveCompleted;
        
        /// <remarks/>
        public event SetAdvanceDirectiveCompletedEventHandler SetAdvanceDirectiveCompleted;
        
        /// <remarks/>
        public event GetPrimaryPayorCompletedEventHandler GetPrimaryPayorCompleted;
        
        /// <remarks/>
        public event GetResInsCompletedEventHandler GetResInsCompleted;
        
        /// <remarks/>
        public event ResInsNoteSelectCompletedEventHandler ResInsNoteSelectCompleted;
        
        /// <remarks/>
        public event ResInsPrivateStatementNoteSelectCompletedEventHandler ResInsPrivateStatementNoteSelectCompleted;
        
        /// <remarks/>
        public event ResInsNoteDeleteCompletedEventHandler ResInsNoteDeleteCompleted;
        
        /// <remarks/>
        public event ResInsPrivateNoteDeleteCompletedEventHandler ResInsPrivateNoteDeleteCompleted;
        
        /// <remarks/>
        public event ResInsuranceNoteUpdateCompletedEventHandler ResInsuranceNoteUpdateCompleted;
        
        /// <remarks/>
        public event ResInsurancePrivateNoteUpdateCompletedEventHandler ResInsurancePrivateNoteUpdateCompleted;
        
        /// <remarks/>
        public event ResInsMedicaid_SelectCompletedEventHandler ResInsMedicaid_SelectCompleted;
        
        /// <remarks/>
        public event ResInsuranceUpdate_PendVerifyCompletedEventHandler ResInsuranceUpdate_PendVerifyCompleted;
        
        /// <remarks/>
        public event GetClinicalBedHoldsCompletedEventHandler GetClinicalBedHoldsCompleted;
        
        /// <remarks/>
        public event SetResInsPriorityCompletedEventHandler SetResInsPriorityCompleted;
        
        /// <remarks/>
        public event DelResInsCompletedEventHandler DelResInsCompleted;
        
        /// <remarks/>
        public event SetResInsCompletedEventHandler SetResInsCompleted;
        
        /// <remarks/>
        public event GetResInsNAMICompletedEventHandler GetResInsNAMICompleted;
        
        /// <remarks/>
        public event GetResInsCoinsCoverageCompletedEventHandler GetResInsCoinsCoverageCompleted;
        
        /// <remarks/>
        public event SetResInsNAMICompletedEventHandler SetResInsNAMICompleted;
        
        /// <remarks/>
        public event GetResInsOverrideCompletedEventHandler GetResInsOverrideCompleted;
        
        /// <remarks/>
        public event SetResInsOverridePrivateCompletedEventHandler SetResInsOverridePrivateCompleted;
        
        /// <remarks/>
        public event SetResInsOverrideMedicaidCompletedEventHandler SetResInsOverrideMedicaidCompleted;
        
        /// <remarks/>
        public event SetResInsOverrideCompletedEventHandler SetResInsOverrideCompleted;
        
        /// <remarks/>
        public event CheckActivityStateInsuranceLevelCompletedEventHandler CheckActivityStateInsuranceLevelCompleted;
        
        /// <remarks/>
        public event CheckActivityStateCompletedEventHandler CheckActivityStateCompleted;
        
        /// <remarks/>
        public event GetAdmissionWizardClientsCompletedEventHandler GetAdmissionWizardClientsCompleted;
        
        /// <remarks/>
        public event SetAdmissionWizardCompletedEventHandler SetAdmissionWizardCompleted;
        
        /// <remarks/>
        public event GetPreferredBedCompletedEventHandler GetPreferredBedCompleted;
        
        /// <remarks/>
        public event GetOriginalAdmitDateCompletedEventHandler GetOriginalAdmitDateCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceRequirementsCompletedEventHandler GetGroupAttendanceRequirementsCompleted;
        
        /// <remarks/>
        public event SetGroupAttendanceRequirementCompletedEventHandler SetGroupAttendanceRequirementCompleted;
        
        /// <remarks/>
        public event DeleteGroupAttendanceRequirementCompletedEventHandler DeleteGroupAttendanceRequirementCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceBatchCompletedEventHandler GetGroupAttendanceBatchCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceBatchOneCompletedEventHandler GetGroupAttendanceBatchOneCompleted;
        
        /// <remarks/>
        public event SetGroupAttendanceBatchCompletedEventHandler SetGroupAttendanceBatchCompleted;
        
        /// <remarks/>
        public event DeleteGroupAttendanceBatchCompletedEventHandler DeleteGroupAttendanceBatchCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceDetailCompletedEventHandler GetGroupAttendanceDetailCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceDetailListCompletedEventHandler GetGroupAttendanceDetailListCompleted;
        
        /// <remarks/>
        public event SetGroupAttendanceDetailQuickCompletedEventHandler SetGroupAttendanceDetailQuickCompleted;
        
        /// <remarks/>
        public event SetGroupAttendanceDetailCompletedEventHandler SetGroupAttendanceDetailCompleted;
        
        /// <remarks/>
        public event DeleteGroupAttendanceDetailCompletedEventHandler DeleteGroupAttendanceDetailCompleted;
        
        /// <remarks/>
        public event GetGroupAttendancePostCompletedEventHandler GetGroupAttendancePostCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceReportCompletedEventHandler GetGroupAttendanceReportCompleted;
        
        /// <remarks/>
        public event SetGroupAttendancePostCompletedEventHandler SetGroupAttendancePostCompleted;
        
        /// <remarks/>
        public event DeleteActivityCompletedEventHandler DeleteActivityCompleted;
        
        /// <remarks/>
        public event SetGroupAttendanceBatchStatusCompletedEventHandler SetGroupAttendanceBatchStatusCompleted;

        /// <remarks/>
        public event CheckResidentNumberCompletedEventHandler CheckResidentNumberCompleted;

        /// <remarks/>
        public event CheckActivityState_DischargeCompletedEventHandler CheckActivityState_DischargeCompleted;

        /// <remarks/>
        public event RefreshAcuityCompletedEventHandler RefreshAcuityCompleted;

        /// <remarks/>
        public event GetClientEpisodesCompletedEventHandler GetClientEpisodesCompleted;

        /// <remarks/>
        public event GetClientEpisodesByResidentCompletedEventHandler GetClientEpisodesByResidentCompleted;

        /// <remarks/>
        public event CopyResidentFundInfomationCompletedEventHandler CopyResidentFundInfomationCompleted;

        /// <remarks/>
        public event GetBedOccupantsCompletedEventHandler GetBedOccupantsCompleted;

        /// <remarks/>
        public event ClientSelect_ResidentIDCompletedEventHandler ClientSelect_ResidentIDCompleted;

        /// <remarks/>
        public event ClientAllergyStringCompletedEventHandler ClientAllergyStringCompleted;

        /// <remarks/>
        public event HL7InterfaceConsent_SelectCompletedEventHandler HL7InterfaceConsent_SelectCompleted;

        /// <remarks/>
        public event HL7InterfaceConsent_UpdateCompletedEventHandler HL7InterfaceConsent_UpdateCompleted;

        /// <remarks/>
        public event ResidentFlagSelectCompletedEventHandler ResidentFlagSelectCompleted;

        /// <remarks/>
        public event ResidentFlagUpdateCompletedEventHandler ResidentFlagUpdateCompleted;

        /// <remarks/>
        public event xREFClientResidentFlagUpdateCompletedEventHandler xREFClientResidentFlagUpdateCompleted;

        /// <remarks/>
        public event ExtendedNoteSelectCompletedEventHandler ExtendedNoteSelectCompleted;

        /// <remarks/>
        public event ExtendedNoteUpdateCompletedEventHandler ExtendedNoteUpdateCompleted;

        /// <remarks/>
        public event GetResidentInsurancePrevEpisodeCompletedEventHandler GetResidentInsurancePrevEpisodeCompleted;

        /// <remarks/>
        public event ResInsPayorSummarySelectCompletedEventHandler ResInsPayorSummarySelectCompleted;

        /// <remarks/>
        public event GetPrimaryPayorMDSCompletedEventHandler GetPrimaryPayorMDSCompleted;

        /// <remarks/>
        public event GetAllDRGsCompletedEventHandler GetAllDRGsCompleted;

        /// <remarks/>
        public event AddResidentProgramCompletedEventHandler AddResidentProgramCompleted;

        /// <remarks/>
        public event UpdateResidentProgramCompletedEventHandler UpdateResidentProgramCompleted;

        /// <remarks/>
        public event DeleteResidentProgramCompletedEventHandler DeleteResidentProgramCompleted;

        /// <remarks/>
        public event GetResidentProgramsCompletedEventHandler GetResidentProgramsCompleted;

        /// <remarks/>
        public event GetProgramsByResidentCompletedEventHandler GetProgramsByResidentCompleted;

        /// <remarks/>
        public event GetAllProgramsCompletedEventHandler GetAllProgramsCompleted;

        /// <remarks/>
        public event XREFInsuranceSpanPriorAuthorizationSelectCompletedEventHandler XREFInsuranceSpanPriorAuthorizationSelectCompleted;

        /// <remarks/>
        public event XREFInsuranceSpanPriorAuthorizationUpdateCompletedEventHandler XREFInsuranceSpanPriorAuthorizationUpdateCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckOccupancyPercent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckOccupancyPercent(System.DateTime CheckDate, int FacilityID, int IgnoreEpisodeID, int ServiceID, string key) {
            object[] results = this.Invoke("CheckOccupancyPercent", new object[] {
                        CheckDate,
                        FacilityID,
                        IgnoreEpisodeID,
                        ServiceID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckOccupancyPercent(System.DateTime CheckDate, int FacilityID, int IgnoreEpisodeID, int ServiceID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckOccupancyPercent", new object[] {
                        CheckDate,
                        FacilityID,
                        IgnoreEpisodeID,
                        ServiceID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCheckOccupancyPercent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CheckOccupancyPercentAsync(System.DateTime CheckDate, int FacilityID, int IgnoreEpisodeID, int ServiceID, string key) {
            this.CheckOccupancyPercentAsync(CheckDate, FacilityID, IgnoreEpisodeID, ServiceID, key, null);
        }
        
        /// <remarks/>
        public void CheckOccupancyPercentAsync(System.DateTime CheckDate, int FacilityID, int IgnoreEpisodeID, int ServiceID, string key, object userState) {
            if ((this.CheckOccupancyPercentOperationCompleted == null)) {
                this.CheckOccupancyPercentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckOccupancyPercentOperationCompleted);
            }
            this.InvokeAsync("CheckOccupancyPercent", new object[] {
                        CheckDate,
                        FacilityID,
                        IgnoreEpisodeID,
                        ServiceID,
                        key}, this.CheckOccupancyPercentOperationCompleted, userState);
        }
        
        private void OnCheckOccupancyPercentOperationCompleted(object arg) {
            if ((this.CheckOccupancyPercentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckOccupancyPercentCompleted(this, new CheckOccupancyPercentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAuthenticatedURL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAuthenticatedURL(int ResidentID, int FacilityID, int Type, string key) {
            object[] results = this.Invoke("GetAuthenticatedURL", new object[] {
                        ResidentID,
                        FacilityID,
                        Type,
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAuthenticatedURL(int ResidentID, int FacilityID, int Type, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAuthenticatedURL", new object[] {
                        ResidentID,
                        FacilityID,
                        Type,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetAuthenticatedURL(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAuthenticatedURLAsync(int ResidentID, int FacilityID, int Type, string key) {
            this.GetAuthenticatedURLAsync(ResidentID, FacilityID, Type, key, null);
        }
        
        /// <remarks/>
        public void GetAuthenticatedURLAsync(int ResidentID, int FacilityID, int Type, string key, object userState) {
            if ((this.GetAuthenticatedURLOperationCompleted == null)) {
                this.GetAuthenticatedURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuthenticatedURLOperationCompleted);
            }
            this.InvokeAsync("GetAuthenticatedURL", new object[] {
                        ResidentID,
                        FacilityID,
                        Type,
                        key}, this.GetAuthenticatedURLOperationCompleted, userState);
        }
        
        private void OnGetAuthenticatedURLOperationCompleted(object arg) {
            if ((this.GetAuthenticatedURLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAuthenticatedURLCompleted(this, new GetAuthenticatedURLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActivitySplitEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ActivitySplitEpisode(int TransferRecordID, int ReturnRecordID, int EpisodeID, System.DateTime DischargeDate, int xDischargeReasonID, string DischargeDescription, int AuthorizingClinician, string DischargeNumber, int DischargeLocationID, int xMDSDischargeReasonID, int xDischargeDispositionID, int DRG_ID, string key) {
            object[] results = this.Invoke("ActivitySplitEpisode", new object[] {
                        TransferRecordID,
                        ReturnRecordID,
                        EpisodeID,
                        DischargeDate,
                        xDischargeReasonID,
                        DischargeDescription,
                        AuthorizingClinician,
                        DischargeNumber,
                        DischargeLocationID,
                        xMDSDischargeReasonID,
                        xDischargeDispositionID,
                        DRG_ID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginActivitySplitEpisode(int TransferRecordID, int ReturnRecordID, int EpisodeID, System.DateTime DischargeDate, int xDischargeReasonID, string DischargeDescription, int AuthorizingClinician, string DischargeNumber, int DischargeLocationID, int xMDSDischargeReasonID, int xDischargeDispositionID, int DRG_ID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ActivitySplitEpisode", new object[] {
                        TransferRecordID,
                        ReturnRecordID,
                        EpisodeID,
                        DischargeDate,
                        xDischargeReasonID,
                        DischargeDescription,
                        AuthorizingClinician,
                        DischargeNumber,
                        DischargeLocationID,
                        xMDSDischargeReasonID,
                        xDischargeDispositionID,
                        DRG_ID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndActivitySplitEpisode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ActivitySplitEpisodeAsync(int TransferRecordID, int ReturnRecordID, int EpisodeID, System.DateTime DischargeDate, int xDischargeReasonID, string DischargeDescription, int AuthorizingClinician, string DischargeNumber, int DischargeLocationID, int xMDSDischargeReasonID, int xDischargeDispositionID, int DRG_ID, string key) {
            this.ActivitySplitEpisodeAsync(TransferRecordID, ReturnRecordID, EpisodeID, DischargeDate, xDischargeReasonID, DischargeDescription, AuthorizingClinician, DischargeNumber, DischargeLocationID, xMDSDischargeReasonID, xDischargeDispositionID, DRG_ID, key, null);
        }
        
        /// <remarks/>
        public void ActivitySplitEpisodeAsync(int TransferRecordID, int ReturnRecordID, int EpisodeID, System.DateTime DischargeDate, int xDischargeReasonID, string DischargeDescription, int AuthorizingClinician, string DischargeNumber, int DischargeLocationID, int xMDSDischargeReasonID, int xDischargeDispositionID, int DRG_ID, string key, object userState) {
            if ((this.ActivitySplitEpisodeOperationCompleted == null)) {
                this.ActivitySplitEpisodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivitySplitEpisodeOperationCompleted);
            }
            this.InvokeAsync("ActivitySplitEpisode", new object[] {
                        TransferRecordID,
                        ReturnRecordID,
                        EpisodeID,
                        DischargeDate,
                        xDischargeReasonID,
                        DischargeDescription,
                        AuthorizingClinician,
                        DischargeNumber,
                        DischargeLocationID,
                        xMDSDischargeReasonID,
                        xDischargeDispositionID,
                        DRG_ID,
                        key}, this.ActivitySplitEpisodeOperationCompleted, userState);
        }
        
        private void OnActivitySplitEpisodeOperationCompleted(object arg) {
            if ((this.ActivitySplitEpisodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivitySplitEpisodeCompleted(this, new ActivitySplitEpisodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CopyResidentInsuranceInformation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CopyResidentInsuranceInformation(int XREFInsuranceSpanID, int EpisodeID, int Priority, string key) {
            this.Invoke("CopyResidentInsuranceInformation", new object[] {
                        XREFInsuranceSpanID,
                        EpisodeID,
                        Priority,
                        key});
        }
    }
}
