namespace Velreto.ServerProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1085.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BillingReportSoap", Namespace="http://tempuri.org/")]
    public partial class BillingReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RptMedicaidResidentActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMedicaidManagedCareBreakoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptBillingRevenueJournalOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptCollectionAccountAssignmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptGLTransactionDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptCollectionHistoryViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptCollectionSummaryViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptCollectionDetailViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptTherapyCapbyResidentSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMonthlyTherapyServiceSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptPrivateStatementParamSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptGLTransactionDetailParmSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptPrivateStatementSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptARBDWOTransactionDetailSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMedicaidPendingAnalysisSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptPendingChargesSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentDayBreakdownOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptUnbilledChargesSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptIncomeJournalSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptUnsubmittedClaimsSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptLogJournalSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentInsuranceSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentDayListingSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptArchiveResidentDayListingSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentPolicyNumbersSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptNAMIListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptPayorSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptArchivePayorSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptBillingResidentNursingHomeRosterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPendingDenialDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPendingDenialSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentAgingbyDaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARAgingbyDaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARAgingbyMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARAgingbyMonth12OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARFacilityAgingbyDaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARFacilityAgingbyMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAROutstandingRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARChargeAllowanceJournalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARPaymentAdjustmentJournalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARCashRecapReportByDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARChargeReportByDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARResidentRegisterByEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARSummaryRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARReconciliationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARReconciliationDaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARInvoiceSummaryAnalysisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARInvoiceDetailAnalysisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARMedicareDaysAndRevenueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARDaysAndRevenueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARDaysAndRevenueDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARMedicareDaysAndRevenueDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARMedicareDaysAndRevenueAnnualOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGLPendingChargeReportbyPayorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTherapyAttendanceReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTherapyDetailReporbyEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARCensusDiscrepancyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMinimumServiceAnalysisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARFacilityAgingByMonthByServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARFacilityAgingByDaysByServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSummaryServiceGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMonthlyServicesByOrgUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMonthlyServicesByEpisodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMonthlyServicesByProviderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMedicareRevenueProjectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetARPaymentAdjustmentJournalByServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPayorBreakdownByCountyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResidentListingByCountyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrivatePayOverrideOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRptARServiceReconciliationbyResidentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRptARServiceReconciliationbyMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceSummaryReportbyMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceSummaryReportbyGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceDaysBilledbyMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceDaysCollectedbyMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceDollarsBilledbyMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceDollarsCollectedbyMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceGroupSummarybyDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceGroupSummarybyMonthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceGroupSummarybyServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentbyYearOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTherapyRestorativeMaintenanceServiceGroupSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrimaryPayorOnAdmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptMonthlyRentRollOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptARSummaryGLAnalysisOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptNonARTransactionDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptARPayorSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptPrivateStatementMedicaidPendingSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptPaymentsAdjustmentsInPeriodOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptArchivePaymentsAdjustmentsInPeriodOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentCoinsuranceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptARDaysReportbyDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentDayListingDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptARReimbursementDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptDailyCensusByPayorOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptDailyCensusByPayorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptCensusPBJOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentProgramFinancialOutcomeSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptResidentActiveProgramsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RptCensusActivityAnalysisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChargeSummaryOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public BillingReport() {
            this.Url = "http://development.reports.example/webservice/billingreport.asmx";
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
        
        public event RptMedicaidResidentActivityCompletedEventHandler RptMedicaidResidentActivityCompleted;
        
        public event RptMedicaidManagedCareBreakoutCompletedEventHandler RptMedicaidManagedCareBreakoutCompleted;
        
        public event RptBillingRevenueJournalCompletedEventHandler RptBillingRevenueJournalCompleted;
        
        public event RptCollectionAccountAssignmentCompletedEventHandler RptCollectionAccountAssignmentCompleted;
        
        public event RptGLTransactionDetailCompletedEventHandler RptGLTransactionDetailCompleted;
        
        public event RptCollectionHistoryViewCompletedEventHandler RptCollectionHistoryViewCompleted;
        
        public event RptCollectionSummaryViewCompletedEventHandler RptCollectionSummaryViewCompleted;
        
        public event RptCollectionDetailViewCompletedEventHandler RptCollectionDetailViewCompleted;
        
        public event RptTherapyCapbyResidentSelectCompletedEventHandler RptTherapyCapbyResidentSelectCompleted;
        
        public event RptMonthlyTherapyServiceSummaryCompletedEventHandler RptMonthlyTherapyServiceSummaryCompleted;
        
        public event RptPrivateStatementParamSelectCompletedEventHandler RptPrivateStatementParamSelectCompleted;
        
        public event RptGLTransactionDetailParmSelectCompletedEventHandler RptGLTransactionDetailParmSelectCompleted;
        
        public event RptPrivateStatementSelectCompletedEventHandler RptPrivateStatementSelectCompleted;
        
        public event RptARBDWOTransactionDetailSelectCompletedEventHandler RptARBDWOTransactionDetailSelectCompleted;
        
        public event RptMedicaidPendingAnalysisSelectCompletedEventHandler RptMedicaidPendingAnalysisSelectCompleted;
        
        public event RptPendingChargesSelectCompletedEventHandler RptPendingChargesSelectCompleted;
        
        public event RptResidentDayBreakdownCompletedEventHandler RptResidentDayBreakdownCompleted;
        
        public event RptUnbilledChargesSelectCompletedEventHandler RptUnbilledChargesSelectCompleted;
        
        public event RptIncomeJournalSelectCompletedEventHandler RptIncomeJournalSelectCompleted;
        
        public event RptUnsubmittedClaimsSelectCompletedEventHandler RptUnsubmittedClaimsSelectCompleted;
        
        public event RptLogJournalSelectCompletedEventHandler RptLogJournalSelectCompleted;
        
        public event RptResidentInsuranceSelectCompletedEventHandler RptResidentInsuranceSelectCompleted;
        
        public event RptResidentDayListingSelectCompletedEventHandler RptResidentDayListingSelectCompleted;
        
        public event RptArchiveResidentDayListingSelectCompletedEventHandler RptArchiveResidentDayListingSelectCompleted;
        
        public event RptResidentPolicyNumbersSelectCompletedEventHandler RptResidentPolicyNumbersSelectCompleted;
        
        public event RptNAMIListCompletedEventHandler RptNAMIListCompleted;
        
        public event RptPayorSummaryCompletedEventHandler RptPayorSummaryCompleted;
        
        public event RptArchivePayorSummaryCompletedEventHandler RptArchivePayorSummaryCompleted;
        
        public event RptBillingResidentNursingHomeRosterCompletedEventHandler RptBillingResidentNursingHomeRosterCompleted;
        
        public event GetPendingDenialDetailCompletedEventHandler GetPendingDenialDetailCompleted;
        
        public event GetPendingDenialSummaryCompletedEventHandler GetPendingDenialSummaryCompleted;
        
        public event GetPaymentAgingbyDaysCompletedEventHandler GetPaymentAgingbyDaysCompleted;
        
        public event GetARAgingbyDaysCompletedEventHandler GetARAgingbyDaysCompleted;
        
        public event GetARAgingbyMonthCompletedEventHandler GetARAgingbyMonthCompleted;
        
        public event GetARAgingbyMonth12CompletedEventHandler GetARAgingbyMonth12Completed;
        
        public event GetARFacilityAgingbyDaysCompletedEventHandler GetARFacilityAgingbyDaysCompleted;
        
        public event GetARFacilityAgingbyMonthCompletedEventHandler GetARFacilityAgingbyMonthCompleted;
        
        public event GetAROutstandingRegisterCompletedEventHandler GetAROutstandingRegisterCompleted;
        
        public event GetARChargeAllowanceJournalCompletedEventHandler GetARChargeAllowanceJournalCompleted;
        
        public event GetARPaymentAdjustmentJournalCompletedEventHandler GetARPaymentAdjustmentJournalCompleted;
        
        public event GetARCashRecapReportByDayCompletedEventHandler GetARCashRecapReportByDayCompleted;
        
        public event GetARChargeReportByDayCompletedEventHandler GetARChargeReportByDayCompleted;
        
        public event GetARResidentRegisterByEpisodeCompletedEventHandler GetARResidentRegisterByEpisodeCompleted;
        
        public event GetARSummaryRegisterCompletedEventHandler GetARSummaryRegisterCompleted;
        
        public event GetARReconciliationCompletedEventHandler GetARReconciliationCompleted;
        
        public event GetARReconciliationDaysCompletedEventHandler GetARReconciliationDaysCompleted;
        
        public event GetARInvoiceSummaryAnalysisCompletedEventHandler GetARInvoiceSummaryAnalysisCompleted;
        
        public event GetARInvoiceDetailAnalysisCompletedEventHandler GetARInvoiceDetailAnalysisCompleted;
        
        public event GetARMedicareDaysAndRevenueCompletedEventHandler GetARMedicareDaysAndRevenueCompleted;
        
        public event GetARDaysAndRevenueCompletedEventHandler GetARDaysAndRevenueCompleted;
        
        public event GetARDaysAndRevenueDetailCompletedEventHandler GetARDaysAndRevenueDetailCompleted;
        
        public event GetARMedicareDaysAndRevenueDetailCompletedEventHandler GetARMedicareDaysAndRevenueDetailCompleted;
        
        public event GetARMedicareDaysAndRevenueAnnualCompletedEventHandler GetARMedicareDaysAndRevenueAnnualCompleted;
        
        public event GetGLPendingChargeReportbyPayorCompletedEventHandler GetGLPendingChargeReportbyPayorCompleted;
        
        public event GetTherapyAttendanceReportCompletedEventHandler GetTherapyAttendanceReportCompleted;
        
        public event GetTherapyDetailReporbyEpisodeCompletedEventHandler GetTherapyDetailReporbyEpisodeCompleted;
        
        public event GetARCensusDiscrepancyCompletedEventHandler GetARCensusDiscrepancyCompleted;
        
        public event GetMinimumServiceAnalysisCompletedEventHandler GetMinimumServiceAnalysisCompleted;
        
        public event GetARFacilityAgingByMonthByServiceCompletedEventHandler GetARFacilityAgingByMonthByServiceCompleted;
        
        public event GetARFacilityAgingByDaysByServiceCompletedEventHandler GetARFacilityAgingByDaysByServiceCompleted;
        
        public event GetSummaryServiceGroupCompletedEventHandler GetSummaryServiceGroupCompleted;
        
        public event GetMonthlyServicesByOrgUnitCompletedEventHandler GetMonthlyServicesByOrgUnitCompleted;
        
        public event GetMonthlyServicesByEpisodeCompletedEventHandler GetMonthlyServicesByEpisodeCompleted;
        
        public event GetMonthlyServicesByProviderCompletedEventHandler GetMonthlyServicesByProviderCompleted;
        
        public event GetMedicareRevenueProjectionCompletedEventHandler GetMedicareRevenueProjectionCompleted;
        
        public event GetARPaymentAdjustmentJournalByServiceCompletedEventHandler GetARPaymentAdjustmentJournalByServiceCompleted;
        
        public event GetPayorBreakdownByCountyCompletedEventHandler GetPayorBreakdownByCountyCompleted;
        
        public event GetResidentListingByCountyCompletedEventHandler GetResidentListingByCountyCompleted;
        
        public event GetPrivatePayOverrideCompletedEventHandler GetPrivatePayOverrideCompleted;
        
        public event GetRptARServiceReconciliationbyResidentCompletedEventHandler GetRptARServiceReconciliationbyResidentCompleted;
        
        public event GetRptARServiceReconciliationbyMonthCompletedEventHandler GetRptARServiceReconciliationbyMonthCompleted;
        
        public event GetServiceSummaryReportbyMonthCompletedEventHandler GetServiceSummaryReportbyMonthCompleted;
        
        public event GetServiceSummaryReportbyGroupCompletedEventHandler GetServiceSummaryReportbyGroupCompleted;
        
        public event GetServiceDaysBilledbyMonthCompletedEventHandler GetServiceDaysBilledbyMonthCompleted;
        
        public event GetServiceDaysCollectedbyMonthCompletedEventHandler GetServiceDaysCollectedbyMonthCompleted;
        
        public event GetServiceDollarsBilledbyMonthCompletedEventHandler GetServiceDollarsBilledbyMonthCompleted;
        
        public event GetServiceDollarsCollectedbyMonthCompletedEventHandler GetServiceDollarsCollectedbyMonthCompleted;
        
        public event GetServiceGroupSummarybyDayCompletedEventHandler GetServiceGroupSummarybyDayCompleted;
        
        public event GetServiceGroupSummarybyMonthCompletedEventHandler GetServiceGroupSummarybyMonthCompleted;
        
        public event GetServiceGroupSummarybyServiceCompletedEventHandler GetServiceGroupSummarybyServiceCompleted;
        
        public event GetPaymentbyYearCompletedEventHandler GetPaymentbyYearCompleted;
        
        public event GetTherapyRestorativeMaintenanceServiceGroupSummaryCompletedEventHandler GetTherapyRestorativeMaintenanceServiceGroupSummaryCompleted;
        
        public event GetPrimaryPayorOnAdmissionCompletedEventHandler GetPrimaryPayorOnAdmissionCompleted;
        
        public event RptMonthlyRentRollCompletedEventHandler RptMonthlyRentRollCompleted;
        
        public event RptARSummaryGLAnalysisCompletedEventHandler RptARSummaryGLAnalysisCompleted;
        
        public event RptNonARTransactionDetailCompletedEventHandler RptNonARTransactionDetailCompleted;
        
        public event RptARPayorSummaryCompletedEventHandler RptARPayorSummaryCompleted;
        
        public event RptPrivateStatementMedicaidPendingSelectCompletedEventHandler RptPrivateStatementMedicaidPendingSelectCompleted;
        
        public event RptPaymentsAdjustmentsInPeriodCompletedEventHandler RptPaymentsAdjustmentsInPeriodCompleted;
        
        public event RptArchivePaymentsAdjustmentsInPeriodCompletedEventHandler RptArchivePaymentsAdjustmentsInPeriodCompleted;
        
        public event RptResidentCoinsuranceListCompletedEventHandler RptResidentCoinsuranceListCompleted;
        
        public event RptARDaysReportbyDayCompletedEventHandler RptARDaysReportbyDayCompleted;
        
        public event RptResidentDayListingDetailCompletedEventHandler RptResidentDayListingDetailCompleted;
        
        public event RptARReimbursementDetailCompletedEventHandler RptARReimbursementDetailCompleted;
        
        public event RptDailyCensusByPayorCompletedEventHandler RptDailyCensusByPayorCompleted;
        
        public event RptDailyCensusByPayorDetailCompletedEventHandler RptDailyCensusByPayorDetailCompleted;
        
        public event RptCensusPBJCompletedEventHandler RptCensusPBJCompleted;
        
        public event RptResidentProgramFinancialOutcomeSelectCompletedEventHandler RptResidentProgramFinancialOutcomeSelectCompleted;
        
        public event RptResidentActiveProgramsCompletedEventHandler RptResidentActiveProgramsCompleted;
        
        public event RptCensusActivityAnalysisCompletedEventHandler RptCensusActivityAnalysisCompleted;
        
        public event GetChargeSummaryCompletedEventHandler GetChargeSummaryCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMedicaidResidentActivity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMedicaidResidentActivity(System.DateTime BeginDate, System.DateTime EndDate, int ActivityOnly, int FacilityID, string key) {
            object[] results = this.Invoke("RptMedicaidResidentActivity", new object[] {
                        BeginDate,
                        EndDate,
                        ActivityOnly,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptMedicaidResidentActivity(System.DateTime BeginDate, System.DateTime EndDate, int ActivityOnly, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMedicaidResidentActivity", new object[] {
                        BeginDate,
                        EndDate,
                        ActivityOnly,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptMedicaidResidentActivity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptMedicaidResidentActivityAsync(System.DateTime BeginDate, System.DateTime EndDate, int ActivityOnly, int FacilityID, string key) {
            this.RptMedicaidResidentActivityAsync(BeginDate, EndDate, ActivityOnly, FacilityID, key, null);
        }
        
        public void RptMedicaidResidentActivityAsync(System.DateTime BeginDate, System.DateTime EndDate, int ActivityOnly, int FacilityID, string key, object userState) {
            if ((this.RptMedicaidResidentActivityOperationCompleted == null)) {
                this.RptMedicaidResidentActivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMedicaidResidentActivityOperationCompleted);
            }
            this.InvokeAsync("RptMedicaidResidentActivity", new object[] {
                        BeginDate,
                        EndDate,
                        ActivityOnly,
                        FacilityID,
                        key}, this.RptMedicaidResidentActivityOperationCompleted, userState);
        }
        
        private void OnRptMedicaidResidentActivityOperationCompleted(object arg) {
            if ((this.RptMedicaidResidentActivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMedicaidResidentActivityCompleted(this, new RptMedicaidResidentActivityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptMedicaidManagedCareBreakout", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptMedicaidManagedCareBreakout(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key) {
            object[] results = this.Invoke("RptMedicaidManagedCareBreakout", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptMedicaidManagedCareBreakout(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptMedicaidManagedCareBreakout", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptMedicaidManagedCareBreakout(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptMedicaidManagedCareBreakoutAsync(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key) {
            this.RptMedicaidManagedCareBreakoutAsync(BeginDate, EndDate, FacilityID, key, null);
        }
        
        public void RptMedicaidManagedCareBreakoutAsync(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key, object userState) {
            if ((this.RptMedicaidManagedCareBreakoutOperationCompleted == null)) {
                this.RptMedicaidManagedCareBreakoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptMedicaidManagedCareBreakoutOperationCompleted);
            }
            this.InvokeAsync("RptMedicaidManagedCareBreakout", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        key}, this.RptMedicaidManagedCareBreakoutOperationCompleted, userState);
        }
        
        private void OnRptMedicaidManagedCareBreakoutOperationCompleted(object arg) {
            if ((this.RptMedicaidManagedCareBreakoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptMedicaidManagedCareBreakoutCompleted(this, new RptMedicaidManagedCareBreakoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptBillingRevenueJournal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptBillingRevenueJournal(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int AgingDate, int MasterID, int FacilityID, int SortOrder, int IncludeAncillaries, System.DateTime ServiceBeginDate, System.DateTime ServiceEndDate, string key) {
            object[] results = this.Invoke("RptBillingRevenueJournal", new object[] {
                        BeginDate,
                        EndDate,
                        PayorID,
                        AgingDate,
                        MasterID,
                        FacilityID,
                        SortOrder,
                        IncludeAncillaries,
                        ServiceBeginDate,
                        ServiceEndDate,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginRptBillingRevenueJournal(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int AgingDate, int MasterID, int FacilityID, int SortOrder, int IncludeAncillaries, System.DateTime ServiceBeginDate, System.DateTime ServiceEndDate, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RptBillingRevenueJournal", new object[] {
                        BeginDate,
                        EndDate,
                        PayorID,
                        AgingDate,
                        MasterID,
                        FacilityID,
                        SortOrder,
                        IncludeAncillaries,
                        ServiceBeginDate,
                        ServiceEndDate,
                        key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndRptBillingRevenueJournal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void RptBillingRevenueJournalAsync(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int AgingDate, int MasterID, int FacilityID, int SortOrder, int IncludeAncillaries, System.DateTime ServiceBeginDate, System.DateTime ServiceEndDate, string key) {
            this.RptBillingRevenueJournalAsync(BeginDate, EndDate, PayorID, AgingDate, MasterID, FacilityID, SortOrder, IncludeAncillaries, ServiceBeginDate, ServiceEndDate, key, null);
        }
        
        public void RptBillingRevenueJournalAsync(System.DateTime BeginDate, System.DateTime EndDate, int PayorID, int AgingDate, int MasterID, int FacilityID, int SortOrder, int IncludeAncillaries, System.DateTime ServiceBeginDate, System.DateTime ServiceEndDate, string key, object userState) {
            if ((this.RptBillingRevenueJournalOperationCompleted == null)) {
                this.RptBillingRevenueJournalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRptBillingRevenueJournalOperationCompleted);
            }
            this.InvokeAsync("RptBillingRevenueJournal", new object[] {
                        BeginDate,
                        EndDate,
                        PayorID,
                        AgingDate,
                        MasterID,
                        FacilityID,
                        SortOrder,
                        IncludeAncillaries,
                        ServiceBeginDate,
                        ServiceEndDate,
                        key}, this.RptBillingRevenueJournalOperationCompleted, userState);
        }
        
        private void OnRptBillingRevenueJournalOperationCompleted(object arg) {
            if ((this.RptBillingRevenueJournalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RptBillingRevenueJournalCompleted(this, new RptBillingRevenueJournalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptCollectionAccountAssignment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptCollectionAccountAssignment(System.DateTime BeginDate, System.DateTime EndDate, int SortOrder, int FacilityID, string key) {
            object[] results = this.Invoke("RptCollectionAccountAssignment", new object[] {
                        BeginDate,
                        EndDate,
                        SortOrder,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
