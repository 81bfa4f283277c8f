/*
 * Client-side stubs that call remote SOAP operations for data summary and data detail records.
 * Each method packs its arguments, in declaration order, into an object array and passes it with
 * an operation name to Invoke. When the operation has a result, the method casts the first
 * returned element. The methods keep no state of their own beyond the proxy instance, and nothing
 * in this code forces an order of calls.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class EMR {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataDetailAdminSelect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet EMRDataDetailAdminSelect(string Key) {
            // Invoke blocks until the response arrives. The wrapped, literal binding writes these
            // values as child elements in the same order as the parameter list, so the array must
            // match the parameters position by position.
            object[] results = this.Invoke("EMRDataDetailAdminSelect", new object[] {
                        Key});
            // The only return value comes back at index 0; a null result element gives a null
            // DataSet here rather than an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataDetailAdminDelete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRDataDetailAdminDelete(int SummaryID, int DetailID, string Key) {
            // This operation returns nothing, so success is shown only by Invoke returning without
            // throwing. SummaryID and DetailID go first, in the same order as the parameters.
            this.Invoke("EMRDataDetailAdminDelete", new object[] {
                        SummaryID,
                        DetailID,
                        Key});
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="EMRDataSummarySelectData1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataSummarySelectData1", RequestElementName="EMRDataSummarySelectData1", RequestNamespace="http://tempuri.org/", ResponseElementName="EMRDataSummarySelectData1Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EMRDataSummarySelectData1Result")]
        public System.Data.DataSet EMRDataSummarySelectData(int SummaryID, int ResidentID, int UnitID, int FacilityID, bool FlushCache, System.DateTime EffectiveDate, string Key) {
            // The string is the message name set on the WebMethodAttribute, not the C# method
            // name, because that is the name the operation carries on the wire. FlushCache and
            // EffectiveDate travel as ordinary elements, and the XML serializer turns the DateTime
            // into text.
            object[] results = this.Invoke("EMRDataSummarySelectData1", new object[] {
                        SummaryID,
                        ResidentID,
                        UnitID,
                        FacilityID,
                        FlushCache,
                        EffectiveDate,
                        Key});
            // Index 0 holds the element named EMRDataSummarySelectData1Result, which is this
            // operation's only output.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EMRDataDetailAdminUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EMRDataDetailAdminUpdate(int EMRDataDetailID, int DocumentTypeID, int DetailType, string DetailName, string Description, string ReportFields, int AgeType, int AgeAmount, int MinStatus, int EndAgeType, int EndAgeAmount, int ParentType, int ParentMinStatus, int ParentAgeType, int ParentAgeAmount, int ParentEndAgeType, int ParentEndAgeAmount, string Key) {
            // Seventeen values plus Key are matched by position. Adding, removing or reordering a
            // parameter means changing this array the same way, or values land in the wrong
            // request elements.
            this.Invoke("EMRDataDetailAdminUpdate", new object[] {
                        EMRDataDetailID,
                        DocumentTypeID,
                        DetailType,
                        DetailName,
                        Description,
                        ReportFields,
                        AgeType,
                        AgeAmount,
                        MinStatus,
                        EndAgeType,
                        EndAgeAmount,
                        ParentType,
                        ParentMinStatus,
                        ParentAgeType,
                        ParentAgeAmount,
                        ParentEndAgeType,
                        ParentEndAgeAmount,
                        Key});
        }
    }
}
