/*
 * Produces mailing labels for the unit chosen in "Unit Selection" as a string array. GetReport
 * copies the XML parameter string into a single-row DataSet table. Its columns cover unit,
 * resident status flags, an optional discharge date range, level of care, religion, label
 * addressing choices and print flags. That table goes through CommonFunctions.TZProcessDataSet and
 * then to the server's GetMailingLabelsbyOrgUnit. An empty first result table returns the "NOROWS"
 * marker; otherwise SetMailingLabelsByOrgUnit produces the returned strings. The XML must carry
 * every attribute read here except the two discharge dates.
 */
using System;
using System.Xml;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.CensusReport
{
    public class RMailingLabelsByOrgUnit
    {
        /// <summary>
        /// Creates a mailing label report
        /// </summary>
        public RMailingLabelsByOrgUnit()
        {
        }


        /// <summary>
        /// Retrieves parameter values and calls GetMailingLabelsbyOrgUnit in the server
        /// </summary>
        public string[] GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmlParams = new XmlDocument();
            xmlParams.LoadXml(Params);

            Velreto.ServerProxy.CensusReport objCensusReport = new Velreto.Server.CensusReport();


            // Unlike the episode labels, the options travel to the server as one DataSet row, so
            // the column names and types declared here are what the server is given.
            DataSet dsParams = new DataSet();
            dsParams.Tables.Add("LabelsByOrgUnit");
            dsParams.Tables[0].Columns.Add("UnitID", typeof(Int32));
            dsParams.Tables[0].Columns.Add("InHouse", typeof(Int32));
            dsParams.Tables[0].Columns.Add("Hospital", typeof(Int32));
            dsParams.Tables[0].Columns.Add("LOA", typeof(Int32));
            dsParams.Tables[0].Columns.Add("Preadmit", typeof(Int32));
            dsParams.Tables[0].Columns.Add("Referral", typeof(Int32));
            dsParams.Tables[0].Columns.Add("Discharged", typeof(Int32));
            dsParams.Tables[0].Columns.Add("DischargeBeginDate", typeof(DateTime));
            dsParams.Tables[0].Columns.Add("DischargeEndDate", typeof(DateTime));
            dsParams.Tables[0].Columns.Add("LevelOfCare", typeof(Int32));
            dsParams.Tables[0].Columns.Add("Religion", typeof(Int32));
            dsParams.Tables[0].Columns.Add("ResidentAddress", typeof(Int32));
            dsParams.Tables[0].Columns.Add("ResidentAddressType", typeof(Int32));
            dsParams.Tables[0].Columns.Add("FirstRankedContact", typeof(Int32));
            dsParams.Tables[0].Columns.Add("ContactAddress", typeof(Int32));
            dsParams.Tables[0].Columns.Add("ContactType", typeof(Int32));
            dsParams.Tables[0].Columns.Add("ContactAddressType", typeof(Int32));
            dsParams.Tables[0].Columns.Add("LabelType", typeof(Int32));
            dsParams.Tables[0].Columns.Add("FacilityID", typeof(Int32));
            dsParams.Tables[0].Columns.Add("SortOrder", typeof(Int32));
            dsParams.Tables[0].Columns.Add("PrintResNumber", typeof(Int32));
            dsParams.Tables[0].Columns.Add("PrintResName", typeof(Int32));
            dsParams.Tables[0].Columns.Add("PrintLocation", typeof(Int32));

            DataRow newRow;
            // NewRow only creates a detached row with this schema; it is not in the table until
            // Rows.Add below.
            newRow = dsParams.Tables[0].NewRow();
            newRow["UnitID"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            newRow["InHouse"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            newRow["Hospital"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            newRow["LOA"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            // The key "PreAdmit" differs in case from the column "Preadmit"; DataColumnCollection
            // falls back to a case-insensitive match when no exact one exists, so this fills that
            // column.
            newRow["PreAdmit"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
            newRow["Referral"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
            newRow["Discharged"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            // The discharge dates are optional. A missing attribute (null node), empty text or an
            // unparseable date lands in the catch and stores DBNull. For example,
            // DischargeBeginDate="" makes DateTime.Parse throw FormatException and leaves the
            // column null, while every other field in this row throws out of GetReport instead.
            try
            {
                newRow["DischargeBeginDate"] = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString());
            }
            catch
            {
                newRow["DischargeBeginDate"] = DBNull.Value;
            }
            // The end date follows the same rule but is handled on its own, so the range may have
            // only one end set.
            try
            {
                newRow["DischargeEndDate"] = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString());
            }
            catch
            {
                newRow["DischargeEndDate"] = DBNull.Value;
            }
            newRow["LevelOfCare"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
            newRow["Religion"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Religion']/@value").Value.ToString());
            // Addressing and print flags come from the same Parameter attributes and Choice
            // children as in the episode labels report.
            newRow["ResidentAddress"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@residentaddressvalue").Value.ToString());
            newRow["ResidentAddressType"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@residentaddresstypevalue").Value.ToString());
            newRow["FirstRankedContact"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@firstrankedcontactvalue").Value.ToString());
            newRow["ContactAddress"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@contactaddressvalue").Value.ToString());
            newRow["ContactType"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@contacttypevalue").Value.ToString());
            newRow["ContactAddressType"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Label For']/@contactaddresstypevalue").Value.ToString());
            newRow["LabelType"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Label Type']/@value").Value.ToString());
            newRow["FacilityID"] = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            newRow["SortOrder"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            newRow["PrintResNumber"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Resident']/Choice[@name='Print Resident Number on Label']/@value").Value.ToString());
            newRow["PrintResName"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Resident']/Choice[@name='Print Resident Name on Label']/@value").Value.ToString());
            newRow["PrintLocation"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Print Location']/Choice[@name='Print Location on Label']/@value").Value.ToString());

            // The filled row must be in the table before the dataset is processed and sent; until
            // then the table holds no rows.
            dsParams.Tables[0].Rows.Add(newRow);

            // Runs on the whole parameter dataset, date columns included, after the row is added
            // and before the server call, so the server sees the dataset as this call leaves it.
            CommonFunctions.TZProcessDataSet(dsParams, "server", "server");

            DataSet dsProgressReport = new DataSet();
            // The server call takes the parameter dataset and a key from the cached
            // SecurityContext; GenerateKey is called again for the second server call below.
            dsProgressReport = objCensusReport.GetMailingLabelsbyOrgUnit(dsParams,((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Tables[0] must exist in the result; zero rows gives the single-element "NOROWS"
            // array.
            if (dsProgressReport.Tables[0].Rows.Count == 0)
            {
                return new string[] { "NOROWS" };
            }
            // Facility ID and name are read again from the XML root rather than from the parameter
            // row.
            return objCensusReport.SetMailingLabelsByOrgUnit(dsProgressReport, Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString()), xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString(),((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

        }

    }


}
