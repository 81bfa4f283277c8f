/*
 * Forwards NAMI start, NAMI correction and remittance requests to the Billing SOAP service. Every
 * method packs its arguments into an object array in parameter order, calls the inherited Invoke
 * with its own name, and casts element 0 of the reply to a DataSet or an int. Mode, Filter and
 * RuleType are sent as plain ints with no checking here.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the Billing screens call for monthly income (NAMI) processing and
    // corrections: a partial piece of the generated Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessNAMIStart", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessNAMIStart(string UserName, System.DateTime NAMIDate, int OrgUnitID, int Mode, string Key) {
            // NAMIDate is sent as an XML date-time and Mode as the int the caller gives. Any check
            // on them is left to the service.
            object[] results = this.Invoke("ProcessNAMIStart", new object[] {
                        UserName,
                        NAMIDate,
                        OrgUnitID,
                        Mode,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NAMICorrectionSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet NAMICorrectionSelect(System.DateTime BeginDate, System.DateTime EndDate, int EpisodeID, string Key) {
            // Three filters go out together: the date range in BeginDate, EndDate order, then
            // EpisodeID. Swapping the first two array entries would send the range reversed
            // without any client-side error.
            object[] results = this.Invoke("NAMICorrectionSelect", new object[] {
                        BeginDate,
                        EndDate,
                        EpisodeID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NAMICorrectionUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int NAMICorrectionUpdate(int EditID, int xNAMITypeID, System.DateTime NAMIDate, decimal Amount, string Description, int EpisodeID, System.DateTime NAMIBillDate, int SendToMedicaid, int PayorID, string Key) {
            // Ten values go in signature order, the two dates and two ids included. For example,
            // EditID is the first child element and Key the tenth. Element 0 of the reply is
            // unboxed to int.
            object[] results = this.Invoke("NAMICorrectionUpdate", new object[] {
                        EditID,
                        xNAMITypeID,
                        NAMIDate,
                        Amount,
                        Description,
                        EpisodeID,
                        NAMIBillDate,
                        SendToMedicaid,
                        PayorID,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessRemittance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessRemittance(int xRemittanceID, string Filename, string ModuleName, string FunctionName, int RuleType, int OrgUnitID, int Filter, System.DateTime FilterDate, string Key) {
            // Filename, ModuleName and FunctionName are sent as strings, unchanged. The result is
            // read back as a DataSet, not an int, so callers must take any status from its tables.
            object[] results = this.Invoke("ProcessRemittance", new object[] {
                        xRemittanceID,
                        Filename,
                        ModuleName,
                        FunctionName,
                        RuleType,
                        OrgUnitID,
                        Filter,
                        FilterDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
