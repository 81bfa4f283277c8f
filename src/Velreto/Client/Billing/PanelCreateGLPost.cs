/*
 * Shows a preview of a GL batch before it is posted. Initialize loads the batch from the billing
 * server, using the resident-fund call when ProcessType is 1 and the billing call otherwise, and
 * binds an edit report and an error report to the same DataSet. It opens on the error report when
 * the batch has errors. Post sends the batch to the server and replaces this panel with a finish
 * panel in the cached "PanelList". Cancel returns to ParentPanel. Both reports are disposed
 * whenever the panel is hidden.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Summary description for PanelCreateGLPost.
	/// </summary>
	public class PanelCreateGLPost : Velreto.Client.Common.CustomUserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Batch id passed to the server select call in Initialize and to the post call in PostMe.
		/// </summary>
		private int ProcessGLID;
		/// <summary>
		/// A value of 1 chooses the resident-fund select call and reports, and any other value
		/// chooses the billing ones. It is also handed on to the finish panel.
		/// </summary>
		private int ProcessType;
		/// <summary>
		/// Panel that is shown again and reinitialized on Cancel or after a failed post.
		/// </summary>
		public PanelCreateGL ParentPanel;
		private Velreto.Client.Common.VelretoButton btnPost;
		private Velreto.Client.Common.VelretoButton btnCancel;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.CustomComboBox cmbReport;
		private System.Data.DataSet dsData;
		private CrystalDecisions.CrystalReports.Engine.ReportClass objErrorReport;
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;
		/// <summary>
		/// Guards cmbReport_SelectedIndexChanged. Initialize changes SelectedIndex while it builds
		/// the reports, and those changes must not swap the viewer source before both reports
		/// exist.
		/// </summary>
		private bool Initialized = false;
		private System.Windows.Forms.Label lblNoException;
		private DateTime CycleStart;
		/// <summary>
		/// Only a value of 1 makes Post ask for confirmation. Initialize does not reset it, so if
		/// its read fails the field keeps its earlier value, which is 0 on first use.
		/// </summary>
		private int ParentRevCodeCoinsurance = 0;

		public PanelCreateGLPost()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Always returns false, whatever the panel state.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Has to run each time the panel is shown for a batch, because it rebuilds the reports
		/// that the VisibleChanged handler disposed.
		/// </summary>
		public void Initialize(int ProcessGLID
			, int ProcessType
			, PanelCreateGL ParentPanel
			, DateTime CycleStart)
		{
			// Cleared first so the SelectedIndex changes below leave the viewer alone until setup
			// finishes.
			Initialized = false;
			this.ProcessGLID = ProcessGLID;
			this.ProcessType = ProcessType;
			this.ParentPanel = ParentPanel;
			this.CycleStart = CycleStart;

			// The item order matters: cmbReport_SelectedIndexChanged treats index 1 as the error
			// report and anything else as the edit report.
			cmbReport.Items.Clear();
			cmbReport.Items.Add("Edit Report");
			cmbReport.Items.Add("Error Report");
			cmbReport.SelectedIndex = 0;

			// Without access the panel hides itself and returns before any data is loaded, and
			// Initialized stays false.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(
				"Create GL Post",
				"",
				0,
				true) == (int)AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;

			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			// The web service timeout is 20 × 60 × 1000 = 1,200,000 ms, which is 20 minutes.
			objBilling.Timeout = 20 * 60 * 1000;

            if (ProcessType == 1)
			{
				dsData = objBilling.GLBatchRFSelect(ProcessGLID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				try
				{
					// The empty catch leaves the field unchanged when BatchInfo has no rows, the
					// column is missing or the value can't be converted.
					ParentRevCodeCoinsurance = Convert.ToInt32(dsData.Tables["BatchInfo"].Rows[0]["ParentRevCodeCoinsurance"]);
				}
				catch
				{
				}

				// Adds a SummaryDate column and sets it to CycleStart on every detail row. The
				// server data carries no such column, so the reports read the date from here.
				dsData.Tables["DetailInfo"].Columns.Add(new DataColumn("SummaryDate", typeof(DateTime)));

				foreach(DataRow R in dsData.Tables["DetailInfo"].Rows)
				{
					R["SummaryDate"] = CycleStart;
				}

                RptGLRFEdit objReport;
                RptGLRFError objReport2;

				// Each formula text is a single-quoted report string literal. Single quotes inside
				// the names are doubled so they don't end the literal early, so "St. Mary's"
				// becomes 'St. Mary''s'. The end date comes from the GLDate of the first BatchInfo
				// row, formatted as MM/dd/yyyy.
				objReport = new RptGLRFEdit();

				((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["GLDate"]).ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'GL Resident Fund Batch Edit Report'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN362'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + CycleStart.ToString("MM/dd/yyyy") + "'";

				// The main report and its first subreport are both bound to the same DataSet, so
				// both read the SummaryDate column added above.
				objReport.SetDataSource(dsData);
				objReport.Subreports[0].SetDataSource(dsData);

				this.objEditReport = objReport;

                // The error report gets the same header formulas except fldBeginDate.
                objReport2 = new RptGLRFError();

				((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["GLDate"]).ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'GL Resident Fund Batch Error Report'";
                ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN364'";
                ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

				objReport2.SetDataSource(dsData);

				this.objErrorReport = objReport2;
			}
			else
			{
				// Billing branch: the same steps as the resident-fund branch, but with the billing
				// select call and billing report classes.
				dsData = objBilling.GLBatchBillingSelect(ProcessGLID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				try
				{
					ParentRevCodeCoinsurance = Convert.ToInt32(dsData.Tables["BatchInfo"].Rows[0]["ParentRevCodeCoinsurance"]);
				}
				catch
				{
				}

				dsData.Tables["DetailInfo"].Columns.Add(new DataColumn("SummaryDate", typeof(DateTime)));


				foreach(DataRow R in dsData.Tables["DetailInfo"].Rows)
				{
					R["SummaryDate"] = CycleStart;
				}

                RptGLBillingEdit objReport = new RptGLBillingEdit();

				((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["GLDate"]).ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'GL Billing Batch Edit Report'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN359'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + CycleStart.ToString("MM/dd/yyyy") + "'";

				objReport.SetDataSource(dsData);
				objReport.Subreports[0].SetDataSource(dsData);

				this.objEditReport = objReport;

                RptGLBillingError objReport2 = new RptGLBillingError();

				((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["GLDate"]).ToString("MM/dd/yyyy") + "'";
                ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'GL Billing Batch Error Report'";
                ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN361'";
                ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

				objReport2.SetDataSource(dsData);

				this.objErrorReport = objReport2;
			}
			
			// Picks the first report to show. When ErrorInfo has rows, the selector is shown and
			// set to the error report. Setting SelectedIndex still fires the handler, but
			// Initialized is false, so the viewer source is assigned directly. When there are no
			// errors, the selector is hidden, the "No GL Errors Generated" label is shown and only
			// the edit report can be viewed.
			if(dsData.Tables["ErrorInfo"].Rows.Count > 0)
			{
				lblNoException.Visible = false;

				cmbReport.Visible = true;
				cmbReport.SelectedIndex = 1;

				this.crystalReportViewer1.ReportSource = objErrorReport;
			}
			else
			{
				lblNoException.Visible = true;
				cmbReport.Visible = false;

				this.crystalReportViewer1.ReportSource = objEditReport;
			}

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Create GL Post");
			// Visible is set before Initialized becomes true. Setting it to true does not trigger
			// the disposal in the VisibleChanged handler.
			this.Visible = true;
			Initialized = true;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            this.btnPost = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.cmbReport = new Velreto.Client.Common.CustomComboBox();
            this.lblNoException = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnPost
            // 
            this.btnPost.AccessibleName = "Post Button";
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 562);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnPost.ReadOnlyDisabled = false;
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
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 562);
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(784, 516);
            this.crystalReportViewer1.TabIndex = 2;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // cmbReport
            // 
            this.cmbReport.AccessibleName = "Report Type";
            this.cmbReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReport.Location = new System.Drawing.Point(8, 8);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new System.Drawing.Size(216, 21);
            this.cmbReport.TabIndex = 3;
            this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
            // 
            // lblNoException
            // 
            this.lblNoException.AutoSize = true;
            this.lblNoException.Location = new System.Drawing.Point(5, 16);
            this.lblNoException.Name = "lblNoException";
            this.lblNoException.Size = new System.Drawing.Size(121, 13);
            this.lblNoException.TabIndex = 9;
            this.lblNoException.Text = "No GL Errors Generated";
            // 
            // PanelCreateGLPost
            // 
            this.Controls.Add(this.lblNoException);
            this.Controls.Add(this.cmbReport);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPost);
            this.Name = "PanelCreateGLPost";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelCreateGLPost_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Index 0 of the cached PanelList is treated as the panel on screen. It is hidden, which
		/// disposes this panel's reports through VisibleChanged, and then removed. The parent is
		/// appended to the list and reinitialized. An empty list skips the hide step.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ArrayList objPanelList = (ArrayList)Cache.GetCacheObject("PanelList");

			if(objPanelList.Count>0)
			{
				((Control)objPanelList[0]).Visible = false;
				objPanelList.RemoveAt(0);
			}
						
			objPanelList.Add(ParentPanel);
			ParentPanel.Initialize();
		}

		/// <summary>
		/// Does nothing until Initialize has finished. Index 1 shows the error report, and any
		/// other index shows the edit report.
		/// </summary>
		private void cmbReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Initialized)
			{
				if(cmbReport.SelectedIndex == 1)
				{
					this.crystalReportViewer1.ReportSource = this.objErrorReport;
				}
				else
				{
					this.crystalReportViewer1.ReportSource = this.objEditReport;
				}
			}
		}

		/// <summary>
		/// A negative result from the post call shows a message and then takes the same path as
		/// Cancel. Zero or a positive result opens the finish panel.
		/// </summary>
		private void PostMe()
		{
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			Cursor.Current = Cursors.WaitCursor;

			// Same 20-minute timeout as the select calls in Initialize.
			objBilling.Timeout = 20*60*1000;
			int Result = objBilling.GLPostBatch(ProcessGLID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			Cursor.Current = Cursors.Default;

			if(Result<0)
			{
				MessageBox.Show("Error Posting Batch, Please try again");
				btnCancel_Click(this, new EventArgs());
				return;
			}

			PanelCreateGLFinish PanelCreateGLFinish1 = new PanelCreateGLFinish();
			PanelCreateGLFinish1.Dock = DockStyle.Fill;

			// The finish panel is added to this panel's own parent, so this control must already
			// be placed in a container.
			this.Parent.Controls.Add(PanelCreateGLFinish1);
			ArrayList objPanelList = (ArrayList)Cache.GetCacheObject("PanelList");

			if(objPanelList.Count>0)
			{
				((Control)objPanelList[0]).Visible = false;
				objPanelList.RemoveAt(0);
			}

			// The same swap as in Cancel: the panel at index 0 is hidden and removed, and the
			// finish panel is appended. The finish panel is given the loaded DataSet, this panel
			// and CycleStart.
			objPanelList.Add(PanelCreateGLFinish1);
			PanelCreateGLFinish1.Initialize(ProcessType, dsData, this, CycleStart);
		}

		private void btnPost_Click(object sender, System.EventArgs e)
		{
			// A value of 1 needs a Yes answer before posting, and No leaves the batch unposted.
			// Any other value posts straight away.
			if(ParentRevCodeCoinsurance == 1)
			{
				if(MessageBox.Show("Use Parent GL Revenue Account for Coinsurance is enabled for this facility, verify the bed charges are correctly mapped/billed because these changes cannot be undone. Continue to post GL?","Continue?",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.PostMe();
				}
			}
			else
			{
				this.PostMe();
			}
		}

		/// <summary>
		/// Runs when the panel is hidden by Cancel, by a post, or by the access check in
		/// Initialize. Each Dispose has its own empty catch, so a failure on one report, such as a
		/// report that was never created, does not stop disposal of the other.
		/// </summary>
		private void PanelCreateGLPost_VisibleChanged(object sender, System.EventArgs e)
		{
			if(this.Visible == false)
			{
				try
				{
					objEditReport.Dispose();
				}
				catch
				{
				}

				try
				{
					objErrorReport.Dispose();
				}
				catch
				{
				}
			}
		}
	}
}
