/*
 * Retrieves scheduled administrations for one facility over a date range as a DataSet, using a
 * single blocking SOAP call.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRBUScheduledAdministrationsSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRBUScheduledAdministrationsSelect(int FacilityID, System.DateTime BeginDate, System.DateTime EndDate, string key) {
            // BeginDate and EndDate are sent as given. Nothing here checks that BeginDate comes
            // before EndDate or trims their time parts, so the server receives exactly the
            // caller's range.
            object[] results = this.Invoke("EMRBUScheduledAdministrationsSelect", new object[] {
                        FacilityID,
                        BeginDate,
                        EndDate,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
