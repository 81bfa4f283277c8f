/*
 * Builds the payment/adjustment journal. It reads payor, facility, a report date range, a sort
 * order and a transaction code from the XML options, fetches the journal rows from the server, and
 * returns a Crystal report bound to them. GetReport stores the DataSet in dsData, binds it, and
 * then sets header formula fields whose names (fldFacility, fldReportName, fldUsername and others)
 * must match this report's layout.
 */
using System;
using System.Data;
using System.Web;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.ServerProxy;

	namespace Velreto.Client.BillingReport
	{
		public class RARPaymentAdjustmentJournal
		{
			public DataSet dsData;
			public RARPaymentAdjustmentJournal()
			{
			}

			public ReportClass GetReport(int ReportType, int ReportID, string Params)
			{ 
				XmlDocument x = new XmlDocument();
				x.LoadXml(Params);
				Velreto.Server.BillingReport rd = new Velreto.Server.BillingReport();
				rd.Timeout = 300000;

				int PayorMasterID = Convert.ToInt32(x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
				string PayorMasterText = x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
				int PayorID= Convert.ToInt32(x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
				string PayorText= x.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
				// A payor equal to its master is sent as PayorID 0, leaving PayorMasterID alone to
				// carry the selection. The header still prints both the master and payor text
				// joined by a dash.
				if (PayorMasterID == PayorID)
					PayorID = 0;
				
				int FacilityID = Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());

				XmlNode xParameterDates = x.SelectSingleNode("/Report/Parameter[@name='Report Dates']");

				// Specifies that the time-zone information is unspecified
				DateTime dateBegin = DateTime.SpecifyKind(DateTime.Parse(xParameterDates.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified); 
				// Both dates come from the date1 and date2 attributes of the 'Report Dates'
				// parameter. The header prints them as MM/dd/yyyy regardless of how they were
				// written in the XML.
				DateTime dateEnd = DateTime.SpecifyKind(DateTime.Parse(xParameterDates.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);

				int SortOrder= int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
				// The numeric value attribute goes to the server, while the header shows the
				// textvalue attribute of the same parameter, with any quotes doubled.
				int TransactionCode = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Transaction Code']/@value").Value.ToString());
			
				DataSet ds = rd.GetARPaymentAdjustmentJournal(FacilityID, dateBegin, dateEnd, SortOrder, TransactionCode, PayorID, PayorMasterID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				dsData = ds;
				
				RptPaymentAdjustmentJournal r = new RptPaymentAdjustmentJournal();
				// The formula texts are assigned after binding, on the same report object, and
				// each field name used must exist in this report's layout.
				r.SetDataSource(ds);
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + x.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Payment/Adjustment Journal'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN310'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'" + PayorMasterText.Replace("'", "''") + " - " + PayorText.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + dateBegin.ToString("MM/dd/yyyy") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + dateEnd.ToString("MM/dd/yyyy") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldTransactionType"]).DataSource).Text = "'" + x.SelectSingleNode("/Report/Parameter[@name='Transaction Code']/@textvalue").Value.Replace("'", "''") + "'";

				return r; 
			}
		}
	}
