/*
 * Exposes operations of a remote SOAP service as blocking methods on the partial MDS class. These
 * cover MDS schedules, assessment sections, scoring, RAPS, import and submission. Each method
 * copies its parameters, in declaration order, into an object array. It passes that array,
 * together with its own method name, to Invoke. Invoke builds a wrapped document/literal request
 * from the SOAP action and namespaces in the method's attribute, then waits for the reply. The
 * first element of the returned array is cast to the declared type: a DataSet for reads, an int
 * for most writes and a string array for SetRAPSSummary. None of these methods stores anything
 * between calls.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    // Web methods of the MDS service that Velreto.Client.MDS calls (types from its callers).
    public partial class MDS {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSSchedule2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSSchedule2(int EpisodeID, string key) {
            // The name passed to Invoke must match this C# method's name exactly, because Invoke
            // uses it to find the method's SOAP attribute and parameter metadata. The array must
            // list the arguments in signature order, because values are matched to parameters by
            // position.
            object[] results = this.Invoke("GetMDSSchedule2", new object[] {
                        EpisodeID,
                        key});
            // results[0] holds the deserialized return value. If the reply carries no DataSet, the
            // cast passes null through, since casting a null reference to a class type does not
            // throw.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAssessmentRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAssessmentRecord(int MDSID, string key) {
            // The request's element names come from the C# parameter names, here MDSID and key, so
            // renaming a parameter changes the message the service receives even though every
            // caller still compiles.
            object[] results = this.Invoke("GetAssessmentRecord", new object[] {
                        MDSID,
                        key});
            // A SOAP fault or a transport failure is thrown out of Invoke before this line runs,
            // so a DataSet returned here always comes from a completed reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MDSStructure_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet MDSStructure_Select(string MDSVersion, string key) {
            // MDSVersion is the only string selector in this file besides key. With
            // XmlSerializer's defaults, a null string is left out of the request rather than sent
            // as an empty element.
            object[] results = this.Invoke("MDSStructure_Select", new object[] {
                        MDSVersion,
                        key});
            // The DataSet is rebuilt on this side from the schema and data the service writes into
            // its reply, so its tables and columns are whatever the service sends.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/xMDSForm_Select", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet xMDSForm_Select(int xMDSFormID, string key) {
            // The Invoke name keeps the leading lowercase x of the method name, since the lookup
            // by name is exact and case-sensitive.
            object[] results = this.Invoke("xMDSForm_Select", new object[] {
                        xMDSFormID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSScoring", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSScoring(int MDSID, int OrgUnitID, string key) {
            // MDSID and OrgUnitID are both int, so swapping them in this array would still compile
            // but would send each value under the other's element name.
            object[] results = this.Invoke("GetMDSScoring", new object[] {
                        MDSID,
                        OrgUnitID,
                        key});
            // The three arguments map to the service's three parameters in the same order as the
            // signature, with key last as in every call here.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSScore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSScore(int MDSID, int ADLScore, int xAcuityID, int xCMIID, string key) {
            // ADLScore, xAcuityID and xCMIID are all int and travel in signature order between
            // MDSID and key; a reordering here would go unnoticed by the compiler.
            object[] results = this.Invoke("SetMDSScore", new object[] {
                        MDSID,
                        ADLScore,
                        xAcuityID,
                        xCMIID,
                        key});
            // Unboxing a null results[0] to int throws a NullReferenceException, whereas the
            // DataSet casts in this class pass null through. The int is returned as received, with
            // no check here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSPriorRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSPriorRecord(int MDSID, string key) {
            // Same request shape as GetAssessmentRecord: one MDSID and the key, under this
            // operation's own SOAP action.
            object[] results = this.Invoke("GetMDSPriorRecord", new object[] {
                        MDSID,
                        key});
            // The caller receives the DataSet exactly as deserialized, with no filtering or
            // copying in this method.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSCorrectionAttestation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSCorrectionAttestation(int MDSID, string key) {
            // Reads the data that SetMDSCorrectionAttestation sends back as a whole DataSet.
            object[] results = this.Invoke("GetMDSCorrectionAttestation", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSCorrectionAttestation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSCorrectionAttestation(System.Data.DataSet ds, string key) {
            // The whole DataSet is serialized into the request, including its schema and, as a
            // diffgram, the current and original row values, so row states set by the caller
            // travel to the service.
            object[] results = this.Invoke("SetMDSCorrectionAttestation", new object[] {
                        ds,
                        key});
            // The int reply is unboxed directly; its meaning is defined by the service, not by
            // this method.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSFullFormVisited", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSFullFormVisited(int MDSID, string key) {
            // The six FormVisited methods and their Correction variants share this shape. Only the
            // Invoke name and the SOAP action in the attribute differ, and both strings must be
            // changed together when copying one.
            object[] results = this.Invoke("GetMDSFullFormVisited", new object[] {
                        MDSID,
                        key});
            // Returns the service's DataSet unchanged; a null reply stays null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSFullCorrectionFormVisited", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSFullCorrectionFormVisited(int MDSID, string key) {
            // The Invoke name differs from GetMDSFullFormVisited only by the word Correction, and
            // the attribute's action must carry the same difference.
            object[] results = this.Invoke("GetMDSFullCorrectionFormVisited", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSQuarterlyFormVisited", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSQuarterlyFormVisited(int MDSID, string key) {
            // Same MDSID and key request as the Full variant, sent under the quarterly operation
            // name.
            object[] results = this.Invoke("GetMDSQuarterlyFormVisited", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSQuarterlyCorrectionFormVisited", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSQuarterlyCorrectionFormVisited(int MDSID, string key) {
            // The operation name here must match the C# method name letter for letter for Invoke's
            // lookup to succeed.
            object[] results = this.Invoke("GetMDSQuarterlyCorrectionFormVisited", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSPPSFormVisited", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSPPSFormVisited(int MDSID, string key) {
            // Same two-argument request, sent under the PPS operation name.
            object[] results = this.Invoke("GetMDSPPSFormVisited", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSPPSCorrectionFormVisited", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSPPSCorrectionFormVisited(int MDSID, string key) {
            // Correction variant of the PPS read; the request shape is the same as the call above.
            object[] results = this.Invoke("GetMDSPPSCorrectionFormVisited", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSDischargeFormVisited", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSDischargeFormVisited(int MDSID, string key) {
            // Same two-argument request, sent under the discharge operation name.
            object[] results = this.Invoke("GetMDSDischargeFormVisited", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSDischargeCorrectionFormVisited", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSDischargeCorrectionFormVisited(int MDSID, string key) {
            // Correction variant of the discharge read, again with MDSID first and key second.
            object[] results = this.Invoke("GetMDSDischargeCorrectionFormVisited", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSReentryFormVisited", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSReentryFormVisited(int MDSID, string key) {
            // Reentry has no correction variant in this class; this is its only FormVisited call.
            object[] results = this.Invoke("GetMDSReentryFormVisited", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSSectionA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSSectionA(int MDSID, string key) {
            // Reads section A; SetMDSSectionA sends a DataSet back rather than separate fields.
            object[] results = this.Invoke("GetMDSSectionA", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSSectionA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSSectionA(System.Data.DataSet ds, string key) {
            // The DataSet carries the record's identity inside it; no MDSID is passed separately
            // to this call.
            object[] results = this.Invoke("SetMDSSectionA", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSSectionAA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSSectionAA(System.Data.DataSet ds, string key) {
            // There is no GetMDSSectionAA in this class; this write stands alone, while AA9 has
            // get, set and delete calls.
            object[] results = this.Invoke("SetMDSSectionAA", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSSectionAA9", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSSectionAA9(int MDSID, string key) {
            // Reads AA9 rows for one MDSID, while the delete call below addresses a single row by
            // MDSSignatureID.
            object[] results = this.Invoke("GetMDSSectionAA9", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSSectionAA9", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSSectionAA9(System.Data.DataSet ds, string key) {
            // Sends the caller's AA9 DataSet whole, like the other section writes.
            object[] results = this.Invoke("SetMDSSectionAA9", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMDSSectionAA9", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteMDSSectionAA9(int MDSSignatureID, string key) {
            // This is the only call in this file keyed by MDSSignatureID instead of MDSID, so an
            // MDSID passed here would be sent under the wrong element.
            object[] results = this.Invoke("DeleteMDSSectionAA9", new object[] {
                        MDSSignatureID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSSectionAB", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSSectionAB(int MDSID, string key) {
            // Section AB read, with the usual MDSID-and-key request.
            object[] results = this.Invoke("GetMDSSectionAB", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSSectionAB", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSSectionAB(System.Data.DataSet ds, string key) {
            // Section AB write; the int result is unboxed without any check here.
            object[] results = this.Invoke("SetMDSSectionAB", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSSectionH", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSSectionH(int MDSID, string key) {
            // Section H read, with the same request and return handling as the other section
            // reads.
            object[] results = this.Invoke("GetMDSSectionH", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSSectionH", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSSectionH(System.Data.DataSet ds, string key) {
            // Section H write; the DataSet is serialized with its schema and row states.
            object[] results = this.Invoke("SetMDSSectionH", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSSectionJ", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSSectionJ(int MDSID, string key) {
            // Section J read.
            object[] results = this.Invoke("GetMDSSectionJ", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSSectionJ", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSSectionJ(System.Data.DataSet ds, string key) {
            // Section J write.
            object[] results = this.Invoke("SetMDSSectionJ", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSSectionS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSSectionS(int MDSID, string key) {
            // Section S read.
            object[] results = this.Invoke("GetMDSSectionS", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSSectionS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSSectionS(System.Data.DataSet ds, string key) {
            // Section S write.
            object[] results = this.Invoke("SetMDSSectionS", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSDischargeSectionAA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSDischargeSectionAA(int MDSID, string key) {
            // The Discharge and Reentry variants of section AA each have their own get and set
            // operation names, separate from SetMDSSectionAA.
            object[] results = this.Invoke("GetMDSDischargeSectionAA", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSDischargeSectionAA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSDischargeSectionAA(System.Data.DataSet ds, string key) {
            // Writes back the DataSet from the discharge section AA read.
            object[] results = this.Invoke("SetMDSDischargeSectionAA", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSReentrySectionAA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSReentrySectionAA(int MDSID, string key) {
            // Reentry section AA read, under its own operation name.
            object[] results = this.Invoke("GetMDSReentrySectionAA", new object[] {
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSReentrySectionAA", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSReentrySectionAA(System.Data.DataSet ds, string key) {
            // Reentry section AA write, under its own operation name.
            object[] results = this.Invoke("SetMDSReentrySectionAA", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSRAPS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSRAPS(int OrgUnitID, int MDSID, string key) {
            // OrgUnitID comes before MDSID here, the reverse of GetMDSScoring and SetRAPSSummary.
            // Both are int, so matching the order against the other calls would compile but swap
            // the values on the wire.
            object[] results = this.Invoke("GetMDSRAPS", new object[] {
                        OrgUnitID,
                        MDSID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSRAPS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSRAPS(System.Data.DataSet ds, int MDSID, string key) {
            // Unlike the other DataSet writes, this call also sends MDSID after the DataSet.
            object[] results = this.Invoke("SetMDSRAPS", new object[] {
                        ds,
                        MDSID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSRAPSOne", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSRAPSOne(System.Data.DataSet ds, string key) {
            // Sends only the DataSet and key, with no separate MDSID, unlike SetMDSRAPS above.
            object[] results = this.Invoke("SetMDSRAPSOne", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetRAPSSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] SetRAPSSummary(int MDSID, int OrgUnitID, string key) {
            // MDSID comes first here, matching GetMDSScoring rather than GetMDSRAPS.
            object[] results = this.Invoke("SetRAPSSummary", new object[] {
                        MDSID,
                        OrgUnitID,
                        key});
            // The only string array result in this file; the cast passes a null array through as
            // null.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMDSImport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMDSImport(string ServerFile, int OrgUnitID, string key) {
            // ServerFile is sent as a plain string and its value is not checked here.
            object[] results = this.Invoke("GetMDSImport", new object[] {
                        ServerFile,
                        OrgUnitID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSImport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSImport(System.Data.DataSet ds, string key) {
            // Sends the DataSet back to the service; only the service's int result comes back.
            object[] results = this.Invoke("SetMDSImport", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSSubmissonPost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSSubmissonPost(System.DateTime BeginDate, System.DateTime EndDate, int OrgUnitID, int UserID, string key) {
            // The name keeps the spelling Submisson, as in the C# method name and the SOAP action;
            // correcting it in only one place breaks the call. XmlSerializer writes each DateTime
            // according to its Kind: Local values get the local offset, Utc values a Z, and
            // Unspecified values no offset.
            object[] results = this.Invoke("SetMDSSubmissonPost", new object[] {
                        BeginDate,
                        EndDate,
                        OrgUnitID,
                        UserID,
                        key});
            // The int reply is unboxed directly; a null reply throws here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMDSResubmission", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetMDSResubmission(System.Data.DataSet ds, string key) {
            // Sends the resubmission DataSet whole, like the section writes above.
            object[] results = this.Invoke("SetMDSResubmission", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
    }
}
