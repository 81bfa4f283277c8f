/*
 * Synchronous SOAP calls that fetch episode, diagnosis, advance directive and contact data as
 * DataSets. Each method packs its arguments into an object array in declared order and passes it,
 * with the operation name, to Invoke. It then casts the first returned element to DataSet. The
 * attribute above each method names the action and sets the document/literal wrapped encoding for
 * request and response.
 */
namespace Velreto.ServerProxy {
    
    
    public partial class Client {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClientEpisodes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientEpisodes(int EpisodeID, string key) {
            // The array order must match the service operation's parameter order, because the
            // wrapped request elements are built from these positions. The key string travels as a
            // plain argument with every call.
            object[] results = this.Invoke("GetClientEpisodes", new object[] {
                        EpisodeID,
                        key});
            // If the response value is not a DataSet, this cast throws InvalidCastException. A
            // null return value passes through as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDiagnosis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDiagnosis(int EpisodeID, string key) {
            object[] results = this.Invoke("GetDiagnosis", new object[] {
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAdvanceDirective", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAdvanceDirective(int ResidentID, string key) {
            // This call and GetContact are keyed by ResidentID rather than EpisodeID, but they
            // send the same two-element array shape.
            object[] results = this.Invoke("GetAdvanceDirective", new object[] {
                        ResidentID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetContact", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetContact(int ResidentID, string key) {
            object[] results = this.Invoke("GetContact", new object[] {
                        ResidentID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
    }
}
