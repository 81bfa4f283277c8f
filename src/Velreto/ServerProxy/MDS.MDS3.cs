/*
 * Adds MDS3 assessment operations to the same partial class, using the same pattern. Arguments go
 * to Invoke in signature order under the method's own name, and the first reply element is cast to
 * the declared type. Unlike the calls in the other part of the class, some return a bare DataTable
 * or a string, one returns nothing, and one takes a nullable date. MDS3_SectionLockForEdit and
 * MDS3_SectionLockRelease both address a section by MDS3AssessmentID and xMDS3SectionID, so a
 * caller must pass the same pair to both.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class MDS {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_AssessmentQuestion_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MDS3_AssessmentQuestion_Select(int MDS3AssessmentID, string QuestionID, string key) {
            // QuestionID is a string while the assessment ID is an int; the reply is a single
            // string rather than a DataSet.
            object[] results = this.Invoke("MDS3_AssessmentQuestion_Select", new object[] {
                        MDS3AssessmentID,
                        QuestionID,
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_AssessmentSection_Delete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MDS3_AssessmentSection_Delete(int MDS3AssessmentID, int xMDS3SectionID, string key) {
            // The assessment and section IDs are both int and must stay in this order, or each
            // value travels under the other's element name.
            object[] results = this.Invoke("MDS3_AssessmentSection_Delete", new object[] {
                        MDS3AssessmentID,
                        xMDS3SectionID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_AssessmentSection_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MDS3_AssessmentSection_Update(int MDS3AssessmentID, int xMDS3SectionID, string AnswerDocument, int UserID, string key) {
            // The serializer escapes any markup characters in AnswerDocument, so the string
            // reaches the service as text content, not as child elements.
            object[] results = this.Invoke("MDS3_AssessmentSection_Update", new object[] {
                        MDS3AssessmentID,
                        xMDS3SectionID,
                        AnswerDocument,
                        UserID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_Assessment_Create", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MDS3_Assessment_Create(int EpisodeID, string ISC, string A0310A, string A0310B, string A0310C, string A0310F, string A0310E, string A2300_ARD, string X0100, int xMDS3SubmissionStatusID, string Notes, int CorrectionOfID, int CopyFromMDS3AssessmentID, bool PromptedToCopy, int UserID, string key) {
            // All sixteen arguments are matched by position. The A0310 fields run A, B, C, F, E,
            // following the signature rather than letter order, and since they are all strings a
            // reordering would still compile.
            object[] results = this.Invoke("MDS3_Assessment_Create", new object[] {
                        EpisodeID,
                        ISC,
                        A0310A,
                        A0310B,
                        A0310C,
                        A0310F,
                        A0310E,
                        A2300_ARD,
                        X0100,
                        xMDS3SubmissionStatusID,
                        Notes,
                        CorrectionOfID,
                        CopyFromMDS3AssessmentID,
                        PromptedToCopy,
                        UserID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_Assessment_SelectAllSections", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable MDS3_Assessment_SelectAllSections(int MDS3AssessmentID, string key) {
            // Returns a bare DataTable, which XmlSerializer rebuilds from the schema and rows the
            // service sends.
            object[] results = this.Invoke("MDS3_Assessment_SelectAllSections", new object[] {
                        MDS3AssessmentID,
                        key});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_Assessment_UpdateReferenceFields", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MDS3_Assessment_UpdateReferenceFields(int MDS3AssessmentID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> A2300_ARD, int xMDS3FormID, string key) {
            // A2300_ARD is a nullable DateTime marked IsNullable, so a null value is sent as a nil
            // element rather than being left out.
            object[] results = this.Invoke("MDS3_Assessment_UpdateReferenceFields", new object[] {
                        MDS3AssessmentID,
                        A2300_ARD,
                        xMDS3FormID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_CanPromptToCopyPrevious", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MDS3_CanPromptToCopyPrevious(int EpisodeID, string key) {
            object[] results = this.Invoke("MDS3_CanPromptToCopyPrevious", new object[] {
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_FormQuestion_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MDS3_FormQuestion_Select(int xMDS3FormID, int StateID, bool IncludeAnswers, string key) {
            // IncludeAnswers is serialized as true or false, and StateID travels between the form
            // ID and that flag.
            object[] results = this.Invoke("MDS3_FormQuestion_Select", new object[] {
                        xMDS3FormID,
                        StateID,
                        IncludeAnswers,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_GetLastCorrectionSequenceNumber", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MDS3_GetLastCorrectionSequenceNumber(int MDS3AssessmentID, int CorrectionOfID, string key) {
            // The reply int is unboxed directly, so a null reply throws here.
            object[] results = this.Invoke("MDS3_GetLastCorrectionSequenceNumber", new object[] {
                        MDS3AssessmentID,
                        CorrectionOfID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_SectionLockForEdit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable MDS3_SectionLockForEdit(int MDS3AssessmentID, int xMDS3SectionID, int UserID, bool ForceLock, string key) {
            // ForceLock is sent as a plain boolean; how a lock held by another user is treated is
            // decided by the service, and its answer comes back as a DataTable.
            object[] results = this.Invoke("MDS3_SectionLockForEdit", new object[] {
                        MDS3AssessmentID,
                        xMDS3SectionID,
                        UserID,
                        ForceLock,
                        key});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_SectionLockRelease", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MDS3_SectionLockRelease(int MDS3AssessmentID, int xMDS3SectionID, string key) {
            // The reply is discarded, but Invoke still blocks until it arrives and throws on a
            // fault, so a failed release surfaces to the caller.
            this.Invoke("MDS3_SectionLockRelease", new object[] {
                        MDS3AssessmentID,
                        xMDS3SectionID,
                        key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDS3_XREFMDS3FormMDS3Section", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MDS3_XREFMDS3FormMDS3Section(int xMDS3FormID, int StateID, string key) {
            // Takes the same xMDS3FormID and StateID pair as MDS3_FormQuestion_Select, without the
            // IncludeAnswers flag.
            object[] results = this.Invoke("MDS3_XREFMDS3FormMDS3Section", new object[] {
                        xMDS3FormID,
                        StateID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
