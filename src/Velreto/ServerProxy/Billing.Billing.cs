/*
 * Carries the billing screens' requests to the billing web service. These cover running and
 * posting billing, rate adjustments, retro builds, NAMI charges, ledgers, claim generation, claim
 * omissions and resubmissions, Medicaid voids, group charges and collection payments. Most
 * workflows appear as a family of calls that share one batch ID: a select by facility, an update
 * that sends the batch fields and returns an int, a detail select and detail update, sometimes a
 * build or a post select, and a post. The proxy keeps no state and enforces no order among these
 * calls, so the caller must pass the right ID to each step. Every method is a synchronous SOAP
 * round trip that sends its arguments in declared order with Key last, then casts the first result
 * element.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the Billing screens call: a partial piece of the generated Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessBillingMain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessBillingMain(int ProcessBillingID, string UserName, int UserID, int Mode, string Key) {
            // UserName and UserID are both sent, and the proxy does not check that they match.
            // Mode is a plain int whose meaning is left to the service.
            object[] results = this.Invoke("ProcessBillingMain", new object[] {
                        ProcessBillingID,
                        UserName,
                        UserID,
                        Mode,
                        Key});
            // A null or non-int first element throws at this unboxing. Otherwise the int passes
            // straight to the caller.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessBillingPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessBillingPost(int ProcessBillingID, string UserName, int UserID, int Mode, string MachineName, string Key) {
            // The argument list matches ProcessBillingMain plus MachineName; the two differ only
            // by action name and that extra field.
            object[] results = this.Invoke("ProcessBillingPost", new object[] {
                        ProcessBillingID,
                        UserName,
                        UserID,
                        Mode,
                        MachineName,
                        Key});
            // The returned int is not compared with ProcessBillingID or checked in any way here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RateAdjustmentPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RateAdjustmentPost(int RateAdjustmentBatchID, string UserName, int UserID, int Mode, string Key) {
            // RateAdjustmentBatchID is the same ID that RateAdjustmentBatchUpdate,
            // RateAdjustmentBuildDetail and GetRateAdjustmentDetail take. Passing it is how the
            // caller ties the steps of one batch together.
            object[] results = this.Invoke("RateAdjustmentPost", new object[] {
                        RateAdjustmentBatchID,
                        UserName,
                        UserID,
                        Mode,
                        Key});
            // Unboxing has the same null and type rules as the other int results.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RetroBuild", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RetroBuild(int FacilityID, string UserName, int UserID, System.DateTime RetroDate, string Key) {
            // RetroDate goes out as an XML dateTime, so its DateTimeKind decides whether an offset
            // is written. FacilityID, not a batch ID, selects what is built.
            object[] results = this.Invoke("RetroBuild", new object[] {
                        FacilityID,
                        UserName,
                        UserID,
                        RetroDate,
                        Key});
            // The int result is handed back unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessNAMIPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessNAMIPost(int NAMIBatchID, string UserName, int Mode, string Key) {
            // Unlike the other post calls, this one sends no UserID, only UserName and Mode beside
            // NAMIBatchID.
            object[] results = this.Invoke("ProcessNAMIPost", new object[] {
                        NAMIBatchID,
                        UserName,
                        Mode,
                        Key});
            // The first result element must be a boxed int for this cast to succeed.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessNAMICharges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessNAMICharges(int FacilityID, string UserName, string Key) {
            // This call returns a DataSet rather than an int, so its outcome arrives as rows built
            // from the response.
            object[] results = this.Invoke("ProcessNAMICharges", new object[] {
                        FacilityID,
                        UserName,
                        Key});
            // A null reply casts to a null DataSet instead of throwing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEpisodeInvoice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEpisodeInvoice(int EpisodeID, string Key) {
            // The invoice is selected by EpisodeID alone.
            object[] results = this.Invoke("GetEpisodeInvoice", new object[] {
                        EpisodeID,
                        Key});
            // Each call returns a new DataSet; repeated calls for the same episode do not share
            // one.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetManualAdjustmentAR", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetManualAdjustmentAR(int EpisodeID, int ARInvoiceID, string Key) {
            // EpisodeID and ARInvoiceID are both ints, so swapping them would compile. Zero values
            // are forwarded unchanged, leaving the service to decide what an unset ID means.
            object[] results = this.Invoke("GetManualAdjustmentAR", new object[] {
                        EpisodeID,
                        ARInvoiceID,
                        Key});
            // The result is cast directly from the first element with no check of its tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetManualAdjustmentRateCat", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetManualAdjustmentRateCat(int ARID, string Key) {
            // ARID is the only selector besides Key; the same parameter name appears in
            // CollectionSelectPayment.
            object[] results = this.Invoke("GetManualAdjustmentRateCat", new object[] {
                        ARID,
                        Key});
            // A null reply gives a null DataSet here.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentLedgerPayorSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentLedgerPayorSummary(System.Data.DataSet dsFetch, string Key) {
            // dsFetch carries the query criteria as a whole DataSet. GetResidentLedger takes the
            // same parameter shape under a different action.
            object[] results = this.Invoke("GetResidentLedgerPayorSummary", new object[] {
                        dsFetch,
                        Key});
            // The summary comes back as a separate DataSet; dsFetch itself is not filled or
            // altered by this method.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceChargeIns", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceChargeIns(int EpisodeID, System.DateTime ServiceDate, string Key) {
            // ServiceDate travels as an XML dateTime beside EpisodeID, so its Kind matters as in
            // RetroBuild.
            object[] results = this.Invoke("GetServiceChargeIns", new object[] {
                        EpisodeID,
                        ServiceDate,
                        Key});
            // Rows come only from the response; no filtering happens on this side.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ManualAdjustmentDetailUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ManualAdjustmentDetailUpdate(System.Data.DataSet dsDetail, string Key) {
            // dsDetail is sent whole, and this method leaves its row states as they were.
            object[] results = this.Invoke("ManualAdjustmentDetailUpdate", new object[] {
                        dsDetail,
                        Key});
            // The int result is returned unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionTaskStatusUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionTaskStatusUpdate(int CollectionTaskID, int xCollectionTaskStatusID, int UserID, string Note, string Status, string Key) {
            // CollectionTaskID and xCollectionTaskStatusID lead, then UserID, Note and Status. The
            // first three are all ints, so their order here is the only thing keeping them apart.
            object[] results = this.Invoke("CollectionTaskStatusUpdate", new object[] {
                        CollectionTaskID,
                        xCollectionTaskStatusID,
                        UserID,
                        Note,
                        Status,
                        Key});
            // Unlike most updates, this one returns a DataSet, read from the first result element.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentLedger", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentLedger(System.Data.DataSet dsFetch, string Key) {
            // dsFetch is sent whole as the criteria for the ledger, in the same shape as
            // GetResidentLedgerPayorSummary.
            object[] results = this.Invoke("GetResidentLedger", new object[] {
                        dsFetch,
                        Key});
            // The ledger DataSet is new on each call and may be null if the reply has no value.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBillingPayors", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBillingPayors(int FacilityID, string Key) {
            // Payors are selected by facility alone.
            object[] results = this.Invoke("GetBillingPayors", new object[] {
                        FacilityID,
                        Key});
            // A null reply gives a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessBillingSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessBillingSelect(int FacilityID, string Key) {
            // Billing runs are selected by FacilityID only, with no date range in the request.
            object[] results = this.Invoke("ProcessBillingSelect", new object[] {
                        FacilityID,
                        Key});
            // The cast has the same null behaviour as the other selects.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessBillingInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessBillingInsert(int FacilityID, int InsuranceID, System.DateTime BillingDate, System.DateTime LastServiceDate, System.DateTime CycleStartDate, int EpisodeID, string UserName, int UserID, string Key) {
            // Three DateTime values follow InsuranceID in the order BillingDate, LastServiceDate,
            // CycleStartDate. They share one type, so a misordered array compiles and sends the
            // wrong dates.
            object[] results = this.Invoke("ProcessBillingInsert", new object[] {
                        FacilityID,
                        InsuranceID,
                        BillingDate,
                        LastServiceDate,
                        CycleStartDate,
                        EpisodeID,
                        UserName,
                        UserID,
                        Key});
            // The returned int is handed back unchanged; the proxy does not check it.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessBillingDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessBillingDelete(int ProcessBillingID, string Key) {
            // No result is read, so a completed delete is known only by Invoke returning without
            // an exception.
            this.Invoke("ProcessBillingDelete", new object[] {
                        ProcessBillingID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBillingEdit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBillingEdit(int ProcessBillingID, string Key) {
            // The edit listing is keyed by ProcessBillingID, the same ID the main, post and delete
            // calls take.
            object[] results = this.Invoke("GetBillingEdit", new object[] {
                        ProcessBillingID,
                        Key});
            // A null first element gives a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBillingJournal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBillingJournal(int ProcessBillingID, string Key) {
            // Same key as GetBillingEdit, but a different action name and so a different result
            // from the service.
            object[] results = this.Invoke("GetBillingJournal", new object[] {
                        ProcessBillingID,
                        Key});
            // The journal arrives as its own DataSet, separate from the edit listing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProcessBillingStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProcessBillingStatus(int ProcessID, int ProcessType, string Key) {
            // ProcessID and ProcessType are sent as a pair and are not checked against each other
            // here.
            object[] results = this.Invoke("GetProcessBillingStatus", new object[] {
                        ProcessID,
                        ProcessType,
                        Key});
            // A null reply gives a null DataSet rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PreviewClaim", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] PreviewClaim(int ProcessBillingID, int xClaimFormID, string FunctionName, string ModuleName, string ClassName, string Key) {
            // FunctionName, ModuleName and ClassName are plain strings handed to the service
            // unchanged; the proxy builds nothing from them.
            object[] results = this.Invoke("PreviewClaim", new object[] {
                        ProcessBillingID,
                        xClaimFormID,
                        FunctionName,
                        ModuleName,
                        ClassName,
                        Key});
            // The first element is cast to a string array. A null there passes through this cast
            // as null, so callers should check before indexing.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGenerateClaimSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessGenerateClaimSelect(int FacilityID, string Key) {
            // Claim generation batches are selected by facility alone.
            object[] results = this.Invoke("ProcessGenerateClaimSelect", new object[] {
                        FacilityID,
                        Key});
            // The result is a fresh DataSet per call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGenerateClaimUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessGenerateClaimUpdate(int ProcessGenerateClaimID, int FacilityID, int xClaimFormID, System.DateTime BatchDate, string Notes, string UserName, int UserID, string Key) {
            // Eight values in order. FacilityID and xClaimFormID are both ints, and Notes and
            // UserName are both strings, so a swap would compile without warning.
            object[] results = this.Invoke("ProcessGenerateClaimUpdate", new object[] {
                        ProcessGenerateClaimID,
                        FacilityID,
                        xClaimFormID,
                        BatchDate,
                        Notes,
                        UserName,
                        UserID,
                        Key});
            // The int returned is whatever the service sends; nothing here reads it as an ID or a
            // count.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGenerateClaimDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessGenerateClaimDelete(int ProcessGenerateClaimID, string Key) {
            // The reply is discarded, so success shows only as the absence of an exception.
            this.Invoke("ProcessGenerateClaimDelete", new object[] {
                        ProcessGenerateClaimID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGenerateClaimDetailBuild", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessGenerateClaimDetailBuild(int ProcessGenerateClaimID, int RegenFlag, string UserName, string Key) {
            // RegenFlag is an int forwarded as is. ProcessGenerateClaimPost sends a RegenFlag too,
            // so a caller running both steps supplies it twice.
            object[] results = this.Invoke("ProcessGenerateClaimDetailBuild", new object[] {
                        ProcessGenerateClaimID,
                        RegenFlag,
                        UserName,
                        Key});
            // Unboxing needs an int in the first element.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGenerateClaimDetailSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessGenerateClaimDetailSelect(int ProcessGenerateClaimID, string Key) {
            // The detail is keyed by ProcessGenerateClaimID; this call does not start a build
            // itself.
            object[] results = this.Invoke("ProcessGenerateClaimDetailSelect", new object[] {
                        ProcessGenerateClaimID,
                        Key});
            // A null reply casts to a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGenerateClaimPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessGenerateClaimPost(int ProcessGenerateClaimID, string UserName, int UserID, int TakeControl, int RegenFlag, string Key) {
            // TakeControl and RegenFlag sit side by side as ints, so only their position in this
            // array tells them apart.
            object[] results = this.Invoke("ProcessGenerateClaimPost", new object[] {
                        ProcessGenerateClaimID,
                        UserName,
                        UserID,
                        TakeControl,
                        RegenFlag,
                        Key});
            // The int result passes back unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProcessClaimOmission", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProcessClaimOmission(int FacilityID, string Key) {
            // Omission batches are selected by facility alone.
            object[] results = this.Invoke("GetProcessClaimOmission", new object[] {
                        FacilityID,
                        Key});
            // The cast follows the same null rule as the other selects.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateProcessClaimOmission", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateProcessClaimOmission(int ProcessClaimOmissionID, int FacilityID, int xClaimFormID, System.DateTime BatchDate, System.DateTime StartDate, System.DateTime EndDate, string UserName, string Key) {
            // BatchDate, StartDate and EndDate are sent in that order. Nothing here requires
            // StartDate to be on or before EndDate, so a reversed range reaches the service as
            // given.
            object[] results = this.Invoke("UpdateProcessClaimOmission", new object[] {
                        ProcessClaimOmissionID,
                        FacilityID,
                        xClaimFormID,
                        BatchDate,
                        StartDate,
                        EndDate,
                        UserName,
                        Key});
            // The int result is returned without checking.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteProcessClaimOmission", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteProcessClaimOmission(int ProcessClaimOmissionID, string Key) {
            // No result is read from the reply.
            this.Invoke("DeleteProcessClaimOmission", new object[] {
                        ProcessClaimOmissionID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProcessClaimOmissionDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProcessClaimOmissionDetail(int ProcessClaimOmissionID, string Key) {
            // The omission detail is keyed by ProcessClaimOmissionID.
            object[] results = this.Invoke("GetProcessClaimOmissionDetail", new object[] {
                        ProcessClaimOmissionID,
                        Key});
            // A null first element gives a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateClaimOmissionDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateClaimOmissionDetail(System.Data.DataSet dsDetail, string Key) {
            // dsDetail travels whole and is not modified by this method.
            object[] results = this.Invoke("UpdateClaimOmissionDetail", new object[] {
                        dsDetail,
                        Key});
            // The int result is returned unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessClaimOmissionBatchSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessClaimOmissionBatchSelect(int ProcessClaimOmissionID, string Key) {
            // This select is keyed by the same ProcessClaimOmissionID as the detail calls. The
            // proxy does not require it to run before PostClaimOmission.
            object[] results = this.Invoke("ProcessClaimOmissionBatchSelect", new object[] {
                        ProcessClaimOmissionID,
                        Key});
            // The batch rows arrive as a fresh DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PostClaimOmission", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PostClaimOmission(int ProcessClaimOmissionID, string UserName, int UserID, int TakeControl, string Key) {
            // TakeControl is forwarded as a plain int with no range check.
            object[] results = this.Invoke("PostClaimOmission", new object[] {
                        ProcessClaimOmissionID,
                        UserName,
                        UserID,
                        TakeControl,
                        Key});
            // Unboxing throws if the reply holds no int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionSelectPayment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionSelectPayment(int ARID, int ArchiveData, string Key) {
            // ArchiveData is an int rather than a bool, so any value passes through; which values
            // the service accepts is not checked here.
            object[] results = this.Invoke("CollectionSelectPayment", new object[] {
                        ARID,
                        ArchiveData,
                        Key});
            // A null reply gives a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionDeletePayment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CollectionDeletePayment(int PaymentID, string Key) {
            // The delete returns nothing, so failure can show only as an exception from Invoke.
            this.Invoke("CollectionDeletePayment", new object[] {
                        PaymentID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionUpdatePayment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CollectionUpdatePayment(int PaymentID, decimal Amount, string Code1, string Code2, string Code3, System.DateTime TransDate, string ClaimRef, string Notes, int xPaymentPendStatusID, string CheckNum, string Key) {
            // Amount is a decimal and is written with its scale kept, so 12.50 goes out as 12.50
            // rather than a rounded binary value. The three Code strings, ClaimRef, Notes and
            // CheckNum pass through unvalidated.
            this.Invoke("CollectionUpdatePayment", new object[] {
                        PaymentID,
                        Amount,
                        Code1,
                        Code2,
                        Code3,
                        TransDate,
                        ClaimRef,
                        Notes,
                        xPaymentPendStatusID,
                        CheckNum,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessPaymentCheckCodes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessPaymentCheckCodes(int ProcessPaymentLogID, string Code1, string Code2, string Code3, int PayorID, string Key) {
            // The three Code strings and PayorID follow ProcessPaymentLogID in that order. The
            // strings share a type, so swapping them would compile.
            object[] results = this.Invoke("ProcessPaymentCheckCodes", new object[] {
                        ProcessPaymentLogID,
                        Code1,
                        Code2,
                        Code3,
                        PayorID,
                        Key});
            // The check result comes back as a DataSet rather than a single pass or fail value.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProcessClaimResub", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProcessClaimResub(int FacilityID, string Key) {
            // Resubmission batches are selected by facility alone.
            object[] results = this.Invoke("GetProcessClaimResub", new object[] {
                        FacilityID,
                        Key});
            // The cast has the same null behaviour as the other selects.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateProcessClaimResub", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateProcessClaimResub(int ProcessClaimResubID, int FacilityID, int xClaimFormID, System.DateTime BatchDate, System.DateTime StartDate, System.DateTime EndDate, decimal FromBalance, decimal ToBalance, string UserName, string Key) {
            // FromBalance and ToBalance are decimals sent in that order after the date range.
            // Nothing here requires FromBalance to be at most ToBalance, so 500 and 100 reach the
            // service as given.
            object[] results = this.Invoke("UpdateProcessClaimResub", new object[] {
                        ProcessClaimResubID,
                        FacilityID,
                        xClaimFormID,
                        BatchDate,
                        StartDate,
                        EndDate,
                        FromBalance,
                        ToBalance,
                        UserName,
                        Key});
            // The int result is returned unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteProcessClaimResub", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteProcessClaimResub(int ProcessClaimResubID, string Key) {
            // The reply is not read.
            this.Invoke("DeleteProcessClaimResub", new object[] {
                        ProcessClaimResubID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProcessClaimResubDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProcessClaimResubDetail(int ProcessClaimResubID, string Key) {
            // The resubmission detail is keyed by ProcessClaimResubID.
            object[] results = this.Invoke("GetProcessClaimResubDetail", new object[] {
                        ProcessClaimResubID,
                        Key});
            // A null first element gives a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateClaimResubDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateClaimResubDetail(System.Data.DataSet dsDetail, string Key) {
            // dsDetail is sent whole and left unchanged by this method.
            object[] results = this.Invoke("UpdateClaimResubDetail", new object[] {
                        dsDetail,
                        Key});
            // Unboxing needs an int in the first element.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessClaimResubBatchSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessClaimResubBatchSelect(int ProcessClaimResubID, string Key) {
            // This select shares the ProcessClaimResubID key with the detail and post calls but
            // does not have to precede them.
            object[] results = this.Invoke("ProcessClaimResubBatchSelect", new object[] {
                        ProcessClaimResubID,
                        Key});
            // The batch rows arrive as a new DataSet each call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PostClaimResub", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PostClaimResub(int ProcessClaimResubID, string UserName, int UserID, int TakeControl, string Key) {
            // The argument order matches PostClaimOmission: ID, UserName, UserID, TakeControl,
            // Key.
            object[] results = this.Invoke("PostClaimResub", new object[] {
                        ProcessClaimResubID,
                        UserName,
                        UserID,
                        TakeControl,
                        Key});
            // The int result passes back unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessMedicaidVoidSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessMedicaidVoidSelect(int FacilityID, string Key) {
            // Medicaid void batches are selected by facility alone.
            object[] results = this.Invoke("ProcessMedicaidVoidSelect", new object[] {
                        FacilityID,
                        Key});
            // A null reply casts to a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessMedicaidVoidUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessMedicaidVoidUpdate(int ProcessMedicaidVoidID, int FacilityID, int xClaimFormID, System.DateTime BatchDate, System.DateTime BeginDate, System.DateTime EndDate, decimal FromBalance, decimal ToBalance, string UserName, string Key) {
            // The fields follow UpdateProcessClaimResub, but the range start is named BeginDate.
            // Wrapped style names each element after its parameter, so the service receives an
            // element called BeginDate, not StartDate.
            object[] results = this.Invoke("ProcessMedicaidVoidUpdate", new object[] {
                        ProcessMedicaidVoidID,
                        FacilityID,
                        xClaimFormID,
                        BatchDate,
                        BeginDate,
                        EndDate,
                        FromBalance,
                        ToBalance,
                        UserName,
                        Key});
            // The int result is returned without checking.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessMedicaidVoidDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessMedicaidVoidDelete(int ProcessMedicaidVoidID, string Key) {
            // No result is read, so success shows only as Invoke returning.
            this.Invoke("ProcessMedicaidVoidDelete", new object[] {
                        ProcessMedicaidVoidID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessMedicaidVoidDetailSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessMedicaidVoidDetailSelect(int ProcessMedicaidVoidID, string Key) {
            // The detail is keyed by ProcessMedicaidVoidID.
            object[] results = this.Invoke("ProcessMedicaidVoidDetailSelect", new object[] {
                        ProcessMedicaidVoidID,
                        Key});
            // A null first element gives a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessMedicaidVoidDetailUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessMedicaidVoidDetailUpdate(System.Data.DataSet dsDetail, string Key) {
            // dsDetail travels whole and this method leaves its rows untouched.
            object[] results = this.Invoke("ProcessMedicaidVoidDetailUpdate", new object[] {
                        dsDetail,
                        Key});
            // Unboxing throws if the reply holds no int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessMedicaidVoidPostSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessMedicaidVoidPostSelect(int ProcessMedicaidVoidID, string Key) {
            // This is a separate select before the post call. The proxy does not require it to run
            // before ProcessMedicaidVoidPost.
            object[] results = this.Invoke("ProcessMedicaidVoidPostSelect", new object[] {
                        ProcessMedicaidVoidID,
                        Key});
            // The rows come back as a fresh DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessMedicaidVoidPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessMedicaidVoidPost(int ProcessMedicaidVoidID, string UserName, int UserID, int TakeControl, string Key) {
            // TakeControl is forwarded as a plain int, in the same position as in the other post
            // calls.
            object[] results = this.Invoke("ProcessMedicaidVoidPost", new object[] {
                        ProcessMedicaidVoidID,
                        UserName,
                        UserID,
                        TakeControl,
                        Key});
            // The int result passes back unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGroupChargeSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessGroupChargeSelect(int FacilityID, string Key) {
            // Group charge batches are selected by facility alone.
            object[] results = this.Invoke("ProcessGroupChargeSelect", new object[] {
                        FacilityID,
                        Key});
            // The cast has the same null behaviour as the other selects.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGroupChargeUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessGroupChargeUpdate(int ProcessGroupChargeID, int FacilityID, int NumTrans, System.DateTime BatchDate, System.DateTime ServiceDate, string Notes, string UserName, string Key) {
            // NumTrans is an int passed unchanged, and BatchDate comes before ServiceDate. Both
            // dates are DateTime values, so their order in this array is what keeps them apart.
            object[] results = this.Invoke("ProcessGroupChargeUpdate", new object[] {
                        ProcessGroupChargeID,
                        FacilityID,
                        NumTrans,
                        BatchDate,
                        ServiceDate,
                        Notes,
                        UserName,
                        Key});
            // The int result is returned without checking.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGroupChargeDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessGroupChargeDelete(int ProcessGroupChargeID, string Key) {
            // The reply is discarded.
            this.Invoke("ProcessGroupChargeDelete", new object[] {
                        ProcessGroupChargeID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGroupChargeDetailSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessGroupChargeDetailSelect(int ProcessGroupChargeID, string Key) {
            // The detail is keyed by ProcessGroupChargeID.
            object[] results = this.Invoke("ProcessGroupChargeDetailSelect", new object[] {
                        ProcessGroupChargeID,
                        Key});
            // A null first element gives a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGroupChargeDetailUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessGroupChargeDetailUpdate(System.Data.DataSet dsDetail, string Key) {
            // dsDetail is sent whole and is not changed by this method.
            object[] results = this.Invoke("ProcessGroupChargeDetailUpdate", new object[] {
                        dsDetail,
                        Key});
            // Unboxing needs an int in the first element.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGroupChargePostSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessGroupChargePostSelect(int ProcessGroupChargeID, string Key) {
            // This select shares the ProcessGroupChargeID key with the post call but is not
            // required before it.
            object[] results = this.Invoke("ProcessGroupChargePostSelect", new object[] {
                        ProcessGroupChargeID,
                        Key});
            // The rows arrive as a new DataSet each call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessGroupChargePost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessGroupChargePost(int ProcessGroupChargeID, string UserName, int UserID, int TakeControl, string Key) {
            // The argument order matches the other post calls: ID, UserName, UserID, TakeControl,
            // Key.
            object[] results = this.Invoke("ProcessGroupChargePost", new object[] {
                        ProcessGroupChargeID,
                        UserName,
                        UserID,
                        TakeControl,
                        Key});
            // The int result passes back unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRateAdjustmentBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRateAdjustmentBatch(int FacilityID, string Key) {
            // Rate adjustment batches are selected by facility alone.
            object[] results = this.Invoke("GetRateAdjustmentBatch", new object[] {
                        FacilityID,
                        Key});
            // A null reply casts to a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RateAdjustmentBatchUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RateAdjustmentBatchUpdate(int RateAdjustmentBatchID, int FacilityID, int InsuranceID, System.DateTime TransDate, System.DateTime BeginDate, System.DateTime EndDate, decimal Amount, string Notes, string UserName, string Key) {
            // InsuranceID follows FacilityID. TransDate, BeginDate and EndDate are three DateTime
            // values in that order, and Amount is a decimal written with its scale kept.
            object[] results = this.Invoke("RateAdjustmentBatchUpdate", new object[] {
                        RateAdjustmentBatchID,
                        FacilityID,
                        InsuranceID,
                        TransDate,
                        BeginDate,
                        EndDate,
                        Amount,
                        Notes,
                        UserName,
                        Key});
            // The int result is returned without checking.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RateAdjustmentBatchDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RateAdjustmentBatchDelete(int RateAdjustmentBatchID, string Key) {
            // No result is read from the reply.
            this.Invoke("RateAdjustmentBatchDelete", new object[] {
                        RateAdjustmentBatchID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RateAdjustmentBuildDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RateAdjustmentBuildDetail(int RateAdjustmentBatchID, string Key) {
            // This call returns only an int; the detail it concerns is read separately with
            // GetRateAdjustmentDetail.
            object[] results = this.Invoke("RateAdjustmentBuildDetail", new object[] {
                        RateAdjustmentBatchID,
                        Key});
            // Unboxing throws if the reply holds no int.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRateAdjustmentDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRateAdjustmentDetail(int RateAdjustmentBatchID, string Key) {
            // The detail is keyed by RateAdjustmentBatchID, the same ID sent to the update, build,
            // delete and post calls.
            object[] results = this.Invoke("GetRateAdjustmentDetail", new object[] {
                        RateAdjustmentBatchID,
                        Key});
            // A null first element gives a null DataSet, and each call returns a new one.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
