/*
 * Builds the Pending Charge Crystal report. GetReport reads the filter values from a Report XML
 * document and fetches pending charges from the server billing proxy into the field ds. It passes
 * AdmitDate through CommonFunctions.TZProcessDataSet, then calls BuildSummary before binding ds to
 * RptPendingCharge and filling the report's header formulas. BuildSummary walks the Charge table
 * sorted by insurance span, service and service date. It collapses runs of next-day charges that
 * share span, service, calendar month and per-unit price into one ChargeSummary row, adding their
 * quantities and splitting their amounts into age buckets. ds is state shared by the two methods,
 * so BuildSummary works only after GetReport has loaded it.
 */
using System;
using System.Xml;
using System.Data;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.BillingReport
{
	public class RPendingCharge
	{
		/// <summary>
		/// Dataset returned by the server call. GetReport assigns it and BuildSummary adds the
		/// ChargeSummary table to it, so it must be set before BuildSummary runs.
		/// </summary>
		DataSet ds;
		/// <summary>
		/// Same dataset reference as ds, assigned after the summary is built, so callers see both
		/// the Charge and ChargeSummary tables behind the report.
		/// </summary>
		public DataSet dsData;

		public RPendingCharge()
		{
		}

		/// <summary>
		/// Params must carry every attribute read below. SelectSingleNode returns null for a
		/// missing node, so the following .Value throws NullReferenceException; nothing falls back
		/// to a default.
		/// </summary>
		public ReportClass GetReport ( int ReportType, int ReportID, string Params )
		{
			//build report and return the report class
			DateTime BeginDate = DateTime.Now, EndDate = DateTime.Now, AsOfDate = DateTime.Now;

			XmlDocument x = new XmlDocument ();
			// LoadXml throws XmlException when Params is not well-formed XML.
			x.LoadXml ( Params );

			// Get the Report Attributes
			int intUnitID = int.Parse ( x.SelectSingleNode ( "/Report/Parameter[@name='Unit Selection']/@OrgUnitID" ).Value.ToString () );
			// DateTime.Parse uses the current culture. SpecifyKind marks the result Unspecified,
			// so the value carries no Local or UTC tag when sent to the server.
			BeginDate = DateTime.SpecifyKind ( DateTime.Parse ( x.SelectSingleNode ( "/Report/Parameter[@name='Begin Date']/@value" ).Value.ToString () ), DateTimeKind.Unspecified );
			AsOfDate = DateTime.SpecifyKind ( DateTime.Parse ( x.SelectSingleNode ( "/Report/Parameter[@name='As Of Date']/@value" ).Value.ToString () ), DateTimeKind.Unspecified );
			EndDate = DateTime.SpecifyKind ( DateTime.Parse ( x.SelectSingleNode ( "/Report/Parameter[@name='End Date']/@value" ).Value.ToString () ), DateTimeKind.Unspecified );
			int intSortOrder = int.Parse ( x.SelectSingleNode ( "/Report/Parameter[@name='Sort Order']/@value" ).Value.ToString () );
			int intFacilityId = Convert.ToInt32 ( x.SelectSingleNode ( "/Report/@FacilityID" ).Value.ToString () );
			int intLevelofCare = int.Parse ( x.SelectSingleNode ( "/Report/Parameter[@name='Level of Care']/@value" ).Value.ToString () );
			// Read from the nested Choice element. The same value goes to the server, and 1 prints
			// as Yes in fldShowComments; any other value prints No.
			int intShowComments = int.Parse ( x.SelectSingleNode ( "/Report/Parameter[@name='Show Comments']/Choice[@name='Show Comments']/@value" ).Value.ToString () );
			int intMasterPayorID = Convert.ToInt32 ( x.SelectSingleNode ( "/Report/Parameter[@name='Insurance Payor']/@MasterID" ).Value.ToString () );
			// The master payor text is used only in the fldPayor header, joined to the in-network
			// text as "master - in-network".
			string strMasterPayorText = x.SelectSingleNode ( "/Report/Parameter[@name='Insurance Payor']/@MasterText" ).Value.ToString ();

			// The in-network PayorID is the payor value passed to the server call.
			int intInNetworkPayorID = Convert.ToInt32 ( x.SelectSingleNode ( "/Report/Parameter[@name='Insurance Payor']/@PayorID" ).Value.ToString () );
			string strInNetworkPayorText = x.SelectSingleNode ( "/Report/Parameter[@name='Insurance Payor']/@PayorText" ).Value.ToString ();
			//run the server version of the call
            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            // Raises the proxy's call timeout for this long-running query. RPendingDenialDetail
            // uses twice this value.
            proxy.Timeout = 300000;
            // Argument order must match the proxy signature. The last argument is a key generated
            // from the SecurityContext held in the client cache, which must be present under that
            // name.
            ds = proxy.RptPendingChargesSelect(intUnitID, BeginDate, EndDate, intInNetworkPayorID, intLevelofCare, intSortOrder, intFacilityId, intShowComments, AsOfDate, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
 

			string strTimeZone = x.SelectSingleNode ( "/Report/@TimeZone" ).Value.ToString ();
			// Runs before BuildSummary, so the AdmitDate values copied into ChargeSummary are the
			// ones this call leaves in the dataset, based on the request's TimeZone attribute.
			CommonFunctions.TZProcessDataSet ( ds, "server", strTimeZone, new string[] { "AdmitDate" } );

			// Must run after ds is filled and before SetDataSource, so the ChargeSummary table is
			// part of the dataset the report binds to.
			BuildSummary ();
			// set the report datasource and bind the parameters to the report
			dsData = ds;
			RptPendingCharge reportclass = new RptPendingCharge ();
			// Each formula assignment below wraps its value in single quotes to form a Crystal
			// string literal, and doubles any embedded quote so the literal stays closed: a value
			// a'b becomes 'a''b'. Dates are printed as MM/dd/yyyy.
			reportclass.SetDataSource ( ds );
			//set report variables
			( ( FormulaFieldDefinition ) ( ( FieldObject ) reportclass.ReportDefinition.ReportObjects [ "fldFacility" ] ).DataSource ).Text = "'" + x.SelectSingleNode ( "/Report/@FacilityName" ).Value.ToString ().Replace ( "'", "''" ) + "'";
			( ( FormulaFieldDefinition ) ( ( FieldObject ) reportclass.ReportDefinition.ReportObjects [ "fldReportName" ] ).DataSource ).Text = "'Pending Charge Report'";
			( ( FormulaFieldDefinition ) ( ( FieldObject ) reportclass.ReportDefinition.ReportObjects [ "fldReportNum" ] ).DataSource ).Text = "'FIN222'";
			( ( FormulaFieldDefinition ) ( ( FieldObject ) reportclass.ReportDefinition.ReportObjects [ "fldUsername" ] ).DataSource ).Text = "'" + x.SelectSingleNode ( "/Report/@UserName" ).Value.ToString ().Replace ( "'", "''" ) + "'";
			( ( FormulaFieldDefinition ) ( ( FieldObject ) reportclass.ReportDefinition.ReportObjects [ "fldBeginDate" ] ).DataSource ).Text = "'" + BeginDate.ToString ( "MM/dd/yyyy" ) + "'";
			( ( FormulaFieldDefinition ) ( ( FieldObject ) reportclass.ReportDefinition.ReportObjects [ "fldEndDate" ] ).DataSource ).Text = "'" + EndDate.ToString ( "MM/dd/yyyy" ) + "'";
			( ( FormulaFieldDefinition ) ( ( FieldObject ) reportclass.ReportDefinition.ReportObjects [ "fldUnitSelection" ] ).DataSource ).Text = "'" + x.SelectSingleNode ( "/Report/Parameter[@name='Unit Selection']/@OrgUnitName" ).Value.ToString ().Replace ( "'", "''" ) + "'";
			( ( FormulaFieldDefinition ) ( ( FieldObject ) reportclass.ReportDefinition.ReportObjects [ "fldPayor" ] ).DataSource ).Text = "'" + ( strMasterPayorText + " - " + strInNetworkPayorText ).Replace ( "'", "''" ) + "'";
			( ( FormulaFieldDefinition ) ( ( FieldObject ) reportclass.ReportDefinition.ReportObjects [ "fldLevelofCare" ] ).DataSource ).Text = "'" + x.SelectSingleNode ( "/Report/Parameter[@name='Level of Care']/@textvalue" ).Value.ToString ().Replace ( "'", "''" ) + "'";
			( ( FormulaFieldDefinition ) ( ( FieldObject ) reportclass.ReportDefinition.ReportObjects [ "fldShowComments" ] ).DataSource ).Text = "'" + ( ( intShowComments == 1 ) ? "Yes" : "No" ) + "'";

			return reportclass;
		}

		/// <summary>
		/// Requires ds to hold a Charge table with the columns read below. The direct (int) and
		/// (DateTime) casts need non-null values of exactly those types in Age, Quantity,
		/// ServiceID, XREFInsuranceSpanID, EpisodeID and ServiceDate, or they throw.
		/// </summary>
		public void BuildSummary ()
		{

			DataTable dtUpdTable;

			// Setup the Summary
			dtUpdTable = new DataTable ( "ChargeSummary" );
			// In the summary, ReimbursePrice holds the run's per-unit price, not an amount. The
			// ReimburseTotal columns hold summed ReimbursePrice amounts, split by each charge's
			// Age.
			dtUpdTable.Columns.Add ( "ReimbursePrice", typeof ( decimal ) );
			dtUpdTable.Columns.Add ( "ReimburseTotalCurrent", typeof ( decimal ) );
			dtUpdTable.Columns.Add ( "ReimburseTotalOne", typeof ( decimal ) );
			dtUpdTable.Columns.Add ( "ReimburseTotalTwo", typeof ( decimal ) );
			dtUpdTable.Columns.Add ( "ReimburseTotalThree", typeof ( decimal ) );
			dtUpdTable.Columns.Add ( "ReimburseTotalFour", typeof ( decimal ) );
			dtUpdTable.Columns.Add ( "ReimburseTotalFivePlus", typeof ( decimal ) );
			// Filled from the source ClientNumber column. PolicyNum below is filled from IDNumber.
			dtUpdTable.Columns.Add ( "ResidentID", typeof ( string ) );
			dtUpdTable.Columns.Add ( "EpisodeID", typeof ( int ) );
			dtUpdTable.Columns.Add ( "EpisodeNumber", typeof ( string ) );
			dtUpdTable.Columns.Add ( "ResidentName", typeof ( string ) );
			dtUpdTable.Columns.Add ( "Location", typeof ( string ) );
			dtUpdTable.Columns.Add ( "ServiceName", typeof ( string ) );
			dtUpdTable.Columns.Add ( "ServiceStartDate", typeof ( DateTime ) );
			dtUpdTable.Columns.Add ( "ServiceEndDate", typeof ( DateTime ) );
			dtUpdTable.Columns.Add ( "Quantity", typeof ( int ) );
			dtUpdTable.Columns.Add ( "LevelofCare", typeof ( string ) );
			dtUpdTable.Columns.Add ( "SortOrder", typeof ( string ) );
			dtUpdTable.Columns.Add ( "PolicyNum", typeof ( string ) );
			dtUpdTable.Columns.Add ( "ServiceID", typeof ( int ) );
			dtUpdTable.Columns.Add ( "XREFInsuranceSpanID", typeof ( int ) );
			dtUpdTable.Columns.Add ( "PayorName", typeof ( string ) );
			dtUpdTable.Columns.Add ( "InsuranceName", typeof ( string ) );
			dtUpdTable.Columns.Add ( "InsuranceBeginDate", typeof ( DateTime ) );
			dtUpdTable.Columns.Add ( "InsuranceEndDate", typeof ( DateTime ) );
			dtUpdTable.Columns.Add ( "PendingFlag", typeof ( string ) );
			dtUpdTable.Columns.Add ( "VerifiedFlag", typeof ( string ) );
			dtUpdTable.Columns.Add ( "AdmitDate", typeof ( DateTime ) );
			// A DataSet rejects a second table with the same name (DuplicateNameException), so
			// BuildSummary can run only once per dataset.
			ds.Tables.Add ( dtUpdTable );

			// The sort puts every charge that could merge next to each other. This is required
			// because each row is compared only with the run directly before it.
			DataView dtView = new DataView ( ds.Tables [ "Charge" ], "", "XREFInsuranceSpanID,ServiceID, ServiceDate", DataViewRowState.CurrentRows );

			// Stays false until the first row has started a run. Until then drNextRow holds no
			// values.
			bool firstTime = false;
			// The row is not added to the table until its run ends. NewRow only gives it the
			// table's schema.
			DataRow drNextRow = ds.Tables [ "ChargeSummary" ].NewRow ();
			// Per-unit price of the open run. A row merges only when its own per-unit price is
			// equal to it.
			decimal dPriorPrice = 0;

            foreach (DataRowView row in dtView)
            {
                decimal dCurrentPrice = 0;

                // A zero Quantity leaves the per-unit price at 0 instead of dividing by zero.
                if (Convert.ToInt32(row["Quantity"]) != 0)
                {
                    // For example, ReimbursePrice 300 with Quantity 3 gives 100.
                    dCurrentPrice = Convert.ToDecimal(row["ReimbursePrice"]) / (Convert.ToDecimal(row["Quantity"]));
                }

                // The very first row skips the comparison and only starts a run, through the final
                // else branch.
                if (firstTime)
                {
                    DateTime dtPriorServiceDate = (DateTime)drNextRow["ServiceEndDate"];
                    DateTime dtCurrentServiceDate = (DateTime)row["ServiceDate"];

                    // All six tests must hold. With the run ending on the 5th, a charge on the 6th
                    // merges because 5th + 1 day >= 6th. A charge on the 7th starts a new row. The
                    // last day of a month followed by the 1st of the next also starts a new row,
                    // because the months differ. Sorting means the date is never earlier than the
                    // run's end, so only the same or next day passes.
                    if ((int)drNextRow["XREFInsuranceSpanID"] == (int)row["XREFInsuranceSpanID"] &&
                        (int)drNextRow["ServiceID"] == (int)row["ServiceID"] &&
                        dtPriorServiceDate.ToString("yyyy") == dtCurrentServiceDate.ToString("yyyy") &&
                        dtPriorServiceDate.ToString("MM") == dtCurrentServiceDate.ToString("MM") &&
                        DateTime.Compare(dtPriorServiceDate.AddDays(1), dtCurrentServiceDate) >= 0 && dPriorPrice == dCurrentPrice)
                    {
                        // Merging sums the quantities and moves the run's end date forward to this
                        // charge.
                        drNextRow["Quantity"] = (int)drNextRow["Quantity"] + (int)row["Quantity"];
                        drNextRow["ServiceEndDate"] = (DateTime)row["ServiceDate"];
                        // Age 1 goes to ReimburseTotalCurrent, ages 2 to 5 go to ReimburseTotalOne
                        // through ReimburseTotalFour, and ages above 5 go to
                        // ReimburseTotalFivePlus. An Age below 1 adds to no column. The continue
                        // statements only leave the iteration early, since nothing follows in the
                        // loop body.
                        if ((int)row["Age"] == 1)
                        {
                            drNextRow["ReimburseTotalCurrent"] = Convert.ToDecimal(drNextRow["ReimburseTotalCurrent"]) + Convert.ToDecimal(row["ReimbursePrice"]);
                            continue;
                        }
                        if ((int)row["Age"] == 2)
                        {
                            drNextRow["ReimburseTotalOne"] = Convert.ToDecimal(drNextRow["ReimburseTotalOne"]) + Convert.ToDecimal(row["ReimbursePrice"]);
                            continue;
                        }
                        if ((int)row["Age"] == 3)
                        {
                            drNextRow["ReimburseTotalTwo"] = Convert.ToDecimal(drNextRow["ReimburseTotalTwo"]) + Convert.ToDecimal(row["ReimbursePrice"]);
                            continue;
                        }
                        if ((int)row["Age"] == 4)
                        {
                            drNextRow["ReimburseTotalThree"] = Convert.ToDecimal(drNextRow["ReimburseTotalThree"]) + Convert.ToDecimal(row["ReimbursePrice"]);
                            continue;
                        }
                        if ((int)row["Age"] == 5)
                        {
                            drNextRow["ReimburseTotalFour"] = Convert.ToDecimal(drNextRow["ReimburseTotalFour"]) + Convert.ToDecimal(row["ReimbursePrice"]);
                            continue;
                        }
                        if ((int)row["Age"] > 5)
                        {
                            drNextRow["ReimburseTotalFivePlus"] = Convert.ToDecimal(drNextRow["ReimburseTotalFivePlus"]) + Convert.ToDecimal(row["ReimbursePrice"]);
                        }

                    }
                    else
                    {
                        // The run has ended: store it, then start a new run from the current row
                        // with the same copying as the first-row branch.
                        ds.Tables["ChargeSummary"].Rows.Add(drNextRow);

                        drNextRow = ds.Tables["ChargeSummary"].NewRow();
                        firstTime = true;

                        // Because merging demands an equal per-unit price, this value stays
                        // correct for the whole run it starts.
                        dPriorPrice = dCurrentPrice;
                        drNextRow["ReimbursePrice"] = dPriorPrice;
                        // A new run puts the charge's full ReimbursePrice into exactly one Age
                        // column and leaves the others DBNull.
                        if ((int)row["Age"] == 1)
                        {
                            drNextRow["ReimburseTotalCurrent"] = Convert.ToDecimal(row["ReimbursePrice"]);
                        }
                        else if ((int)row["Age"] == 2)
                        {
                            drNextRow["ReimburseTotalOne"] = Convert.ToDecimal(row["ReimbursePrice"]);
                        }
                        else if ((int)row["Age"] == 3)
                        {
                            drNextRow["ReimburseTotalTwo"] = Convert.ToDecimal(row["ReimbursePrice"]);
                        }
                        else if ((int)row["Age"] == 4)
                        {
                            drNextRow["ReimburseTotalThree"] = Convert.ToDecimal(row["ReimbursePrice"]);
                        }
                        else if ((int)row["Age"] == 5)
                        {
                            drNextRow["ReimburseTotalFour"] = Convert.ToDecimal(row["ReimbursePrice"]);
                        }
                        else if ((int)row["Age"] > 5)
                        {
                            drNextRow["ReimburseTotalFivePlus"] = Convert.ToDecimal(row["ReimbursePrice"]);
                        }
                        // String columns go through ToString, so DBNull becomes an empty string.
                        // InsuranceBeginDate, InsuranceEndDate and AdmitDate are copied as
                        // objects, so DBNull passes through unchanged.
                        drNextRow["ResidentID"] = row["ClientNumber"].ToString();
                        drNextRow["EpisodeID"] = (int)row["EpisodeID"];
                        drNextRow["EpisodeNumber"] = row["EpisodeNumber"].ToString();
                        drNextRow["ResidentName"] = row["ResidentName"].ToString();
                        drNextRow["Location"] = row["Location"].ToString();
                        drNextRow["ServiceName"] = row["ServiceName"].ToString();
                        // Start and end both begin at this charge's date. Later merges move only
                        // ServiceEndDate.
                        drNextRow["ServiceStartDate"] = (DateTime)row["ServiceDate"];
                        drNextRow["ServiceEndDate"] = (DateTime)row["ServiceDate"];
                        drNextRow["Quantity"] = (int)row["Quantity"];
                        drNextRow["LevelofCare"] = row["LevelofCare"].ToString();
                        drNextRow["SortOrder"] = row["SortOrder"].ToString();
                        drNextRow["PolicyNum"] = row["IDNumber"].ToString();
                        drNextRow["ServiceID"] = (int)row["ServiceID"];
                        drNextRow["XREFInsuranceSpanID"] = (int)row["XREFInsuranceSpanID"];
                        drNextRow["PayorName"] = row["PayorName"].ToString();
                        drNextRow["InsuranceName"] = row["InsuranceName"].ToString();
                        drNextRow["InsuranceBeginDate"] = row["InsuranceBeginDate"];
                        drNextRow["InsuranceEndDate"] = row["InsuranceEndDate"];
                        drNextRow["PendingFlag"] = row["PendingFlag"].ToString();
                        drNextRow["VerifiedFlag"] = row["VerifiedFlag"].ToString();
                        drNextRow["AdmitDate"] = row["AdmitDate"];
                    }
                }
                else
                {
                    // First charge in the sorted view: it opens the first run with its own
                    // per-unit price and amount.
                    firstTime = true;

                    dPriorPrice = dCurrentPrice;
                    drNextRow["ReimbursePrice"] = dPriorPrice;
                    if ((int)row["Age"] == 1)
                    {
                        drNextRow["ReimburseTotalCurrent"] = Convert.ToDecimal(row["ReimbursePrice"]);
                    }
                    else if ((int)row["Age"] == 2)
                    {
                        drNextRow["ReimburseTotalOne"] = Convert.ToDecimal(row["ReimbursePrice"]);
                    }
                    else if ((int)row["Age"] == 3)
                    {
                        drNextRow["ReimburseTotalTwo"] = Convert.ToDecimal(row["ReimbursePrice"]);
                    }
                    else if ((int)row["Age"] == 4)
                    {
                        drNextRow["ReimburseTotalThree"] = Convert.ToDecimal(row["ReimbursePrice"]);
                    }
                    else if ((int)row["Age"] == 5)
                    {
                        drNextRow["ReimburseTotalFour"] = Convert.ToDecimal(row["ReimbursePrice"]);
                    }
                    else if ((int)row["Age"] > 5)
                    {
                        drNextRow["ReimburseTotalFivePlus"] = Convert.ToDecimal(row["ReimbursePrice"]);
                    }
                    drNextRow["ResidentID"] = row["ClientNumber"].ToString();
                    drNextRow["EpisodeID"] = (int)row["EpisodeID"];
                    drNextRow["EpisodeNumber"] = row["EpisodeNumber"].ToString();
                    drNextRow["ResidentName"] = row["ResidentName"].ToString();
                    drNextRow["Location"] = row["Location"].ToString();
                    drNextRow["ServiceName"] = row["ServiceName"].ToString();
                    drNextRow["ServiceStartDate"] = (DateTime)row["ServiceDate"];
                    drNextRow["ServiceEndDate"] = (DateTime)row["ServiceDate"];
                    drNextRow["Quantity"] = (int)row["Quantity"];
                    drNextRow["LevelofCare"] = row["LevelofCare"].ToString();
                    drNextRow["SortOrder"] = row["SortOrder"].ToString();
                    drNextRow["PolicyNum"] = row["IDNumber"].ToString();
                    drNextRow["ServiceID"] = (int)row["ServiceID"];
                    drNextRow["XREFInsuranceSpanID"] = (int)row["XREFInsuranceSpanID"];
                    drNextRow["PayorName"] = row["PayorName"].ToString();
                    drNextRow["InsuranceName"] = row["InsuranceName"].ToString();
                    drNextRow["InsuranceBeginDate"] = row["InsuranceBeginDate"];
                    drNextRow["InsuranceEndDate"] = row["InsuranceEndDate"];
                    drNextRow["PendingFlag"] = row["PendingFlag"].ToString();
                    drNextRow["VerifiedFlag"] = row["VerifiedFlag"].ToString();
                    drNextRow["AdmitDate"] = row["AdmitDate"];

                }
            }

            // The last open run is never stored inside the loop, so it is added here. With an
            // empty Charge table firstTime stays false, and ChargeSummary ends up with the right
            // columns and no rows.
            if (firstTime)
            {
                ds.Tables["ChargeSummary"].Rows.Add(drNextRow);
            }
        }
	}
}
