namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1085.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FileDownloadSoap", Namespace="http://tempuri.org/")]
    public partial class FileDownload : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StartUploadFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string StartUploadFile(int xFileSubsectionID, string Base64Data, string key) {
            object[] results = this.Invoke("StartUploadFile", new object[] {
                        xFileSubsectionID,
                        Base64Data,
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ContinueUploadFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ContinueUploadFile(string UploadID, string Base64Data, string key) {
            this.Invoke("ContinueUploadFile", new object[] {
                        UploadID,
                        Base64Data,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FinishUploadFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FinishUploadFile(string UploadID, int xFileSubsectionID, string Description, string Extention, int OrgUnitID, bool UserFile, int UserID, string key) {
            object[] results = this.Invoke("FinishUploadFile", new object[] {
                        UploadID,
                        xFileSubsectionID,
                        Description,
                        Extention,
                        OrgUnitID,
                        UserFile,
                        UserID,
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FinishUploadNamedFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FinishUploadNamedFile(string UploadID, string FileName, int xFileSubsectionID, string ResidentID, string Extention, int OrgUnitID, bool UserFile, int UserID, string key) {
            object[] results = this.Invoke("FinishUploadNamedFile", new object[] {
                        UploadID,
                        FileName,
                        xFileSubsectionID,
                        ResidentID,
                        Extention,
                        OrgUnitID,
                        UserFile,
                        UserID,
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FilePartCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FilePartCount(int OrgUnitID, string FilePath, string key, ref long FileSize) {
            object[] results = this.Invoke("FilePartCount", new object[] {
                        OrgUnitID,
                        FilePath,
                        key,
                        FileSize});
            FileSize = ((long)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFile(int OrgUnitID, string FilePath, int Part, string key) {
            object[] results = this.Invoke("GetFile", new object[] {
                        OrgUnitID,
                        FilePath,
                        Part,
                        key});
            return ((string)(results[0]));
        }
        
    }
}
