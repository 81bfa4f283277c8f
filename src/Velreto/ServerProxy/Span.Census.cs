/*
 * Adds two blocking SOAP calls to the Span proxy. Each one puts its arguments into an object array
 * in declared order and passes that array, with the method's own name, to the inherited Invoke.
 * Invoke finds this method's SOAP metadata by that name, posts the request and returns the decoded
 * results.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Span {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLocationCurrent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLocationCurrent(int EpisodeID, string key) {
            // With the wrapped literal style set on the attribute, each parameter name becomes an
            // XML element name in the request. Renaming EpisodeID or key therefore changes what
            // the server receives.
            object[] results = this.Invoke("GetLocationCurrent", new object[] {
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetDiagnosisRank", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDiagnosisRank(int EpisodeID, int xDiagnosisVersionID, int CurPos, int NewPos, string key) {
            this.Invoke("SetDiagnosisRank", new object[] {
                        EpisodeID,
                        xDiagnosisVersionID,
                        CurPos,
                        NewPos,
                        key});
        }
    }
}
