/*
 * Reads document material from the service: the active residents of a facility, one document
 * together with its lock request and user details, document type information, and a document
 * type's schema and presentation text. Each method blocks in Invoke, depends on the name string
 * matching its own name and on positional argument order, and casts the first reply element to
 * DataSet or string without inspecting it.
 */
namespace Velreto.ServerProxy {
    
    
    public partial class EMR {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActiveResidentSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ActiveResidentSelect(int FacilityID, string key) {
            // FacilityID and the key are the only values sent; null passes the DataSet cast.
            object[] results = this.Invoke("ActiveResidentSelect", new object[] {
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDocument(int DocumentID, int GroupFlag, int EMRDocumentHistoryID, int ResidentID, int ApplyLock, string UserName, int UserID, string key) {
            // Eight values in declared order. DocumentID, GroupFlag, EMRDocumentHistoryID,
            // ResidentID and ApplyLock are five consecutive ints, so a slip among them compiles
            // and sends values under the wrong elements; UserName and UserID travel with every
            // fetch.
            object[] results = this.Invoke("GetDocument", new object[] {
                        DocumentID,
                        GroupFlag,
                        EMRDocumentHistoryID,
                        ResidentID,
                        ApplyLock,
                        UserName,
                        UserID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDocumentInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDocumentInfo(int DocumentTypeID, int GroupFlag, string key) {
            // DocumentTypeID and then GroupFlag, both ints, come before the key.
            object[] results = this.Invoke("GetDocumentInfo", new object[] {
                        DocumentTypeID,
                        GroupFlag,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSchema", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSchema(int DocumentTypeID, string key) {
            object[] results = this.Invoke("GetSchema", new object[] {
                        DocumentTypeID,
                        key});
            // The schema text is returned unparsed; a null reply stays null after the cast.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPresentation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPresentation(int DocumentTypeID, int DisplayType, string key) {
            // DisplayType sits between DocumentTypeID and the key, and the presentation string is
            // returned as received.
            object[] results = this.Invoke("GetPresentation", new object[] {
                        DocumentTypeID,
                        DisplayType,
                        key});
            return ((string)(results[0]));
        }
        
    }
}
