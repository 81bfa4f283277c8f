/*
 * Builds the service detail by episode report from an XML parameter string. GetReport parses the
 * filters out of the XML and sends them to the server's billing report proxy along with a key from
 * the cached security context. It then adds a copy of the first returned table, gives each of the
 * report's two database tables one of the two tables, and writes the header and parameter labels
 * into formula fields. The dataset stays in dsData after the call.
 */
using System;

using System.Xml;
using Velreto.ServerProxy;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;


namespace Velreto.Client.BillingReport
{
    public class RTherapyDetailReport
    {

        /// <summary>
        /// Holds the dataset from the most recent GetReport call, with the renamed original table
        /// at index 0 and its copy at index 1; each call replaces it.
        /// </summary>
        public DataSet dsData;
        public RTherapyDetailReport()
        {
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a single-quoted formula literal,
        /// so O'Neil becomes O''Neil and the formula 'O''Neil' prints O'Neil; null is passed
        /// through unchanged.
        /// </summary>
        private static string EscapeFormulaString(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Every parameter below must be present and well formed: a missing attribute makes
        /// SelectSingleNode return null so .Value throws NullReferenceException, and a non-integer
        /// value makes int.Parse throw FormatException, so nothing reaches the server.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmldoc;
            xmldoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch DTDs or external entities that the Params
            // text refers to.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(Params);

            // Numeric ids and codes come from @value or @OrgUnitID and go to the server, while the
            // matching @textvalue or @OrgUnitName attributes are read later only to label the
            // printout.
            int OrgUnitID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // SpecifyKind keeps the parsed clock time and drops any Local or Utc kind that
            // DateTime.Parse may assign, so the date is passed as a plain calendar value.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int FacilityID = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int StatusValue = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
            // Each of the five service slots gives two ids: @value is the service and @parentvalue
            // is its group. They are passed as all five services, then all five groups, so the
            // argument order to the server differs from the read order.
            int ServiceID1 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@value").Value.ToString());
            int ServiceGroupID1 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@parentvalue").Value.ToString());
            int ServiceID2 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@value").Value.ToString());
            int ServiceGroupID2 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@parentvalue").Value.ToString());
            int ServiceID3 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@value").Value.ToString());
            int ServiceGroupID3 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@parentvalue").Value.ToString());
            int ServiceID4 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@value").Value.ToString());
            int ServiceGroupID4 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@parentvalue").Value.ToString());
            int ServiceID5 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@value").Value.ToString());
            int ServiceGroupID5 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@parentvalue").Value.ToString());
            // Five clinician slots are read as plain ids with no parent value.
            int ClinicainID1 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Clinician 1']/@value").Value.ToString());
            int ClinicainID2 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Clinician 2']/@value").Value.ToString());
            int ClinicainID3 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Clinician 3']/@value").Value.ToString());
            int ClinicainID4 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Clinician 4']/@value").Value.ToString());
            int ClinicainID5 = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Clinician 5']/@value").Value.ToString());
            int BillStatus = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Bill Status']/@value").Value.ToString());
            int Restorative = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@value").Value.ToString());
            // This flag sits in a Choice element under the parameter instead of on the parameter
            // itself; its integer value is sent as is and also drives the Yes/No label further
            // down.
            int NonTherapy = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Non-Therapy Services']/Choice[@name='Include Non-Therapy Services']/@value").Value.ToString());

            Velreto.Server.BillingReport report = new Velreto.Server.BillingReport();
            // Raises the proxy timeout to 300000 before the single blocking call below.
            report.Timeout = 300000;

            // The final argument is a fresh key from the SecurityContext object held in the client
            // cache, so that entry must exist and be of that type before a report is requested.
            dsData = report.GetTherapyDetailReporbyEpisode(OrgUnitID,
                                                            StatusValue,
                                                            BeginDate,
                                                            EndDate,
                                                            SortOrder,
                                                            FacilityID,
                                                            ServiceID1,
                                                            ServiceID2,
                                                            ServiceID3,
                                                            ServiceID4,
                                                            ServiceID5,
                                                            ServiceGroupID1,
                                                            ServiceGroupID2,
                                                            ServiceGroupID3,
                                                            ServiceGroupID4,
                                                            ServiceGroupID5,
                                                            ClinicainID1,
                                                            ClinicainID2,
                                                            ClinicainID3,
                                                            ClinicainID4,
                                                            ClinicainID5,
                                                            BillStatus,
                                                            Restorative,
                                                            NonTherapy,
                                                            ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()
                                                            );

            // The copy keeps the server's table name, so the original must be renamed first:
            // adding a second table with the same name to the DataSet's table collection would
            // throw DuplicateNameException.
            DataTable dtTableCopy = dsData.Tables[0].Copy();
            dsData.Tables[0].TableName = "TherapyDetailReportSub";
            dsData.Tables.Add(dtTableCopy);


            // Tables are bound by index, so the report's first database table gets the renamed
            // original and its second gets the copy. Each named report object below must be a
            // field whose source is a formula, or the casts throw InvalidCastException; setting
            // its Text to a quoted literal makes it print that text.
            RptTherapyDetailReportByEpisode report1 = new RptTherapyDetailReportByEpisode();
            report1.Database.Tables[0].SetDataSource(dsData.Tables[0]);
            report1.Database.Tables[1].SetDataSource(dsData.Tables[1]);
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/@FacilityName").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Service Detail Report By Episode'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN106'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/@UserName").Value.ToString()) + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selection: " + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + BeginDate.ToString("MM/dd/yyyy") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + EndDate.ToString("MM/dd/yyyy") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Status: " + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Bill Status: " + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/Parameter[@name='Bill Status']/@textvalue").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Restorative: " + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@textvalue").Value.ToString()) + "'";

            // A value of 0 prints No and any other value prints Yes.
            string strNonTherapy;
            if (NonTherapy == 0)
                strNonTherapy = "No";
            else
                strNonTherapy = "Yes";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)report1.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Include Non-Therapy Services: " + strNonTherapy + "'";

            // The caller gets a report that has its data and labels set.
            return report1;
        }
    }
}
