/*
 * Forwards payment log and payment detail requests to the Billing SOAP service. Each method puts
 * its arguments into an object array in parameter order, calls the inherited Invoke with its own
 * name, and unpacks element 0 of the reply as a DataSet or an int. Most calls are keyed by
 * ProcessPaymentLogID, which links the log row to its standard detail, by-episode detail, GL
 * detail, post view and post calls. Key is always the last value sent.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the payment batches (PanelPaymentBatch, its standard and by-episode detail, post and finish) call: a partial piece of the generated Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPaymentLog(int FacilityID, string Key) {
            // Rows are selected by FacilityID. Each row's ProcessPaymentLogID is the key the
            // detail, GL and post calls below take.
            object[] results = this.Invoke("GetPaymentLog", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertProcessPaymentLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertProcessPaymentLog(System.Data.DataSet dsPaymentLog, string Key) {
            // The log row is sent as a whole serialized DataSet, schema included. The reply is
            // only the int that comes back as element 0.
            object[] results = this.Invoke("InsertProcessPaymentLog", new object[] {
                        dsPaymentLog,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteProcessPaymentLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteProcessPaymentLog(int ProcessPaymentLogID, string Key) {
            // Deletes by the log id alone. The int reply is passed back to the caller unchanged.
            object[] results = this.Invoke("DeleteProcessPaymentLog", new object[] {
                        ProcessPaymentLogID,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPaymentDetail(int ProcessPaymentLogID, string Key) {
            // This call and GetPaymentDetailEpisode send the same two values and differ only in
            // the web method name. Renaming either one would route the request to the other
            // operation.
            object[] results = this.Invoke("GetPaymentDetail", new object[] {
                        ProcessPaymentLogID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentDetailEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPaymentDetailEpisode(int ProcessPaymentLogID, string Key) {
            // The episode view is fetched by the same ProcessPaymentLogID as the standard detail.
            object[] results = this.Invoke("GetPaymentDetailEpisode", new object[] {
                        ProcessPaymentLogID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentDetailEpisodeCharge", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPaymentDetailEpisodeCharge(int EpisodeID, int DateType, System.DateTime BeginDate, System.DateTime EndDate, int ServiceID, int PayorID, int ExcludeMedicaid, int ExcludeMedicare, int ShowZero, string Key) {
            // Ten values go in signature order. ExcludeMedicaid, ExcludeMedicare and ShowZero are
            // plain ints, passed through without checking. For example, a call with (12, 1, begin,
            // end, 0, 0, 1, 1, 0, key) produces ten child elements in exactly that sequence.
            object[] results = this.Invoke("GetPaymentDetailEpisodeCharge", new object[] {
                        EpisodeID,
                        DateType,
                        BeginDate,
                        EndDate,
                        ServiceID,
                        PayorID,
                        ExcludeMedicaid,
                        ExcludeMedicare,
                        ShowZero,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentPayors", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPaymentPayors(string Key) {
            // Key is the only argument, so the request array holds a single element.
            object[] results = this.Invoke("GetPaymentPayors", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePaymentDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePaymentDetail(int ProcessPaymentLogID, string UserName, int UserID, int OverrideUser, System.Data.DataSet dsPaymentDetail, string Key) {
            // OverrideUser and the detail DataSet travel together with the user fields. The whole
            // DataSet is serialized into the request, so its size tracks the number of rows sent.
            object[] results = this.Invoke("UpdatePaymentDetail", new object[] {
                        ProcessPaymentLogID,
                        UserName,
                        UserID,
                        OverrideUser,
                        dsPaymentDetail,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePaymentDetailAppend", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePaymentDetailAppend(int ProcessPaymentLogID, string UserName, int UserID, int OverrideUser, System.Data.DataSet dsPaymentDetail, string Key) {
            // The argument list is identical to UpdatePaymentDetail. Only the name string and SOAP
            // action tell the service to append rather than update, so both must stay tied to this
            // method's name.
            object[] results = this.Invoke("UpdatePaymentDetailAppend", new object[] {
                        ProcessPaymentLogID,
                        UserName,
                        UserID,
                        OverrideUser,
                        dsPaymentDetail,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentDetailGL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPaymentDetailGL(int ProcessPaymentLogID, string Key) {
            // GL rows come back in their own DataSet, separate from the payment detail.
            object[] results = this.Invoke("GetPaymentDetailGL", new object[] {
                        ProcessPaymentLogID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePaymentDetailGL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePaymentDetailGL(int ProcessPaymentLogID, System.Data.DataSet dsPaymentGLDetail, string Key) {
            // Sends the log id and the GL DataSet as separate parts, with the id first. The order
            // matters because Invoke maps array entries to parameters by position.
            object[] results = this.Invoke("UpdatePaymentDetailGL", new object[] {
                        ProcessPaymentLogID,
                        dsPaymentGLDetail,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPaymentDetailPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPaymentDetailPost(int ProcessPaymentLogID, string Key) {
            // Returns the view of the log used by PostProcessPayment, fetched by the same id.
            object[] results = this.Invoke("GetPaymentDetailPost", new object[] {
                        ProcessPaymentLogID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PostProcessPayment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PostProcessPayment(int ProcessPaymentLogID, string UserName, int UserID, int TakeControl, string Key) {
            // Has the same five-value shape as ProcessManualARPost. Unboxing element 0 to int
            // throws rather than yielding 0 when the reply is empty.
            object[] results = this.Invoke("PostProcessPayment", new object[] {
                        ProcessPaymentLogID,
                        UserName,
                        UserID,
                        TakeControl,
                        Key});
            return ((int)(results[0]));
        }
        
    }
}
