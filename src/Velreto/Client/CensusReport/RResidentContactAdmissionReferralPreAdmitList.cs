/*
 * Builds the contact admission/referral/pre-admit roster report. GetReport parses an XML parameter
 * string and reads the filter values from it. It calls the server census report service to fetch a
 * DataSet, rewrites the address rows, and binds three tables to the Crystal report. It then fills
 * the header formula fields with quoted literal text. EscapeFormulaText keeps parameter and user
 * text inside those quoted literals.
 */
using System;
using System.Data;
using System.Xml;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.CensusReport
{
	/// <summary>
	/// dsData holds the DataSet from the most recent GetReport call, and each call replaces it.
	/// </summary>
	public class RResidentContactAdmissionReferralPreAdmitList
	{
		// Note: dsData must remain public. This is used in the RSR Report Surgeon
		public DataSet dsData;

		/// <summary>
		/// Basic Constructor
		/// </summary>
		public RResidentContactAdmissionReferralPreAdmitList()
		{
		}

		/// <summary>
		/// Params must be XML with a Report root element. Every SelectSingleNode below expects its
		/// node to exist; a missing node returns null, and reading .Value on it throws before any
		/// report is built.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			XmlDocument xmlParameters = new XmlDocument();
			// Malformed XML makes LoadXml throw here, before the server is contacted.
			xmlParameters.LoadXml(Params);

			// Created up front but first used for the data fetch, after all parameters are parsed.
			Velreto.Server.CensusReport s = new Velreto.Server.CensusReport();
			
			// Pull parameters from the Params XML string
            int OrgUnitId = Convert.ToInt32(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // SpecifyKind drops any Kind that DateTime.Parse assigned, for example Local for text
            // with an offset, so the server receives dates with no time-zone tag. Parse uses the
            // current culture's date format.
            DateTime BeginDate = DateTime.SpecifyKind(System.DateTime.Parse(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(System.DateTime.Parse(xmlParameters.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // Convert.ToInt32 on a string throws FormatException for empty or non-numeric text, so
            // each id attribute must hold digits.
            int AdmissionTypeId = Convert.ToInt32(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@value").Value.ToString());
            int ContactTypeId = Convert.ToInt32(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Contact Type']/@value").Value.ToString());
            int SortOrder = Convert.ToInt32(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			// FacilityID is read from the Report root element, not from a Parameter node.
			int FacilityId = Convert.ToInt32(xmlParameters.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int ContactRelationshipTypeId = Convert.ToInt32(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Contact Relationship']/@value").Value.ToString());
            int ContactAddressTypeId = Convert.ToInt32(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Contact Address Type']/@value").Value.ToString());
            // The flag comes from the 'Show Comments' Choice nested under the Include Comments
            // parameter.
            int IncludeComments = Convert.ToInt32(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Include Comments']/Choice[@name='Show Comments']/@value").Value.ToString());

			// Set up our Crystal Report
			RptResidentContactAdmissionReferralPreAdmitList ReportObj = new RptResidentContactAdmissionReferralPreAdmitList();

			// Retireve the data
            DataSet data = s.GetResidentContactAdmissionReferralPreAdmitList(OrgUnitId, BeginDate, EndDate, AdmissionTypeId, ContactTypeId, ContactRelationshipTypeId, ContactAddressTypeId, SortOrder, IncludeComments, FacilityId, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// dsData refers to the same DataSet object, so the address rewrites below are also
			// visible through it.
			this.dsData = data;  // Client side viewer take care of this later

            // Needs a ContactAddress table in the returned DataSet; Tables[name] yields null for
            // an unknown name.
            foreach (DataRow dr in data.Tables["ContactAddress"].Rows)
            {
                // Builds a "City, State Zip" line and places it according to whether a second
                // street line exists.
                if (dr["Address2"].ToString().Length == 0)
                {
                    // Example: Address2 empty, City "Town", State "ST", Zip "12345" gives Address2
                    // "Town, ST 12345".
                    dr["Address2"] = dr["City"].ToString() + ", " + dr["State"].ToString() + " " + dr["Zip"].ToString();
                    // City is cleared so the city, state and zip appear only once, in Address2.
                    dr["City"] = "";
                }
                else
                {
                    // With a second street line present, City becomes e.g. "Town, ST 12345" and
                    // Address2 is left as it is.
                    dr["City"] = dr["City"].ToString() + ", " + dr["State"].ToString() + " " + dr["Zip"].ToString();
                }
            }
            
            // Set data in report
            ReportObj.Database.Tables["ContactListing"].SetDataSource(data.Tables["ContactListing"]);
            // Binding is by name, so the report's tables must carry the same names as the DataSet
            // tables.
            ReportObj.Database.Tables["ContactAddress"].SetDataSource(data.Tables["ContactAddress"]);
            // Header formulas below are set after binding, and each text is wrapped in single
            // quotes so Crystal reads it as a string literal.
            ReportObj.Database.Tables["ContactPhone"].SetDataSource(data.Tables["ContactPhone"]);

			// Fill in labels in the report header/footer.
            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + EscapeFormulaText(xmlParameters.SelectSingleNode("/Report/@FacilityName").Value.ToString()) + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Contact Admission/Referral/Preadmit Roster'";
            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN154'";
            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + EscapeFormulaText(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString()) + "'";

            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + EscapeFormulaText(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value) + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Admission Type: " + EscapeFormulaText(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Admission Type']/@textvalue").Value) + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Contact Type: " + EscapeFormulaText(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Contact Type']/@textvalue").Value) + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Begin Date: " + xmlParameters.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'End Date: " + xmlParameters.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Contact Relationship: " + EscapeFormulaText(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Contact Relationship']/@textvalue").Value) + "'";
            ((FormulaFieldDefinition)((FieldObject)ReportObj.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Contact Address Type: " + EscapeFormulaText(xmlParameters.SelectSingleNode("/Report/Parameter[@name='Contact Address Type']/@textvalue").Value) + "'";
           

			// A new report object is returned to the caller on each call; nothing here keeps or
			// disposes it.
			return ReportObj;
		}

		// Doubles single quotes so the value stays a literal inside a quoted formula string
		private static string EscapeFormulaText(string value)
		{
			// Null passes through unchanged. "O'Neil" becomes "O''Neil", which Crystal reads
			// inside the surrounding quotes as one apostrophe.
			return value == null ? value : value.Replace("'", "''");
		}
	}
}
