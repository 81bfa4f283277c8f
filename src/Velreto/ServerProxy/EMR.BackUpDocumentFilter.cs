/*
 * Reads and writes one remote filter setting per facility: the select returns a data set, and the
 * update sends a data set back and returns nothing.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    // The back-up document filter page's calls (PanelEMRBUDocumentFilter).
    public partial class EMR {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRBUDocumentFilterSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRBUDocumentFilterSelect(int FacilityID, string Key) {
            // FacilityID is the only identifier sent with the key, and a null reply passes the
            // DataSet cast.
            object[] results = this.Invoke("EMRBUDocumentFilterSelect", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRBUDocumentFilterUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRBUDocumentFilterUpdate(System.Data.DataSet dsFilter, string Key) {
            // dsFilter goes as schema plus diffgram, so its row states travel with it; because
            // there is no reply, a caller that needs the stored result has to read it again with
            // the select.
            this.Invoke("EMRBUDocumentFilterUpdate", new object[] {
                        dsFilter,
                        Key});
        }
    }
}
