#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    public partial class EMR {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRGlobalAdmin_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRGlobalAdmin_Select(string Key) {
            object[] results = this.Invoke("EMRGlobalAdmin_Select", new object[] {
                        Key});
            // results[0] is the operation's return value, cast to a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
