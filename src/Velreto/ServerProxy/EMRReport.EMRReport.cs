/*
 * SOAP client call for a blood administration report by resident: a date range, facility, org unit
 * and sort order go out with Key, and the report rows come back as a DataSet.
 */
namespace Velreto.ServerProxy {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class EMRReport {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RptEMRBloodAdministrationByResident", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet RptEMRBloodAdministrationByResident(System.DateTime BeginDate, System.DateTime EndDate, int FacilityID, int OrgUnit, int SortOrder, string Key) {
            // BeginDate and EndDate are sent as given, with no check here that the range is
            // ordered.
            object[] results = this.Invoke("RptEMRBloodAdministrationByResident", new object[] {
                        BeginDate,
                        EndDate,
                        FacilityID,
                        OrgUnit,
                        SortOrder,
                        Key});
            // A null element 0 yields a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
