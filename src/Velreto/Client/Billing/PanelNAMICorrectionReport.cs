/*
 * Shows a Crystal Reports view of monthly income corrections for the current client episode,
 * inside a panel that takes the place of a parent panel. Initialize must run first: it checks
 * access, binds a caller-supplied DataSet to a new report and fills the report's header formula
 * fields from the cached security and client contexts. The GO button asks the server again for the
 * chosen date range and rebinds the same report object. Finish swaps the parent panel back in
 * through the cached panel list. Hiding this panel disposes the report, so Initialize must run
 * again before GO is used.
 */
using System;
using System.Collections;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.Billing
{
	public class PanelNAMICorrectionReport : CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private VelretoButton btnFinish;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private DateTimePickerCustom dtpcBeginDate;
		private DateTimePickerCustom dtpcEndDate;
		private VelretoButton btnGo;
		/// <summary>
		/// Panel restored by Finish; it is stored by Initialize before the access check, so Finish
		/// works even when access is denied.
		/// </summary>
		private PanelNAMICorrection ParentPanel;
		/// <summary>
		/// One report instance shared by Initialize, btnGo_Click and the hide handler; it stays
		/// null until Initialize gets past the access check.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelNAMICorrectionReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Always returns false.
        /// </summary>
        public Boolean CheckEditMode()
        {
            return false;
        }

        public void Initialize(DateTime NAMIDate, System.Data.DataSet dsData, PanelNAMICorrection ParentPanel)
		{
            // Both pickers start on the same day, written as month/day/four-digit year, which
            // btnGo_Click later reads back with DateTime.Parse.
            dtpcBeginDate.Text = NAMIDate.ToString("MM/dd/yyyy");
            dtpcEndDate.Text = NAMIDate.ToString("MM/dd/yyyy");
			this.ParentPanel = ParentPanel;
            // With no access the panel is hidden and the method returns before any report is
            // built, so objEditReport keeps its earlier value.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Monthly Income Corrections Report", "",0,true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
            {
				this.Visible = false;
				return;
			}

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            objEditReport = new RptNAMICorrection();
			// The DataSet is bound first. The header formulas are then set to quoted string
			// literals, with single quotes in the organization and user names doubled, so A'B
			// becomes 'A''B'.
			objEditReport.SetDataSource(dsData);      
        
            (((CrystalDecisions.CrystalReports.Engine.FieldObject)objEditReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            (((CrystalDecisions.CrystalReports.Engine.FieldObject)objEditReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
            (((CrystalDecisions.CrystalReports.Engine.FieldObject)objEditReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = "'Monthly Income Report'";
             (((CrystalDecisions.CrystalReports.Engine.FieldObject)objEditReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = "'FIN264'";

            // Unlike the names above, the resident name parts have single quotes removed rather
            // than doubled, and are joined as Last , First Middle.
            ClientContext objContext = Cache.GetCacheObject("ClientContext") as ClientContext;
            (((CrystalDecisions.CrystalReports.Engine.FieldObject)objEditReport.ReportDefinition.ReportObjects["fldEpisodeNum"]).DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = "'" + objContext.EpisodeNumber + "'";
            (((CrystalDecisions.CrystalReports.Engine.FieldObject)objEditReport.ReportDefinition.ReportObjects["fldResidentNum"]).DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = "'" + objContext.ClientNumber + "'";
            (((CrystalDecisions.CrystalReports.Engine.FieldObject)objEditReport.ReportDefinition.ReportObjects["fldResidentName"]).DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = "'" + objContext.LastName.Replace("'", "") + " , " + objContext.FirstName.Replace("'", "") + " " + objContext.MiddleName.Replace("'", "") + "'";
            (((CrystalDecisions.CrystalReports.Engine.FieldObject)objEditReport.ReportDefinition.ReportObjects["fldResidentGender"]).DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = "'" + objContext.Gender + "'";
            (((CrystalDecisions.CrystalReports.Engine.FieldObject)objEditReport.ReportDefinition.ReportObjects["fldResidentDOB"]).DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = "'" + ((DateTime)objContext.DOB).ToString("MM/dd/yyyy") + "'";

			// Security rules are applied to the child controls only after the report has been
			// assigned to the viewer.
			crystalReportViewer1.ReportSource = objEditReport;
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Monthly Income Corrections Report");

			this.Visible = true;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      
		}
	


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btnFinish = new Velreto.Client.Common.VelretoButton();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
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
            this.crystalReportViewer1.Location = new System.Drawing.Point(8, 60);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowParameterPanelButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(784, 503);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // btnFinish
            // 
            this.btnFinish.AccessibleName = "Finish Button";
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinish.Icon = "";
            this.btnFinish.Location = new System.Drawing.Point(717, 564);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 1;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.AccessibleName = "";
            this.dtpcBeginDate.Location = new System.Drawing.Point(8, 30);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new System.Drawing.Size(104, 24);
            this.dtpcBeginDate.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Begin Date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(129, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "End Date";
            // 
            // dtpcEndDate
            // 
            this.dtpcEndDate.AccessibleName = "";
            this.dtpcEndDate.Location = new System.Drawing.Point(132, 30);
            this.dtpcEndDate.LowCalendar = 0;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new System.Drawing.Size(104, 24);
            this.dtpcEndDate.TabIndex = 12;
            // 
            // btnGo
            // 
            this.btnGo.AccessibleName = "Go Button";
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "go_24";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(242, 22);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.btnGo.Size = new System.Drawing.Size(80, 32);
            this.btnGo.TabIndex = 14;
            this.btnGo.Text = "GO";
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // PanelNAMICorrectionReport
            // 
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.dtpcEndDate);
            this.Controls.Add(this.dtpcBeginDate);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Name = "PanelNAMICorrectionReport";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelNAMICorrectionReport_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			// If the list has entries, the first one is hidden and removed before the parent is
			// appended. If the list is empty, the parent is only appended and shown.
			ArrayList objPanelList = ((ArrayList)Cache.GetCacheObject("PanelList"));
			if(objPanelList.Count > 0)
			{
				(objPanelList[0] as System.Windows.Forms.Control).Visible = false;
				objPanelList.RemoveAt(0);
			}
			objPanelList.Add(this.ParentPanel);
			this.ParentPanel.Visible = true;
		}

		private void PanelNAMICorrectionReport_VisibleChanged(object sender, System.EventArgs e)
		{
            // Initialize sets Visible to false when access is denied, which can happen before any
            // report exists. The empty catch absorbs the failed Dispose in that case.
            if (this.Visible == false)
            {
                try
                {
                    objEditReport.Dispose();
                }
                catch { }
            }
		}

		private Boolean IsValid()
		{
			// Messages are gathered rather than returned early, so one message box lists the
			// problems with both dates. Empty text is reported as required; non-empty text is
			// checked with CheckValidDate.
			String strErrorMsg = "";
            if (dtpcBeginDate.Text.Length > 0)
			{
                if (dtpcBeginDate.CheckValidDate() == false)
                {
					strErrorMsg += "Invalid Begin Date\r\n";
				}
			}
			else
				strErrorMsg = strErrorMsg + "Begin Date required\r\n";

            if (dtpcEndDate.Text.Length > 0)
			{
                if (dtpcEndDate.CheckValidDate() == false)
                {
					strErrorMsg += "Invalid End Date\r\n";
				}
			}
			else
				strErrorMsg = strErrorMsg + "End Date required\r\n";

			if(strErrorMsg.Length>0)
			{
				System.Windows.Forms.MessageBox.Show(strErrorMsg);
				return false;
			}
			return true;
		}

		private void btnGo_Click(object sender, System.EventArgs e)
		{
            if (this.IsValid())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                Velreto.ServerProxy.Billing objBilling = new Velreto.Server.Billing();
                // The picker text is parsed and marked with Unspecified kind. The query is scoped
                // to the cached episode ID and passes a key generated by the security context.
                System.Data.DataSet dsData = objBilling.NAMICorrectionSelect(DateTime.SpecifyKind(DateTime.Parse(dtpcBeginDate.Text), DateTimeKind.Unspecified), DateTime.SpecifyKind(DateTime.Parse(dtpcEndDate.Text), DateTimeKind.Unspecified), (Cache.GetCacheObject("ClientContext") as ClientContext).EpisodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Rebinding the existing report keeps the header formulas set in Initialize;
                // RefreshReport then redraws the viewer with the new rows.
                objEditReport.SetDataSource(dsData);  
                crystalReportViewer1.RefreshReport();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}	
		}

	}
}
