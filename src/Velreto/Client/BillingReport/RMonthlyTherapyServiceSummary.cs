/*
 * Builds the Monthly Therapy Service Summary report, numbered FIN229, from an XML parameter
 * string. GetReport reads unit, sort order, facility, payor and four status flags from Params,
 * along with four dates. If a date is missing or cannot be parsed, it falls back to the current
 * time. All values go to the billing report server with a security key, and the whole returned
 * data set is bound to a rptMonthlyTherapyServiceSummary. Header formula fields are then filled
 * from Params and the chosen dates. The class has no access modifier, so it is internal to its
 * assembly.
 */
using System;
using System.Xml;


namespace Velreto.Client.BillingReport
{
    class RMonthlyTherapyServiceSummary
    {
        /// <summary>
        /// Holds the data set from the most recent GetReport call; null until then.
        /// </summary>
        public System.Data.DataSet dsData;

        public RMonthlyTherapyServiceSummary()
        {
        }

        /// <summary>
        /// Unlike the dates, every integer attribute is required: a missing node throws a
        /// NullReferenceException at .Value, and non-numeric text throws a FormatException, before
        /// any server call.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            int intOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int intSortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int intFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int intPayor = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Payor']/@value").Value.ToString());
            // Each resident status (in house, hospital, leave, discharged) is its own integer
            // attribute on the Status parameter and is passed to the server unchanged.
            int intInHouseStatus = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            int intHospitalStatus = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            int intLOAStatus = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            int intDischargeStatus = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());

            // The empty catch swallows both a missing node and unparseable text, so a bad Begin
            // Date silently becomes the current date and time rather than failing the report.
            DateTime dteBeginDate = DateTime.Now;
            try
            {
                dteBeginDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
            }
            catch { }

            // Same fallback as Begin Date; if both are missing, begin and end are two Now readings
            // taken a moment apart.
            DateTime dteEndDate = DateTime.Now;
            try
            {
                dteEndDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());
            }
            catch { }

            // The discharge window lives on the Status parameter as DischargeBeginDate and
            // DischargeEndDate. It is read whatever the discharge flag holds, with the same
            // current-time fallback.
            DateTime dteDischargeBeginDate = DateTime.Now;
            try
            {
                dteDischargeBeginDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString());
            }
            catch { }

            DateTime dteDischargeEndDate = DateTime.Now;
            try
            {
                dteDischargeEndDate = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString());
            }
            catch { }

            Velreto.ServerProxy.BillingReport objRpt = new Velreto.Server.BillingReport();
            // Five minutes if the proxy counts milliseconds, as web-service proxies do.
            objRpt.Timeout = 300000;

            // SpecifyKind drops the Local kind that DateTime.Now values carry, so all four dates
            // go out with no time-zone kind. The key needs a SecurityContext in the client cache;
            // if none is cached, the cast gives null and GenerateKey throws.
            dsData = objRpt.RptMonthlyTherapyServiceSummary(intFacilityID,
                                                            intOrgUnitID,
                                                            DateTime.SpecifyKind(dteBeginDate, DateTimeKind.Unspecified),
                                                            DateTime.SpecifyKind(dteEndDate, DateTimeKind.Unspecified),
                                                            intPayor,
                                                            intInHouseStatus,
                                                            intHospitalStatus,
                                                            intLOAStatus,
                                                            intDischargeStatus,
                                                            DateTime.SpecifyKind(dteDischargeBeginDate, DateTimeKind.Unspecified),
                                                            DateTime.SpecifyKind(dteDischargeEndDate, DateTimeKind.Unspecified),
                                                            intSortOrder,
                                                            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            rptMonthlyTherapyServiceSummary rptMonthlyTherapyServiceSummary = new rptMonthlyTherapyServiceSummary();
            // The whole data set is bound. The formulas set next are literals quoted with
            // (char)39, so they print as fixed text. fldBeginDate and fldEndDate show the dates
            // actually used, so a fallback shows today's date. For example, a missing End Date
            // prints today as MM/dd/yyyy.
            rptMonthlyTherapyServiceSummary.SetDataSource(dsData);

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyTherapyServiceSummary.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString() + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyTherapyServiceSummary.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = (char)39 + "Monthly Therapy Service Summary" + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyTherapyServiceSummary.ReportDefinition.ReportObjects["fldReportNum"].DataSource).Text = (char)39 + "FIN229" + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyTherapyServiceSummary.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/@UserName").Value.ToString() + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyTherapyServiceSummary.ReportDefinition.ReportObjects["fldPayor"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/Parameter[@name='Payor']/@textvalue").Value.ToString() + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyTherapyServiceSummary.ReportDefinition.ReportObjects["fldResidentStatus"].DataSource).Text = (char)39 + "Status:  " + doc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyTherapyServiceSummary.ReportDefinition.ReportObjects["fldBeginDate"].DataSource).Text = (char)39 + dteBeginDate.ToString("MM/dd/yyyy") + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyTherapyServiceSummary.ReportDefinition.ReportObjects["fldEndDate"].DataSource).Text = (char)39 + dteEndDate.ToString("MM/dd/yyyy") + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyTherapyServiceSummary.ReportDefinition.ReportObjects["fldUnit"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString() + (char)39;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptMonthlyTherapyServiceSummary.ReportDefinition.ReportObjects["fldSortOrder"].DataSource).Text = (char)39 + doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.ToString() + (char)39;

            // Returned bound to dsData, which the caller can still read.
            return rptMonthlyTherapyServiceSummary;
        }       
    }
}
