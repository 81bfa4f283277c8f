/*
 * Forwards manual adjustment batch requests to the Billing SOAP service. Each method puts its
 * arguments in parameter order into an object array and calls the inherited Invoke with its own
 * name. Value-returning methods unpack element 0 of the reply. The batch header is sent as
 * separate fields and returns an int, the detail is read as a DataSet, and the two delete calls
 * return nothing at all.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the manual adjustment batches call: a partial piece of the generated Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetManualAdjustmentBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetManualAdjustmentBatch(int FacilityID, string Key) {
            // The name string passed to Invoke must equal this method's name, because Invoke uses
            // it to find the attribute data that shapes the request.
            object[] results = this.Invoke("GetManualAdjustmentBatch", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ManualAdjustmentBatchUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ManualAdjustmentBatchUpdate(int ProcessManualAdjustmentID, int FacilityID, int BatchType, System.DateTime BatchEntryDate, int TotalAdjustments, decimal TotalAmount, string Notes, string UserName, string Key) {
            // Nine values go in signature order. BatchType and TotalAdjustments are plain ints,
            // TotalAmount a decimal, and BatchEntryDate an XML date-time. A value moved in this
            // array would be sent under the wrong element name.
            object[] results = this.Invoke("ManualAdjustmentBatchUpdate", new object[] {
                        ProcessManualAdjustmentID,
                        FacilityID,
                        BatchType,
                        BatchEntryDate,
                        TotalAdjustments,
                        TotalAmount,
                        Notes,
                        UserName,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ManualAdjustmentBatchDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ManualAdjustmentBatchDelete(int ProcessManualAdjustmentID, string Key) {
            // The reply array is discarded. As a void web method it only reports trouble by an
            // exception from Invoke, for example a SoapException when the service returns a fault.
            this.Invoke("ManualAdjustmentBatchDelete", new object[] {
                        ProcessManualAdjustmentID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetManualAdjustmentDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetManualAdjustmentDetail(int ProcessManualAdjustmentID, string Key) {
            // The detail rows are selected by the same ProcessManualAdjustmentID that
            // ManualAdjustmentBatchUpdate and ManualAdjustmentPost take.
            object[] results = this.Invoke("GetManualAdjustmentDetail", new object[] {
                        ProcessManualAdjustmentID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ManualAdjustmentDetailDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ManualAdjustmentDetailDelete(int ProcessManualAdjustmentDetailID, string Key) {
            // Takes the detail row's own id, not the batch id. As with the batch delete, nothing
            // is returned, so success is known only by the absence of an exception.
            this.Invoke("ManualAdjustmentDetailDelete", new object[] {
                        ProcessManualAdjustmentDetailID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ManualAdjustmentPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ManualAdjustmentPost(int ProcessManualAdjustmentID, string UserName, int UserID, int TakeControl, string Key) {
            // Has the same argument shape as ProcessManualARPost. Unboxing element 0 to int throws
            // if the reply has no value, so a missing result is never read as 0.
            object[] results = this.Invoke("ManualAdjustmentPost", new object[] {
                        ProcessManualAdjustmentID,
                        UserName,
                        UserID,
                        TakeControl,
                        Key});
            return ((int)(results[0]));
        }
    }
}
