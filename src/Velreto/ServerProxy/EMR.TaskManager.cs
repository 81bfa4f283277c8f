/*
 * Gives the partial EMR client three remote queries that share one signature: a task schedule ID,
 * a task date and a Key string go out, and a DataSet comes back. Each method sends its arguments
 * to the operation named in its SoapDocumentMethod attribute as a document/literal wrapped
 * message. The methods hold no state of their own, so they can be called in any order.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMR {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TaskManagerDocumentationSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TaskManagerDocumentationSelect(int EMRTaskScheduleID, System.DateTime TaskDate, string Key) {
            // Elements are matched to parameters by position, so this order must follow the
            // signature.
            object[] results = this.Invoke("TaskManagerDocumentationSelect", new object[] {
                        EMRTaskScheduleID,
                        TaskDate,
                        Key});
            // The reply's first element is the DataSet, and any other type throws
            // InvalidCastException here.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TaskManagerStatusSingleSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TaskManagerStatusSingleSelect(int EMRTaskScheduleID, System.DateTime TaskDate, string Key) {
            // Uses the same argument layout as the documentation query but targets the status
            // operation.
            object[] results = this.Invoke("TaskManagerStatusSingleSelect", new object[] {
                        EMRTaskScheduleID,
                        TaskDate,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskCriteriaSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRTaskCriteriaSelect(int EMRTaskScheduleID, System.DateTime TaskDate, string Key) {
            // The criteria query takes the same three values, passed in the same order.
            object[] results = this.Invoke("EMRTaskCriteriaSelect", new object[] {
                        EMRTaskScheduleID,
                        TaskDate,
                        Key});
            // As with the other two queries, only results[0] is read and cast.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
