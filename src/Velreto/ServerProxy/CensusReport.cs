namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1085.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CensusReportSoap", Namespace="http://tempuri.org/")]
    public partial class CensusReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetMailingLabelsbyOrgUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMailingLabelsByOrgUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupAttendanceSignInSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceSignInSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMailingLabelsByEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMailingLabelsByEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFaceSheetOrgUnitEpisodeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFaceSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentPrimaryPhysicianListingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusSummarybySourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityDefinedFieldsReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentContactListingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentContactAdmissionReferralPreAdmitListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceChargeUnbilledWarnings_ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceEntryDetailsByResident_ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceEntryDetailsByClinician_ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceEntryDetailsByGroup_ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceEntryDetailsByResident_SearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceReconciliation_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupAttendanceNonAttendeeList_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAdmissionSummaryFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentDaysAgeBreakdownbyPayorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentDirectiveListing_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentDiagnosisListingOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentAllergyListingOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptQISNewAdmissionSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentAdmissionByZipCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptNYMedicaidReservedBedDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptAdmitTransferDischargeSummaryReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentFlagReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptRoomHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMedicaidBedOccupancyOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptOccupancySurveybyDateRangeSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptRemainingMedADaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptCaseRateResidentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptCaseRateResidentsByDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptExistingPriorAuthorizationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptManagedCareAcuityOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public CensusReport() {
            this.Url = "http://reports.example/webservice/censusreport.asmx";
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
        public event GetMailingLabelsbyOrgUnitCompletedEventHandler GetMailingLabelsbyOrgUnitCompleted;
        
        /// <remarks/>
        public event SetMailingLabelsByOrgUnitCompletedEventHandler SetMailingLabelsByOrgUnitCompleted;
        
        /// <remarks/>
        public event SetGroupAttendanceSignInSheetCompletedEventHandler SetGroupAttendanceSignInSheetCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceSignInSheetCompletedEventHandler GetGroupAttendanceSignInSheetCompleted;
        
        /// <remarks/>
        public event GetMailingLabelsByEpisodeCompletedEventHandler GetMailingLabelsByEpisodeCompleted;
        
        /// <remarks/>
        public event SetMailingLabelsByEpisodeCompletedEventHandler SetMailingLabelsByEpisodeCompleted;
        
        /// <remarks/>
        public event GetFaceSheetOrgUnitEpisodeListCompletedEventHandler GetFaceSheetOrgUnitEpisodeListCompleted;
        
        /// <remarks/>
        public event SetFaceSheetCompletedEventHandler SetFaceSheetCompleted;
        
        /// <remarks/>
        public event GetResidentPrimaryPhysicianListingCompletedEventHandler GetResidentPrimaryPhysicianListingCompleted;
        
        /// <remarks/>
        public event GetCensusSummarybySourceCompletedEventHandler GetCensusSummarybySourceCompleted;
        
        /// <remarks/>
        public event GetFacilityDefinedFieldsReportCompletedEventHandler GetFacilityDefinedFieldsReportCompleted;
        
        /// <remarks/>
        public event GetResidentContactListingCompletedEventHandler GetResidentContactListingCompleted;
        
        /// <remarks/>
        public event GetResidentContactAdmissionReferralPreAdmitListCompletedEventHandler GetResidentContactAdmissionReferralPreAdmitListCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceChargeUnbilledWarnings_ListCompletedEventHandler GetGroupAttendanceChargeUnbilledWarnings_ListCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceEntryDetailsByResident_ListCompletedEventHandler GetGroupAttendanceEntryDetailsByResident_ListCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceEntryDetailsByClinician_ListCompletedEventHandler GetGroupAttendanceEntryDetailsByClinician_ListCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceEntryDetailsByGroup_ListCompletedEventHandler GetGroupAttendanceEntryDetailsByGroup_ListCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceEntryDetailsByResident_SearchCompletedEventHandler GetGroupAttendanceEntryDetailsByResident_SearchCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceReconciliation_SelectCompletedEventHandler GetGroupAttendanceReconciliation_SelectCompleted;
        
        /// <remarks/>
        public event GetGroupAttendanceNonAttendeeList_SelectCompletedEventHandler GetGroupAttendanceNonAttendeeList_SelectCompleted;
        
        /// <remarks/>
        public event SetAdmissionSummaryFormCompletedEventHandler SetAdmissionSummaryFormCompleted;
        
        /// <remarks/>
        public event GetResidentDaysAgeBreakdownbyPayorCompletedEventHandler GetResidentDaysAgeBreakdownbyPayorCompleted;
        
        /// <remarks/>
        public event GetResidentDirectiveListing_SelectCompletedEventHandler GetResidentDirectiveListing_SelectCompleted;
        
        /// <remarks/>
        public event GetResidentDiagnosisListingCompletedEventHandler GetResidentDiagnosisListingCompleted;
        
        /// <remarks/>
        public event RptResidentAllergyListingCompletedEventHandler RptResidentAllergyListingCompleted;
        
        /// <remarks/>
        public event RptQISNewAdmissionSelectCompletedEventHandler RptQISNewAdmissionSelectCompleted;
        
        /// <remarks/>
        public event RptResidentAdmissionByZipCodeCompletedEventHandler RptResidentAdmissionByZipCodeCompleted;
        
        /// <remarks/>
        public event RptNYMedicaidReservedBedDayCompletedEventHandler RptNYMedicaidReservedBedDayCompleted;
        
        /// <remarks/>
        public event RptAdmitTransferDischargeSummaryReportCompletedEventHandler RptAdmitTransferDischargeSummaryReportCompleted;
        
        /// <remarks/>
        public event RptResidentFlagReportCompletedEventHandler RptResidentFlagReportCompleted;
        
        /// <remarks/>
        public event RptRoomHistoryCompletedEventHandler RptRoomHistoryCompleted;
        
        /// <remarks/>
        public event RptMedicaidBedOccupancyCompletedEventHandler RptMedicaidBedOccupancyCompleted;
        
        /// <remarks/>
        public event RptOccupancySurveybyDateRangeSelectCompletedEventHandler RptOccupancySurveybyDateRangeSelectCompleted;
        
        /// <remarks/>
        public event RptRemainingMedADaysCompletedEventHandler RptRemainingMedADaysCompleted;
        
        /// <remarks/>
        public event RptCaseRateResidentsCompletedEventHandler RptCaseRateResidentsCompleted;
        
        /// <remarks/>
        public event RptCaseRateResidentsByDateCompletedEventHandler RptCaseRateResidentsByDateCompleted;
        
        /// <remarks/>
        public event RptExistingPriorAuthorizationsCompletedEventHandler RptExistingPriorAuthorizationsCompleted;
        
        /// <remarks/>
        public event RptManagedCareAcuityCompletedEventHandler RptManagedCareAcuityCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMailingLabelsbyOrgUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMailingLabelsbyOrgUnit(System.Data.DataSet dsData, string key) {
            object[] results = this.Invoke("GetMailingLabelsbyOrgUnit", new object[] {
                        dsData,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMailingLabelsbyOrgUnit(System.Data.DataSet dsData, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMailingLabelsbyOrgUnit", new object[] {
                        dsData,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMailingLabelsbyOrgUnit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMailingLabelsbyOrgUnitAsync(System.Data.DataSet dsData, string key) {
            this.GetMailingLabelsbyOrgUnitAsync(dsData, key, null);
        }
        
        /// <remarks/>
        public void GetMailingLabelsbyOrgUnitAsync(System.Data.DataSet dsData, string key, object userState) {
            if ((this.GetMailingLabelsbyOrgUnitOperationCompleted == null)) {
                this.GetMailingLabelsbyOrgUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMailingLabelsbyOrgUnitOperationCompleted);
            }
            this.InvokeAsync("GetMailingLabelsbyOrgUnit", new object[] {
                        dsData,
                        key}, this.GetMailingLabelsbyOrgUnitOperationCompleted, userState);
        }
        
        private void OnGetMailingLabelsbyOrgUnitOperationCompleted(object arg) {
            if ((this.GetMailingLabelsbyOrgUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMailingLabelsbyOrgUnitCompleted(this, new GetMailingLabelsbyOrgUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMailingLabelsByOrgUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] SetMailingLabelsByOrgUnit(System.Data.DataSet ds, int facilityID, string facilityName, string key) {
            object[] results = this.Invoke("SetMailingLabelsByOrgUnit", new object[] {
                        ds,
                        facilityID,
                        facilityName,
                        key});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetMailingLabelsByOrgUnit(System.Data.DataSet ds, int facilityID, string facilityName, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetMailingLabelsByOrgUnit", new object[] {
                        ds,
                        facilityID,
                        facilityName,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndSetMailingLabelsByOrgUnit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void SetMailingLabelsByOrgUnitAsync(System.Data.DataSet ds, int facilityID, string facilityName, string key) {
            this.SetMailingLabelsByOrgUnitAsync(ds, facilityID, facilityName, key, null);
        }
        
        /// <remarks/>
        public void SetMailingLabelsByOrgUnitAsync(System.Data.DataSet ds, int facilityID, string facilityName, string key, object userState) {
            if ((this.SetMailingLabelsByOrgUnitOperationCompleted == null)) {
                this.SetMailingLabelsByOrgUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMailingLabelsByOrgUnitOperationCompleted);
            }
            this.InvokeAsync("SetMailingLabelsByOrgUnit", new object[] {
                        ds,
                        facilityID,
                        facilityName,
                        key}, this.SetMailingLabelsByOrgUnitOperationCompleted, userState);
        }
        
        private void OnSetMailingLabelsByOrgUnitOperationCompleted(object arg) {
            if ((this.SetMailingLabelsByOrgUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetMailingLabelsByOrgUnitCompleted(this, new SetMailingLabelsByOrgUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetGroupAttendanceSignInSheet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] SetGroupAttendanceSignInSheet(System.Data.DataSet dsGAList, int facilityID, string facilityName, int repeat, string key) {
            object[] results = this.Invoke("SetGroupAttendanceSignInSheet", new object[] {
                        dsGAList,
                        facilityID,
                        facilityName,
                        repeat,
                        key});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetGroupAttendanceSignInSheet(System.Data.DataSet dsGAList, int facilityID, string facilityName, int repeat, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetGroupAttendanceSignInSheet", new object[] {
                        dsGAList,
                        facilityID,
                        facilityName,
                        repeat,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndSetGroupAttendanceSignInSheet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void SetGroupAttendanceSignInSheetAsync(System.Data.DataSet dsGAList, int facilityID, string facilityName, int repeat, string key) {
            this.SetGroupAttendanceSignInSheetAsync(dsGAList, facilityID, facilityName, repeat, key, null);
        }
        
        /// <remarks/>
        public void SetGroupAttendanceSignInSheetAsync(System.Data.DataSet dsGAList, int facilityID, string facilityName, int repeat, string key, object userState) {
            if ((this.SetGroupAttendanceSignInSheetOperationCompleted == null)) {
                this.SetGroupAttendanceSignInSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGroupAttendanceSignInSheetOperationCompleted);
            }
            this.InvokeAsync("SetGroupAttendanceSignInSheet", new object[] {
                        dsGAList,
                        facilityID,
                        facilityName,
                        repeat,
                        key}, this.SetGroupAttendanceSignInSheetOperationCompleted, userState);
        }
        
        private void OnSetGroupAttendanceSignInSheetOperationCompleted(object arg) {
            if ((this.SetGroupAttendanceSignInSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetGroupAttendanceSignInSheetCompleted(this, new SetGroupAttendanceSignInSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceSignInSheet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceSignInSheet(int facilityID, int orgunitID, int xGroupAttendanceID, string key) {
            object[] results = this.Invoke("GetGroupAttendanceSignInSheet", new object[] {
                        facilityID,
                        orgunitID,
                        xGroupAttendanceID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroupAttendanceSignInSheet(int facilityID, int orgunitID, int xGroupAttendanceID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupAttendanceSignInSheet", new object[] {
                        facilityID,
                        orgunitID,
                        xGroupAttendanceID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGroupAttendanceSignInSheet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAttendanceSignInSheetAsync(int facilityID, int orgunitID, int xGroupAttendanceID, string key) {
            this.GetGroupAttendanceSignInSheetAsync(facilityID, orgunitID, xGroupAttendanceID, key, null);
        }
        
        /// <remarks/>
        public void GetGroupAttendanceSignInSheetAsync(int facilityID, int orgunitID, int xGroupAttendanceID, string key, object userState) {
            if ((this.GetGroupAttendanceSignInSheetOperationCompleted == null)) {
                this.GetGroupAttendanceSignInSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupAttendanceSignInSheetOperationCompleted);
            }
            this.InvokeAsync("GetGroupAttendanceSignInSheet", new object[] {
                        facilityID,
                        orgunitID,
                        xGroupAttendanceID,
                        key}, this.GetGroupAttendanceSignInSheetOperationCompleted, userState);
        }
        
        private void OnGetGroupAttendanceSignInSheetOperationCompleted(object arg) {
            if ((this.GetGroupAttendanceSignInSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupAttendanceSignInSheetCompleted(this, new GetGroupAttendanceSignInSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMailingLabelsByEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMailingLabelsByEpisode(string episodes, int residentAddress, int residentAddressType, int contactAddress, int contactAddressType, int contactType, int firstRankedContact, int labelType, int facilityID, int printResNumber, int printResName, int printLocation, int sortOrder, string key) {
            object[] results = this.Invoke("GetMailingLabelsByEpisode", new object[] {
                        episodes,
                        residentAddress,
                        residentAddressType,
                        contactAddress,
                        contactAddressType,
                        contactType,
                        firstRankedContact,
                        labelType,
                        facilityID,
                        printResNumber,
                        printResName,
                        printLocation,
                        sortOrder,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMailingLabelsByEpisode(string episodes, int residentAddress, int residentAddressType, int contactAddress, int contactAddressType, int contactType, int firstRankedContact, int labelType, int facilityID, int printResNumber, int printResName, int printLocation, int sortOrder, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMailingLabelsByEpisode", new object[] {
                        episodes,
                        residentAddress,
                        residentAddressType,
                        contactAddress,
                        contactAddressType,
                        contactType,
                        firstRankedContact,
                        labelType,
                        facilityID,
                        printResNumber,
                        printResName,
                        printLocation,
                        sortOrder,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetMailingLabelsByEpisode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMailingLabelsByEpisodeAsync(string episodes, int residentAddress, int residentAddressType, int contactAddress, int contactAddressType, int contactType, int firstRankedContact, int labelType, int facilityID, int printResNumber, int printResName, int printLocation, int sortOrder, string key) {
            this.GetMailingLabelsByEpisodeAsync(episodes, residentAddress, residentAddressType, contactAddress, contactAddressType, contactType, firstRankedContact, labelType, facilityID, printResNumber, printResName, printLocation, sortOrder, key, null);
        }
        
        /// <remarks/>
        public void GetMailingLabelsByEpisodeAsync(string episodes, int residentAddress, int residentAddressType, int contactAddress, int contactAddressType, int contactType, int firstRankedContact, int labelType, int facilityID, int printResNumber, int printResName, int printLocation, int sortOrder, string key, object userState) {
            if ((this.GetMailingLabelsByEpisodeOperationCompleted == null)) {
                this.GetMailingLabelsByEpisodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMailingLabelsByEpisodeOperationCompleted);
            }
            this.InvokeAsync("GetMailingLabelsByEpisode", new object[] {
                        episodes,
                        residentAddress,
                        residentAddressType,
                        contactAddress,
                        contactAddressType,
                        contactType,
                        firstRankedContact,
                        labelType,
                        facilityID,
                        printResNumber,
                        printResName,
                        printLocation,
                        sortOrder,
                        key}, this.GetMailingLabelsByEpisodeOperationCompleted, userState);
        }
        
        private void OnGetMailingLabelsByEpisodeOperationCompleted(object arg) {
            if ((this.GetMailingLabelsByEpisodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMailingLabelsByEpisodeCompleted(this, new GetMailingLabelsByEpisodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMailingLabelsByEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] SetMailingLabelsByEpisode(System.Data.DataSet ds, int facilityID, string facilityName, string key) {
            object[] results = this.Invoke("SetMailingLabelsByEpisode", new object[] {
                        ds,
                        facilityID,
                        facilityName,
                        key});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetMailingLabelsByEpisode(System.Data.DataSet ds, int facilityID, string facilityName, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetMailingLabelsByEpisode", new object[] {
                        ds,
                        facilityID,
                        facilityName,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndSetMailingLabelsByEpisode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void SetMailingLabelsByEpisodeAsync(System.Data.DataSet ds, int facilityID, string facilityName, string key) {
            this.SetMailingLabelsByEpisodeAsync(ds, facilityID, facilityName, key, null);
        }
        
        /// <remarks/>
        public void SetMailingLabelsByEpisodeAsync(System.Data.DataSet ds, int facilityID, string facilityName, string key, object userState) {
            if ((this.SetMailingLabelsByEpisodeOperationCompleted == null)) {
                this.SetMailingLabelsByEpisodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMailingLabelsByEpisodeOperationCompleted);
            }
            this.InvokeAsync("SetMailingLabelsByEpisode", new object[] {
                        ds,
                        facilityID,
                        facilityName,
                        key}, this.SetMailingLabelsByEpisodeOperationCompleted, userState);
        }
        
        private void OnSetMailingLabelsByEpisodeOperationCompleted(object arg) {
            if ((this.SetMailingLabelsByEpisodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetMailingLabelsByEpisodeCompleted(this, new SetMailingLabelsByEpisodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFaceSheetOrgUnitEpisodeList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFaceSheetOrgUnitEpisodeList(System.Data.DataSet dsData, string key) {
            object[] results = this.Invoke("GetFaceSheetOrgUnitEpisodeList", new object[] {
                        dsData,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFaceSheetOrgUnitEpisodeList(System.Data.DataSet dsData, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFaceSheetOrgUnitEpisodeList", new object[] {
                        dsData,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetFaceSheetOrgUnitEpisodeList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetFaceSheetOrgUnitEpisodeListAsync(System.Data.DataSet dsData, string key) {
            this.GetFaceSheetOrgUnitEpisodeListAsync(dsData, key, null);
        }
        
        /// <remarks/>
        public void GetFaceSheetOrgUnitEpisodeListAsync(System.Data.DataSet dsData, string key, object userState) {
            if ((this.GetFaceSheetOrgUnitEpisodeListOperationCompleted == null)) {
                this.GetFaceSheetOrgUnitEpisodeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFaceSheetOrgUnitEpisodeListOperationCompleted);
            }
            this.InvokeAsync("GetFaceSheetOrgUnitEpisodeList", new object[] {
                        dsData,
                        key}, this.GetFaceSheetOrgUnitEpisodeListOperationCompleted, userState);
        }
        
        private void OnGetFaceSheetOrgUnitEpisodeListOperationCompleted(object arg) {
            if ((this.GetFaceSheetOrgUnitEpisodeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFaceSheetOrgUnitEpisodeListCompleted(this, new GetFaceSheetOrgUnitEpisodeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFaceSheet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] SetFaceSheet(System.Data.DataSet dsEpisodeList, int facilityId, string key) {
            object[] results = this.Invoke("SetFaceSheet", new object[] {
                        dsEpisodeList,
                        facilityId,
                        key});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetFaceSheet(System.Data.DataSet dsEpisodeList, int facilityId, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetFaceSheet", new object[] {
                        dsEpisodeList,
                        facilityId,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndSetFaceSheet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void SetFaceSheetAsync(System.Data.DataSet dsEpisodeList, int facilityId, string key) {
            this.SetFaceSheetAsync(dsEpisodeList, facilityId, key, null);
        }
        
        /// <remarks/>
        public void SetFaceSheetAsync(System.Data.DataSet dsEpisodeList, int facilityId, string key, object userState) {
            if ((this.SetFaceSheetOperationCompleted == null)) {
                this.SetFaceSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetFaceSheetOperationCompleted);
            }
            this.InvokeAsync("SetFaceSheet", new object[] {
                        dsEpisodeList,
                        facilityId,
                        key}, this.SetFaceSheetOperationCompleted, userState);
        }
        
        private void OnSetFaceSheetOperationCompleted(object arg) {
            if ((this.SetFaceSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetFaceSheetCompleted(this, new SetFaceSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentPrimaryPhysicianListing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentPrimaryPhysicianListing(System.Data.DataSet dsData, string key) {
            object[] results = this.Invoke("GetResidentPrimaryPhysicianListing", new object[] {
                        dsData,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentPrimaryPhysicianListing(System.Data.DataSet dsData, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentPrimaryPhysicianListing", new object[] {
                        dsData,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentPrimaryPhysicianListing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentPrimaryPhysicianListingAsync(System.Data.DataSet dsData, string key) {
            this.GetResidentPrimaryPhysicianListingAsync(dsData, key, null);
        }
        
        /// <remarks/>
        public void GetResidentPrimaryPhysicianListingAsync(System.Data.DataSet dsData, string key, object userState) {
            if ((this.GetResidentPrimaryPhysicianListingOperationCompleted == null)) {
                this.GetResidentPrimaryPhysicianListingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentPrimaryPhysicianListingOperationCompleted);
            }
            this.InvokeAsync("GetResidentPrimaryPhysicianListing", new object[] {
                        dsData,
                        key}, this.GetResidentPrimaryPhysicianListingOperationCompleted, userState);
        }
        
        private void OnGetResidentPrimaryPhysicianListingOperationCompleted(object arg) {
            if ((this.GetResidentPrimaryPhysicianListingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentPrimaryPhysicianListingCompleted(this, new GetResidentPrimaryPhysicianListingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusSummarybySource", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusSummarybySource(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int reAdmit, int lc, int facilityID, string key) {
            object[] results = this.Invoke("GetCensusSummarybySource", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        reAdmit,
                        lc,
                        facilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCensusSummarybySource(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int reAdmit, int lc, int facilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCensusSummarybySource", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        reAdmit,
                        lc,
                        facilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetCensusSummarybySource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCensusSummarybySourceAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int reAdmit, int lc, int facilityID, string key) {
            this.GetCensusSummarybySourceAsync(orgUnitID, beginDate, endDate, reAdmit, lc, facilityID, key, null);
        }
        
        /// <remarks/>
        public void GetCensusSummarybySourceAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int reAdmit, int lc, int facilityID, string key, object userState) {
            if ((this.GetCensusSummarybySourceOperationCompleted == null)) {
                this.GetCensusSummarybySourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCensusSummarybySourceOperationCompleted);
            }
            this.InvokeAsync("GetCensusSummarybySource", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        reAdmit,
                        lc,
                        facilityID,
                        key}, this.GetCensusSummarybySourceOperationCompleted, userState);
        }
        
        private void OnGetCensusSummarybySourceOperationCompleted(object arg) {
            if ((this.GetCensusSummarybySourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCensusSummarybySourceCompleted(this, new GetCensusSummarybySourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFacilityDefinedFieldsReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFacilityDefinedFieldsReport(System.Data.DataSet dsInfo, string key) {
            object[] results = this.Invoke("GetFacilityDefinedFieldsReport", new object[] {
                        dsInfo,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFacilityDefinedFieldsReport(System.Data.DataSet dsInfo, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFacilityDefinedFieldsReport", new object[] {
                        dsInfo,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetFacilityDefinedFieldsReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetFacilityDefinedFieldsReportAsync(System.Data.DataSet dsInfo, string key) {
            this.GetFacilityDefinedFieldsReportAsync(dsInfo, key, null);
        }
        
        /// <remarks/>
        public void GetFacilityDefinedFieldsReportAsync(System.Data.DataSet dsInfo, string key, object userState) {
            if ((this.GetFacilityDefinedFieldsReportOperationCompleted == null)) {
                this.GetFacilityDefinedFieldsReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFacilityDefinedFieldsReportOperationCompleted);
            }
            this.InvokeAsync("GetFacilityDefinedFieldsReport", new object[] {
                        dsInfo,
                        key}, this.GetFacilityDefinedFieldsReportOperationCompleted, userState);
        }
        
        private void OnGetFacilityDefinedFieldsReportOperationCompleted(object arg) {
            if ((this.GetFacilityDefinedFieldsReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFacilityDefinedFieldsReportCompleted(this, new GetFacilityDefinedFieldsReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentContactListing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentContactListing(System.Data.DataSet dsData, string key) {
            object[] results = this.Invoke("GetResidentContactListing", new object[] {
                        dsData,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentContactListing(System.Data.DataSet dsData, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentContactListing", new object[] {
                        dsData,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentContactListing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentContactListingAsync(System.Data.DataSet dsData, string key) {
            this.GetResidentContactListingAsync(dsData, key, null);
        }
        
        /// <remarks/>
        public void GetResidentContactListingAsync(System.Data.DataSet dsData, string key, object userState) {
            if ((this.GetResidentContactListingOperationCompleted == null)) {
                this.GetResidentContactListingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentContactListingOperationCompleted);
            }
            this.InvokeAsync("GetResidentContactListing", new object[] {
                        dsData,
                        key}, this.GetResidentContactListingOperationCompleted, userState);
        }
        
        private void OnGetResidentContactListingOperationCompleted(object arg) {
            if ((this.GetResidentContactListingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentContactListingCompleted(this, new GetResidentContactListingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentContactAdmissionReferralPreAdmitList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentContactAdmissionReferralPreAdmitList(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int admissionType, int contactTypeID, int contactRelID, int contactAddTypeID, int sortOrder, int includeComments, int facilityID, string key) {
            object[] results = this.Invoke("GetResidentContactAdmissionReferralPreAdmitList", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        admissionType,
                        contactTypeID,
                        contactRelID,
                        contactAddTypeID,
                        sortOrder,
                        includeComments,
                        facilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentContactAdmissionReferralPreAdmitList(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int admissionType, int contactTypeID, int contactRelID, int contactAddTypeID, int sortOrder, int includeComments, int facilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentContactAdmissionReferralPreAdmitList", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        admissionType,
                        contactTypeID,
                        contactRelID,
                        contactAddTypeID,
                        sortOrder,
                        includeComments,
                        facilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentContactAdmissionReferralPreAdmitList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentContactAdmissionReferralPreAdmitListAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int admissionType, int contactTypeID, int contactRelID, int contactAddTypeID, int sortOrder, int includeComments, int facilityID, string key) {
            this.GetResidentContactAdmissionReferralPreAdmitListAsync(orgUnitID, beginDate, endDate, admissionType, contactTypeID, contactRelID, contactAddTypeID, sortOrder, includeComments, facilityID, key, null);
        }
        
        /// <remarks/>
        public void GetResidentContactAdmissionReferralPreAdmitListAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int admissionType, int contactTypeID, int contactRelID, int contactAddTypeID, int sortOrder, int includeComments, int facilityID, string key, object userState) {
            if ((this.GetResidentContactAdmissionReferralPreAdmitListOperationCompleted == null)) {
                this.GetResidentContactAdmissionReferralPreAdmitListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentContactAdmissionReferralPreAdmitListOperationCompleted);
            }
            this.InvokeAsync("GetResidentContactAdmissionReferralPreAdmitList", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        admissionType,
                        contactTypeID,
                        contactRelID,
                        contactAddTypeID,
                        sortOrder,
                        includeComments,
                        facilityID,
                        key}, this.GetResidentContactAdmissionReferralPreAdmitListOperationCompleted, userState);
        }
        
        private void OnGetResidentContactAdmissionReferralPreAdmitListOperationCompleted(object arg) {
            if ((this.GetResidentContactAdmissionReferralPreAdmitListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentContactAdmissionReferralPreAdmitListCompleted(this, new GetResidentContactAdmissionReferralPreAdmitListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceChargeUnbilledWarnings_List", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceChargeUnbilledWarnings_List(System.DateTime beginDate, System.DateTime endDate, int payorID, int facilityID, int sortOrder, string key) {
            object[] results = this.Invoke("GetGroupAttendanceChargeUnbilledWarnings_List", new object[] {
                        beginDate,
                        endDate,
                        payorID,
                        facilityID,
                        sortOrder,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroupAttendanceChargeUnbilledWarnings_List(System.DateTime beginDate, System.DateTime endDate, int payorID, int facilityID, int sortOrder, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupAttendanceChargeUnbilledWarnings_List", new object[] {
                        beginDate,
                        endDate,
                        payorID,
                        facilityID,
                        sortOrder,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGroupAttendanceChargeUnbilledWarnings_List(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAttendanceChargeUnbilledWarnings_ListAsync(System.DateTime beginDate, System.DateTime endDate, int payorID, int facilityID, int sortOrder, string key) {
            this.GetGroupAttendanceChargeUnbilledWarnings_ListAsync(beginDate, endDate, payorID, facilityID, sortOrder, key, null);
        }
        
        /// <remarks/>
        public void GetGroupAttendanceChargeUnbilledWarnings_ListAsync(System.DateTime beginDate, System.DateTime endDate, int payorID, int facilityID, int sortOrder, string key, object userState) {
            if ((this.GetGroupAttendanceChargeUnbilledWarnings_ListOperationCompleted == null)) {
                this.GetGroupAttendanceChargeUnbilledWarnings_ListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupAttendanceChargeUnbilledWarnings_ListOperationCompleted);
            }
            this.InvokeAsync("GetGroupAttendanceChargeUnbilledWarnings_List", new object[] {
                        beginDate,
                        endDate,
                        payorID,
                        facilityID,
                        sortOrder,
                        key}, this.GetGroupAttendanceChargeUnbilledWarnings_ListOperationCompleted, userState);
        }
        
        private void OnGetGroupAttendanceChargeUnbilledWarnings_ListOperationCompleted(object arg) {
            if ((this.GetGroupAttendanceChargeUnbilledWarnings_ListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupAttendanceChargeUnbilledWarnings_ListCompleted(this, new GetGroupAttendanceChargeUnbilledWarnings_ListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceEntryDetailsByResident_List", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceEntryDetailsByResident_List(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder1, int sortOrder2, string key) {
            object[] results = this.Invoke("GetGroupAttendanceEntryDetailsByResident_List", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder1,
                        sortOrder2,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroupAttendanceEntryDetailsByResident_List(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder1, int sortOrder2, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupAttendanceEntryDetailsByResident_List", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder1,
                        sortOrder2,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGroupAttendanceEntryDetailsByResident_List(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAttendanceEntryDetailsByResident_ListAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder1, int sortOrder2, string key) {
            this.GetGroupAttendanceEntryDetailsByResident_ListAsync(orgUnitID, beginDate, endDate, xGroupAttendanceID, facilityID, sortOrder1, sortOrder2, key, null);
        }
        
        /// <remarks/>
        public void GetGroupAttendanceEntryDetailsByResident_ListAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder1, int sortOrder2, string key, object userState) {
            if ((this.GetGroupAttendanceEntryDetailsByResident_ListOperationCompleted == null)) {
                this.GetGroupAttendanceEntryDetailsByResident_ListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupAttendanceEntryDetailsByResident_ListOperationCompleted);
            }
            this.InvokeAsync("GetGroupAttendanceEntryDetailsByResident_List", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder1,
                        sortOrder2,
                        key}, this.GetGroupAttendanceEntryDetailsByResident_ListOperationCompleted, userState);
        }
        
        private void OnGetGroupAttendanceEntryDetailsByResident_ListOperationCompleted(object arg) {
            if ((this.GetGroupAttendanceEntryDetailsByResident_ListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupAttendanceEntryDetailsByResident_ListCompleted(this, new GetGroupAttendanceEntryDetailsByResident_ListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceEntryDetailsByClinician_List", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceEntryDetailsByClinician_List(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int clinicianID, int xGroupAttendanceID, int facilityID, int sortOrder, string key) {
            object[] results = this.Invoke("GetGroupAttendanceEntryDetailsByClinician_List", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        clinicianID,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroupAttendanceEntryDetailsByClinician_List(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int clinicianID, int xGroupAttendanceID, int facilityID, int sortOrder, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupAttendanceEntryDetailsByClinician_List", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        clinicianID,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGroupAttendanceEntryDetailsByClinician_List(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAttendanceEntryDetailsByClinician_ListAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int clinicianID, int xGroupAttendanceID, int facilityID, int sortOrder, string key) {
            this.GetGroupAttendanceEntryDetailsByClinician_ListAsync(orgUnitID, beginDate, endDate, clinicianID, xGroupAttendanceID, facilityID, sortOrder, key, null);
        }
        
        /// <remarks/>
        public void GetGroupAttendanceEntryDetailsByClinician_ListAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int clinicianID, int xGroupAttendanceID, int facilityID, int sortOrder, string key, object userState) {
            if ((this.GetGroupAttendanceEntryDetailsByClinician_ListOperationCompleted == null)) {
                this.GetGroupAttendanceEntryDetailsByClinician_ListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupAttendanceEntryDetailsByClinician_ListOperationCompleted);
            }
            this.InvokeAsync("GetGroupAttendanceEntryDetailsByClinician_List", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        clinicianID,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder,
                        key}, this.GetGroupAttendanceEntryDetailsByClinician_ListOperationCompleted, userState);
        }
        
        private void OnGetGroupAttendanceEntryDetailsByClinician_ListOperationCompleted(object arg) {
            if ((this.GetGroupAttendanceEntryDetailsByClinician_ListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupAttendanceEntryDetailsByClinician_ListCompleted(this, new GetGroupAttendanceEntryDetailsByClinician_ListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceEntryDetailsByGroup_List", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceEntryDetailsByGroup_List(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder, string key) {
            object[] results = this.Invoke("GetGroupAttendanceEntryDetailsByGroup_List", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroupAttendanceEntryDetailsByGroup_List(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupAttendanceEntryDetailsByGroup_List", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGroupAttendanceEntryDetailsByGroup_List(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAttendanceEntryDetailsByGroup_ListAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder, string key) {
            this.GetGroupAttendanceEntryDetailsByGroup_ListAsync(orgUnitID, beginDate, endDate, xGroupAttendanceID, facilityID, sortOrder, key, null);
        }
        
        /// <remarks/>
        public void GetGroupAttendanceEntryDetailsByGroup_ListAsync(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder, string key, object userState) {
            if ((this.GetGroupAttendanceEntryDetailsByGroup_ListOperationCompleted == null)) {
                this.GetGroupAttendanceEntryDetailsByGroup_ListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupAttendanceEntryDetailsByGroup_ListOperationCompleted);
            }
            this.InvokeAsync("GetGroupAttendanceEntryDetailsByGroup_List", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder,
                        key}, this.GetGroupAttendanceEntryDetailsByGroup_ListOperationCompleted, userState);
        }
        
        private void OnGetGroupAttendanceEntryDetailsByGroup_ListOperationCompleted(object arg) {
            if ((this.GetGroupAttendanceEntryDetailsByGroup_ListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupAttendanceEntryDetailsByGroup_ListCompleted(this, new GetGroupAttendanceEntryDetailsByGroup_ListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceEntryDetailsByResident_Search", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceEntryDetailsByResident_Search(string episodes, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder1, int sortOrder2, string key) {
            object[] results = this.Invoke("GetGroupAttendanceEntryDetailsByResident_Search", new object[] {
                        episodes,
                        beginDate,
                        endDate,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder1,
                        sortOrder2,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroupAttendanceEntryDetailsByResident_Search(string episodes, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder1, int sortOrder2, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupAttendanceEntryDetailsByResident_Search", new object[] {
                        episodes,
                        beginDate,
                        endDate,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder1,
                        sortOrder2,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGroupAttendanceEntryDetailsByResident_Search(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAttendanceEntryDetailsByResident_SearchAsync(string episodes, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder1, int sortOrder2, string key) {
            this.GetGroupAttendanceEntryDetailsByResident_SearchAsync(episodes, beginDate, endDate, xGroupAttendanceID, facilityID, sortOrder1, sortOrder2, key, null);
        }
        
        /// <remarks/>
        public void GetGroupAttendanceEntryDetailsByResident_SearchAsync(string episodes, System.DateTime beginDate, System.DateTime endDate, int xGroupAttendanceID, int facilityID, int sortOrder1, int sortOrder2, string key, object userState) {
            if ((this.GetGroupAttendanceEntryDetailsByResident_SearchOperationCompleted == null)) {
                this.GetGroupAttendanceEntryDetailsByResident_SearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupAttendanceEntryDetailsByResident_SearchOperationCompleted);
            }
            this.InvokeAsync("GetGroupAttendanceEntryDetailsByResident_Search", new object[] {
                        episodes,
                        beginDate,
                        endDate,
                        xGroupAttendanceID,
                        facilityID,
                        sortOrder1,
                        sortOrder2,
                        key}, this.GetGroupAttendanceEntryDetailsByResident_SearchOperationCompleted, userState);
        }
        
        private void OnGetGroupAttendanceEntryDetailsByResident_SearchOperationCompleted(object arg) {
            if ((this.GetGroupAttendanceEntryDetailsByResident_SearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupAttendanceEntryDetailsByResident_SearchCompleted(this, new GetGroupAttendanceEntryDetailsByResident_SearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceReconciliation_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceReconciliation_Select(System.DateTime beginDate, System.DateTime endDate, int serviceType, int facilityID, int sortOrder, string key) {
            object[] results = this.Invoke("GetGroupAttendanceReconciliation_Select", new object[] {
                        beginDate,
                        endDate,
                        serviceType,
                        facilityID,
                        sortOrder,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroupAttendanceReconciliation_Select(System.DateTime beginDate, System.DateTime endDate, int serviceType, int facilityID, int sortOrder, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupAttendanceReconciliation_Select", new object[] {
                        beginDate,
                        endDate,
                        serviceType,
                        facilityID,
                        sortOrder,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGroupAttendanceReconciliation_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAttendanceReconciliation_SelectAsync(System.DateTime beginDate, System.DateTime endDate, int serviceType, int facilityID, int sortOrder, string key) {
            this.GetGroupAttendanceReconciliation_SelectAsync(beginDate, endDate, serviceType, facilityID, sortOrder, key, null);
        }
        
        /// <remarks/>
        public void GetGroupAttendanceReconciliation_SelectAsync(System.DateTime beginDate, System.DateTime endDate, int serviceType, int facilityID, int sortOrder, string key, object userState) {
            if ((this.GetGroupAttendanceReconciliation_SelectOperationCompleted == null)) {
                this.GetGroupAttendanceReconciliation_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupAttendanceReconciliation_SelectOperationCompleted);
            }
            this.InvokeAsync("GetGroupAttendanceReconciliation_Select", new object[] {
                        beginDate,
                        endDate,
                        serviceType,
                        facilityID,
                        sortOrder,
                        key}, this.GetGroupAttendanceReconciliation_SelectOperationCompleted, userState);
        }
        
        private void OnGetGroupAttendanceReconciliation_SelectOperationCompleted(object arg) {
            if ((this.GetGroupAttendanceReconciliation_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupAttendanceReconciliation_SelectCompleted(this, new GetGroupAttendanceReconciliation_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetGroupAttendanceNonAttendeeList_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupAttendanceNonAttendeeList_Select(System.DateTime beginDate, System.DateTime endDate, int facilityID, int sortOrder, string key) {
            object[] results = this.Invoke("GetGroupAttendanceNonAttendeeList_Select", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        sortOrder,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroupAttendanceNonAttendeeList_Select(System.DateTime beginDate, System.DateTime endDate, int facilityID, int sortOrder, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupAttendanceNonAttendeeList_Select", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        sortOrder,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetGroupAttendanceNonAttendeeList_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAttendanceNonAttendeeList_SelectAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, int sortOrder, string key) {
            this.GetGroupAttendanceNonAttendeeList_SelectAsync(beginDate, endDate, facilityID, sortOrder, key, null);
        }
        
        /// <remarks/>
        public void GetGroupAttendanceNonAttendeeList_SelectAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, int sortOrder, string key, object userState) {
            if ((this.GetGroupAttendanceNonAttendeeList_SelectOperationCompleted == null)) {
                this.GetGroupAttendanceNonAttendeeList_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupAttendanceNonAttendeeList_SelectOperationCompleted);
            }
            this.InvokeAsync("GetGroupAttendanceNonAttendeeList_Select", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        sortOrder,
                        key}, this.GetGroupAttendanceNonAttendeeList_SelectOperationCompleted, userState);
        }
        
        private void OnGetGroupAttendanceNonAttendeeList_SelectOperationCompleted(object arg) {
            if ((this.GetGroupAttendanceNonAttendeeList_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupAttendanceNonAttendeeList_SelectCompleted(this, new GetGroupAttendanceNonAttendeeList_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetAdmissionSummaryForm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] SetAdmissionSummaryForm(System.DateTime beginDate, System.DateTime endDate, int orgUnitID, int facilityID, string FacilityName, string key) {
            object[] results = this.Invoke("SetAdmissionSummaryForm", new object[] {
                        beginDate,
                        endDate,
                        orgUnitID,
                        facilityID,
                        FacilityName,
                        key});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetAdmissionSummaryForm(System.DateTime beginDate, System.DateTime endDate, int orgUnitID, int facilityID, string FacilityName, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetAdmissionSummaryForm", new object[] {
                        beginDate,
                        endDate,
                        orgUnitID,
                        facilityID,
                        FacilityName,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndSetAdmissionSummaryForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void SetAdmissionSummaryFormAsync(System.DateTime beginDate, System.DateTime endDate, int orgUnitID, int facilityID, string FacilityName, string key) {
            this.SetAdmissionSummaryFormAsync(beginDate, endDate, orgUnitID, facilityID, FacilityName, key, null);
        }
        
        /// <remarks/>
        public void SetAdmissionSummaryFormAsync(System.DateTime beginDate, System.DateTime endDate, int orgUnitID, int facilityID, string FacilityName, string key, object userState) {
            if ((this.SetAdmissionSummaryFormOperationCompleted == null)) {
                this.SetAdmissionSummaryFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetAdmissionSummaryFormOperationCompleted);
            }
            this.InvokeAsync("SetAdmissionSummaryForm", new object[] {
                        beginDate,
                        endDate,
                        orgUnitID,
                        facilityID,
                        FacilityName,
                        key}, this.SetAdmissionSummaryFormOperationCompleted, userState);
        }
        
        private void OnSetAdmissionSummaryFormOperationCompleted(object arg) {
            if ((this.SetAdmissionSummaryFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetAdmissionSummaryFormCompleted(this, new SetAdmissionSummaryFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentDaysAgeBreakdownbyPayor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentDaysAgeBreakdownbyPayor(System.DateTime beginDate, System.DateTime endDate, int facilityID, string ranges, int genderID, string key) {
            object[] results = this.Invoke("GetResidentDaysAgeBreakdownbyPayor", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        ranges,
                        genderID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentDaysAgeBreakdownbyPayor(System.DateTime beginDate, System.DateTime endDate, int facilityID, string ranges, int genderID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentDaysAgeBreakdownbyPayor", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        ranges,
                        genderID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentDaysAgeBreakdownbyPayor(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentDaysAgeBreakdownbyPayorAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, string ranges, int genderID, string key) {
            this.GetResidentDaysAgeBreakdownbyPayorAsync(beginDate, endDate, facilityID, ranges, genderID, key, null);
        }
        
        /// <remarks/>
        public void GetResidentDaysAgeBreakdownbyPayorAsync(System.DateTime beginDate, System.DateTime endDate, int facilityID, string ranges, int genderID, string key, object userState) {
            if ((this.GetResidentDaysAgeBreakdownbyPayorOperationCompleted == null)) {
                this.GetResidentDaysAgeBreakdownbyPayorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentDaysAgeBreakdownbyPayorOperationCompleted);
            }
            this.InvokeAsync("GetResidentDaysAgeBreakdownbyPayor", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        ranges,
                        genderID,
                        key}, this.GetResidentDaysAgeBreakdownbyPayorOperationCompleted, userState);
        }
        
        private void OnGetResidentDaysAgeBreakdownbyPayorOperationCompleted(object arg) {
            if ((this.GetResidentDaysAgeBreakdownbyPayorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentDaysAgeBreakdownbyPayorCompleted(this, new GetResidentDaysAgeBreakdownbyPayorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentDirectiveListing_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentDirectiveListing_Select(int OrgUnitID, int AdvanceDirectiveType, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int InHouse, int Hospital, int LOA, int Preadmit, int Referral, int Discharged, int IncludeComments, int SortOrder, int FacilityID, string key) {
            object[] results = this.Invoke("GetResidentDirectiveListing_Select", new object[] {
                        OrgUnitID,
                        AdvanceDirectiveType,
                        DischargeBeginDate,
                        DischargeEndDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Preadmit,
                        Referral,
                        Discharged,
                        IncludeComments,
                        SortOrder,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentDirectiveListing_Select(int OrgUnitID, int AdvanceDirectiveType, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int InHouse, int Hospital, int LOA, int Preadmit, int Referral, int Discharged, int IncludeComments, int SortOrder, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentDirectiveListing_Select", new object[] {
                        OrgUnitID,
                        AdvanceDirectiveType,
                        DischargeBeginDate,
                        DischargeEndDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Preadmit,
                        Referral,
                        Discharged,
                        IncludeComments,
                        SortOrder,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentDirectiveListing_Select(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentDirectiveListing_SelectAsync(int OrgUnitID, int AdvanceDirectiveType, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int InHouse, int Hospital, int LOA, int Preadmit, int Referral, int Discharged, int IncludeComments, int SortOrder, int FacilityID, string key) {
            this.GetResidentDirectiveListing_SelectAsync(OrgUnitID, AdvanceDirectiveType, DischargeBeginDate, DischargeEndDate, InHouse, Hospital, LOA, Preadmit, Referral, Discharged, IncludeComments, SortOrder, FacilityID, key, null);
        }
        
        /// <remarks/>
        public void GetResidentDirectiveListing_SelectAsync(int OrgUnitID, int AdvanceDirectiveType, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int InHouse, int Hospital, int LOA, int Preadmit, int Referral, int Discharged, int IncludeComments, int SortOrder, int FacilityID, string key, object userState) {
            if ((this.GetResidentDirectiveListing_SelectOperationCompleted == null)) {
                this.GetResidentDirectiveListing_SelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentDirectiveListing_SelectOperationCompleted);
            }
            this.InvokeAsync("GetResidentDirectiveListing_Select", new object[] {
                        OrgUnitID,
                        AdvanceDirectiveType,
                        DischargeBeginDate,
                        DischargeEndDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Preadmit,
                        Referral,
                        Discharged,
                        IncludeComments,
                        SortOrder,
                        FacilityID,
                        key}, this.GetResidentDirectiveListing_SelectOperationCompleted, userState);
        }
        
        private void OnGetResidentDirectiveListing_SelectOperationCompleted(object arg) {
            if ((this.GetResidentDirectiveListing_SelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentDirectiveListing_SelectCompleted(this, new GetResidentDirectiveListing_SelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentDiagnosisListing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentDiagnosisListing(int FacilityID, int OrgUnitID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, System.DateTime AsOfDate, int isAdmission, int isPrimary, int isInterim, int isHistorical, int isDischarge, int isMedicare, int LevelOfCare, int ShowICD9, int ShowICD10, int ShowPrimary, int IncludeAll, string Diagnosis1, int Diagnosis1ver, string Diagnosis2, int Diagnosis2ver, string Diagnosis3, int Diagnosis3ver, string Diagnosis4, int Diagnosis4ver, string Diagnosis5, int Diagnosis5ver, string Diagnosis110, int Diagnosis1ver10, string Diagnosis210, int Diagnosis2ver10, string Diagnosis310, int Diagnosis3ver10, string Diagnosis410, int Diagnosis4ver10, string Diagnosis510, int Diagnosis5ver10, int ShowNotes, int SortOrder, string key) {
            object[] results = this.Invoke("GetResidentDiagnosisListing", new object[] {
                        FacilityID,
                        OrgUnitID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        AsOfDate,
                        isAdmission,
                        isPrimary,
                        isInterim,
                        isHistorical,
                        isDischarge,
                        isMedicare,
                        LevelOfCare,
                        ShowICD9,
                        ShowICD10,
                        ShowPrimary,
                        IncludeAll,
                        Diagnosis1,
                        Diagnosis1ver,
                        Diagnosis2,
                        Diagnosis2ver,
                        Diagnosis3,
                        Diagnosis3ver,
                        Diagnosis4,
                        Diagnosis4ver,
                        Diagnosis5,
                        Diagnosis5ver,
                        Diagnosis110,
                        Diagnosis1ver10,
                        Diagnosis210,
                        Diagnosis2ver10,
                        Diagnosis310,
                        Diagnosis3ver10,
                        Diagnosis410,
                        Diagnosis4ver10,
                        Diagnosis510,
                        Diagnosis5ver10,
                        ShowNotes,
                        SortOrder,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentDiagnosisListing(int FacilityID, int OrgUnitID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, System.DateTime AsOfDate, int isAdmission, int isPrimary, int isInterim, int isHistorical, int isDischarge, int isMedicare, int LevelOfCare, int ShowICD9, int ShowICD10, int ShowPrimary, int IncludeAll, string Diagnosis1, int Diagnosis1ver, string Diagnosis2, int Diagnosis2ver, string Diagnosis3, int Diagnosis3ver, string Diagnosis4, int Diagnosis4ver, string Diagnosis5, int Diagnosis5ver, string Diagnosis110, int Diagnosis1ver10, string Diagnosis210, int Diagnosis2ver10, string Diagnosis310, int Diagnosis3ver10, string Diagnosis410, int Diagnosis4ver10, string Diagnosis510, int Diagnosis5ver10, int ShowNotes, int SortOrder, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentDiagnosisListing", new object[] {
                        FacilityID,
                        OrgUnitID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        AsOfDate,
                        isAdmission,
                        isPrimary,
                        isInterim,
                        isHistorical,
                        isDischarge,
                        isMedicare,
                        LevelOfCare,
                        ShowICD9,
                        ShowICD10,
                        ShowPrimary,
                        IncludeAll,
                        Diagnosis1,
                        Diagnosis1ver,
                        Diagnosis2,
                        Diagnosis2ver,
                        Diagnosis3,
                        Diagnosis3ver,
                        Diagnosis4,
                        Diagnosis4ver,
                        Diagnosis5,
                        Diagnosis5ver,
                        Diagnosis110,
                        Diagnosis1ver10,
                        Diagnosis210,
                        Diagnosis2ver10,
                        Diagnosis310,
                        Diagnosis3ver10,
                        Diagnosis410,
                        Diagnosis4ver10,
                        Diagnosis510,
                        Diagnosis5ver10,
                        ShowNotes,
                        SortOrder,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentDiagnosisListing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentDiagnosisListingAsync(int FacilityID, int OrgUnitID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, System.DateTime AsOfDate, int isAdmission, int isPrimary, int isInterim, int isHistorical, int isDischarge, int isMedicare, int LevelOfCare, int ShowICD9, int ShowICD10, int ShowPrimary, int IncludeAll, string Diagnosis1, int Diagnosis1ver, string Diagnosis2, int Diagnosis2ver, string Diagnosis3, int Diagnosis3ver, string Diagnosis4, int Diagnosis4ver, string Diagnosis5, int Diagnosis5ver, string Diagnosis110, int Diagnosis1ver10, string Diagnosis210, int Diagnosis2ver10, string Diagnosis310, int Diagnosis3ver10, string Diagnosis410, int Diagnosis4ver10, string Diagnosis510, int Diagnosis5ver10, int ShowNotes, int SortOrder, string key) {
            this.GetResidentDiagnosisListingAsync(FacilityID, OrgUnitID, InHouse, Hospital, LOA, Discharged, DischargeBeginDate, DischargeEndDate, AsOfDate, isAdmission, isPrimary, isInterim, isHistorical, isDischarge, isMedicare, LevelOfCare, ShowICD9, ShowICD10, ShowPrimary, IncludeAll, Diagnosis1, Diagnosis1ver, Diagnosis2, Diagnosis2ver, Diagnosis3, Diagnosis3ver, Diagnosis4, Diagnosis4ver, Diagnosis5, Diagnosis5ver, Diagnosis110, Diagnosis1ver10, Diagnosis210, Diagnosis2ver10, Diagnosis310, Diagnosis3ver10, Diagnosis410, Diagnosis4ver10, Diagnosis510, Diagnosis5ver10, ShowNotes, SortOrder, key, null);
        }
        
        /// <remarks/>
        public void GetResidentDiagnosisListingAsync(int FacilityID, int OrgUnitID, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, System.DateTime AsOfDate, int isAdmission, int isPrimary, int isInterim, int isHistorical, int isDischarge, int isMedicare, int LevelOfCare, int ShowICD9, int ShowICD10, int ShowPrimary, int IncludeAll, string Diagnosis1, int Diagnosis1ver, string Diagnosis2, int Diagnosis2ver, string Diagnosis3, int Diagnosis3ver, string Diagnosis4, int Diagnosis4ver, string Diagnosis5, int Diagnosis5ver, string Diagnosis110, int Diagnosis1ver10, string Diagnosis210, int Diagnosis2ver10, string Diagnosis310, int Diagnosis3ver10, string Diagnosis410, int Diagnosis4ver10, string Diagnosis510, int Diagnosis5ver10, int ShowNotes, int SortOrder, string key, object userState) {
            if ((this.GetResidentDiagnosisListingOperationCompleted == null)) {
                this.GetResidentDiagnosisListingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentDiagnosisListingOperationCompleted);
            }
            this.InvokeAsync("GetResidentDiagnosisListing", new object[] {
                        FacilityID,
                        OrgUnitID,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        AsOfDate,
                        isAdmission,
                        isPrimary,
                        isInterim,
                        isHistorical,
                        isDischarge,
                        isMedicare,
                        LevelOfCare,
                        ShowICD9,
                        ShowICD10,
                        ShowPrimary,
                        IncludeAll,
                        Diagnosis1,
                        Diagnosis1ver,
                        Diagnosis2,
                        Diagnosis2ver,
                        Diagnosis3,
                        Diagnosis3ver,
                        Diagnosis4,
                        Diagnosis4ver,
                        Diagnosis5,
                        Diagnosis5ver,
                        Diagnosis110,
                        Diagnosis1ver10,
                        Diagnosis210,
                        Diagnosis2ver10,
                        Diagnosis310,
                        Diagnosis3ver10,
                        Diagnosis410,
                        Diagnosis4ver10,
                        Diagnosis510,
                        Diagnosis5ver10,
                        ShowNotes,
                        SortOrder,
                        key}, this.GetResidentDiagnosisListingOperationCompleted, userState);
        }
        
        private void OnGetResidentDiagnosisListingOperationCompleted(object arg) {
            if ((this.GetResidentDiagnosisListingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentDiagnosisListingCompleted(this, new GetResidentDiagnosisListingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentAllergyListing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentAllergyListing(int OrgUnitID, System.DateTime AsOfDate, int AllergyTypeID, int InHouse, int Hospital, int LOA, int PreAdmit, int Referral, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, int FacilityID, string key) {
            object[] results = this.Invoke("RptResidentAllergyListing", new object[] {
                        OrgUnitID,
                        AsOfDate,
                        AllergyTypeID,
                        InHouse,
                        Hospital,
                        LOA,
                        PreAdmit,
                        Referral,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        SortOrder,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptResidentAllergyListing(int OrgUnitID, System.DateTime AsOfDate, int AllergyTypeID, int InHouse, int Hospital, int LOA, int PreAdmit, int Referral, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptResidentAllergyListing", new object[] {
                        OrgUnitID,
                        AsOfDate,
                        AllergyTypeID,
                        InHouse,
                        Hospital,
                        LOA,
                        PreAdmit,
                        Referral,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        SortOrder,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptResidentAllergyListing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptResidentAllergyListingAsync(int OrgUnitID, System.DateTime AsOfDate, int AllergyTypeID, int InHouse, int Hospital, int LOA, int PreAdmit, int Referral, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, int FacilityID, string key) {
            this.RptResidentAllergyListingAsync(OrgUnitID, AsOfDate, AllergyTypeID, InHouse, Hospital, LOA, PreAdmit, Referral, Discharged, DischargeBeginDate, DischargeEndDate, SortOrder, FacilityID, key, null);
        }
        
        /// <remarks/>
        public void RptResidentAllergyListingAsync(int OrgUnitID, System.DateTime AsOfDate, int AllergyTypeID, int InHouse, int Hospital, int LOA, int PreAdmit, int Referral, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, int FacilityID, string key, object userState) {
            if ((this.RptResidentAllergyListingOperationCompleted == null)) {
                this.RptResidentAllergyListingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentAllergyListingOperationCompleted);
            }
            this.InvokeAsync("RptResidentAllergyListing", new object[] {
                        OrgUnitID,
                        AsOfDate,
                        AllergyTypeID,
                        InHouse,
                        Hospital,
                        LOA,
                        PreAdmit,
                        Referral,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        SortOrder,
                        FacilityID,
                        key}, this.RptResidentAllergyListingOperationCompleted, userState);
        }
        
        private void OnRptResidentAllergyListingOperationCompleted(object arg) {
            if ((this.RptResidentAllergyListingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptResidentAllergyListingCompleted(this, new RptResidentAllergyListingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptQISNewAdmissionSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptQISNewAdmissionSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, string Key) {
            object[] results = this.Invoke("RptQISNewAdmissionSelect", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptQISNewAdmissionSelect(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptQISNewAdmissionSelect", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptQISNewAdmissionSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptQISNewAdmissionSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, string Key) {
            this.RptQISNewAdmissionSelectAsync(OrgUnitID, BeginDate, EndDate, SortOrder, FacilityID, Key, null);
        }
        
        /// <remarks/>
        public void RptQISNewAdmissionSelectAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, string Key, object userState) {
            if ((this.RptQISNewAdmissionSelectOperationCompleted == null)) {
                this.RptQISNewAdmissionSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptQISNewAdmissionSelectOperationCompleted);
            }
            this.InvokeAsync("RptQISNewAdmissionSelect", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        Key}, this.RptQISNewAdmissionSelectOperationCompleted, userState);
        }
        
        private void OnRptQISNewAdmissionSelectOperationCompleted(object arg) {
            if ((this.RptQISNewAdmissionSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptQISNewAdmissionSelectCompleted(this, new RptQISNewAdmissionSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentAdmissionByZipCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentAdmissionByZipCode(int pFacilityID, int pOrgUnitID, System.DateTime pBeginDate, System.DateTime pEndDate, int pAdmissionType, int pReadmit, int pSortOrder, string Key) {
            object[] results = this.Invoke("RptResidentAdmissionByZipCode", new object[] {
                        pFacilityID,
                        pOrgUnitID,
                        pBeginDate,
                        pEndDate,
                        pAdmissionType,
                        pReadmit,
                        pSortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptResidentAdmissionByZipCode(int pFacilityID, int pOrgUnitID, System.DateTime pBeginDate, System.DateTime pEndDate, int pAdmissionType, int pReadmit, int pSortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptResidentAdmissionByZipCode", new object[] {
                        pFacilityID,
                        pOrgUnitID,
                        pBeginDate,
                        pEndDate,
                        pAdmissionType,
                        pReadmit,
                        pSortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptResidentAdmissionByZipCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptResidentAdmissionByZipCodeAsync(int pFacilityID, int pOrgUnitID, System.DateTime pBeginDate, System.DateTime pEndDate, int pAdmissionType, int pReadmit, int pSortOrder, string Key) {
            this.RptResidentAdmissionByZipCodeAsync(pFacilityID, pOrgUnitID, pBeginDate, pEndDate, pAdmissionType, pReadmit, pSortOrder, Key, null);
        }
        
        /// <remarks/>
        public void RptResidentAdmissionByZipCodeAsync(int pFacilityID, int pOrgUnitID, System.DateTime pBeginDate, System.DateTime pEndDate, int pAdmissionType, int pReadmit, int pSortOrder, string Key, object userState) {
            if ((this.RptResidentAdmissionByZipCodeOperationCompleted == null)) {
                this.RptResidentAdmissionByZipCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentAdmissionByZipCodeOperationCompleted);
            }
            this.InvokeAsync("RptResidentAdmissionByZipCode", new object[] {
                        pFacilityID,
                        pOrgUnitID,
                        pBeginDate,
                        pEndDate,
                        pAdmissionType,
                        pReadmit,
                        pSortOrder,
                        Key}, this.RptResidentAdmissionByZipCodeOperationCompleted, userState);
        }
        
        private void OnRptResidentAdmissionByZipCodeOperationCompleted(object arg) {
            if ((this.RptResidentAdmissionByZipCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptResidentAdmissionByZipCodeCompleted(this, new RptResidentAdmissionByZipCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptNYMedicaidReservedBedDay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptNYMedicaidReservedBedDay(int OrgUnitID, System.DateTime AsofDate, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, string Key) {
            object[] results = this.Invoke("RptNYMedicaidReservedBedDay", new object[] {
                        OrgUnitID,
                        AsofDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        FacilityID,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptNYMedicaidReservedBedDay(int OrgUnitID, System.DateTime AsofDate, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptNYMedicaidReservedBedDay", new object[] {
                        OrgUnitID,
                        AsofDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        FacilityID,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptNYMedicaidReservedBedDay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptNYMedicaidReservedBedDayAsync(int OrgUnitID, System.DateTime AsofDate, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, string Key) {
            this.RptNYMedicaidReservedBedDayAsync(OrgUnitID, AsofDate, InHouse, Hospital, LOA, Discharged, DischargeBeginDate, DischargeEndDate, FacilityID, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void RptNYMedicaidReservedBedDayAsync(int OrgUnitID, System.DateTime AsofDate, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, string Key, object userState) {
            if ((this.RptNYMedicaidReservedBedDayOperationCompleted == null)) {
                this.RptNYMedicaidReservedBedDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptNYMedicaidReservedBedDayOperationCompleted);
            }
            this.InvokeAsync("RptNYMedicaidReservedBedDay", new object[] {
                        OrgUnitID,
                        AsofDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        FacilityID,
                        SortOrder,
                        Key}, this.RptNYMedicaidReservedBedDayOperationCompleted, userState);
        }
        
        private void OnRptNYMedicaidReservedBedDayOperationCompleted(object arg) {
            if ((this.RptNYMedicaidReservedBedDayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptNYMedicaidReservedBedDayCompleted(this, new RptNYMedicaidReservedBedDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptAdmitTransferDischargeSummaryReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptAdmitTransferDischargeSummaryReport(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            object[] results = this.Invoke("RptAdmitTransferDischargeSummaryReport", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptAdmitTransferDischargeSummaryReport(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptAdmitTransferDischargeSummaryReport", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptAdmitTransferDischargeSummaryReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptAdmitTransferDischargeSummaryReportAsync(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            this.RptAdmitTransferDischargeSummaryReportAsync(FacilityID, OrgUnitID, BeginDate, EndDate, Key, null);
        }
        
        /// <remarks/>
        public void RptAdmitTransferDischargeSummaryReportAsync(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string Key, object userState) {
            if ((this.RptAdmitTransferDischargeSummaryReportOperationCompleted == null)) {
                this.RptAdmitTransferDischargeSummaryReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptAdmitTransferDischargeSummaryReportOperationCompleted);
            }
            this.InvokeAsync("RptAdmitTransferDischargeSummaryReport", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        Key}, this.RptAdmitTransferDischargeSummaryReportOperationCompleted, userState);
        }
        
        private void OnRptAdmitTransferDischargeSummaryReportOperationCompleted(object arg) {
            if ((this.RptAdmitTransferDischargeSummaryReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptAdmitTransferDischargeSummaryReportCompleted(this, new RptAdmitTransferDischargeSummaryReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentFlagReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentFlagReport(int FacilityID, int OrgUnitID, System.DateTime AsofDate, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, string Key) {
            object[] results = this.Invoke("RptResidentFlagReport", new object[] {
                        FacilityID,
                        OrgUnitID,
                        AsofDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptResidentFlagReport(int FacilityID, int OrgUnitID, System.DateTime AsofDate, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptResidentFlagReport", new object[] {
                        FacilityID,
                        OrgUnitID,
                        AsofDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptResidentFlagReport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptResidentFlagReportAsync(int FacilityID, int OrgUnitID, System.DateTime AsofDate, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, string Key) {
            this.RptResidentFlagReportAsync(FacilityID, OrgUnitID, AsofDate, InHouse, Hospital, LOA, Discharged, DischargeBeginDate, DischargeEndDate, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void RptResidentFlagReportAsync(int FacilityID, int OrgUnitID, System.DateTime AsofDate, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int SortOrder, string Key, object userState) {
            if ((this.RptResidentFlagReportOperationCompleted == null)) {
                this.RptResidentFlagReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentFlagReportOperationCompleted);
            }
            this.InvokeAsync("RptResidentFlagReport", new object[] {
                        FacilityID,
                        OrgUnitID,
                        AsofDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        SortOrder,
                        Key}, this.RptResidentFlagReportOperationCompleted, userState);
        }
        
        private void OnRptResidentFlagReportOperationCompleted(object arg) {
            if ((this.RptResidentFlagReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptResidentFlagReportCompleted(this, new RptResidentFlagReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptRoomHistory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptRoomHistory(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeBedHold, string Key) {
            object[] results = this.Invoke("RptRoomHistory", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        IncludeBedHold,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptRoomHistory(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeBedHold, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptRoomHistory", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        IncludeBedHold,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptRoomHistory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptRoomHistoryAsync(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeBedHold, string Key) {
            this.RptRoomHistoryAsync(FacilityID, OrgUnitID, BeginDate, EndDate, IncludeBedHold, Key, null);
        }
        
        /// <remarks/>
        public void RptRoomHistoryAsync(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeBedHold, string Key, object userState) {
            if ((this.RptRoomHistoryOperationCompleted == null)) {
                this.RptRoomHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptRoomHistoryOperationCompleted);
            }
            this.InvokeAsync("RptRoomHistory", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        IncludeBedHold,
                        Key}, this.RptRoomHistoryOperationCompleted, userState);
        }
        
        private void OnRptRoomHistoryOperationCompleted(object arg) {
            if ((this.RptRoomHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptRoomHistoryCompleted(this, new RptRoomHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMedicaidBedOccupancy", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMedicaidBedOccupancy(int FacilityID, int OrgUnitID, System.DateTime AsOfDate, int TransferType, int SortOrder, string Key) {
            object[] results = this.Invoke("RptMedicaidBedOccupancy", new object[] {
                        FacilityID,
                        OrgUnitID,
                        AsOfDate,
                        TransferType,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptMedicaidBedOccupancy(int FacilityID, int OrgUnitID, System.DateTime AsOfDate, int TransferType, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMedicaidBedOccupancy", new object[] {
                        FacilityID,
                        OrgUnitID,
                        AsOfDate,
                        TransferType,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptMedicaidBedOccupancy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptMedicaidBedOccupancyAsync(int FacilityID, int OrgUnitID, System.DateTime AsOfDate, int TransferType, int SortOrder, string Key) {
            this.RptMedicaidBedOccupancyAsync(FacilityID, OrgUnitID, AsOfDate, TransferType, SortOrder, Key, null);
        }
        
        /// <remarks/>
        public void RptMedicaidBedOccupancyAsync(int FacilityID, int OrgUnitID, System.DateTime AsOfDate, int TransferType, int SortOrder, string Key, object userState) {
            if ((this.RptMedicaidBedOccupancyOperationCompleted == null)) {
                this.RptMedicaidBedOccupancyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMedicaidBedOccupancyOperationCompleted);
            }
            this.InvokeAsync("RptMedicaidBedOccupancy", new object[] {
                        FacilityID,
                        OrgUnitID,
                        AsOfDate,
                        TransferType,
                        SortOrder,
                        Key}, this.RptMedicaidBedOccupancyOperationCompleted, userState);
        }
        
        private void OnRptMedicaidBedOccupancyOperationCompleted(object arg) {
            if ((this.RptMedicaidBedOccupancyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMedicaidBedOccupancyCompleted(this, new RptMedicaidBedOccupancyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptOccupancySurveybyDateRangeSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptOccupancySurveybyDateRangeSelect(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            object[] results = this.Invoke("RptOccupancySurveybyDateRangeSelect", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptOccupancySurveybyDateRangeSelect(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptOccupancySurveybyDateRangeSelect", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptOccupancySurveybyDateRangeSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptOccupancySurveybyDateRangeSelectAsync(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            this.RptOccupancySurveybyDateRangeSelectAsync(FacilityID, OrgUnitID, BeginDate, EndDate, Key, null);
        }
        
        /// <remarks/>
        public void RptOccupancySurveybyDateRangeSelectAsync(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, string Key, object userState) {
            if ((this.RptOccupancySurveybyDateRangeSelectOperationCompleted == null)) {
                this.RptOccupancySurveybyDateRangeSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptOccupancySurveybyDateRangeSelectOperationCompleted);
            }
            this.InvokeAsync("RptOccupancySurveybyDateRangeSelect", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        Key}, this.RptOccupancySurveybyDateRangeSelectOperationCompleted, userState);
        }
        
        private void OnRptOccupancySurveybyDateRangeSelectOperationCompleted(object arg) {
            if ((this.RptOccupancySurveybyDateRangeSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptOccupancySurveybyDateRangeSelectCompleted(this, new RptOccupancySurveybyDateRangeSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptRemainingMedADays", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptRemainingMedADays(int FacilityID, int OrgUnitID, int Sort, int CurrMedicare, string Key) {
            object[] results = this.Invoke("RptRemainingMedADays", new object[] {
                        FacilityID,
                        OrgUnitID,
                        Sort,
                        CurrMedicare,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptRemainingMedADays(int FacilityID, int OrgUnitID, int Sort, int CurrMedicare, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptRemainingMedADays", new object[] {
                        FacilityID,
                        OrgUnitID,
                        Sort,
                        CurrMedicare,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptRemainingMedADays(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptRemainingMedADaysAsync(int FacilityID, int OrgUnitID, int Sort, int CurrMedicare, string Key) {
            this.RptRemainingMedADaysAsync(FacilityID, OrgUnitID, Sort, CurrMedicare, Key, null);
        }
        
        /// <remarks/>
        public void RptRemainingMedADaysAsync(int FacilityID, int OrgUnitID, int Sort, int CurrMedicare, string Key, object userState) {
            if ((this.RptRemainingMedADaysOperationCompleted == null)) {
                this.RptRemainingMedADaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptRemainingMedADaysOperationCompleted);
            }
            this.InvokeAsync("RptRemainingMedADays", new object[] {
                        FacilityID,
                        OrgUnitID,
                        Sort,
                        CurrMedicare,
                        Key}, this.RptRemainingMedADaysOperationCompleted, userState);
        }
        
        private void OnRptRemainingMedADaysOperationCompleted(object arg) {
            if ((this.RptRemainingMedADaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptRemainingMedADaysCompleted(this, new RptRemainingMedADaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptCaseRateResidents", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptCaseRateResidents(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime AsOfDate, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int InHouse, int Hospital, int LOA, int Preadmit, int Referral, int Discharged, string Key) {
            object[] results = this.Invoke("RptCaseRateResidents", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        PayorID,
                        AsOfDate,
                        DischargeBeginDate,
                        DischargeEndDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Preadmit,
                        Referral,
                        Discharged,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptCaseRateResidents(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime AsOfDate, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int InHouse, int Hospital, int LOA, int Preadmit, int Referral, int Discharged, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptCaseRateResidents", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        PayorID,
                        AsOfDate,
                        DischargeBeginDate,
                        DischargeEndDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Preadmit,
                        Referral,
                        Discharged,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptCaseRateResidents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptCaseRateResidentsAsync(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime AsOfDate, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int InHouse, int Hospital, int LOA, int Preadmit, int Referral, int Discharged, string Key) {
            this.RptCaseRateResidentsAsync(FacilityID, OrgUnitID, MasterID, PayorID, AsOfDate, DischargeBeginDate, DischargeEndDate, InHouse, Hospital, LOA, Preadmit, Referral, Discharged, Key, null);
        }
        
        /// <remarks/>
        public void RptCaseRateResidentsAsync(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime AsOfDate, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int InHouse, int Hospital, int LOA, int Preadmit, int Referral, int Discharged, string Key, object userState) {
            if ((this.RptCaseRateResidentsOperationCompleted == null)) {
                this.RptCaseRateResidentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptCaseRateResidentsOperationCompleted);
            }
            this.InvokeAsync("RptCaseRateResidents", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        PayorID,
                        AsOfDate,
                        DischargeBeginDate,
                        DischargeEndDate,
                        InHouse,
                        Hospital,
                        LOA,
                        Preadmit,
                        Referral,
                        Discharged,
                        Key}, this.RptCaseRateResidentsOperationCompleted, userState);
        }
        
        private void OnRptCaseRateResidentsOperationCompleted(object arg) {
            if ((this.RptCaseRateResidentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptCaseRateResidentsCompleted(this, new RptCaseRateResidentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptCaseRateResidentsByDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptCaseRateResidentsByDate(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            object[] results = this.Invoke("RptCaseRateResidentsByDate", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        PayorID,
                        BeginDate,
                        EndDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptCaseRateResidentsByDate(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptCaseRateResidentsByDate", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        PayorID,
                        BeginDate,
                        EndDate,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptCaseRateResidentsByDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptCaseRateResidentsByDateAsync(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            this.RptCaseRateResidentsByDateAsync(FacilityID, OrgUnitID, MasterID, PayorID, BeginDate, EndDate, Key, null);
        }
        
        /// <remarks/>
        public void RptCaseRateResidentsByDateAsync(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, string Key, object userState) {
            if ((this.RptCaseRateResidentsByDateOperationCompleted == null)) {
                this.RptCaseRateResidentsByDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptCaseRateResidentsByDateOperationCompleted);
            }
            this.InvokeAsync("RptCaseRateResidentsByDate", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        PayorID,
                        BeginDate,
                        EndDate,
                        Key}, this.RptCaseRateResidentsByDateOperationCompleted, userState);
        }
        
        private void OnRptCaseRateResidentsByDateOperationCompleted(object arg) {
            if ((this.RptCaseRateResidentsByDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptCaseRateResidentsByDateCompleted(this, new RptCaseRateResidentsByDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptExistingPriorAuthorizations", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptExistingPriorAuthorizations(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            object[] results = this.Invoke("RptExistingPriorAuthorizations", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        PayorID,
                        BeginDate,
                        EndDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptExistingPriorAuthorizations(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptExistingPriorAuthorizations", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        PayorID,
                        BeginDate,
                        EndDate,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptExistingPriorAuthorizations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptExistingPriorAuthorizationsAsync(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            this.RptExistingPriorAuthorizationsAsync(FacilityID, OrgUnitID, MasterID, PayorID, BeginDate, EndDate, Key, null);
        }
        
        /// <remarks/>
        public void RptExistingPriorAuthorizationsAsync(int FacilityID, int OrgUnitID, int MasterID, int PayorID, System.DateTime BeginDate, System.DateTime EndDate, string Key, object userState) {
            if ((this.RptExistingPriorAuthorizationsOperationCompleted == null)) {
                this.RptExistingPriorAuthorizationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptExistingPriorAuthorizationsOperationCompleted);
            }
            this.InvokeAsync("RptExistingPriorAuthorizations", new object[] {
                        FacilityID,
                        OrgUnitID,
                        MasterID,
                        PayorID,
                        BeginDate,
                        EndDate,
                        Key}, this.RptExistingPriorAuthorizationsOperationCompleted, userState);
        }
        
        private void OnRptExistingPriorAuthorizationsOperationCompleted(object arg) {
            if ((this.RptExistingPriorAuthorizationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptExistingPriorAuthorizationsCompleted(this, new RptExistingPriorAuthorizationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptManagedCareAcuity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptManagedCareAcuity(int FacilityID, int OrgUnitID, int PayorID, System.DateTime AcuityBeginDate, System.DateTime AcuityEndDate, int DefaultOnly, string Key) {
            object[] results = this.Invoke("RptManagedCareAcuity", new object[] {
                        FacilityID,
                        OrgUnitID,
                        PayorID,
                        AcuityBeginDate,
                        AcuityEndDate,
                        DefaultOnly,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRptManagedCareAcuity(int FacilityID, int OrgUnitID, int PayorID, System.DateTime AcuityBeginDate, System.DateTime AcuityEndDate, int DefaultOnly, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptManagedCareAcuity", new object[] {
                        FacilityID,
                        OrgUnitID,
                        PayorID,
                        AcuityBeginDate,
                        AcuityEndDate,
                        DefaultOnly,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndRptManagedCareAcuity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void RptManagedCareAcuityAsync(int FacilityID, int OrgUnitID, int PayorID, System.DateTime AcuityBeginDate, System.DateTime AcuityEndDate, int DefaultOnly, string Key) {
            this.RptManagedCareAcuityAsync(FacilityID, OrgUnitID, PayorID, AcuityBeginDate, AcuityEndDate, DefaultOnly, Key, null);
        }
        
        /// <remarks/>
        public void RptManagedCareAcuityAsync(int FacilityID, int OrgUnitID, int PayorID, System.DateTime AcuityBeginDate, System.DateTime AcuityEndDate, int DefaultOnly, string Key, object userState) {
            if ((this.RptManagedCareAcuityOperationCompleted == null)) {
                this.RptManagedCareAcuityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptManagedCareAcuityOperationCompleted);
            }
            this.InvokeAsync("RptManagedCareAcuity", new object[] {
                        FacilityID,
                        OrgUnitID,
                        PayorID,
                        AcuityBeginDate,
                        AcuityEndDate,
                        DefaultOnly,
                        Key}, this.RptManagedCareAcuityOperationCompleted, userState);
        }
        
        private void OnRptManagedCareAcuityOperationCompleted(object arg) {
            if ((this.RptManagedCareAcuityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptManagedCareAcuityCompleted(this, new RptManagedCareAcuityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
