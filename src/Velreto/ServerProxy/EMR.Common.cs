/*
 * Sends an org unit identifier and the caller's key to one remote user lookup and returns the
 * reply's data set, blocking until the service answers.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class EMR {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFGetFacilityUsers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFGetFacilityUsers(int OrgUnitID, string key) {
            // OrgUnitID is forwarded as given, with no local check for zero or negative values;
            // null replies pass the cast.
            object[] results = this.Invoke("EMRWFGetFacilityUsers", new object[] {
                        OrgUnitID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
