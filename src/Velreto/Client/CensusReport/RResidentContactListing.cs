/*
 * Builds the resident contact listing report from an XML parameter string. GetReport reads the
 * selections into a one-row DataSet, passes it through CommonFunctions.TZProcessDataSet, and sends
 * it with a security key to the census report server, which returns the contact tables. Before
 * binding, each ContactAddress row has its city, state and zip folded into one line. The three
 * tables are then bound to the report, and header formulas are filled from the same XML. The
 * report object and the XML document are fields, so repeated calls on one instance reuse and
 * rebind the same report.
 */
using System;
using System.Data;
using System.Text;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.CensusReport
{
    public class RResidentContactListing
    {
        /// <summary>
        /// Holds the data set returned by the last GetReport call; it is null until the first call.
        /// </summary>
        public DataSet dsData;
        /// <summary>
        /// Created once per instance and returned by every GetReport call, so each call on the same
        /// instance rebinds and returns this one report object.
        /// </summary>
        public RptResidentContactListing objReport = new RptResidentContactListing();
        /// <summary>
        /// LoadXml at the start of each call replaces whatever an earlier call loaded.
        /// </summary>
        private XmlDocument xd = new XmlDocument();

        public RResidentContactListing()
        {
        }

        /// <summary>
        /// Expects Params as XML with a Report root carrying FacilityID and FacilityName, and
        /// Parameter children selected by their name attribute; ReportType and ReportID are not
        /// read here. Except for the two discharge dates, a missing node, a non-numeric value or a
        /// non-date value throws out of this method before the server is called.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            this.xd.LoadXml(Params);

            DataSet parameters = new DataSet();
            parameters.Tables.Add("ContactListingReport");
            parameters.Tables[0].Columns.Add("OrgUnitID", typeof(int));
            parameters.Tables[0].Columns.Add("FacilityID", typeof(int));
            // FundID and TransactionID are declared but never assigned below, so they stay DBNull
            // in the row.
            parameters.Tables[0].Columns.Add("FundID", typeof(int));
            parameters.Tables[0].Columns.Add("TransactionID", typeof(int));
            parameters.Tables[0].Columns.Add("AsOfDate", typeof(DateTime));
            parameters.Tables[0].Columns.Add("DischargeBeginDate", typeof(DateTime));
            parameters.Tables[0].Columns.Add("DischargeEndDate", typeof(DateTime));
            parameters.Tables[0].Columns.Add("InHouse", typeof(int));
            parameters.Tables[0].Columns.Add("LOA", typeof(int));
            parameters.Tables[0].Columns.Add("Hospital", typeof(int));
            parameters.Tables[0].Columns.Add("Referral", typeof(int));
            parameters.Tables[0].Columns.Add("Preadmit", typeof(int));
            parameters.Tables[0].Columns.Add("Discharged", typeof(int));
            parameters.Tables[0].Columns.Add("contactTypeID", typeof(int));
            parameters.Tables[0].Columns.Add("contactRelID", typeof(int));
            parameters.Tables[0].Columns.Add("contactAddTypeID", typeof(int));
            parameters.Tables[0].Columns.Add("includeComments", typeof(int));
            parameters.Tables[0].Columns.Add("SortOrder", typeof(int));

            DataRow newRow = parameters.Tables[0].NewRow();
            newRow["OrgUnitID"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            newRow["FacilityID"] = Convert.ToInt32(xd.SelectSingleNode("/Report/@FacilityID").Value);
            newRow["AsOfDate"] = DateTime.Parse(xd.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value);
            
            // A Status node without DischargeBeginDate makes SelectSingleNode return null, so
            // .Value throws. The catch turns that, or an unparseable date, into DBNull. The end
            // date below is handled the same way.
            try { newRow["DischargeBeginDate"] = DateTime.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value); }
            catch { newRow["DischargeBeginDate"] = DBNull.Value; }

            try { newRow["DischargeEndDate"] = DateTime.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value); }
            catch { newRow["DischargeEndDate"] = DBNull.Value; }

            // The six status flags come from attributes on the one Status parameter node and are
            // parsed as integers, so each attribute must be present.
            newRow["InHouse"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value);
            newRow["LOA"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value);
            newRow["Hospital"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value);
            newRow["Referral"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value);
            newRow["Preadmit"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value);
            newRow["Discharged"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value);
            newRow["contactTypeID"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Contact Type']/@value").Value);
            newRow["contactRelID"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Contact Relationship']/@value").Value);
            newRow["contactAddTypeID"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Contact Address Type']/@value").Value);
            // The comment flag is read from the Show Comments choice inside Include Comments, not
            // from a value attribute on the parameter itself.
            newRow["includeComments"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Include Comments']/Choice[@name='Show Comments']/@value").Value);
            newRow["SortOrder"] = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
            // The row is added only after every field is set; an exception above leaves this
            // method before anything is sent.
            parameters.Tables[0].Rows.Add(newRow);

            CommonFunctions.TZProcessDataSet(parameters, "server", "server");

            Server.CensusReport report = new Server.CensusReport();
            // The returned set must hold tables named ContactListing, ContactAddress and
            // ContactPhone, because the loop and the bindings below index them by name.
            this.dsData = ((ServerProxy.CensusReport)report).GetResidentContactListing(parameters, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());

            StringBuilder sb = new StringBuilder();
            // Rows are edited in place, so the ContactAddress table bound below already carries
            // the combined address line.
            foreach (DataRow dtRow in dsData.Tables["ContactAddress"].Rows)
            {
                // One builder serves every row, so it is emptied first.
                sb.Length = 0;
                sb.Append(dtRow["City"].ToString().Trim());
                // The comma is added only when the trimmed city is not blank: city C, state S and
                // zip Z give "C, S Z", while a blank city gives "S Z" after the final Trim.
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(dtRow["State"].ToString() + " " + dtRow["Zip"].ToString());
                // When Address2 is blank, the combined line is written to Address2 and City is
                // cleared; otherwise the combined line replaces City. Either way, city, state and
                // zip end up in one column only.
                if (dtRow["Address2"].ToString().Trim().Length == 0)
                {
                    dtRow["Address2"] = sb.ToString().Trim();
                    dtRow["City"] = "";
                }
                else
                {
                    dtRow["City"] = sb.ToString().Trim();
                }
            }

            // Each name must match a table in the report definition; the tables are bound one by
            // one rather than as a whole set.
            this.objReport.Database.Tables["ContactListing"].SetDataSource(dsData.Tables["ContactListing"]);
            this.objReport.Database.Tables["ContactAddress"].SetDataSource(dsData.Tables["ContactAddress"]);
            this.objReport.Database.Tables["ContactPhone"].SetDataSource(dsData.Tables["ContactPhone"]);

            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xd.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Contact Listing'";
            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN152'";
            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xd.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Contact Type: " + xd.SelectSingleNode("/Report/Parameter[@name='Contact Type']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + xd.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Contact Relationship: " + xd.SelectSingleNode("/Report/Parameter[@name='Contact Relationship']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Contact Address Type: " + xd.SelectSingleNode("/Report/Parameter[@name='Contact Address Type']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Sort Order: " + xd.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)this.objReport.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text = "'Status: " + xd.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            
            // Header formulas are set as quoted literals, so quotes in a facility, user or option
            // name are doubled to stay inside the literal.
            return this.objReport;
        }
    }
}
