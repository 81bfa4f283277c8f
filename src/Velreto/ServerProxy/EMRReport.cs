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
    [System.Web.Services.WebServiceBindingAttribute(Name="EMRReportSoap", Namespace="http://tempuri.org/")]
    public partial class EMRReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RptResidentTARbyOrgUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentMARbyOrgUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptOrderRefillsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRResidentOrderDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRResidentMedicationAnalysisOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRPhysicianSignatureSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRResidentMedicationSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRResidentAdministrationDetailMedicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRTaskCompletionByResidentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRTaskCompletionSummaryByUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRLabOrderRequisitionOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRMedicationAdministrationByScheduleOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentAssignmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentManagerTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentManagerTaskByResidentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptTreatmentSchedulingWorklistOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMedicationSignaturesDueOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptHL7LabErrorLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRUnpostedTherapyMinutesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRLabAdministrationByResidentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRResidentOrderHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptEMRLabTestOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptGeneralOrdersByOrderTypeOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public EMRReport() {
            this.Url = "http://reports.example/webservice/EMRReport.asmx";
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
        
        public event RptResidentTARbyOrgUnitCompletedEventHandler RptResidentTARbyOrgUnitCompleted;
        
        public event RptResidentMARbyOrgUnitCompletedEventHandler RptResidentMARbyOrgUnitCompleted;
        
        public event RptOrderRefillsCompletedEventHandler RptOrderRefillsCompleted;
        
        public event RptEMRResidentOrderDetailCompletedEventHandler RptEMRResidentOrderDetailCompleted;
        
        public event RptEMRResidentMedicationAnalysisCompletedEventHandler RptEMRResidentMedicationAnalysisCompleted;
        
        public event RptEMRPhysicianSignatureSelectCompletedEventHandler RptEMRPhysicianSignatureSelectCompleted;
        
        public event RptEMRResidentMedicationSummaryCompletedEventHandler RptEMRResidentMedicationSummaryCompleted;
        
        public event RptEMRResidentAdministrationDetailMedicationCompletedEventHandler RptEMRResidentAdministrationDetailMedicationCompleted;
        
        public event RptEMRTaskCompletionByResidentCompletedEventHandler RptEMRTaskCompletionByResidentCompleted;
        
        public event RptEMRTaskCompletionSummaryByUnitCompletedEventHandler RptEMRTaskCompletionSummaryByUnitCompleted;
        
        public event RptEMRLabOrderRequisitionCompletedEventHandler RptEMRLabOrderRequisitionCompleted;
        
        public event RptEMRMedicationAdministrationByScheduleCompletedEventHandler RptEMRMedicationAdministrationByScheduleCompleted;
        
        public event RptResidentAssignmentCompletedEventHandler RptResidentAssignmentCompleted;
        
        public event RptResidentManagerTaskCompletedEventHandler RptResidentManagerTaskCompleted;
        
        public event RptResidentManagerTaskByResidentCompletedEventHandler RptResidentManagerTaskByResidentCompleted;
        
        public event RptTreatmentSchedulingWorklistCompletedEventHandler RptTreatmentSchedulingWorklistCompleted;
        
        public event RptMedicationSignaturesDueCompletedEventHandler RptMedicationSignaturesDueCompleted;
        
        public event RptHL7LabErrorLogCompletedEventHandler RptHL7LabErrorLogCompleted;
        
        public event RptEMRUnpostedTherapyMinutesCompletedEventHandler RptEMRUnpostedTherapyMinutesCompleted;
        
        public event RptEMRLabAdministrationByResidentCompletedEventHandler RptEMRLabAdministrationByResidentCompleted;
        
        public event RptEMRResidentOrderHistoryCompletedEventHandler RptEMRResidentOrderHistoryCompleted;
        
        public event RptEMRLabTestCompletedEventHandler RptEMRLabTestCompleted;
        
        public event RptGeneralOrdersByOrderTypeCompletedEventHandler RptGeneralOrdersByOrderTypeCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentTARbyOrgUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentTARbyOrgUnit(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ShowGeneral, int ShowNursing, int ShowMedication, int ShowTherapy, int ShowScheduled, int ShowPRN, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, string pstrKey) {
            object[] results = this.Invoke("RptResidentTARbyOrgUnit", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        ShowGeneral,
                        ShowNursing,
                        ShowMedication,
                        ShowTherapy,
                        ShowScheduled,
                        ShowPRN,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        FacilityID,
                        SortOrder,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptResidentTARbyOrgUnit(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ShowGeneral, int ShowNursing, int ShowMedication, int ShowTherapy, int ShowScheduled, int ShowPRN, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptResidentTARbyOrgUnit", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        ShowGeneral,
                        ShowNursing,
                        ShowMedication,
                        ShowTherapy,
                        ShowScheduled,
                        ShowPRN,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        FacilityID,
                        SortOrder,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptResidentTARbyOrgUnit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptResidentTARbyOrgUnitAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ShowGeneral, int ShowNursing, int ShowMedication, int ShowTherapy, int ShowScheduled, int ShowPRN, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, string pstrKey) {
            this.RptResidentTARbyOrgUnitAsync(OrgUnitID, BeginDate, EndDate, ShowGeneral, ShowNursing, ShowMedication, ShowTherapy, ShowScheduled, ShowPRN, InHouse, Hospital, LOA, Discharged, DischargeBeginDate, DischargeEndDate, FacilityID, SortOrder, pstrKey, null);
        }
        
        public void RptResidentTARbyOrgUnitAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ShowGeneral, int ShowNursing, int ShowMedication, int ShowTherapy, int ShowScheduled, int ShowPRN, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, string pstrKey, object userState) {
            if ((this.RptResidentTARbyOrgUnitOperationCompleted == null)) {
                this.RptResidentTARbyOrgUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentTARbyOrgUnitOperationCompleted);
            }
            this.InvokeAsync("RptResidentTARbyOrgUnit", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        ShowGeneral,
                        ShowNursing,
                        ShowMedication,
                        ShowTherapy,
                        ShowScheduled,
                        ShowPRN,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        FacilityID,
                        SortOrder,
                        pstrKey}, this.RptResidentTARbyOrgUnitOperationCompleted, userState);
        }
        
        private void OnRptResidentTARbyOrgUnitOperationCompleted(object arg) {
            if ((this.RptResidentTARbyOrgUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptResidentTARbyOrgUnitCompleted(this, new RptResidentTARbyOrgUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentMARbyOrgUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentMARbyOrgUnit(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ShowSchedMeds, int ShowTreatment, int ShowPRN, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, int ShowDispensable, string pstrKey) {
            object[] results = this.Invoke("RptResidentMARbyOrgUnit", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        ShowSchedMeds,
                        ShowTreatment,
                        ShowPRN,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        FacilityID,
                        SortOrder,
                        ShowDispensable,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptResidentMARbyOrgUnit(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ShowSchedMeds, int ShowTreatment, int ShowPRN, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, int ShowDispensable, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptResidentMARbyOrgUnit", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        ShowSchedMeds,
                        ShowTreatment,
                        ShowPRN,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        FacilityID,
                        SortOrder,
                        ShowDispensable,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptResidentMARbyOrgUnit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptResidentMARbyOrgUnitAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ShowSchedMeds, int ShowTreatment, int ShowPRN, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, int ShowDispensable, string pstrKey) {
            this.RptResidentMARbyOrgUnitAsync(OrgUnitID, BeginDate, EndDate, ShowSchedMeds, ShowTreatment, ShowPRN, InHouse, Hospital, LOA, Discharged, DischargeBeginDate, DischargeEndDate, FacilityID, SortOrder, ShowDispensable, pstrKey, null);
        }
        
        public void RptResidentMARbyOrgUnitAsync(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ShowSchedMeds, int ShowTreatment, int ShowPRN, int InHouse, int Hospital, int LOA, int Discharged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int FacilityID, int SortOrder, int ShowDispensable, string pstrKey, object userState) {
            if ((this.RptResidentMARbyOrgUnitOperationCompleted == null)) {
                this.RptResidentMARbyOrgUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentMARbyOrgUnitOperationCompleted);
            }
            this.InvokeAsync("RptResidentMARbyOrgUnit", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        ShowSchedMeds,
                        ShowTreatment,
                        ShowPRN,
                        InHouse,
                        Hospital,
                        LOA,
                        Discharged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        FacilityID,
                        SortOrder,
                        ShowDispensable,
                        pstrKey}, this.RptResidentMARbyOrgUnitOperationCompleted, userState);
        }
        
        private void OnRptResidentMARbyOrgUnitOperationCompleted(object arg) {
            if ((this.RptResidentMARbyOrgUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptResidentMARbyOrgUnitCompleted(this, new RptResidentMARbyOrgUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptOrderRefills", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptOrderRefills(int OrgUnitID, System.DateTime AsofDate, int FacilityID, int SortOrder, string pstrKey) {
            object[] results = this.Invoke("RptOrderRefills", new object[] {
                        OrgUnitID,
                        AsofDate,
                        FacilityID,
                        SortOrder,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptOrderRefills(int OrgUnitID, System.DateTime AsofDate, int FacilityID, int SortOrder, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptOrderRefills", new object[] {
                        OrgUnitID,
                        AsofDate,
                        FacilityID,
                        SortOrder,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptOrderRefills(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptOrderRefillsAsync(int OrgUnitID, System.DateTime AsofDate, int FacilityID, int SortOrder, string pstrKey) {
            this.RptOrderRefillsAsync(OrgUnitID, AsofDate, FacilityID, SortOrder, pstrKey, null);
        }
        
        public void RptOrderRefillsAsync(int OrgUnitID, System.DateTime AsofDate, int FacilityID, int SortOrder, string pstrKey, object userState) {
            if ((this.RptOrderRefillsOperationCompleted == null)) {
                this.RptOrderRefillsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptOrderRefillsOperationCompleted);
            }
            this.InvokeAsync("RptOrderRefills", new object[] {
                        OrgUnitID,
                        AsofDate,
                        FacilityID,
                        SortOrder,
                        pstrKey}, this.RptOrderRefillsOperationCompleted, userState);
        }
        
        private void OnRptOrderRefillsOperationCompleted(object arg) {
            if ((this.RptOrderRefillsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptOrderRefillsCompleted(this, new RptOrderRefillsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRResidentOrderDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRResidentOrderDetail(int pintFacilityID, int pintOrgUnitID, bool pblnGeneralLab, bool pblnGeneralConsults, bool pblnGeneralDietary, bool pblnGeneralRadiology, bool pblnGeneralOther, bool pblnMeds, bool pblnTreatmentNurse, bool pblnTreatmentTherapy, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnActive, bool pblnDiscontinued, bool pblnExpired, System.DateTime pdtOrderBeginDate, int pintSortOrder, bool NarcoticOnly, int LibraryCategoryID, string pstrKey) {
            object[] results = this.Invoke("RptEMRResidentOrderDetail", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pblnGeneralLab,
                        pblnGeneralConsults,
                        pblnGeneralDietary,
                        pblnGeneralRadiology,
                        pblnGeneralOther,
                        pblnMeds,
                        pblnTreatmentNurse,
                        pblnTreatmentTherapy,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnPreAdmit,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pdtAsOfDate,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnActive,
                        pblnDiscontinued,
                        pblnExpired,
                        pdtOrderBeginDate,
                        pintSortOrder,
                        NarcoticOnly,
                        LibraryCategoryID,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRResidentOrderDetail(int pintFacilityID, int pintOrgUnitID, bool pblnGeneralLab, bool pblnGeneralConsults, bool pblnGeneralDietary, bool pblnGeneralRadiology, bool pblnGeneralOther, bool pblnMeds, bool pblnTreatmentNurse, bool pblnTreatmentTherapy, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnActive, bool pblnDiscontinued, bool pblnExpired, System.DateTime pdtOrderBeginDate, int pintSortOrder, bool NarcoticOnly, int LibraryCategoryID, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRResidentOrderDetail", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pblnGeneralLab,
                        pblnGeneralConsults,
                        pblnGeneralDietary,
                        pblnGeneralRadiology,
                        pblnGeneralOther,
                        pblnMeds,
                        pblnTreatmentNurse,
                        pblnTreatmentTherapy,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnPreAdmit,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pdtAsOfDate,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnActive,
                        pblnDiscontinued,
                        pblnExpired,
                        pdtOrderBeginDate,
                        pintSortOrder,
                        NarcoticOnly,
                        LibraryCategoryID,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRResidentOrderDetail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRResidentOrderDetailAsync(int pintFacilityID, int pintOrgUnitID, bool pblnGeneralLab, bool pblnGeneralConsults, bool pblnGeneralDietary, bool pblnGeneralRadiology, bool pblnGeneralOther, bool pblnMeds, bool pblnTreatmentNurse, bool pblnTreatmentTherapy, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnActive, bool pblnDiscontinued, bool pblnExpired, System.DateTime pdtOrderBeginDate, int pintSortOrder, bool NarcoticOnly, int LibraryCategoryID, string pstrKey) {
            this.RptEMRResidentOrderDetailAsync(pintFacilityID, pintOrgUnitID, pblnGeneralLab, pblnGeneralConsults, pblnGeneralDietary, pblnGeneralRadiology, pblnGeneralOther, pblnMeds, pblnTreatmentNurse, pblnTreatmentTherapy, pblnInHouse, pblnHospital, pblnLOA, pblnPreAdmit, pblnDischarged, pdtDischargeBeginDate, pdtDischargeEndDate, pdtAsOfDate, pdtBeginDate, pdtEndDate, pblnActive, pblnDiscontinued, pblnExpired, pdtOrderBeginDate, pintSortOrder, NarcoticOnly, LibraryCategoryID, pstrKey, null);
        }
        
        public void RptEMRResidentOrderDetailAsync(int pintFacilityID, int pintOrgUnitID, bool pblnGeneralLab, bool pblnGeneralConsults, bool pblnGeneralDietary, bool pblnGeneralRadiology, bool pblnGeneralOther, bool pblnMeds, bool pblnTreatmentNurse, bool pblnTreatmentTherapy, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnActive, bool pblnDiscontinued, bool pblnExpired, System.DateTime pdtOrderBeginDate, int pintSortOrder, bool NarcoticOnly, int LibraryCategoryID, string pstrKey, object userState) {
            if ((this.RptEMRResidentOrderDetailOperationCompleted == null)) {
                this.RptEMRResidentOrderDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRResidentOrderDetailOperationCompleted);
            }
            this.InvokeAsync("RptEMRResidentOrderDetail", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pblnGeneralLab,
                        pblnGeneralConsults,
                        pblnGeneralDietary,
                        pblnGeneralRadiology,
                        pblnGeneralOther,
                        pblnMeds,
                        pblnTreatmentNurse,
                        pblnTreatmentTherapy,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnPreAdmit,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pdtAsOfDate,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnActive,
                        pblnDiscontinued,
                        pblnExpired,
                        pdtOrderBeginDate,
                        pintSortOrder,
                        NarcoticOnly,
                        LibraryCategoryID,
                        pstrKey}, this.RptEMRResidentOrderDetailOperationCompleted, userState);
        }
        
        private void OnRptEMRResidentOrderDetailOperationCompleted(object arg) {
            if ((this.RptEMRResidentOrderDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRResidentOrderDetailCompleted(this, new RptEMRResidentOrderDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRResidentMedicationAnalysis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRResidentMedicationAnalysis(int pintFacilityID, int pintOrgUnitID, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnIsPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, bool pblnAntipsychotics, bool pblnAntidepressants, bool pblnAntianxiety, bool pblnSedatives, bool pblnAnticoagulants, bool pblnDiuretics, bool pblnAntihypertensive, bool pblnDiabeticTherapy, int pintDiagnosisID, bool pblnActive, bool pblnDiscontinued, bool pblnExpired, System.DateTime pdtOrderBeginDate, int pintSortOrder, string pstrKey) {
            object[] results = this.Invoke("RptEMRResidentMedicationAnalysis", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnIsPreAdmit,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pdtAsOfDate,
                        pblnAntipsychotics,
                        pblnAntidepressants,
                        pblnAntianxiety,
                        pblnSedatives,
                        pblnAnticoagulants,
                        pblnDiuretics,
                        pblnAntihypertensive,
                        pblnDiabeticTherapy,
                        pintDiagnosisID,
                        pblnActive,
                        pblnDiscontinued,
                        pblnExpired,
                        pdtOrderBeginDate,
                        pintSortOrder,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRResidentMedicationAnalysis(int pintFacilityID, int pintOrgUnitID, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnIsPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, bool pblnAntipsychotics, bool pblnAntidepressants, bool pblnAntianxiety, bool pblnSedatives, bool pblnAnticoagulants, bool pblnDiuretics, bool pblnAntihypertensive, bool pblnDiabeticTherapy, int pintDiagnosisID, bool pblnActive, bool pblnDiscontinued, bool pblnExpired, System.DateTime pdtOrderBeginDate, int pintSortOrder, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRResidentMedicationAnalysis", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnIsPreAdmit,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pdtAsOfDate,
                        pblnAntipsychotics,
                        pblnAntidepressants,
                        pblnAntianxiety,
                        pblnSedatives,
                        pblnAnticoagulants,
                        pblnDiuretics,
                        pblnAntihypertensive,
                        pblnDiabeticTherapy,
                        pintDiagnosisID,
                        pblnActive,
                        pblnDiscontinued,
                        pblnExpired,
                        pdtOrderBeginDate,
                        pintSortOrder,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRResidentMedicationAnalysis(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRResidentMedicationAnalysisAsync(int pintFacilityID, int pintOrgUnitID, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnIsPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, bool pblnAntipsychotics, bool pblnAntidepressants, bool pblnAntianxiety, bool pblnSedatives, bool pblnAnticoagulants, bool pblnDiuretics, bool pblnAntihypertensive, bool pblnDiabeticTherapy, int pintDiagnosisID, bool pblnActive, bool pblnDiscontinued, bool pblnExpired, System.DateTime pdtOrderBeginDate, int pintSortOrder, string pstrKey) {
            this.RptEMRResidentMedicationAnalysisAsync(pintFacilityID, pintOrgUnitID, pblnInHouse, pblnHospital, pblnLOA, pblnIsPreAdmit, pblnDischarged, pdtDischargeBeginDate, pdtDischargeEndDate, pdtAsOfDate, pblnAntipsychotics, pblnAntidepressants, pblnAntianxiety, pblnSedatives, pblnAnticoagulants, pblnDiuretics, pblnAntihypertensive, pblnDiabeticTherapy, pintDiagnosisID, pblnActive, pblnDiscontinued, pblnExpired, pdtOrderBeginDate, pintSortOrder, pstrKey, null);
        }
        
        public void RptEMRResidentMedicationAnalysisAsync(int pintFacilityID, int pintOrgUnitID, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnIsPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, bool pblnAntipsychotics, bool pblnAntidepressants, bool pblnAntianxiety, bool pblnSedatives, bool pblnAnticoagulants, bool pblnDiuretics, bool pblnAntihypertensive, bool pblnDiabeticTherapy, int pintDiagnosisID, bool pblnActive, bool pblnDiscontinued, bool pblnExpired, System.DateTime pdtOrderBeginDate, int pintSortOrder, string pstrKey, object userState) {
            if ((this.RptEMRResidentMedicationAnalysisOperationCompleted == null)) {
                this.RptEMRResidentMedicationAnalysisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRResidentMedicationAnalysisOperationCompleted);
            }
            this.InvokeAsync("RptEMRResidentMedicationAnalysis", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnIsPreAdmit,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pdtAsOfDate,
                        pblnAntipsychotics,
                        pblnAntidepressants,
                        pblnAntianxiety,
                        pblnSedatives,
                        pblnAnticoagulants,
                        pblnDiuretics,
                        pblnAntihypertensive,
                        pblnDiabeticTherapy,
                        pintDiagnosisID,
                        pblnActive,
                        pblnDiscontinued,
                        pblnExpired,
                        pdtOrderBeginDate,
                        pintSortOrder,
                        pstrKey}, this.RptEMRResidentMedicationAnalysisOperationCompleted, userState);
        }
        
        private void OnRptEMRResidentMedicationAnalysisOperationCompleted(object arg) {
            if ((this.RptEMRResidentMedicationAnalysisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRResidentMedicationAnalysisCompleted(this, new RptEMRResidentMedicationAnalysisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRPhysicianSignatureSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRPhysicianSignatureSelect(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, bool pblnGeneralLab, bool pblnGeneralConsults, bool pblnGeneralDietary, bool pblnGeneralRadiology, bool pblnGeneralOther, bool pblnMeds, bool pblnTreatmentNurse, bool pblnTreatmentTherapy, bool NarcoticOnly, int SortOrder, string pstrKey) {
            object[] results = this.Invoke("RptEMRPhysicianSignatureSelect", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        pblnGeneralLab,
                        pblnGeneralConsults,
                        pblnGeneralDietary,
                        pblnGeneralRadiology,
                        pblnGeneralOther,
                        pblnMeds,
                        pblnTreatmentNurse,
                        pblnTreatmentTherapy,
                        NarcoticOnly,
                        SortOrder,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRPhysicianSignatureSelect(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, bool pblnGeneralLab, bool pblnGeneralConsults, bool pblnGeneralDietary, bool pblnGeneralRadiology, bool pblnGeneralOther, bool pblnMeds, bool pblnTreatmentNurse, bool pblnTreatmentTherapy, bool NarcoticOnly, int SortOrder, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRPhysicianSignatureSelect", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        pblnGeneralLab,
                        pblnGeneralConsults,
                        pblnGeneralDietary,
                        pblnGeneralRadiology,
                        pblnGeneralOther,
                        pblnMeds,
                        pblnTreatmentNurse,
                        pblnTreatmentTherapy,
                        NarcoticOnly,
                        SortOrder,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRPhysicianSignatureSelect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRPhysicianSignatureSelectAsync(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, bool pblnGeneralLab, bool pblnGeneralConsults, bool pblnGeneralDietary, bool pblnGeneralRadiology, bool pblnGeneralOther, bool pblnMeds, bool pblnTreatmentNurse, bool pblnTreatmentTherapy, bool NarcoticOnly, int SortOrder, string pstrKey) {
            this.RptEMRPhysicianSignatureSelectAsync(FacilityID, OrgUnitID, BeginDate, EndDate, pblnGeneralLab, pblnGeneralConsults, pblnGeneralDietary, pblnGeneralRadiology, pblnGeneralOther, pblnMeds, pblnTreatmentNurse, pblnTreatmentTherapy, NarcoticOnly, SortOrder, pstrKey, null);
        }
        
        public void RptEMRPhysicianSignatureSelectAsync(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, bool pblnGeneralLab, bool pblnGeneralConsults, bool pblnGeneralDietary, bool pblnGeneralRadiology, bool pblnGeneralOther, bool pblnMeds, bool pblnTreatmentNurse, bool pblnTreatmentTherapy, bool NarcoticOnly, int SortOrder, string pstrKey, object userState) {
            if ((this.RptEMRPhysicianSignatureSelectOperationCompleted == null)) {
                this.RptEMRPhysicianSignatureSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRPhysicianSignatureSelectOperationCompleted);
            }
            this.InvokeAsync("RptEMRPhysicianSignatureSelect", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        pblnGeneralLab,
                        pblnGeneralConsults,
                        pblnGeneralDietary,
                        pblnGeneralRadiology,
                        pblnGeneralOther,
                        pblnMeds,
                        pblnTreatmentNurse,
                        pblnTreatmentTherapy,
                        NarcoticOnly,
                        SortOrder,
                        pstrKey}, this.RptEMRPhysicianSignatureSelectOperationCompleted, userState);
        }
        
        private void OnRptEMRPhysicianSignatureSelectOperationCompleted(object arg) {
            if ((this.RptEMRPhysicianSignatureSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRPhysicianSignatureSelectCompleted(this, new RptEMRPhysicianSignatureSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRResidentMedicationSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRResidentMedicationSummary(int pintFacilityID, int pintOrgUnitID, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnIsPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, int pintDiagnosisID, int pintSortOrder, string pstrKey) {
            object[] results = this.Invoke("RptEMRResidentMedicationSummary", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnIsPreAdmit,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pdtAsOfDate,
                        pintDiagnosisID,
                        pintSortOrder,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRResidentMedicationSummary(int pintFacilityID, int pintOrgUnitID, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnIsPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, int pintDiagnosisID, int pintSortOrder, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRResidentMedicationSummary", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnIsPreAdmit,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pdtAsOfDate,
                        pintDiagnosisID,
                        pintSortOrder,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRResidentMedicationSummary(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRResidentMedicationSummaryAsync(int pintFacilityID, int pintOrgUnitID, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnIsPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, int pintDiagnosisID, int pintSortOrder, string pstrKey) {
            this.RptEMRResidentMedicationSummaryAsync(pintFacilityID, pintOrgUnitID, pblnInHouse, pblnHospital, pblnLOA, pblnIsPreAdmit, pblnDischarged, pdtDischargeBeginDate, pdtDischargeEndDate, pdtAsOfDate, pintDiagnosisID, pintSortOrder, pstrKey, null);
        }
        
        public void RptEMRResidentMedicationSummaryAsync(int pintFacilityID, int pintOrgUnitID, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnIsPreAdmit, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, System.DateTime pdtAsOfDate, int pintDiagnosisID, int pintSortOrder, string pstrKey, object userState) {
            if ((this.RptEMRResidentMedicationSummaryOperationCompleted == null)) {
                this.RptEMRResidentMedicationSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRResidentMedicationSummaryOperationCompleted);
            }
            this.InvokeAsync("RptEMRResidentMedicationSummary", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnIsPreAdmit,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pdtAsOfDate,
                        pintDiagnosisID,
                        pintSortOrder,
                        pstrKey}, this.RptEMRResidentMedicationSummaryOperationCompleted, userState);
        }
        
        private void OnRptEMRResidentMedicationSummaryOperationCompleted(object arg) {
            if ((this.RptEMRResidentMedicationSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRResidentMedicationSummaryCompleted(this, new RptEMRResidentMedicationSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRResidentAdministrationDetailMedication", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRResidentAdministrationDetailMedication(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, int pintOrderingClinician, int pintAdministeringClinician, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, bool pblnNoAdministration, bool pblnAdministered, bool pblnCancelled, bool pblnSkipped, int pintSortOrder, string pstrKey) {
            object[] results = this.Invoke("RptEMRResidentAdministrationDetailMedication", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pintOrderingClinician,
                        pintAdministeringClinician,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pblnNoAdministration,
                        pblnAdministered,
                        pblnCancelled,
                        pblnSkipped,
                        pintSortOrder,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRResidentAdministrationDetailMedication(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, int pintOrderingClinician, int pintAdministeringClinician, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, bool pblnNoAdministration, bool pblnAdministered, bool pblnCancelled, bool pblnSkipped, int pintSortOrder, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRResidentAdministrationDetailMedication", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pintOrderingClinician,
                        pintAdministeringClinician,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pblnNoAdministration,
                        pblnAdministered,
                        pblnCancelled,
                        pblnSkipped,
                        pintSortOrder,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRResidentAdministrationDetailMedication(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRResidentAdministrationDetailMedicationAsync(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, int pintOrderingClinician, int pintAdministeringClinician, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, bool pblnNoAdministration, bool pblnAdministered, bool pblnCancelled, bool pblnSkipped, int pintSortOrder, string pstrKey) {
            this.RptEMRResidentAdministrationDetailMedicationAsync(pintFacilityID, pintOrgUnitID, pdtBeginDate, pdtEndDate, pintOrderingClinician, pintAdministeringClinician, pblnInHouse, pblnHospital, pblnLOA, pblnDischarged, pdtDischargeBeginDate, pdtDischargeEndDate, pblnNoAdministration, pblnAdministered, pblnCancelled, pblnSkipped, pintSortOrder, pstrKey, null);
        }
        
        public void RptEMRResidentAdministrationDetailMedicationAsync(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, int pintOrderingClinician, int pintAdministeringClinician, bool pblnInHouse, bool pblnHospital, bool pblnLOA, bool pblnDischarged, System.DateTime pdtDischargeBeginDate, System.DateTime pdtDischargeEndDate, bool pblnNoAdministration, bool pblnAdministered, bool pblnCancelled, bool pblnSkipped, int pintSortOrder, string pstrKey, object userState) {
            if ((this.RptEMRResidentAdministrationDetailMedicationOperationCompleted == null)) {
                this.RptEMRResidentAdministrationDetailMedicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRResidentAdministrationDetailMedicationOperationCompleted);
            }
            this.InvokeAsync("RptEMRResidentAdministrationDetailMedication", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pintOrderingClinician,
                        pintAdministeringClinician,
                        pblnInHouse,
                        pblnHospital,
                        pblnLOA,
                        pblnDischarged,
                        pdtDischargeBeginDate,
                        pdtDischargeEndDate,
                        pblnNoAdministration,
                        pblnAdministered,
                        pblnCancelled,
                        pblnSkipped,
                        pintSortOrder,
                        pstrKey}, this.RptEMRResidentAdministrationDetailMedicationOperationCompleted, userState);
        }
        
        private void OnRptEMRResidentAdministrationDetailMedicationOperationCompleted(object arg) {
            if ((this.RptEMRResidentAdministrationDetailMedicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRResidentAdministrationDetailMedicationCompleted(this, new RptEMRResidentAdministrationDetailMedicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRTaskCompletionByResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRTaskCompletionByResident(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIsCommonActivity, bool pblnIsUncommonActivity, bool pblnIsDocumentation, bool pblnIncludeOrders, int pintTaskCategoryID, System.Xml.XmlNode pxmlRoles, int pintSortOrder, string pstrKey) {
            object[] results = this.Invoke("RptEMRTaskCompletionByResident", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnIsCommonActivity,
                        pblnIsUncommonActivity,
                        pblnIsDocumentation,
                        pblnIncludeOrders,
                        pintTaskCategoryID,
                        pxmlRoles,
                        pintSortOrder,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRTaskCompletionByResident(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIsCommonActivity, bool pblnIsUncommonActivity, bool pblnIsDocumentation, bool pblnIncludeOrders, int pintTaskCategoryID, System.Xml.XmlNode pxmlRoles, int pintSortOrder, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRTaskCompletionByResident", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnIsCommonActivity,
                        pblnIsUncommonActivity,
                        pblnIsDocumentation,
                        pblnIncludeOrders,
                        pintTaskCategoryID,
                        pxmlRoles,
                        pintSortOrder,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRTaskCompletionByResident(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRTaskCompletionByResidentAsync(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIsCommonActivity, bool pblnIsUncommonActivity, bool pblnIsDocumentation, bool pblnIncludeOrders, int pintTaskCategoryID, System.Xml.XmlNode pxmlRoles, int pintSortOrder, string pstrKey) {
            this.RptEMRTaskCompletionByResidentAsync(pintFacilityID, pintOrgUnitID, pdtBeginDate, pdtEndDate, pblnIsCommonActivity, pblnIsUncommonActivity, pblnIsDocumentation, pblnIncludeOrders, pintTaskCategoryID, pxmlRoles, pintSortOrder, pstrKey, null);
        }
        
        public void RptEMRTaskCompletionByResidentAsync(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIsCommonActivity, bool pblnIsUncommonActivity, bool pblnIsDocumentation, bool pblnIncludeOrders, int pintTaskCategoryID, System.Xml.XmlNode pxmlRoles, int pintSortOrder, string pstrKey, object userState) {
            if ((this.RptEMRTaskCompletionByResidentOperationCompleted == null)) {
                this.RptEMRTaskCompletionByResidentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRTaskCompletionByResidentOperationCompleted);
            }
            this.InvokeAsync("RptEMRTaskCompletionByResident", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnIsCommonActivity,
                        pblnIsUncommonActivity,
                        pblnIsDocumentation,
                        pblnIncludeOrders,
                        pintTaskCategoryID,
                        pxmlRoles,
                        pintSortOrder,
                        pstrKey}, this.RptEMRTaskCompletionByResidentOperationCompleted, userState);
        }
        
        private void OnRptEMRTaskCompletionByResidentOperationCompleted(object arg) {
            if ((this.RptEMRTaskCompletionByResidentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRTaskCompletionByResidentCompleted(this, new RptEMRTaskCompletionByResidentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRTaskCompletionSummaryByUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRTaskCompletionSummaryByUnit(int pintFacilityGroupID, int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIsCommonActivity, bool pblnIsUncommonActivity, bool pblnIsDocumentation, bool pblnIncludeOrders, int pintTaskCategoryID, System.Xml.XmlNode pxmlRoles, string pstrKey) {
            object[] results = this.Invoke("RptEMRTaskCompletionSummaryByUnit", new object[] {
                        pintFacilityGroupID,
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnIsCommonActivity,
                        pblnIsUncommonActivity,
                        pblnIsDocumentation,
                        pblnIncludeOrders,
                        pintTaskCategoryID,
                        pxmlRoles,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRTaskCompletionSummaryByUnit(int pintFacilityGroupID, int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIsCommonActivity, bool pblnIsUncommonActivity, bool pblnIsDocumentation, bool pblnIncludeOrders, int pintTaskCategoryID, System.Xml.XmlNode pxmlRoles, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRTaskCompletionSummaryByUnit", new object[] {
                        pintFacilityGroupID,
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnIsCommonActivity,
                        pblnIsUncommonActivity,
                        pblnIsDocumentation,
                        pblnIncludeOrders,
                        pintTaskCategoryID,
                        pxmlRoles,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRTaskCompletionSummaryByUnit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRTaskCompletionSummaryByUnitAsync(int pintFacilityGroupID, int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIsCommonActivity, bool pblnIsUncommonActivity, bool pblnIsDocumentation, bool pblnIncludeOrders, int pintTaskCategoryID, System.Xml.XmlNode pxmlRoles, string pstrKey) {
            this.RptEMRTaskCompletionSummaryByUnitAsync(pintFacilityGroupID, pintFacilityID, pintOrgUnitID, pdtBeginDate, pdtEndDate, pblnIsCommonActivity, pblnIsUncommonActivity, pblnIsDocumentation, pblnIncludeOrders, pintTaskCategoryID, pxmlRoles, pstrKey, null);
        }
        
        public void RptEMRTaskCompletionSummaryByUnitAsync(int pintFacilityGroupID, int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIsCommonActivity, bool pblnIsUncommonActivity, bool pblnIsDocumentation, bool pblnIncludeOrders, int pintTaskCategoryID, System.Xml.XmlNode pxmlRoles, string pstrKey, object userState) {
            if ((this.RptEMRTaskCompletionSummaryByUnitOperationCompleted == null)) {
                this.RptEMRTaskCompletionSummaryByUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRTaskCompletionSummaryByUnitOperationCompleted);
            }
            this.InvokeAsync("RptEMRTaskCompletionSummaryByUnit", new object[] {
                        pintFacilityGroupID,
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnIsCommonActivity,
                        pblnIsUncommonActivity,
                        pblnIsDocumentation,
                        pblnIncludeOrders,
                        pintTaskCategoryID,
                        pxmlRoles,
                        pstrKey}, this.RptEMRTaskCompletionSummaryByUnitOperationCompleted, userState);
        }
        
        private void OnRptEMRTaskCompletionSummaryByUnitOperationCompleted(object arg) {
            if ((this.RptEMRTaskCompletionSummaryByUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRTaskCompletionSummaryByUnitCompleted(this, new RptEMRTaskCompletionSummaryByUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRLabOrderRequisition", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRLabOrderRequisition(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIncludeLabs, bool pblnIncludeRadiology, bool pblnIncludeInstructions, string pstrKey) {
            object[] results = this.Invoke("RptEMRLabOrderRequisition", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnIncludeLabs,
                        pblnIncludeRadiology,
                        pblnIncludeInstructions,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRLabOrderRequisition(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIncludeLabs, bool pblnIncludeRadiology, bool pblnIncludeInstructions, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRLabOrderRequisition", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnIncludeLabs,
                        pblnIncludeRadiology,
                        pblnIncludeInstructions,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRLabOrderRequisition(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRLabOrderRequisitionAsync(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIncludeLabs, bool pblnIncludeRadiology, bool pblnIncludeInstructions, string pstrKey) {
            this.RptEMRLabOrderRequisitionAsync(pintFacilityID, pintOrgUnitID, pdtBeginDate, pdtEndDate, pblnIncludeLabs, pblnIncludeRadiology, pblnIncludeInstructions, pstrKey, null);
        }
        
        public void RptEMRLabOrderRequisitionAsync(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, bool pblnIncludeLabs, bool pblnIncludeRadiology, bool pblnIncludeInstructions, string pstrKey, object userState) {
            if ((this.RptEMRLabOrderRequisitionOperationCompleted == null)) {
                this.RptEMRLabOrderRequisitionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRLabOrderRequisitionOperationCompleted);
            }
            this.InvokeAsync("RptEMRLabOrderRequisition", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pblnIncludeLabs,
                        pblnIncludeRadiology,
                        pblnIncludeInstructions,
                        pstrKey}, this.RptEMRLabOrderRequisitionOperationCompleted, userState);
        }
        
        private void OnRptEMRLabOrderRequisitionOperationCompleted(object arg) {
            if ((this.RptEMRLabOrderRequisitionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRLabOrderRequisitionCompleted(this, new RptEMRLabOrderRequisitionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRMedicationAdministrationBySchedule", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRMedicationAdministrationBySchedule(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, string pstrRounds, bool pblnIsTypeMedRound, bool pblnIsTypeMedTreatment, bool pblnIncludePRN, int pintSortOrder, string pstrKey) {
            object[] results = this.Invoke("RptEMRMedicationAdministrationBySchedule", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pstrRounds,
                        pblnIsTypeMedRound,
                        pblnIsTypeMedTreatment,
                        pblnIncludePRN,
                        pintSortOrder,
                        pstrKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRMedicationAdministrationBySchedule(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, string pstrRounds, bool pblnIsTypeMedRound, bool pblnIsTypeMedTreatment, bool pblnIncludePRN, int pintSortOrder, string pstrKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRMedicationAdministrationBySchedule", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pstrRounds,
                        pblnIsTypeMedRound,
                        pblnIsTypeMedTreatment,
                        pblnIncludePRN,
                        pintSortOrder,
                        pstrKey}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRMedicationAdministrationBySchedule(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRMedicationAdministrationByScheduleAsync(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, string pstrRounds, bool pblnIsTypeMedRound, bool pblnIsTypeMedTreatment, bool pblnIncludePRN, int pintSortOrder, string pstrKey) {
            this.RptEMRMedicationAdministrationByScheduleAsync(pintFacilityID, pintOrgUnitID, pdtBeginDate, pdtEndDate, pstrRounds, pblnIsTypeMedRound, pblnIsTypeMedTreatment, pblnIncludePRN, pintSortOrder, pstrKey, null);
        }
        
        public void RptEMRMedicationAdministrationByScheduleAsync(int pintFacilityID, int pintOrgUnitID, System.DateTime pdtBeginDate, System.DateTime pdtEndDate, string pstrRounds, bool pblnIsTypeMedRound, bool pblnIsTypeMedTreatment, bool pblnIncludePRN, int pintSortOrder, string pstrKey, object userState) {
            if ((this.RptEMRMedicationAdministrationByScheduleOperationCompleted == null)) {
                this.RptEMRMedicationAdministrationByScheduleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRMedicationAdministrationByScheduleOperationCompleted);
            }
            this.InvokeAsync("RptEMRMedicationAdministrationBySchedule", new object[] {
                        pintFacilityID,
                        pintOrgUnitID,
                        pdtBeginDate,
                        pdtEndDate,
                        pstrRounds,
                        pblnIsTypeMedRound,
                        pblnIsTypeMedTreatment,
                        pblnIncludePRN,
                        pintSortOrder,
                        pstrKey}, this.RptEMRMedicationAdministrationByScheduleOperationCompleted, userState);
        }
        
        private void OnRptEMRMedicationAdministrationByScheduleOperationCompleted(object arg) {
            if ((this.RptEMRMedicationAdministrationByScheduleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRMedicationAdministrationByScheduleCompleted(this, new RptEMRMedicationAdministrationByScheduleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentAssignment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentAssignment(int FacilityID, int UnitID, int RoleID, int ShiftID, string Key) {
            object[] results = this.Invoke("RptResidentAssignment", new object[] {
                        FacilityID,
                        UnitID,
                        RoleID,
                        ShiftID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptResidentAssignment(int FacilityID, int UnitID, int RoleID, int ShiftID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptResidentAssignment", new object[] {
                        FacilityID,
                        UnitID,
                        RoleID,
                        ShiftID,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptResidentAssignment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptResidentAssignmentAsync(int FacilityID, int UnitID, int RoleID, int ShiftID, string Key) {
            this.RptResidentAssignmentAsync(FacilityID, UnitID, RoleID, ShiftID, Key, null);
        }
        
        public void RptResidentAssignmentAsync(int FacilityID, int UnitID, int RoleID, int ShiftID, string Key, object userState) {
            if ((this.RptResidentAssignmentOperationCompleted == null)) {
                this.RptResidentAssignmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentAssignmentOperationCompleted);
            }
            this.InvokeAsync("RptResidentAssignment", new object[] {
                        FacilityID,
                        UnitID,
                        RoleID,
                        ShiftID,
                        Key}, this.RptResidentAssignmentOperationCompleted, userState);
        }
        
        private void OnRptResidentAssignmentOperationCompleted(object arg) {
            if ((this.RptResidentAssignmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptResidentAssignmentCompleted(this, new RptResidentAssignmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentManagerTask", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentManagerTask(int FacilityID, int UnitID, int CategoryID, System.Xml.XmlNode Roles, int SortOrder1, int SortOrder2, string Key) {
            object[] results = this.Invoke("RptResidentManagerTask", new object[] {
                        FacilityID,
                        UnitID,
                        CategoryID,
                        Roles,
                        SortOrder1,
                        SortOrder2,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptResidentManagerTask(int FacilityID, int UnitID, int CategoryID, System.Xml.XmlNode Roles, int SortOrder1, int SortOrder2, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptResidentManagerTask", new object[] {
                        FacilityID,
                        UnitID,
                        CategoryID,
                        Roles,
                        SortOrder1,
                        SortOrder2,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptResidentManagerTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptResidentManagerTaskAsync(int FacilityID, int UnitID, int CategoryID, System.Xml.XmlNode Roles, int SortOrder1, int SortOrder2, string Key) {
            this.RptResidentManagerTaskAsync(FacilityID, UnitID, CategoryID, Roles, SortOrder1, SortOrder2, Key, null);
        }
        
        public void RptResidentManagerTaskAsync(int FacilityID, int UnitID, int CategoryID, System.Xml.XmlNode Roles, int SortOrder1, int SortOrder2, string Key, object userState) {
            if ((this.RptResidentManagerTaskOperationCompleted == null)) {
                this.RptResidentManagerTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentManagerTaskOperationCompleted);
            }
            this.InvokeAsync("RptResidentManagerTask", new object[] {
                        FacilityID,
                        UnitID,
                        CategoryID,
                        Roles,
                        SortOrder1,
                        SortOrder2,
                        Key}, this.RptResidentManagerTaskOperationCompleted, userState);
        }
        
        private void OnRptResidentManagerTaskOperationCompleted(object arg) {
            if ((this.RptResidentManagerTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptResidentManagerTaskCompleted(this, new RptResidentManagerTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptResidentManagerTaskByResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptResidentManagerTaskByResident(int FacilityID, System.Xml.XmlNode Episodes, int CategoryID, System.Xml.XmlNode Roles, int SortOrder1, int SortOrder2, string Key) {
            object[] results = this.Invoke("RptResidentManagerTaskByResident", new object[] {
                        FacilityID,
                        Episodes,
                        CategoryID,
                        Roles,
                        SortOrder1,
                        SortOrder2,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptResidentManagerTaskByResident(int FacilityID, System.Xml.XmlNode Episodes, int CategoryID, System.Xml.XmlNode Roles, int SortOrder1, int SortOrder2, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptResidentManagerTaskByResident", new object[] {
                        FacilityID,
                        Episodes,
                        CategoryID,
                        Roles,
                        SortOrder1,
                        SortOrder2,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptResidentManagerTaskByResident(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptResidentManagerTaskByResidentAsync(int FacilityID, System.Xml.XmlNode Episodes, int CategoryID, System.Xml.XmlNode Roles, int SortOrder1, int SortOrder2, string Key) {
            this.RptResidentManagerTaskByResidentAsync(FacilityID, Episodes, CategoryID, Roles, SortOrder1, SortOrder2, Key, null);
        }
        
        public void RptResidentManagerTaskByResidentAsync(int FacilityID, System.Xml.XmlNode Episodes, int CategoryID, System.Xml.XmlNode Roles, int SortOrder1, int SortOrder2, string Key, object userState) {
            if ((this.RptResidentManagerTaskByResidentOperationCompleted == null)) {
                this.RptResidentManagerTaskByResidentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptResidentManagerTaskByResidentOperationCompleted);
            }
            this.InvokeAsync("RptResidentManagerTaskByResident", new object[] {
                        FacilityID,
                        Episodes,
                        CategoryID,
                        Roles,
                        SortOrder1,
                        SortOrder2,
                        Key}, this.RptResidentManagerTaskByResidentOperationCompleted, userState);
        }
        
        private void OnRptResidentManagerTaskByResidentOperationCompleted(object arg) {
            if ((this.RptResidentManagerTaskByResidentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptResidentManagerTaskByResidentCompleted(this, new RptResidentManagerTaskByResidentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptTreatmentSchedulingWorklist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptTreatmentSchedulingWorklist(int FacilityID, int UnitID, bool ShowScheduled, bool ShowUnscheduled, bool ShowScheduleNotRequired, bool ShowPRN, bool ShowMedication, bool ShowNursing, bool ShowGeneralOther, bool ShowGeneralConsults, bool ShowGeneralDietary, bool ShowGeneralLabs, bool ShowGeneralRadiology, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeInstructions, string Key) {
            object[] results = this.Invoke("RptTreatmentSchedulingWorklist", new object[] {
                        FacilityID,
                        UnitID,
                        ShowScheduled,
                        ShowUnscheduled,
                        ShowScheduleNotRequired,
                        ShowPRN,
                        ShowMedication,
                        ShowNursing,
                        ShowGeneralOther,
                        ShowGeneralConsults,
                        ShowGeneralDietary,
                        ShowGeneralLabs,
                        ShowGeneralRadiology,
                        BeginDate,
                        EndDate,
                        IncludeInstructions,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptTreatmentSchedulingWorklist(int FacilityID, int UnitID, bool ShowScheduled, bool ShowUnscheduled, bool ShowScheduleNotRequired, bool ShowPRN, bool ShowMedication, bool ShowNursing, bool ShowGeneralOther, bool ShowGeneralConsults, bool ShowGeneralDietary, bool ShowGeneralLabs, bool ShowGeneralRadiology, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeInstructions, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptTreatmentSchedulingWorklist", new object[] {
                        FacilityID,
                        UnitID,
                        ShowScheduled,
                        ShowUnscheduled,
                        ShowScheduleNotRequired,
                        ShowPRN,
                        ShowMedication,
                        ShowNursing,
                        ShowGeneralOther,
                        ShowGeneralConsults,
                        ShowGeneralDietary,
                        ShowGeneralLabs,
                        ShowGeneralRadiology,
                        BeginDate,
                        EndDate,
                        IncludeInstructions,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptTreatmentSchedulingWorklist(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptTreatmentSchedulingWorklistAsync(int FacilityID, int UnitID, bool ShowScheduled, bool ShowUnscheduled, bool ShowScheduleNotRequired, bool ShowPRN, bool ShowMedication, bool ShowNursing, bool ShowGeneralOther, bool ShowGeneralConsults, bool ShowGeneralDietary, bool ShowGeneralLabs, bool ShowGeneralRadiology, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeInstructions, string Key) {
            this.RptTreatmentSchedulingWorklistAsync(FacilityID, UnitID, ShowScheduled, ShowUnscheduled, ShowScheduleNotRequired, ShowPRN, ShowMedication, ShowNursing, ShowGeneralOther, ShowGeneralConsults, ShowGeneralDietary, ShowGeneralLabs, ShowGeneralRadiology, BeginDate, EndDate, IncludeInstructions, Key, null);
        }
        
        public void RptTreatmentSchedulingWorklistAsync(int FacilityID, int UnitID, bool ShowScheduled, bool ShowUnscheduled, bool ShowScheduleNotRequired, bool ShowPRN, bool ShowMedication, bool ShowNursing, bool ShowGeneralOther, bool ShowGeneralConsults, bool ShowGeneralDietary, bool ShowGeneralLabs, bool ShowGeneralRadiology, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeInstructions, string Key, object userState) {
            if ((this.RptTreatmentSchedulingWorklistOperationCompleted == null)) {
                this.RptTreatmentSchedulingWorklistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptTreatmentSchedulingWorklistOperationCompleted);
            }
            this.InvokeAsync("RptTreatmentSchedulingWorklist", new object[] {
                        FacilityID,
                        UnitID,
                        ShowScheduled,
                        ShowUnscheduled,
                        ShowScheduleNotRequired,
                        ShowPRN,
                        ShowMedication,
                        ShowNursing,
                        ShowGeneralOther,
                        ShowGeneralConsults,
                        ShowGeneralDietary,
                        ShowGeneralLabs,
                        ShowGeneralRadiology,
                        BeginDate,
                        EndDate,
                        IncludeInstructions,
                        Key}, this.RptTreatmentSchedulingWorklistOperationCompleted, userState);
        }
        
        private void OnRptTreatmentSchedulingWorklistOperationCompleted(object arg) {
            if ((this.RptTreatmentSchedulingWorklistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptTreatmentSchedulingWorklistCompleted(this, new RptTreatmentSchedulingWorklistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMedicationSignaturesDue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMedicationSignaturesDue(int FacilityID, int UnitID, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeRenewals, bool IncludeDiscontinued, bool IncludeNewOrders, bool pIncludeMedication, bool pIncludeGeneral, bool pIncludeTreatmentTherapy, bool pIncludeTreatmentNursing, bool IncludeOverdue, int ClinicianID, int SortOrder, string Key) {
            object[] results = this.Invoke("RptMedicationSignaturesDue", new object[] {
                        FacilityID,
                        UnitID,
                        BeginDate,
                        EndDate,
                        IncludeRenewals,
                        IncludeDiscontinued,
                        IncludeNewOrders,
                        pIncludeMedication,
                        pIncludeGeneral,
                        pIncludeTreatmentTherapy,
                        pIncludeTreatmentNursing,
                        IncludeOverdue,
                        ClinicianID,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptMedicationSignaturesDue(int FacilityID, int UnitID, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeRenewals, bool IncludeDiscontinued, bool IncludeNewOrders, bool pIncludeMedication, bool pIncludeGeneral, bool pIncludeTreatmentTherapy, bool pIncludeTreatmentNursing, bool IncludeOverdue, int ClinicianID, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMedicationSignaturesDue", new object[] {
                        FacilityID,
                        UnitID,
                        BeginDate,
                        EndDate,
                        IncludeRenewals,
                        IncludeDiscontinued,
                        IncludeNewOrders,
                        pIncludeMedication,
                        pIncludeGeneral,
                        pIncludeTreatmentTherapy,
                        pIncludeTreatmentNursing,
                        IncludeOverdue,
                        ClinicianID,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptMedicationSignaturesDue(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptMedicationSignaturesDueAsync(int FacilityID, int UnitID, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeRenewals, bool IncludeDiscontinued, bool IncludeNewOrders, bool pIncludeMedication, bool pIncludeGeneral, bool pIncludeTreatmentTherapy, bool pIncludeTreatmentNursing, bool IncludeOverdue, int ClinicianID, int SortOrder, string Key) {
            this.RptMedicationSignaturesDueAsync(FacilityID, UnitID, BeginDate, EndDate, IncludeRenewals, IncludeDiscontinued, IncludeNewOrders, pIncludeMedication, pIncludeGeneral, pIncludeTreatmentTherapy, pIncludeTreatmentNursing, IncludeOverdue, ClinicianID, SortOrder, Key, null);
        }
        
        public void RptMedicationSignaturesDueAsync(int FacilityID, int UnitID, System.DateTime BeginDate, System.DateTime EndDate, bool IncludeRenewals, bool IncludeDiscontinued, bool IncludeNewOrders, bool pIncludeMedication, bool pIncludeGeneral, bool pIncludeTreatmentTherapy, bool pIncludeTreatmentNursing, bool IncludeOverdue, int ClinicianID, int SortOrder, string Key, object userState) {
            if ((this.RptMedicationSignaturesDueOperationCompleted == null)) {
                this.RptMedicationSignaturesDueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMedicationSignaturesDueOperationCompleted);
            }
            this.InvokeAsync("RptMedicationSignaturesDue", new object[] {
                        FacilityID,
                        UnitID,
                        BeginDate,
                        EndDate,
                        IncludeRenewals,
                        IncludeDiscontinued,
                        IncludeNewOrders,
                        pIncludeMedication,
                        pIncludeGeneral,
                        pIncludeTreatmentTherapy,
                        pIncludeTreatmentNursing,
                        IncludeOverdue,
                        ClinicianID,
                        SortOrder,
                        Key}, this.RptMedicationSignaturesDueOperationCompleted, userState);
        }
        
        private void OnRptMedicationSignaturesDueOperationCompleted(object arg) {
            if ((this.RptMedicationSignaturesDueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMedicationSignaturesDueCompleted(this, new RptMedicationSignaturesDueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptHL7LabErrorLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptHL7LabErrorLog(System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            object[] results = this.Invoke("RptHL7LabErrorLog", new object[] {
                        BeginDate,
                        EndDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptHL7LabErrorLog(System.DateTime BeginDate, System.DateTime EndDate, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptHL7LabErrorLog", new object[] {
                        BeginDate,
                        EndDate,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptHL7LabErrorLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptHL7LabErrorLogAsync(System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            this.RptHL7LabErrorLogAsync(BeginDate, EndDate, Key, null);
        }
        
        public void RptHL7LabErrorLogAsync(System.DateTime BeginDate, System.DateTime EndDate, string Key, object userState) {
            if ((this.RptHL7LabErrorLogOperationCompleted == null)) {
                this.RptHL7LabErrorLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptHL7LabErrorLogOperationCompleted);
            }
            this.InvokeAsync("RptHL7LabErrorLog", new object[] {
                        BeginDate,
                        EndDate,
                        Key}, this.RptHL7LabErrorLogOperationCompleted, userState);
        }
        
        private void OnRptHL7LabErrorLogOperationCompleted(object arg) {
            if ((this.RptHL7LabErrorLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptHL7LabErrorLogCompleted(this, new RptHL7LabErrorLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRUnpostedTherapyMinutes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRUnpostedTherapyMinutes(System.DateTime BeginDate, System.DateTime EndDate, string ClinicianFilter, int FacilityID, string Key) {
            object[] results = this.Invoke("RptEMRUnpostedTherapyMinutes", new object[] {
                        BeginDate,
                        EndDate,
                        ClinicianFilter,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRUnpostedTherapyMinutes(System.DateTime BeginDate, System.DateTime EndDate, string ClinicianFilter, int FacilityID, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRUnpostedTherapyMinutes", new object[] {
                        BeginDate,
                        EndDate,
                        ClinicianFilter,
                        FacilityID,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRUnpostedTherapyMinutes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRUnpostedTherapyMinutesAsync(System.DateTime BeginDate, System.DateTime EndDate, string ClinicianFilter, int FacilityID, string Key) {
            this.RptEMRUnpostedTherapyMinutesAsync(BeginDate, EndDate, ClinicianFilter, FacilityID, Key, null);
        }
        
        public void RptEMRUnpostedTherapyMinutesAsync(System.DateTime BeginDate, System.DateTime EndDate, string ClinicianFilter, int FacilityID, string Key, object userState) {
            if ((this.RptEMRUnpostedTherapyMinutesOperationCompleted == null)) {
                this.RptEMRUnpostedTherapyMinutesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRUnpostedTherapyMinutesOperationCompleted);
            }
            this.InvokeAsync("RptEMRUnpostedTherapyMinutes", new object[] {
                        BeginDate,
                        EndDate,
                        ClinicianFilter,
                        FacilityID,
                        Key}, this.RptEMRUnpostedTherapyMinutesOperationCompleted, userState);
        }
        
        private void OnRptEMRUnpostedTherapyMinutesOperationCompleted(object arg) {
            if ((this.RptEMRUnpostedTherapyMinutesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRUnpostedTherapyMinutesCompleted(this, new RptEMRUnpostedTherapyMinutesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRLabAdministrationByResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRLabAdministrationByResident(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int OrgUnit, int SortOrder, string Key) {
            object[] results = this.Invoke("RptEMRLabAdministrationByResident", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        OrgUnit,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRLabAdministrationByResident(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int OrgUnit, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRLabAdministrationByResident", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        OrgUnit,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRLabAdministrationByResident(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRLabAdministrationByResidentAsync(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int OrgUnit, int SortOrder, string Key) {
            this.RptEMRLabAdministrationByResidentAsync(BeginDate, EndDate, FacilityID, OrgUnit, SortOrder, Key, null);
        }
        
        public void RptEMRLabAdministrationByResidentAsync(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int OrgUnit, int SortOrder, string Key, object userState) {
            if ((this.RptEMRLabAdministrationByResidentOperationCompleted == null)) {
                this.RptEMRLabAdministrationByResidentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRLabAdministrationByResidentOperationCompleted);
            }
            this.InvokeAsync("RptEMRLabAdministrationByResident", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        OrgUnit,
                        SortOrder,
                        Key}, this.RptEMRLabAdministrationByResidentOperationCompleted, userState);
        }
        
        private void OnRptEMRLabAdministrationByResidentOperationCompleted(object arg) {
            if ((this.RptEMRLabAdministrationByResidentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRLabAdministrationByResidentCompleted(this, new RptEMRLabAdministrationByResidentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRResidentOrderHistory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRResidentOrderHistory(int FacilityID, System.Xml.XmlNode Episodes, bool IsGeneral, bool IsMeds, bool IsTreatmentNurse, bool IsTreatmentTherapy, System.DateTime AsOfDate, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, bool UseAsOf, string Key) {
            object[] results = this.Invoke("RptEMRResidentOrderHistory", new object[] {
                        FacilityID,
                        Episodes,
                        IsGeneral,
                        IsMeds,
                        IsTreatmentNurse,
                        IsTreatmentTherapy,
                        AsOfDate,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        UseAsOf,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRResidentOrderHistory(int FacilityID, System.Xml.XmlNode Episodes, bool IsGeneral, bool IsMeds, bool IsTreatmentNurse, bool IsTreatmentTherapy, System.DateTime AsOfDate, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, bool UseAsOf, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRResidentOrderHistory", new object[] {
                        FacilityID,
                        Episodes,
                        IsGeneral,
                        IsMeds,
                        IsTreatmentNurse,
                        IsTreatmentTherapy,
                        AsOfDate,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        UseAsOf,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRResidentOrderHistory(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRResidentOrderHistoryAsync(int FacilityID, System.Xml.XmlNode Episodes, bool IsGeneral, bool IsMeds, bool IsTreatmentNurse, bool IsTreatmentTherapy, System.DateTime AsOfDate, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, bool UseAsOf, string Key) {
            this.RptEMRResidentOrderHistoryAsync(FacilityID, Episodes, IsGeneral, IsMeds, IsTreatmentNurse, IsTreatmentTherapy, AsOfDate, BeginDate, EndDate, SortOrder, UseAsOf, Key, null);
        }
        
        public void RptEMRResidentOrderHistoryAsync(int FacilityID, System.Xml.XmlNode Episodes, bool IsGeneral, bool IsMeds, bool IsTreatmentNurse, bool IsTreatmentTherapy, System.DateTime AsOfDate, System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, bool UseAsOf, string Key, object userState) {
            if ((this.RptEMRResidentOrderHistoryOperationCompleted == null)) {
                this.RptEMRResidentOrderHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRResidentOrderHistoryOperationCompleted);
            }
            this.InvokeAsync("RptEMRResidentOrderHistory", new object[] {
                        FacilityID,
                        Episodes,
                        IsGeneral,
                        IsMeds,
                        IsTreatmentNurse,
                        IsTreatmentTherapy,
                        AsOfDate,
                        BeginDate,
                        EndDate,
                        SortOrder,
                        UseAsOf,
                        Key}, this.RptEMRResidentOrderHistoryOperationCompleted, userState);
        }
        
        private void OnRptEMRResidentOrderHistoryOperationCompleted(object arg) {
            if ((this.RptEMRResidentOrderHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRResidentOrderHistoryCompleted(this, new RptEMRResidentOrderHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRLabTest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRLabTest(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, bool IsInHouse, bool IsHospital, bool IsLOA, bool IsDischarged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int ResultsReceived, string Key) {
            object[] results = this.Invoke("RptEMRLabTest", new object[] {
                        FacilityID,
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        IsInHouse,
                        IsHospital,
                        IsLOA,
                        IsDischarged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        ResultsReceived,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptEMRLabTest(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, bool IsInHouse, bool IsHospital, bool IsLOA, bool IsDischarged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int ResultsReceived, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptEMRLabTest", new object[] {
                        FacilityID,
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        IsInHouse,
                        IsHospital,
                        IsLOA,
                        IsDischarged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        ResultsReceived,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptEMRLabTest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptEMRLabTestAsync(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, bool IsInHouse, bool IsHospital, bool IsLOA, bool IsDischarged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int ResultsReceived, string Key) {
            this.RptEMRLabTestAsync(FacilityID, OrgUnit, BeginDate, EndDate, IsInHouse, IsHospital, IsLOA, IsDischarged, DischargeBeginDate, DischargeEndDate, ResultsReceived, Key, null);
        }
        
        public void RptEMRLabTestAsync(int FacilityID, int OrgUnit, System.DateTime BeginDate, System.DateTime EndDate, bool IsInHouse, bool IsHospital, bool IsLOA, bool IsDischarged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, int ResultsReceived, string Key, object userState) {
            if ((this.RptEMRLabTestOperationCompleted == null)) {
                this.RptEMRLabTestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptEMRLabTestOperationCompleted);
            }
            this.InvokeAsync("RptEMRLabTest", new object[] {
                        FacilityID,
                        OrgUnit,
                        BeginDate,
                        EndDate,
                        IsInHouse,
                        IsHospital,
                        IsLOA,
                        IsDischarged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        ResultsReceived,
                        Key}, this.RptEMRLabTestOperationCompleted, userState);
        }
        
        private void OnRptEMRLabTestOperationCompleted(object arg) {
            if ((this.RptEMRLabTestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptEMRLabTestCompleted(this, new RptEMRLabTestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptGeneralOrdersByOrderType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptGeneralOrdersByOrderType(int FacilityID, int OrgUnitID, System.DateTime AsOfDate, bool ShowGeneralConsults, bool ShowGeneralDietary, bool ShowGeneralLabs, bool ShowGeneralRadiology, bool ShowGeneralOther, bool IsInHouse, bool IsHospital, bool IsLOA, bool IsReferral, bool IsPreadmit, bool IsDischarged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, bool IsActive, bool IsDiscontinued, bool IsExpired, System.DateTime OrderAfterDate, bool IncludeInstructions, int SortOrder, string Key) {
            object[] results = this.Invoke("RptGeneralOrdersByOrderType", new object[] {
                        FacilityID,
                        OrgUnitID,
                        AsOfDate,
                        ShowGeneralConsults,
                        ShowGeneralDietary,
                        ShowGeneralLabs,
                        ShowGeneralRadiology,
                        ShowGeneralOther,
                        IsInHouse,
                        IsHospital,
                        IsLOA,
                        IsReferral,
                        IsPreadmit,
                        IsDischarged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        IsActive,
                        IsDiscontinued,
                        IsExpired,
                        OrderAfterDate,
                        IncludeInstructions,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptGeneralOrdersByOrderType(int FacilityID, int OrgUnitID, System.DateTime AsOfDate, bool ShowGeneralConsults, bool ShowGeneralDietary, bool ShowGeneralLabs, bool ShowGeneralRadiology, bool ShowGeneralOther, bool IsInHouse, bool IsHospital, bool IsLOA, bool IsReferral, bool IsPreadmit, bool IsDischarged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, bool IsActive, bool IsDiscontinued, bool IsExpired, System.DateTime OrderAfterDate, bool IncludeInstructions, int SortOrder, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptGeneralOrdersByOrderType", new object[] {
                        FacilityID,
                        OrgUnitID,
                        AsOfDate,
                        ShowGeneralConsults,
                        ShowGeneralDietary,
                        ShowGeneralLabs,
                        ShowGeneralRadiology,
                        ShowGeneralOther,
                        IsInHouse,
                        IsHospital,
                        IsLOA,
                        IsReferral,
                        IsPreadmit,
                        IsDischarged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        IsActive,
                        IsDiscontinued,
                        IsExpired,
                        OrderAfterDate,
                        IncludeInstructions,
                        SortOrder,
                        Key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptGeneralOrdersByOrderType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptGeneralOrdersByOrderTypeAsync(int FacilityID, int OrgUnitID, System.DateTime AsOfDate, bool ShowGeneralConsults, bool ShowGeneralDietary, bool ShowGeneralLabs, bool ShowGeneralRadiology, bool ShowGeneralOther, bool IsInHouse, bool IsHospital, bool IsLOA, bool IsReferral, bool IsPreadmit, bool IsDischarged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, bool IsActive, bool IsDiscontinued, bool IsExpired, System.DateTime OrderAfterDate, bool IncludeInstructions, int SortOrder, string Key) {
            this.RptGeneralOrdersByOrderTypeAsync(FacilityID, OrgUnitID, AsOfDate, ShowGeneralConsults, ShowGeneralDietary, ShowGeneralLabs, ShowGeneralRadiology, ShowGeneralOther, IsInHouse, IsHospital, IsLOA, IsReferral, IsPreadmit, IsDischarged, DischargeBeginDate, DischargeEndDate, IsActive, IsDiscontinued, IsExpired, OrderAfterDate, IncludeInstructions, SortOrder, Key, null);
        }
        
        public void RptGeneralOrdersByOrderTypeAsync(int FacilityID, int OrgUnitID, System.DateTime AsOfDate, bool ShowGeneralConsults, bool ShowGeneralDietary, bool ShowGeneralLabs, bool ShowGeneralRadiology, bool ShowGeneralOther, bool IsInHouse, bool IsHospital, bool IsLOA, bool IsReferral, bool IsPreadmit, bool IsDischarged, System.DateTime DischargeBeginDate, System.DateTime DischargeEndDate, bool IsActive, bool IsDiscontinued, bool IsExpired, System.DateTime OrderAfterDate, bool IncludeInstructions, int SortOrder, string Key, object userState) {
            if ((this.RptGeneralOrdersByOrderTypeOperationCompleted == null)) {
                this.RptGeneralOrdersByOrderTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptGeneralOrdersByOrderTypeOperationCompleted);
            }
            this.InvokeAsync("RptGeneralOrdersByOrderType", new object[] {
                        FacilityID,
                        OrgUnitID,
                        AsOfDate,
                        ShowGeneralConsults,
                        ShowGeneralDietary,
                        ShowGeneralLabs,
                        ShowGeneralRadiology,
                        ShowGeneralOther,
                        IsInHouse,
                        IsHospital,
                        IsLOA,
                        IsReferral,
                        IsPreadmit,
                        IsDischarged,
                        DischargeBeginDate,
                        DischargeEndDate,
                        IsActive,
                        IsDiscontinued,
                        IsExpired,
                        OrderAfterDate,
                        IncludeInstructions,
                        SortOrder,
                        Key}, this.RptGeneralOrdersByOrderTypeOperationCompleted, userState);
        }
        
        private void OnRptGeneralOrdersByOrderTypeOperationCompleted(object arg) {
            if ((this.RptGeneralOrdersByOrderTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptGeneralOrdersByOrderTypeCompleted(this, new RptGeneralOrdersByOrderTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
