/*
 * Client-side calls for the ResidentFund SOAP service, covering fund batches and their details and
 * postings, interest batches, fund types, 1099 interest processing and import posting. Each method
 * is a synchronous wrapper: it places its arguments in an object array in signature order, passes
 * that array to the inherited SoapHttpClientProtocol.Invoke under the method's own name, and
 * unboxes the first result element. Reads return a DataSet, writes return an int, and the
 * Build1099, Process1099IntPost and PostImportResidentFund calls return nothing. No state is kept
 * between calls beyond what the client instance carries, so any required order between calls is up
 * to the caller and the server.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class ResidentFund {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFund_Information", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFund_Information(int OrgUnitID, int EpisodeID, int ViewAllEpisodes, string key) {
            // Invoke finds this method's SOAP settings by the string name, so the string must stay
            // equal to the C# method name. The parameter names, including the lowercase key,
            // become the element names of the wrapped request.
            object[] results = this.Invoke("GetResidentFund_Information", new object[] {
                        OrgUnitID,
                        EpisodeID,
                        ViewAllEpisodes,
                        key});
            // A null first result element yields a null DataSet, so code that reads its Tables
            // must allow for that.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFund_DetailNotes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFund_DetailNotes(int FundDetailID, string key) {
            // FundDetailID is sent as-is with no range check on the client, so zero or negative
            // values reach the server unchanged.
            object[] results = this.Invoke("GetResidentFund_DetailNotes", new object[] {
                        FundDetailID,
                        key});
            // As with the other reads, a returned object of another type throws
            // InvalidCastException here, only after the request has already completed.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFund_Batch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFund_Batch(int OrgUnitID, string key) {
            // Only the org unit and key are sent, so the server alone decides which batches come
            // back.
            object[] results = this.Invoke("GetResidentFund_Batch", new object[] {
                        OrgUnitID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResidentFund_Batch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetResidentFund_Batch(System.Data.DataSet ds, string key) {
            // The DataSet is serialized into the request when Invoke runs. Rows edited after the
            // call are not sent, and nothing the server changes is written back into ds.
            object[] results = this.Invoke("SetResidentFund_Batch", new object[] {
                        ds,
                        key});
            // Unboxing to int throws if the deserialized value is null or not an int; what the
            // number signifies is decided by the server.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteResidentFund_Batch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteResidentFund_Batch(int FundBatchID, string key) {
            // A server fault surfaces as a SoapException thrown from Invoke, so in that case no
            // int is returned at all.
            object[] results = this.Invoke("DeleteResidentFund_Batch", new object[] {
                        FundBatchID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResidentFundBatchStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetResidentFundBatchStatus(int FundBatchID, string UserName, int UserID, int Process, string key) {
            // Because the array is untyped, swapping UserName and UserID would still compile and
            // would fail only when Invoke serializes the request.
            object[] results = this.Invoke("SetResidentFundBatchStatus", new object[] {
                        FundBatchID,
                        UserName,
                        UserID,
                        Process,
                        key});
            // Process is passed through unchanged as an int; the server's int reply is unboxed and
            // returned.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFund_Detail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFund_Detail(int FundBatchID, int OrgUnitID, string key) {
            // FundBatchID precedes OrgUnitID in both the signature and the array, and keeping the
            // two aligned is what puts each value in the right request element.
            object[] results = this.Invoke("GetResidentFund_Detail", new object[] {
                        FundBatchID,
                        OrgUnitID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResidentFund_Detail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetResidentFund_Detail(System.Data.DataSet ds, string key) {
            // As with SetResidentFund_Batch, ds is serialized at call time and is not updated from
            // the reply; only the int comes back.
            object[] results = this.Invoke("SetResidentFund_Detail", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFund_Post", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFund_Post(int FundBatchID, string key) {
            // Reads by FundBatchID alone, with no org unit sent.
            object[] results = this.Invoke("GetResidentFund_Post", new object[] {
                        FundBatchID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResidentFund_Post", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetResidentFund_Post(System.Data.DataSet ds, string key) {
            // Sends the whole DataSet plus key; the int reply is whatever the server reports for
            // the post.
            object[] results = this.Invoke("SetResidentFund_Post", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFundBatchReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFundBatchReport(int FundBatchID, string key) {
            // The request carries only the batch identifier and key, with no date or layout
            // options, so the shape of the returned report is set entirely by the server.
            object[] results = this.Invoke("GetResidentFundBatchReport", new object[] {
                        FundBatchID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFund_Interest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFund_Interest(int OrgUnitID, string key) {
            // Has the same OrgUnitID-plus-key shape as GetResidentFund_Batch and
            // GetResidentFund_FundType and differs only in the operation name sent.
            object[] results = this.Invoke("GetResidentFund_Interest", new object[] {
                        OrgUnitID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResidentFund_Interest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetResidentFund_Interest(System.Data.DataSet ds, string key) {
            // ds is serialized when Invoke runs, so later edits to it are not sent.
            object[] results = this.Invoke("SetResidentFund_Interest", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteResidentFund_Interest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteResidentFund_Interest(int FundInterestBatchID, string key) {
            // FundInterestBatchID, not FundBatchID, is the identifier here, so interest batches
            // are addressed separately from fund batches.
            object[] results = this.Invoke("DeleteResidentFund_Interest", new object[] {
                        FundInterestBatchID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResidentFundInterestBatchStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetResidentFundInterestBatchStatus(int FundInterestBatchID, string UserName, int UserID, int Process, string key) {
            // Mirrors SetResidentFundBatchStatus with FundInterestBatchID first, and the same
            // positional order of UserName, UserID and Process applies.
            object[] results = this.Invoke("SetResidentFundInterestBatchStatus", new object[] {
                        FundInterestBatchID,
                        UserName,
                        UserID,
                        Process,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFund_InterestBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFund_InterestBatch(int FundInterestBatchID, string key) {
            // Fetches one interest batch by its identifier; a null reply passes through as a null
            // DataSet.
            object[] results = this.Invoke("GetResidentFund_InterestBatch", new object[] {
                        FundInterestBatchID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFundInterestReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFundInterestReport(System.Data.DataSet ds, int OrgUnitID, string key) {
            // Unlike most reads, this one sends a DataSet as input together with OrgUnitID, so the
            // request grows with the rows held in ds.
            object[] results = this.Invoke("GetResidentFundInterestReport", new object[] {
                        ds,
                        OrgUnitID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResidentFund_InterestPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetResidentFund_InterestPost(System.Data.DataSet ds, int OrgUnitID, string key) {
            // ds comes first, then OrgUnitID, then key, and the int reply is unboxed and returned.
            object[] results = this.Invoke("SetResidentFund_InterestPost", new object[] {
                        ds,
                        OrgUnitID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentFund_FundType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentFund_FundType(int OrgUnitID, string key) {
            // Reads the fund types for one org unit, using the same two-argument request shape as
            // the other org-unit reads.
            object[] results = this.Invoke("GetResidentFund_FundType", new object[] {
                        OrgUnitID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Process1099IntInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Process1099IntInsert(int Year, int UserID, string UserName, int OrgUnitID, int FundID, decimal MinIntAmount, int SortOrder, string key) {
            // Eight arguments are sent in signature order. MinIntAmount is a decimal and is
            // serialized as an XML decimal, so the client does no rounding through double. Here
            // UserID comes before UserName.
            object[] results = this.Invoke("Process1099IntInsert", new object[] {
                        Year,
                        UserID,
                        UserName,
                        OrgUnitID,
                        FundID,
                        MinIntAmount,
                        SortOrder,
                        key});
            // Unboxed to int, so a null or non-int value throws here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Process1099IntSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Process1099IntSelect(int Process1099IntBatchID, string key) {
            // Process1099IntBatchID is the only selector, and nothing in this code links it to the
            // value returned by Process1099IntInsert.
            object[] results = this.Invoke("Process1099IntSelect", new object[] {
                        Process1099IntBatchID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Build1099ElectronicFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Build1099ElectronicFile(int Process1099IntBatchID, int OrgUnitID, string key) {
            // There is no return value and the results array is discarded, so success shows only
            // as the absence of an exception from Invoke.
            this.Invoke("Build1099ElectronicFile", new object[] {
                        Process1099IntBatchID,
                        OrgUnitID,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Build1099PaperFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Build1099PaperFile(int Process1099IntBatchID, int OrgUnitID, string key) {
            // Takes the same arguments as Build1099ElectronicFile and differs only in the
            // operation name; nothing is returned to the caller.
            this.Invoke("Build1099PaperFile", new object[] {
                        Process1099IntBatchID,
                        OrgUnitID,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Process1099IntPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Process1099IntPost(int Process1099IntBatchID, string key) {
            // Returns nothing, but a server fault still raises a SoapException from Invoke.
            this.Invoke("Process1099IntPost", new object[] {
                        Process1099IntBatchID,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PostImportResidentFund", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PostImportResidentFund(System.Data.DataSet ds, int UserID, string UserName, string key) {
            // The DataSet, UserID, UserName and key are sent in that order. UserID precedes
            // UserName here, the reverse of SetResidentFundBatchStatus.
            this.Invoke("PostImportResidentFund", new object[] {
                        ds,
                        UserID,
                        UserName,
                        key});
        }
    }
}
