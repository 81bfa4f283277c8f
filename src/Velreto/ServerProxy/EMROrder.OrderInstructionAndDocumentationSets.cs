/*
 * Clears and adds the instruction and documentation sets linked to an order through remote SOAP
 * operations. Two calls clear every set of one kind from an order and two attach a single set;
 * another call adds one condition row under an order instruction set. Only the instruction set
 * insert returns a value: the int the server puts first in the reply. The proxy adds no ordering,
 * batching or transaction across these calls, so clearing and re-adding is never atomic from this
 * side.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderInstructionSetDeleteAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OrderInstructionSetDeleteAll(int EMROrderID, string Key) {
            // Returns nothing, so the caller cannot learn from the result how many links were
            // removed. A server failure shows only as an exception from Invoke.
            this.Invoke("OrderInstructionSetDeleteAll", new object[] {
                        EMROrderID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderDocumentationSetDeleteAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OrderDocumentationSetDeleteAll(int EMROrderID, string Key) {
            this.Invoke("OrderDocumentationSetDeleteAll", new object[] {
                        EMROrderID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderInstructionSetInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int OrderInstructionSetInsert(int EMROrderID, int EMRInstructionSetID, string UserName, string Key) {
            object[] results = this.Invoke("OrderInstructionSetInsert", new object[] {
                        EMROrderID,
                        EMRInstructionSetID,
                        UserName,
                        Key});
            // Unboxing results[0] to int throws if the reply holds null or another type. The
            // DataSet casts instead let null through.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderInstructionSetConditionInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OrderInstructionSetConditionInsert(int EMROrderInstructionSetID, string FieldName, string FieldDisplay, int xEMRDataOperatorID, string ResponseValue, string ResponseDisplay, string ResponseType, int xEMRDataJoinID, int SortOrder, string UserName, string Key) {
            // Eleven values go out in exactly this order, matching the parameter list. Swapping
            // two strings such as FieldName and FieldDisplay would still compile and send, so
            // position is the only guard.
            this.Invoke("OrderInstructionSetConditionInsert", new object[] {
                        EMROrderInstructionSetID,
                        FieldName,
                        FieldDisplay,
                        xEMRDataOperatorID,
                        ResponseValue,
                        ResponseDisplay,
                        ResponseType,
                        xEMRDataJoinID,
                        SortOrder,
                        UserName,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderDocumentationSetInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OrderDocumentationSetInsert(int EMROrderID, int EMRDocumentationSetID, string UserName, string Key) {
            // Unlike OrderInstructionSetInsert, this insert returns nothing, so the caller gets no
            // id for the new link from this call.
            this.Invoke("OrderDocumentationSetInsert", new object[] {
                        EMROrderID,
                        EMRDocumentationSetID,
                        UserName,
                        Key});
        }
    }
}
