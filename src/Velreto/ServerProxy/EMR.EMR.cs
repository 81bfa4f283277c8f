/*
 * Gathers most remote EMR operations as thin synchronous wrappers: document delete, restore,
 * unlock, lock checks, saves, printing and attachment upload, chart category and template
 * maintenance, link-label and read-only field mappings, report categories, inbox settings,
 * workflow definitions, rules, events, event locks and messages, and dashboard assignments. Every
 * method packs its parameters into an object array in declared order and passes its own name to
 * Invoke. It then either drops the reply or casts the reply's first element to the declared type.
 * Invoke looks up the method's SOAP metadata by that name string, so renaming a method without
 * updating the string fails at run time. No state is shared between the methods, and nothing here
 * enforces an order between calls such as LockCheck, SaveDocument and UnlockDocument.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMR {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRCareGroupTemplate_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRCareGroupTemplate_Update(System.Data.DataSet dsUpdate, string Key) {
            // dsUpdate is written as schema plus diffgram, so each row's added, modified or
            // deleted state and its original values go with it; calling AcceptChanges before this
            // call would send every row as unchanged.
            object[] results = this.Invoke("EMRCareGroupTemplate_Update", new object[] {
                        dsUpdate,
                        Key});
            // The reply is unboxed straight to int; a reply of any other type throws
            // InvalidCastException, and a null one throws NullReferenceException, instead of
            // becoming zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFInsertQueue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRWFInsertQueue(int QueueType, string EventData, string Key) {
            // EventData goes as an ordinary string element, so any XML inside it is escaped, not
            // embedded; with a void return, a completed call is signalled only by Invoke returning
            // without an exception.
            this.Invoke("EMRWFInsertQueue", new object[] {
                        QueueType,
                        EventData,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFEventDataSetBuilder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFEventDataSetBuilder(string Key) {
            // Only the key is sent; the data set that comes back is whatever the service builds,
            // and nothing here inspects its tables.
            object[] results = this.Invoke("EMRWFEventDataSetBuilder", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFChartCategory_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFChartCategory_Select(int OrgUnitID, string Key) {
            // OrgUnitID is forwarded unchanged; zero or negative values are not screened on this
            // side.
            object[] results = this.Invoke("EMRWFChartCategory_Select", new object[] {
                        OrgUnitID,
                        Key});
            // The chart categories come back as the first reply element, and null is returned
            // unchanged.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRChartCategoryDocuments_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRChartCategoryDocuments_Select(int xEMRChartCategoryID, int OrgUnitID, string Key) {
            // xEMRChartCategoryID comes before OrgUnitID; both are ints, so exchanging them in the
            // array still compiles but labels each value with the other's element name.
            object[] results = this.Invoke("EMRChartCategoryDocuments_Select", new object[] {
                        xEMRChartCategoryID,
                        OrgUnitID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataSummarySelectData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDataSummarySelectData(int DocumentTypeID, string DocumentIDs, string Key) {
            // DocumentIDs is one string, not an int array, so whatever delimited form the caller
            // builds is sent verbatim with no local check.
            object[] results = this.Invoke("EMRDataSummarySelectData", new object[] {
                        DocumentTypeID,
                        DocumentIDs,
                        Key});
            // A null reply passes the DataSet cast, so callers must allow for null as well as an
            // empty set.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDocument(int DocumentID, int GroupFlag, string UserName, int xEMRDocumentDeleteReasonID, string Key) {
            // Five values in declared order: two ints, the user name, the delete reason identifier
            // and the key. Nothing is returned, so the only failure signal is an exception from
            // Invoke.
            this.Invoke("DeleteDocument", new object[] {
                        DocumentID,
                        GroupFlag,
                        UserName,
                        xEMRDocumentDeleteReasonID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RestoreDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RestoreDocument(int DocumentID, int GroupFlag, string UserName, string Key) {
            // Shares DocumentID, GroupFlag, UserName and the key with UnlockDocument and
            // LockClear. Because the three signatures match, only the operation name string tells
            // them apart, and a wrong string here would compile and run another operation.
            this.Invoke("RestoreDocument", new object[] {
                        DocumentID,
                        GroupFlag,
                        UserName,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UnlockDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UnlockDocument(int DocumentID, int GroupFlag, string UserName, string Key) {
            // Nothing is returned, so an unlock that the service refuses is seen only if the
            // service raises a fault.
            this.Invoke("UnlockDocument", new object[] {
                        DocumentID,
                        GroupFlag,
                        UserName,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintDoc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] PrintDoc(int[] DocumentID, int[] GroupFlag, int FacilityID, int ResidentID, int IncludeAttachments, string Key) {
            // DocumentID and GroupFlag are sent as two separate int lists, and their lengths are
            // not compared here; IncludeAttachments is an int passed as given.
            object[] results = this.Invoke("PrintDoc", new object[] {
                        DocumentID,
                        GroupFlag,
                        FacilityID,
                        ResidentID,
                        IncludeAttachments,
                        Key});
            // The reply is cast to string[]; null passes through, while a reply of any other type
            // throws.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LockClear", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LockClear(int DocumentID, int GroupFlag, string UserName, string Key) {
            // LockClear sends the same four values as UnlockDocument but names a different
            // operation, so the two reach different remote actions.
            this.Invoke("LockClear", new object[] {
                        DocumentID,
                        GroupFlag,
                        UserName,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDocumentProcessLink", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDocumentProcessLink(int DocumentTypeID, string LinkLabelName, int EpisodeID, string Key) {
            // The string LinkLabelName separates DocumentTypeID and EpisodeID; the array order,
            // not the compiler, decides which element each value lands in.
            object[] results = this.Invoke("EMRDocumentProcessLink", new object[] {
                        DocumentTypeID,
                        LinkLabelName,
                        EpisodeID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDefaultDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDefaultDocument(int DocumentTypeID, int FacilityID, string Key) {
            // DocumentTypeID and then FacilityID are both ints, so their order in the array must
            // follow the signature; the default document comes back as a string.
            object[] results = this.Invoke("GetDefaultDocument", new object[] {
                        DocumentTypeID,
                        FacilityID,
                        Key});
            // A null string reply passes the cast unchanged.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LockCheck", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LockCheck(int DocumentID, int GroupFlag, string Key) {
            // LockCheck only reads; nothing in this class ties its result to a later SaveDocument
            // or UnlockDocument, so callers carry that sequence themselves.
            object[] results = this.Invoke("LockCheck", new object[] {
                        DocumentID,
                        GroupFlag,
                        Key});
            // The lock state arrives as a data set and reflects only the moment of the call, since
            // nothing here holds or refreshes it.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessROFields", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessROFields(string DocumentTypes, string Fields, string Documents, string Key) {
            // DocumentTypes, Fields and Documents are three strings in a row before the string
            // key, so a misordered array compiles and sends each value under the wrong name.
            object[] results = this.Invoke("ProcessROFields", new object[] {
                        DocumentTypes,
                        Fields,
                        Documents,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SaveDocument(int DocumentID, int DocumentTypeID, int GroupFlag, int ParentDocumentID, int EpisodeID, int ResidentID, int FacilityID, System.Data.DataSet dsDoc, string UserName, System.DateTime EntryDate, int Complete, string Key) {
            // Twelve values in declared order: seven ints, the dsDoc data set, UserName,
            // EntryDate, Complete and the key. The seven leading ints are the easiest to misplace;
            // putting ResidentID before EpisodeID would still compile and send each under the
            // other's element. EntryDate is a DateTime value, so it is never null, and its Kind
            // decides whether an offset or Z is written.
            object[] results = this.Invoke("SaveDocument", new object[] {
                        DocumentID,
                        DocumentTypeID,
                        GroupFlag,
                        ParentDocumentID,
                        EpisodeID,
                        ResidentID,
                        FacilityID,
                        dsDoc,
                        UserName,
                        EntryDate,
                        Complete,
                        Key});
            // The reply data set is returned as received and not merged into dsDoc; serializing
            // dsDoc leaves its own row states as they were before the call.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRFileAttachmentUpload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRFileAttachmentUpload(string FileName, byte[] FileData, string Key) {
            // FileData is sent inline as base64 text, which grows it by a third: a 3 MB file
            // becomes about 4 MB of request body, all held in memory. Nothing is returned.
            this.Invoke("EMRFileAttachmentUpload", new object[] {
                        FileName,
                        FileData,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DocumentGroupAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet DocumentGroupAdminSelect(string Key) {
            // No identifiers are sent, so the result depends only on the key.
            object[] results = this.Invoke("DocumentGroupAdminSelect", new object[] {
                        Key});
            // None of these methods has out or ref parameters, so the reply array holds just the
            // return value at index 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRChartCategorySort", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRChartCategorySort(int xEMRChartCategoryID, int CurrentPosition, int NewPosition, string Key) {
            // CurrentPosition and NewPosition are adjacent ints: for a move from 3 to 1 the array
            // must hold 3 then 1, and swapping them sends the reverse pair.
            this.Invoke("EMRChartCategorySort", new object[] {
                        xEMRChartCategoryID,
                        CurrentPosition,
                        NewPosition,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRChartDocumentCategoryMaint", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRChartDocumentCategoryMaint(int xEMRDocumentTypeID, int xEMRChartCategoryID, int FacilityID, int Mode, int SortOrder, int GroupFlag, string Key) {
            // Seven values, six of them ints, in declared order: document type, category,
            // facility, Mode, SortOrder, GroupFlag and the key. Mode, SortOrder and GroupFlag are
            // passed as plain ints with no range check on this side.
            this.Invoke("EMRChartDocumentCategoryMaint", new object[] {
                        xEMRDocumentTypeID,
                        xEMRChartCategoryID,
                        FacilityID,
                        Mode,
                        SortOrder,
                        GroupFlag,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRChartUploadDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRChartUploadDocument(string Title, int FacilityID, int xEMRDocumentTypeID, string Schema, string Presentation, string DataFieldDefinition, string DefaultDocument, int HeaderType, int FooterType, int DisplayType, int ParentType, int xEMRDocumentClassificationID, int AutoComplete, System.Data.DataSet dsDescriptions, string Key) {
            // Fifteen values in declared order. Schema, Presentation, DataFieldDefinition and
            // DefaultDocument are four consecutive strings, and HeaderType, FooterType,
            // DisplayType and ParentType are four consecutive ints, so a slip in either run
            // compiles and silently sends values under the wrong elements. Markup in the strings
            // is escaped as text, and dsDescriptions goes as schema plus diffgram.
            object[] results = this.Invoke("EMRChartUploadDocument", new object[] {
                        Title,
                        FacilityID,
                        xEMRDocumentTypeID,
                        Schema,
                        Presentation,
                        DataFieldDefinition,
                        DefaultDocument,
                        HeaderType,
                        FooterType,
                        DisplayType,
                        ParentType,
                        xEMRDocumentClassificationID,
                        AutoComplete,
                        dsDescriptions,
                        Key});
            // The data set reply is handed back as is, and null passes the cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDocuments_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDocuments_Select(string Key) {
            // As with DocumentGroupAdminSelect, only the key travels, and an empty or null result
            // is passed straight to the caller.
            object[] results = this.Invoke("EMRDocuments_Select", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRGetMyInbox", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRGetMyInbox(int UserID, int EpisodeOnly, string Key) {
            // UserID comes before EpisodeOnly; both are ints, and EpisodeOnly is sent as given,
            // not reduced to 0 or 1.
            object[] results = this.Invoke("EMRGetMyInbox", new object[] {
                        UserID,
                        EpisodeOnly,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRSetMyInbox", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRSetMyInbox(System.Data.DataSet dsInbox, int UserID, int EpisodeOnly, string Key) {
            // Takes the same UserID and EpisodeOnly pair as EMRGetMyInbox, after the data set.
            // dsInbox goes as schema plus diffgram, so rows deleted locally travel as deletions
            // only if changes were not accepted first.
            this.Invoke("EMRSetMyInbox", new object[] {
                        dsInbox,
                        UserID,
                        EpisodeOnly,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRGlobalAdmin_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRGlobalAdmin_Update(string FieldItem, int ID, string Description, string ShortDesc, string Key) {
            // FieldItem, Description and ShortDesc are all strings, with the int ID between them.
            // Description and ShortDesc sit next to each other, so swapping them compiles and
            // sends each text under the other's element.
            object[] results = this.Invoke("EMRGlobalAdmin_Update", new object[] {
                        FieldItem,
                        ID,
                        Description,
                        ShortDesc,
                        Key});
            // The reply is unboxed to int with no conversion, so any non-int reply throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRLinkLabelDocmentSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRLinkLabelDocmentSelect(int EMRDocumentTypeID, string Key) {
            // EMRDocumentTypeID is the only filter, and its parameter name becomes the request
            // element name.
            object[] results = this.Invoke("EMRLinkLabelDocmentSelect", new object[] {
                        EMRDocumentTypeID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRLinkLabelMappingUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRLinkLabelMappingUpdate(System.Data.DataSet dsChange, int OldSourceDocumentTypeID, string OldLLFieldName, int OldGroupFlag, string Key) {
            // dsChange comes first, then the old source type, field name and group flag; these
            // trailing values are sent apart from the data set, unchanged.
            object[] results = this.Invoke("EMRLinkLabelMappingUpdate", new object[] {
                        dsChange,
                        OldSourceDocumentTypeID,
                        OldLLFieldName,
                        OldGroupFlag,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRReadOnlyFieldMappingUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRReadOnlyFieldMappingUpdate(System.Data.DataSet dsChange, int OldSourceDocumentTypeID, string OldSourceStatusName, string Key) {
            // Same layout as EMRLinkLabelMappingUpdate minus the group flag: the data set, the old
            // source type identifier and the old status name, then the key.
            object[] results = this.Invoke("EMRReadOnlyFieldMappingUpdate", new object[] {
                        dsChange,
                        OldSourceDocumentTypeID,
                        OldSourceStatusName,
                        Key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRReadOnlyFieldsDocumentSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRReadOnlyFieldsDocumentSelect(int EMRDocumentTypeID, string Key) {
            // Takes the same EMRDocumentTypeID filter as EMRLinkLabelDocmentSelect, and its reply
            // is cast the same way.
            object[] results = this.Invoke("EMRReadOnlyFieldsDocumentSelect", new object[] {
                        EMRDocumentTypeID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRReportCategoryAssignmentSave", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRReportCategoryAssignmentSave(int EMRReportViewID, int CategoryID, int FacilityID, int Mode, int CatMode, string Key) {
            // Five ints come before the key: view, category, facility, Mode and CatMode. With no
            // reply, a value in the wrong position goes unnoticed here, and only a service fault,
            // raised as an exception from Invoke, reports failure.
            this.Invoke("EMRReportCategoryAssignmentSave", new object[] {
                        EMRReportViewID,
                        CategoryID,
                        FacilityID,
                        Mode,
                        CatMode,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRReportCategorySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRReportCategorySelect(int CategoryID, int FacilityID, int CatMode, string Key) {
            // CategoryID, FacilityID and CatMode keep the order used by
            // EMRReportCategoryAssignmentSave, minus the view and Mode values.
            object[] results = this.Invoke("EMRReportCategorySelect", new object[] {
                        CategoryID,
                        FacilityID,
                        CatMode,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFActionSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFActionSelect(int EMRWFWorkflowID, string Key) {
            // EMRWFWorkflowID alone scopes the read.
            object[] results = this.Invoke("EMRWFActionSelect", new object[] {
                        EMRWFWorkflowID,
                        Key});
            // The action list for the workflow is returned without inspection, null included.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFActionUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRWFActionUpdate(int EMRWFWorkflowID, int EMRWFActionID, int xEMRWFActionTypeID, int OrgUnitID, string ActionParms, string Key) {
            // Six values: four ints (workflow, action, action type, org unit), the ActionParms
            // string and the key. ActionParms is a single string, so any structured content in it
            // is sent as escaped text.
            object[] results = this.Invoke("EMRWFActionUpdate", new object[] {
                        EMRWFWorkflowID,
                        EMRWFActionID,
                        xEMRWFActionTypeID,
                        OrgUnitID,
                        ActionParms,
                        Key});
            // The int reply is unboxed, and nothing here interprets it.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFApplyEventLock", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFApplyEventLock(int xEMRWFEventID, int OrgUnitID, int UserID, string UserName, int LockMode) {
            // Five values in declared order: event, org unit, user identifier, user name and
            // LockMode, with LockMode as the last element of the request.
            object[] results = this.Invoke("EMRWFApplyEventLock", new object[] {
                        xEMRWFEventID,
                        OrgUnitID,
                        UserID,
                        UserName,
                        LockMode});
            // The lock outcome comes back as a data set; it is neither checked nor cached here, so
            // a later EMRWFCheckEventLock asks the service again.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFCheckEventLock", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFCheckEventLock(int xEMRWFEventID, int OrgUnitID, string Key) {
            // Checks without applying: it sends the event, the org unit and the key, but no user
            // details or LockMode.
            object[] results = this.Invoke("EMRWFCheckEventLock", new object[] {
                        xEMRWFEventID,
                        OrgUnitID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFConditionSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EMRWFConditionSelect(int EMRWFWorkflowID, int OrgUnitID, string Key) {
            // The workflow condition returns as one string, and a null reply stays null.
            object[] results = this.Invoke("EMRWFConditionSelect", new object[] {
                        EMRWFWorkflowID,
                        OrgUnitID,
                        Key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFConditionUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRWFConditionUpdate(int EMRWFWorkflowID, string EMRWFCondition, int OrgUnitID, string Key) {
            // EMRWFCondition sits between the two ints, so the array differs from
            // EMRWFConditionSelect's workflow-then-org-unit pair by that inserted string; any
            // markup in it is escaped as text.
            this.Invoke("EMRWFConditionUpdate", new object[] {
                        EMRWFWorkflowID,
                        EMRWFCondition,
                        OrgUnitID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFEpisodeTokensSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFEpisodeTokensSelect(int TokenType, string Key) {
            // TokenType is the only filter sent with the key.
            object[] results = this.Invoke("EMRWFEpisodeTokensSelect", new object[] {
                        TokenType,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFEventsSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFEventsSelect(string Key) {
            // No filter goes beyond the key, so the whole event list the service returns comes
            // back in one data set.
            object[] results = this.Invoke("EMRWFEventsSelect", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFGetActionTypes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFGetActionTypes(int xEMRWFActionTypeID, int OrgUnitID, string Key) {
            // Passes xEMRWFActionTypeID and then OrgUnitID, and returns the data set without
            // inspection.
            object[] results = this.Invoke("EMRWFGetActionTypes", new object[] {
                        xEMRWFActionTypeID,
                        OrgUnitID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFGetSingleAction", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFGetSingleAction(int EMRWFActionID, int OrgUnitID, string Key) {
            // Same identifier-then-org-unit layout as EMRWFGetActionTypes, with the action
            // identifier first.
            object[] results = this.Invoke("EMRWFGetSingleAction", new object[] {
                        EMRWFActionID,
                        OrgUnitID,
                        Key});
            // The single action comes back inside a data set, not as a typed object.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFLibrarySelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFLibrarySelect(int OrgUnitID, string Key) {
            // OrgUnitID is the only filter sent with the key.
            object[] results = this.Invoke("EMRWFLibrarySelect", new object[] {
                        OrgUnitID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFRuleSetRemove", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRWFRuleSetRemove(int EMRWFRuleSetID, string Key) {
            // Removes by identifier only. No reply is read, so removing a set that is already gone
            // is reported only if the service raises a fault.
            this.Invoke("EMRWFRuleSetRemove", new object[] {
                        EMRWFRuleSetID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFRuleSetUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRWFRuleSetUpdate(int EMRWFRuleSetID, int EMRWFWorkflowID, System.Data.DataSet dsRules, int OrgUnitID, string Key) {
            // Four values then the key: rule set, workflow, dsRules and org unit. dsRules carries
            // its rows' change states in the diffgram, and the caller's copy keeps those states
            // after the call because nothing here accepts them.
            this.Invoke("EMRWFRuleSetUpdate", new object[] {
                        EMRWFRuleSetID,
                        EMRWFWorkflowID,
                        dsRules,
                        OrgUnitID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFUserRolesSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFUserRolesSelect(int UserID, int OrgUnitID, string Key) {
            // UserID comes before OrgUnitID; both are ints, so only the array holds their order.
            object[] results = this.Invoke("EMRWFUserRolesSelect", new object[] {
                        UserID,
                        OrgUnitID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFWorkflowItemSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFWorkflowItemSelect(int EMRWFWorkflowID, int xEMRWFEventID, int OrgUnitID, string Key) {
            // Three ints come before the key: workflow, event and org unit.
            object[] results = this.Invoke("EMRWFWorkflowItemSelect", new object[] {
                        EMRWFWorkflowID,
                        xEMRWFEventID,
                        OrgUnitID,
                        Key});
            // Null passes the DataSet cast, so callers test for it before reading tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFWorkflowRecordStatusUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRWFWorkflowRecordStatusUpdate(int EMRWFWorkflowID, int RecordStatus, int OrgUnitID, string Key) {
            // RecordStatus is passed as a plain int between the workflow and org unit identifiers;
            // no value range is enforced here, and nothing is returned.
            this.Invoke("EMRWFWorkflowRecordStatusUpdate", new object[] {
                        EMRWFWorkflowID,
                        RecordStatus,
                        OrgUnitID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFWorkflowSelectAll", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFWorkflowSelectAll(int OrgUnitID, int Status, int xEMRWFEventID, string Key) {
            // The order differs from EMRWFWorkflowItemSelect: OrgUnitID comes first here, then
            // Status and xEMRWFEventID, so argument arrays cannot be copied between the two.
            object[] results = this.Invoke("EMRWFWorkflowSelectAll", new object[] {
                        OrgUnitID,
                        Status,
                        xEMRWFEventID,
                        Key});
            // The reply is returned without further filtering or copying.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFWorkflowUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRWFWorkflowUpdate(int EMRWFWorkflowID, int xEMRWFEventID, string Name, string Description, int RecordStatus, int OrgUnitID, int PassProcessControl, int FailProcessControl, string Key) {
            // Nine values: eight fields, then the key. Name and Description are adjacent strings,
            // and PassProcessControl and FailProcessControl are adjacent ints; exchanging either
            // pair compiles and swaps their meaning on the wire.
            object[] results = this.Invoke("EMRWFWorkflowUpdate", new object[] {
                        EMRWFWorkflowID,
                        xEMRWFEventID,
                        Name,
                        Description,
                        RecordStatus,
                        OrgUnitID,
                        PassProcessControl,
                        FailProcessControl,
                        Key});
            // The int reply is unboxed, and a non-int reply throws rather than yielding zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFWorkflowUpdateProcessOrder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRWFWorkflowUpdateProcessOrder(int xEMRWFEventID, int CurrentPosition, int NewPosition, int OrgUnitID, string Key) {
            // As in EMRChartCategorySort, CurrentPosition comes before NewPosition: a move from 5
            // to 2 is sent as 5 then 2, with the event identifier before them and the org unit
            // after them.
            this.Invoke("EMRWFWorkflowUpdateProcessOrder", new object[] {
                        xEMRWFEventID,
                        CurrentPosition,
                        NewPosition,
                        OrgUnitID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GenerateTemplate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GenerateTemplate(int ID, int GroupFlag, string Key) {
            // Sends ID and GroupFlag only. No reply is read, so the caller learns of a failure
            // only through an exception.
            this.Invoke("GenerateTemplate", new object[] {
                        ID,
                        GroupFlag,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TaskDetailOptionsSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet TaskDetailOptionsSelect(int OrgUnitID, int DetailType, System.DateTime BeginDate, System.DateTime EndDate, int EpisodeID, string Key) {
            // BeginDate and EndDate are serialized as xs:dateTime: a value with Kind Utc is
            // written with Z, a Local one with its offset and an Unspecified one with neither, so
            // the same clock time can reach the service meaning different instants. Nothing checks
            // that BeginDate precedes EndDate.
            object[] results = this.Invoke("TaskDetailOptionsSelect", new object[] {
                        OrgUnitID,
                        DetailType,
                        BeginDate,
                        EndDate,
                        EpisodeID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TaskUpdateRecipientList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TaskUpdateRecipientList(int EMRWFMessageID, string AddList, string RemoveList, string Key) {
            // AddList and RemoveList are adjacent strings in the array, so swapping them compiles
            // and reverses which list each value is sent as.
            this.Invoke("TaskUpdateRecipientList", new object[] {
                        EMRWFMessageID,
                        AddList,
                        RemoveList,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFUpdateMessageStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRWFUpdateMessageStatus(int EMRWFMessageID, string StatusText, int UserID, string Key) {
            // StatusText goes as one string between the message and user identifiers, and nothing
            // is returned.
            this.Invoke("EMRWFUpdateMessageStatus", new object[] {
                        EMRWFMessageID,
                        StatusText,
                        UserID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFSendMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EMRWFSendMessage(int UserID, int OrgUnitID, int EpisodeID, string Recipients, string Subject, string Message, string Key) {
            // Seven values: three ints, then Recipients, Subject and Message as three consecutive
            // strings, then the key. A misordered string compiles and sends, for example, the
            // subject text as the message element.
            object[] results = this.Invoke("EMRWFSendMessage", new object[] {
                        UserID,
                        OrgUnitID,
                        EpisodeID,
                        Recipients,
                        Subject,
                        Message,
                        Key});
            // The int reply is unboxed without conversion.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DocumentGroupAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DocumentGroupAdminUpdate(System.Data.DataSet dsData, string UserName, string Key) {
            // dsData goes as schema plus diffgram with UserName after it; pending row changes are
            // sent only if AcceptChanges has not run on dsData beforehand.
            object[] results = this.Invoke("DocumentGroupAdminUpdate", new object[] {
                        dsData,
                        UserName,
                        Key});
            // The int reply is unboxed, and a reply of another type throws InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResidentAssignmentSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ResidentAssignmentSelect(int UserID, int FacilityID, string Key) {
            // UserID comes before FacilityID, both ints, following the user-first order of
            // EMRWFUserRolesSelect.
            object[] results = this.Invoke("ResidentAssignmentSelect", new object[] {
                        UserID,
                        FacilityID,
                        Key});
            // The assignment data set comes back as is, null included.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFActionDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRWFActionDelete(int EMRWFActionID, string Key) {
            // Deletes by identifier only and discards the reply; a fault from the service is the
            // only failure signal.
            this.Invoke("EMRWFActionDelete", new object[] {
                        EMRWFActionID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDashboardAssignmentSections", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDashboardAssignmentSections(string Key) {
            // Only the key is sent, and the sections data set is returned as received.
            object[] results = this.Invoke("GetDashboardAssignmentSections", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetEMRDashboardAssignment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetEMRDashboardAssignment(int EMRDashboardID, int SectionID, int FacilityID, int RecordStatus, string Definition, string Key) {
            // Six values: dashboard, section, facility, RecordStatus, the Definition string and
            // the key. Definition is sent as escaped text, and only the array order holds the four
            // ints in place.
            this.Invoke("SetEMRDashboardAssignment", new object[] {
                        EMRDashboardID,
                        SectionID,
                        FacilityID,
                        RecordStatus,
                        Definition,
                        Key});
        }
    }
}
