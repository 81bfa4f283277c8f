/*
 * Each public method turns a typed call into one blocking SOAP request through the proxy's Invoke,
 * then unboxes or casts the first reply element back to the declared return type. Invoke finds the
 * method's SOAP metadata by the name string, so that string must stay equal to the C# method name.
 * The object array is matched to request elements by position, so its order must follow the
 * parameter list. The methods keep no state of their own and need no call order, and each ends its
 * array with the caller's key string.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Client {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResInsNoteSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResInsNoteSelect(int XREFInsuranceSpanID, string key) {
            // Invoke blocks until the service answers; a SOAP fault it gets back is raised here as
            // an exception, not turned into an empty result.
            object[] results = this.Invoke("ResInsNoteSelect", new object[] {
                        XREFInsuranceSpanID,
                        key});
            // The DataSet cast lets a null reply through, so a caller can receive null instead of
            // a data set.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResInsuranceNoteUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ResInsuranceNoteUpdate(int XREFInsuranceSpanID, string Notes, string key) {
            // The C# parameter names become the request element names, so renaming
            // XREFInsuranceSpanID or Notes changes what the service receives even though every
            // caller still compiles.
            object[] results = this.Invoke("ResInsuranceNoteUpdate", new object[] {
                        XREFInsuranceSpanID,
                        Notes,
                        key});
            // Unboxing needs a boxed int: a reply of another type throws InvalidCastException and
            // a null one throws NullReferenceException, never a silent zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResInsPrivateStatementNoteSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResInsPrivateStatementNoteSelect(int ClientID, int FacilityID, string key) {
            // ClientID comes before FacilityID here and in the private note update; both are ints,
            // so a swapped array still compiles but sends each value under the other's element
            // name.
            object[] results = this.Invoke("ResInsPrivateStatementNoteSelect", new object[] {
                        ClientID,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResInsurancePrivateNoteUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ResInsurancePrivateNoteUpdate(int ClientID, int FacilityID, string Note, string key) {
            object[] results = this.Invoke("ResInsurancePrivateNoteUpdate", new object[] {
                        ClientID,
                        FacilityID,
                        Note,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetResInsOverrideMedicaid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetResInsOverrideMedicaid(int SpanID, System.Data.DataSet dsOverride, string key) {
            // dsOverride is written as schema plus diffgram, so each row's added, modified or
            // deleted state goes with it; nothing is returned, so only an exception signals
            // failure.
            this.Invoke("SetResInsOverrideMedicaid", new object[] {
                        SpanID,
                        dsOverride,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/XREFInsuranceSpanPriorAuthorizationSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet XREFInsuranceSpanPriorAuthorizationSelect(int XREFInsuranceSpanID, string key) {
            object[] results = this.Invoke("XREFInsuranceSpanPriorAuthorizationSelect", new object[] {
                        XREFInsuranceSpanID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/XREFInsuranceSpanPriorAuthorizationUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int XREFInsuranceSpanPriorAuthorizationUpdate(int XREFInsuranceSpanID, System.Data.DataSet dsPriorAuthorization, string key) {
            // The row states of dsPriorAuthorization travel in its diffgram, so calling
            // AcceptChanges before this call would send every row as unchanged.
            object[] results = this.Invoke("XREFInsuranceSpanPriorAuthorizationUpdate", new object[] {
                        XREFInsuranceSpanID,
                        dsPriorAuthorization,
                        key});
            return ((int)(results[0]));
        }
    }
}
