#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Data;
    using System.ComponentModel;

    public partial class Report : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private void OnGetResidentListingByNationalityOperationCompleted(object arg) {
            if ((this.GetResidentListingByNationalityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentListingByNationalityCompleted(this, new GetResidentListingByNationalityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByCitizenship", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentListingByCitizenship(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            object[] results = this.Invoke("GetResidentListingByCitizenship", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentListingByCitizenship(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentListingByCitizenship", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentListingByCitizenship(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentListingByCitizenshipAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            this.GetResidentListingByCitizenshipAsync(OrgUnit, Status, LevelOfCare, BeginDate, SortOrder, FacilityID, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentListingByCitizenshipAsync(int OrgUnit, int Status, int LevelOfCare, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, object userState) {
            if ((this.GetResidentListingByCitizenshipOperationCompleted == null)) {
                this.GetResidentListingByCitizenshipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentListingByCitizenshipOperationCompleted);
            }
            this.InvokeAsync("GetResidentListingByCitizenship", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, this.GetResidentListingByCitizenshipOperationCompleted, userState);
        }
        
        private void OnGetResidentListingByCitizenshipOperationCompleted(object arg) {
            if ((this.GetResidentListingByCitizenshipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentListingByCitizenshipCompleted(this, new GetResidentListingByCitizenshipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentListingByDiagnosis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentListingByDiagnosis(int OrgUnit, int Status, int LevelOfCare, int IncludeAllFlag, int ShowPrimaryFlag, int isAdmission, int isPrimary, int isInterim, int isHistorical, int isDischarge, int isMedicare, int ShowICD9, int ShowICD10, string Diagnosis1, int Diagnosis1ver, string Diagnosis2, int Diagnosis2ver, string Diagnosis3, int Diagnosis3ver, string Diagnosis4, int Diagnosis4ver, string Diagnosis5, int Diagnosis5ver, string Diagnosis110, int Diagnosis1ver10, string Diagnosis210, int Diagnosis2ver10, string Diagnosis310, int Diagnosis3ver10, string Diagnosis410, int Diagnosis4ver10, string Diagnosis510, int Diagnosis5ver10, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            object[] results = this.Invoke("GetResidentListingByDiagnosis", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        IncludeAllFlag,
                        ShowPrimaryFlag,
                        isAdmission,
                        isPrimary,
                        isInterim,
                        isHistorical,
                        isDischarge,
                        isMedicare,
                        ShowICD9,
                        ShowICD10,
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
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentListingByDiagnosis(int OrgUnit, int Status, int LevelOfCare, int IncludeAllFlag, int ShowPrimaryFlag, int isAdmission, int isPrimary, int isInterim, int isHistorical, int isDischarge, int isMedicare, int ShowICD9, int ShowICD10, string Diagnosis1, int Diagnosis1ver, string Diagnosis2, int Diagnosis2ver, string Diagnosis3, int Diagnosis3ver, string Diagnosis4, int Diagnosis4ver, string Diagnosis5, int Diagnosis5ver, string Diagnosis110, int Diagnosis1ver10, string Diagnosis210, int Diagnosis2ver10, string Diagnosis310, int Diagnosis3ver10, string Diagnosis410, int Diagnosis4ver10, string Diagnosis510, int Diagnosis5ver10, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentListingByDiagnosis", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        IncludeAllFlag,
                        ShowPrimaryFlag,
                        isAdmission,
                        isPrimary,
                        isInterim,
                        isHistorical,
                        isDischarge,
                        isMedicare,
                        ShowICD9,
                        ShowICD10,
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
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentListingByDiagnosis(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentListingByDiagnosisAsync(int OrgUnit, int Status, int LevelOfCare, int IncludeAllFlag, int ShowPrimaryFlag, int isAdmission, int isPrimary, int isInterim, int isHistorical, int isDischarge, int isMedicare, int ShowICD9, int ShowICD10, string Diagnosis1, int Diagnosis1ver, string Diagnosis2, int Diagnosis2ver, string Diagnosis3, int Diagnosis3ver, string Diagnosis4, int Diagnosis4ver, string Diagnosis5, int Diagnosis5ver, string Diagnosis110, int Diagnosis1ver10, string Diagnosis210, int Diagnosis2ver10, string Diagnosis310, int Diagnosis3ver10, string Diagnosis410, int Diagnosis4ver10, string Diagnosis510, int Diagnosis5ver10, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key) {
            this.GetResidentListingByDiagnosisAsync(OrgUnit, Status, LevelOfCare, IncludeAllFlag, ShowPrimaryFlag, isAdmission, isPrimary, isInterim, isHistorical, isDischarge, isMedicare, ShowICD9, ShowICD10, Diagnosis1, Diagnosis1ver, Diagnosis2, Diagnosis2ver, Diagnosis3, Diagnosis3ver, Diagnosis4, Diagnosis4ver, Diagnosis5, Diagnosis5ver, Diagnosis110, Diagnosis1ver10, Diagnosis210, Diagnosis2ver10, Diagnosis310, Diagnosis3ver10, Diagnosis410, Diagnosis4ver10, Diagnosis510, Diagnosis5ver10, BeginDate, SortOrder, FacilityID, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentListingByDiagnosisAsync(int OrgUnit, int Status, int LevelOfCare, int IncludeAllFlag, int ShowPrimaryFlag, int isAdmission, int isPrimary, int isInterim, int isHistorical, int isDischarge, int isMedicare, int ShowICD9, int ShowICD10, string Diagnosis1, int Diagnosis1ver, string Diagnosis2, int Diagnosis2ver, string Diagnosis3, int Diagnosis3ver, string Diagnosis4, int Diagnosis4ver, string Diagnosis5, int Diagnosis5ver, string Diagnosis110, int Diagnosis1ver10, string Diagnosis210, int Diagnosis2ver10, string Diagnosis310, int Diagnosis3ver10, string Diagnosis410, int Diagnosis4ver10, string Diagnosis510, int Diagnosis5ver10, System.DateTime BeginDate, int SortOrder, int FacilityID, string Key, object userState) {
            if ((this.GetResidentListingByDiagnosisOperationCompleted == null)) {
                this.GetResidentListingByDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentListingByDiagnosisOperationCompleted);
            }
            this.InvokeAsync("GetResidentListingByDiagnosis", new object[] {
                        OrgUnit,
                        Status,
                        LevelOfCare,
                        IncludeAllFlag,
                        ShowPrimaryFlag,
                        isAdmission,
                        isPrimary,
                        isInterim,
                        isHistorical,
                        isDischarge,
                        isMedicare,
                        ShowICD9,
                        ShowICD10,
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
                        BeginDate,
                        SortOrder,
                        FacilityID,
                        Key}, this.GetResidentListingByDiagnosisOperationCompleted, userState);
        }
        
        private void OnGetResidentListingByDiagnosisOperationCompleted(object arg) {
            if ((this.GetResidentListingByDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentListingByDiagnosisCompleted(this, new GetResidentListingByDiagnosisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentOutOfFacility", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentOutOfFacility(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int Facility, int payor, int showPayor, int transferType, int showOnlyNonBillable, string Key) {
            object[] results = this.Invoke("GetResidentOutOfFacility", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Facility,
                        payor,
                        showPayor,
                        transferType,
                        showOnlyNonBillable,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentOutOfFacility(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int Facility, int payor, int showPayor, int transferType, int showOnlyNonBillable, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentOutOfFacility", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Facility,
                        payor,
                        showPayor,
                        transferType,
                        showOnlyNonBillable,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentOutOfFacility(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentOutOfFacilityAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int Facility, int payor, int showPayor, int transferType, int showOnlyNonBillable, string Key) {
            this.GetResidentOutOfFacilityAsync(OrgUnit, BeginDate, EndDate, SortOrder, Facility, payor, showPayor, transferType, showOnlyNonBillable, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentOutOfFacilityAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int Facility, int payor, int showPayor, int transferType, int showOnlyNonBillable, string Key, object userState) {
            if ((this.GetResidentOutOfFacilityOperationCompleted == null)) {
                this.GetResidentOutOfFacilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentOutOfFacilityOperationCompleted);
            }
            this.InvokeAsync("GetResidentOutOfFacility", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        Facility,
                        payor,
                        showPayor,
                        transferType,
                        showOnlyNonBillable,
                        Key}, this.GetResidentOutOfFacilityOperationCompleted, userState);
        }
        
        private void OnGetResidentOutOfFacilityOperationCompleted(object arg) {
            if ((this.GetResidentOutOfFacilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentOutOfFacilityCompleted(this, new GetResidentOutOfFacilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentDischargeRoster", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentDischargeRoster(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int payor, int showPayor, int inclExpired, string Key) {
            object[] results = this.Invoke("GetResidentDischargeRoster", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        payor,
                        showPayor,
                        inclExpired,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentDischargeRoster(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int payor, int showPayor, int inclExpired, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentDischargeRoster", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        payor,
                        showPayor,
                        inclExpired,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentDischargeRoster(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentDischargeRosterAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int payor, int showPayor, int inclExpired, string Key) {
            this.GetResidentDischargeRosterAsync(OrgUnit, BeginDate, EndDate, SortOrder, FacilityID, payor, showPayor, inclExpired, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentDischargeRosterAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, int payor, int showPayor, int inclExpired, string Key, object userState) {
            if ((this.GetResidentDischargeRosterOperationCompleted == null)) {
                this.GetResidentDischargeRosterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentDischargeRosterOperationCompleted);
            }
            this.InvokeAsync("GetResidentDischargeRoster", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        payor,
                        showPayor,
                        inclExpired,
                        Key}, this.GetResidentDischargeRosterOperationCompleted, userState);
        }
        
        private void OnGetResidentDischargeRosterOperationCompleted(object arg) {
            if ((this.GetResidentDischargeRosterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentDischargeRosterCompleted(this, new GetResidentDischargeRosterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentLevelOfCareChanges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentLevelOfCareChanges(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int payor, int showPayor, int UseLOC, int levelOfCare, int UseInsuranceLevel, int InsuranceLevelID, string Key) {
            object[] results = this.Invoke("GetResidentLevelOfCareChanges", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        payor,
                        showPayor,
                        UseLOC,
                        levelOfCare,
                        UseInsuranceLevel,
                        InsuranceLevelID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentLevelOfCareChanges(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int payor, int showPayor, int UseLOC, int levelOfCare, int UseInsuranceLevel, int InsuranceLevelID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentLevelOfCareChanges", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        payor,
                        showPayor,
                        UseLOC,
                        levelOfCare,
                        UseInsuranceLevel,
                        InsuranceLevelID,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentLevelOfCareChanges(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentLevelOfCareChangesAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int payor, int showPayor, int UseLOC, int levelOfCare, int UseInsuranceLevel, int InsuranceLevelID, string Key) {
            this.GetResidentLevelOfCareChangesAsync(OrgUnit, BeginDate, EndDate, sortOrder, facility, payor, showPayor, UseLOC, levelOfCare, UseInsuranceLevel, InsuranceLevelID, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentLevelOfCareChangesAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int payor, int showPayor, int UseLOC, int levelOfCare, int UseInsuranceLevel, int InsuranceLevelID, string Key, object userState) {
            if ((this.GetResidentLevelOfCareChangesOperationCompleted == null)) {
                this.GetResidentLevelOfCareChangesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentLevelOfCareChangesOperationCompleted);
            }
            this.InvokeAsync("GetResidentLevelOfCareChanges", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        payor,
                        showPayor,
                        UseLOC,
                        levelOfCare,
                        UseInsuranceLevel,
                        InsuranceLevelID,
                        Key}, this.GetResidentLevelOfCareChangesOperationCompleted, userState);
        }
        
        private void OnGetResidentLevelOfCareChangesOperationCompleted(object arg) {
            if ((this.GetResidentLevelOfCareChangesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentLevelOfCareChangesCompleted(this, new GetResidentLevelOfCareChangesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentRoomAndBedChanges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentRoomAndBedChanges(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int payor, int showPayor, string Key) {
            object[] results = this.Invoke("GetResidentRoomAndBedChanges", new object[] {
                        OrgUnit,
                        levelOfCare,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        payor,
                        showPayor,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResidentRoomAndBedChanges(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int payor, int showPayor, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResidentRoomAndBedChanges", new object[] {
                        OrgUnit,
                        levelOfCare,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        payor,
                        showPayor,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetResidentRoomAndBedChanges(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidentRoomAndBedChangesAsync(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int payor, int showPayor, string Key) {
            this.GetResidentRoomAndBedChangesAsync(OrgUnit, levelOfCare, BeginDate, EndDate, sortOrder, facility, payor, showPayor, Key, null);
        }
        
        /// <remarks/>
        public void GetResidentRoomAndBedChangesAsync(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int sortOrder, int facility, int payor, int showPayor, string Key, object userState) {
            if ((this.GetResidentRoomAndBedChangesOperationCompleted == null)) {
                this.GetResidentRoomAndBedChangesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidentRoomAndBedChangesOperationCompleted);
            }
            this.InvokeAsync("GetResidentRoomAndBedChanges", new object[] {
                        OrgUnit,
                        levelOfCare,
                        BeginDate,
                        EndDate,
                        sortOrder,
                        facility,
                        payor,
                        showPayor,
                        Key}, this.GetResidentRoomAndBedChangesOperationCompleted, userState);
        }
        
        private void OnGetResidentRoomAndBedChangesOperationCompleted(object arg) {
            if ((this.GetResidentRoomAndBedChangesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidentRoomAndBedChangesCompleted(this, new GetResidentRoomAndBedChangesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusNursingStationSummarybyLC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusNursingStationSummarybyLC(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int facility, string Key) {
            object[] results = this.Invoke("GetCensusNursingStationSummarybyLC", new object[] {
                        OrgUnit,
                        levelOfCare,
                        BeginDate,
                        EndDate,
                        facility,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCensusNursingStationSummarybyLC(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int facility, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCensusNursingStationSummarybyLC", new object[] {
                        OrgUnit,
                        levelOfCare,
                        BeginDate,
                        EndDate,
                        facility,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetCensusNursingStationSummarybyLC(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCensusNursingStationSummarybyLCAsync(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int facility, string Key) {
            this.GetCensusNursingStationSummarybyLCAsync(OrgUnit, levelOfCare, BeginDate, EndDate, facility, Key, null);
        }
        
        /// <remarks/>
        public void GetCensusNursingStationSummarybyLCAsync(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int facility, string Key, object userState) {
            if ((this.GetCensusNursingStationSummarybyLCOperationCompleted == null)) {
                this.GetCensusNursingStationSummarybyLCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCensusNursingStationSummarybyLCOperationCompleted);
            }
            this.InvokeAsync("GetCensusNursingStationSummarybyLC", new object[] {
                        OrgUnit,
                        levelOfCare,
                        BeginDate,
                        EndDate,
                        facility,
                        Key}, this.GetCensusNursingStationSummarybyLCOperationCompleted, userState);
        }
        
        private void OnGetCensusNursingStationSummarybyLCOperationCompleted(object arg) {
            if ((this.GetCensusNursingStationSummarybyLCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCensusNursingStationSummarybyLCCompleted(this, new GetCensusNursingStationSummarybyLCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusNursingStationSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusNursingStationSummary(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int facility, string Key) {
            object[] results = this.Invoke("GetCensusNursingStationSummary", new object[] {
                        OrgUnit,
                        levelOfCare,
                        BeginDate,
                        EndDate,
                        facility,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCensusNursingStationSummary(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int facility, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCensusNursingStationSummary", new object[] {
                        OrgUnit,
                        levelOfCare,
                        BeginDate,
                        EndDate,
                        facility,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetCensusNursingStationSummary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCensusNursingStationSummaryAsync(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int facility, string Key) {
            this.GetCensusNursingStationSummaryAsync(OrgUnit, levelOfCare, BeginDate, EndDate, facility, Key, null);
        }
        
        /// <remarks/>
        public void GetCensusNursingStationSummaryAsync(int OrgUnit, int levelOfCare, System.DateTime BeginDate, System.DateTime EndDate, int facility, string Key, object userState) {
            if ((this.GetCensusNursingStationSummaryOperationCompleted == null)) {
                this.GetCensusNursingStationSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCensusNursingStationSummaryOperationCompleted);
            }
            this.InvokeAsync("GetCensusNursingStationSummary", new object[] {
                        OrgUnit,
                        levelOfCare,
                        BeginDate,
                        EndDate,
                        facility,
                        Key}, this.GetCensusNursingStationSummaryOperationCompleted, userState);
        }
        
        private void OnGetCensusNursingStationSummaryOperationCompleted(object arg) {
            if ((this.GetCensusNursingStationSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCensusNursingStationSummaryCompleted(this, new GetCensusNursingStationSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCensusActivitySummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCensusActivitySummary(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int facility, int gender, string Key) {
            object[] results = this.Invoke("GetCensusActivitySummary", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        facility,
                        gender,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCensusActivitySummary(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int facility, int gender, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCensusActivitySummary", new object[] {
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        facility,
                        gender,
                        Key}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetCensusActivitySummary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCensusActivitySummaryAsync(int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, int facility, int gender, string Key) {
            this.GetCensusActivitySummaryAsync(OrgUnit, BeginDate, EndDate, facility, gender, Key, null);
        }
    }
}

#pragma warning restore 1591
