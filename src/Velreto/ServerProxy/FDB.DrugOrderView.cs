/*
 * Sends six synchronous remote calls, each packing its arguments into one SOAP document-literal
 * request and returning the first element of the decoded response. The method's attribute fixes
 * the request's action and wrapped element. Every call ends with the same OVVersion and Key pair,
 * so callers must pass those two values through each request. Five calls return a DataSet and
 * GetAdditionalTags returns a string. Nothing in these methods keeps state between calls.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class FDB {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderableMedSearch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet OrderableMedSearch(string SearchText, int AgeDays, int OVVersion, string Key) {
            // Invoke looks up the request layout by this method's name, so the string must match
            // the C# method name. It maps the array onto the parameters by position, so the
            // element order must follow the signature: SearchText, AgeDays, OVVersion, Key.
            object[] results = this.Invoke("OrderableMedSearch", new object[] {
                        SearchText,
                        AgeDays,
                        OVVersion,
                        Key});
            // Invoke puts the return value at index 0, ahead of any out values. A response that
            // holds no DataSet makes this cast throw InvalidCastException, while a nil result
            // comes back as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FullOrderListSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FullOrderListSelect(int ORD_MED_ID, int AgeDays, int OVVersion, string Key) {
            // This uses the same positional contract as the search call, with the integer
            // ORD_MED_ID in place of the search text.
            object[] results = this.Invoke("FullOrderListSelect", new object[] {
                        ORD_MED_ID,
                        AgeDays,
                        OVVersion,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFormularyInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFormularyInfo(int ORD_MED_ID, int EpisodeID, System.DateTime CheckDate, int OVVersion, string Key) {
            // CheckDate is sent as an XML dateTime value, so its Kind decides whether an offset or
            // Z is written. It sits third, between EpisodeID and OVVersion.
            object[] results = this.Invoke("GetFormularyInfo", new object[] {
                        ORD_MED_ID,
                        EpisodeID,
                        CheckDate,
                        OVVersion,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAdditionalTags", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAdditionalTags(int GCN_SEQNO, int ORD_MED_REP_RTD_GENERIC_ID, int ORD_MED_ID, int OVVersion, string Key) {
            // Three integers are sent here, starting with GCN_SEQNO. Swapping any of them still
            // compiles but sends each value under another element name.
            object[] results = this.Invoke("GetAdditionalTags", new object[] {
                        GCN_SEQNO,
                        ORD_MED_REP_RTD_GENERIC_ID,
                        ORD_MED_ID,
                        OVVersion,
                        Key});
            // Unlike the other calls, the result is cast to string, so a nil result comes back as
            // null rather than an empty string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CustomizeOrderSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CustomizeOrderSelect(int ORD_MED_ID, int FULL_ORDER_ID, int DOSE_UOM_ID, int OVVersion, string Key) {
            // Three identifiers come before the shared OVVersion and Key, and their order decides
            // which request element each value fills.
            object[] results = this.Invoke("CustomizeOrderSelect", new object[] {
                        ORD_MED_ID,
                        FULL_ORDER_ID,
                        DOSE_UOM_ID,
                        OVVersion,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MonographSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MonographSelect(int MonographID, int OVVersion, string Key) {
            // This is the shortest request, with only MonographID ahead of the shared pair.
            object[] results = this.Invoke("MonographSelect", new object[] {
                        MonographID,
                        OVVersion,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
