/*
 * Shows the edit and exception reports for one billing batch and lets the user post that batch.
 * Initialize checks "Post Billing" access, loads the batch's edit data from the server and has
 * BuildSummary collapse detail rows into a summary table. It then copies tables into two report
 * datasets, which SetupReport binds to Crystal reports, and the combo box switches between those
 * reports. Posting runs StatusClass.ProcessBillingPost on a worker thread while a progress form is
 * polled, turns negative return codes into messages, and on success swaps in a finish panel
 * through the cached "PanelList". Initialize must run before the button handlers, since they read
 * the datasets it builds.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto;
using Velreto.Client;
using Velreto.Client.Common ;
using System.Data;
using Crystal = CrystalDecisions.CrystalReports.Engine;

//
// PanelProcessBillingPost
//
// Panel to control the print the Process Billing Edit and Exception Reports
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Summary description for PanelProcessBillingPost.
	/// </summary>
	public class PanelProcessBillingPost : Velreto.Client.Common.CustomUserControl
	{
		private VelretoButton btnPost;
		private VelretoButton btnCancel;
		private CustomComboBox cmbReport;
		/// <summary>
		/// Server dataset with the BillingEdit, BillingException, PreviouslyBilled and BillingGL
		/// tables, plus the BillingEditSummary and xClaimForm tables that BuildSummary adds to it.
		/// </summary>
		private DataSet dsBillingEdit;
		/// <summary>
		/// Bound to the edit report and holds copies of BillingEditSummary, PreviouslyBilled and
		/// BillingGL. After a successful post it is also passed to the finish panel.
		/// </summary>
		private DataSet dsBillingEditReport;
		/// <summary>
		/// Bound to the exception report and holds only a copy of BillingException.
		/// </summary>
		private DataSet dsBillingExceptionReport;
		private int ProcessBillingID;
		private string InsuranceName;
		private DateTime BillingDate;
		private DateTime ServiceEndDate;
		private PanelProcessBilling ParentPanel;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Stays false while Initialize fills and selects the combo box, so the
		/// SelectedIndexChanged events raised then do not build reports. SetupReport does nothing
		/// while it is false.
		/// </summary>
		private bool Initialized;
		/// <summary>
		/// Stamped into every summary row. It is set to CycleStartDate only when BillingEdit has
		/// rows; otherwise it keeps the default DateTime.
		/// </summary>
		private DateTime SummaryDate;
		private DateTime CycleStartDate;
		private VelretoButton btnPreview;
		/// <summary>
		/// The report now shown in the viewer. It is disposed before a new one replaces it and when
		/// the panel is hidden.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objCurrentReport;
		private string ResidentName;
		private bool AutoBill;
		private Label lblNoException;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelProcessBillingPost()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// The order matters here. Initialized is cleared first. BuildSummary must run before the
		/// table copies, because it creates BillingEditSummary. A report is built only after
		/// Initialized is set back to true.
		/// </summary>
		public void Initialize(int ProcessBillingID,string InsuranceName,DateTime BillingDate,DateTime ServiceEndDate,DateTime CycleStartDate
								,string ResidentName,PanelProcessBilling ParentPanel)
		{
			Initialized=false;
			this.ProcessBillingID=ProcessBillingID;
			this.InsuranceName=InsuranceName;
			this.BillingDate=BillingDate;
			this.ServiceEndDate=ServiceEndDate;
			this.ParentPanel=ParentPanel;
			this.CycleStartDate=CycleStartDate;
			this.ResidentName=ResidentName;
			this.cmbReport.Items.Add("Edit Report");
			this.cmbReport.Items.Add("Exception Report");

			// A CheckAccess result above READ_WRITE hides the panel and returns before any server
			// call. In that case the datasets stay null and no report is built.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Post Billing","",0,true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible=false;
				return;
			}
			
			Cursor.Current=Cursors.WaitCursor;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"Post Billing");

			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			// Raises the proxy timeout to 300000 for the GetBillingEdit call, which may be slow
			// for a large batch.
			objBilling.Timeout=300000;
			this.dsBillingEdit=objBilling.GetBillingEdit(this.ProcessBillingID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// With an empty BillingEdit table, SummaryDate is left unset. No summary rows are
			// produced in that case anyway.
			if (this.dsBillingEdit.Tables["BillingEdit"].Rows.Count > 0)
			{
				this.SummaryDate=this.CycleStartDate;
			}
			// Adds the BillingEditSummary and xClaimForm tables to dsBillingEdit; the copies below
			// depend on BillingEditSummary existing.
			BuildSummary();

			this.dsBillingEditReport = new DataSet();
			this.dsBillingExceptionReport = new DataSet();
			// Copy() is needed because a DataTable can belong to only one DataSet, and adding the
			// original table to a second DataSet throws.
			dsBillingEditReport.Tables.Add(this.dsBillingEdit.Tables["BillingEditSummary"].Copy());
			dsBillingEditReport.Tables.Add(this.dsBillingEdit.Tables["PreviouslyBilled"].Copy());
			dsBillingExceptionReport.Tables.Add(this.dsBillingEdit.Tables["BillingException"].Copy());
			dsBillingEditReport.Tables.Add(this.dsBillingEdit.Tables["BillingGL"].Copy());

			this.cmbReport.Visible=true;
			// Edit Report is selected by default. When exceptions exist, the combo switches to
			// Exception Report so those are shown first. With no exceptions the combo is hidden
			// and the label shown, which leaves the edit report as the only view.
			this.cmbReport.SelectedIndex=0;
			if (this.dsBillingEdit.Tables["BillingException"].Rows.Count > 0)
			{
				this.cmbReport.SelectedIndex=1;
				this.lblNoException.Visible=false;
			}
			else
			{
				this.cmbReport.Visible=false;
				this.lblNoException.Visible=true;
			}

			// Set just before SetupReport, so exactly one report is built for the chosen type.
			this.Initialized=true;
			if (this.cmbReport.SelectedIndex==1)
			{
				this.SetupReport("Exception Report");
			}
			else
			{
				this.SetupReport("Edit Report");
			}
			
			//Re-set any security that needs it
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"Post Billing");
			// After security is applied again, read-only users get the combo re-enabled, so they
			// can still switch between the two reports.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Post Billing","",0,true) == (int)AccessLevel.READ_ONLY)
			{
				//Read Only Access
				this.cmbReport.Enabled=true;
			}

			// When AutoBill is true, posting and preview are blocked, and Cancel is turned into a
			// Back button with its own icon.
			if (this.AutoBill)
			{
				this.btnPost.Visible=false;
				this.btnPreview.Enabled=false;
				this.btnCancel.Icon="back_24";
				this.btnCancel.Text="Back";
				this.btnCancel.ImageAlign= ContentAlignment.MiddleLeft;
				
			}
			this.Visible=true;
			Cursor.Current=Cursors.Default;
		}

		/// <summary>
		/// Builds the named report and fills its header formula fields; any name other than
		/// "Exception Report" builds the edit report. Formula text must be a quoted string literal,
		/// so single quotes in names are doubled: O'Neil becomes 'O''Neil'.
		/// </summary>
		private void SetupReport(string ReportName)
		{
			if (Initialized)
			{
				Cursor.Current=Cursors.WaitCursor;
				// On the first call objCurrentReport is null, so Dispose throws and the empty
				// catch swallows it. The viewer is cleared before the dispose so it never holds a
				// disposed report.
				try
				{
					this.crystalReportViewer1.ReportSource=null;
					this.objCurrentReport.Dispose();
				}
				catch
				{
				}

				if (ReportName== "Exception Report")
				{
					RptBillingExceptionNew rptExceptionReport = new RptBillingExceptionNew();
					rptExceptionReport.SetDataSource(this.dsBillingExceptionReport);
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptExceptionReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text="'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptExceptionReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text="'" + this.InsuranceName.Replace("'", "''") + " Billing Exception'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptExceptionReport.ReportDefinition.ReportObjects["fldServiceEndDate"]).DataSource).Text="'" + this.ServiceEndDate.ToString("MM/dd/yyyy") + "'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptExceptionReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text="'FIN261'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptExceptionReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text="'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
					this.objCurrentReport=rptExceptionReport;
					this.crystalReportViewer1.ReportSource=rptExceptionReport;
					// Post is disabled while the exception report is shown, so posting only
					// becomes possible from the edit report.
					this.btnPost.Enabled=false;
				}
				else
				{
					RptBillingEditNew rptEditReport = new RptBillingEditNew();
					rptEditReport.SetDataSource(this.dsBillingEditReport);
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptEditReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text="'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptEditReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text="'" + this.InsuranceName.Replace("'", "''") + " Billing Edit'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptEditReport.ReportDefinition.ReportObjects["fldServiceEndDate"]).DataSource).Text="'" + this.ServiceEndDate.ToString("MM/dd/yyyy") + "'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptEditReport.ReportDefinition.ReportObjects["fldCycleStartDate"]).DataSource).Text="'" + this.CycleStartDate.ToString("MM/dd/yyyy") + "'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptEditReport.ReportDefinition.ReportObjects["fldBillDate"]).DataSource).Text="'" + this.BillingDate.ToString("MM/dd/yyyy") + "'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptEditReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text="'FIN253'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptEditReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text="'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptEditReport.ReportDefinition.ReportObjects["fldBatchNumber"]).DataSource).Text="'" + this.ProcessBillingID.ToString() + "'";
					// With an empty ResidentName, fldResidentName keeps whatever formula text the
					// report already has.
					if (this.ResidentName.Length > 0)
					{
						((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptEditReport.ReportDefinition.ReportObjects["fldResidentName"]).DataSource).Text="'Resident: " + this.ResidentName.Replace("'","''") + "'";
					}
					this.objCurrentReport=rptEditReport;
					this.crystalReportViewer1.ReportSource=rptEditReport;
					// Post is re-enabled when switching back to the edit report.
					this.btnPost.Enabled=true;
				}
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"Post Billing");
				Cursor.Current=Cursors.Default;
			}

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are only disposed on an explicit dispose, not during finalization.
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
			this.btnPost = new VelretoButton();
			this.btnCancel = new VelretoButton();
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnPreview = new VelretoButton();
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
			// btnPost
			// 
			this.btnPost.AccessibleName = "Post Button";
			this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPost.Icon = "check_green_24";
			this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPost.Location = new System.Drawing.Point(626, 563);
			this.btnPost.Name = "btnPost";
			this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.btnPost.ReadOnlyDisabled = true;
			this.btnPost.Size = new System.Drawing.Size(80, 32);
			this.btnPost.TabIndex = 2;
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
			this.btnCancel.Location = new System.Drawing.Point(712, 563);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 32);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 525);
			this.crystalReportViewer1.TabIndex = 4;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// btnPreview
			// 
			this.btnPreview.AccessibleName = "Preview Button";
			this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPreview.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPreview.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPreview.Icon = "view_24";
			this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPreview.Location = new System.Drawing.Point(8, 563);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.btnPreview.ReadOnlyDisabled = false;
			this.btnPreview.Size = new System.Drawing.Size(95, 32);
			this.btnPreview.TabIndex = 5;
			this.btnPreview.Text = "Preview";
			this.btnPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPreview.UseVisualStyleBackColor = false;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// lblNoException
			// 
			this.lblNoException.AutoSize = true;
			this.lblNoException.Location = new System.Drawing.Point(15, 11);
			this.lblNoException.Name = "lblNoException";
			this.lblNoException.Size = new System.Drawing.Size(159, 13);
			this.lblNoException.TabIndex = 6;
			this.lblNoException.Text = "No Billing Exceptions Generated";
			// 
			// PanelProcessBillingPost
			// 
			this.Controls.Add(this.lblNoException);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPost);
			this.Controls.Add(this.cmbReport);
			this.Name = "PanelProcessBillingPost";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelProcessBillingPost_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Confirms the post, then runs it on a worker thread and shows a progress form. Afterwards
		/// it reads StatusClass.ReturnStatus: a negative code shows a message and stops, while zero
		/// or above moves on to the finish panel.
		/// </summary>
		private void btnPost_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to post this batch? This activity cannot be undone.","Post Billing?",
									MessageBoxButtons.YesNo,MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)==DialogResult.Yes)
			{
				int ReturnCode;
				//process the billing thread
				//-------------------------
				StatusClass.Stopped=0;
				// StatusClass.Stopped is reset to 0 before the thread starts, so the wait loop
				// below waits for this run instead of seeing an earlier one's flag.
				System.Threading.Thread objV = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(StatusClass.ProcessBillingPost));
				// The worker gets an int array: index 0 is the batch ID and index 1 is the bypass
				// flag.
				int[] args = new int[2];
				args[0]=this.ProcessBillingID;
				args[1]=0;	//0 = do not bypass final billing process check
				objV.Start((object)args);

				//Show Status form
				//-------------------------
				FormProcessBillingProgress frmStatus = new FormProcessBillingProgress(this.ProcessBillingID,2);
				frmStatus.StartPosition=FormStartPosition.CenterParent;
				frmStatus.Show(this.ParentForm);

				// Spins on the UI thread until the worker sets StatusClass.Stopped to a nonzero
				// value, refreshing the progress form through UpdateStatusSingle on each pass.
				while (StatusClass.Stopped==0)
				{
					frmStatus.UpdateStatusSingle();
				}

				frmStatus.Close();
				// The result is read only after Stopped changes, so it belongs to the finished
				// run.
				ReturnCode=StatusClass.ReturnStatus;
				objV.Abort();

				// The codes -900, -99 and -50 each show a specific message and stop. -2 offers to
				// take control. Any other negative code shows a generic error.
				if (ReturnCode < 0)
				{
					if (ReturnCode==-900)
					{
						MessageBox.Show("This billing run has already been processed.");
						return;
					}

					if (ReturnCode==-99)
					{
						MessageBox.Show("This billing run was not in a valid state for posting, please reprocess.");
						return;
					}

					if (ReturnCode==-50)
					{
						MessageBox.Show("Monthly Income must be processed for the month before Medicaid " + 
											"billing can be posted. If you have processed Monthly Income since processing " +
											"this batch you must re-process the batch to proceed.");
						return;
					}

					// Control is taken by rerunning the post with the bypass flag set. If that
					// second run returns any negative code, only "Error Posting Billing" is shown.
					if (ReturnCode==-2)
					{
						if (MessageBox.Show("Another User has control of this billing process. Do you want to assume control?",
									"Process Billing",
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button1)==DialogResult.Yes)
						{

							//process the billing thread
							//-------------------------
							StatusClass.Stopped=0;
							System.Threading.Thread objV2 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(StatusClass.ProcessBillingPost));
							// The same array is reused, so index 0 still holds this batch's ID.
							args[1]=1;	//1 = bypass final billing process check
							objV2.Start((object)args);

							//Show Status form
							//-------------------------
							FormProcessBillingProgress frmStatus2 = new FormProcessBillingProgress(this.ProcessBillingID,2);
							frmStatus2.StartPosition=FormStartPosition.CenterParent;
							frmStatus2.Show(this.ParentForm);

							while (StatusClass.Stopped==0)
							{
								frmStatus2.UpdateStatusSingle();
							}

							frmStatus2.Close();
							ReturnCode=StatusClass.ReturnStatus;
							objV2.Abort();
							if (ReturnCode < 0)
							{
								MessageBox.Show("Error Posting Billing");
								return;
							}
						}
						else
						{
							return;
						}
				
					}
					else
					{
						MessageBox.Show("Error Processing Billing");
						return;
					}
				}

				// Reached only when the post returned zero or more, either on the first run or
				// after taking control.
				PanelProcessBillingFinish objPanelProcessBillingFinish= new PanelProcessBillingFinish();
				objPanelProcessBillingFinish.Dock=DockStyle.Fill;
				this.Parent.Controls.Add(objPanelProcessBillingFinish);
				//Add Panel Info for Navigation
				//-------------------------
				ArrayList PanelList=(ArrayList)Cache.GetCacheObject("PanelList");

				//If there is an panel in that array - clear it out

				if (PanelList.Count > 0)
				{
					((Control)PanelList[0]).Visible=false;
					// The cached PanelList is treated as holding the active panel at index 0. That
					// panel is hidden and removed before the finish panel takes its place.
					PanelList.RemoveAt(0);
				}

				// The finish panel is registered before it is initialized. It receives
				// dsBillingEditReport, so it reuses the summary data already built here.
				PanelList.Add(objPanelProcessBillingFinish);

				//Initialize the Screen
				//-------------------------
				objPanelProcessBillingFinish.Initialize(this.ProcessBillingID,this.InsuranceName,
							this.BillingDate,this.ServiceEndDate,this.ParentPanel,
							this.dsBillingEditReport,this.CycleStartDate,this.ResidentName);
			}
		}

		private void cmbReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Passes the selected item's text, which is "Edit Report" or "Exception Report", to
			// SetupReport. Events raised while Initialize fills the combo are ignored there until
			// Initialized is true.
			this.SetupReport(this.cmbReport.Items[this.cmbReport.SelectedIndex].ToString());
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Hides and drops the panel at index 0 of PanelList, registers the parent panel in its
			// place, and calls the parent's Initialize.
			ArrayList PanelList=(ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible=false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(this.ParentPanel);
			this.ParentPanel.Initialize();
		}

		/// <summary>
		/// Builds BillingEditSummary from BillingEdit, merging runs of matching daily rows into one
		/// row with summed amounts. It also collects the distinct claim form IDs. It may run only
		/// once per dsBillingEdit, because adding a second table with the same name to a DataSet
		/// throws.
		/// </summary>
		public void BuildSummary()
		{
			Cursor.Current=Cursors.WaitCursor;
			DataTable objDataTable = new DataTable("BillingEditSummary");
			objDataTable.Columns.Add("ListPrice",Type.GetType("System.Decimal"));
			objDataTable.Columns.Add("AllowanceAmount",Type.GetType("System.Decimal"));
			objDataTable.Columns.Add("ResidentID",Type.GetType("System.String"));
			objDataTable.Columns.Add("EpisodeID",Type.GetType("System.Int32"));
			objDataTable.Columns.Add("EpisodeNumber",Type.GetType("System.String"));
			objDataTable.Columns.Add("ResidentName",Type.GetType("System.String"));
			objDataTable.Columns.Add("Location",Type.GetType("System.String"));
			objDataTable.Columns.Add("ServiceName",Type.GetType("System.String"));
			objDataTable.Columns.Add("ServiceStartDate",Type.GetType("System.DateTime"));
			objDataTable.Columns.Add("ServiceEndDate",Type.GetType("System.DateTime"));
			objDataTable.Columns.Add("ServiceQuantity",Type.GetType("System.Int32"));
			objDataTable.Columns.Add("LevelofCare",Type.GetType("System.String"));
			objDataTable.Columns.Add("CoinsAmount",Type.GetType("System.Decimal"));
			objDataTable.Columns.Add("NAMIAmount",Type.GetType("System.Decimal"));
			objDataTable.Columns.Add("Code1",Type.GetType("System.String"));
			objDataTable.Columns.Add("Code2",Type.GetType("System.String"));
			objDataTable.Columns.Add("SortOrder",Type.GetType("System.String"));
			objDataTable.Columns.Add("SortOrderName",Type.GetType("System.String"));
			objDataTable.Columns.Add("Gender",Type.GetType("System.String"));
			objDataTable.Columns.Add("DOB",Type.GetType("System.DateTime"));
			objDataTable.Columns.Add("PolicyNum",Type.GetType("System.String"));
			objDataTable.Columns.Add("ServiceID",Type.GetType("System.Int32"));
			objDataTable.Columns.Add("ChargeDays",Type.GetType("System.Int32"));
			objDataTable.Columns.Add("SummaryDate",Type.GetType("System.DateTime"));
			objDataTable.Columns.Add("PayorID",Type.GetType("System.Int32"));
			objDataTable.Columns.Add("LastServiceDate",Type.GetType("System.DateTime"));
			objDataTable.Columns.Add("PayorName",Type.GetType("System.String"));
			this.dsBillingEdit.Tables.Add(objDataTable);

			DataTable dtClaimForms = new DataTable("xClaimForm");
			dtClaimForms.Columns.Add("xClaimFormID",Type.GetType("System.Int32"));
			// The primary key lets Rows.Find skip claim form IDs already added. btnPreview_Click
			// later counts these distinct IDs.
			dtClaimForms.PrimaryKey= new DataColumn[1] {dtClaimForms.Columns["xClaimFormID"]};
			this.dsBillingEdit.Tables.Add(dtClaimForms);

			// The sort puts rows of the same payor, episode and service next to each other in date
			// order. The merge needs this because each row is compared only with the single open
			// group.
			DataView dvRead = new DataView(this.dsBillingEdit.Tables["BillingEdit"],"","PayorID, EpisodeID, ServiceID, ServiceName, ServiceDate",DataViewRowState.CurrentRows);
			// Becomes true once objNewDataRow holds an open group that has not yet been added to
			// the table. The check after the loop adds that last group.
			bool FirstTime=false;
			DataRow objNewDataRow=this.dsBillingEdit.Tables["BillingEditSummary"].NewRow();
			// ListPriceAmount, AllowanceAmount, Code1, Code2 and iPayPeriod hold the values of the
			// row that opened the group, and each later row is compared with them. AllowanceAmount
			// is kept net of NAMIAmount.
			decimal ListPriceAmount=0;
			decimal AllowanceAmount=0;
			string Code1="";
			string Code2="";
			int PayPeriod=0;
			int iPayPeriod=0;
			foreach (DataRowView dr in dvRead)
			{
				if (this.dsBillingEdit.Tables["xClaimForm"].Rows.Find((int)dr["xClaimFormID"])==null)
				{
					DataRow dtrClaimFormRow=this.dsBillingEdit.Tables["xClaimForm"].NewRow();
					dtrClaimFormRow["xClaimFormID"]=(int)dr["xClaimFormID"];
					this.dsBillingEdit.Tables["xClaimForm"].Rows.Add(dtrClaimFormRow);
				}

				// Only rows with xServiceID 1, 2 or 3, or ServiceID 15 to 18, can be merged. Every
				// other row becomes its own summary row.
				if ((int)dr["xServiceID"]==1 || (int)dr["xServiceID"]==2 || (int)dr["xServiceID"]==3
					|| (int)dr["ServiceID"]==15 || (int)dr["ServiceID"]==16 || (int)dr["ServiceID"]==17
					|| (int)dr["ServiceID"]==18)
				{
					DateTime ServiceDate=(DateTime)dr["ServiceDate"];
					// Both ends are inclusive. With CycleStartDate Mar 1 and ServiceEndDate Mar
					// 31: Feb 28 gives 1, Mar 15 gives 2, and Apr 1 gives 3. Rows in different pay
					// periods never merge.
					if (DateTime.Compare(ServiceDate,this.CycleStartDate) < 0)
					{
						PayPeriod=1;
					}
					else if (DateTime.Compare(ServiceDate,this.ServiceEndDate) > 0)
					{
						PayPeriod=3;
					}
					else
					{
						PayPeriod=2;
					}
					

					if (FirstTime)
					{
						DateTime ServiceEnd=(DateTime)objNewDataRow["ServiceEndDate"];
						// A row joins the open group when its keys match, it falls in the same
						// year and month as the group's end, and it is no later than end+1 day.
						// Example: rows Mar 1, 2 and 3 at ListPrice 100 give one row Mar 1 to Mar
						// 3 with ListPrice 300. With Mar 1 then Mar 3, Mar 2 < Mar 3, so a new row
						// starts; Mar 31 and Apr 1 split on the month.
						if ((int)objNewDataRow["EpisodeID"]==(int)dr["EpisodeID"]
							&& (int)objNewDataRow["ServiceID"]==(int)dr["ServiceID"]
							&& objNewDataRow["ServiceName"].ToString()==dr["ServiceName"].ToString()
							&& objNewDataRow["Location"].ToString()==dr["Location"].ToString()
							&& ServiceEnd.ToString("yyyy")==ServiceDate.ToString("yyyy")  
							&& ServiceEnd.ToString("MM")==ServiceDate.ToString("MM") 
							&& DateTime.Compare(ServiceEnd.AddDays(1),ServiceDate) >= 0
							&& ListPriceAmount==Convert.ToDecimal(dr["ListPrice"]) 
							&& AllowanceAmount==Convert.ToDecimal(dr["AllowanceAmount"])-Convert.ToDecimal(dr["NAMIAmount"])
							&& Code1==dr["Code1"].ToString()
							&& Code2==dr["Code2"].ToString()
							&& objNewDataRow["LevelofCare"].ToString()==dr["LevelofCare"].ToString() 
							&& PayPeriod==iPayPeriod 
							&& (int)objNewDataRow["PayorID"]==(int)dr["PayorID"])
						{
							// Day-type rows (xServiceID 2, 3 or 6) add one charge day per merged
							// row. For xServiceID 1 the quantities are summed instead.
							if ((int)dr["xServiceID"]==2 || (int)dr["xServiceID"]==3 || (int)dr["xServiceID"]==6)
							{
								objNewDataRow["ChargeDays"]=(int)objNewDataRow["ChargeDays"] + 1;
							}
							if ((int)dr["xServiceID"]==1)
							{
								objNewDataRow["ServiceQuantity"]=(int)objNewDataRow["ServiceQuantity"] + (int)dr["ServiceQuantity"];
							}
							// The group's end moves to this row's date and its amounts are summed.
							// Later rows are still compared with the opening row's per-row prices,
							// not with these totals.
							objNewDataRow["ServiceEndDate"]=(DateTime)dr["ServiceDate"];
							objNewDataRow["ListPrice"]=Convert.ToDecimal(objNewDataRow["ListPrice"]) + Convert.ToDecimal(dr["ListPrice"]);
							objNewDataRow["AllowanceAmount"]=Convert.ToDecimal(objNewDataRow["AllowanceAmount"]) + Convert.ToDecimal(dr["AllowanceAmount"]);
							objNewDataRow["CoinsAmount"]=Convert.ToDecimal(objNewDataRow["CoinsAmount"]) + Convert.ToDecimal(dr["CoinsAmount"]);
							objNewDataRow["NAMIAmount"]=Convert.ToDecimal(objNewDataRow["NAMIAmount"]) + Convert.ToDecimal(dr["NAMIAmount"]);
						}
						else
						{
							// Closes the open group, then opens a new one from this row, taking
							// the comparison values from it.
							this.dsBillingEdit.Tables["BillingEditSummary"].Rows.Add(objNewDataRow);
							objNewDataRow=this.dsBillingEdit.Tables["BillingEditSummary"].NewRow();
							FirstTime=true;
							ListPriceAmount=Convert.ToDecimal(dr["ListPrice"]);
							AllowanceAmount=Convert.ToDecimal(dr["AllowanceAmount"]) - Convert.ToDecimal(dr["NAMIAmount"]);
							iPayPeriod=PayPeriod;
							Code1=dr["Code1"].ToString();
							Code2=dr["Code2"].ToString();

							objNewDataRow["ListPrice"]=Convert.ToDecimal(dr["ListPrice"]);
							// The stored AllowanceAmount is gross, while the comparison value
							// above is net of NAMIAmount.
							objNewDataRow["AllowanceAmount"]=Convert.ToDecimal(dr["AllowanceAmount"]);
							objNewDataRow["ResidentID"]=dr["ResidentID"].ToString();
							objNewDataRow["EpisodeID"]=(int)dr["EpisodeID"];
							objNewDataRow["EpisodeNumber"]=dr["EpisodeNumber"].ToString();
							objNewDataRow["ResidentName"]=dr["ResidentName"].ToString();
							objNewDataRow["Location"]=dr["Location"].ToString();
							objNewDataRow["ServiceName"]=dr["ServiceName"].ToString();
							objNewDataRow["ServiceStartDate"]=(DateTime)dr["ServiceDate"];
							objNewDataRow["ServiceEndDate"]=(DateTime)dr["ServiceDate"];
							if ((int)dr["xServiceID"]==2 || (int)dr["xServiceID"]==3 || (int)dr["xServiceID"]==6)
							{
								objNewDataRow["ChargeDays"]=1;
							}
							if ((int)dr["xServiceID"]==1)
							{
								objNewDataRow["ServiceQuantity"]=(int)dr["ServiceQuantity"];
							}
							objNewDataRow["LevelofCare"]=dr["LevelofCare"].ToString();
							objNewDataRow["CoinsAmount"]=Convert.ToDecimal(dr["CoinsAmount"]);
							objNewDataRow["NAMIAmount"]=Convert.ToDecimal(dr["NAMIAmount"]);
							objNewDataRow["Code1"]=dr["Code1"].ToString();
							objNewDataRow["Code2"]=dr["Code2"].ToString();
							objNewDataRow["SortOrder"]=dr["SortOrder"].ToString();
							objNewDataRow["SortOrderName"]=dr["SortOrderName"].ToString();
							objNewDataRow["Gender"]=dr["Gender"].ToString();
							objNewDataRow["DOB"]=dr["DOB"];
							objNewDataRow["PolicyNum"]=dr["PolicyNum"].ToString();
							objNewDataRow["ServiceID"]=(int)dr["ServiceID"];
							objNewDataRow["SummaryDate"]=SummaryDate;
							objNewDataRow["LastServiceDate"]=ServiceEndDate;
							objNewDataRow["PayorID"]=dr["PayorID"];
							objNewDataRow["PayorName"]=dr["PayorName"];
						}
					}
					else
					{
						// The first mergeable row opens the first group.
						FirstTime=true;
						Code1=dr["Code1"].ToString();
						Code2=dr["Code2"].ToString();
						iPayPeriod=PayPeriod;
						ListPriceAmount=Convert.ToDecimal(dr["ListPrice"]);
						AllowanceAmount=Convert.ToDecimal(dr["AllowanceAmount"])-Convert.ToDecimal(dr["NAMIAmount"]);

						objNewDataRow["ListPrice"]=Convert.ToDecimal(dr["ListPrice"]);
						objNewDataRow["AllowanceAmount"]=Convert.ToDecimal(dr["AllowanceAmount"]);
						objNewDataRow["ResidentID"]=dr["ResidentID"].ToString();
						objNewDataRow["EpisodeID"]=(int)dr["EpisodeID"];
						objNewDataRow["EpisodeNumber"]=dr["EpisodeNumber"].ToString();
						objNewDataRow["ResidentName"]=dr["ResidentName"].ToString();
						objNewDataRow["Location"]=dr["Location"].ToString();
						objNewDataRow["ServiceName"]=dr["ServiceName"].ToString();
						objNewDataRow["ServiceStartDate"]=(DateTime)dr["ServiceDate"];
						objNewDataRow["ServiceEndDate"]=(DateTime)dr["ServiceDate"];
						if ((int)dr["xServiceID"]==2 || (int)dr["xServiceID"]==3 || (int)dr["xServiceID"]==6)
						{
							objNewDataRow["ChargeDays"]=1;
						}
						if ((int)dr["xServiceID"]==1)
						{
							objNewDataRow["ServiceQuantity"]=(int)dr["ServiceQuantity"];
						}
						objNewDataRow["LevelofCare"]=dr["LevelofCare"].ToString();
						objNewDataRow["CoinsAmount"]=Convert.ToDecimal(dr["CoinsAmount"]);
						objNewDataRow["NAMIAmount"]=Convert.ToDecimal(dr["NAMIAmount"]);
						objNewDataRow["Code1"]=dr["Code1"].ToString();
						objNewDataRow["Code2"]=dr["Code2"].ToString();
						objNewDataRow["SortOrder"]=dr["SortOrder"].ToString();
						objNewDataRow["SortOrderName"]=dr["SortOrderName"].ToString();
						objNewDataRow["Gender"]=dr["Gender"].ToString();
						objNewDataRow["DOB"]=dr["DOB"];
						objNewDataRow["PolicyNum"]=dr["PolicyNum"].ToString();
						objNewDataRow["ServiceID"]=(int)dr["ServiceID"];
						objNewDataRow["SummaryDate"]=SummaryDate;
						objNewDataRow["PayorID"]=dr["PayorID"];
						objNewDataRow["LastServiceDate"]=ServiceEndDate;
						objNewDataRow["PayorName"]=dr["PayorName"];
					}
				}
				else
				{
					// A non-mergeable row is added straight away and does not close the open
					// group. The open group's row is therefore added later and can come after this
					// one in the table.
					DataRow objDataRow=this.dsBillingEdit.Tables["BillingEditSummary"].NewRow();
					iPayPeriod=PayPeriod;
					objDataRow["ListPrice"]=Convert.ToDecimal(dr["ListPrice"]);
					objDataRow["AllowanceAmount"]=Convert.ToDecimal(dr["AllowanceAmount"]);
					objDataRow["ResidentID"]=dr["ResidentID"].ToString();
					objDataRow["EpisodeID"]=(int)dr["EpisodeID"];
					objDataRow["EpisodeNumber"]=dr["EpisodeNumber"].ToString();
					objDataRow["ResidentName"]=dr["ResidentName"].ToString();
					objDataRow["Location"]=dr["Location"].ToString();
					objDataRow["ServiceName"]=dr["ServiceName"].ToString();
					objDataRow["ServiceStartDate"]=(DateTime)dr["ServiceDate"];
					objDataRow["ServiceEndDate"]=(DateTime)dr["ServiceDate"];
					if ((int)dr["xServiceID"]==2 || (int)dr["xServiceID"]==3 || (int)dr["xServiceID"]==6)
					{
						objDataRow["ChargeDays"]=1;
					}
					if ((int)dr["xServiceID"]==1)
					{
						objDataRow["ServiceQuantity"]=(int)dr["ServiceQuantity"];
					}
					objDataRow["LevelofCare"]=dr["LevelofCare"].ToString();
					objDataRow["CoinsAmount"]=Convert.ToDecimal(dr["CoinsAmount"]);
					objDataRow["NAMIAmount"]=Convert.ToDecimal(dr["NAMIAmount"]);
					objDataRow["Code1"]=dr["Code1"].ToString();
					objDataRow["Code2"]=dr["Code2"].ToString();
					objDataRow["SortOrder"]=dr["SortOrder"].ToString();
					objDataRow["SortOrderName"]=dr["SortOrderName"].ToString();
					objDataRow["Gender"]=dr["Gender"].ToString();
					objDataRow["DOB"]=dr["DOB"];
					objDataRow["PolicyNum"]=dr["PolicyNum"].ToString();
					objDataRow["ServiceID"]=(int)dr["ServiceID"];
					objDataRow["SummaryDate"]=SummaryDate;
					objDataRow["PayorID"]=dr["PayorID"];
					objDataRow["LastServiceDate"]=ServiceEndDate;
					objDataRow["PayorName"]=dr["PayorName"];
					this.dsBillingEdit.Tables["BillingEditSummary"].Rows.Add(objDataRow); 
				}
			}
			// If no mergeable row was seen, the unused new row is never added to the table.
			if (FirstTime)
			{
				this.dsBillingEdit.Tables["BillingEditSummary"].Rows.Add(objNewDataRow);
			}

			Cursor.Current=Cursors.Default;
		}

		/// <summary>
		/// Works out a claim form ID and requests a server-built claim preview for this batch. With
		/// more than one distinct form, the user chooses one in a dialog. With none, Rows[0]
		/// throws, the catch leaves the ID at 0, and nothing happens.
		/// </summary>
		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			int xClaimFormID=0;
			if (this.dsBillingEdit.Tables["xClaimForm"].Rows.Count > 1)
			{
				//Select Claim FormSelect
				frmPreviewClaimSelect objClaimSelect = new frmPreviewClaimSelect();
				objClaimSelect.Initialize(this.dsBillingEdit.Tables["xClaimForm"]);
				objClaimSelect.StartPosition=FormStartPosition.CenterParent;
				objClaimSelect.ShowDialog(this.ParentForm);
				xClaimFormID=objClaimSelect.xClaimFormID;
			}
			else
			{
				try
				{
					xClaimFormID = (int)this.dsBillingEdit.Tables["xClaimForm"].Rows[0]["xClaimFormID"];
				}
				catch
				{
				}
			}

			// An ID of 0 or less, for example when no form was found or none came back from the
			// dialog, does nothing.
			if (xClaimFormID > 0)
			{
				DataRow[] drInsuranceSupport=((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["xClaimForm"].Select("xClaimFormID=" + xClaimFormID.ToString(),"",DataViewRowState.CurrentRows);
				// A claim form missing from the cached InsuranceSupport data is ignored without a
				// message.
				if (drInsuranceSupport.GetLength(0)>0)
				{
					// An xClaimFormPreviewID of zero or less marks a form that has no preview.
					if ((int)drInsuranceSupport[0]["xClaimFormPreviewID"] > 0)
					{
						Velreto.Server.Billing objBilling= new Velreto.Server.Billing();
						Cursor.Current=Cursors.WaitCursor;
						// This timeout is four times the one used for GetBillingEdit.
						objBilling.Timeout=1200000;
						string[] FileData = objBilling.PreviewClaim(this.ProcessBillingID,(int)drInsuranceSupport[0]["xClaimFormID"],
							drInsuranceSupport[0]["FunctionName"].ToString(),drInsuranceSupport[0]["ModuleName"].ToString(),
							drInsuranceSupport[0]["ClassName"].ToString(),
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
						Cursor.Current=Cursors.Default;
						// An empty array is treated as a failed preview.
						if (FileData.Length > 0)
						{
							Velreto.Client.FileInterface.FormFileDownload frmDownload = new Velreto.Client.FileInterface.FormFileDownload(FileData,false);
							// The download runs on its own thread while the modal dialog is shown,
							// and the thread is aborted once the dialog closes.
							System.Threading.Thread objV = new System.Threading.Thread(new System.Threading.ThreadStart(frmDownload.DownloadFile));
							objV.Start();
							frmDownload.StartPosition=FormStartPosition.CenterParent;
							frmDownload.ShowDialog(this.ParentForm);
							objV.Abort();
						}
						else
						{
							MessageBox.Show("Error Generating Preview Claim");
						}
					}
					else
					{
						MessageBox.Show("This Claim Form does not yet support the preview option.");
					}

				}
			}
		}

		private void PanelProcessBillingPost_VisibleChanged(object sender, System.EventArgs e)
		{
			// Hiding the panel disposes the current report. The empty catch covers the case where
			// no report was ever built, for example when Initialize returned early.
			if (!this.Visible)
			{
				try
				{
					this.objCurrentReport.Dispose();
				}
				catch
				{
				}

			}
		}
	}
}
