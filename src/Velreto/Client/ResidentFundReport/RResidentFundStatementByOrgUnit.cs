/*
 * Requests resident fund statements for every resident selected by org unit and status and returns
 * the server's string array. It reads the balance-only and activity-only flags, unit, fund,
 * statement dates and the six status flags. It also reads an optional discharge date range. All of
 * these go to SetResidentFundStatement with false as the third argument and a DataSet without
 * tables.
 */
using System;
using Velreto.Client.Common;
using System.Xml;
using System.Data;

namespace Velreto.Client.ResidentFundReport
{
    public class RResidentFundStatementByOrgUnit
    {
        public RResidentFundStatementByOrgUnit()
        {
        }
        public string[] GetReport(int ReportType, int ReportID, string Params) 
        {

            XmlDocument xmld = new XmlDocument();
            xmld.LoadXml(Params);

            Velreto.Server.ResidentFundReport server = new Velreto.Server.ResidentFundReport();
            //extend timeout to 15 minutes
            server.Timeout = 15 * 60 * 1000;
            // Unlike the episode request, this DataSet carries no Episodes table.
            DataSet dsSource = new DataSet();

            // Both optional flags come from Choice elements under one Optional parameter and pass
            // on as plain integers.
            int Balance = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Optional']/Choice[@name='Include Residents with Balance Only']/@value").Value.ToString());
            int ActivityOnly = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Optional']/Choice[@name='Include Residents with Activity Only']/@value").Value.ToString());

            int OrgUnitID = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int FundID = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Fund']/@value").Value.ToString());
            DateTime StatementBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Statement Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime StatementEndDate = DateTime.SpecifyKind(DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Statement End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime StatementDate = DateTime.SpecifyKind(DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Statement Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
 
            // Every status flag attribute must exist and be numeric, or int.Parse or the null
            // .Value throws before the server is called.
            int InHouse = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            int LOA = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            int Hospital = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            int Preadmit = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
            int Referral = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
            int Discharged = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            // Both discharge dates default to the current time, read separately, so the range
            // collapses to about now when its attributes are absent.
            DateTime DischargedEndDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            DateTime DischargedBeginDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            // A missing attribute (null node) or an unparseable date is swallowed by the empty
            // catch, leaving the DateTime.Now default in place.
            try { DischargedBeginDate = DateTime.SpecifyKind(DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString()), DateTimeKind.Unspecified); }
            catch { }
            try { DischargedEndDate = DateTime.SpecifyKind(DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString()), DateTimeKind.Unspecified); }
            catch { }
			// Arguments are positional: Referral comes before Preadmit here although Preadmit is
			// read first, and Balance and ActivityOnly follow FacilityID.
			return server.SetResidentFundStatement(dsSource, OrgUnitID, false , InHouse, LOA, Hospital, Referral, Preadmit, Discharged, DischargedBeginDate, DischargedEndDate, StatementBeginDate, StatementEndDate, StatementDate, FundID, Convert.ToInt32(xmld.SelectSingleNode("/Report/@FacilityID").Value.ToString()),Balance,ActivityOnly,((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());   
        }

    }
}
