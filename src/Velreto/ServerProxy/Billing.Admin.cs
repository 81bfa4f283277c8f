/*
 * Sends the administration requests for collection letter templates and general ledger processing
 * to the billing web service, one synchronous SOAP round trip per method. Each method packs its
 * arguments into an object array in declared order, passes that array to Invoke with the method's
 * own name, and casts the first returned element to the declared result type. The
 * SoapDocumentMethod attribute above each method supplies the action and namespaces. Its Wrapped
 * and Literal settings place the arguments as child elements of one element named after the
 * method. The methods hold no state of their own: every call sends Key last, and any ID that links
 * one call to another comes from the caller.
 */
namespace Velreto.ServerProxy {
    
    
    // Web methods the Administration screens call: a partial piece of the generated
    // Billing proxy.
    public partial class Billing {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionLetterTemplate_Delete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionLetterTemplate_Delete(int CollectionLetterTemplateID, string Key) {
            // Elements are matched to parameters by position, so this order must follow the
            // signature. For CollectionLetterTemplate_Delete(5, key), the wrapper element carries
            // CollectionLetterTemplateID 5 and then Key.
            object[] results = this.Invoke("CollectionLetterTemplate_Delete", new object[] {
                        CollectionLetterTemplateID,
                        Key});
            // The service's answer is the first element of results. A null there casts to a null
            // DataSet without error, so callers can receive null as well as an empty set.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionLetterTemplate_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CollectionLetterTemplate_Select(int FacilityID, string Key) {
            // FacilityID is forwarded unchanged, so a zero or negative value reaches the service
            // exactly as given.
            object[] results = this.Invoke("CollectionLetterTemplate_Select", new object[] {
                        FacilityID,
                        Key});
            // The DataSet is rebuilt from the response XML with its own schema and rows, so it is
            // separate from any set the caller already holds.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLActivate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GLActivate(int UserID, int FacilityID, string Key) {
            // This method returns void, so Invoke's result array is dropped. The only sign of
            // success is that no exception comes out of this call.
            this.Invoke("GLActivate", new object[] {
                        UserID,
                        FacilityID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLProcessRecords", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GLProcessRecords(int UserID, int FacilityID, System.DateTime ProcessDate, string Key) {
            // ProcessDate is written as an XML dateTime. The serializer writes an offset for Local
            // and Utc values and none for Unspecified ones, which affects how the service reads
            // the time.
            object[] results = this.Invoke("GLProcessRecords", new object[] {
                        UserID,
                        FacilityID,
                        ProcessDate,
                        Key});
            // Unboxing needs a boxed int in the first element. A null element would throw here
            // rather than turn into zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GLStatusSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GLStatusSelect(int FacilityID, string Key) {
            // This select sends only FacilityID and Key; no date or status filter is part of the
            // request.
            object[] results = this.Invoke("GLStatusSelect", new object[] {
                        FacilityID,
                        Key});
            // If Invoke throws, this cast never runs and the caller sees the exception instead of
            // a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionLetterTemplate_Upload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CollectionLetterTemplate_Upload(int CollectionLetterTemplateID, int FacilityID, string Template, byte[] Document, int UserID, string Key) {
            // Document is a byte array and travels base64-encoded inside the request, so it grows
            // by about a third on the wire. A 3,000-byte file becomes 4,000 characters in the
            // element.
            object[] results = this.Invoke("CollectionLetterTemplate_Upload", new object[] {
                        CollectionLetterTemplateID,
                        FacilityID,
                        Template,
                        Document,
                        UserID,
                        Key});
            // The int returned is whatever the service sends back; the proxy does not interpret it
            // or compare it with CollectionLetterTemplateID.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionLetterTemplate_Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CollectionLetterTemplate_Update(int CollectionLetterTemplateID, int FacilityID, string Template, int UserID, int Active, int HeaderType, byte[] HeaderImage, string Note1, string Note2, string Closing, string Statuses, int DefaultTemplate, string TemplateName, string Key) {
            // Fourteen values go in exact parameter order. HeaderImage is base64-encoded like
            // Document in the upload call, and Active, HeaderType and DefaultTemplate are plain
            // ints with no range check.
            object[] results = this.Invoke("CollectionLetterTemplate_Update", new object[] {
                        CollectionLetterTemplateID,
                        FacilityID,
                        Template,
                        UserID,
                        Active,
                        HeaderType,
                        HeaderImage,
                        Note1,
                        Note2,
                        Closing,
                        Statuses,
                        DefaultTemplate,
                        TemplateName,
                        Key});
            // The three int fields and six string fields share types with their neighbours, so a
            // misordered array would still compile. Only the returned int tells the caller what
            // the service did.
            return ((int)(results[0]));
        }
        
    }
}
