/*
 * Requests private statements by resident rather than by unit. GetReport reads the date range,
 * as-of date, claim form and zero-balance choice from the XML and fixes the remaining arguments
 * itself. It forwards everything, including the raw Params XML, to the server statement call and
 * returns that call's string array unchanged.
 */
using System;
using System.Xml;

namespace Velreto.Client.BillingReport {
    class RPrivateStatementbyResident {
        public String[] GetReport(int ReportType, int ReportID, string Params) {
            Velreto.Server.BillingReport objBillingProxy;
            XmlDocument xmlDoc;
            int nFacilityID, nZeroBalance, nStatementFormat;
            DateTime dtBeginDate, dtEndDate, dtAsOfDate;

            xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Params);
                        
            objBillingProxy = new Velreto.Server.BillingReport();

            nFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            dtEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            // Sends -1 where the unit version sends the OrgUnitID it reads from the XML.
            int nOrgUnitID = -1;

            nStatementFormat = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Claim Form']/@value").Value.ToString());

            nZeroBalance = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Zero Balance']/Choice[@name='Remove Zero Balance']/@value").Value.ToString());

            // All four status flags are 0, and both discharge dates are today at midnight, so none
            // of these arguments comes from the XML. DateTime.Today has Local kind, unlike the
            // parsed dates, which are marked Unspecified.
            int nInHouse = 0, nHospital = 0, nLOA = 0, nDischarged = 0;
            DateTime dtDischargedBeginDate = System.DateTime.Today;
            DateTime dtDischargedEndDate = System.DateTime.Today;

            objBillingProxy.Timeout = 900000;  // Set proxy timeout to 15 minutes

            // Params is passed whole, so the server receives everything in the XML, not just the
            // values parsed above.
            return objBillingProxy.RptPrivateStatementSelect(dtAsOfDate, nFacilityID, nStatementFormat, nOrgUnitID, dtBeginDate, dtEndDate, Params, nInHouse, nHospital, nLOA, nDischarged, dtDischargedBeginDate, dtDischargedEndDate, nZeroBalance, ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
        }
    }
}
