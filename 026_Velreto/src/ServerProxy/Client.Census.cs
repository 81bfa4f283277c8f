namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Client {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClientQuickSearch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientQuickSearch(string LastName, string FirstName, string MiddleName, int FacilityID, string key) {
            object[] results = this.Invoke("GetClientQuickSearch", new object[] {
                        LastName,
                        FirstName,
                        MiddleName,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetClientSearchResults", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientSearchResults(string SSN, string LastName, string FirstName, string MiddleName, string MedicaidNumber, string MedicareNumber, int xStatusID, string EpisodeNumber, string ContactLastName, string ResidentNumber, string MedicalRecordNumber, int FacilityID, int ClientID, string key) {
            object[] results = this.Invoke("GetClientSearchResults", new object[] {
                        SSN,
                        LastName,
                        FirstName,
                        MiddleName,
                        MedicaidNumber,
                        MedicareNumber,
                        xStatusID,
                        EpisodeNumber,
                        ContactLastName,
                        ResidentNumber,
                        MedicalRecordNumber,
                        FacilityID,
                        ClientID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOriginalAdmitDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOriginalAdmitDate(int ClientID, int FacilityID, string key) {
            object[] results = this.Invoke("GetOriginalAdmitDate", new object[] {
                        ClientID,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
