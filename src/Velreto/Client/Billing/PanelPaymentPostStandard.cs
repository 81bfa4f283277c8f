/*
 * Lets the user review and post one payment batch. Initialize drives the flow: it calls LoadData,
 * which fetches the batch through the billing service and calls BuildSummary to fill dsSummary.
 * Initialize then compares totals taken from the detail rows with the control totals stored on the
 * batch, and binds dsSummary to a Crystal Reports summary. ProcessPaymentLogID, ParentPanel and
 * PaymentMode are set by Initialize and read by the Back, Cancel and Post handlers, so Initialize
 * must run before any button is used. Navigation goes through the cached PanelList, whose first
 * entry is hidden and replaced by the panel shown next.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using Velreto.Client.FileInterface; 
using CrystalDecisions.Shared;
using Velreto.Client.Census;
using CrystalDecisions.CrystalReports.Engine;
using System.Collections;


using CrystalDecisions.Windows.Forms;

namespace Velreto.Client.Billing
{
	public class PanelPaymentPostStandard : CustomUserControl
	{
		private Velreto.Client.Common.VelretoButton btnPost;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnBack;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblManualItems;
		private System.Windows.Forms.Label lblManualAmount;
		private System.Windows.Forms.Label lblCalcItems;
		private System.Windows.Forms.Label lblCalcAmount;
		private System.Windows.Forms.Label lblDiffItems;
		private System.Windows.Forms.Label lblDiffAmount;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the batch as returned by the service. Its PaymentLog table is read only at row 0,
		/// and its PaymentDetail and PaymentGLDetail tables supply the rows that are totalled and
		/// summarised.
		/// </summary>
		public System.Data.DataSet dsPayments;

		/// <summary>
		/// Batch identifier set by Initialize. It is passed back to the service when posting and to
		/// whichever panel is shown next.
		/// </summary>
		private int ProcessPaymentLogID = 0;
		/// <summary>
		/// Panel that opened this one. Back re-initialises it, and Cancel re-initialises that
		/// panel's own ParentPanel.
		/// </summary>
		public System.Windows.Forms.UserControl ParentPanel;

		/// <summary>
		/// Totals computed from the loaded detail rows by Initialize.
		/// </summary>
		private int CalcItems = 0;
		private decimal CalcTotal = 0;
		private decimal CalcGLTotal = 0;

		/// <summary>
		/// Totals stored on the PaymentLog row, shown in the Manual column.
		/// </summary>
		private int ManualItems = 0;
		private decimal ManualTotal = 0;
		private decimal ManualGLTotal = 0;


		/// <summary>
		/// Calculated minus manual, so a positive value means the detail rows exceed the stored
		/// control total.
		/// </summary>
		private decimal DiffGLTotal = 0;
		private int DiffItems = 0;
		private decimal DiffTotal = 0;
		/// <summary>
		/// 1 selects the unapplied cash path and 2 the episode detail path. Any other value selects
		/// the standard detail path, for both Back and Cancel.
		/// </summary>
		private int PaymentMode = 0;

		/// <summary>
		/// Filled from PaymentLog. When that value is empty, BuildSummary fills it from the payor
		/// names in the detail rows.
		/// </summary>
		public string PayorName = "";
		/// <summary>
		/// Report data built by BuildSummary. Its PaymentSummary table is the main report source
		/// and its PaymentGLDetail table feeds the first subreport.
		/// </summary>
		public System.Data.DataSet dsSummary;
		private System.Windows.Forms.Label lblDiffGLAmount;
		private System.Windows.Forms.Label lblCalcGLAmount;
		private System.Windows.Forms.Label lblManualGLAmount;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Kept so that VisibleChanged can dispose the report that is currently bound to the
		/// viewer.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;

		public PanelPaymentPostStandard()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Always returns false, whatever the panel's state.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Reloads dsPayments for the given batch and rebuilds dsSummary. It reads only the
		/// parameter ProcessPaymentLogID, never the field of the same name.
		/// </summary>
		public void LoadData(int ProcessPaymentLogID, bool RemoveFromBalance)
		{			 
			Velreto.Server.Billing objDataService = new Velreto.Server.Billing();
			objDataService.Timeout = 600000;
			dsPayments = objDataService.GetPaymentDetailPost(ProcessPaymentLogID, ((Velreto.Client.SecurityContext)
				Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Throws if PaymentLog has no rows, because row 0 is read unconditionally here and
			// below.
			PayorName = dsPayments.Tables["PaymentLog"].Rows[0]["PayorName"].ToString();

			//If the Payment is a Unapplied Cash Payment, the Balance in the Detail needs to be restored 
			if(RemoveFromBalance)
			{
				foreach(DataRow drow in dsPayments.Tables["PaymentDetail"].Rows)
				{
					// Adds each row's payment back onto its balance. For example, a Balance of 40
					// with a PaymentAmount of 60 becomes 100. Initialize always passes false, so
					// this runs only for other callers.
					drow["Balance"] = Convert.ToDecimal(drow["Balance"].ToString()) + Convert.ToDecimal(drow["PaymentAmount"].ToString());
				}
			}

			// Exact, case-sensitive match. When it matches, this overrides whatever mode
			// Initialize was given, before BuildSummary and the Back and Cancel handlers read
			// PaymentMode.
			if(dsPayments.Tables["PaymentLog"].Rows[0]["TransType"].ToString() == "Unapplied Cash")
			{
				this.PaymentMode = 1;
			}


			// The value must be a boxed Int32, or the cast throws. Only the value 1 selects the
			// merged summary.
			BuildSummary((int)dsPayments.Tables["PaymentLog"].Rows[0]["SummaryMode"]);
		}

		/// <summary>
		/// Entry point each time the panel is shown. It is also re-run after a failed post so that
		/// the totals and report reflect the batch's current server state.
		/// </summary>
		public void Initialize(int ProcessPaymentLogID, System.Windows.Forms.UserControl ParentPanel, int PaymentMode)
		{
			// The panel is hidden, and nothing is loaded, when the access check returns a level
			// above READ_WRITE.
			if (((Velreto.Client.SecurityContext)
				Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("Process Payment Post Standard", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
			}
			else
			{
				this.ProcessPaymentLogID = ProcessPaymentLogID;
				this.ParentPanel = ParentPanel;
				// Stored before LoadData so that LoadData's unapplied cash override is the value
				// BuildSummary sees.
				this.PaymentMode = PaymentMode;

                Cursor.Current = Cursors.WaitCursor;

				// Must run before the totals below, which read the dsPayments it replaces.
				LoadData(this.ProcessPaymentLogID, false);

				// Re-enabled on every call because a previous call may have disabled it.
				btnPost.Enabled = true;
            
				// Reset here so that a repeated Initialize does not add to earlier sums.
				CalcItems = 0;
				CalcTotal = 0;
				CalcGLTotal = 0;
				foreach (DataRow drow in dsPayments.Tables["PaymentDetail"].Rows)
				{
					CalcItems += 1;
					CalcTotal += Convert.ToDecimal(drow["PaymentAmount"]);	
				}

				foreach(DataRow drow in dsPayments.Tables["PaymentGLDetail"].Rows)
				{
					CalcGLTotal += Convert.ToDecimal(drow["CreditAmount"]);
				}

				// Direct cast, so ItemCount must be stored as Int32.
				ManualItems = (int)dsPayments.Tables["PaymentLog"].Rows[0]["ItemCount"];
				ManualTotal = Convert.ToDecimal(dsPayments.Tables["PaymentLog"].Rows[0]["TotalAmount"]);
				ManualGLTotal = Convert.ToDecimal(dsPayments.Tables["PaymentLog"].Rows[0]["TotalGLAmount"]);

				// For example, 2 calculated items totalling 100 against a manual count of 3
				// totalling 150 gives DiffItems -1 and DiffTotal -50.
				DiffItems = CalcItems - ManualItems;
				DiffTotal = CalcTotal - ManualTotal;
				DiffGLTotal = CalcGLTotal - ManualGLTotal;

				lblManualItems.Text = ManualItems.ToString();
				lblManualAmount.Text = ManualTotal.ToString("C");

				lblCalcItems.Text = CalcItems.ToString();
				lblCalcAmount.Text = CalcTotal.ToString("C");

				lblDiffItems.Text = DiffItems.ToString();
				lblDiffAmount.Text = DiffTotal.ToString("C");

				lblManualGLAmount.Text = ManualGLTotal.ToString("C");
				lblCalcGLAmount.Text = CalcGLTotal.ToString("C");
				lblDiffGLAmount.Text = DiffGLTotal.ToString("C");

				// Each nonzero difference is shown in red, and each zero difference in black.
				if(DiffTotal == 0 && DiffItems == 0)
				{
					lblDiffItems.ForeColor = System.Drawing.Color.Black;
					lblDiffAmount.ForeColor = System.Drawing.Color.Black;
				}
				else
				{
					if(DiffTotal != 0)
					{
						lblDiffAmount.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						lblDiffAmount.ForeColor = System.Drawing.Color.Black;
					}
	
					if(DiffItems != 0)
					{
						lblDiffItems.ForeColor = System.Drawing.Color.Red;
					}
					else
					{
						lblDiffItems.ForeColor = System.Drawing.Color.Black;
					}
			
					// Posting stays allowed when ManualItems is 0 and ManualTotal is not above 0,
					// even though differences exist. In the example above, the manual values are 3
					// and 150, so Post is disabled.
					if(ManualItems > 0 || ManualTotal > 0)
					{
						btnPost.Enabled = false;
					}
				}

				// The GL difference disables Post only when a nonzero manual GL total was stored.
				if(DiffGLTotal == 0)
				{
					lblDiffGLAmount.ForeColor = System.Drawing.Color.Black;
				}
				else
				{
					lblDiffGLAmount.ForeColor = System.Drawing.Color.Red;

					if(ManualGLTotal != 0)
					{
						btnPost.Enabled = false;
					}
				}

				// The header fields set below are formula text, so each value is wrapped as a
				// quoted literal. Embedded single quotes are doubled, so a payor written A'B
				// becomes 'A''B'.
				RptPaymentPostStandardNew rpt = new RptPaymentPostStandardNew();
				
				// Binds the tables that BuildSummary produced, so LoadData must have succeeded
				// first.
				rpt.Database.Tables["PaymentSummary"].SetDataSource(this.dsSummary.Tables["PaymentSummary"]);
				rpt.Subreports[0].Database.Tables["PaymentGLDetail"].SetDataSource(this.dsSummary.Tables["PaymentGLDetail"]);

				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'" + PayorName.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)
					Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
						
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldManualItems"]).DataSource).Text = "'" + ManualItems.ToString() + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldManualAmount"]).DataSource).Text = "'" + ManualTotal.ToString("C") + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldCalcItems"]).DataSource).Text = "'" + CalcItems.ToString() + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldCalcAmount"]).DataSource).Text = "'" + CalcTotal.ToString("C") + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldDiffItems"]).DataSource).Text = "'" + DiffItems.ToString() + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldDiffAmount"]).DataSource).Text = "'" + DiffTotal.ToString("C") + "'";

				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Process Payment Batch'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN353'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldBatchNumber"]).DataSource).Text = "'" + this.ProcessPaymentLogID.ToString() + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + ((DateTime)dsPayments.Tables["PaymentLog"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy") + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldTransDate"]).DataSource).Text = "'" + ((DateTime)dsPayments.Tables["PaymentLog"].Rows[0]["TransDate"]).ToString("MM/dd/yyyy") + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + ((DateTime)dsPayments.Tables["PaymentLog"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy") + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPaymentType"]).DataSource).Text = "'" + dsPayments.Tables["PaymentLog"].Rows[0]["Transtype"].ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)
					Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

				// Replaces the reference without disposing the earlier report, which
				// VisibleChanged disposed when the panel was hidden.
				this.objEditReport = rpt;
				this.crystalReportViewer1.ReportSource = rpt;

				((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Process Payment Post Standard");

                Cursor.Current = Cursors.Default;

				this.Visible = true;
			}
		}

		/// <summary>
		/// Rebuilds dsSummary from dsPayments and also gathers the distinct payor names. It reads
		/// PaymentMode, so that field must be final before the call.
		/// </summary>
		public void BuildSummary(int SummaryMode)
		{
			// Used as a set of distinct payor names, with each name stored as both key and value.
			Hashtable htblPayor = new Hashtable();
			dsSummary = new DataSet();

			// Column set bound by the report's PaymentSummary table. Both modes fill these columns
			// from the PaymentDetail columns of the same names, with ServiceDate supplying both
			// service dates.
			DataTable dtSummary = new DataTable("PaymentSummary");
			dtSummary.Columns.Add("EpisodeID", typeof(Int32));
			dtSummary.Columns.Add("EpisodeNumber", typeof(string));
			dtSummary.Columns.Add("LastName", typeof(string));
			dtSummary.Columns.Add("ResidentName", typeof(string));
			dtSummary.Columns.Add("ResidentNumber", typeof(string));
			dtSummary.Columns.Add("ServiceID", typeof(Int32));
			dtSummary.Columns.Add("ServiceStartDate", typeof(System.DateTime));
			dtSummary.Columns.Add("ServiceEndDate", typeof(System.DateTime));
			dtSummary.Columns.Add("ServiceName", typeof(string));
			dtSummary.Columns.Add("Balance", typeof(decimal));
			dtSummary.Columns.Add("PaymentAmount", typeof(decimal));
			dtSummary.Columns.Add("PendCode1", typeof(string));
			dtSummary.Columns.Add("PendCode2", typeof(string));
			dtSummary.Columns.Add("PendCode3", typeof(string));
			dtSummary.Columns.Add("ClaimReferenceNumber", typeof(string));
			dtSummary.Columns.Add("LevelofCare", typeof(string));
			dtSummary.Columns.Add("Gender", typeof(string));
			dtSummary.Columns.Add("Quantity", typeof(int));
			dtSummary.Columns.Add("ChargeAmount", typeof(decimal));
			dtSummary.Columns.Add("AllowanceAmount", typeof(decimal));
			dtSummary.Columns.Add("NAMIAmount", typeof(decimal));
			dtSummary.Columns.Add("DOB", typeof(DateTime));
			dtSummary.Columns.Add("GLAccount", typeof(string));
			dtSummary.Columns.Add("CheckNumber", typeof(string));
			dsSummary.Tables.Add(dtSummary);

			// A copy is needed because a DataTable can belong to only one DataSet, and the
			// original stays in dsPayments.
			dsSummary.Tables.Add(dsPayments.Tables["PaymentGLDetail"].Copy());

			//Modes are Menu given, Detailed by Resident or Summarized by Revenue Code
			//Revenue Code Summary Mode is 1
			if(SummaryMode == 1 && PaymentMode != 1)
			{
				// Sorting brings rows of one episode and service together, grouped by charge and
				// ordered by date, which the merge test below depends on.
				DataView dvPayments = new DataView(dsPayments.Tables["PaymentDetail"], 
					"", "EpisodeID, ServiceID, ChargeAmount, ServiceDate", DataViewRowState.CurrentRows);

				// Becomes true once drNew holds a group. The name means "a group has been
				// started", not "this is the first row".
				bool FirstTime = false;
				// Created detached and filled by the first row. It is added to the table only when
				// the next group begins, or after the loop.
				DataRow drNew = dsSummary.Tables["PaymentSummary"].NewRow();
				decimal PreviousAmount;
				PreviousAmount = 0;

				foreach (DataRowView drow in dvPayments)
				{
					if(!htblPayor.ContainsKey(drow["PayorName"].ToString()))
					{
						htblPayor.Add(drow["PayorName"].ToString(), drow["PayorName"].ToString());
					}

					// Every row after the first either extends drNew or closes it and starts a new
					// group.
					if (FirstTime == true)
					{
						// StartDate here holds the current group's last service date, not its
						// first.
						DateTime StartDate = (DateTime)drNew["ServiceEndDate"];
						DateTime EndDate = (DateTime)drow["ServiceDate"];

						// A row extends the group only if its RFFlag is 0, it has the same episode
						// and service, its date is at least one day after the group's end, and its
						// charge equals the group's first charge. Example: charges of 100 on days
						// 1, 2 and 5 merge into one row running from day 1 to day 5 with a charge
						// of 300. A second row on the same day starts a new group.
						if((int)drow["RFFlag"] == 0 && (int)drNew["EpisodeID"] == (int)drow["EpisodeID"] && (int)drNew["ServiceID"] == (int)drow["ServiceID"] && DateTime.Compare(StartDate.AddDays(1), EndDate) <= 0	&& PreviousAmount == Convert.ToDecimal(drow["ChargeAmount"]))
						{
							// The merged row keeps the first row's codes, account and check
							// number, while the amounts, quantity and balance are summed.
							drNew["ServiceEndDate"] = (DateTime)drow["ServiceDate"];
							drNew["ChargeAmount"] = Convert.ToDecimal(drNew["ChargeAmount"]) + Convert.ToDecimal(drow["ChargeAmount"]);
							drNew["AllowanceAmount"] = Convert.ToDecimal(drNew["AllowanceAmount"]) + Convert.ToDecimal(drow["AllowanceAmount"]);
							drNew["Quantity"] = (int)drNew["Quantity"] + (int)drow["Quantity"];
							drNew["NAMIAmount"] = Convert.ToDecimal(drNew["NAMIAmount"]) + Convert.ToDecimal(drow["NAMIAmount"]);
							drNew["PaymentAmount"] = Convert.ToDecimal(drNew["PaymentAmount"]) + Convert.ToDecimal(drow["PaymentAmount"]);
							drNew["Balance"] = Convert.ToDecimal(drNew["Balance"]) + Convert.ToDecimal(drow["Balance"]);
						}
						else
						{
							// Closes the finished group before its row variable is reused for the
							// next one.
							dsSummary.Tables["PaymentSummary"].Rows.Add(drNew);

							drNew = dsSummary.Tables["PaymentSummary"].NewRow();
							FirstTime = true;
							// Later rows are compared with this first charge of the group, not
							// with a running value.
							PreviousAmount = Convert.ToDecimal(drow["ChargeAmount"]);

							drNew["EpisodeID"] = (int)drow["EpisodeID"];
							drNew["EpisodeNumber"] = drow["EpisodeNumber"].ToString();
							drNew["LastName"] = drow["LastName"].ToString();
							drNew["ResidentName"] = drow["ResidentName"].ToString();
							drNew["ResidentNumber"] = drow["ResidentNumber"].ToString();
							drNew["ServiceID"] = (int)drow["ServiceID"];
							drNew["ServiceStartDate"] = (DateTime)drow["ServiceDate"];
							drNew["ServiceEndDate"] = (DateTime)drow["ServiceDate"];
							drNew["ServiceName"] = drow["ServiceName"].ToString();
							drNew["Balance"] = Convert.ToDecimal(drow["Balance"]);
							drNew["PaymentAmount"] = Convert.ToDecimal(drow["PaymentAmount"]);
							drNew["PendCode1"] = drow["PendCode1"].ToString();
							drNew["PendCode2"] = drow["PendCode2"].ToString();
							drNew["PendCode3"] = drow["PendCode3"].ToString();
							drNew["ClaimReferenceNumber"] = drow["ClaimReferenceNumber"].ToString();
							drNew["LevelofCare"] = drow["LevelofCare"].ToString();
							drNew["Gender"] = drow["Gender"].ToString();
							drNew["Quantity"] = (int)drow["Quantity"];
							drNew["ChargeAmount"] = Convert.ToDecimal(drow["ChargeAmount"]);
							drNew["AllowanceAmount"] = Convert.ToDecimal(drow["AllowanceAmount"]);
							drNew["NAMIAmount"] = Convert.ToDecimal(drow["NAMIAmount"]);
							drNew["DOB"] = drow["DOB"];
							drNew["GLAccount"] = drow["GLAccount"];
							drNew["CheckNumber"] = drow["CheckNumber"];
						}
					}
					else
					{
						// First row in the view. It fills the row created before the loop.
						FirstTime = true;
						PreviousAmount = Convert.ToDecimal(drow["ChargeAmount"]);

						drNew["EpisodeID"] = (int)drow["EpisodeID"];
						drNew["EpisodeNumber"] = drow["EpisodeNumber"].ToString();
						drNew["LastName"] = drow["LastName"].ToString();
						drNew["ResidentName"] = drow["ResidentName"].ToString();
						drNew["ResidentNumber"] = drow["ResidentNumber"].ToString();
						drNew["ServiceID"] = (int)drow["ServiceID"];
						drNew["ServiceStartDate"] = (DateTime)drow["ServiceDate"];
						drNew["ServiceEndDate"] = (DateTime)drow["ServiceDate"];
						drNew["ServiceName"] = drow["ServiceName"].ToString();
						drNew["Balance"] = Convert.ToDecimal(drow["Balance"]);
						drNew["PaymentAmount"] = Convert.ToDecimal(drow["PaymentAmount"]);
						drNew["PendCode1"] = drow["PendCode1"].ToString();
						drNew["PendCode2"] = drow["PendCode2"].ToString();
						drNew["PendCode3"] = drow["PendCode3"].ToString();
						drNew["ClaimReferenceNumber"] = drow["ClaimReferenceNumber"].ToString();
						drNew["LevelofCare"] = drow["LevelofCare"].ToString();
						drNew["Gender"] = drow["Gender"].ToString();
						drNew["Quantity"] = (int)drow["Quantity"];
						drNew["ChargeAmount"] = Convert.ToDecimal(drow["ChargeAmount"]);
						drNew["AllowanceAmount"] = Convert.ToDecimal(drow["AllowanceAmount"]);
						drNew["NAMIAmount"] = Convert.ToDecimal(drow["NAMIAmount"]);
						drNew["DOB"] = drow["DOB"];
						drNew["GLAccount"] = drow["GLAccount"];
						drNew["CheckNumber"] = drow["CheckNumber"];
					}
				}

				//Finally add the last row to the table
				if (FirstTime)
				{
					// With no detail rows, FirstTime stays false and no empty row is added.
					dsSummary.Tables["PaymentSummary"].Rows.Add(drNew);
				}
			}
			else //Detailed Mode
			{
				// One summary row per detail row, in table order. This branch also covers every
				// unapplied cash batch, whatever the SummaryMode.
				foreach(DataRow drow in dsPayments.Tables["PaymentDetail"].Rows)
				{
					if(!htblPayor.ContainsKey(drow["PayorName"].ToString()))
					{
						htblPayor.Add(drow["PayorName"].ToString(), drow["PayorName"].ToString());
					}
					
					DataRow drDetail = dsSummary.Tables["PaymentSummary"].NewRow();

					drDetail["EpisodeID"] = (int)drow["EpisodeID"];
					drDetail["EpisodeNumber"] = drow["EpisodeNumber"].ToString();
					drDetail["LastName"] = drow["LastName"].ToString();
					drDetail["ResidentName"] = drow["ResidentName"].ToString();
					drDetail["ResidentNumber"] = drow["ResidentNumber"].ToString();
					drDetail["ServiceID"] = (int)drow["ServiceID"];
					drDetail["ServiceStartDate"] = (DateTime)drow["ServiceDate"];
					drDetail["ServiceEndDate"] = (DateTime)drow["ServiceDate"];
					drDetail["ServiceName"] = drow["ServiceName"].ToString();
					drDetail["Balance"] = Convert.ToDecimal(drow["Balance"]);
					drDetail["PaymentAmount"] = Convert.ToDecimal(drow["PaymentAmount"]);
					drDetail["PendCode1"] = drow["PendCode1"].ToString();
					drDetail["PendCode2"] = drow["PendCode2"].ToString();
					drDetail["PendCode3"] = drow["PendCode3"].ToString();
					drDetail["ClaimReferenceNumber"] = drow["ClaimReferenceNumber"].ToString();
					drDetail["LevelofCare"] = drow["LevelofCare"].ToString();
					drDetail["Gender"] = drow["Gender"].ToString();
					drDetail["Quantity"] = (int)drow["Quantity"];
					drDetail["ChargeAmount"] = Convert.ToDecimal(drow["ChargeAmount"]);
					drDetail["AllowanceAmount"] = Convert.ToDecimal(drow["AllowanceAmount"]);
					drDetail["NAMIAmount"] = Convert.ToDecimal(drow["NAMIAmount"]);
					drDetail["DOB"] = drow["DOB"];

					// For unapplied cash, GLAccount and CheckNumber are left null.
					if(PaymentMode != 1)
					{
						drDetail["GLAccount"] = drow["GLAccount"];
						drDetail["CheckNumber"] = drow["CheckNumber"];
					}

					dsSummary.Tables["PaymentSummary"].Rows.Add(drDetail);
				}
			}

			// Names come in Hashtable order, which is not guaranteed. Payors A and B may therefore
			// give either "A, B" or "B, A".
			if(PayorName.Length == 0)
			{
				foreach(Object obj in htblPayor.Keys)
				{
					if(PayorName.Length > 0)
					{
						PayorName = PayorName + ", ";
					}

					PayorName = PayorName + obj.ToString();
				}
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Disposes the designer container only when called from Dispose(true), then defers to the
		/// base control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. Besides positioning the controls, it wires the three button click
		/// handlers and the VisibleChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnPost = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblManualItems = new System.Windows.Forms.Label();
			this.lblManualAmount = new System.Windows.Forms.Label();
			this.lblCalcItems = new System.Windows.Forms.Label();
			this.lblCalcAmount = new System.Windows.Forms.Label();
			this.lblDiffItems = new System.Windows.Forms.Label();
			this.lblDiffAmount = new System.Windows.Forms.Label();
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.lblDiffGLAmount = new System.Windows.Forms.Label();
			this.lblCalcGLAmount = new System.Windows.Forms.Label();
			this.lblManualGLAmount = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnPost
			// 
			this.btnPost.AccessibleName = "Post Button";
			this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPost.Icon = "check_green_24";
			this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPost.Location = new System.Drawing.Point(626, 559);
			this.btnPost.Name = "btnPost";
			this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.btnPost.ReadOnlyDisabled = true;
			this.btnPost.Size = new System.Drawing.Size(80, 32);
			this.btnPost.TabIndex = 0;
			this.btnPost.Text = "Post";
			this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPost.UseVisualStyleBackColor = false;
			this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(712, 559);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnBack
			// 
			this.btnBack.AccessibleName = "Back Button";
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBack.Icon = "arrow_back_vista_24";
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(540, 559);
			this.btnBack.Name = "btnBack";
			this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnBack.ReadOnlyDisabled = false;
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.TabIndex = 2;
			this.btnBack.Text = "Back";
			this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label1.Location = new System.Drawing.Point(168, 488);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Items:";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label2.Location = new System.Drawing.Point(168, 512);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Amount:";
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(272, 464);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Manual";
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(376, 464);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Calculated";
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(488, 464);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 7;
			this.label5.Text = "Difference";
			// 
			// lblManualItems
			// 
			this.lblManualItems.AccessibleName = "Manual Items";
			this.lblManualItems.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblManualItems.Location = new System.Drawing.Point(272, 488);
			this.lblManualItems.Name = "lblManualItems";
			this.lblManualItems.Size = new System.Drawing.Size(88, 16);
			this.lblManualItems.TabIndex = 8;
			this.lblManualItems.Text = "0";
			// 
			// lblManualAmount
			// 
			this.lblManualAmount.AccessibleName = "Manual Amount";
			this.lblManualAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblManualAmount.Location = new System.Drawing.Point(272, 512);
			this.lblManualAmount.Name = "lblManualAmount";
			this.lblManualAmount.Size = new System.Drawing.Size(88, 16);
			this.lblManualAmount.TabIndex = 9;
			this.lblManualAmount.Text = "0.00";
			// 
			// lblCalcItems
			// 
			this.lblCalcItems.AccessibleName = "Calculated Items";
			this.lblCalcItems.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblCalcItems.Location = new System.Drawing.Point(376, 488);
			this.lblCalcItems.Name = "lblCalcItems";
			this.lblCalcItems.Size = new System.Drawing.Size(96, 16);
			this.lblCalcItems.TabIndex = 10;
			this.lblCalcItems.Text = "0";
			// 
			// lblCalcAmount
			// 
			this.lblCalcAmount.AccessibleName = "Calculated Amount";
			this.lblCalcAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblCalcAmount.Location = new System.Drawing.Point(376, 512);
			this.lblCalcAmount.Name = "lblCalcAmount";
			this.lblCalcAmount.Size = new System.Drawing.Size(88, 16);
			this.lblCalcAmount.TabIndex = 11;
			this.lblCalcAmount.Text = "0.00";
			// 
			// lblDiffItems
			// 
			this.lblDiffItems.AccessibleName = "Difference Items";
			this.lblDiffItems.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblDiffItems.Location = new System.Drawing.Point(496, 488);
			this.lblDiffItems.Name = "lblDiffItems";
			this.lblDiffItems.Size = new System.Drawing.Size(100, 16);
			this.lblDiffItems.TabIndex = 12;
			this.lblDiffItems.Text = "0";
			// 
			// lblDiffAmount
			// 
			this.lblDiffAmount.AccessibleName = "Difference Amount";
			this.lblDiffAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblDiffAmount.Location = new System.Drawing.Point(496, 512);
			this.lblDiffAmount.Name = "lblDiffAmount";
			this.lblDiffAmount.Size = new System.Drawing.Size(100, 16);
			this.lblDiffAmount.TabIndex = 13;
			this.lblDiffAmount.Text = "0.00";
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 8);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 448);
			this.crystalReportViewer1.TabIndex = 14;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// lblDiffGLAmount
			// 
			this.lblDiffGLAmount.AccessibleName = "Difference Amount";
			this.lblDiffGLAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblDiffGLAmount.Location = new System.Drawing.Point(496, 533);
			this.lblDiffGLAmount.Name = "lblDiffGLAmount";
			this.lblDiffGLAmount.Size = new System.Drawing.Size(100, 16);
			this.lblDiffGLAmount.TabIndex = 18;
			this.lblDiffGLAmount.Text = "0.00";
			// 
			// lblCalcGLAmount
			// 
			this.lblCalcGLAmount.AccessibleName = "Calculated Amount";
			this.lblCalcGLAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblCalcGLAmount.Location = new System.Drawing.Point(376, 533);
			this.lblCalcGLAmount.Name = "lblCalcGLAmount";
			this.lblCalcGLAmount.Size = new System.Drawing.Size(88, 16);
			this.lblCalcGLAmount.TabIndex = 17;
			this.lblCalcGLAmount.Text = "0.00";
			// 
			// lblManualGLAmount
			// 
			this.lblManualGLAmount.AccessibleName = "Manual Amount";
			this.lblManualGLAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblManualGLAmount.Location = new System.Drawing.Point(272, 533);
			this.lblManualGLAmount.Name = "lblManualGLAmount";
			this.lblManualGLAmount.Size = new System.Drawing.Size(88, 16);
			this.lblManualGLAmount.TabIndex = 16;
			this.lblManualGLAmount.Text = "0.00";
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.label9.Location = new System.Drawing.Point(168, 533);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 16);
			this.label9.TabIndex = 15;
			this.label9.Text = "Non A/R:";
			// 
			// PanelPaymentPostStandard
			// 
			this.Controls.Add(this.lblDiffGLAmount);
			this.Controls.Add(this.lblCalcGLAmount);
			this.Controls.Add(this.lblManualGLAmount);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.lblDiffAmount);
			this.Controls.Add(this.lblDiffItems);
			this.Controls.Add(this.lblCalcAmount);
			this.Controls.Add(this.lblCalcItems);
			this.Controls.Add(this.lblManualAmount);
			this.Controls.Add(this.lblManualItems);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPost);
			this.Name = "PanelPaymentPostStandard";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelPaymentPostStandard_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns to the panel that opened this one, keeping the batch.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// The list's first entry is taken to be the panel on screen. It is hidden and
			// replaced, so the list holds one current panel.
			System.Collections.ArrayList alPanelList = (System.Collections.ArrayList)Velreto.Client.Cache.
				GetCacheObject("PanelList");

			if(alPanelList.Count > 0)
			{
				((Control)alPanelList[0]).Visible = false;
				alPanelList.RemoveAt(0);
			}

			// The panel must be added to the list before its Initialize runs.
			alPanelList.Add(ParentPanel);

			// The cast must match the actual ParentPanel type, or it throws. Since LoadData can
			// force mode 1, unapplied cash batches are expected to come from PanelUnappliedCash.
			if(this.PaymentMode == 1)
			{
				PanelUnappliedCash panelPayment = (PanelUnappliedCash)ParentPanel;
				panelPayment.Initialize(ProcessPaymentLogID, panelPayment.ParentPanel);
			}
			else if(this.PaymentMode == 2)
			{
				PanelPaymentDetailEpisode panelPayment = (PanelPaymentDetailEpisode)ParentPanel;
				// This panel type takes its arguments in the reverse order from the other two.
				panelPayment.Initialize(panelPayment.ParentPanel, ProcessPaymentLogID);
			}
			else
			{
				PanelPaymentDetailStandard panelPayment = (PanelPaymentDetailStandard)ParentPanel;
				panelPayment.Initialize(ProcessPaymentLogID, panelPayment.ParentPanel);
			}
		}

		/// <summary>
		/// Skips the parent panel and goes back one more level, re-initialising the grandparent
		/// with the batch identifier.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			System.Collections.ArrayList alPanelList = (System.Collections.ArrayList)Velreto.Client.Cache.
				GetCacheObject("PanelList");

			if(alPanelList.Count > 0)
			{
				((Control)alPanelList[0]).Visible = false;
				alPanelList.RemoveAt(0);
			}

			if(this.PaymentMode == 1)
			{
				PanelUnappliedCash panelPayment = (PanelUnappliedCash)ParentPanel;
				alPanelList.Add(panelPayment.ParentPanel);
				panelPayment.ParentPanel.Initialize(ProcessPaymentLogID);
			}
			else if(this.PaymentMode == 2)
			{
				PanelPaymentDetailEpisode panelPayment = (PanelPaymentDetailEpisode)ParentPanel;
				alPanelList.Add(panelPayment.ParentPanel);
				panelPayment.ParentPanel.Initialize(ProcessPaymentLogID);
			}
			else
			{
				PanelPaymentDetailStandard panelPayment = (PanelPaymentDetailStandard)ParentPanel;
				alPanelList.Add(panelPayment.ParentPanel);
				panelPayment.ParentPanel.Initialize(ProcessPaymentLogID);
			}
		}

		/// <summary>
		/// Asks for confirmation, then posts through the service. A negative result selects the
		/// message and recovery path.
		/// </summary>
		private void btnPost_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("Are you sure you want to post this batch?", "Post Payment?", MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
			{
				Velreto.Server.Billing objDataService = new Velreto.Server.Billing();
                objDataService.Timeout = 600000;

                Cursor.Current = Cursors.WaitCursor;

				// The fourth argument is 0 on the first attempt. It becomes 1 only after the user
				// agrees to take over a batch held by another user.
				int Amount = objDataService.
					PostProcessPayment(ProcessPaymentLogID, ((Velreto.Client.SecurityContext)
					Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName,
					((Velreto.Client.SecurityContext)
					Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID, 0, ((Velreto.Client.SecurityContext)
					Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                Cursor.Current = Cursors.Default;

				// A result of zero or more counts as success and moves on to the finish panel.
				if(Amount < 0)
				{
					// When the status does not allow posting, the panel leaves as Cancel would.
					if(Amount == -900)
					{
						MessageBox.Show("This batch is currently in a status that can't be posted.");
						btnCancel_Click(this, new EventArgs());
					}
					else if (Amount == -2)
					{
						// If the user declines, nothing further happens and the panel stays as it
						// is.
						if(MessageBox.Show("Another User has control of this batch. Would you like to take control?", "Payment Batch", MessageBoxButtons.YesNo, 
							MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
						{
                            Cursor.Current = Cursors.WaitCursor;

							// The retry can fail again. A second -2 falls through to the generic
							// error.
							Amount = objDataService.
								PostProcessPayment(ProcessPaymentLogID, ((Velreto.Client.SecurityContext)
								Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName,
								((Velreto.Client.SecurityContext)
								Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID, 1, ((Velreto.Client.SecurityContext)
								Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                            Cursor.Current = Cursors.Default;

							if(Amount < 0)
							{
								if(Amount == -900)
								{
									MessageBox.Show("This batch is currently in a status that can't be posted.");
									btnCancel_Click(this, new EventArgs());
								}
								else if(Amount == -3)
								{
									MessageBox.Show("Payment batch can't be posted until Amount and Item Differences are 0.");
								}
								else
								{
									MessageBox.Show("Error Posting Batch");
								}

								// After a failed post, Initialize reloads the batch and refreshes
								// the totals and the report before returning.
								Initialize(ProcessPaymentLogID, ParentPanel, PaymentMode);
								return; //Post Failed
							}
							else
							{
								MovetoFinish();
							}
						}
					}
					else
					{
						// -3 means the differences are not zero. Any other negative result gets
						// the generic error.
						if(Amount == -3)
						{
							MessageBox.Show("Payment batch can't be posted until Amount and Item Differences are 0.");
						}
						else
						{
							MessageBox.Show("Error Posting Batch");
						}

						Initialize(ProcessPaymentLogID, ParentPanel, PaymentMode);
						return; //Post Failed
					}
				}
				else
				{
					MovetoFinish();
				}
			}
		}

		/// <summary>
		/// Shows the finish panel in the same parent container. It makes that panel the current
		/// entry in PanelList and hands it the batch data along with this panel, so it can refer
		/// back.
		/// </summary>
		private void MovetoFinish()
		{
			PanelPaymentFinishStandard panelPayment = new PanelPaymentFinishStandard();
			panelPayment.Dock = DockStyle.Fill; 
			// Parent must be set, or this line throws.
			Parent.Controls.Add(panelPayment);

			System.Collections.ArrayList alPanelList = (System.Collections.ArrayList)Velreto.Client.Cache.
				GetCacheObject("PanelList");

			if(alPanelList.Count > 0)
			{
				((Control)alPanelList[0]).Visible = false;
				alPanelList.RemoveAt(0);
			}
			// The finish panel is registered before its Initialize runs, matching the order used
			// by Back and Cancel.
			alPanelList.Add(panelPayment);

			// Passes dsSummary and PayorName as BuildSummary left them.
			panelPayment.Initialize(this.dsSummary, dsPayments, this, this.PaymentMode, ProcessPaymentLogID, PayorName);
		}

		/// <summary>
		/// Releases the report each time the panel is hidden. Initialize builds a fresh one when
		/// the panel is shown again.
		/// </summary>
		private void PanelPaymentPostStandard_VisibleChanged(object sender, EventArgs e)
		{
			if(this.Visible == false)
			{
				try
				{
					// Any exception is swallowed. This includes the case where the panel is hidden
					// before a report exists, such as when the access check fails.
					this.objEditReport.Dispose();
				}
				catch	{}
			}
		}

	}
}
