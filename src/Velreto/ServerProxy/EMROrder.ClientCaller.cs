/*
 * Requests one resident's allergy data as a DataSet through a single blocking SOAP call, sending
 * ResidentID and then key.
 */
namespace Velreto.ServerProxy {
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AllergySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet AllergySelect(int ResidentID, string key) {
            object[] results = this.Invoke("AllergySelect", new object[] {
                        ResidentID,
                        key});
            // A reply with no value gives null here, because casting null to DataSet succeeds.
            return ((System.Data.DataSet)(results[0]));
        }
        
    }
}
