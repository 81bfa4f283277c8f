/*
 * Synchronous web-method wrappers for the general-ledger batch steps. Every method packs its
 * arguments, in declared order, into an object array and hands it to Invoke with the operation
 * name. Methods that return a value read element 0 of the returned array and cast it to the
 * declared type. Every call sends Key as its last argument. Nothing here enforces an order of
 * calls; that order is left to the callers.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the Create GL batch (PanelCreateGL, PanelCreateGLPost) calls: a partial piece of the generated Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLBatchExport_Lock", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GLBatchExport_Lock(int ProcessGLBatchID, int Lock, string Key) {
            // Invoke maps array items to request elements by position, so reordering this array
            // would send values under the wrong names. Lock is passed as an int, not a bool. No
            // result is read.
            this.Invoke("GLBatchExport_Lock", new object[] {
                        ProcessGLBatchID,
                        Lock,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLRequestProcess", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GLRequestProcess(int UserID, int FacilityID, System.DateTime ProcessDate, string Key) {
            // The four values must stay in signature order: UserID, FacilityID, ProcessDate, then
            // Key.
            object[] results = this.Invoke("GLRequestProcess", new object[] {
                        UserID,
                        FacilityID,
                        ProcessDate,
                        Key});
            // Unboxes the first response element. A value that is not a boxed int throws
            // InvalidCastException here instead of returning a number.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLCreateBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GLCreateBatch(int InterfaceType, System.DateTime GLDate, string UserName, int UserID, int FacilityID, string Key) {
            // Both UserName and UserID are sent, six values in all; their positions must match the
            // parameter list.
            object[] results = this.Invoke("GLCreateBatch", new object[] {
                        InterfaceType,
                        GLDate,
                        UserName,
                        UserID,
                        FacilityID,
                        Key});
            // Same int unboxing as the other integer-returning calls here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLPostedBatchSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GLPostedBatchSelect(int FacilityID, string Key) {
            // The request carries only the facility and Key.
            object[] results = this.Invoke("GLPostedBatchSelect", new object[] {
                        FacilityID,
                        Key});
            // A reference cast, so a null first element comes back as null rather than throwing.
            // Callers should check for null before reading tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLBatchBillingSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GLBatchBillingSelect(int ProcessGLID, string Key) {
            // Takes ProcessGLID, whereas the lock call names its id ProcessGLBatchID; the
            // parameter names are kept exactly as they appear.
            object[] results = this.Invoke("GLBatchBillingSelect", new object[] {
                        ProcessGLID,
                        Key});
            // Null passes through the DataSet cast unchanged.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLBatchRFSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GLBatchRFSelect(int ProcessGLID, string Key) {
            // Shares its argument shape with GLBatchBillingSelect, so the operation name is the
            // only thing that picks the query.
            object[] results = this.Invoke("GLBatchRFSelect", new object[] {
                        ProcessGLID,
                        Key});
            // Null passes through the DataSet cast unchanged here as well.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLPostBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GLPostBatch(int ProcessGLID, int UserID, string Key) {
            // UserID travels with the batch id so the service receives who posted it.
            object[] results = this.Invoke("GLPostBatch", new object[] {
                        ProcessGLID,
                        UserID,
                        Key});
            // Unboxes the int result and throws if element 0 is not an int.
            return ((int)(results[0]));
        }
    }
}
