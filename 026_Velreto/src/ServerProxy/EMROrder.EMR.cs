namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentTaskSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResidentTaskSelect(int ResidentID, int UserID, int FacilityID, int EpisodeID, string Key) {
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
            return ((int)(results[0]));
        }
    }
}
