/*
 * Synchronous SOAP calls that return an episode record and an episode's primary payor as DataSets.
 * Each one packs its arguments positionally, calls Invoke with the operation name, and casts
 * element zero of the result.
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClientEpisodeID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientEpisodeID(int EpisodeID, string key) {
            object[] results = this.Invoke("GetClientEpisodeID", new object[] {
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPrimaryPayorMDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPrimaryPayorMDS(int EpisodeID, System.DateTime ARD, string key) {
            // ARD is serialized as an XML date-time, so any time-of-day part is sent along with
            // the date. It must stay at position two, between EpisodeID and key.
            object[] results = this.Invoke("GetPrimaryPayorMDS", new object[] {
                        EpisodeID,
                        ARD,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
