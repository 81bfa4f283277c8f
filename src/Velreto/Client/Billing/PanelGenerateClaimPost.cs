/*
 * A wizard step that loads one claim-generation batch from the billing server, shows it in a
 * Crystal report viewer, and either posts the batch or returns to the previous panel. Initialize
 * checks access, fetches the batch dataset, has BuildSummary add a condensed "ARSummary" table to
 * it, then binds the exception report or the edit report through SetupReport. The combo box
 * switches between the two reports, and the current report object is disposed when it is replaced
 * or when the panel is hidden. Post and Cancel swap the visible panel through the cached
 * "PanelList", whose first entry is treated as the panel on screen. Initialize must run before any
 * handler, because dsData, ParentPanel and the batch id are all set there.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using CrystalDecisions.CrystalReports;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Built empty by the designer constructor and usable only after Initialize has supplied the
	/// batch id, the regen flag and the panel to go back to.
	/// </summary>
	public class PanelGenerateClaimPost : CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private VelretoButton btnPost;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;

		public PanelGenerateClaim ParentPanel;
		/// <summary>
		/// Batch id passed to both the detail select and the post call.
		/// </summary>
		public int ProcessGenerateClaimID;
		/// <summary>
		/// Sent twice in the first post call: as the fourth argument and as the fifth.
		/// </summary>
		public int RegenFlag;
		private CustomComboBox cmbReport;
		/// <summary>
		/// Server dataset for the batch; the code reads its "Exception", "BatchInfo" and "AR"
		/// tables. BuildSummary adds "ARSummary", and the whole set is handed on to the finish
		/// panel.
		/// </summary>
		private System.Data.DataSet dsData;
		/// <summary>
		/// While false, SetupReport does nothing, so index changes raised while Initialize fills
		/// the combo build no report.
		/// </summary>
		private bool Initialized;
		private System.Windows.Forms.Label lblNoException;
		/// <summary>
		/// Report currently bound to the viewer, kept so it can be disposed on a switch or when the
		/// panel is hidden.
		/// </summary>
		CrystalDecisions.CrystalReports.Engine.ReportClass objCurrentReport; 
 
		public PanelGenerateClaimPost()
		{
			InitializeComponent();
		}
	
		public void Initialize(int ProcessGenerateClaimID, int RegenFlag, PanelGenerateClaim ParentPanel)
		{
			// Reset first so that setting SelectedIndex below fires SelectedIndexChanged without
			// building a report.
			Initialized = false;

			this.ParentPanel = ParentPanel;
			this.ProcessGenerateClaimID = ProcessGenerateClaimID;
			this.RegenFlag = RegenFlag;
			// If the level compares above READ_WRITE, the panel is hidden and Initialize returns
			// before dsData is loaded.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Claim Generation Post", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"Claim Generation Post");

			Velreto.Server.Billing objServer  = new Velreto.Server.Billing();
			dsData = objServer.ProcessGenerateClaimDetailSelect(ProcessGenerateClaimID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Must follow the load and come before SetupReport, so that reports bound to dsData
			// also see the ARSummary table.
			BuildSummary();

			cmbReport.Items.Add("Edit Report");
			cmbReport.Items.Add("Exception Report");
			cmbReport.SelectedIndex=0;
			
			// With exceptions, the exception report is shown and the combo lets the user switch;
			// with none, the combo is hidden, the label is shown and only the edit report is
			// available.
			if (dsData.Tables["Exception"].Rows.Count > 0)
			{
				lblNoException.Visible = false;
				cmbReport.Visible = true;
				cmbReport.SelectedIndex=1;
				// Set just before the explicit call so the report is built once, for the chosen
				// item.
				Initialized = true;
				SetupReport("Exception Report");
			}
			else
			{
				lblNoException.Visible = true;
				cmbReport.Visible = false;
				Initialized = true;
				SetupReport("Edit Report");
			}

			this.Visible = true;

			// For read-only users the combo is turned back on after SetPanelSecurity, so switching
			// reports is still allowed.
			if((((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Claim Generation Post", "", 0, true) == (int)AccessLevel.READ_ONLY))
			{
				cmbReport.Enabled = true;
			}
		}

		/// <summary>
		/// Any name other than "Exception Report" builds the edit report. Each call throws away the
		/// previous report and builds a fresh one from dsData.
		/// </summary>
		private void SetupReport(string ReportName)
		{
            if(Initialized)
            {
                try
                {
                    // Detach the viewer before disposing. The empty catch also covers the first
                    // call, when objCurrentReport is still null.
                    this.crystalReportViewer1.ReportSource = null;
                    objCurrentReport.Dispose();
						}
						catch
						{}

                if (ReportName == "Exception Report")
                {
                    RptClaimGenerationException theReport = new  RptClaimGenerationException();
                    // Each formula field below gets a Crystal string literal in single quotes,
                    // with embedded apostrophes doubled (O'Neil becomes 'O''Neil'). BatchInfo must
                    // have at least one row, and its BatchDate is reformatted as MM/dd/yyyy.
                    theReport.SetDataSource(dsData);
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource)).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource)).Text = "'Generate Claim Exception'";
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource)).Text = "'" + (DateTime.Parse (dsData.Tables["BatchInfo"].Rows[0]["BatchDate"].ToString())).ToString ("MM/dd/yyyy") + "'";
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldClaimFormType"]).DataSource)).Text = "'" + dsData.Tables["BatchInfo"].Rows[0]["ClaimFormName"].ToString().Replace("'", "''") + "'";
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource)).Text = "'FIN266'";
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource)).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
                    // Kept so the next switch or a hide can dispose it.
                    objCurrentReport = theReport;
                    this.crystalReportViewer1.ReportSource = theReport;
                }
                else
                {
                    RptGenerateClaim theReport = new  RptGenerateClaim();
                    theReport.SetDataSource(dsData);
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource)).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource)).Text = "'Generate Claim Batch'";
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource)).Text = "'" + (DateTime.Parse (dsData.Tables["BatchInfo"].Rows[0]["BatchDate"].ToString())).ToString ("MM/dd/yyyy") + "'";
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldClaimFormType"]).DataSource)).Text = "'" + dsData.Tables["BatchInfo"].Rows[0]["ClaimFormName"].ToString().Replace("'", "''") + "'";
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource)).Text = "'FIN265'";
                    ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource)).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
                    
                    // fldResidentName is only set when the batch has a resident name; otherwise it
                    // keeps the formula from the report design.
                    string ResidentName = dsData.Tables["BatchInfo"].Rows[0]["ResidentName"].ToString();
                    if (ResidentName.Length > 0)
                    {
                        ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(((CrystalDecisions.CrystalReports.Engine.FieldObject)theReport.ReportDefinition.ReportObjects["fldResidentName"]).DataSource)).Text = "'Resident: " + ResidentName.Replace("'","''") + "'";
                    }
                    
                    objCurrentReport = theReport;
                    this.crystalReportViewer1.ReportSource = theReport;
                }
            }
        }

		/// <summary>
		/// Always reports that there are no pending edits on this panel.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Walks the AR rows sorted by EpisodeID, ServiceID, ServiceDate and writes ARSummary.
		/// Mergeable rows that run on day to day are folded into one summary row; every other row
		/// is copied as its own row. Calling it twice throws, because a second table named
		/// "ARSummary" cannot be added to the same DataSet.
		/// </summary>
		public void BuildSummary()
		{
			DataTable tmpSummary = new DataTable("ARSummary");

			tmpSummary.Columns.Add("ChargeAmount",typeof (System.Decimal));
			tmpSummary.Columns.Add("AllowanceAmount",typeof (System.Decimal));
			tmpSummary.Columns.Add("ResidentID",typeof (System.String));
			tmpSummary.Columns.Add("EpisodeID",typeof (System.Int32));
			tmpSummary.Columns.Add("EpisodeNumber",typeof (System.String));
			tmpSummary.Columns.Add("ResidentName",typeof (System.String));
			tmpSummary.Columns.Add("Location",typeof (System.String));
			tmpSummary.Columns.Add("ServiceName",typeof (System.String));
			tmpSummary.Columns.Add("ServiceStartDate",typeof (System.DateTime));
			tmpSummary.Columns.Add("ServiceEndDate",typeof (System.DateTime));
			tmpSummary.Columns.Add("ServiceQuantity",typeof (System.Int32));
			tmpSummary.Columns.Add("LevelofCare",typeof (System.String));
			tmpSummary.Columns.Add("NAMIAmount",typeof (System.Decimal));
			tmpSummary.Columns.Add("Gender",typeof (System.String));
			tmpSummary.Columns.Add("DOB",typeof (System.DateTime));
			tmpSummary.Columns.Add("PolicyNum",typeof (System.String));
			tmpSummary.Columns.Add("ServiceID",typeof (System.Int32));
			tmpSummary.Columns.Add("ChargeDays",typeof (System.Int32));
			tmpSummary.Columns.Add("ARSource",typeof (System.String));
			tmpSummary.Columns.Add("ResubFlag",typeof (System.String));
			tmpSummary.Columns.Add("VoidFlag",typeof (System.String));
			dsData.Tables.Add(tmpSummary);

			DataView tmpDataView = new DataView (dsData.Tables["AR"], "", "EpisodeID, ServiceID, ServiceDate", DataViewRowState.CurrentRows);

			// Becomes true once tmpPrev holds an open run that still has to be added to the table.
			bool first = false;
			// Created detached; it is only added to ARSummary when its run ends.
			DataRow tmpPrev = dsData.Tables["ARSummary"].NewRow();
			// Charge and Metro keep the run's first-row charge and allowance minus NAMI. Each new
			// row is compared to these per-row values, not to the running totals.
			decimal Charge = 0;
			decimal Metro = 0;
			foreach(DataRowView row in tmpDataView)
			{
				// Mergeable rows: xServiceID 2 or 3, or ServiceID 15 to 18.
				if((int)row["xServiceID"] == 2 || (int)row["xServiceID"] == 3 || (int)row["ServiceID"] == 15 || (int)row["ServiceID"] == 16 || (int)row["ServiceID"] == 17 || (int)row["ServiceID"] == 18)
				{
					if (first)
					{
						DateTime PrevDate = (DateTime)tmpPrev["ServiceEndDate"];
						DateTime CurrentDate = (DateTime)row["ServiceDate"];
						// A row joins the run only if every key matches, it falls in the same
						// calendar month, and its date is no later than the day after the run's
						// end. Example: rows on the 3rd, 4th and 5th, each with charge 100,
						// allowance 80 and NAMI 10, become one row from the 3rd to the 5th with
						// 300, 240 and 30. A row on the 7th, or one on the 1st of the next month,
						// starts a new run.
						if ( (int)tmpPrev["EpisodeID"] == (int)row["EpisodeID"]
							&& (int)tmpPrev["ServiceID"] == (int)row["ServiceID"]
							&& tmpPrev["Location"].ToString() == row["Location"].ToString()
							&& PrevDate.ToString("yyyy") == CurrentDate.ToString("yyyy")
							&& PrevDate.ToString("MM") == CurrentDate.ToString("MM")
							&& DateTime.Compare(PrevDate.AddDays(1), CurrentDate) >= 0  //end date previous day is this day or later
							&& Charge == Convert.ToDecimal (row["ChargeAmount"])
							&& Metro == Convert.ToDecimal (row["AllowanceAmount"]) - Convert.ToDecimal (row["NAMIAmount"])
							&& tmpPrev["ARSource"].ToString() == row["ARSource"].ToString()
							&& tmpPrev["ResubFlag"].ToString() == row["ResubFlag"].ToString()
							&& tmpPrev["LevelofCare"].ToString() == row["LevelofCare"].ToString()
							&& tmpPrev["VoidFlag"].ToString() == row["VoidFlag"].ToString()
							)
						{
							// ChargeDays adds up ServiceQuantity only for xServiceID 2, 3 or 6,
							// and ServiceQuantity adds up only for xServiceID 1. For other types
							// these columns stay DBNull.
							if ((int)row["xServiceID"] == 2 || (int)row["xServiceID"] == 3 || (int)row["xServiceID"] == 6)
							{
								tmpPrev["ChargeDays"] = (int)tmpPrev["ChargeDays"] + (int)row["ServiceQuantity"];
							}

							if ((int)row["xServiceID"] == 1)
							{
								tmpPrev["ServiceQuantity"] = (int)tmpPrev["ServiceQuantity"] + (int)row["ServiceQuantity"];
							}
							
							// The run's end date moves forward, and all three amounts accumulate.
							tmpPrev["ServiceEndDate"] = (DateTime)row["ServiceDate"];
							tmpPrev["ChargeAmount"] = Convert.ToDecimal (tmpPrev["ChargeAmount"]) + Convert.ToDecimal (row["ChargeAmount"]);
							tmpPrev["AllowanceAmount"] = Convert.ToDecimal (tmpPrev["AllowanceAmount"]) + Convert.ToDecimal (row["AllowanceAmount"]);
							tmpPrev["NAMIAmount"] = Convert.ToDecimal (tmpPrev["NAMIAmount"]) + Convert.ToDecimal (row["NAMIAmount"]);
						}
						else
						{
							// No match: the open run is closed by adding it, and a new run is
							// seeded from this row with the same field copy used for the first
							// run.
							dsData.Tables["ARSummary"].Rows.Add (tmpPrev);
							tmpPrev = dsData.Tables["ARSummary"].NewRow();
							first = true;

							Charge = Convert.ToDecimal (row["ChargeAmount"]);
							Metro = Convert.ToDecimal (row["AllowanceAmount"]) - Convert.ToDecimal (row["NAMIAmount"]);

							tmpPrev["ChargeAmount"] = Convert.ToDecimal (row["ChargeAmount"]);
							tmpPrev["AllowanceAmount"] = Convert.ToDecimal (row["AllowanceAmount"]);
							tmpPrev["ResidentID"] = row["ResidentID"].ToString();
							tmpPrev["EpisodeID"] = (int)row["EpisodeID"];
							tmpPrev["EpisodeNumber"] = row["EpisodeNumber"].ToString();
							tmpPrev["ResidentName"] = row["ResidentName"].ToString();
							tmpPrev["Location"] = row["Location"].ToString();
							tmpPrev["ServiceName"] = row["ServiceName"].ToString();
							tmpPrev["ServiceStartDate"] = (DateTime)row["ServiceDate"];
							tmpPrev["ServiceEndDate"] = (DateTime)row["ServiceDate"];
							tmpPrev["ARSource"] = row["ARSource"].ToString();
							tmpPrev["ResubFlag"] = row["ResubFlag"].ToString();
							tmpPrev["VoidFlag"] = row["VoidFlag"].ToString();

							if ((int)row["xServiceID"] == 2 || (int)row["xServiceID"] == 3 || (int)row["xServiceID"] == 6)
							{
								tmpPrev["ChargeDays"] = (int)row["ServiceQuantity"];
							}

							if ((int)row["xServiceID"] == 1)
							{
								tmpPrev["ServiceQuantity"] = (int)row["ServiceQuantity"];
							}
							
							tmpPrev["LevelofCare"] = row["LevelofCare"].ToString();
							tmpPrev["NAMIAmount"] = Convert.ToDecimal (row["NAMIAmount"]);
							tmpPrev["Gender"] = row["Gender"].ToString();
							tmpPrev["DOB"] = row["DOB"];
							tmpPrev["PolicyNum"] = row["PolicyNum"].ToString();
							tmpPrev["ServiceID"] = row["ServiceID"];
						}
					}
					else
					{
						// The first mergeable row opens the first run.
						first = true;
						Charge = Convert.ToDecimal (row["ChargeAmount"]);
						Metro = Convert.ToDecimal (row["AllowanceAmount"]) - Convert.ToDecimal (row["NAMIAmount"]);
						
						tmpPrev["ChargeAmount"] = Convert.ToDecimal (row["ChargeAmount"]);
						tmpPrev["AllowanceAmount"] = Convert.ToDecimal (row["AllowanceAmount"]);
						tmpPrev["ResidentID"] = row["ResidentID"].ToString();
						tmpPrev["EpisodeID"] = (int)row["EpisodeID"];
						tmpPrev["EpisodeNumber"] = row["EpisodeNumber"].ToString();
						tmpPrev["ResidentName"] = row["ResidentName"].ToString();
						tmpPrev["Location"] = row["Location"].ToString();
						tmpPrev["ServiceName"] = row["ServiceName"].ToString();
						tmpPrev["ServiceStartDate"] = (DateTime)row["ServiceDate"];
						tmpPrev["ServiceEndDate"] = (DateTime)row["ServiceDate"];
						tmpPrev["ARSource"] = row["ARSource"].ToString();
						tmpPrev["ResubFlag"] = row["ResubFlag"].ToString();
						tmpPrev["VoidFlag"] = row["VoidFlag"].ToString();
						
						if ((int)row["xServiceID"] == 2 || (int)row["xServiceID"] == 3 || (int)row["xServiceID"] == 6)
						{
							tmpPrev["ChargeDays"] = (int)row["ServiceQuantity"];
						}

						if ((int)row["xServiceID"] == 1)
						{
							tmpPrev["ServiceQuantity"] = (int)row["ServiceQuantity"];
						}
						
						tmpPrev["LevelofCare"] = row["LevelofCare"].ToString();
						tmpPrev["NAMIAmount"] = Convert.ToDecimal (row["NAMIAmount"]);
						tmpPrev["Gender"] = row["Gender"].ToString();
						tmpPrev["DOB"] = row["DOB"];
						tmpPrev["PolicyNum"] = row["PolicyNum"].ToString();
						tmpPrev["ServiceID"] = row["ServiceID"];
					}
				}
				else
				{
					// Non-mergeable rows are added right away. They can therefore land in
					// ARSummary ahead of a run that was opened before them and is still being
					// built.
					DataRow tmpNew = dsData.Tables["ARSummary"].NewRow();
					
					tmpNew["ChargeAmount"] = Convert.ToDecimal (row["ChargeAmount"]);
					tmpNew["AllowanceAmount"] = Convert.ToDecimal (row["AllowanceAmount"]);
					tmpNew["ResidentID"] = row["ResidentID"].ToString();
					tmpNew["EpisodeID"] = (int)row["EpisodeID"];
					tmpNew["EpisodeNumber"] = row["EpisodeNumber"].ToString();
					tmpNew["ResidentName"] = row["ResidentName"].ToString();
					tmpNew["Location"] = row["Location"].ToString();
					tmpNew["ServiceName"] = row["ServiceName"].ToString();
					tmpNew["ServiceStartDate"] = (DateTime)row["ServiceDate"];
					tmpNew["ServiceEndDate"] = (DateTime)row["ServiceDate"];
					tmpNew["ARSource"] = row["ARSource"].ToString();
					tmpNew["ResubFlag"] = row["ResubFlag"].ToString();
					tmpNew["VoidFlag"] = row["VoidFlag"].ToString();

					if ((int)row["xServiceID"] == 2 || (int)row["xServiceID"] == 3 || (int)row["xServiceID"] == 6)
					{
						tmpNew["ChargeDays"] = (int)row["ServiceQuantity"];
					}

					if ((int)row["xServiceID"] == 1)
					{
						tmpNew["ServiceQuantity"] = (int)row["ServiceQuantity"];
					}
					
					tmpNew["LevelofCare"] = row["LevelofCare"].ToString();
					tmpNew["NAMIAmount"] = Convert.ToDecimal (row["NAMIAmount"]);
					tmpNew["Gender"] = row["Gender"].ToString();
					tmpNew["DOB"] = row["DOB"];
					tmpNew["PolicyNum"] = row["PolicyNum"].ToString();
					tmpNew["ServiceID"] = row["ServiceID"];

					dsData.Tables["ARSummary"].Rows.Add (tmpNew);
				}
			}

			// Adds the last open run. If there were no mergeable rows, the unused tmpPrev is
			// simply dropped.
			if (first)
			{
				dsData.Tables["ARSummary"].Rows.Add (tmpPrev);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only disposes the designer's component container, then hands off to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmbReport = new CustomComboBox();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btnPost = new VelretoButton();
            this.btnCancel = new VelretoButton();
            this.lblNoException = new System.Windows.Forms.Label();
            this.SuspendLayout();
            
            //
            // cmbReport
            // 
            this.cmbReport.AccessibleName = "Report Type";
            this.cmbReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReport.Location = new System.Drawing.Point(8, 8);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new System.Drawing.Size(176, 21);
            this.cmbReport.TabIndex = 0;
            this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.EnableDrillDown = false;
            this.crystalReportViewer1.Location = new System.Drawing.Point(8, 40);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowParameterPanelButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(784, 518);
            this.crystalReportViewer1.TabIndex = 1;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // btnPost
            // 
            this.btnPost.AccessibleName = "Post Button";
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 564);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0,0,15,0);
            this.btnPost.ReadOnlyDisabled = true;
            this.btnPost.Size = new System.Drawing.Size(80, 32);
            this.btnPost.TabIndex = 2;
            this.btnPost.Text = "Post";
            this.btnPost.TextAlign = ContentAlignment.MiddleRight;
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
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 564);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0,0,1,0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblNoException
            // 
            this.lblNoException.AutoSize = true;
            this.lblNoException.Location = new System.Drawing.Point(5, 11);
            this.lblNoException.Name = "lblNoException";
            this.lblNoException.Size = new System.Drawing.Size(129, 13);
            this.lblNoException.TabIndex = 12;
            this.lblNoException.Text = "No Exceptions Generated";
            // 
            // PanelGenerateClaimPost
            // 
            this.Controls.Add(this.lblNoException);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.cmbReport);
            this.Name = "PanelGenerateClaimPost";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelGenerateClaimPost_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Hides and removes the first PanelList entry, puts the parent panel in its place and
		/// re-runs its Initialize.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((UserControl)(PanelList[0])).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add (ParentPanel);
			ParentPanel.Initialize();
		}

		/// <summary>
		/// Passes the selected item's text, which is either "Edit Report" or "Exception Report".
		/// </summary>
		private void cmbReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetupReport(cmbReport.Items[cmbReport.SelectedIndex].ToString());
		}
		/// <summary>
		/// Makes the same PanelList swap as Cancel, but adds a new finish panel, docked to fill
		/// this control's parent. The finish panel receives dsData (including ARSummary) and the
		/// parent panel.
		/// </summary>
		private void MovetoNext()
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((UserControl)(PanelList[0])).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelGenerateClaimFinish tmpPanel = new PanelGenerateClaimFinish();
			tmpPanel.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(tmpPanel);
			PanelList.Add (tmpPanel);

			tmpPanel.Initialize (dsData, ParentPanel);
		}

		private void btnPost_Click(object sender, System.EventArgs e)
		{
			Velreto.Server.Billing objServer  = new Velreto.Server.Billing();
			// 900000 ms is 15 minutes, leaving room for a long-running post.
			objServer.Timeout = 900000;
			Cursor.Current = Cursors.WaitCursor;
			int PostResult = objServer.ProcessGenerateClaimPost (this.ProcessGenerateClaimID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, this.RegenFlag, this.RegenFlag, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Cursor.Current = Cursors.Default;
			// A negative result means another user holds the batch. On Yes, the post is repeated
			// with 1 as the fourth argument to take control, and then the wizard moves on. On No,
			// the panel stays as it is.
			if (PostResult < 0)
			{
				if (MessageBox.Show("Another User has control of this batch. Would you like to take control?",
					"Claim Generation Batch", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					Cursor.Current = Cursors.WaitCursor;
					objServer.ProcessGenerateClaimPost (this.ProcessGenerateClaimID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, 1, this.RegenFlag, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					Cursor.Current = Cursors.Default;
					MovetoNext();
				}
			}
			else
			{
				MovetoNext();
			}
		}

		/// <summary>
		/// Hiding the panel releases the current report. The catch covers a report that was never
		/// built, for example when Initialize hides the panel after the access check.
		/// </summary>
		private void PanelGenerateClaimPost_VisibleChanged(object sender, System.EventArgs e)
		{
			 if (!this.Visible)
			 {
					try {
                        objCurrentReport.Dispose();
					}
					catch {}
			 }
		}

	}
}
