/*
 * Client proxy for the S3 SOAP GetObject operation. GetObject packs its ten arguments into an
 * object array, and SoapHttpClientProtocol.Invoke sends them as a document/literal, wrapped
 * request under the namespace named on the binding. The GetObjectResponse reply element is
 * deserialized into GetObjectResult, whose Data field receives the object bytes decoded from
 * base64Binary.
 */
namespace AmazonS3 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks>
    /// The S3 patch source frmFileDownload tries for PatchServer rows of type 2. No address is
    /// set here, so a call fails and the download goes on to the next patch source.
    /// </remarks>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AmazonS3SoapBinding", Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public partial class AmazonS3 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://s3.amazonaws.com/doc/2006-03-01/", ResponseNamespace="http://s3.amazonaws.com/doc/2006-03-01/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetObjectResponse")]
        public GetObjectResult GetObject(string Bucket, string Key, bool GetMetadata, bool GetData, bool InlineData, string AWSAccessKeyId, System.DateTime Timestamp, bool TimestampSpecified, string Signature, string Credential) {
            // Invoke pairs these values with the method's declared parameters by position, so the
            // array must keep the signature's order; swapping two entries would put values into
            // the wrong request elements. A SOAP fault or transport failure is thrown from Invoke,
            // so the result below is only read after a successful reply.
            object[] results = this.Invoke("GetObject", new object[] {
                        Bucket,
                        Key,
                        GetMetadata,
                        GetData,
                        InlineData,
                        AWSAccessKeyId,
                        Timestamp,
                        TimestampSpecified,
                        Signature,
                        Credential});
            // Element 0 carries the method's return value, already deserialized as GetObjectResult
            // by the XmlElement mapping on the return.
            return ((GetObjectResult)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://s3.amazonaws.com/doc/2006-03-01/")]
    public partial class GetObjectResult {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data;
    }
}
