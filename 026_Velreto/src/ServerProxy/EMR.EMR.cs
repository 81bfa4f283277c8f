namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMR {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFInsertQueue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRWFInsertQueue(int QueueType, string EventData, string Key) {
            this.Invoke("EMRWFInsertQueue", new object[] {
                        QueueType,
                        EventData,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFEventDataSetBuilder", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFEventDataSetBuilder(string Key) {
            object[] results = this.Invoke("EMRWFEventDataSetBuilder", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRWFChartCategory_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRWFChartCategory_Select(int OrgUnitID, string Key) {
            object[] results = this.Invoke("EMRWFChartCategory_Select", new object[] {
                        OrgUnitID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRChartCategoryDocuments_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRChartCategoryDocuments_Select(int xEMRChartCategoryID, int OrgUnitID, string Key) {
            object[] results = this.Invoke("EMRChartCategoryDocuments_Select", new object[] {
                        xEMRChartCategoryID,
                        OrgUnitID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataSummarySelectData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDataSummarySelectData(int DocumentTypeID, string DocumentIDs, string Key) {
            object[] results = this.Invoke("EMRDataSummarySelectData", new object[] {
                        DocumentTypeID,
                        DocumentIDs,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDocument(int DocumentID, int GroupFlag, string UserName, int xEMRDocumentDeleteReasonID, string Key) {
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
            this.Invoke("RestoreDocument", new object[] {
                        DocumentID,
                        GroupFlag,
                        UserName,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UnlockDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UnlockDocument(int DocumentID, int GroupFlag, string UserName, string Key) {
            this.Invoke("UnlockDocument", new object[] {
                        DocumentID,
                        GroupFlag,
                        UserName,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintDoc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] PrintDoc(int[] DocumentID, int[] GroupFlag, int FacilityID, int ResidentID, int IncludeAttachments, string Key) {
            object[] results = this.Invoke("PrintDoc", new object[] {
                        DocumentID,
                        GroupFlag,
                        FacilityID,
                        ResidentID,
                        IncludeAttachments,
                        Key});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LockClear", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LockClear(int DocumentID, int GroupFlag, string UserName, string Key) {
            this.Invoke("LockClear", new object[] {
                        DocumentID,
                        GroupFlag,
                        UserName,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDocumentProcessLink", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDocumentProcessLink(int DocumentTypeID, string LinkLabelName, int EpisodeID, string Key) {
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
            object[] results = this.Invoke("GetDefaultDocument", new object[] {
                        DocumentTypeID,
                        FacilityID,
                        Key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LockCheck", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LockCheck(int DocumentID, int GroupFlag, string Key) {
            object[] results = this.Invoke("LockCheck", new object[] {
                        DocumentID,
                        GroupFlag,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessROFields", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ProcessROFields(string DocumentTypes, string Fields, string Documents, string Key) {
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
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRFileAttachmentUpload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRFileAttachmentUpload(string FileName, byte[] FileData, string Key) {
            this.Invoke("EMRFileAttachmentUpload", new object[] {
                        FileName,
                        FileData,
                        Key});
        }
    }
}
