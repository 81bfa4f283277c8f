/*
 * Fetches unsubmitted-claim rows for one facility and claim form from the billing server, reshapes
 * them into a summary table, and binds the result to a Crystal Reports document. GetReport reads
 * its inputs from an XML parameter string, fills dsData through the server call, then calls
 * BuildSummary, which reads the dataset's "AR" table and adds an "ARSummary" table to the same
 * dataset. BuildSummary walks the AR rows in a fixed sort order. It merges runs of consecutive
 * days for certain services into one row with a start date, an end date and summed amounts, and
 * copies every other row unchanged. The report is bound to the whole dataset, so it sees both
 * tables.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Threading;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Client = Velreto.ServerProxy;


using Velreto;

namespace Velreto.Client.BillingReport
{
	public class RUnsubmittedClaims
	{
        /// <summary>
        /// GetReport replaces this with the server result, and BuildSummary reads its AR table and
        /// adds ARSummary. Calling BuildSummary twice on the same dataset throws, because
        /// Tables.Add rejects a second table named ARSummary.
        /// </summary>
        public System.Data.DataSet dsData;
		
        #region Constructor
		public RUnsubmittedClaims()
		{
		}
		#endregion
        
		#region Main
		/// <summary>
		/// Params must be XML with a Report root that carries FacilityID, FacilityName and UserName
		/// attributes, plus a Parameter child named 'Claim Form' whose value attribute is an
		/// integer. If any of those nodes is absent, SelectSingleNode returns null and the .Value
		/// access throws NullReferenceException.
		/// </summary>
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			#region Report specific settings
			XmlDocument xmlParams = new XmlDocument();
			xmlParams.LoadXml(Params);
            // Convert.ToInt32 here and int.Parse on the next line both throw FormatException if
            // the attribute text is not an integer.
            int FacilityID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int FormID = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Claim Form']/@value").Value.ToString());

            Velreto.Server.BillingReport RptSrv = new Velreto.Server.BillingReport();
            // The timeout is set before the select call so that it governs this fetch.
            RptSrv.Timeout = 300000;
            // A security context must already be cached under "SecurityContext"; its GenerateKey
            // result is passed along with the query.
            Velreto.Client.SecurityContext SecurityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            // The returned dataset must contain an "AR" table with every column BuildSummary
            // reads, including ServiceDate, xServiceID and ServiceQuantity.
            this.dsData = RptSrv.RptUnsubmittedClaimsSelect(FacilityID, FormID, SecurityContext.GenerateKey());

            // Runs before SetDataSource, so the ARSummary table is part of the dataset the report
            // is bound to.
            BuildSummary();

            // After binding, four formula fields are overwritten with Crystal string literals.
            // Embedded single quotes are doubled so that a facility such as St. Ann's becomes 'St.
            // Ann''s' instead of ending the literal early.
            RptUnsubmittedClaims crReport = new RptUnsubmittedClaims();
            crReport.SetDataSource(this.dsData);

            ((FormulaFieldDefinition)((FieldObject)crReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)crReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Unsubmitted Claims'";
			((FormulaFieldDefinition)((FieldObject)crReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN221'";
            ((FormulaFieldDefinition)((FieldObject)crReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
			#endregion

            return crReport;
		}

        /// <summary>
        /// Builds ARSummary from AR in one pass, keeping a single pending row, drNew, that grows
        /// while rows continue the same run. The pending row is added to the table only when an
        /// eligible row breaks the run, or at the end. Because of this, a directly copied row that
        /// sorts after an open run lands in ARSummary before that run's row.
        /// </summary>
        public void BuildSummary()
        {
            DataTable Form = new DataTable("ARSummary");
            
            Form.Columns.Add("ChargeAmount", typeof(decimal));
            Form.Columns.Add("AllowanceAmount", typeof(decimal));
            Form.Columns.Add("ResidentID", typeof(String));
            Form.Columns.Add("EpisodeID", typeof(int));
            Form.Columns.Add("EpisodeNumber", typeof(String));
            Form.Columns.Add("ResidentName", typeof(String));
            Form.Columns.Add("Location", typeof(String));            
            Form.Columns.Add("ServiceName", typeof(String));
            Form.Columns.Add("ServiceStartDate", typeof(DateTime));
            Form.Columns.Add("ServiceEndDate", typeof(DateTime));
            Form.Columns.Add("ServiceQuantity", typeof(int));
            Form.Columns.Add("LevelofCare", typeof(String));
            Form.Columns.Add("NAMIAmount", typeof(decimal));
            Form.Columns.Add("Gender", typeof(String));
            Form.Columns.Add("DOB", typeof(DateTime));
            Form.Columns.Add("PolicyNum", typeof(String));
            Form.Columns.Add("ServiceID", typeof(int));
            Form.Columns.Add("ChargeDays", typeof(int));
            Form.Columns.Add("ARSource", typeof(String));
            Form.Columns.Add("ResubFlag", typeof(String));
            Form.Columns.Add("ClaimFormName", typeof(String));
            Form.Columns.Add("xClaimFormID", typeof(int));
            Form.Columns.Add("Void", typeof(String));
            
            // The table is added before the loop so that NewRow creates rows with this schema;
            // rows stay detached until Rows.Add.
            this.dsData.Tables.Add(Form);
            // Sorting by EpisodeID, ServiceID and then ServiceDate places a run's candidate rows
            // next to each other in date order. xClaimFormID sorts last, so same-date rows for one
            // episode and service on different claim forms alternate, and each breaks the other's
            // run.
            DataView dv = new DataView(this.dsData.Tables["AR"], "", "EpisodeID, ServiceID, ServiceDate, xClaimFormID", DataViewRowState.CurrentRows);

            // Records whether drNew holds a started run. It stays false if no AR row is eligible
            // for merging, and then drNew is never added.
            bool bDataEntered = false;
            DataRow drNew = this.dsData.Tables["ARSummary"].NewRow();

            // These hold the per-row charge, and the allowance net of NAMIAmount, from the row
            // that started the run. They are not updated on a merge, so every row in a run must
            // carry the same per-row amounts as its first row.
            decimal decCharge = 0;
            decimal decAllow = 0;

            foreach (DataRowView drv in dv)
            {
                // Only rows whose xServiceID is 2 or 3, or whose ServiceID is 15 to 18, are merged
                // into date runs. All others go to the else branch and become one summary row
                // each.
                if (Convert.ToInt32(drv["xServiceID"]) == 2 || Convert.ToInt32(drv["xServiceID"]) == 3 || Convert.ToInt32(drv["ServiceID"]) == 15 ||
                Convert.ToInt32(drv["ServiceID"]) == 16 ||
                Convert.ToInt32(drv["ServiceID"]) == 17 ||
                Convert.ToInt32(drv["ServiceID"]) == 18) {
                    //Combine continous ranges
                    if (bDataEntered)
                    {
                        DateTime datCompareEnd = (DateTime)drNew["ServiceEndDate"];
                        DateTime datDVEnd = (DateTime)drv["ServiceDate"];
                        // A row continues the run when every grouping field matches, its date
                        // falls in the same year and month as the run's current end, and it is no
                        // later than the day after that end. For example, a run ending 3 March
                        // takes a 4 March row and a second 3 March row. A 5 March row starts a new
                        // run, and so does a 1 April row after a run ending 31 March.
                        if (Convert.ToInt32(drNew["EpisodeID"]) == Convert.ToInt32(drv["EpisodeID"]) &&
                            Convert.ToInt32(drNew["ServiceID"]) == Convert.ToInt32(drv["ServiceID"]) &&
                            drNew["Location"].ToString() == drv["Location"].ToString() &&
                            datCompareEnd.ToString("yyyy") == datDVEnd.ToString("yyyy") &&
                            datCompareEnd.ToString("MM") == datDVEnd.ToString("MM") &&
                            DateTime.Compare(datCompareEnd.AddDays(1), datDVEnd) >= 0 
                            && decCharge == System.Convert.ToDecimal(drv["ChargeAmount"]) && decAllow == Convert.ToDecimal(drv["AllowanceAmount"]) - Convert.ToDecimal(drv["NAMIAmount"])
                            && drNew["ARSource"].ToString() == drv["ARSource"].ToString()
                            && drNew["ResubFlag"].ToString() == drv["ResubFlag"].ToString()
                            && drNew["LevelofCare"].ToString() == drv["LevelofCare"].ToString()
                            && Convert.ToInt32(drNew["xClaimFormID"]) == Convert.ToInt32(drv["xClaimFormID"])
                            )
                        {
                            // Days for xServiceID 2, 3 and 6 accumulate in ChargeDays, and units
                            // for xServiceID 1 accumulate in ServiceQuantity; any other xServiceID
                            // adds to neither.
                            if (Convert.ToInt32(drv["xServiceID"]) == 2 || Convert.ToInt32(drv["xServiceID"]) == 3 || Convert.ToInt32(drv["xServiceID"]) == 6)
                            {
                                drNew["ChargeDays"] = Convert.ToInt32(drNew["ChargeDays"]) + Convert.ToInt32(drv["ServiceQuantity"]);
                            }
                            if (Convert.ToInt32(drv["xServiceID"]) == 1)
                            {
                                drNew["ServiceQuantity"] = Convert.ToInt32(drNew["ServiceQuantity"]) + Convert.ToInt32(drv["ServiceQuantity"]);
                            }
                            // Rows arrive in date order, so the latest merged date becomes the
                            // end, while the start date stays from the first row.
                            drNew["ServiceEndDate"] = (DateTime)drv["ServiceDate"];
                            // For example, three daily rows, each with ChargeAmount 100,
                            // AllowanceAmount 80 and NAMIAmount 20 (decAllow 60), merge into one
                            // row with ChargeAmount 300, AllowanceAmount 240, NAMIAmount 60 and,
                            // for xServiceID 2, ChargeDays 3.
                            drNew["ChargeAmount"] = (Convert.ToDecimal(drNew["ChargeAmount"]) + Convert.ToDecimal(drv["ChargeAmount"]));
                            drNew["AllowanceAmount"] = (Convert.ToDecimal(drNew["AllowanceAmount"]) + Convert.ToDecimal(drv["AllowanceAmount"]));
                            drNew["NAMIAmount"] = (Convert.ToDecimal(drNew["NAMIAmount"]) + Convert.ToDecimal(drv["NAMIAmount"]));
                        }
                        else
                        {
                            // Flushes the finished run, then opens a new pending row from the
                            // current row, using the same field copy as the first-run branch
                            // below.
                            this.dsData.Tables["ARSummary"].Rows.Add(drNew);
                            drNew = this.dsData.Tables["ARSummary"].NewRow();
                            bDataEntered = true;
                            decCharge = Convert.ToDecimal(drv["ChargeAmount"]);
                            decAllow = Convert.ToDecimal(drv["AllowanceAmount"]) - Convert.ToDecimal(drv["NAMIAmount"]);
                            drNew["ChargeAmount"] = Convert.ToDecimal(drv["ChargeAmount"]);
                            drNew["AllowanceAmount"] = Convert.ToDecimal(drv["AllowanceAmount"]);
                            drNew["ResidentID"] = drv["ResidentID"].ToString();
                            drNew["EpisodeID"] = (int)drv["EpisodeID"];
                            drNew["EpisodeNumber"] = drv["EpisodeNumber"].ToString();
                            drNew["ResidentName"] = drv["ResidentName"].ToString();
                            drNew["Location"] = drv["Location"].ToString();
                            drNew["ServiceName"] = drv["ServiceName"].ToString();
                            drNew["ServiceStartDate"] = (DateTime)drv["ServiceDate"];
                            drNew["ServiceEndDate"] = (DateTime)drv["ServiceDate"];
                            drNew["ARSource"] = drv["ARSource"].ToString();
                            drNew["ResubFlag"] = drv["ResubFlag"].ToString();
                            drNew["xClaimFormID"] = drv["xClaimFormID"];
                            drNew["ClaimFormName"] = drv["ClaimFormName"].ToString();
                            drNew["Void"] = drv["Void"].ToString();
                            // ChargeDays and ServiceQuantity are set only for their matching
                            // xServiceID values, so the other column stays null in the summary
                            // row.
                            if (Convert.ToInt32(drv["xServiceID"]) == 2 || Convert.ToInt32(drv["xServiceID"]) == 3 || Convert.ToInt32(drv["xServiceID"]) == 6)
                            {
                                drNew["ChargeDays"] = Convert.ToInt32(drv["ServiceQuantity"]);
                            }
                            if (Convert.ToInt32(drv["xServiceID"]) == 1)
                            {
                                drNew["ServiceQuantity"] = Convert.ToInt32(drv["ServiceQuantity"]);
                            }
                            drNew["LevelofCare"] = drv["LevelofCare"].ToString();
                            drNew["NAMIAmount"] = Convert.ToDecimal(drv["NAMIAmount"]);
                            drNew["Gender"] = drv["Gender"].ToString();
                            drNew["DOB"] = drv["DOB"];
                            drNew["PolicyNum"] = drv["PolicyNum"].ToString();
                            drNew["ServiceID"] = Convert.ToInt32(drv["ServiceID"]);
                        }
                    }
                    else
                    {
                        // The first eligible row opens the first run; every later eligible row
                        // goes through the comparison branch above.
                        bDataEntered = true;
                        decCharge = Convert.ToDecimal(drv["ChargeAmount"]);
                        decAllow = Convert.ToDecimal(drv["AllowanceAmount"]) - Convert.ToDecimal(drv["NAMIAmount"]);
                        drNew["ChargeAmount"] = Convert.ToDecimal(drv["ChargeAmount"]);
                        drNew["AllowanceAmount"] = Convert.ToDecimal(drv["AllowanceAmount"]);
                        drNew["ResidentID"] = drv["ResidentID"].ToString();
                        drNew["EpisodeID"] = (int)drv["EpisodeID"];
                        drNew["EpisodeNumber"] = drv["EpisodeNumber"].ToString();
                        drNew["ResidentName"] = drv["ResidentName"].ToString();
                        drNew["Location"] = drv["Location"].ToString();
                        drNew["ServiceName"] = drv["ServiceName"].ToString();
                        drNew["ServiceStartDate"] = (DateTime)drv["ServiceDate"];
                        drNew["ServiceEndDate"] = (DateTime)drv["ServiceDate"];
                        drNew["ARSource"] = drv["ARSource"].ToString();
                        drNew["ResubFlag"] = drv["ResubFlag"].ToString();
                        drNew["xClaimFormID"] = drv["xClaimFormID"];
                        drNew["ClaimFormName"] = drv["ClaimFormName"].ToString();
                        drNew["Void"] = drv["Void"].ToString();
                        if (Convert.ToInt32(drv["xServiceID"]) == 2 || Convert.ToInt32(drv["xServiceID"]) == 3 || Convert.ToInt32(drv["xServiceID"]) == 6)
                        {
                            drNew["ChargeDays"] = Convert.ToInt32(drv["ServiceQuantity"]);
                        }
                        if (Convert.ToInt32(drv["xServiceID"]) == 1)
                        {
                            drNew["ServiceQuantity"] = Convert.ToInt32(drv["ServiceQuantity"]);
                        }
                        drNew["LevelofCare"] = drv["LevelofCare"].ToString();
                        drNew["NAMIAmount"] = Convert.ToDecimal(drv["NAMIAmount"]);
                        drNew["Gender"] = drv["Gender"].ToString();
                        drNew["DOB"] = drv["DOB"];
                        drNew["PolicyNum"] = drv["PolicyNum"].ToString();
                        drNew["ServiceID"] = Convert.ToInt32(drv["ServiceID"]);
                    }
                    
                }                
                else //Copy rows over
                {
                    // A non-run row gets its own summary row, with both start and end date set to
                    // ServiceDate, and is added at once without touching the pending run.
                    DataRow drNewAll = this.dsData.Tables["ARSummary"].NewRow();
                
                    drNewAll["ChargeAmount"] = Convert.ToDecimal(drv["ChargeAmount"]);
                    drNewAll["AllowanceAmount"] = Convert.ToDecimal(drv["AllowanceAmount"]);
                    drNewAll["ResidentID"] = drv["ResidentID"].ToString();
                    // Unboxing with (int) requires EpisodeID to hold Int32 values; any other
                    // numeric type throws InvalidCastException.
                    drNewAll["EpisodeID"] = (int)drv["EpisodeID"];
                    drNewAll["EpisodeNumber"] = drv["EpisodeNumber"].ToString();
                    drNewAll["ResidentName"] = drv["ResidentName"].ToString();
                    drNewAll["Location"] = drv["Location"].ToString();
                    drNewAll["ServiceName"] = drv["ServiceName"].ToString();
                    drNewAll["ServiceStartDate"] = (DateTime)drv["ServiceDate"];
                    drNewAll["ServiceEndDate"] = (DateTime)drv["ServiceDate"];
                    drNewAll["ARSource"] = drv["ARSource"].ToString();
                    drNewAll["ResubFlag"] = drv["ResubFlag"].ToString();
                    drNewAll["xClaimFormID"] = drv["xClaimFormID"];
                    drNewAll["ClaimFormName"] = drv["ClaimFormName"].ToString();
                    drNewAll["Void"] = drv["Void"].ToString();
                    if (Convert.ToInt32(drv["xServiceID"]) == 2 || Convert.ToInt32(drv["xServiceID"]) == 3 || Convert.ToInt32(drv["xServiceID"]) == 6)
                    {
                        drNewAll["ChargeDays"] = Convert.ToInt32(drv["ServiceQuantity"]);
                    }
                    if (Convert.ToInt32(drv["xServiceID"]) == 1)
                    {
                        drNewAll["ServiceQuantity"] = Convert.ToInt32(drv["ServiceQuantity"]);
                    }
                    drNewAll["LevelofCare"] = drv["LevelofCare"].ToString();
                    drNewAll["NAMIAmount"] = Convert.ToDecimal(drv["NAMIAmount"]);
                    drNewAll["Gender"] = drv["Gender"].ToString();
                    drNewAll["DOB"] = drv["DOB"];
                    drNewAll["PolicyNum"] = drv["PolicyNum"].ToString();
                    drNewAll["ServiceID"] = Convert.ToInt32(drv["ServiceID"]);

                    this.dsData.Tables["ARSummary"].Rows.Add(drNewAll);
                }
            }
            //add last one
            if (bDataEntered)
            {
                // Flushes the last open run. Without this, the final run would be lost, because a
                // run is otherwise flushed only when a later eligible row breaks it.
                this.dsData.Tables["ARSummary"].Rows.Add(drNew);
            }
        }
    #endregion
    }
}
