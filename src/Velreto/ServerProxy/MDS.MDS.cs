/*
 * Calls to a remote SOAP service, each sending its arguments as a wrapped literal document message
 * and returning the one DataSet the service sends back. Every method takes the same path: pack its
 * parameters into an object array in signature order, pass that array with the operation name to
 * Invoke, then cast the first element of the result.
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSSubmissionStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSSubmissionStatus(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int OrgUnitID, int AssessmentTypeCode, int SortOrder, string key) {
            // The values go in the same order as the method's parameters, because they are matched
            // to those parameters by position. Swapping the two dates here would send BeginDate as
            // EndDate.
            object[] results = this.Invoke("GetMDSSubmissionStatus", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        OrgUnitID,
                        AssessmentTypeCode,
                        SortOrder,
                        key});
            // The reply carries a single return value, so it sits at index 0. A null result comes
            // back as null, and a non-DataSet value makes this cast throw InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMedicareSpan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMedicareSpan(int EpisodeID, string key) {
            // The operation name string is kept identical to the method name, so Invoke can tie
            // the call to the SOAP attribute above.
            object[] results = this.Invoke("GetMedicareSpan", new object[] {
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSResubmissionDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSResubmissionDetail(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string key) {
            // This call takes only the date range and facility, with no OrgUnitID or sort order.
            object[] results = this.Invoke("GetMDSResubmissionDetail", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSValidation_One", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSValidation_One(int MDSID, string key) {
            // MDSID picks one record, so the DataSet returned can be empty if nothing matches.
            object[] results = this.Invoke("GetMDSValidation_One", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSValidation_All", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSValidation_All(int EpisodeID, string key) {
            // GetMDSValidation_All is keyed by EpisodeID rather than MDSID, so it covers every
            // record in that episode.
            object[] results = this.Invoke("GetMDSValidation_All", new object[] {
                        EpisodeID,
                        key});
            // The result is cast the same way as the other calls, so a non-DataSet reply also
            // throws here.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
