/*
 * Calls the remote ServiceChargeCheckDiag operation over SOAP with a diagnosis code and key, and
 * returns the integer the service sends back.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServiceChargeCheckDiag", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ServiceChargeCheckDiag(string DiagnosisCode, string key) {
            // Arguments go in the order of the operation's parameters, and the result array holds
            // the response values.
            object[] results = this.Invoke("ServiceChargeCheckDiag", new object[] {
                        DiagnosisCode,
                        key});
            // A null or non-integer first value makes this cast throw.
            return ((int)(results[0]));
        }
    }
}
