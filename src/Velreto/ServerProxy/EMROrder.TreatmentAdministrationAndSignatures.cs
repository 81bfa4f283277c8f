/*
 * SOAP client calls for listing treatment orders, reading administration history, recording
 * medication administrations, voids and notes, signing orders, and reading or updating schedules,
 * void reasons, library items and frequency tasks. Every method follows one path: its parameters
 * are packed into an object array in declared order and handed to Invoke with the operation name.
 * Operations that return something cast element 0 of the returned array, and void operations
 * ignore it. Key is always the final argument, and the methods share no state beyond the proxy
 * instance.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTreatmentOrderSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRTreatmentOrderSelect(int FacilityID, int UnitID, bool ShowScheduled, bool ShowUnscheduled, bool ShowScheduleNotRequired, bool ShowPRN, bool ShowMedication, bool ShowNursing, bool ShowGeneralOther, bool ShowGeneralConsults, bool ShowGeneralDietary, bool ShowGeneralLabs, bool ShowGeneralRadiology, string Key) {
            // With the wrapped parameter style, each array slot becomes one child element in this
            // order, so the array must mirror the signature exactly. The twelve bool filters are
            // all the same type, so swapping two of them here would still compile but send each
            // flag under the wrong element.
            object[] results = this.Invoke("EMRTreatmentOrderSelect", new object[] {
                        FacilityID,
                        UnitID,
                        ShowScheduled,
                        ShowUnscheduled,
                        ShowScheduleNotRequired,
                        ShowPRN,
                        ShowMedication,
                        ShowNursing,
                        ShowGeneralOther,
                        ShowGeneralConsults,
                        ShowGeneralDietary,
                        ShowGeneralLabs,
                        ShowGeneralRadiology,
                        Key});
            // Element 0 holds the operation's return value. If it is null the cast yields a null
            // DataSet rather than throwing, so callers should check before reading tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskAdministrationHistorySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRTaskAdministrationHistorySelect(int EMRTaskScheduleID, System.DateTime TaskDate, int EMROrderID, string Key) {
            // Schedule id, task date and order id are sent together in that order, followed by
            // Key.
            object[] results = this.Invoke("EMRTaskAdministrationHistorySelect", new object[] {
                        EMRTaskScheduleID,
                        TaskDate,
                        EMROrderID,
                        Key});
            // Same single-result cast as the other DataSet reads; a null result passes through as
            // null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRMedicationAdministrationInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRMedicationAdministrationInsert(System.Data.DataSet dsAdministration, string Key) {
            // The whole DataSet goes as one argument, serialized into the request body next to
            // Key.
            object[] results = this.Invoke("EMRMedicationAdministrationInsert", new object[] {
                        dsAdministration,
                        Key});
            // This is an unboxing cast, so if results[0] came back null it throws
            // NullReferenceException instead of yielding 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/xREFEMRAdministrationVoidInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void xREFEMRAdministrationVoidInsert(int EMRTaskScheduleID, int xEMRAdministrationVoidReasonID, string Notes, System.DateTime TaskDate, System.DateTime VoidDate, string Key) {
            // TaskDate and VoidDate are separate arguments, so the task occurrence and the void
            // time are sent independently. Invoke's return is discarded, so a completed call is
            // signalled only by the absence of an exception.
            this.Invoke("xREFEMRAdministrationVoidInsert", new object[] {
                        EMRTaskScheduleID,
                        xEMRAdministrationVoidReasonID,
                        Notes,
                        TaskDate,
                        VoidDate,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderAdministrationNoteInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMROrderAdministrationNoteInsert(int EMROrderAdministrationID, System.Data.DataSet dsNotes, string Key) {
            // The notes DataSet travels beside the administration id it is paired with. Nothing is
            // returned, so a failure surfaces only as an exception from Invoke.
            this.Invoke("EMROrderAdministrationNoteInsert", new object[] {
                        EMROrderAdministrationID,
                        dsNotes,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderSignSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet OrderSignSelect(int EMROrderID, string Key) {
            // Takes a single order id plus Key and returns the response DataSet unchanged.
            object[] results = this.Invoke("OrderSignSelect", new object[] {
                        EMROrderID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderSign", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int OrderSign(int EMROrderID, int ClinicianID, string Username, int SignatureType, string Key) {
            // SignatureType and Username are passed through unchanged, with no range or null check
            // on this side.
            object[] results = this.Invoke("OrderSign", new object[] {
                        EMROrderID,
                        ClinicianID,
                        Username,
                        SignatureType,
                        Key});
            // This is an unboxing cast like the one in EMRMedicationAdministrationInsert, so a
            // null result throws rather than producing 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/xEMRAdminVoidReasonsSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet xEMRAdminVoidReasonsSelect(int VoidReasonType, string Key) {
            // VoidReasonType is the only filter sent, as a plain int, with no check on its range
            // here.
            object[] results = this.Invoke("xEMRAdminVoidReasonsSelect", new object[] {
                        VoidReasonType,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OrderScheduleSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet OrderScheduleSelect(int EMROrderID, string Key) {
            // Takes one order id, the same as OrderSignSelect, and returns the response DataSet.
            object[] results = this.Invoke("OrderScheduleSelect", new object[] {
                        EMROrderID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderLibraryItem_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMROrderLibraryItem_Select(int EMROrderLibraryItemID, string Key) {
            // The operation name keeps its underscore, and it must match the attribute's action
            // name exactly.
            object[] results = this.Invoke("EMROrderLibraryItem_Select", new object[] {
                        EMROrderLibraryItemID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderLibraryItem_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMROrderLibraryItem_Update(System.Data.DataSet dsUpdate, string Key) {
            // The caller's DataSet is sent whole as the update payload. Nothing comes back, so the
            // caller's copy is not refreshed by this call.
            this.Invoke("EMROrderLibraryItem_Update", new object[] {
                        dsUpdate,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMROrderFrequencyTask", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMROrderFrequencyTask(int FacilityID, int xEMROrderFrequencyID, int OrderType, int Amount, string Key) {
            // Facility, frequency id, order type and amount are sent in this order, and all four
            // are ints, so transposing them would still compile.
            object[] results = this.Invoke("EMROrderFrequencyTask", new object[] {
                        FacilityID,
                        xEMROrderFrequencyID,
                        OrderType,
                        Amount,
                        Key});
            // Returns element 0 as a DataSet; a null result stays null.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
