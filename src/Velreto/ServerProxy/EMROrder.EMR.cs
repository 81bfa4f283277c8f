/*
 * Wraps resident task reads and updates, task-set administration and order-library deletes as
 * blocking SOAP calls. Each method packs its arguments into an object array in declared order and
 * sends them with Invoke. Where the operation returns something, the method casts element 0 of the
 * reply to DataSet or int. The void methods discard the reply, so their only failure signal is an
 * exception thrown by Invoke.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentTaskSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResidentTaskSelect(int ResidentID, int UserID, int FacilityID, int EpisodeID, string Key) {
            // The values are matched to parameters by position. Swapping two of the int IDs still
            // compiles, but it sends each value under the wrong parameter name.
            object[] results = this.Invoke("ResidentTaskSelect", new object[] {
                        ResidentID,
                        UserID,
                        FacilityID,
                        EpisodeID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentTaskUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ResidentTaskUpdate(int EMRTaskScheduleID, int EMRTaskCriteriaID, System.DateTime TaskDate, int xEMRScheduleStatusID, int ProgressDocumentID, int ProgressStatus, int xEMRTaskCancelReasonID, string UserName, string EMRWFMessage, string Key) {
            // TaskDate is written as an XML dateTime, so its DateTimeKind affects the offset that
            // reaches the server.
            object[] results = this.Invoke("ResidentTaskUpdate", new object[] {
                        EMRTaskScheduleID,
                        EMRTaskCriteriaID,
                        TaskDate,
                        xEMRScheduleStatusID,
                        ProgressDocumentID,
                        ProgressStatus,
                        xEMRTaskCancelReasonID,
                        UserName,
                        EMRWFMessage,
                        Key});
            // Unboxing element 0 to int throws if the reply carries no value, unlike the DataSet
            // casts, which just yield null.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskSetTaskAdmin_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRTaskSetTaskAdmin_Select(int FacilityID, string Key) {
            // The select and the update for task-set administration take different shapes: the
            // select filters by FacilityID, while the update sends back a whole DataSet.
            object[] results = this.Invoke("EMRTaskSetTaskAdmin_Select", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskSetTaskAdmin_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRTaskSetTaskAdmin_Update(System.Data.DataSet dsTaskSet, string Key) {
            // dsTaskSet is serialized into the request body in full, with every table it holds.
            object[] results = this.Invoke("EMRTaskSetTaskAdmin_Update", new object[] {
                        dsTaskSet,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/XREFEMRTaskSetTaskAdmin_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void XREFEMRTaskSetTaskAdmin_Update(int XREFEMRTaskSetTaskAdminID, int xEMRTaskSetID, int EMRTaskLibraryID, int Mode, string Key) {
            // No reply value is read, so success is known only because no exception was thrown.
            this.Invoke("XREFEMRTaskSetTaskAdmin_Update", new object[] {
                        XREFEMRTaskSetTaskAdminID,
                        xEMRTaskSetID,
                        EMRTaskLibraryID,
                        Mode,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderLibraryItems_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMROrderLibraryItems_Select(int FacilityID, string Key) {
            object[] results = this.Invoke("EMROrderLibraryItems_Select", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderLibraryItem_Delete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMROrderLibraryItem_Delete(int EMROrderLibraryItemID, string Key) {
            // As with the other void calls here, only an exception from Invoke shows that the
            // delete failed.
            this.Invoke("EMROrderLibraryItem_Delete", new object[] {
                        EMROrderLibraryItemID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderSetOrderDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OrderSetOrderDelete(int EMROrderSetOrderID, string Key) {
            this.Invoke("OrderSetOrderDelete", new object[] {
                        EMROrderSetOrderID,
                        Key});
        }
    }
}
