/*
 * Builds the A/R outstanding register. It reads payor, unit, facility, three period dates, a
 * zero-balance choice and a sort order from the XML options, fetches the register and its payments
 * from the server, and returns a Crystal report bound to both. GetReport keeps the fetched DataSet
 * in dsData and binds each of the two tables to the report table of the same name, rather than
 * binding the whole DataSet. The header fields show the as-of date, payor names, the
 * payment/adjustment range and the zero-balance choice, with dates re-formatted from the parsed
 * values.
 */
using System;
using System.Data;
using System.Web;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.ServerProxy;

namespace Velreto.Client.BillingReport
{
	public class RAROutstandingRegister
	{
		public DataSet dsData;
		public RAROutstandingRegister()
		{
		}

		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{ 
			XmlDocument x = new XmlDocument();
			x.LoadXml(Params);
			Velreto.Server.BillingReport rd = new Velreto.Server.BillingReport();

			int PayorMasterID = Convert.ToInt32(x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			string PayorMasterText = x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			int PayorID= Convert.ToInt32(x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			string PayorText= x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
			// When the chosen payor is the master payor itself, PayorID is sent as 0, so only
			// PayorMasterID carries the choice. For example, master 12 with payor 12 sends PayorID
			// 0, while payor 15 under master 12 is sent unchanged.
			if (PayorMasterID == PayorID)
				PayorID = 0;

			int OrgUnitID= int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			int FacilityID = Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());

			XmlNode xParameterDates = x.SelectSingleNode("/Report/Parameter[@name='Period Dates']");

			// Specifies that the time-zone information is unspecified
			DateTime dateBegin = DateTime.SpecifyKind(DateTime.Parse(xParameterDates.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
			DateTime dateEnd = DateTime.SpecifyKind(DateTime.Parse(xParameterDates.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
			// date1 and date2 bound the payment/adjustment range shown in the header, and date3 is
			// the as-of date. All three attributes are required, or the .Value access throws.
			DateTime dateQueryPeriod = DateTime.SpecifyKind(DateTime.Parse(xParameterDates.Attributes["date3"].Value.ToString()), DateTimeKind.Unspecified);

			// The value is read from the Choice child of the parameter, not from the parameter
			// node itself.
			int ZeroBalance = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Include Zero Balance']/Choice[@name='Include Zero Balance']/@value").Value.ToString());

			int sortOrder= int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			string Zero = "No";
			// Only the value 1 shows as Yes and any other integer shows No, while the raw integer
			// is still what the server receives.
			if (ZeroBalance == 1)
				Zero = "Yes";

			RptAROutstandingRegister r = new RptAROutstandingRegister();
			// The timeout is set just before the server call it applies to.
			rd.Timeout = 300000;
			DataSet ds = rd.GetAROutstandingRegister(OrgUnitID, dateQueryPeriod, PayorID, FacilityID, sortOrder, dateEnd, PayorMasterID, dateBegin, ZeroBalance, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			dsData = ds;

			// Each report table is bound by name, so the returned DataSet is expected to hold
			// tables named AROutstandingRegister and Payments. The header formula texts that
			// follow print dates as MM/dd/yyyy and join the payor texts with a dash.
			r.Database.Tables["AROutstandingRegister"].SetDataSource(ds.Tables["AROutstandingRegister"]);
			r.Database.Tables["Payments"].SetDataSource(ds.Tables["Payments"]);
			((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + x.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'A/R Outstanding Register'";
			((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN328'";
			((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'As of Date: " + dateQueryPeriod.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Payor: " + PayorMasterText.Replace("'", "''") + " - " + PayorText.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Payment/Adjustment Begin Date: " + dateBegin.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Payment/Adjustment End Date: " + dateEnd.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Include Zero Balance: " + Zero + "'";

			return r; 
		}
	}
}
