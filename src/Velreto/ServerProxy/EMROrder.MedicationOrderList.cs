/*
 * Fetches medication order data from the remote order service as DataSets: a filtered order list
 * for an episode, the schedule for one order and frequency, and an administration check for one
 * scheduled task. Each method packs its arguments into an object array, passes that array with the
 * operation name to Invoke, and casts the first element of the reply. Nothing is cached or shared
 * between calls, so they can be made in any order.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRMedicationOrderSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRMedicationOrderSelect(int FacilityID, int UnitID, int EpisodeID, int Unscheduled, int Scheduled, int PRN, int OVVersion, int EMROrderID, string Key) {
            // The array order must match this method's parameter order, because Invoke binds
            // values by position into the wrapped request. The int flags Unscheduled, Scheduled
            // and PRN are sent as given, with no checks here.
            object[] results = this.Invoke("EMRMedicationOrderSelect", new object[] {
                        FacilityID,
                        UnitID,
                        EpisodeID,
                        Unscheduled,
                        Scheduled,
                        PRN,
                        OVVersion,
                        EMROrderID,
                        Key});
            // If the reply holds null, the cast gives null rather than throwing, so callers must
            // test the DataSet before reading its tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRMedicationOrderScheduleSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRMedicationOrderScheduleSelect(int EMROrderID, int FREQ_INT_ID, int FacilityID, string Key) {
            object[] results = this.Invoke("EMRMedicationOrderScheduleSelect", new object[] {
                        EMROrderID,
                        FREQ_INT_ID,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderAdministrationCheck", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMROrderAdministrationCheck(int EMRTaskScheduleID, string Key) {
            // Only the schedule id and Key are sent, so the check covers one scheduled task, not a
            // whole order.
            object[] results = this.Invoke("EMROrderAdministrationCheck", new object[] {
                        EMRTaskScheduleID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
