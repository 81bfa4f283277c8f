#pragma warning disable 1591

namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    // Billing report web methods the client's report classes call.
    public partial class BillingReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The SOAP action and both namespaces must match what the server expects. Invoke looks
        /// this attribute up by the method name string passed to it, so renaming the C# method
        /// without updating that string breaks the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetChargeSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetChargeSummary(int facilityID, System.DateTime txnBegDate, System.DateTime txnEndDate, int payorID, int masterID, System.DateTime servBegDate, System.DateTime servEndDate, int ancillary, int unitID, string key) {
            // Ten values go out in signature order. The two date pairs (txn, then serv) and the
            // int filters are sent exactly as given with no range checks here, so a begin date
            // later than its end date is passed on unchanged.
            object[] results = this.Invoke("GetChargeSummary", new object[] {
                        facilityID,
                        txnBegDate,
                        txnEndDate,
                        payorID,
                        masterID,
                        servBegDate,
                        servEndDate,
                        ancillary,
                        unitID,
                        key});
            // A reply that is not a DataSet fails this cast with an InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptCensusPBJ", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptCensusPBJ(int facilityID, int fiscalQuarter, int xmlFileExportPreference, int userID, string key) {
            // fiscalQuarter and xmlFileExportPreference are passed through as raw ints, with no
            // range check in this proxy.
            object[] results = this.Invoke("RptCensusPBJ", new object[] {
                        facilityID,
                        fiscalQuarter,
                        xmlFileExportPreference,
                        userID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptDailyCensusByPayorDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptDailyCensusByPayorDetail(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int groupThirdPartyPayors, int includeBedholdDays, int facilityID, int residentID, int masterID, int payorID, string key) {
            // This call shares its first seven parameters with RptDailyCensusByPayor and adds
            // masterID and payorID before key, and the array must keep that order.
            object[] results = this.Invoke("RptDailyCensusByPayorDetail", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        groupThirdPartyPayors,
                        includeBedholdDays,
                        facilityID,
                        residentID,
                        masterID,
                        payorID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptCensusActivityAnalysis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptCensusActivityAnalysis(System.DateTime beginDate, System.DateTime endDate, int facilityID, int orgUnitID, string key) {
            // Unlike the other census calls, the dates come before facilityID and orgUnitID here,
            // so this array follows its own signature rather than the daily census ones.
            object[] results = this.Invoke("RptCensusActivityAnalysis", new object[] {
                        beginDate,
                        endDate,
                        facilityID,
                        orgUnitID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptDailyCensusByPayor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptDailyCensusByPayor(int orgUnitID, System.DateTime beginDate, System.DateTime endDate, int groupThirdPartyPayors, int includeBedholdDays, int facilityID, int residentID, string key) {
            // Eight values, in the same order as the first seven of RptDailyCensusByPayorDetail,
            // followed by key.
            object[] results = this.Invoke("RptDailyCensusByPayor", new object[] {
                        orgUnitID,
                        beginDate,
                        endDate,
                        groupThirdPartyPayors,
                        includeBedholdDays,
                        facilityID,
                        residentID,
                        key});
            // Each report call returns the deserialized DataSet directly, so the caller owns it
            // and nothing is cached on the proxy.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
