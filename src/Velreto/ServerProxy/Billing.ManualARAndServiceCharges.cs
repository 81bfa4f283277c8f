/*
 * Forwards manual AR batch, manual AR detail and service charge requests to the Billing SOAP
 * service, with one web method per public method. Every method does the same three steps. It packs
 * its arguments into an object array in the order of its parameter list, passes that array with
 * its own name to the inherited Invoke, and unpacks element 0 of the reply. The reply is either a
 * DataSet of rows or an int result. The methods share no fields, and Key is always the last value
 * sent.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the manual AR, service charge and import charge batches call: a partial piece of the generated Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessManualARSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessManualARSelect(int FacilityID, string Key) {
            // Invoke finds this method's SOAP description by the name string, so the string must
            // match the C# method name exactly. The array is matched to the parameters by
            // position, so FacilityID becomes the first child element of the request and Key the
            // second.
            object[] results = this.Invoke("ProcessManualARSelect", new object[] {
                        FacilityID,
                        Key});
            // Element 0 of the reply array is the web method's return value. A reply of any type
            // other than DataSet throws InvalidCastException here instead of being passed on.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessManualARUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessManualARUpdate(int ProcessManualARID, int FacilityID, System.DateTime BatchDate, int NumTrans, int Units, int Quantity, decimal TotalAmount, string Notes, string UserName, string Key) {
            // All ten values go out in signature order. If one were moved in the array, its value
            // would be serialized under the wrong element name, for example Units sent as
            // NumTrans, with no error on the client side.
            object[] results = this.Invoke("ProcessManualARUpdate", new object[] {
                        ProcessManualARID,
                        FacilityID,
                        BatchDate,
                        NumTrans,
                        Units,
                        Quantity,
                        TotalAmount,
                        Notes,
                        UserName,
                        Key});
            // Unboxing to int throws NullReferenceException if the reply has no value and
            // InvalidCastException if it has another type. A bad reply therefore never becomes a
            // silent 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessManualARDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessManualARDelete(int ProcessManualARID, string Key) {
            // Only the batch id and Key are sent. Whether the batch's detail rows go too is
            // decided by the service, not here.
            object[] results = this.Invoke("ProcessManualARDelete", new object[] {
                        ProcessManualARID,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessManualARDetailSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessManualARDetailSelect(int ProcessManualARID, string Key) {
            // The rows come back keyed by the header id that ProcessManualARSelect and
            // ProcessManualARUpdate deal in.
            object[] results = this.Invoke("ProcessManualARDetailSelect", new object[] {
                        ProcessManualARID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessManualARDetailUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessManualARDetailUpdate(System.Data.DataSet dsDetail, string Key) {
            // The whole DataSet is serialized into the request body, schema and row states
            // included, so the message grows with every detail row it carries.
            object[] results = this.Invoke("ProcessManualARDetailUpdate", new object[] {
                        dsDetail,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessManualARDetailDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessManualARDetailDelete(int ProcessManualARDetailID, string Key) {
            // Deletes a single detail row by its own id, not by the header id used by the other
            // detail calls.
            object[] results = this.Invoke("ProcessManualARDetailDelete", new object[] {
                        ProcessManualARDetailID,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessManualARInsuranceSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessManualARInsuranceSelect(int EpisodeID, System.DateTime BillDate, string Key) {
            // BillDate is sent as an XML date-time value together with EpisodeID. No batch id is
            // involved, so this call can be made before any batch exists.
            object[] results = this.Invoke("ProcessManualARInsuranceSelect", new object[] {
                        EpisodeID,
                        BillDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessManualARPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessManualARPost(int ProcessManualARID, string UserName, int UserID, int TakeControl, string Key) {
            // UserName and UserID are both sent. TakeControl is a plain int, so any value the
            // caller chooses reaches the service unchanged.
            object[] results = this.Invoke("ProcessManualARPost", new object[] {
                        ProcessManualARID,
                        UserName,
                        UserID,
                        TakeControl,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceChargeBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceChargeBatch(int FacilityID, string Key) {
            // Same shape as ProcessManualARSelect: the rows are selected by facility, and each
            // row's BatchID is what the single-batch, detail, delete and post calls below take.
            object[] results = this.Invoke("GetServiceChargeBatch", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceChargeBatchSingle", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceChargeBatchSingle(int BatchID, string Key) {
            // Differs from GetServiceChargeBatch only in sending a BatchID instead of a
            // FacilityID. The result is still a DataSet, so callers read its tables even when it
            // holds one batch.
            object[] results = this.Invoke("GetServiceChargeBatchSingle", new object[] {
                        BatchID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServiceChargeBatchUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ServiceChargeBatchUpdate(System.Data.DataSet dsBatch, string Key) {
            // Unlike ProcessManualARUpdate, which sends header fields one by one, the service
            // charge header travels as a whole DataSet.
            object[] results = this.Invoke("ServiceChargeBatchUpdate", new object[] {
                        dsBatch,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServiceChargeBatchDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ServiceChargeBatchDelete(int BatchID, string UserName, int OverRideUser, string Key) {
            // Sends BatchID, UserName, OverRideUser and Key in that order. For example, a call
            // with (7, name, 1, key) produces four child elements under a ServiceChargeBatchDelete
            // element.
            object[] results = this.Invoke("ServiceChargeBatchDelete", new object[] {
                        BatchID,
                        UserName,
                        OverRideUser,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceChargeDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceChargeDetail(int BatchID, string Key) {
            // Rows are fetched by BatchID. The ServiceChargeDetailID of each row is what
            // ServiceChargeDetailDelete takes.
            object[] results = this.Invoke("GetServiceChargeDetail", new object[] {
                        BatchID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServiceChargeDetailUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ServiceChargeDetailUpdate(System.Data.DataSet dsDetail, string Key) {
            // Like ServiceChargeBatchUpdate, the rows go as one serialized DataSet, and the int
            // reply is all the caller gets back.
            object[] results = this.Invoke("ServiceChargeDetailUpdate", new object[] {
                        dsDetail,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServiceChargeDetailDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ServiceChargeDetailDelete(int ServiceChargeDetailID, string UserName, int OverRideUser, string Key) {
            // Carries the same UserName and OverRideUser pair as the batch delete and post calls,
            // here aimed at one detail row.
            object[] results = this.Invoke("ServiceChargeDetailDelete", new object[] {
                        ServiceChargeDetailID,
                        UserName,
                        OverRideUser,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServiceChargeBatchPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ServiceChargeBatchPost(int BatchID, string UserName, int OverRideUser, string Key) {
            // The argument list is the same as ServiceChargeBatchDelete. Only the name string and
            // the SOAP action tell the service to post rather than delete, so both must stay in
            // step with the method name.
            object[] results = this.Invoke("ServiceChargeBatchPost", new object[] {
                        BatchID,
                        UserName,
                        OverRideUser,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServiceChargeDetailHCPCSServiceCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetServiceChargeDetailHCPCSServiceCode(string HCPCSCode, System.DateTime ServiceDate, string Key) {
            // HCPCSCode is sent as the string the caller gives, with no trimming or case change
            // here. ServiceDate goes with it as an XML date-time.
            object[] results = this.Invoke("GetServiceChargeDetailHCPCSServiceCode", new object[] {
                        HCPCSCode,
                        ServiceDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
