namespace Velreto.ServerProxy {
    
    
    // Web methods the Billing screens (006) call: a partial piece of the generated Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessBillingMain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessBillingMain(int ProcessBillingID, string UserName, int UserID, int Mode, string Key) {
            object[] results = this.Invoke("ProcessBillingMain", new object[] {
                        ProcessBillingID,
                        UserName,
                        UserID,
                        Mode,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessBillingPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessBillingPost(int ProcessBillingID, string UserName, int UserID, int Mode, string MachineName, string Key) {
            object[] results = this.Invoke("ProcessBillingPost", new object[] {
                        ProcessBillingID,
                        UserName,
                        UserID,
                        Mode,
                        MachineName,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RateAdjustmentPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RateAdjustmentPost(int RateAdjustmentBatchID, string UserName, int UserID, int Mode, string Key) {
            object[] results = this.Invoke("RateAdjustmentPost", new object[] {
                        RateAdjustmentBatchID,
                        UserName,
                        UserID,
                        Mode,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RetroBuild", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RetroBuild(int FacilityID, string UserName, int UserID, System.DateTime RetroDate, string Key) {
            object[] results = this.Invoke("RetroBuild", new object[] {
                        FacilityID,
                        UserName,
                        UserID,
                        RetroDate,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessNAMIPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessNAMIPost(int NAMIBatchID, string UserName, int Mode, string Key) {
            object[] results = this.Invoke("ProcessNAMIPost", new object[] {
                        NAMIBatchID,
                        UserName,
                        Mode,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessNAMICharges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessNAMICharges(int FacilityID, string UserName, string Key) {
            object[] results = this.Invoke("ProcessNAMICharges", new object[] {
                        FacilityID,
                        UserName,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEpisodeInvoice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEpisodeInvoice(int EpisodeID, string Key) {
            object[] results = this.Invoke("GetEpisodeInvoice", new object[] {
                        EpisodeID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetManualAdjustmentAR", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetManualAdjustmentAR(int EpisodeID, int ARInvoiceID, string Key) {
            object[] results = this.Invoke("GetManualAdjustmentAR", new object[] {
                        EpisodeID,
                        ARInvoiceID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetManualAdjustmentRateCat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetManualAdjustmentRateCat(int ARID, string Key) {
            object[] results = this.Invoke("GetManualAdjustmentRateCat", new object[] {
                        ARID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentLedgerPayorSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentLedgerPayorSummary(System.Data.DataSet dsFetch, string Key) {
            object[] results = this.Invoke("GetResidentLedgerPayorSummary", new object[] {
                        dsFetch,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceChargeIns", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceChargeIns(int EpisodeID, System.DateTime ServiceDate, string Key) {
            object[] results = this.Invoke("GetServiceChargeIns", new object[] {
                        EpisodeID,
                        ServiceDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ManualAdjustmentDetailUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ManualAdjustmentDetailUpdate(System.Data.DataSet dsDetail, string Key) {
            object[] results = this.Invoke("ManualAdjustmentDetailUpdate", new object[] {
                        dsDetail,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionTaskStatusUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionTaskStatusUpdate(int CollectionTaskID, int xCollectionTaskStatusID, int UserID, string Note, string Status, string Key) {
            object[] results = this.Invoke("CollectionTaskStatusUpdate", new object[] {
                        CollectionTaskID,
                        xCollectionTaskStatusID,
                        UserID,
                        Note,
                        Status,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentLedger", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentLedger(System.Data.DataSet dsFetch, string Key) {
            object[] results = this.Invoke("GetResidentLedger", new object[] {
                        dsFetch,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
