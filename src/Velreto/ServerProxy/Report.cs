#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1085.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ReportSoap", Namespace="http://tempuri.org/")]
    public partial class Report : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetReportListOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityGroupAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionAccountStatusSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityGroupSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityGroupFacilitySelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityGroupAdminUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityGroupAdminDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityGroupAdminXREFUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClaimFormTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPayorListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityDefinedFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFundListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportParmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCivilRightsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentCensusListingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingBySSNOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentLocationListingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByMedRecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByMaritalStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByAgeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByRaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByPriPhysicianOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentAddressListbyAddressTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentBirthdayListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentAdmissionReferralPreAdmitRosterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdmissionListingbyRefPhysicianOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByBirthdayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByMedicaidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentTransferRosterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByMedicareOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByNationalityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByCitizenshipOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByDiagnosisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentOutOfFacilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentDischargeRosterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentLevelOfCareChangesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentRoomAndBedChangesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusNursingStationSummarybyLCOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusNursingStationSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusActivitySummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusLocationDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentAdmissionReferralPreAdmitRosterbyCountyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentInactiveDiagnosisCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusLocationSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusLengthofStaySummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentDischargeRosterByLCOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceSignInSheet2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentAgeBreakdownbyLCandGenderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceRequirementsByGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceRequirementsByEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceTrackingSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceTrackingSummaryByEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceTrackingDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceTrackingDetailByEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusActivityDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingbyMedicareSSNOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentInsuranceListingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByReligionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByLanguageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusReferralPreadmitCloseRosterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetXFacSummaryCensus_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetXFacDailyCensusPayor_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetXFacARCollectionsPayor_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptExecutiveDashboardFinancial_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptExecutiveDashboardCensus_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptExecutiveDashboardBilling_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptExecutiveDashboardAR_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportGetLevelsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Report() {
            this.Url = "http://reports.example/webservice/Report.asmx";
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
        
        public event GetReportListCompletedEventHandler GetReportListCompleted;
        
        public event FacilityGroupAdminSelectCompletedEventHandler FacilityGroupAdminSelectCompleted;
        
        public event CollectionAccountStatusSelectCompletedEventHandler CollectionAccountStatusSelectCompleted;
        
        public event FacilityGroupSelectCompletedEventHandler FacilityGroupSelectCompleted;
        
        public event FacilityGroupFacilitySelectCompletedEventHandler FacilityGroupFacilitySelectCompleted;
        
        public event FacilityGroupAdminUpdateCompletedEventHandler FacilityGroupAdminUpdateCompleted;
        
        public event FacilityGroupAdminDeleteCompletedEventHandler FacilityGroupAdminDeleteCompleted;
        
        public event FacilityGroupAdminXREFUpdateCompletedEventHandler FacilityGroupAdminXREFUpdateCompleted;
        
        public event CheckCodeCompletedEventHandler CheckCodeCompleted;
        
        public event GetClaimFormTypeCompletedEventHandler GetClaimFormTypeCompleted;
        
        public event GetPayorListCompletedEventHandler GetPayorListCompleted;
        
        public event GetFacilityDefinedFieldsCompletedEventHandler GetFacilityDefinedFieldsCompleted;
        
        public event GetFundListCompletedEventHandler GetFundListCompleted;
        
        public event GetReportParmsCompletedEventHandler GetReportParmsCompleted;
        
        public event GetCivilRightsCompletedEventHandler GetCivilRightsCompleted;
        
        public event GetResidentCensusListingCompletedEventHandler GetResidentCensusListingCompleted;
        
        public event GetResidentListingBySSNCompletedEventHandler GetResidentListingBySSNCompleted;
        
        public event GetResidentLocationListingCompletedEventHandler GetResidentLocationListingCompleted;
        
        public event GetResidentListingByMedRecCompletedEventHandler GetResidentListingByMedRecCompleted;
        
        public event GetResidentListingByMaritalStatusCompletedEventHandler GetResidentListingByMaritalStatusCompleted;
        
        public event GetResidentListingByAgeCompletedEventHandler GetResidentListingByAgeCompleted;
        
        public event GetResidentListingByRaceCompletedEventHandler GetResidentListingByRaceCompleted;
        
        public event GetResidentListingByPriPhysicianCompletedEventHandler GetResidentListingByPriPhysicianCompleted;
        
        public event GetResidentAddressListbyAddressTypeCompletedEventHandler GetResidentAddressListbyAddressTypeCompleted;
        
        public event GetResidentBirthdayListCompletedEventHandler GetResidentBirthdayListCompleted;
        
        public event GetResidentAdmissionReferralPreAdmitRosterCompletedEventHandler GetResidentAdmissionReferralPreAdmitRosterCompleted;
        
        public event GetAdmissionListingbyRefPhysicianCompletedEventHandler GetAdmissionListingbyRefPhysicianCompleted;
        
        public event GetResidentListingByBirthdayCompletedEventHandler GetResidentListingByBirthdayCompleted;
        
        public event GetResidentListingByMedicaidCompletedEventHandler GetResidentListingByMedicaidCompleted;
        
        public event GetResidentTransferRosterCompletedEventHandler GetResidentTransferRosterCompleted;
        
        public event GetResidentListingByMedicareCompletedEventHandler GetResidentListingByMedicareCompleted;
        
        public event GetResidentListingByNationalityCompletedEventHandler GetResidentListingByNationalityCompleted;
        
        public event GetResidentListingByCitizenshipCompletedEventHandler GetResidentListingByCitizenshipCompleted;
        
        public event GetResidentListingByDiagnosisCompletedEventHandler GetResidentListingByDiagnosisCompleted;
        
        public event GetResidentOutOfFacilityCompletedEventHandler GetResidentOutOfFacilityCompleted;
        
        public event GetResidentDischargeRosterCompletedEventHandler GetResidentDischargeRosterCompleted;
        
        public event GetResidentLevelOfCareChangesCompletedEventHandler GetResidentLevelOfCareChangesCompleted;
        
        public event GetResidentRoomAndBedChangesCompletedEventHandler GetResidentRoomAndBedChangesCompleted;
        
        public event GetCensusNursingStationSummarybyLCCompletedEventHandler GetCensusNursingStationSummarybyLCCompleted;
        
        public event GetCensusNursingStationSummaryCompletedEventHandler GetCensusNursingStationSummaryCompleted;
        
        public event GetCensusActivitySummaryCompletedEventHandler GetCensusActivitySummaryCompleted;
        
        public event GetCensusLocationDescriptionCompletedEventHandler GetCensusLocationDescriptionCompleted;
        
        public event GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationCompletedEventHandler GetResidentAdmissionReferralPreAdmitRosterbyReferringOrganizationCompleted;
        
        public event GetResidentAdmissionReferralPreAdmitRosterbyCountyCompletedEventHandler GetResidentAdmissionReferralPreAdmitRosterbyCountyCompleted;
        
        public event GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisCompletedEventHandler GetResidentAdmissionReferralPreAdmitRosterbyDiagnosisCompleted;
        
        public event GetResidentInactiveDiagnosisCodesCompletedEventHandler GetResidentInactiveDiagnosisCodesCompleted;
        
        public event GetCensusLocationSummaryCompletedEventHandler GetCensusLocationSummaryCompleted;
        
        public event GetCensusLengthofStaySummaryCompletedEventHandler GetCensusLengthofStaySummaryCompleted;
        
        public event GetResidentDischargeRosterByLCCompletedEventHandler GetResidentDischargeRosterByLCCompleted;
        
        public event GetGroupAttendanceSignInSheet2CompletedEventHandler GetGroupAttendanceSignInSheet2Completed;
        
        public event GetResidentAgeBreakdownbyLCandGenderCompletedEventHandler GetResidentAgeBreakdownbyLCandGenderCompleted;
        
        public event GetGroupAttendanceRequirementsByGroupCompletedEventHandler GetGroupAttendanceRequirementsByGroupCompleted;
        
        public event GetGroupAttendanceRequirementsByEpisodeCompletedEventHandler GetGroupAttendanceRequirementsByEpisodeCompleted;
        
        public event GetGroupAttendanceTrackingSummaryCompletedEventHandler GetGroupAttendanceTrackingSummaryCompleted;
        
        public event GetGroupAttendanceTrackingSummaryByEpisodeCompletedEventHandler GetGroupAttendanceTrackingSummaryByEpisodeCompleted;
        
        public event GetGroupAttendanceTrackingDetailCompletedEventHandler GetGroupAttendanceTrackingDetailCompleted;
        
        public event GetGroupAttendanceTrackingDetailByEpisodeCompletedEventHandler GetGroupAttendanceTrackingDetailByEpisodeCompleted;
        
        public event GetCensusActivityDetailCompletedEventHandler GetCensusActivityDetailCompleted;
        
        public event GetUserListCompletedEventHandler GetUserListCompleted;
        
        public event GetResidentListingbyMedicareSSNCompletedEventHandler GetResidentListingbyMedicareSSNCompleted;
        
        public event GetResidentInsuranceListingCompletedEventHandler GetResidentInsuranceListingCompleted;
        
        public event GetResidentListingByReligionCompletedEventHandler GetResidentListingByReligionCompleted;
        
        public event GetResidentListingByLanguageCompletedEventHandler GetResidentListingByLanguageCompleted;
        
        public event GetCensusReferralPreadmitCloseRosterCompletedEventHandler GetCensusReferralPreadmitCloseRosterCompleted;
        
        public event GetXFacSummaryCensus_SelectCompletedEventHandler GetXFacSummaryCensus_SelectCompleted;
        
        public event GetXFacDailyCensusPayor_SelectCompletedEventHandler GetXFacDailyCensusPayor_SelectCompleted;
        
        public event GetXFacARCollectionsPayor_SelectCompletedEventHandler GetXFacARCollectionsPayor_SelectCompleted;
        
        public event RptExecutiveDashboardFinancial_SelectCompletedEventHandler RptExecutiveDashboardFinancial_SelectCompleted;
        
        public event RptExecutiveDashboardCensus_SelectCompletedEventHandler RptExecutiveDashboardCensus_SelectCompleted;
        
        public event RptExecutiveDashboardBilling_SelectCompletedEventHandler RptExecutiveDashboardBilling_SelectCompleted;
        
        public event RptExecutiveDashboardAR_SelectCompletedEventHandler RptExecutiveDashboardAR_SelectCompleted;
        
        public event ReportGetLevelsCompletedEventHandler ReportGetLevelsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReportList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportList(int ReportType, int FacilityID, string Key) {
            object[] results = this.Invoke("GetReportList", new object[] {
                        ReportType,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetReportList(int ReportType, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReportList", new object[] {
                        ReportType,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetReportList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetReportListAsync(int ReportType, int FacilityID, string Key) {
            this.GetReportListAsync(ReportType, FacilityID, Key, null);
        }
        
        public void GetReportListAsync(int ReportType, int FacilityID, string Key, object userState) {
            if ((this.GetReportListOperationCompleted == null)) {
                this.GetReportListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportListOperationCompleted);
            }
            this.InvokeAsync("GetReportList", new object[] {
                        ReportType,
                        FacilityID,
                        Key}, this.GetReportListOperationCompleted, userState);
        }
        
        private void OnGetReportListOperationCompleted(object arg) {
            if ((this.GetReportListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportListCompleted(this, new GetReportListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FacilityGroupAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FacilityGroupAdminSelect(string Key) {
            object[] results = this.Invoke("FacilityGroupAdminSelect", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginFacilityGroupAdminSelect(string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FacilityGroupAdminSelect", new object[] {
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndFacilityGroupAdminSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void FacilityGroupAdminSelectAsync(string Key) {
            this.FacilityGroupAdminSelectAsync(Key, null);
        }
        
        public void FacilityGroupAdminSelectAsync(string Key, object userState) {
            if ((this.FacilityGroupAdminSelectOperationCompleted == null)) {
                this.FacilityGroupAdminSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFacilityGroupAdminSelectOperationCompleted);
            }
            this.InvokeAsync("FacilityGroupAdminSelect", new object[] {
                        Key}, this.FacilityGroupAdminSelectOperationCompleted, userState);
        }
        
        private void OnFacilityGroupAdminSelectOperationCompleted(object arg) {
            if ((this.FacilityGroupAdminSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FacilityGroupAdminSelectCompleted(this, new FacilityGroupAdminSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionAccountStatusSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionAccountStatusSelect(int FacilityID, string Key) {
            object[] results = this.Invoke("CollectionAccountStatusSelect", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginCollectionAccountStatusSelect(int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CollectionAccountStatusSelect", new object[] {
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndCollectionAccountStatusSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void CollectionAccountStatusSelectAsync(int FacilityID, string Key) {
            this.CollectionAccountStatusSelectAsync(FacilityID, Key, null);
        }
        
        public void CollectionAccountStatusSelectAsync(int FacilityID, string Key, object userState) {
            if ((this.CollectionAccountStatusSelectOperationCompleted == null)) {
                this.CollectionAccountStatusSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCollectionAccountStatusSelectOperationCompleted);
            }
            this.InvokeAsync("CollectionAccountStatusSelect", new object[] {
                        FacilityID,
                        Key}, this.CollectionAccountStatusSelectOperationCompleted, userState);
        }
        
        private void OnCollectionAccountStatusSelectOperationCompleted(object arg) {
            if ((this.CollectionAccountStatusSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CollectionAccountStatusSelectCompleted(this, new CollectionAccountStatusSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FacilityGroupSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FacilityGroupSelect(string Key) {
            object[] results = this.Invoke("FacilityGroupSelect", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginFacilityGroupSelect(string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FacilityGroupSelect", new object[] {
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndFacilityGroupSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void FacilityGroupSelectAsync(string Key) {
            this.FacilityGroupSelectAsync(Key, null);
        }
        
        public void FacilityGroupSelectAsync(string Key, object userState) {
            if ((this.FacilityGroupSelectOperationCompleted == null)) {
                this.FacilityGroupSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFacilityGroupSelectOperationCompleted);
            }
            this.InvokeAsync("FacilityGroupSelect", new object[] {
                        Key}, this.FacilityGroupSelectOperationCompleted, userState);
        }
        
        private void OnFacilityGroupSelectOperationCompleted(object arg) {
            if ((this.FacilityGroupSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FacilityGroupSelectCompleted(this, new FacilityGroupSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FacilityGroupFacilitySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FacilityGroupFacilitySelect(int FacilityGroupID, int UserID, string TypeSecurity, string ReportSecurity, string Key) {
            object[] results = this.Invoke("FacilityGroupFacilitySelect", new object[] {
                        FacilityGroupID,
                        UserID,
                        TypeSecurity,
                        ReportSecurity,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginFacilityGroupFacilitySelect(int FacilityGroupID, int UserID, string TypeSecurity, string ReportSecurity, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FacilityGroupFacilitySelect", new object[] {
                        FacilityGroupID,
                        UserID,
                        TypeSecurity,
                        ReportSecurity,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndFacilityGroupFacilitySelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void FacilityGroupFacilitySelectAsync(int FacilityGroupID, int UserID, string TypeSecurity, string ReportSecurity, string Key) {
            this.FacilityGroupFacilitySelectAsync(FacilityGroupID, UserID, TypeSecurity, ReportSecurity, Key, null);
        }
        
        public void FacilityGroupFacilitySelectAsync(int FacilityGroupID, int UserID, string TypeSecurity, string ReportSecurity, string Key, object userState) {
            if ((this.FacilityGroupFacilitySelectOperationCompleted == null)) {
                this.FacilityGroupFacilitySelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFacilityGroupFacilitySelectOperationCompleted);
            }
            this.InvokeAsync("FacilityGroupFacilitySelect", new object[] {
                        FacilityGroupID,
                        UserID,
                        TypeSecurity,
                        ReportSecurity,
                        Key}, this.FacilityGroupFacilitySelectOperationCompleted, userState);
        }
        
        private void OnFacilityGroupFacilitySelectOperationCompleted(object arg) {
            if ((this.FacilityGroupFacilitySelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FacilityGroupFacilitySelectCompleted(this, new FacilityGroupFacilitySelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FacilityGroupAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FacilityGroupAdminUpdate(int FacilityGroupID, string Description, string Key) {
            object[] results = this.Invoke("FacilityGroupAdminUpdate", new object[] {
                        FacilityGroupID,
                        Description,
                        Key});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginFacilityGroupAdminUpdate(int FacilityGroupID, string Description, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FacilityGroupAdminUpdate", new object[] {
                        FacilityGroupID,
                        Description,
                        Key}, callback, asyncState);
        }
        
        public int EndFacilityGroupAdminUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void FacilityGroupAdminUpdateAsync(int FacilityGroupID, string Description, string Key) {
            this.FacilityGroupAdminUpdateAsync(FacilityGroupID, Description, Key, null);
        }
        
        public void FacilityGroupAdminUpdateAsync(int FacilityGroupID, string Description, string Key, object userState) {
            if ((this.FacilityGroupAdminUpdateOperationCompleted == null)) {
                this.FacilityGroupAdminUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFacilityGroupAdminUpdateOperationCompleted);
            }
            this.InvokeAsync("FacilityGroupAdminUpdate", new object[] {
                        FacilityGroupID,
                        Description,
                        Key}, this.FacilityGroupAdminUpdateOperationCompleted, userState);
        }
        
        private void OnFacilityGroupAdminUpdateOperationCompleted(object arg) {
            if ((this.FacilityGroupAdminUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FacilityGroupAdminUpdateCompleted(this, new FacilityGroupAdminUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FacilityGroupAdminDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FacilityGroupAdminDelete(int FacilityGroupID, string Key) {
            this.Invoke("FacilityGroupAdminDelete", new object[] {
                        FacilityGroupID,
                        Key});
        }
        
        public System.IAsyncResult BeginFacilityGroupAdminDelete(int FacilityGroupID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FacilityGroupAdminDelete", new object[] {
                        FacilityGroupID,
                        Key}, callback, asyncState);
        }
        
        public void EndFacilityGroupAdminDelete(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void FacilityGroupAdminDeleteAsync(int FacilityGroupID, string Key) {
            this.FacilityGroupAdminDeleteAsync(FacilityGroupID, Key, null);
        }
        
        public void FacilityGroupAdminDeleteAsync(int FacilityGroupID, string Key, object userState) {
            if ((this.FacilityGroupAdminDeleteOperationCompleted == null)) {
                this.FacilityGroupAdminDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFacilityGroupAdminDeleteOperationCompleted);
            }
            this.InvokeAsync("FacilityGroupAdminDelete", new object[] {
                        FacilityGroupID,
                        Key}, this.FacilityGroupAdminDeleteOperationCompleted, userState);
        }
        
        private void OnFacilityGroupAdminDeleteOperationCompleted(object arg) {
            if ((this.FacilityGroupAdminDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FacilityGroupAdminDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
