/*
 * Builds the therapy attendance Crystal report, which it titles "Service Detail Report", from an
 * XML parameter string. GetReport reads the date range, sort order, facility, service group and
 * non-therapy choice, and sends them to the server together with the raw XML. It then duplicates
 * the first returned table so the report gets two tables with the same rows. Each table is bound
 * to its own report table, and header formulas echo the selections.
 */
using System;
using System.Data;
using Velreto.ServerProxy;
using Velreto.Server;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
namespace Velreto.Client.BillingReport
{
    public class RTherapyAttendanceReport
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call. After that call it holds two tables:
        /// the renamed original and its copy.
        /// </summary>
        public DataSet dsData;
        public RTherapyAttendanceReport()
        {
        }
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            // Both dates are set to Unspecified kind, which removes any zone kind that parsing
            // added, and are shown later as MM/dd/yyyy.
            DateTime dBeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dEndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int iSortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int iFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int iServiceGroup = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@value").Value.ToString());
            // Read from a Choice child under the Non-Therapy Services parameter. It is also turned
            // into Yes or No for the header below.
            int iBillingType = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Non-Therapy Services']/Choice[@name='Include Non-Therapy Services']/@value").Value.ToString());



            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            proxy.Timeout = 300000;
            // The full Params XML is passed as well as the values parsed from it, so the server
            // receives both forms.
            dsData = proxy.GetTherapyAttendanceReport(
                        Params,
                        dBeginDate,
                        dEndDate,
                        iFacilityID,
                        iSortOrder,
                        iServiceGroup,
                        iBillingType,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()
                        );

          
            // The copy is taken before the rename, so it keeps the original table name. Adding it
            // is safe only because the source has already been renamed; otherwise the two equal
            // names in one DataSet would throw DuplicateNameException.
            DataTable CopyDataTable = dsData.Tables[0].Copy();
            dsData.Tables[0].TableName = "TherapyAttendanceSub";
            dsData.Tables.Add(CopyDataTable);

            

            ReportClass Content = new RptTherapyAttendanceReport();
            // Report table 0 gets the rows under "TherapyAttendanceSub" and report table 1 gets
            // the copy. The positions must match the order of tables in the report definition.
            Content.Database.Tables[0].SetDataSource(dsData.Tables[0]);
            Content.Database.Tables[1].SetDataSource(dsData.Tables[1]);

            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text =
                    "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text =
                    "'Service Detail Report'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text =
                    "'FIN105'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text =
                    "'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text =
                "'Begin Date: " + dBeginDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text =
                "'End Date: " + dEndDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text =
                "'Service Group: " + doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.ToString().Replace("'", "''") + "'";

            string sBillingType;
            // A value of 0 prints "No"; every other value prints "Yes".
            if (iBillingType == 0)
            {
                sBillingType = "No";
            }
            else
            {
                sBillingType = "Yes";
            }

            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text =
                "'Include Non-Therapy Services: " + sBillingType + "'";

            return Content;
        }



    }
}
