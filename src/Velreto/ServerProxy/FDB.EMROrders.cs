/*
 * Adds two blocking SOAP calls to the FDB client. Each sends its arguments as a wrapped literal
 * request to the service operation of the same name and returns the DataSet the server sends back.
 * Argument values, including Key, reach the server unchanged, with no local checks. A server fault
 * surfaces as an exception from Invoke rather than as a return value.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class FDB {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderTemplateSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet OrderTemplateSelect(int ORD_MED_ID, int FULL_ORDER_ID, int UseTM, int TemplateType, int OVVersion, string Key) {
            // The array order must match the method's declared parameter order, because Invoke
            // pairs values with parameters by position.
            object[] results = this.Invoke("OrderTemplateSelect", new object[] {
                        ORD_MED_ID,
                        FULL_ORDER_ID,
                        UseTM,
                        TemplateType,
                        OVVersion,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DispensableDrugSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet DispensableDrugSelect(int ORD_MED_ID, int FULL_ORDER_ID, int DOSE_UOM_ID, int OVVersion, string Key) {
            // The name string must equal this method's own name, since Invoke uses it to find the
            // SOAP attributes for the call.
            object[] results = this.Invoke("DispensableDrugSelect", new object[] {
                        ORD_MED_ID,
                        FULL_ORDER_ID,
                        DOSE_UOM_ID,
                        OVVersion,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
