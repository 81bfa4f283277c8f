/*
 * Five blocking SOAP calls handle workstation requests. Two list the pending and the authorized
 * workstations. The other three act on a single one: they approve or deny a request by its int ID,
 * or deauthorize a workstation by its string ID. Each packs its arguments in order, passes them
 * with its own name to the inherited Invoke and casts the first result to DataSet, so every action
 * call also returns a DataSet from the server.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the Administration screens call: a partial piece of the generated
    // UserSecurity proxy.
    public partial class UserSecurity {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WorkstationApproveRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet WorkstationApproveRequest(int WorkstationRequestID, string Key) {
            // If results[0] is null, the method returns null, because casting null to DataSet does
            // not throw.
            object[] results = this.Invoke("WorkstationApproveRequest", new object[] {
                        WorkstationRequestID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WorkstationAuthorizedSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet WorkstationAuthorizedSelect(string Key) {
            object[] results = this.Invoke("WorkstationAuthorizedSelect", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WorkstationDeauthorize", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet WorkstationDeauthorize(string WorkstationID, string Key) {
            // WorkstationID is a string here, whereas the approve and deny calls take an int
            // WorkstationRequestID. The element names differ as well, so one cannot stand in for
            // the other.
            object[] results = this.Invoke("WorkstationDeauthorize", new object[] {
                        WorkstationID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WorkstationDenyRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet WorkstationDenyRequest(int WorkstationRequestID, string Key) {
            object[] results = this.Invoke("WorkstationDenyRequest", new object[] {
                        WorkstationRequestID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WorkstationPendingSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet WorkstationPendingSelect(string Key) {
            // Sends only the Key with no filter, so the caller gets whatever pending set the
            // server returns.
            object[] results = this.Invoke("WorkstationPendingSelect", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
    }
}
