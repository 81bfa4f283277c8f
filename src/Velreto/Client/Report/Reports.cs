/*
 * Builds three printable Crystal Reports from an XML parameter string. Each class's GetReport
 * loads the XML with external resolution turned off and reads its parameter values. It then calls
 * a server Report proxy for a DataSet and stores that DataSet in the public dsData field, so
 * dsData holds data only after GetReport has run. Next it binds the DataSet to a report object and
 * writes quoted text into the report's formula fields for headings and parameter labels. The
 * security key for each server call and the user name shown on the report both come from the
 * SecurityContext object kept in Cache.
 */
using System;
using System.Data;
using System.Xml;

using CrystalDecisions.CrystalReports.Engine;

// proxied server object
using Velreto.ServerProxy;

// client object

using Velreto.Client.ClientCaller;




namespace Velreto.Client.Report
{
	#region RResidentInsuranceListing

	/// <summary>
	/// Produces the resident insurance listing in one of two layouts, chosen by ReportID; both
	/// layouts share a single server query.
	/// </summary>
	public class RResidentInsuranceListing
	{
		/// <summary>
		/// convenience property for access to dataset within server
		/// </summary>
		public DataSet dsData;


		/// <summary>
		/// No setup is needed, because GetReport creates its own XML document and proxy on each
		/// call.
		/// </summary>
		public RResidentInsuranceListing()
		{
		}


		/// <summary>
		/// Gets a report suitable for printing.
		/// </summary>
		/// <param name="ReportType"></param>
		/// <param name="ReportID"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			// Params must be well-formed XML with a Report root element, because every XPath below
			// starts at /Report.
			XmlDocument doc = new XmlDocument();
			// With the resolver set to null, LoadXml does not fetch any external DTD or entity
			// that the parameter XML refers to.
			doc.XmlResolver = null;
			doc.LoadXml(Params);

			// A new proxy is created on each call, so no connection state is carried between
			// reports.
			Velreto.Server.Report proxyRP = new Velreto.Server.Report();
			// Only this class raises the proxy Timeout, to 600000, because the insurance listing
			// call is given a longer allowance; the other two classes keep the proxy's default.
			proxyRP.Timeout = 600000;

			//get params
			int iOrgUnitID = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString()));

			// Sort order falls back to 3 if the Sort Order parameter is missing or not an integer.
			int iSortOrder = 3;
			// The empty catch swallows the NullReferenceException from a missing node as well as
			// the FormatException from bad text, so iSortOrder keeps its default of 3.
			try
			{
				// A parsed value replaces the default only when parsing succeeds, so a partial
				// failure leaves the 3 untouched.
				iSortOrder = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString()));
			}
			catch{}

			// FacilityID is required; if the attribute is absent, .Value is read on null and
			// GetReport throws before any server call is made.
			int iFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// SpecifyKind drops any Local or Utc kind that DateTime.Parse may attach, for example
			// from a trailing Z, so the dates go to the server with no kind.
			DateTime dtStartDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

			// Status, Service Group, Pending and Verified must be present and must parse as
			// integers; unlike Sort Order, a failure here is not caught.
			int iStatus = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString()));
			int iServiceGroup = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@value").Value.ToString()));
      // Only the numeric value is sent to the server; the textvalue attribute is read later and
      // used for the label only.
      int iPending = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Pending']/@value").Value.ToString()));
      int iVerified = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Verified']/@value").Value.ToString()));
			// Include Notes is read from a nested Choice element rather than from
			// Parameter/@value, so the XML must use that nested shape.
			int iIncludeNotes = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Include Notes']/Choice[@name='Include Notes']/@value").Value.ToString()));

			// Suppress Policy Number is optional and defaults to 0, which prints as No; only the
			// layout in the else branch shows it.
			int iSuppressPolicyNumber = 0;
			try
			{
				// Any parse or lookup failure is swallowed here, so iSuppressPolicyNumber stays 0.
				iSuppressPolicyNumber = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Suppress Policy Number']/Choice[@name='Suppress Policy Number']/@value").Value.ToString()));
			}
			catch{}

			// The Insurance Payor parameter supplies an ID and a text value for both the master
			// and the payor.
			int iMasterID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			// The master and payor texts are joined into the Payor label. For example, MasterText
			// A and PayorText B give 'Payor: A - B'.
			string sMasterName = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			// Only the payor ID goes to the server call below.
			int iPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			string sPayorName = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

			// The cached object must be a SecurityContext; otherwise the cast or GenerateKey fails
			// and no DataSet is returned.
			DataSet ds = proxyRP.GetResidentInsuranceListing(iFacilityID, iSortOrder, iOrgUnitID, dtStartDate, dtEndDate, iPayorID, iStatus, iServiceGroup, iPending, iVerified, iIncludeNotes, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// we do this for DLL access...
			dsData = ds;

			// ReportID 115 selects the by-payor layout, CEN142. Every other ID falls through to
			// the by-resident layout, CEN175.
			if (ReportID == 115)
			{
				// Each call builds a fresh report instance, so formula text from an earlier run
				// never carries over.
				RptResidentInsuranceListing rResidentInsuranceListing = new RptResidentInsuranceListing();
				// SetDataSource binds the same DataSet that dsData holds, so callers reading
				// dsData see the rows the report prints.
				rResidentInsuranceListing.SetDataSource(ds);

				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Insurance Listing by Payor'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN142'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Payor: " + sMasterName.Replace("'", "''") + " - " + sPayorName.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Status: " + doc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Service Group: " + doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@parenttextvalue").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Service: " + doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text = "'Verified: " + doc.SelectSingleNode("/Report/Parameter[@name='Verified']/@textvalue").Value + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter9"]).DataSource).Text = "'Pending: " + doc.SelectSingleNode("/Report/Parameter[@name='Pending']/@textvalue").Value + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter10"]).DataSource).Text = "'" + ((iIncludeNotes == 0) ? "Include Notes: No'" : "Include Notes: Yes'");

				// The caller receives the populated report, and dsData still refers to its data.
				return rResidentInsuranceListing;
			}
			else
			{
				// This branch repeats the CEN142 labels with a different title and number, and
				// adds fldParameter11 for Suppress Policy Number.
				RptResidentInsuranceListing175 rResidentInsuranceListing = new RptResidentInsuranceListing175();
				// The same DataSet from the single server call is bound here, so the two layouts
				// differ only in how they present it.
				rResidentInsuranceListing.SetDataSource(ds);

				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Insurance Listing by Resident'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN175'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter11"]).DataSource).Text = "'" + ((iSuppressPolicyNumber == 0) ? "Suppress Policy Number: No'" : "Suppress Policy Number: Yes'");
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Payor: " + sMasterName.Replace("'", "''") + " - " + sPayorName.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Status: " + doc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Service Group: " + doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@parenttextvalue").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Service: " + doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text = "'Verified: " + doc.SelectSingleNode("/Report/Parameter[@name='Verified']/@textvalue").Value + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter9"]).DataSource).Text = "'Pending: " + doc.SelectSingleNode("/Report/Parameter[@name='Pending']/@textvalue").Value + "'";
				((FormulaFieldDefinition)((FieldObject)rResidentInsuranceListing.ReportDefinition.ReportObjects["fldParameter10"]).DataSource).Text = "'" + ((iIncludeNotes == 0) ? "Include Notes: No'" : "Include Notes: Yes'");

				// Any ReportID other than 115 ends here, including IDs that were never meant for
				// this class.
				return rResidentInsuranceListing;
			}
		}

	}

	#endregion



	#region RResidentLevelOfCareChanges

	/// <summary>
	/// Produces the resident level of care changes report; ReportID 58 adds a payor filter and
	/// payor labels to the same report layout.
	/// </summary>
	public class RResidentLevelOfCareChanges
	{
		/// <summary>
		/// convenience property for access to dataset within server
		/// </summary>
		public DataSet dsData;


		/// <summary>
		/// No setup is needed; GetReport both fills dsData and returns the report.
		/// </summary>
		public RResidentLevelOfCareChanges()
		{
		}


		/// <summary>
		/// Gets a report suitable for printing.
		/// </summary>
		/// <param name="ReportType"></param>
		/// <param name="ReportID"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			// Parsing follows the same pattern as the insurance listing, with external resolution
			// disabled before LoadXml.
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(Params);

			// This proxy keeps its default Timeout.
			Velreto.Server.Report proxyRP = new Velreto.Server.Report();

			//get params
			int iOrgUnitID = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString()));
			// The Subplan parameter carries six attributes. A missing attribute makes the indexer
			// return null, and the .Value read on it then throws.
			XmlNode xmlSubplan = doc.SelectSingleNode("/Report/Parameter[@name='Subplan']");
			// The use flags are compared with 1 later. Any other integer, such as 0 or 2, turns
			// off the matching label text.
			int iUseLevelOfCare = Int32.Parse(xmlSubplan.Attributes["uselevelofcare"].Value.ToString());
			int iLevelOfCareValue = Int32.Parse(xmlSubplan.Attributes["levelofcarevalue"].Value.ToString());
			// The text values are used only in the report labels and are never sent to the server.
			string sLevelOfCareTextValue = xmlSubplan.Attributes["levelofcaretextvalue"].Value.ToString();
			int iUseInsuranceLevel = Int32.Parse(xmlSubplan.Attributes["useinsurancelevel"].Value.ToString());
			int iInsuranceLevelValue = Int32.Parse(xmlSubplan.Attributes["insurancelevelvalue"].Value.ToString());
			string sInsuranceLevelTextValue = xmlSubplan.Attributes["insuranceleveltextvalue"].Value.ToString();
			// Report Dates keeps both range ends as attributes, date1 and date2, of a single
			// element.
			XmlNode xmlReportDates = doc.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
			// As with the insurance listing, SpecifyKind strips any kind that DateTime.Parse
			// assigned, before the date is passed to the server.
			DateTime dtDate1 = DateTime.SpecifyKind(DateTime.Parse(xmlReportDates.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
			DateTime dtDate2 = DateTime.SpecifyKind(DateTime.Parse(xmlReportDates.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
			// Sort Order is required here, with no default and no catch.
			int iSortOrder =(Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString()));
			// The report object is created before the data is fetched, but it is bound only after
			// the time zone step below.
			RptResidentLevelOfCareChanges rResidentLevelOfCareChanges = new RptResidentLevelOfCareChanges();
			DataSet dsRLC;
			// For ID 58 the selected primary payor is passed together with a 1 in the next
			// argument; the CEN125 branch passes 0 for both.
			if (ReportID == 58) //Resident Level of Care Changes by Payor (FIN217)
			{
				// Primary Payor is read only in this branch, so the CEN125 XML may leave it out.
				int iPrimaryPayor = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value.ToString()));

				// FacilityID is parsed inline; if the attribute is missing, the call throws before
				// it reaches the server.
				dsRLC = proxyRP.GetResidentLevelOfCareChanges(iOrgUnitID, dtDate1, dtDate2, iSortOrder, (Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString())), iPrimaryPayor, 1, iUseLevelOfCare, iLevelOfCareValue, iUseInsuranceLevel, iInsuranceLevelValue, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			else //Resident Level of Care Changes (CEN125)
			{
				// All other arguments match the ID 58 call, so the two variants share the same
				// level of care and insurance level filters.
				dsRLC = proxyRP.GetResidentLevelOfCareChanges(iOrgUnitID, dtDate1, dtDate2, iSortOrder, (Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString())), 0, 0, iUseLevelOfCare, iLevelOfCareValue, iUseInsuranceLevel, iInsuranceLevelValue, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}

			// TimeZone is a required attribute on the Report root.
			string sTimezone = doc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			// The DataSet is handed to TZProcessDataSet with "server", the time zone, an empty
			// first column list and DOB in the second list. This happens before dsData is set and
			// before the report is bound, so both see the processed rows.
			Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsRLC, "server", sTimezone, new string[] {                      }, new string[] { "DOB" });

			// we do this for DLL access...
			dsData = dsRLC;

			// Binding takes place only after the time zone processing, so the report prints the
			// processed values.
			rResidentLevelOfCareChanges.SetDataSource(dsRLC);

			((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Level Changes'";
			((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

			((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			// The label shows the chosen level of care text only when the flag is exactly 1;
			// otherwise it reads 'Level of Care: No'.
			if (iUseLevelOfCare == 1)
			{
				((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Level of Care: " + sLevelOfCareTextValue.Replace("'", "''") + "'";
			}
			else
			{
				((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Level of Care: No'";
			}
			// The insurance level label goes to the report object named Parm6, not to a
			// fldParameter field, so renaming that object in the report breaks this lookup.
			if (iUseInsuranceLevel == 1)
			{
				((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["Parm6"]).DataSource).Text = "'Insurance Level: " + sInsuranceLevelTextValue.Replace("'", "''") + "'";
			}
			else
			{
				((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["Parm6"]).DataSource).Text = "'Insurance Level: No'";
			}
			((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Date Range: " + dtDate1.ToString("MM/dd/yyy") + " - " + dtDate2.ToString("MM/dd/yyy") + "'";

			// ID 58 fills PayorHeader and fldParameter5 and sets FIN217. Other IDs leave those two
			// fields as the layout defines them and set CEN125.
			if (ReportID == 58) //Resident Level of Care Changes by Payor (FIN217)
			{
				((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["PayorHeader"]).DataSource).Text = "'Payor'";
				((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Primary Payor: " + doc.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.Replace("'", "''") + "'";

				((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN217'";
			}
			else //Resident Level of Care Changes (CEN125)
			{
				((FormulaFieldDefinition)((FieldObject)rResidentLevelOfCareChanges.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN125'";
			}
			// The same report class is returned for both IDs; only the data and the label text
			// differ.
			return rResidentLevelOfCareChanges;
		}

	}

	#endregion



	#region RResidentListingByAge

	/// <summary>
	/// Produces the resident listing by age by reusing a general demographic layout and labelling
	/// it for age.
	/// </summary>
	public class RResidentListingByAge
	{
		/// <summary>
		/// convenience property for access to dataset within server
		/// </summary>
		public DataSet dsData;


		/// <summary>
		/// No setup is needed; dsData is assigned only inside GetReport.
		/// </summary>
		public RResidentListingByAge()
		{
		}


		/// <summary>
		/// Gets a report suitable for printing.
		/// </summary>
		/// <param name="ReportType"></param>
		/// <param name="ReportID"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			// The XML is loaded the same way as in the other two classes, with no external
			// resolution.
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(Params);

			// This proxy keeps its default Timeout.
			Velreto.Server.Report proxyRL = new Velreto.Server.Report();
			//get params
			int iOrgUnitID = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString()));
			// Status, Level Of Care, As of Date and Sort Order are all required; none of them has
			// a default or a catch.
			int iStatus = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString()));
			int iLevelOfCare = (Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@value").Value.ToString()));
			// The As of Date value is sent to the server without a kind, but the label below
			// prints the raw attribute text.
			DateTime dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			int iSortOrder =(Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString()));

			// FacilityID is the sixth argument in this call, whereas the other two classes pass it
			// in different positions.
			int iFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

			// The demographic layout is shared, so fldDemographicValue set at the end is what
			// tells the reader that this listing is by age.
			RptResidentListingByDemographic rResidentListing = new RptResidentListingByDemographic();
			// The SecurityContext in Cache supplies the key here; it also supplies the user name
			// written into fldUser below.
			DataSet dsRL = proxyRL.GetResidentListingByAge(iOrgUnitID, iStatus, iLevelOfCare, dtAsOfDate, iSortOrder, iFacilityID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// we do this for DLL access...
			dsData = dsRL;

			// This class does no time zone processing, so the data from the server is bound as
			// returned.
			rResidentListing.SetDataSource(dsRL);

			((FormulaFieldDefinition)((FieldObject)rResidentListing.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rResidentListing.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Listing By Age'";
			((FormulaFieldDefinition)((FieldObject)rResidentListing.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN103'";
			((FormulaFieldDefinition)((FieldObject)rResidentListing.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

			((FormulaFieldDefinition)((FieldObject)rResidentListing.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rResidentListing.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + doc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''")  + "'";
			((FormulaFieldDefinition)((FieldObject)rResidentListing.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'L/C: " + doc.SelectSingleNode("/Report/Parameter[@name='Level Of Care']/@textvalue").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rResidentListing.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'As of Date: " + doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

			((FormulaFieldDefinition)((FieldObject)rResidentListing.ReportDefinition.ReportObjects["fldDemographicValue"]).DataSource).Text = "'Age'";

			// The returned report carries the 'Age' demographic label, along with the CEN103
			// number and title.
			return rResidentListing;
		}

	}

	#endregion


}
