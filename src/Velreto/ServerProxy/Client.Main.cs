/*
 * Forwards one resident identifier and the caller's key to a remote flag lookup and returns the
 * data set from the reply, blocking until the service answers.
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/xREFClientResidentFlagSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet xREFClientResidentFlagSelect(int ResidentID, string key) {
            // The lowercase parameter name key becomes the element name on the wire, and XML names
            // are case-sensitive, so renaming it to Key changes the request the service receives.
            object[] results = this.Invoke("xREFClientResidentFlagSelect", new object[] {
                        ResidentID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
