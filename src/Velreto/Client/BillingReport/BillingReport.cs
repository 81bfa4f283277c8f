/*
 * Builds Crystal Reports billing reports on the client from an XML parameter string. Each class's
 * GetReport follows the same path: load the XML, read facility, dates, payor and other choices by
 * XPath, and ask the server proxy for a DataSet, passing a key from the cached security context.
 * It then keeps that DataSet in dsData, binds it to a typed report and writes header text into
 * named formula fields. The classes share no state; each instance holds only the DataSet from its
 * latest call.
 */
using System;
using System.Data;



using System.Xml;
using Velreto.ServerProxy;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;


namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Produces the bad-debt write-off transaction detail report, filtered by payor, facility, date
	/// range, transaction type and sort order.
	/// </summary>
	public class RARBDWOTransactionDetail
	{
		///<summary Param: DataSet Instance Variable>
		public System.Data.DataSet dsData;
		#region Constructor
		public RARBDWOTransactionDetail()
		{

		}
		#endregion
		#region Main Methods
		/// <summary>
		/// Returns the bound report ready for display or printing. Every value comes from Params; a
		/// missing node or attribute makes the .Value access throw NullReferenceException, and a
		/// non-numeric ID makes Convert.ToInt32 throw FormatException. Nothing is caught here, so
		/// any failure reaches the caller.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			System.Xml.XmlDocument xmlparams = new System.Xml.XmlDocument();
			// LoadXml throws XmlException on malformed text, before any server call is made.
			xmlparams.LoadXml(Params);

			// Each call builds its own proxy, so the timeout below applies only to this report's
			// request.
			Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
			//*TimeOut of 5mins
			proxy.Timeout = 300000;

			// Get The Parameters from Params object
			int vMasterPayor = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			// The payor text is kept as read and quote-escaped only when the header is built at
			// the end of the method.
			String vMasterPayorName = xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			int vPayor = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			String vPayorName = xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
			// When the selected payor is the master itself, the server gets 0 for the payor
			// instead of the repeated ID. For example, MasterID 12 and PayorID 12 send payor 0 and
			// master 12, while MasterID 12 and PayorID 40 send both IDs unchanged.
			if(vMasterPayor == vPayor)
			{
				vPayor = 0;
			}
			// The facility ID is an attribute of the root Report element, not a Parameter child
			// like the other values.
			int vFacility = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// DateTime.Parse follows the current culture, so the string must match the machine's
			// date format. SpecifyKind drops any Local or Utc kind that Parse may set, so the
			// proxy receives the date as written rather than a zone-marked time.
			DateTime vBegDate = DateTime.SpecifyKind(System.DateTime.Parse(xmlparams.SelectSingleNode("/Report/Parameter[@name='Transaction Begin Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
			DateTime vEndDate = DateTime.SpecifyKind(System.DateTime.Parse(xmlparams.SelectSingleNode("/Report/Parameter[@name='Transaction End Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
			// The code passes transaction type and sort order to the server only as numbers; the
			// readable transaction type comes from the textvalue attribute when the header is
			// filled.
			int vTranType = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/Parameter[@name='Transaction Type']/@value").Value.ToString());
			int vSortOrder = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			// Load the strongly typed ReportDocument
			Velreto.Client.BillingReport.RptARBDWOTransactionDetail arreport = new Velreto.Client.BillingReport.RptARBDWOTransactionDetail();

			// make database call and load the data in Dataset
			DataSet ds = proxy.RptARBDWOTransactionDetailSelect(vBegDate, vEndDate,  vTranType, vPayor, vSortOrder, vFacility, vMasterPayor, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Store dataset for Pre-Print Eyes Option.
			this.dsData = ds;

			// Assign the dataset to the strongly typed crystal report
			arreport.SetDataSource(ds);


			// assign all the formula fields of the crystal report
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'"+ xmlparams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Bad-Debt Write-Off Transaction Detail Report'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN313'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'"+ ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''")+"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'"+  vBegDate.ToString("MM/dd/yyyy") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'"+  vEndDate.ToString("MM/dd/yyyy") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldTransactionType"]).DataSource).Text = "'"+ xmlparams.SelectSingleNode("/Report/Parameter[@name='Transaction Type']/@textvalue").Value.Replace("'", "''") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'Payor: "+ vMasterPayorName.Replace("'", "''") +" - "+ vPayorName.Replace("'", "''") +"'";

			// The DataSet was already stored in dsData and bound before this point, so the caller
			// can read dsData as soon as the report is returned.
			return arreport;
		}
		#endregion
	}

	/// <summary>
	/// Produces the AR recap report by day for a facility, a date range, a transaction code and an
	/// optional grouping by batch.
	/// </summary>
	public class RARCachRecapReportByDay
	{
		///<summary Param: DataSet Instance Variable>
		public System.Data.DataSet dsData;
		#region Constructor
		public RARCachRecapReportByDay()
		{

		}
		#endregion
		#region Main Methods
		/// <summary>
		/// Same path as the other report builders, but both dates come from one Report Dates
		/// parameter instead of two separate parameters.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			System.Xml.XmlDocument xmlparams = new System.Xml.XmlDocument();
			xmlparams.LoadXml(Params);

			Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
			// TimeOut of 5mins
			proxy.Timeout = 300000;

			// Get The Parameters from Params object
			int vFaciltyID  = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// date1 and date2 are attributes of this one node, so a missing node throws
			// NullReferenceException at the Attributes lookup below.
			System.Xml.XmlNode reportDates = xmlparams.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
			// The value becomes both the server's start date and the printed begin date, shown as
			// MM/dd/yyyy.
			DateTime date1= DateTime.SpecifyKind(System.DateTime.Parse(reportDates.Attributes["date1"].Value.ToString()),DateTimeKind.Unspecified);
			DateTime date2= DateTime.SpecifyKind(System.DateTime.Parse(reportDates.Attributes["date2"].Value.ToString()),DateTimeKind.Unspecified);
			int vTranCode = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/Parameter[@name='Transaction Code']/@value").Value.ToString());
			// The flag is read from a nested Choice element and sent to the server as a number;
			// int.Parse throws on empty or non-numeric text.
			int vGroupByBatch = int.Parse(xmlparams.SelectSingleNode("/Report/Parameter[@name='Transaction Batches']/Choice[@name='Group Transactions by Batch ID']/@value").Value.ToString());
			// Load the strongly typed ReportDocument
			Velreto.Client.BillingReport.RptARCashRecapReportbyDay arreport = new Velreto.Client.BillingReport.RptARCashRecapReportbyDay();

			// make database call and load the data in Dataset
			DataSet ds = proxy.GetARCashRecapReportByDay(vFaciltyID, date1, date2,vTranCode,vGroupByBatch, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Store dataset for Pre-Print Eyes Option.
			this.dsData = ds;
			// Any nonzero flag prints Yes, so 1 gives Yes, 0 gives No and -1 also gives Yes.
			String vGroupByBatchStr = "No";
			if (vGroupByBatch != 0)
			{
				vGroupByBatchStr = "Yes";
			}
			// Assign the dataset to the strongly typed crystal report
			arreport.SetDataSource(ds);

			// assign all the formula fields of the crystal report
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'"+ xmlparams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'AR Recap Report By Day'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN308'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'"+ ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''")+"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'"+  date1.ToString("MM/dd/yyyy")+"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'"+  date2.ToString("MM/dd/yyyy")+"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldTransactionCode"]).DataSource).Text = "'"+ xmlparams.SelectSingleNode("/Report/Parameter[@name='Transaction Code']/@textvalue").Value.Replace("'", "''") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldGroupByBatch"]).DataSource).Text = "'"+ vGroupByBatchStr +"'";
			// dsData and the returned report hold the same DataSet from the proxy call above.
			return arreport;
		}
		#endregion
	}
	/// <summary>
	/// Produces the A/R census discrepancy report for a payor and a service date range, with a
	/// ten-minute server timeout instead of five.
	/// </summary>
	public class RARCensusDiscrepancy
	{
		///<summary Param: DataSet Instance Variable>
		public System.Data.DataSet dsData;
		#region Constructor
		public RARCensusDiscrepancy()
		{

		}
		#endregion
		#region Main Methods
		/// <summary>
		/// The proxy call takes begin date, end date, sort order, facility and payor in that order,
		/// which differs from the sibling reports; keep the argument order in step with the server
		/// signature.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			System.Xml.XmlDocument xmlparams = new System.Xml.XmlDocument();
			xmlparams.LoadXml(Params);

			// Timeout is in milliseconds: 600000 is ten minutes, twice the 300000 used by the
			// other reports in this file.
			Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();

			// Report Timeout set to 10mins
			proxy.Timeout = 600000;

			// Get The Parameters from Params object
			int vPayor = int.Parse(xmlparams.SelectSingleNode("/Report/Parameter[@name='Payor Billed']/@PayorID").Value.ToString());
			// Unlike the insurance payor reports, this one reads only PayorID and PayorText, with
			// no master payor and no zeroing step.
			int vFaciltyID  = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// The parsed dates go only to the server; the header below shows the raw attribute
			// text, so it prints in whatever format the XML holds.
			DateTime vBegDate = DateTime.SpecifyKind(System.DateTime.Parse(xmlparams.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
			DateTime vEndDate = DateTime.SpecifyKind(System.DateTime.Parse(xmlparams.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value.ToString()),DateTimeKind.Unspecified);
			// int.Parse and Convert.ToInt32 both throw FormatException on non-numeric text, but
			// for a missing node this method fails earlier on the null .Value.
			int vSortOrder = int.Parse(xmlparams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			// Load the strongly typed ReportDocument
			Velreto.Client.BillingReport.RptARCensusDiscrepancy arreport = new Velreto.Client.BillingReport.RptARCensusDiscrepancy();

			// make database call and load the data in Dataset
			DataSet ds = proxy.GetARCensusDiscrepancy(vBegDate, vEndDate, vSortOrder, vFaciltyID, vPayor, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Store dataset for Pre-Print Eyes Option.
			this.dsData = ds;

			// Assign the dataset to the strongly typed crystal report
			arreport.SetDataSource(ds);

			// assign all the formula fields of the crystal report
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'"+ xmlparams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'A/R Census Discrepancy Report'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN301'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'"+  ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Payor: "+ xmlparams.SelectSingleNode("/Report/Parameter[@name='Payor Billed']/@PayorText").Value.Replace("'", "''") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: "+ xmlparams.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: "+ xmlparams.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value +"'";
			// The header fields here use different object names, such as fldFacilityName and
			// fldParameter1, so this report's layout must define those names.
			return arreport;
		}
		#endregion
	}

	/// <summary>
	/// Produces the charge allowance detail journal. It calls the same proxy method with the same
	/// arguments as the summary class below; only the report class, title and report number differ.
	/// </summary>
	public class RARChargeAllowanceJournal
	{
		///<summary Param: DataSet Instance Variable>
		public System.Data.DataSet dsData;
		#region Constructor
		public RARChargeAllowanceJournal()
		{

		}
		#endregion
		#region Main Methods
		/// <summary>
		/// Formula text is written as a single-quoted Crystal string, with embedded apostrophes
		/// doubled. For example, a facility named Oak's Hall becomes 'Oak''s Hall', which the
		/// report shows as Oak's Hall.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			System.Xml.XmlDocument xmlparams = new System.Xml.XmlDocument();
			xmlparams.LoadXml(Params);

			Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
			// TimeOut of 5mins
			proxy.Timeout = 300000;

			// Get The Parameters from Params object
			int vMasterPayor = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			String vMasterPayorName = xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			int vPayor = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			String vPayorName = xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
			// Same master and payor rule as the write-off report: a payor equal to its master is
			// sent as 0.
			if(vMasterPayor == vPayor)
			{
				vPayor = 0;
			}
			int vFaciltyID  = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// A Report Dates node without date1 or date2 makes Attributes return null for that
			// name, and the .Value access then throws.
			System.Xml.XmlNode reportDates = xmlparams.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
			DateTime date1= DateTime.SpecifyKind(System.DateTime.Parse(reportDates.Attributes["date1"].Value.ToString()),DateTimeKind.Unspecified);
			DateTime date2= DateTime.SpecifyKind(System.DateTime.Parse(reportDates.Attributes["date2"].Value.ToString()),DateTimeKind.Unspecified);
			// Sort order is passed to the server untouched; this method does not check its range.
			int vSortOrder = int.Parse(xmlparams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			// Load the strongly typed ReportDocument
			Velreto.Client.BillingReport.RptChargeAllowanceJournalDetail arreport = new Velreto.Client.BillingReport.RptChargeAllowanceJournalDetail();

			// make database call and load the data in Dataset
			DataSet ds = proxy.GetARChargeAllowanceJournal(vFaciltyID, date1, date2, vSortOrder, vPayor, vMasterPayor, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Store dataset for Pre-Print Eyes Option.
			this.dsData = ds;

			// Assign the dataset to the strongly typed crystal report
			arreport.SetDataSource(ds);

			// assign all the formula fields of the crystal report
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'"+ xmlparams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Charge Allowance Detail Journal'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN311'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'"+ ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''")+"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'"+  date1.ToString("MM/dd/yyyy") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'"+  date2.ToString("MM/dd/yyyy") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'Payor: "+ vMasterPayorName.Replace("'", "''") +" - "+ vPayorName.Replace("'", "''") +"'";


			// The Payor header joins both names. MasterText Alpha and PayorText Beta print as
			// Payor: Alpha - Beta, even when the payor ID was zeroed above.
			return arreport;
		}
		#endregion
	}

	/// <summary>
	/// Produces the charge allowance summary journal from the same server data as the detail
	/// journal, bound to a summary layout under report number FIN312.
	/// </summary>
	public class RARChargeAllowanceJournalSummary
	{
		///<summary Param: DataSet Instance Variable>
		public System.Data.DataSet dsData;
		#region Constructor
		public RARChargeAllowanceJournalSummary()
		{

		}
		#endregion
		#region Main Methods
		/// <summary>
		/// Each formula field lookup casts the named report object to FieldObject and its data
		/// source to FormulaFieldDefinition. A name absent from the layout, or bound to something
		/// other than a formula, makes that step fail.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			System.Xml.XmlDocument xmlparams = new System.Xml.XmlDocument();
			xmlparams.LoadXml(Params);

			Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
			// TimeOut of 5mins
			proxy.Timeout = 300000;

			// Get The Parameters from Params object
			int vMasterPayor = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			String vMasterPayorName = xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			int vPayor = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			String vPayorName = xmlparams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
			// This repeats the detail journal's zeroing rule, so both journals send the server
			// identical payor arguments for the same input.
			if(vMasterPayor == vPayor)
			{
				vPayor = 0;
			}
			int vFaciltyID  = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			System.Xml.XmlNode reportDates = xmlparams.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
			DateTime date1= DateTime.SpecifyKind(System.DateTime.Parse(reportDates.Attributes["date1"].Value.ToString()),DateTimeKind.Unspecified);
			DateTime date2= DateTime.SpecifyKind(System.DateTime.Parse(reportDates.Attributes["date2"].Value.ToString()),DateTimeKind.Unspecified);
			int vSortOrder = int.Parse(xmlparams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			// Load the strongly typed ReportDocument
			Velreto.Client.BillingReport.RptChargeAllowanceJournalSummary arreport = new Velreto.Client.BillingReport.RptChargeAllowanceJournalSummary();

			// make database call and load the data in Dataset
			DataSet ds = proxy.GetARChargeAllowanceJournal(vFaciltyID, date1, date2, vSortOrder, vPayor, vMasterPayor, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Store dataset for Pre-Print Eyes Option.
			this.dsData = ds;

			// Assign the dataset to the strongly typed crystal report
			arreport.SetDataSource(ds);

			// assign all the formula fields of the crystal report
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'"+ xmlparams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Charge Allowance Summary Journal'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN312'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'"+ ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''")+"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'"+  date1.ToString("MM/dd/yyyy") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'"+  date2.ToString("MM/dd/yyyy") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'Payor: "+ vMasterPayorName.Replace("'", "''") +" - "+ vPayorName.Replace("'", "''") +"'";


			// The security context is fetched from the cache twice per call, once for the key and
			// once for the user name, so it must stay cached for the whole method.
			return arreport;
		}
		#endregion
	}

	/// <summary>
	/// Produces the AR reimbursement report by day for a facility and date range; it takes no
	/// payor, sort or code filters.
	/// </summary>
	public class RARChargeReportByDay
	{
		///<summary Param: DataSet Instance Variable>
		public System.Data.DataSet dsData;
		#region Constructor
		public RARChargeReportByDay()
		{

		}
		#endregion
		#region Main Methods
		/// <summary>
		/// This builder needs only the FacilityID, FacilityName and Report Dates entries in Params;
		/// other parameters in the XML are ignored.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			System.Xml.XmlDocument xmlparams = new System.Xml.XmlDocument();
			xmlparams.LoadXml(Params);

			Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
			// TimeOut of 5mins
			proxy.Timeout = 300000;

			// Get The Parameters from Params object
			int vFaciltyID  = System.Convert.ToInt32(xmlparams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// Both dates are printed as MM/dd/yyyy, while the server receives the full DateTime
			// values with kind set to Unspecified.
			System.Xml.XmlNode reportDates = xmlparams.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
			DateTime date1= DateTime.SpecifyKind(System.DateTime.Parse(reportDates.Attributes["date1"].Value.ToString()),DateTimeKind.Unspecified);
			DateTime date2= DateTime.SpecifyKind(System.DateTime.Parse(reportDates.Attributes["date2"].Value.ToString()),DateTimeKind.Unspecified);

			// Load the strongly typed ReportDocument
			Velreto.Client.BillingReport.RptARReimbbyDay arreport = new Velreto.Client.BillingReport.RptARReimbbyDay();

			// make database call and load the data in Dataset
			DataSet ds = proxy.GetARChargeReportByDay(vFaciltyID, date1, date2, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Store dataset for Pre-Print Eyes Option.
			this.dsData = ds;

			// Assign the dataset to the strongly typed crystal report
			arreport.SetDataSource(ds);


			// assign all the formula fields of the crystal report
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'"+ xmlparams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") +"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'AR Reimbursement Report by Day'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN309'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'"+ ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''")+"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'"+  date1.ToString("MM/dd/yyyy")+"'";
			((FormulaFieldDefinition)((FieldObject)arreport.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'"+  date2.ToString("MM/dd/yyyy")+"'";
			// The returned report is bound to RptARReimbbyDay, whose header reads AR Reimbursement
			// Report by Day.
			return arreport;
		}
		#endregion
	}
}
