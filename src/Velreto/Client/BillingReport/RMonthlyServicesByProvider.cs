/*
 * Builds the monthly services by provider report from an XML parameter string. GetReport reads
 * facility, unit, month and year, a display switch, five service/parent pairs, five clinician
 * choices and the non-therapy flag from Params. It sends them with a security key to the billing
 * report server and binds the whole returned data set to a RptMonthlyServicesByProvider. Before
 * returning it, it writes facility, user and four parameter lines into the header formula fields.
 * The fetched data stays in dsData.
 */
using System;
using System.Xml;


namespace Velreto.Client.BillingReport
{
    public class RMonthlyServicesByProvider
    {
        /// <summary>
        /// Replaced by each GetReport call and null before the first; holds the data set the
        /// returned report is bound to.
        /// </summary>
        public System.Data.DataSet dsData;

        public RMonthlyServicesByProvider()
        {
        }

        /// <summary>
        /// All attributes below must be present and numeric where parsed; a missing node makes
        /// .Value throw a NullReferenceException and bad text makes int.Parse throw a
        /// FormatException.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            int intFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value);

            int intBillingLocationID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            // Month and year come from one Month / Year parameter through its monthvalue and
            // yearvalue attributes; monthtextvalue and yeartextvalue supply the header text later.
            int intMonth = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Month / Year']/@monthvalue").Value);
            int intYear = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Month / Year']/@yearvalue").Value);

            // Display in Report value 0 gives true and any other value gives false; for example,
            // "1" sends false to the server.
            bool showTherapyUnits = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Display in Report']/@value").Value) == 0;

            // Each service slot gives a value and a parentvalue; the server takes the five values,
            // then the five parents, then the five clinicians.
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

            // Each clinician slot supplies only a value attribute and has no parent.
            int intClinician1 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Clinician 1']/@value").Value);
            int intClinician2 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Clinician 2']/@value").Value);
            int intClinician3 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Clinician 3']/@value").Value);
            int intClinician4 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Clinician 4']/@value").Value);
            int intClinician5 = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Clinician 5']/@value").Value);

            int bolNonTherapyServices = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Non-Therapy Services']/Choice[@name='Include Non-Therapy Services']/@value").Value);

            Velreto.ServerProxy.BillingReport objRpt = new Velreto.Server.BillingReport();
            // Allows five minutes if counted in milliseconds, as web-service proxies count their
            // timeout.
            objRpt.Timeout = 300000;

            // The argument order here differs from the other monthly services calls: facility
            // follows year, and there is no sort order. The security key depends on a
            // SecurityContext in the client cache; if none is cached, the null cast makes
            // GenerateKey throw.
            dsData = objRpt.GetMonthlyServicesByProvider(intBillingLocationID, intMonth, intYear, intFacilityID, intService1, intService2, intService3, intService4, intService5, intService1Parent, intService2Parent, intService3Parent, intService4Parent, intService5Parent, intClinician1, intClinician2, intClinician3, intClinician4, intClinician5, bolNonTherapyServices, showTherapyUnits, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            RptMonthlyServicesByProvider rptMonthlyServicesByProvider = new RptMonthlyServicesByProvider();
            // Binds the entire data set rather than a single table, so the report takes whatever
            // tables it declares from it. The header formulas set next are single-quoted with
            // (char)39 and print as fixed text.
            rptMonthlyServicesByProvider.SetDataSource(dsData);

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByProvider.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/@FacilityName").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByProvider.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/@UserName").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByProvider.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = (char)39 + "Unit Selection: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByProvider.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = (char)39 + "Month: " + doc.SelectSingleNode("/Report/Parameter[@name='Month / Year']/@monthtextvalue").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByProvider.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = (char)39 + "Year: " + doc.SelectSingleNode("/Report/Parameter[@name='Month / Year']/@yeartextvalue").Value + (char)39;

            string strChoice;
            // 0 shows No, and any other value, such as 2, shows Yes.
            if (bolNonTherapyServices == 0)
                strChoice = "No";
            else
                strChoice = "Yes";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByProvider.ReportDefinition.ReportObjects["fldParameter4"].DataSource).Text = (char)39 + "Include Non-Therapy Services: " + strChoice + (char)39;

            // The report goes back to the caller bound to the data set still held in dsData.
            return rptMonthlyServicesByProvider;
        }
    }
}
