/*
 * Builds the Monthly Services By Episode report, numbered FIN110, from an XML parameter string.
 * GetReport first reads month, year, sort order, facility and five service/parent pairs from
 * Params. It then asks the billing report server for the rows and binds the first returned table
 * to a RptMonthlyServicesByOrgUnit report. Finally it writes the header text into that report's
 * formula fields. The fetched data set stays in dsData after the call returns.
 */
using System;
using System.Xml;


namespace Velreto.Client.BillingReport
{
    public class RMonthlyServicesByEpisode
    {
        /// <summary>
        /// Holds the data set from the most recent GetReport call; it is null until GetReport runs
        /// and is replaced on every call.
        /// </summary>
        public System.Data.DataSet dsData;

        public RMonthlyServicesByEpisode()
        {
        }

        /// <summary>
        /// Params must be a Report element whose Parameter children carry every attribute read
        /// below. If a node is missing, .Value throws a NullReferenceException, and non-integer
        /// text makes int.Parse throw a FormatException, so one bad attribute stops the report
        /// before the server is called.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            int intMonth = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Month']/@value").Value);
            int intYear = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value);

            int intSortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
            int intFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value);

            // Each service slot supplies both its value and its parentvalue; the server call takes
            // all five values first and then all five parents.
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
            // 300000 allows five minutes if counted in milliseconds, as web-service proxies count
            // it.
            objRpt.Timeout = 300000;

            // The raw Params XML is sent along with the parsed values. The key comes from the
            // SecurityContext in the client cache; if the cache holds none, the cast gives null
            // and GenerateKey throws.
            dsData = objRpt.GetMonthlyServicesByEpisode(Params, intMonth, intYear, intSortOrder, intFacilityID, intService1, intService2, intService3, intService4, intService5, intService1Parent, intService2Parent, intService3Parent, intService4Parent, intService5Parent, bolNonTherapyServices, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            
            RptMonthlyServicesByOrgUnit rptMonthlyServicesByEpisode = new RptMonthlyServicesByOrgUnit();
            // Only the first returned table is bound. Each header formula set next gets a
            // single-quoted literal built with (char)39, so it prints as constant text.
            // Apostrophes in the facility and user names are doubled: O'Neil becomes 'O''Neil',
            // which keeps the literal whole.
            rptMonthlyServicesByEpisode.Database.Tables[0].SetDataSource(dsData.Tables[0]);

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByEpisode.ReportDefinition.ReportObjects["fldFacilityName"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByEpisode.ReportDefinition.ReportObjects["fldReportTitle"].DataSource).Text = (char)39 + "Monthly Services By Episode" + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByEpisode.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = (char)39 + "FIN110" + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByEpisode.ReportDefinition.ReportObjects["fldUser"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/@UserName").Value.Replace("'", "''") + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByEpisode.ReportDefinition.ReportObjects["fldParameter1"].DataSource).Text = (char)39 + "Month: " + doc.SelectSingleNode("/Report/Parameter[@name='Month']/@textvalue").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByEpisode.ReportDefinition.ReportObjects["fldParameter2"].DataSource).Text = (char)39 + "Year: " + doc.SelectSingleNode("/Report/Parameter[@name='Year']/@textvalue").Value + (char)39;

            string strChoice;
            // The flag 0 shows No; any other value, such as 1 or 2, shows Yes, while the server
            // still receives the raw number.
            if (bolNonTherapyServices == 0)
                strChoice = "No";
            else
                strChoice = "Yes";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyServicesByEpisode.ReportDefinition.ReportObjects["fldParameter3"].DataSource).Text = (char)39 + "Include Non-Therapy Services: " + strChoice + (char)39;

            return rptMonthlyServicesByEpisode;     
        }
    }
}
