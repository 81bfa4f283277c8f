/*
 * Covers the order lifecycle through blocking SOAP calls. It lists orders for an episode, inserts
 * and discontinues orders, reads one order and its history, and reads order sets, recurrences and
 * not-administered reason lists. Inserts, discontinues and recurrence saves return an int, while
 * reads return DataSets. Every method passes its arguments to Invoke in declared order and casts
 * element 0 of the reply.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderManagementSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMROrderManagementSelect(int EpisodeID, int ShowApproved, int ShowDiscontinued, int ShowExpired, int ShowSignature, string Key) {
            // The four Show flags are ints, not bools, and go to the server unchanged, so the
            // caller must pass whatever values the server treats as set.
            object[] results = this.Invoke("EMROrderManagementSelect", new object[] {
                        EpisodeID,
                        ShowApproved,
                        ShowDiscontinued,
                        ShowExpired,
                        ShowSignature,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int OrderInsert(int CTx_ID, int EpisodeID, int OrgUnit, int ClinicianID, string StaffName, System.Data.DataSet dsOrder, string Key) {
            // The identifiers and StaffName are sent alongside dsOrder. The returned int is
            // whatever the server puts in element 0, with no check here.
            object[] results = this.Invoke("OrderInsert", new object[] {
                        CTx_ID,
                        EpisodeID,
                        OrgUnit,
                        ClinicianID,
                        StaffName,
                        dsOrder,
                        Key});
            // Unboxing throws NullReferenceException if element 0 is null, so a reply without a
            // value fails here instead of returning 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderDiscontinue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int OrderDiscontinue(System.Data.DataSet dsOrder, string Key) {
            // Only dsOrder and Key are sent, so the rows inside dsOrder are the only thing that
            // identifies which orders this call concerns.
            object[] results = this.Invoke("OrderDiscontinue", new object[] {
                        dsOrder,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderSingleHistorySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMROrderSingleHistorySelect(int EMROrderID, string Key) {
            // This call takes the same EMROrderID and Key pair as OrderSelectSingle; the two
            // differ only in the operation name sent.
            object[] results = this.Invoke("EMROrderSingleHistorySelect", new object[] {
                        EMROrderID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderSetSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet OrderSetSelect(int FacilityID, string Key) {
            // OrderSetSelect and EMRRecurrenceSelectList have the same FacilityID-plus-Key shape,
            // so only the operation name tells them apart in the request.
            object[] results = this.Invoke("OrderSetSelect", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRRecurrenceSelectList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRRecurrenceSelectList(int FacilityID, string Key) {
            object[] results = this.Invoke("EMRRecurrenceSelectList", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRRecurrenceSave", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRRecurrenceSave(int EMRRecurrenceID, string Name, int FREQ_INT_ID, int FacilityID, string Recurrence, int RecordStatus, string Key) {
            // EMRRecurrenceID, FREQ_INT_ID and RecordStatus are sent as plain ints. Nothing here
            // validates them, or the Name and Recurrence strings, before sending.
            object[] results = this.Invoke("EMRRecurrenceSave", new object[] {
                        EMRRecurrenceID,
                        Name,
                        FREQ_INT_ID,
                        FacilityID,
                        Recurrence,
                        RecordStatus,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderSelectSingle", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet OrderSelectSingle(int EMROrderID, string Key) {
            // If the reply's first element is null, this returns null instead of throwing, so
            // callers must check before reading tables.
            object[] results = this.Invoke("OrderSelectSingle", new object[] {
                        EMROrderID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/xEMROrderNotAdministeredReasonSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet xEMROrderNotAdministeredReasonSelect(string Key) {
            // Key is the only argument, so the returned list does not depend on any facility,
            // episode or order.
            object[] results = this.Invoke("xEMROrderNotAdministeredReasonSelect", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/xEMRLabOrderNotAdministeredReasonSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet xEMRLabOrderNotAdministeredReasonSelect(string Key) {
            // This matches the medication reason list above except for the operation name. Since
            // the two signatures are identical, the compiler cannot catch one being called in
            // place of the other.
            object[] results = this.Invoke("xEMRLabOrderNotAdministeredReasonSelect", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
