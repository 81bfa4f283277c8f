/*
 * Two blocking SOAP calls on the UserSecurity proxy serve a download run tied to a workstation.
 * One begins the run and returns a string. The other reports progress with a request ID, facility
 * and rules string, and returns an int. Each hands its arguments to the inherited Invoke in
 * declared order and under their declared names, then casts the first result.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class UserSecurity {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRBUDownLoadBegin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EMRBUDownLoadBegin(string WorkStationID, string key) {
            object[] results = this.Invoke("EMRBUDownLoadBegin", new object[] {
                        WorkStationID,
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRBUDownloadProgressUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRBUDownloadProgressUpdate(int EMRDownloadRequestID, string WorkStationID, int FacilityID, string Rules, string key) {
            // Rules is sent as a plain string element, exactly as given.
            object[] results = this.Invoke("EMRBUDownloadProgressUpdate", new object[] {
                        EMRDownloadRequestID,
                        WorkStationID,
                        FacilityID,
                        Rules,
                        key});
            return ((int)(results[0]));
        }
    }
}
