/*
 * Reads and writes the automatic billing schedules, their run history and the retro process
 * exclusions through the billing web service. Select methods return a DataSet built from the
 * response. Update methods send a caller-built DataSet whole and return the service's int. Each
 * call is one synchronous SOAP exchange described by the method's attribute, with Key as the last
 * argument.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the automatic billing schedules call: a partial piece of the generated Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessBillingSchedule_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessBillingSchedule_Select(int FacilityID, string Key) {
            // Schedules are selected by facility alone; FacilityID passes through unchecked.
            object[] results = this.Invoke("ProcessBillingSchedule_Select", new object[] {
                        FacilityID,
                        Key});
            // A null first element gives a null DataSet rather than an exception, so callers
            // should test for it.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessBillingSchedule_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ProcessBillingSchedule_Update(System.Data.DataSet dsSchedule, string Key) {
            // dsSchedule is serialized whole, schema and rows, into the request. This method never
            // changes dsSchedule or calls AcceptChanges on it, so its rows keep their states after
            // a successful call.
            object[] results = this.Invoke("ProcessBillingSchedule_Update", new object[] {
                        dsSchedule,
                        Key});
            // Unboxing a null or non-int first element throws here. Otherwise the int goes back to
            // the caller untouched.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessBillingAutoHistory_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessBillingAutoHistory_Select(int ProcessBillingScheduleID, string Key) {
            // The history request is keyed by ProcessBillingScheduleID rather than FacilityID, so
            // the caller must already hold a schedule ID.
            object[] results = this.Invoke("ProcessBillingAutoHistory_Select", new object[] {
                        ProcessBillingScheduleID,
                        Key});
            // The history comes back as a fresh DataSet each call; nothing is cached between
            // calls.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RetroProcessExclusion_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RetroProcessExclusion_Select(int FacilityID, string Key) {
            // FacilityID scopes the exclusion list exactly as it does for the schedule select
            // above.
            object[] results = this.Invoke("RetroProcessExclusion_Select", new object[] {
                        FacilityID,
                        Key});
            // The cast to DataSet has the same null behaviour as the other selects.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RetroProcessExclusion_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RetroProcessExclusion_Update(System.Data.DataSet dsExclusion, string Key) {
            // dsExclusion travels whole, like dsSchedule, and is left unchanged by this method.
            object[] results = this.Invoke("RetroProcessExclusion_Update", new object[] {
                        dsExclusion,
                        Key});
            // The int result is handed back unchanged.
            return ((int)(results[0]));
        }
    }
}
