/*
 * Requests private statements for one organizational unit from the server. GetReport parses the
 * XML parameters: the date range and as-of date, the unit, the claim form, four status flags with
 * an optional discharge date range, and the zero-balance choice. It forwards them through the
 * server BillingReport proxy and returns that call's string array unchanged.
 * RptPrivateStatementParamSelect is a separate call that fetches a parameter DataSet from the same
 * proxy. Neither method keeps state between calls.
 */
using System;
using System.Data;
using System.Xml;

namespace Velreto.Client.BillingReport {
    class RPrivateStatementbyOrgUnit {
        /// <summary>
        /// Params must hold every queried node except the two discharge dates; a missing one makes
        /// .Value throw NullReferenceException before any server call is made.
        /// </summary>
        public String[] GetReport(int ReportType, int ReportID, string Params) {
            Velreto.Server.BillingReport objBillingProxy;
            XmlDocument xmlDoc;
            int nFacilityID, nOrgUnitID, nStatementFormat, nInHouse, nHospital, nLOA, nDischarged;
            int nZeroBalance;
            DateTime dtBeginDate, dtEndDate, dtAsOfDate, dtDischargedBeginDate, dtDischargedEndDate;

            xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Params);

            objBillingProxy = new Velreto.Server.BillingReport();

            nFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            dtEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            // The unit comes from the OrgUnitID attribute of Unit Selection, whereas the resident
            // version sends -1.
            nOrgUnitID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            nStatementFormat = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Claim Form']/@value").Value.ToString());

            // The four Status attributes must each parse as an int; they are forwarded unchanged.
            nInHouse = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            nHospital = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            nLOA = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            nDischarged = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            // The discharge range is optional. A missing attribute (null node) or unparseable text
            // falls into the catch, which substitutes the current local date and time marked
            // Unspecified. If both dates are absent, the range runs from now to a moment later.
            // The bare catch also absorbs any other exception raised inside the try.
            try { dtDischargedBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString()), DateTimeKind.Unspecified); }
            catch { dtDischargedBeginDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified); }
            try { dtDischargedEndDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString()), DateTimeKind.Unspecified); }
            catch { dtDischargedEndDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified); }

            // Must parse as an int, or int.Parse throws before the proxy is called.
            nZeroBalance = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Zero Balance']/Choice[@name='Remove Zero Balance']/@value").Value.ToString());

            objBillingProxy.Timeout = 900000;  // Set proxy timeout to 15 minutes

            // An empty string goes where the resident report passes the raw Params XML; the last
            // argument is the key from the SecurityContext held in Cache.
            return objBillingProxy.RptPrivateStatementSelect(dtAsOfDate, nFacilityID, nStatementFormat, nOrgUnitID, dtBeginDate, dtEndDate, "", nInHouse, nHospital, nLOA, nDischarged, dtDischargedBeginDate, dtDischargedEndDate, nZeroBalance, ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
        }
        
        /// <summary>
        /// Takes no parameters. It creates its own proxy, leaves the timeout at its default, and
        /// sends only the security key.
        /// </summary>
        public DataSet RptPrivateStatementParamSelect() {
            Velreto.Server.BillingReport objBillingProxy;
            objBillingProxy = new Velreto.Server.BillingReport();

            return objBillingProxy.RptPrivateStatementParamSelect(((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
        }
    }
}
