/*
 * Wraps the remote dashboard calls: list and single reads, a save of display fields and page
 * definitions that returns an int, assignment and size lookups, and a read-only field pass that
 * sends a whole document's XML with its episode, client and facility. Each call blocks in Invoke,
 * depends on the name string matching its method and on positional argument order, and casts the
 * first reply element without inspecting it.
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEMRDashboardList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEMRDashboardList(string Key) {
            // Only the key is sent, and a null reply passes the DataSet cast.
            object[] results = this.Invoke("GetEMRDashboardList", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEMRDashboard", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEMRDashboard(int EMRDashboardID, string Key) {
            // EMRDashboardID is forwarded without a range check.
            object[] results = this.Invoke("GetEMRDashboard", new object[] {
                        EMRDashboardID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDashboardSave", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRDashboardSave(int EMRDashboardID, string DisplayName, string SecurityName, int RecordStatus, string Description, string PageDefinitions, string Key) {
            // Seven values in declared order. RecordStatus must stay between SecurityName and
            // Description, and DisplayName and SecurityName are adjacent strings, so swapping them
            // would compile and exchange them on the wire. PageDefinitions goes as one escaped
            // string.
            object[] results = this.Invoke("EMRDashboardSave", new object[] {
                        EMRDashboardID,
                        DisplayName,
                        SecurityName,
                        RecordStatus,
                        Description,
                        PageDefinitions,
                        Key});
            // The reply is unboxed straight to int; a reply of another type throws instead of
            // converting.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEMRDashboardAssignmentList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEMRDashboardAssignmentList(int FacilityID, string Key) {
            // FacilityID is the only filter sent with the key.
            object[] results = this.Invoke("GetEMRDashboardAssignmentList", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEMRDashboardSizes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEMRDashboardSizes(string Key) {
            // No filter goes beyond the key, and the size list comes back as one data set.
            object[] results = this.Invoke("GetEMRDashboardSizes", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRProcessChartROFields", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRProcessChartROFields(int EpisodeID, int ClientID, int FacilityID, string DocumentXml, string Key) {
            // DocumentXml is sent as a plain string element, so the serializer escapes its markup
            // instead of embedding it as XML; EpisodeID, ClientID and FacilityID come before it in
            // that order.
            object[] results = this.Invoke("EMRProcessChartROFields", new object[] {
                        EpisodeID,
                        ClientID,
                        FacilityID,
                        DocumentXml,
                        Key});
            // The processed result is returned as received; nothing here merges it back into the
            // document the caller holds.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
