/*
 * Adds a blocking SOAP call that sends a facility ID and key and returns the server's DataSet,
 * raising any server fault as an exception.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class MDS {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSState(int FacilityID, string Key) {
            object[] results = this.Invoke("GetMDSState", new object[] {
                        FacilityID,
                        Key});
            // results[0] is the operation's return value, because Invoke places only returned and
            // by-reference values in this array.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
