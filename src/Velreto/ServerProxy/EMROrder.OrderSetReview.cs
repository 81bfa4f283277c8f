/*
 * Reads one order set order as a DataSet and queues an order fill request. Each is a single
 * blocking SOAP call through Invoke with Key as the last argument, and neither call depends on the
 * other.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMROrder {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderSetOrderSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet OrderSetOrderSelect(int EMROrderSetOrderID, int FacilityID, string Key) {
            object[] results = this.Invoke("OrderSetOrderSelect", new object[] {
                        EMROrderSetOrderID,
                        FacilityID,
                        Key});
            // A null reply passes through the cast as null, so callers must test the DataSet
            // before using it.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderFillQueueInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMROrderFillQueueInsert(int EMROrderID, int RequestType, int Quantity, int ResidentID, int EpisodeID, int FacilityID, string UserName, string Key) {
            // RequestType and Quantity are forwarded unchecked, so zero or negative values reach
            // the server as sent. The void return gives no confirmation beyond the absence of an
            // exception.
            this.Invoke("EMROrderFillQueueInsert", new object[] {
                        EMROrderID,
                        RequestType,
                        Quantity,
                        ResidentID,
                        EpisodeID,
                        FacilityID,
                        UserName,
                        Key});
        }
    }
}
