/*
 * Fetches care-plan comment template data from the server through blocking SOAP calls, each
 * returning a DataSet. Both methods pass their arguments to Invoke in declared order, and both end
 * with the same Key string, so the order here must match the server operation's parameters.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentTemplateGetRTF", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CPCommentTemplateGetRTF(int CPCommentTemplateID, string Key) {
            // Invoke blocks the calling thread until the reply arrives, and a server fault
            // surfaces here as an exception, not as a null result.
            object[] results = this.Invoke("CPCommentTemplateGetRTF", new object[] {
                        CPCommentTemplateID,
                        Key});
            // Element 0 of the reply is the operation's return value; if it is null, the cast
            // yields a null DataSet instead of throwing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentTemplateSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CPCommentTemplateSelect(int FacilityID, string Key) {
            object[] results = this.Invoke("CPCommentTemplateSelect", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
