/*
 * Client-side SOAP stubs for AR inquiry and collections calls: each method packs its arguments
 * into an object array, sends them through Invoke under the named web method and casts the first
 * returned value to a DataSet. They add no logic of their own. When called through the
 * Velreto.Server.Billing subclass, the URL comes from Cache.URL and every request passes through
 * CommonFunctions.AddHeaders in its GetWebRequest override. Every method takes the caller's key as
 * its last argument and blocks until the server answers or Invoke throws.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the AR inquiry (PanelARInquiry, frmARInquiryDetail, frmGLDetailInquiry) and the collections
    // task list (PanelCollectionsTaskList and the panels it opens) call: a partial piece of the generated Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARInquiry", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARInquiry(System.Data.DataSet dsFetch, int ArchiveData, string Key) {
            // Invoke finds this method's SOAP metadata by the name string and serializes the array
            // entries by position against the method's parameters, so the string must equal the
            // method name and the array must list the parameters in declared order.
            object[] results = this.Invoke("GetARInquiry", new object[] {
                        dsFetch,
                        ArchiveData,
                        Key});
            // results[0] is the web method's return value, deserialized as a DataSet; no other
            // entries are read because none of these methods has out or ref parameters.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARInquiryDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARInquiryDetail(int ARID, int ArchiveData, string Key) {
            // Takes a single ARID where GetARInquiry takes a fetch DataSet; ArchiveData is still
            // sent as an unchanged int.
            object[] results = this.Invoke("GetARInquiryDetail", new object[] {
                        ARID,
                        ArchiveData,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ARInquirySelectGLDetail_Billing", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ARInquirySelectGLDetail_Billing(int ARID, string Key) {
            // Takes only ARID and the key, with no ArchiveData argument like the other AR inquiry
            // calls.
            object[] results = this.Invoke("ARInquirySelectGLDetail_Billing", new object[] {
                        ARID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetARInquiryDetail_Claims", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetARInquiryDetail_Claims(int ARID, int ArchiveData, int OrgUnitID, string Key) {
            // OrgUnitID goes out as the third value, between ArchiveData and Key, matching the web
            // method's parameter order.
            object[] results = this.Invoke("GetARInquiryDetail_Claims", new object[] {
                        ARID,
                        ArchiveData,
                        OrgUnitID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionTaskListSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionTaskListSelect(int xCollectionStatusTaskID, int UserID, int PayorID, int Priority, int FacilityID, string Key) {
            // Five int filters go out in this order before Key; the proxy passes them unchecked,
            // so zero or negative values reach the server as given.
            object[] results = this.Invoke("CollectionTaskListSelect", new object[] {
                        xCollectionStatusTaskID,
                        UserID,
                        PayorID,
                        Priority,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionLetterByResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionLetterByResident(int FacilityID, string Residents, int xCollectionStatusTaskID, string Key) {
            // Residents travels as one string exactly as the caller built it; the proxy neither
            // splits nor checks it.
            object[] results = this.Invoke("CollectionLetterByResident", new object[] {
                        FacilityID,
                        Residents,
                        xCollectionStatusTaskID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetCollectionLetterBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SetCollectionLetterBatch(int FacilityID, string Residents, int xCollectionStatusTaskID, int UserID, string Description, string Key) {
            // Takes the same FacilityID, Residents and task arguments as
            // CollectionLetterByResident, plus UserID and Description, so one resident string can
            // feed both calls.
            object[] results = this.Invoke("SetCollectionLetterBatch", new object[] {
                        FacilityID,
                        Residents,
                        xCollectionStatusTaskID,
                        UserID,
                        Description,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionTaskDashboardSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionTaskDashboardSelect(int UserID, int PayorID, int FacilityID, string Key) {
            // Uses the same UserID, PayorID and FacilityID filters as CollectionTaskListSelect,
            // without the task or priority arguments.
            object[] results = this.Invoke("CollectionTaskDashboardSelect", new object[] {
                        UserID,
                        PayorID,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionAccountViewSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionAccountViewSelect(int CollectionAccountID, int ResidentID, int PayorID, int FacilityID, string Key) {
            // Like every call here it blocks the calling thread, so a slow server stalls any UI
            // that calls it directly.
            object[] results = this.Invoke("CollectionAccountViewSelect", new object[] {
                        CollectionAccountID,
                        ResidentID,
                        PayorID,
                        FacilityID,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
