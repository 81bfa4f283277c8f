/*
 * Calls the remote GetEpisodeSeedValue operation as a wrapped, literal SOAP request and returns
 * its integer reply. The call blocks until the service answers or Invoke throws.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Maintenance {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEpisodeSeedValue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetEpisodeSeedValue(string SeedName, int FacilityID, string key) {
            // Arguments are passed by position in the order the method declares them.
            object[] results = this.Invoke("GetEpisodeSeedValue", new object[] {
                        SeedName,
                        FacilityID,
                        key});
            return ((int)(results[0]));
        }
    }
}
