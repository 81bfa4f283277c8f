/*
 * Builds the Billed Pending/Denial Detail Crystal report. GetReport reads filters from a Report
 * XML document, fetches detail rows through the server billing proxy, binds them to
 * RptPendingDenialDetail and fills its header formula fields. Up to five pending/denial code
 * filters, each a value1/value2 pair, are sent to the server. Each is echoed in fldParameter5
 * through fldParameter9 only when its value1 is non-empty. The returned dataset is also exposed
 * through dsData.
 */
using System;
using System.Xml;
using System.Data;
using Velreto.ServerProxy;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	public class RPendingDenialDetail
	{
		/// <summary>
		/// Holds the dataset from the most recent GetReport call, the same object the report is
		/// bound to. It is null before the first call.
		/// </summary>
		public DataSet dsData;
		public RPendingDenialDetail()
		{
		}

		/// <summary>
		/// Params must contain every attribute read below. A missing one makes SelectSingleNode
		/// return null, and the following .Value throws NullReferenceException.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			//initialize the XmlDocument
			XmlDocument x = new XmlDocument();
			x.LoadXml(Params);

            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            // Twice the timeout RPendingCharge uses for its proxy call.
            proxy.Timeout = 600000;
			int intUnitID = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			int intFacilityId = Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// Parsed with the current culture and marked DateTimeKind.Unspecified before being
			// sent to the server.
			DateTime dteBeginDate = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			DateTime dteEndDate = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
			int intPayorID = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Payor']/@value").Value.ToString());
			// Read from the nested Choice element. The header below reads the same node again to
			// print Yes or No.
			int intPrimaryFlag = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/Choice[@name='Show Primary Payor Only']/@value").Value.ToString());
			// Each code filter has two attributes: value1 is the code sent first in the server
			// call, and value2 is a companion value sent after the sort and show-all arguments.
			string strCode1 = x.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 1']/@value1").Value.ToString();
			string strCode1Code = x.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 1']/@value2").Value.ToString();
			string strCode2 = x.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 2']/@value1").Value.ToString();
			string strCode2Code = x.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 2']/@value2").Value.ToString();
			string strCode3 = x.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 3']/@value1").Value.ToString();
			string strCode3Code = x.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 3']/@value2").Value.ToString();
			string strCode4 = x.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 4']/@value1").Value.ToString();
			string strCode4Code = x.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 4']/@value2").Value.ToString();
			string strCode5 = x.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 5']/@value1").Value.ToString();
			string strCode5Code = x.SelectSingleNode("/Report/Parameter[@name='Pending/Denial Code 5']/@value2").Value.ToString();
			int intSortOrder = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			int intShowAllCodes = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Show All Codes']/Choice[@name='Show All Codes']/@value").Value.ToString());

			// Header sources: fldUser comes from the cached SecurityContext's UserName, not the
			// request XML. fldParameter2 shows the begin and end date strings exactly as sent, not
			// reformatted.
			RptPendingDenialDetail myreport = new RptPendingDenialDetail();

			//initialize a dataset
			DataSet ds = proxy.GetPendingDenialDetail(intUnitID, intPayorID, intPrimaryFlag, dteBeginDate, dteEndDate, strCode1, strCode2, strCode3, strCode4, strCode5, intFacilityId, intSortOrder, intShowAllCodes, strCode1Code, strCode2Code, strCode3Code, strCode4Code, strCode5Code, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// The call above needs a SecurityContext cached under that name, because its generated
			// key is the last argument.
			dsData = ds;
			//set report datasource
			myreport.SetDataSource(ds);

			//reset all report variables
			((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'"+ x.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") +"'";							
			((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Billed Pending/Denial Detail'";							
			((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN371'";							
			((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'"+ ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") +"'";							
			((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: "+ x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") +"'";							
			((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Date Range: "+ x.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value +" - "+ x.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value +"'";						
			((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Payor: "+ x.SelectSingleNode("/Report/Parameter[@name='Payor']/@textvalue").Value.Replace("'", "''") +"'";						
			
			// get primary flag
			string strPrimary;
			// A value of 1 prints Yes; any other number prints No.
			int intPrimary = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/Choice[@name='Show Primary Payor Only']/@value").Value.ToString());
			if (intPrimary==1)strPrimary = "Yes";
			else strPrimary = "No";
			
			((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Primary Payor Only: "+ strPrimary +"'";	
			
			// When value1 is empty, fldParameter5 keeps whatever text the report design gives it.
			// Otherwise value1 alone is shown, or with value2 appended: A and B gives "Pending
			// Denial Code 1: A and B".
			if (strCode1!="" )
			{
				string strCode1CodeDesc = "";
				if(strCode1Code.Length==0)
				{
					strCode1CodeDesc = strCode1;
				}
				else
				{
					strCode1CodeDesc = strCode1 + " and " + strCode1Code;
				}
				((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Pending Denial Code 1: "+ strCode1CodeDesc +"'";						
			}
			// Same rule as code 1, written to fldParameter6.
			if (strCode2!="")
			{
				string strCode2CodeDesc = "";
				if(strCode2Code.Length==0)
				{
					strCode2CodeDesc = strCode2;
				}
				else
				{
					strCode2CodeDesc = strCode2 + " and " + strCode2Code;
				}
				((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Pending Denial Code 2: "+ strCode2CodeDesc +"'";						
			}
			// Same rule as code 1, written to fldParameter7.
			if (strCode3!="")
			{
				string strCode3CodeDesc = "";
				if(strCode3Code.Length==0)
				{
					strCode3CodeDesc = strCode3;
				}
				else
				{
					strCode3CodeDesc = strCode3 + " and " + strCode3Code;
				}
				((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text = "'Pending Denial Code 3: "+ strCode3CodeDesc +"'";						
			}
			// Same rule as code 1, written to fldParameter8.
			if (strCode4!="")
			{
				string strCode4CodeDesc = "";
				if(strCode4Code.Length==0)
				{
					strCode4CodeDesc = strCode4;
				}
				else
				{
					strCode4CodeDesc = strCode4 + " and " + strCode4Code;
				}
				((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text = "'Pending Denial Code 4: "+ strCode4CodeDesc +"'";						
			}
			// Same rule as code 1, written to fldParameter9.
			if (strCode5!="")
			{
				string strCode5CodeDesc = "";
				if(strCode5Code.Length==0)
				{
					strCode5CodeDesc = strCode5;
				}
				else
				{
					strCode5CodeDesc = strCode5 + " and " + strCode5Code;
				}
				((FormulaFieldDefinition)((FieldObject)myreport.ReportDefinition.ReportObjects["fldParameter9"]).DataSource).Text = "'Pending Denial Code 5: "+ strCode5CodeDesc +"'";						
			}
			
		
			//return the report class
			return myreport;
		}
	}
}
