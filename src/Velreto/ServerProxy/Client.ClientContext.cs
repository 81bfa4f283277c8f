/*
 * Adds a synchronous call that fetches a resident's episodes within one facility as a DataSet,
 * using the same Invoke-and-cast pattern.
 */
namespace Velreto.ServerProxy {
    
    
    public partial class Client {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClientEpisodesByResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientEpisodesByResident(int ResidentID, int FacilityID, string key) {
            // The values are sent positionally, so swapping the two ints would still compile but
            // would query the wrong records.
            object[] results = this.Invoke("GetClientEpisodesByResident", new object[] {
                        ResidentID,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
    }
}
