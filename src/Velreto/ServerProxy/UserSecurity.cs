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
    [System.Web.Services.WebServiceBindingAttribute(Name="UserSecuritySoap", Namespace="http://tempuri.org/")]
    public partial class UserSecurity : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoginUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LoginUser(string UserName, string Password, string WorkstationID, int OrgUnitID, System.DateTime LaunchTime) {
            object[] results = this.Invoke("LoginUser", new object[] {
                        UserName,
                        Password,
                        WorkstationID,
                        OrgUnitID,
                        LaunchTime});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoginUserIDPIN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LoginUserIDPIN(int UserID, int PIN, string WorkstationID, System.DateTime LaunchTime) {
            object[] results = this.Invoke("LoginUserIDPIN", new object[] {
                        UserID,
                        PIN,
                        WorkstationID,
                        LaunchTime});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetApplicationMenu", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetApplicationMenu(int OrgUnitID, string key) {
            object[] results = this.Invoke("GetApplicationMenu", new object[] {
                        OrgUnitID,
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WorkstationPendingPoll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int WorkstationPendingPoll(string key) {
            object[] results = this.Invoke("WorkstationPendingPoll", new object[] {
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LogAccess", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime LogAccess(string UserName, int UserID, string WorkstationID, int OrgUnitID, string PanelName, int EpisodeID, int AccessEvent, int AccessLevel) {
            object[] results = this.Invoke("LogAccess", new object[] {
                        UserName,
                        UserID,
                        WorkstationID,
                        OrgUnitID,
                        PanelName,
                        EpisodeID,
                        AccessEvent,
                        AccessLevel});
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LogUsage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogUsage(string WorkstationID, int FacilityID, int xUsageActionID, int ActionID, string ExtraInfo, string key) {
            this.Invoke("LogUsage", new object[] {
                        WorkstationID,
                        FacilityID,
                        xUsageActionID,
                        ActionID,
                        ExtraInfo,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckReportSecurity", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CheckReportSecurity(int UserID, string PanelName, string FieldName, string key) {
            object[] results = this.Invoke("CheckReportSecurity", new object[] {
                        UserID,
                        PanelName,
                        FieldName,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
    }
}
