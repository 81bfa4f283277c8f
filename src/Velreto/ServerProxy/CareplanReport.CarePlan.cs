/*
 * Fetches report data from a remote SOAP service, one synchronous round trip per public method,
 * with each reply returned as a DataSet. Every method packs its arguments into an object array in
 * the order they are declared. It hands that array and the operation name to the inherited Invoke,
 * then casts the first element of the reply to DataSet. The methods keep no state of their own
 * apart from the proxy instance they run on, so they can be called in any order. Every call sends
 * the Key string as its last value.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class CareplanReport {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAppointmentsbyClinician", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAppointmentsbyClinician(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int SortOrder, int ClinicianID, int xCPDisciplineID, int OrgUnitID, string Key) {
            // Invoke finds this method's SOAP settings by the string, so it must match the method
            // name exactly. Array positions must follow the parameter list, because the wrapped
            // literal style writes each value as a child element of the request wrapper, in that
            // order. Here BeginDate fills slot 0 and Key fills slot 7.
            object[] results = this.Invoke("GetAppointmentsbyClinician", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        SortOrder,
                        ClinicianID,
                        xCPDisciplineID,
                        OrgUnitID,
                        Key});
            // Slot 0 of the reply array holds the return value. A null reply element gives a null
            // DataSet, while a reply of another type makes the cast throw InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAppointmentsbyResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAppointmentsbyResident(string Params, System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int SortOrder, string Key) {
            // Params goes out as a single string, and nothing here checks or splits its content
            // before it is sent.
            object[] results = this.Invoke("GetAppointmentsbyResident", new object[] {
                        Params,
                        BeginDate,
                        EndDate,
                        FacilityID,
                        SortOrder,
                        Key});
            // The reply is read the same way as in the other methods: slot 0 cast to DataSet,
            // passed straight to the caller.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAppointmentsbyResidentUnit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAppointmentsbyResidentUnit(int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int SortOrder, string Key) {
            // OrgUnitID takes slot 0 here, where the resident variant sends Params, so each array
            // must follow its own signature and not be copied from a neighbour.
            object[] results = this.Invoke("GetAppointmentsbyResidentUnit", new object[] {
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        FacilityID,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetApproachesByResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetApproachesByResident(string Params, System.DateTime AsOfDate, int FacilityID, int Status, int SortOrder, string Key) {
            // AsOfDate is one point in time rather than a range. When XmlSerializer writes a
            // DateTime, its Kind decides whether an offset is included, so Local and Utc values
            // can reach the service differently.
            object[] results = this.Invoke("GetApproachesByResident", new object[] {
                        Params,
                        AsOfDate,
                        FacilityID,
                        Status,
                        SortOrder,
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAttendanceRecordbyResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAttendanceRecordbyResident(int MeetingID, string Key) {
            // The request carries only two values: the integer MeetingID and Key.
            object[] results = this.Invoke("GetAttendanceRecordbyResident", new object[] {
                        MeetingID,
                        Key});
            // A null or empty reply is passed to the caller unchanged, so callers must handle a
            // null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CPCommentsSelectByResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CPCommentsSelectByResident(int FacilityID, int OrgUnitID, System.DateTime BeginDate, System.DateTime EndDate, int ClinicianID, string Disciplines, int Source, string Types, string Topics, string Approaches, int SortOrder, string Key) {
            // This request carries twelve values, with the string filters Disciplines, Types,
            // Topics and Approaches placed between integers. Any shift in this array would pair
            // values with the wrong parameters.
            object[] results = this.Invoke("CPCommentsSelectByResident", new object[] {
                        FacilityID,
                        OrgUnitID,
                        BeginDate,
                        EndDate,
                        ClinicianID,
                        Disciplines,
                        Source,
                        Types,
                        Topics,
                        Approaches,
                        SortOrder,
                        Key});
            // The cast is the only handling of the reply, and tables inside the DataSet are not
            // checked here.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDisciplineApproachReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDisciplineApproachReport(System.DateTime AsOfDate, int FacilityID, int xCPDisciplineID, int ShowInfo, int ShowClosed, System.DateTime ClosedBeginDate, System.DateTime ClosedEndDate, string Key) {
            // DateTime cannot be null, so ClosedBeginDate and ClosedEndDate are always sent,
            // whatever ShowInfo and ShowClosed hold.
            object[] results = this.Invoke("GetDisciplineApproachReport", new object[] {
                        AsOfDate,
                        FacilityID,
                        xCPDisciplineID,
                        ShowInfo,
                        ShowClosed,
                        ClosedBeginDate,
                        ClosedEndDate,
                        Key});
            // As elsewhere, a reply of any type other than DataSet throws at this cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetResidentMeetings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetResidentMeetings(int EpisodeID, string Key) {
            // EpisodeID is the only filter besides Key, so the result depends on that one
            // identifier.
            object[] results = this.Invoke("GetResidentMeetings", new object[] {
                        EpisodeID,
                        Key});
            // The reply is returned to the caller as received.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetScheduledMeetings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetScheduledMeetings(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, string Key) {
            // Unlike the appointment queries, this request sends no SortOrder and no filter other
            // than the date range and FacilityID.
            object[] results = this.Invoke("GetScheduledMeetings", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        Key});
            // Slot 0 of the reply is cast to DataSet, the same as in every other method here.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
