/*
 * Client-side calls for retro billing and imported charges. Each public method packs its arguments
 * into an object array, sends it through Invoke as a wrapped document/literal SOAP request named
 * after the method, and blocks until the reply arrives. Element 0 of the returned array is then
 * cast to the declared return type, which is either a DataSet or an int. No state is kept between
 * calls, so the methods can run in any order, and Key is always sent as the last parameter.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods retro billing and import charges call: a partial piece of the generated Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RetroInvalidSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RetroInvalidSelect(int FacilityID, string Key) {
            // Invoke serializes this array by position against this method's parameter list, so
            // the element order must stay identical to the signature. A SOAP fault from the server
            // surfaces here as a SoapException.
            object[] results = this.Invoke("RetroInvalidSelect", new object[] {
                        FacilityID,
                        Key});
            // With the wrapped style the single return value comes back as element 0, and a reply
            // of another type fails this cast with an InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RetroSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RetroSelect(int BillingBatchID, string Key) {
            // Same call shape as RetroInvalidSelect, except that the server receives a billing
            // batch id instead of a facility id.
            object[] results = this.Invoke("RetroSelect", new object[] {
                        BillingBatchID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RetroPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RetroPost(int BillingBatchID, string UserName, int UserID, string Key) {
            // Four values go out in signature order: batch id, user name, user id, then Key.
            object[] results = this.Invoke("RetroPost", new object[] {
                        BillingBatchID,
                        UserName,
                        UserID,
                        Key});
            // The int is handed back to the caller unchanged, with no check in this proxy.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessAutoRetroLogPost_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessAutoRetroLogPost_Select(int FacilityID, string Key) {
            object[] results = this.Invoke("ProcessAutoRetroLogPost_Select", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessImportCharges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessImportCharges(System.Data.DataSet dsImport, int FileType, int FacilityID, string UserName, string Key) {
            // The whole dsImport DataSet is serialized into the request body along with the scalar
            // arguments, so the request grows with the number of rows being imported.
            object[] results = this.Invoke("ProcessImportCharges", new object[] {
                        dsImport,
                        FileType,
                        FacilityID,
                        UserName,
                        Key});
            // The returned DataSet is a new object deserialized from the response, not the
            // dsImport instance that was passed in.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PostImportCharges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PostImportCharges(System.Data.DataSet dsData, int UserID, string UserName, int FacilityID, int ImportBatchID, string Key) {
            // Six arguments go out in signature order, the DataSet first and Key last. Changing
            // either the array or the signature alone breaks the positional match.
            object[] results = this.Invoke("PostImportCharges", new object[] {
                        dsData,
                        UserID,
                        UserName,
                        FacilityID,
                        ImportBatchID,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PostAncillaryReversal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PostAncillaryReversal(int ProcessAncillaryReversalID, string Key) {
            // The smallest posting call, sending only the reversal id and Key.
            object[] results = this.Invoke("PostAncillaryReversal", new object[] {
                        ProcessAncillaryReversalID,
                        Key});
            return ((int)(results[0]));
        }
    }
}
