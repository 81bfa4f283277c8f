/*
 * These are client calls for a transportation service: they read, save and delete ambulette
 * reservations for an episode, and fetch reservation reports either by org unit or by a string of
 * episodes. Every method makes the same round trip. The arguments go, in declared order, into an
 * object array. The inherited SoapHttpClientProtocol.Invoke writes them under an element named for
 * the method, posts the request to the proxy's Url and waits for the reply. The first entry of the
 * returned array is then cast to the declared return type. A SOAP fault from the server arrives as
 * a SoapException instead of a result.
 */
namespace Velreto.ServerProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    public partial class Transportation {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAmbulette", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAmbulette(int EpisodeID, string key) {
            // The string passed to Invoke must equal this C# method's name, because Invoke looks
            // up the method's SOAP metadata by that string. Renaming one without the other makes
            // the call fail.
            object[] results = this.Invoke("GetAmbulette", new object[] {
                        EpisodeID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetAmbulette", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetAmbulette(System.Data.DataSet ds, string key) {
            // The DataSet is written into the request as XML, so the server receives its contents
            // as they stand at the moment of this call.
            object[] results = this.Invoke("SetAmbulette", new object[] {
                        ds,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteAmbulette", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteAmbulette(int AmbuletteReservationID, string key) {
            object[] results = this.Invoke("DeleteAmbulette", new object[] {
                        AmbuletteReservationID,
                        key});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReservationReportByOrgUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReservationReportByOrgUnit(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int xTransportationCompanyID, int SortOrder, int LogUserID, string key) {
            // The values in this array must follow the parameter list, because Invoke pairs them
            // with the parameters by position. BeginDate and EndDate are written as XML dateTime
            // values.
            object[] results = this.Invoke("GetReservationReportByOrgUnit", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        xTransportationCompanyID,
                        SortOrder,
                        LogUserID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReservationReportByEpisode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReservationReportByEpisode(string Episodes, System.DateTime BeginDate, System.DateTime EndDate, int xTransportationCompanyID, int SortOrder, int LogUserID, string key) {
            // Episodes is sent as a single string, unlike the int OrgUnitID of the call above. The
            // other arguments travel the same way.
            object[] results = this.Invoke("GetReservationReportByEpisode", new object[] {
                        Episodes,
                        BeginDate,
                        EndDate,
                        xTransportationCompanyID,
                        SortOrder,
                        LogUserID,
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
