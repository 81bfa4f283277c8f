/*
 * Wraps the remote chart calls: list and template reads that send only the key, reads scoped by
 * chart, episode, client or summary identifiers, a save of eight scalar values that returns an
 * int, a per-chart dashboard count, and a void read-only field update. Every method blocks in
 * Invoke, depends on the operation name string matching its own name, and depends on the argument
 * array following the declared parameter order. Replies are cast without inspection.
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEMRChartList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEMRChartList(string Key) {
            // Only the key is sent, so nothing else from this side shapes the list; a null reply
            // passes the cast.
            object[] results = this.Invoke("GetEMRChartList", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEMRChart", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEMRChart(int EMRChartID, string Key) {
            // EMRChartID is forwarded without a range check, so zero or negative values reach the
            // service as given.
            object[] results = this.Invoke("GetEMRChart", new object[] {
                        EMRChartID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEMRChartTemplates", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEMRChartTemplates(string Key) {
            // Same shape as GetEMRChartList: the key goes in and a data set comes out, with
            // nothing inspected on the way.
            object[] results = this.Invoke("GetEMRChartTemplates", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEMRDashboardTemplates", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEMRDashboardTemplates(string Key) {
            // Differs from GetEMRChartTemplates only in the operation name string, so that string
            // must not be copied from one method to the other.
            object[] results = this.Invoke("GetEMRDashboardTemplates", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRChartSpecialListSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRChartSpecialListSelect(int EpisodeID, int ClientID, string Key) {
            // EpisodeID comes before ClientID in the array; both are ints, so a reordered array
            // still compiles but labels each value with the other's element name.
            object[] results = this.Invoke("EMRChartSpecialListSelect", new object[] {
                        EpisodeID,
                        ClientID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataSummarySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDataSummarySelect(int SummaryID, string Key) {
            // SummaryID is the only filter, and the data set is returned as received.
            object[] results = this.Invoke("EMRDataSummarySelect", new object[] {
                        SummaryID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDocumentTypeSelectList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDocumentTypeSelectList(string Key) {
            object[] results = this.Invoke("EMRDocumentTypeSelectList", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRChartSave", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRChartSave(int EMRChartID, string DisplayName, string SecurityName, int xEMRChartTypeID, int RecordStatus, string Description, string ChartDefinitions, string Key) {
            // Eight values in declared order. Two ints and four strings sit between EMRChartID and
            // the key, so only the array order ties, say, RecordStatus to its element; swapping
            // xEMRChartTypeID and RecordStatus would compile and send each under the other's name.
            // ChartDefinitions goes as one escaped string.
            object[] results = this.Invoke("EMRChartSave", new object[] {
                        EMRChartID,
                        DisplayName,
                        SecurityName,
                        xEMRChartTypeID,
                        RecordStatus,
                        Description,
                        ChartDefinitions,
                        Key});
            // The reply is unboxed straight to int; a reply of another type throws instead of
            // converting.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRGetDashboardCountByChart", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRGetDashboardCountByChart(int EMRChartID, string Key) {
            // Sends EMRChartID plus the key; the service's count comes back as the first reply
            // element.
            object[] results = this.Invoke("EMRGetDashboardCountByChart", new object[] {
                        EMRChartID,
                        Key});
            // A count that arrives as any type other than int makes this unboxing throw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRChartReadOnlyFieldUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRChartReadOnlyFieldUpdate(int EMRChartID, int DocumentTypeID, string FieldName, int Status, int FunctionType, int Count, string Key) {
            // Seven values with no reply. FunctionType and Count are passed as given with no range
            // check, and a fault from the service comes back only as an exception from Invoke.
            this.Invoke("EMRChartReadOnlyFieldUpdate", new object[] {
                        EMRChartID,
                        DocumentTypeID,
                        FieldName,
                        Status,
                        FunctionType,
                        Count,
                        Key});
        }
    }
}
