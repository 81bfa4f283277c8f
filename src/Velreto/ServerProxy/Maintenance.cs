#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1085.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MaintenanceSoap", Namespace="http://tempuri.org/")]
    public partial class Maintenance : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_FacilityContacts_ClinicianOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_FacilityContacts_MedicalFacilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_MDSMaritalStatusMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_MDS3_MaritalStatusMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_MDSMaritalStatusMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_MDSInsurancePlanMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_MDSInsurancePlanMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_DeleteMDSInsurancePlanMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_MDS3_EthnicityMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_MDS3_EthnicityMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_CensusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_CensusOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostImportPricesCSVOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostImportPricesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessImportPricesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessImportPricesCSVOperationCompleted;
        
        private System.Threading.SendOrPostCallback CPAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CPAdminUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EHRFacilityAttribute_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLAdminChartAccountsSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLAdminChartAccountsImportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLAdminChartAccountsUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetxREFSubplanOrgUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_ReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_ReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearCacheOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClaimFormPayorOverride_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClaimFormPayorOverride_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_BillingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_BillingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLMappingVerificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGLActivationStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_CollectionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_CollectionsStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_CollectionsTasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_CollectionsGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionPayorStatusTaskOverride_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionPayorStatusTaskOverride_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CollectionPayorUserFacility_UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityAdmin_CollectionCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_HardCloseOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_HardCloseOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_GLExportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStateLOCMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetStateLOCMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback CFT_GetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback CFT_SetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessImportChartOfAccountsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetXREFInsuranceServiceGroupGLOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetXREFInsuranceServiceGroupGLOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetListPricePlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback InactiveBedSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback InactiveBedDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback InactiveBedUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback PayorFlatRateSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityListSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback PayorFlatRateUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback PayorFlatRateDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLAdminSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLAdminBillingDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLAdminResidentFundDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLAdminResidentFundUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLAdminBillingUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GLAdminCopyMapping_SelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserDefinedFieldDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserDefinedFieldRankUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDefinedFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDefinedFieldSingleOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserDefinedFieldUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback TripleServiceUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback TripleServiceDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback TripleServiceCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback EMRSignatureDateOverrideUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback TripleInsSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback TripleSingleSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback TripleBedSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback QuickEntryTripleBedSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback TripleServiceSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListBedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOrgUnitFacilitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSeedValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEpisodeSeedValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetBedListPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBedListPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetOrgUnitFacilitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceGroupDefaultSelectOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceGroupDefaultSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInsurancesAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInsurancesOneOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetInsurancesAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCoinsuranceOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCoinsuranceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusAdminOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCensusAdminOperationCompleted;
        
        private System.Threading.SendOrPostCallback MergeFacilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityContacts2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityContactsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServiceCheckCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClinicianOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMedicalFacilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_FacilityInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_FacilityInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_MedicareOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_MedicareOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_MedicaidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMedicaidAverageStateRateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_MedicaidOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMedicaidAverageStateRateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_NAMIOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_NAMIOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_FundCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_FundCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMDSTriggers_AdminOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMDSTriggers_AdminOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMDSTriggerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_PRIAssessorOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_PRIAssessorOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityAdmin_DeletePRIAssessorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_PRIOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_PRIOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_ResidentFundOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_ResidentFundOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_FundLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_FundLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdmin_CodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAdmin_CodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_PrivateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_PrivateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_PrintBillsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_PrintBillsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRevenueCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCensusAdmin_PayorOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCensusAdmin_PayorDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCensusAdmin_PayorAssociationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCensusAdmin_PayorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPendingDenialCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPendingDenialCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetServiceCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteServiceCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSummarizationGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetSummarizationGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSummarizationGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSummarizationRulesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetSummarizationRulesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceSummarizationGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetServiceSummarizationGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SummarizationGroups_CheckDuplicateServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SummarizationGroup_CheckInsuranceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_LevelOfCareOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_LevelOfCareOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_InsuranceLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityAdmin_CheckLevelOfCareOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_CountyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_CountyOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityAdmin_CheckCountyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_GroupAttendanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_GroupAttendanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGroupAttendanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_MDSOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFacilityAdmin_MDSOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteOrgUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteInsuranceOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFundLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditFundTransactionCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditFundCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFundTransactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFundOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDiagCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFacilityContactOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_FacilityContacts_ClinicianOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFacilityAdmin_FacilityContacts_MedicalFacilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityAdmin_CheckFacilityContacts_ClinicianOperationCompleted;
        
        private System.Threading.SendOrPostCallback FacilityAdmin_CheckFacilityContacts_MedicalFacilityOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Maintenance() {
            this.Url = "http://development.services.example/webservice/maintenance.asmx";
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
        
        public event SetFacilityAdmin_FacilityContacts_ClinicianCompletedEventHandler SetFacilityAdmin_FacilityContacts_ClinicianCompleted;
        
        public event SetFacilityAdmin_FacilityContacts_MedicalFacilityCompletedEventHandler SetFacilityAdmin_FacilityContacts_MedicalFacilityCompleted;
        
        public event GetMDSMappingCompletedEventHandler GetMDSMappingCompleted;
        
        public event SetFacilityAdmin_MDSMaritalStatusMappingCompletedEventHandler SetFacilityAdmin_MDSMaritalStatusMappingCompleted;
        
        public event SetFacilityAdmin_MDS3_MaritalStatusMappingCompletedEventHandler SetFacilityAdmin_MDS3_MaritalStatusMappingCompleted;
        
        public event GetFacilityAdmin_MDSMaritalStatusMappingCompletedEventHandler GetFacilityAdmin_MDSMaritalStatusMappingCompleted;
        
        public event GetFacilityAdmin_MDSInsurancePlanMappingCompletedEventHandler GetFacilityAdmin_MDSInsurancePlanMappingCompleted;
        
        public event SetFacilityAdmin_MDSInsurancePlanMappingCompletedEventHandler SetFacilityAdmin_MDSInsurancePlanMappingCompleted;
        
        public event SetFacilityAdmin_DeleteMDSInsurancePlanMappingCompletedEventHandler SetFacilityAdmin_DeleteMDSInsurancePlanMappingCompleted;
        
        public event SetFacilityAdmin_MDS3_EthnicityMappingCompletedEventHandler SetFacilityAdmin_MDS3_EthnicityMappingCompleted;
        
        public event GetFacilityAdmin_MDS3_EthnicityMappingCompletedEventHandler GetFacilityAdmin_MDS3_EthnicityMappingCompleted;
        
        public event GetFacilityAdmin_CensusCompletedEventHandler GetFacilityAdmin_CensusCompleted;
        
        public event SetFacilityAdmin_CensusCompletedEventHandler SetFacilityAdmin_CensusCompleted;
        
        public event PostImportPricesCSVCompletedEventHandler PostImportPricesCSVCompleted;
        
        public event PostImportPricesCompletedEventHandler PostImportPricesCompleted;
        
        public event ProcessImportPricesCompletedEventHandler ProcessImportPricesCompleted;
        
        public event ProcessImportPricesCSVCompletedEventHandler ProcessImportPricesCSVCompleted;
        
        public event CPAdminSelectCompletedEventHandler CPAdminSelectCompleted;
        
        public event CPAdminUpdateCompletedEventHandler CPAdminUpdateCompleted;
        
        public event EHRFacilityAttribute_UpdateCompletedEventHandler EHRFacilityAttribute_UpdateCompleted;
        
        public event GLAdminChartAccountsSelectCompletedEventHandler GLAdminChartAccountsSelectCompleted;
        
        public event GLAdminChartAccountsImportCompletedEventHandler GLAdminChartAccountsImportCompleted;
        
        public event GLAdminChartAccountsUpdateCompletedEventHandler GLAdminChartAccountsUpdateCompleted;
        
        public event SetxREFSubplanOrgUnitCompletedEventHandler SetxREFSubplanOrgUnitCompleted;
        
        public event GetFacilityAdmin_ReportCompletedEventHandler GetFacilityAdmin_ReportCompleted;
        
        public event SetFacilityAdmin_ReportCompletedEventHandler SetFacilityAdmin_ReportCompleted;
        
        public event ClearCacheCompletedEventHandler ClearCacheCompleted;
        
        public event ClaimFormPayorOverride_SelectCompletedEventHandler ClaimFormPayorOverride_SelectCompleted;
        
        public event ClaimFormPayorOverride_UpdateCompletedEventHandler ClaimFormPayorOverride_UpdateCompleted;
        
        public event GetFacilityAdmin_BillingCompletedEventHandler GetFacilityAdmin_BillingCompleted;
        
        public event SetFacilityAdmin_BillingCompletedEventHandler SetFacilityAdmin_BillingCompleted;
        
        public event GLMappingVerificationCompletedEventHandler GLMappingVerificationCompleted;
        
        public event GetGLActivationStatusCompletedEventHandler GetGLActivationStatusCompleted;
        
        public event GetFacilityAdmin_CollectionsCompletedEventHandler GetFacilityAdmin_CollectionsCompleted;
        
        public event SetFacilityAdmin_CollectionsStatusCompletedEventHandler SetFacilityAdmin_CollectionsStatusCompleted;
        
        public event SetFacilityAdmin_CollectionsTasksCompletedEventHandler SetFacilityAdmin_CollectionsTasksCompleted;
        
        public event SetFacilityAdmin_CollectionsGroupCompletedEventHandler SetFacilityAdmin_CollectionsGroupCompleted;
        
        public event CollectionPayorStatusTaskOverride_SelectCompletedEventHandler CollectionPayorStatusTaskOverride_SelectCompleted;
        
        public event CollectionPayorStatusTaskOverride_UpdateCompletedEventHandler CollectionPayorStatusTaskOverride_UpdateCompleted;
        
        public event CollectionPayorUserFacility_UpdateCompletedEventHandler CollectionPayorUserFacility_UpdateCompleted;
        
        public event FacilityAdmin_CollectionCopyCompletedEventHandler FacilityAdmin_CollectionCopyCompleted;
        
        public event GetFacilityAdmin_HardCloseCompletedEventHandler GetFacilityAdmin_HardCloseCompleted;
        
        public event SetFacilityAdmin_HardCloseCompletedEventHandler SetFacilityAdmin_HardCloseCompleted;
        
        public event SetFacilityAdmin_GLExportCompletedEventHandler SetFacilityAdmin_GLExportCompleted;
        
        public event GetStateLOCMappingCompletedEventHandler GetStateLOCMappingCompleted;
        
        public event SetStateLOCMappingCompletedEventHandler SetStateLOCMappingCompleted;
        
        public event CFT_GetDataCompletedEventHandler CFT_GetDataCompleted;
        
        public event CFT_SetDataCompletedEventHandler CFT_SetDataCompleted;
        
        public event ProcessImportChartOfAccountsCompletedEventHandler ProcessImportChartOfAccountsCompleted;
        
        public event GetXREFInsuranceServiceGroupGLCompletedEventHandler GetXREFInsuranceServiceGroupGLCompleted;
        
        public event SetXREFInsuranceServiceGroupGLCompletedEventHandler SetXREFInsuranceServiceGroupGLCompleted;
        
        public event SetListPricePlanCompletedEventHandler SetListPricePlanCompleted;
        
        public event InactiveBedSelectCompletedEventHandler InactiveBedSelectCompleted;
        
        public event InactiveBedDeleteCompletedEventHandler InactiveBedDeleteCompleted;
        
        public event InactiveBedUpdateCompletedEventHandler InactiveBedUpdateCompleted;
        
        public event PayorFlatRateSelectCompletedEventHandler PayorFlatRateSelectCompleted;
        
        public event FacilityListSelectCompletedEventHandler FacilityListSelectCompleted;
        
        public event PayorFlatRateUpdateCompletedEventHandler PayorFlatRateUpdateCompleted;
        
        public event PayorFlatRateDeleteCompletedEventHandler PayorFlatRateDeleteCompleted;
        
        public event GLAdminSelectCompletedEventHandler GLAdminSelectCompleted;
        
        public event GLAdminBillingDeleteCompletedEventHandler GLAdminBillingDeleteCompleted;
        
        public event GLAdminResidentFundDeleteCompletedEventHandler GLAdminResidentFundDeleteCompleted;
        
        public event GLAdminResidentFundUpdateCompletedEventHandler GLAdminResidentFundUpdateCompleted;
        
        public event GLAdminBillingUpdateCompletedEventHandler GLAdminBillingUpdateCompleted;
        
        public event GLAdminCopyMapping_SelectCompletedEventHandler GLAdminCopyMapping_SelectCompleted;
        
        public event UserDefinedFieldDeleteCompletedEventHandler UserDefinedFieldDeleteCompleted;
        
        public event UserDefinedFieldRankUpdateCompletedEventHandler UserDefinedFieldRankUpdateCompleted;
        
        public event GetUserDefinedFieldsCompletedEventHandler GetUserDefinedFieldsCompleted;
        
        public event GetUserDefinedFieldSingleCompletedEventHandler GetUserDefinedFieldSingleCompleted;
        
        public event UserDefinedFieldUpdateCompletedEventHandler UserDefinedFieldUpdateCompleted;
        
        public event TripleServiceUpdateCompletedEventHandler TripleServiceUpdateCompleted;
        
        public event TripleServiceDeleteCompletedEventHandler TripleServiceDeleteCompleted;
        
        public event TripleServiceCopyCompletedEventHandler TripleServiceCopyCompleted;
        
        public event EMRSignatureDateOverrideUpdateCompletedEventHandler EMRSignatureDateOverrideUpdateCompleted;
        
        public event TripleInsSelectCompletedEventHandler TripleInsSelectCompleted;
        
        public event TripleSingleSelectCompletedEventHandler TripleSingleSelectCompleted;
        
        public event TripleBedSelectCompletedEventHandler TripleBedSelectCompleted;
        
        public event QuickEntryTripleBedSelectCompletedEventHandler QuickEntryTripleBedSelectCompleted;
        
        public event TripleServiceSelectCompletedEventHandler TripleServiceSelectCompleted;
        
        public event GetListBedCompletedEventHandler GetListBedCompleted;
        
        public event GetOrgUnitFacilitiesCompletedEventHandler GetOrgUnitFacilitiesCompleted;
        
        public event GetSeedValueCompletedEventHandler GetSeedValueCompleted;
        
        public event GetEpisodeSeedValueCompletedEventHandler GetEpisodeSeedValueCompleted;
        
        public event SetBedListPriceCompletedEventHandler SetBedListPriceCompleted;
        
        public event UpdateBedListPriceCompletedEventHandler UpdateBedListPriceCompleted;
        
        public event SetOrgUnitFacilitiesCompletedEventHandler SetOrgUnitFacilitiesCompleted;
        
        public event ServiceGroupDefaultSelectCompletedEventHandler ServiceGroupDefaultSelectCompleted;
        
        public event ServiceGroupDefaultSetCompletedEventHandler ServiceGroupDefaultSetCompleted;
        
        public event GetServicesCompletedEventHandler GetServicesCompleted;
        
        public event SetServicesCompletedEventHandler SetServicesCompleted;
        
        public event GetInsurancesAllCompletedEventHandler GetInsurancesAllCompleted;
        
        public event GetInsurancesOneCompletedEventHandler GetInsurancesOneCompleted;
        
        public event SetInsurancesAllCompletedEventHandler SetInsurancesAllCompleted;
        
        public event AddCoinsuranceCompletedEventHandler AddCoinsuranceCompleted;
        
        public event UpdateCoinsuranceCompletedEventHandler UpdateCoinsuranceCompleted;
        
        public event GetFacilityInfoCompletedEventHandler GetFacilityInfoCompleted;
        
        public event GetCensusAdminCompletedEventHandler GetCensusAdminCompleted;
        
        public event SetCensusAdminCompletedEventHandler SetCensusAdminCompleted;
        
        public event MergeFacilityCompletedEventHandler MergeFacilityCompleted;
        
        public event GetFacilityContacts2CompletedEventHandler GetFacilityContacts2Completed;
        
        public event SetFacilityContactsCompletedEventHandler SetFacilityContactsCompleted;
        
        public event ServiceCheckCodesCompletedEventHandler ServiceCheckCodesCompleted;
        
        public event GetClinicianCompletedEventHandler GetClinicianCompleted;
        
        public event GetMedicalFacilityCompletedEventHandler GetMedicalFacilityCompleted;
        
        public event GetFacilityAdmin_FacilityInfoCompletedEventHandler GetFacilityAdmin_FacilityInfoCompleted;
        
        public event SetFacilityAdmin_FacilityInfoCompletedEventHandler SetFacilityAdmin_FacilityInfoCompleted;
        
        public event GetFacilityAdmin_MedicareCompletedEventHandler GetFacilityAdmin_MedicareCompleted;
        
        public event SetFacilityAdmin_MedicareCompletedEventHandler SetFacilityAdmin_MedicareCompleted;
        
        public event GetFacilityAdmin_MedicaidCompletedEventHandler GetFacilityAdmin_MedicaidCompleted;
        
        public event GetMedicaidAverageStateRateCompletedEventHandler GetMedicaidAverageStateRateCompleted;
        
        public event SetFacilityAdmin_MedicaidCompletedEventHandler SetFacilityAdmin_MedicaidCompleted;
        
        public event SetMedicaidAverageStateRateCompletedEventHandler SetMedicaidAverageStateRateCompleted;
        
        public event GetFacilityAdmin_NAMICompletedEventHandler GetFacilityAdmin_NAMICompleted;
        
        public event SetFacilityAdmin_NAMICompletedEventHandler SetFacilityAdmin_NAMICompleted;
        
        public event GetFacilityAdmin_FundCodesCompletedEventHandler GetFacilityAdmin_FundCodesCompleted;
        
        public event SetFacilityAdmin_FundCodesCompletedEventHandler SetFacilityAdmin_FundCodesCompleted;
        
        public event GetMDSTriggers_AdminCompletedEventHandler GetMDSTriggers_AdminCompleted;
        
        public event SetMDSTriggers_AdminCompletedEventHandler SetMDSTriggers_AdminCompleted;
        
        public event DeleteMDSTriggerCompletedEventHandler DeleteMDSTriggerCompleted;
        
        public event GetFacilityAdmin_PRIAssessorCompletedEventHandler GetFacilityAdmin_PRIAssessorCompleted;
        
        public event SetFacilityAdmin_PRIAssessorCompletedEventHandler SetFacilityAdmin_PRIAssessorCompleted;
        
        public event FacilityAdmin_DeletePRIAssessorCompletedEventHandler FacilityAdmin_DeletePRIAssessorCompleted;
        
        public event GetFacilityAdmin_PRICompletedEventHandler GetFacilityAdmin_PRICompleted;
        
        public event SetFacilityAdmin_PRICompletedEventHandler SetFacilityAdmin_PRICompleted;
        
        public event GetFacilityAdmin_ResidentFundCompletedEventHandler GetFacilityAdmin_ResidentFundCompleted;
    }
}

#pragma warning restore 1591
