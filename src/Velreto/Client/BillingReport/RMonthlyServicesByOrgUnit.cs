/*
 * Builds the Monthly Services By Organizational Unit report, numbered FIN109, from an XML
 * parameter string. GetReport reads the selected unit, month, year, sort order, facility, five
 * service/parent pairs and the non-therapy flag from Params. It passes them with a security key to
 * the billing report server and binds the first returned table to a new
 * RptMonthlyServicesByOrgUnit. It then fills the header formula fields and returns the report.
 * dsData keeps the fetched data after the call.
 */
using System;
using System.Xml;


namespace Velreto.Client.BillingReport
{
    public class RMonthlyServicesByOrgUnit
    {
        /// <summary>
        /// Set by each GetReport call and null before the first one; callers can read the bound
        /// data from it after the report is returned.
        /// </summary>
        public System.Data.DataSet dsData;

        public RMonthlyServicesByOrgUnit()
        {
        }

        /// <summary>
        /// Every XPath below must match a node in Params; a missing node makes .Value throw, and
        /// non-numeric text makes int.Parse throw, so nothing reaches the server unless all
        /// attributes are valid.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            // The unit comes from the OrgUnitID attribute of the Unit Selection parameter, not
            // from a value attribute; its OrgUnitName is read later for the header.
            int intBillingLocationID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            int intMonth = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Month']/@value").Value);
            int intYear = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value);

            int intSortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
            int intFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value);

            // The server call takes the five service values in order, followed by the five parent
            // values, so a new slot must be added in both groups.
            int intService1 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@value").Value);
            int intService1Parent = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@parentvalue").Value);

            int intService2 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@value").Value);
            int intService2Parent = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@parentvalue").Value);

            int intService3 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@value").Value);
            int intService3Parent = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@parentvalue").Value);

            int intService4 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@value").Value);
            int intService4Parent = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@parentvalue").Value);

            int intService5 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@value").Value);
            int intService5Parent = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@parentvalue").Value);

            int bolNonTherapyServices = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Non-Therapy Services']/Choice[@name='Include Non-Therapy Services']/@value").Value);            

            Velreto.ServerProxy.BillingReport objRpt = new Velreto.Server.BillingReport();
            // Five minutes if the proxy counts its timeout in milliseconds, as web-service proxies
            // do.
            objRpt.Timeout = 300000;

            // The security key is generated from the SecurityContext in the client cache; if the
            // cache holds none, the cast yields null and GenerateKey throws.
            dsData = objRpt.GetMonthlyServicesByOrgUnit(intBillingLocationID, intMonth, intYear, intSortOrder, intFacilityID, intService1, intService2, intService3, intService4, intService5, intService1Parent, intService2Parent, intService3Parent, intService4Parent, intService5Parent, bolNonTherapyServices, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            RptMonthlyServicesByOrgUnit rptMonthlyServicesByOrgUnit = new RptMonthlyServicesByOrgUnit();
            // Only the first table of the returned set is bound, to the report's first table. The
            // header formulas that follow are each set to a literal quoted with (char)39, so the
            // report shows fixed text: unit name, month and year text, and the non-therapy choice
            // in fldParameter1 to fldParameter4.
            rptMonthlyServicesByOrgUnit.Database.Tables[0].SetDataSource(dsData.Tables[0]);


            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByOrgUnit.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/@FacilityName").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByOrgUnit.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = (char)39 + "Monthly Services By Organizational Unit" + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByOrgUnit.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = (char)39 + "FIN109" + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByOrgUnit.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/@UserName").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByOrgUnit.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = (char)39 + "Unit Selection: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByOrgUnit.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = (char)39 + "Month: " + doc.SelectSingleNode("/Report/Parameter[@name='Month']/@textvalue").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByOrgUnit.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = (char)39 + "Year: " + doc.SelectSingleNode("/Report/Parameter[@name='Year']/@textvalue").Value + (char)39;

            string strChoice;
            // 0 displays No; every other value, for example 1, displays Yes.
            if (bolNonTherapyServices == 0)
                strChoice = "No";
            else
                strChoice = "Yes";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByOrgUnit.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text = (char)39 + "Include Non-Therapy Services: " + strChoice + (char)39;

            // The returned report is already bound to dsData, which still references the same data
            // set.
            return rptMonthlyServicesByOrgUnit;
        }
    }
}
