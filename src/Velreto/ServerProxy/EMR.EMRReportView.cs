/*
 * Client stubs that list and save report views through the same Invoke path as the other EMR
 * methods. The list call returns a DataSet, and the save call sends eight values in parameter
 * order and returns an integer.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMR {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEMRReportViewList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetEMRReportViewList(string Key) {
            // Key is the only argument, so the array holds a single element.
            object[] results = this.Invoke("GetEMRReportViewList", new object[] {
                        Key});
            // The DataSet is read from index 0; a null result stays null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRReportViewSave", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRReportViewSave(int EMRReportViewID, string Title, int EMRDataSummaryID, string Description, int ReportType, int RecordStatus, string Definition, string Key) {
            // The values keep the declared parameter order, with EMRReportViewID first and Key
            // last, because the wrapped binding matches them by position.
            object[] results = this.Invoke("EMRReportViewSave", new object[] {
                        EMRReportViewID,
                        Title,
                        EMRDataSummaryID,
                        Description,
                        ReportType,
                        RecordStatus,
                        Definition,
                        Key});
            // Unboxing to int means a null return value throws instead of giving zero.
            return ((int)(results[0]));
        }
    }
}
