/*
 * Lists, creates, updates and deletes facility-level documentation sets, instruction sets, CP
 * comment templates and task library items, each as one synchronous SOAP operation. Selects return
 * DataSets, while the inserts and the template and task updates return the int from the reply.
 * Deletes and the clearing of fields or conditions return nothing. The proxy keeps no state
 * between calls, so a sequence such as clearing a set's fields before inserting new ones holds
 * only if the caller issues the calls in that order.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    // The documentation and instruction set and progress note template admin pages' calls
    // (pnlDocumentationSetAdmin, pnlInstructionSetAdmin, PanelCPTemplateAdmin; PanelEMRTaskLibrary); parameter names follow
    // the generated InstructionSetUpdate beside them.
    public partial class EMROrder {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DocumentationSetSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet DocumentationSetSelect(int FacilityID, bool IncludeInactive, string Key) {
            // IncludeInactive is sent as a SOAP boolean. The proxy does no filtering, so which
            // rows come back is decided entirely by the server.
            object[] results = this.Invoke("DocumentationSetSelect", new object[] {
                        FacilityID,
                        IncludeInactive,
                        Key});
            // A null reply casts to null rather than throwing.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DocumentationSetInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DocumentationSetInsert(int FacilityID, int DocumentTypeID, string Description, bool IsRecordActive, string AdminUserName, string Key) {
            // The argument array follows the method signature exactly, and Invoke serializes
            // values by position. Adding or reordering a parameter here without matching the
            // signature and the server breaks the request.
            object[] results = this.Invoke("DocumentationSetInsert", new object[] {
                        FacilityID,
                        DocumentTypeID,
                        Description,
                        IsRecordActive,
                        AdminUserName,
                        Key});
            // The int in results[0] is unboxed directly, so a null or non-int reply throws here
            // instead of returning a default.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DocumentationSetUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DocumentationSetUpdate(int EMRDocumentationSetID, int FacilityID, int DocumentTypeID, string Description, bool IsRecordActive, string AdminUserName, string Key) {
            // Every field is sent on each update, since the proxy has no notion of a partial
            // update. A value the caller leaves at its default is still sent as that default,
            // IsRecordActive included.
            this.Invoke("DocumentationSetUpdate", new object[] {
                        EMRDocumentationSetID,
                        FacilityID,
                        DocumentTypeID,
                        Description,
                        IsRecordActive,
                        AdminUserName,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DocumentationSetDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DocumentationSetDelete(int EMRDocumentationSetID, string Key) {
            // Deletes by set id alone, with no facility id, and nothing returned confirms that a
            // row existed.
            this.Invoke("DocumentationSetDelete", new object[] {
                        EMRDocumentationSetID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DocumentationSetFieldDeleteAllSetFields", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DocumentationSetFieldDeleteAllSetFields(int EMRDocumentationSetID, string Key) {
            // Clears all fields of one set in a single request. Used with
            // DocumentationSetFieldInsert, this gives a clear-then-insert replacement made of
            // separate requests, so a failure partway through leaves the set partly rebuilt.
            this.Invoke("DocumentationSetFieldDeleteAllSetFields", new object[] {
                        EMRDocumentationSetID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DocumentationSetFieldInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DocumentationSetFieldInsert(int EMRDocumentationSetID, string FieldName, string FieldDisplay, string AdminUserName, string Key) {
            object[] results = this.Invoke("DocumentationSetFieldInsert", new object[] {
                        EMRDocumentationSetID,
                        FieldName,
                        FieldDisplay,
                        AdminUserName,
                        Key});
            // Returns the int the server places first in the reply. As with the other int returns,
            // a missing value throws on unboxing.
            return ((int)(results[0]));
        }
        

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InstructionSetSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet InstructionSetSelect(int FacilityID, bool IncludeInactive, string Key) {
            // Sends the same shape of request as DocumentationSetSelect: facility, inactive flag,
            // then Key.
            object[] results = this.Invoke("InstructionSetSelect", new object[] {
                        FacilityID,
                        IncludeInactive,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InstructionSetInsert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InstructionSetInsert(int FacilityID, int DocumentTypeID, string Description, int CriteriaLastXUnits, int CriteriaLastUnit, bool IsCriteriaToAdminister, bool IsRecordActive, string AdminUserName, string Key) {
            // Nine values go out in a fixed order. CriteriaLastXUnits and CriteriaLastUnit are
            // adjacent ints, and IsCriteriaToAdminister and IsRecordActive are adjacent booleans,
            // so swapping either pair would compile and send without any error.
            object[] results = this.Invoke("InstructionSetInsert", new object[] {
                        FacilityID,
                        DocumentTypeID,
                        Description,
                        CriteriaLastXUnits,
                        CriteriaLastUnit,
                        IsCriteriaToAdminister,
                        IsRecordActive,
                        AdminUserName,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InstructionSetConditionDeleteAllSetConditions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InstructionSetConditionDeleteAllSetConditions(int EMRInstructionSetID, string Key) {
            // Removes all conditions of one instruction set in one request. It takes only the set
            // id and Key, with no user name, unlike the inserts.
            this.Invoke("InstructionSetConditionDeleteAllSetConditions", new object[] {
                        EMRInstructionSetID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentTemplateAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CPCommentTemplateAdminSelect(int FacilityID, string Key) {
            // Only a facility id and Key are sent, so templates have no inactive flag here, unlike
            // documentation and instruction sets.
            object[] results = this.Invoke("CPCommentTemplateAdminSelect", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentTemplateAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CPCommentTemplateAdminUpdate(int CPCommentTemplateID, int FacilityID, string Description, string TemplateRTF, string AdminUserName, string Key) {
            // Acts on the template identified by CPCommentTemplateID and returns an int from the
            // reply. TemplateRTF is sent as one string value, which the proxy neither parses nor
            // checks.
            object[] results = this.Invoke("CPCommentTemplateAdminUpdate", new object[] {
                        CPCommentTemplateID,
                        FacilityID,
                        Description,
                        TemplateRTF,
                        AdminUserName,
                        Key});
            // Unboxed straight to int, so a null reply throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentTemplateAdminDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CPCommentTemplateAdminDelete(int CPCommentTemplateID, string Key) {
            // Deletes by template id alone, and no user name is sent.
            this.Invoke("CPCommentTemplateAdminDelete", new object[] {
                        CPCommentTemplateID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskLibraryAdmin_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRTaskLibraryAdmin_Select(int FacilityID, string Key) {
            // The underscore in the operation name appears both in the SOAP action and in the name
            // passed to Invoke. Both must stay identical to the method name, because Invoke finds
            // the method on this class by that name.
            object[] results = this.Invoke("EMRTaskLibraryAdmin_Select", new object[] {
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskLibraryAdminItem_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRTaskLibraryAdminItem_Update(int EMRTaskLibraryID, int FacilityID, string Description, int Tasktype, string xEMRTaskCategory, string AdminUserName, string Key) {
            // Tasktype is an int and xEMRTaskCategory is a string, and both are passed through
            // unchanged. The int from the reply is returned to the caller.
            object[] results = this.Invoke("EMRTaskLibraryAdminItem_Update", new object[] {
                        EMRTaskLibraryID,
                        FacilityID,
                        Description,
                        Tasktype,
                        xEMRTaskCategory,
                        AdminUserName,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRTaskLibraryAdminItem_Delete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRTaskLibraryAdminItem_Delete(int EMRTaskLibraryID, string Key) {
            // Like the other deletes, this returns nothing and takes only the item id and Key.
            this.Invoke("EMRTaskLibraryAdminItem_Delete", new object[] {
                        EMRTaskLibraryID,
                        Key});
        }
    }
}
