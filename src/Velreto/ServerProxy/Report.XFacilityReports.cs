/*
 * Adds three dashboard report calls to the Report SOAP client, and each one is a synchronous
 * remote request that returns the server's DataSet. Every method places its arguments in an object
 * array in the order of its signature. It passes that array to Invoke under a string equal to its
 * own name, then casts the first returned element to DataSet. The methods keep no state of their
 * own.
 */
#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    public partial class Report {
        
        /// <summary>
        /// The attribute fixes the SOAPAction and the request and response namespaces. With the
        /// Wrapped style the arguments travel as child elements named after the C# parameters, so
        /// renaming AsOfDate, FacilityID or Key changes what is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptExecutiveDashboardCensus_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptExecutiveDashboardCensus_Select(System.DateTime AsOfDate, int FacilityID, string Key) {
            object[] results = this.Invoke("RptExecutiveDashboardCensus_Select", new object[] {
                        AsOfDate,
                        FacilityID,
                        Key});
            // A null first element gives a null DataSet rather than an exception, while a value of
            // another type throws InvalidCastException here after the round trip.
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptExecutiveDashboardBilling_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptExecutiveDashboardBilling_Select(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string Key) {
            object[] results = this.Invoke("RptExecutiveDashboardBilling_Select", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptExecutiveDashboardAR_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptExecutiveDashboardAR_Select(System.DateTime BeginDate, System.DateTime EndDate, System.DateTime AsOfDate, int AgingType, int FacilityID, string Key) {
            // Invoke maps array elements to parameters by position, so the order BeginDate,
            // EndDate, AsOfDate, AgingType, FacilityID, Key must stay identical to the signature.
            object[] results = this.Invoke("RptExecutiveDashboardAR_Select", new object[] {
                        BeginDate,
                        EndDate,
                        AsOfDate,
                        AgingType,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
