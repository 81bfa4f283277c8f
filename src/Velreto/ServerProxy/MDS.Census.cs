/*
 * Extends the MDS client with blocking SOAP calls. Each sends its arguments, ending with the key,
 * as a wrapped literal request and casts the first returned value to the declared type. Two calls
 * return DataSets and three return strings whose layout is set by the server. Every call holds the
 * calling thread until the response arrives or the request fails. A server fault is raised as an
 * exception rather than returned.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class MDS {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_EpisodeAssessmentList_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MDS3_EpisodeAssessmentList_Select(int EpisodeID, bool IncludeInactive, string key) {
            // Values are passed in declared order, and Invoke maps them onto the method's
            // parameters by position, so reordering the signature without reordering this array
            // breaks the request.
            object[] results = this.Invoke("MDS3_EpisodeAssessmentList_Select", new object[] {
                        EpisodeID,
                        IncludeInactive,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_AssessmentAICode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MDS3_AssessmentAICode(string A0310A, string A0310B, string A0310C, string Resumption, bool bFlag, string key) {
            object[] results = this.Invoke("MDS3_AssessmentAICode", new object[] {
                        A0310A,
                        A0310B,
                        A0310C,
                        Resumption,
                        bFlag,
                        key});
            // Only the return value is read, because none of this method's parameters are
            // by-reference and so results carries nothing else to copy back.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_AcuityLevels", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MDS3_AcuityLevels(int EpisodeID, int XREFInsuranceSpanID, string key) {
            // Both IDs are sent as given; a zero or negative value is not rejected here, and its
            // handling is left to the server.
            object[] results = this.Invoke("MDS3_AcuityLevels", new object[] {
                        EpisodeID,
                        XREFInsuranceSpanID,
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_AssessmentSchedule", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MDS3_AssessmentSchedule(int EpisodeID, System.DateTime BeginDate, System.DateTime EndDate, int AssessmentID, int XREFInsuranceSpanID, string key) {
            // BeginDate and EndDate are serialized as XML dateTime values, so their DateTime Kind
            // can change how the time zone is written in the request.
            object[] results = this.Invoke("MDS3_AssessmentSchedule", new object[] {
                        EpisodeID,
                        BeginDate,
                        EndDate,
                        AssessmentID,
                        XREFInsuranceSpanID,
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_FacilityDefinedData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MDS3_FacilityDefinedData(int FacilityID, string key) {
            // The operation name string must match this method's name exactly, since Invoke uses
            // it to locate the SOAP attributes declared above.
            object[] results = this.Invoke("MDS3_FacilityDefinedData", new object[] {
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
