/*
 * Reads task planner and resident episode data as DataSets through three independent SOAP calls.
 * These return the planner view for a user, facility and unit; the transfer span for a resident
 * episode; and the tasks ResidentLOATasks returns for a date range. None of the calls uses
 * another's result, and each blocks until the server replies.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TaskPlannerSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TaskPlannerSelect(int UserID, int FacilityID, int AllGroups, int UnitID, string Key) {
            // AllGroups is an int forwarded unchanged, and the proxy puts no range on it.
            object[] results = this.Invoke("TaskPlannerSelect", new object[] {
                        UserID,
                        FacilityID,
                        AllGroups,
                        UnitID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentTransferSpan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResidentTransferSpan(int ResidentID, int FacilityID, int EpisodeID, string Key) {
            // Resident, facility and episode ids are sent in this order, and Invoke binds them by
            // position.
            object[] results = this.Invoke("ResidentTransferSpan", new object[] {
                        ResidentID,
                        FacilityID,
                        EpisodeID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentLOATasks", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResidentLOATasks(int ResidentID, int FacilityID, int UserID, int EpisodeID, System.DateTime BeginDate, System.DateTime EndDate, string Key) {
            // BeginDate and EndDate are serialized as XML dateTime values, and the proxy does not
            // check that BeginDate comes before EndDate. Each DateTime's Kind decides whether a
            // time zone offset is written, so Local, Utc and Unspecified values can reach the
            // server differently.
            object[] results = this.Invoke("ResidentLOATasks", new object[] {
                        ResidentID,
                        FacilityID,
                        UserID,
                        EpisodeID,
                        BeginDate,
                        EndDate,
                        Key});
            // As with the other selects, a null reply casts to null.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
