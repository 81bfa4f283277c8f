/*
 * Previews a 1099-INT batch in a Crystal Reports viewer and then posts it or goes back. Initialize
 * checks access, loads the batch DataSet from the ResidentFund service and shows the error report
 * when error rows exist, otherwise the main report. SetupReport builds either report from that
 * same DataSet and fills its header formula fields from the batch row and the cached security
 * context. Post builds the output files, posts the batch and swaps in a finish panel through the
 * cached "PanelList". Cancel swaps the parent panel back in.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Web.Services.Protocols;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Velreto.Client.PrintDoc;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Client.Census;
using Velreto.Client.FileInterface;

namespace Velreto.Client.ResidentFund
{
    public class PanelProcess1099IntPost : System.Windows.Forms.UserControl
    {
        private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
        private CustomComboBox cmbReport;
        private VelretoButton btnPost;
        private VelretoButton btnCancel;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
				
		/// <summary>
		/// Batch id given to Initialize and reused by every service call in Post and by the finish
		/// panel.
		/// </summary>
		public int Process1099IntBatchID;
		public PanelProcess1099Int ParentPanel;

		/// <summary>
		/// Result of Process1099IntSelect. SetupReport reads table "BatchInfo" row 0, so that table
		/// needs at least one row. Initialize reads "1099IntError". The same DataSet is handed on
		/// to the finish panel.
		/// </summary>
		private System.Data.DataSet ds;
		/// <summary>
		/// Stays false while Initialize fills the combo box, so the SelectedIndex assignments there
		/// don't reach SetupReport through the change handler.
		/// </summary>
		private bool bInitialized;
		/// <summary>
		/// A value of 1 makes Post also build the electronic file; any other value builds only the
		/// paper file.
		/// </summary>
		private int iElecFile;
		private System.Windows.Forms.Label lblNoException;
		/// <summary>
		/// Report now in the viewer, kept so it can be disposed when replaced or when the panel is
		/// hidden.
		/// </summary>
		private ReportClass objCurrentReport;
				
		public PanelProcess1099IntPost()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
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

		public void Initialize(int BatchID, PanelProcess1099Int Parent, int iElecFile)
		{
			// A CheckAccess result above AccessLevel.READ_WRITE hides the panel and returns before
			// any data is loaded or any report is built.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("1099 Reporting Post","",0,true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}

            Cursor.Current = Cursors.WaitCursor;

			// Activiate security
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"1099 Reporting Post");

            // Cleared before the combo box items and index are set below, so those changes don't
            // trigger a report build through the change handler.
            bInitialized = false;

			Process1099IntBatchID = BatchID;
			ParentPanel = Parent;
			this.iElecFile = iElecFile;
	
			// Reports
			cmbReport.Items.Add("1099-INT Report");
			cmbReport.Items.Add("1099-INT Error Report");
			cmbReport.SelectedIndex = 0;

			Velreto.Server.ResidentFund svcResidentFund = new Velreto.Server.ResidentFund();

			ds = svcResidentFund.Process1099IntSelect(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// With error rows, the combo box is shown on the error report (index 1) and that
			// report is built here directly. Without them, a label takes the combo box's place and
			// only the main report can be shown.
			if(ds.Tables["1099IntError"].Rows.Count > 0)
			{
				lblNoException.Visible = false;
				cmbReport.Visible = true;
				cmbReport.SelectedIndex = 1;
				SetupReport("1099-INT Error Report");
			}
			else
			{
				lblNoException.Visible = true;
				cmbReport.Visible = false;
				SetupReport("1099-INT Report");
			}

			bInitialized = true;

			this.Visible = true;
            Cursor.Current = Cursors.Default;
		}

		private void SetupReport(string ReportName)
		{
			// Fixed en-US culture so the minimum interest amount is formatted the same on every
			// machine, e.g. 10 becomes "$10.00".
			NumberFormatInfo numberFormat = new CultureInfo("en-US",false).NumberFormat;
            
			// The viewer is detached before the old report is disposed. On the first call
			// objCurrentReport is still null, and the resulting exception is swallowed by the
			// empty catch.
			try 
			{
				viewer.ReportSource = null;
                objCurrentReport.Dispose();
			}
			catch
			{
			}
        
			// Chosen by the exact text of the combo item. An unmatched name leaves the viewer
			// empty.
			if(ReportName == "1099-INT Report")
			{
                Rpt1099Int objReport = new Rpt1099Int();

                // Formula text must be a Crystal string literal, so each value is wrapped in
                // single quotes and its own quotes are doubled, e.g. O'Neil becomes 'O''Neil'.
                objReport.SetDataSource(ds);

                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'1099-INT Report'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldYear"]).DataSource).Text = "'" + ds.Tables["BatchInfo"].Rows[0]["Year"].ToString() + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldFund"]).DataSource).Text = "'" + ds.Tables["BatchInfo"].Rows[0]["Fund"].ToString().Replace("'", "''") + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldMinimumInt"]).DataSource).Text = "'" + double.Parse(ds.Tables["BatchInfo"].Rows[0]["MinIntAmount"].ToString()).ToString("C",numberFormat) + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN457'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

                // Stored so the next SetupReport call or hiding the panel can dispose it.
                objCurrentReport = objReport;
				viewer.ReportSource = objReport;
			}
			else if(ReportName == "1099-INT Error Report")
			{
                // Same steps as the main report except for the report class, the report name text
                // and the report number.
                Rpt1099IntError objReport = new Rpt1099IntError();

                objReport.SetDataSource(ds);

                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'1099-INT Error Report'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldYear"]).DataSource).Text = "'" + ds.Tables["BatchInfo"].Rows[0]["Year"].ToString() + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldFund"]).DataSource).Text = "'" + ds.Tables["BatchInfo"].Rows[0]["Fund"].ToString().Replace("'", "''") + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldMinimumInt"]).DataSource).Text = "'" + double.Parse(ds.Tables["BatchInfo"].Rows[0]["MinIntAmount"].ToString()).ToString("C",numberFormat) + "'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN459'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

                objCurrentReport = objReport;
				viewer.ReportSource = objReport;
			}
		}

		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.cmbReport = new Velreto.Client.Common.CustomComboBox();
            this.btnPost = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.lblNoException = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // viewer
            // 
            this.viewer.ActiveViewIndex = -1;
            this.viewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.viewer.EnableDrillDown = false;
            this.viewer.Location = new System.Drawing.Point(8, 40);
            this.viewer.Name = "viewer";
            this.viewer.ShowCloseButton = false;
            this.viewer.ShowGroupTreeButton = false;
            this.viewer.ShowParameterPanelButton = false;
            this.viewer.ShowRefreshButton = false;
            this.viewer.Size = new System.Drawing.Size(784, 512);
            this.viewer.TabIndex = 0;
            this.viewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // cmbReport
            // 
            this.cmbReport.AccessibleName = "Report Type";
            this.cmbReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReport.Location = new System.Drawing.Point(8, 9);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new System.Drawing.Size(168, 21);
            this.cmbReport.TabIndex = 1;
            this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
            // 
            // btnPost
            // 
            this.btnPost.AccessibleName = "Post Button";
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 558);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnPost.ReadOnlyDisabled = false;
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
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 558);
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
            // lblNoException
            // 
            this.lblNoException.AutoSize = true;
            this.lblNoException.Location = new System.Drawing.Point(5, 12);
            this.lblNoException.Name = "lblNoException";
            this.lblNoException.Size = new System.Drawing.Size(104, 13);
            this.lblNoException.TabIndex = 10;
            this.lblNoException.Text = "No Errors Generated";
            // 
            // PanelProcess1099IntPost
            // 
            this.Controls.Add(this.lblNoException);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.cmbReport);
            this.Controls.Add(this.viewer);
            this.DoubleBuffered = true;
            this.Name = "PanelProcess1099IntPost";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelProcess1099IntPost_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void cmbReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Ignores index changes made during Initialize. Afterwards it rebuilds the report from
			// the selected item's text.
			if(bInitialized)
				SetupReport(cmbReport.Items[cmbReport.SelectedIndex].ToString());
		}


		public bool CheckEditMode()
		{
			return false;
		}

		private void btnPost_Click(object sender, System.EventArgs e)
		{
            Cursor.Current = Cursors.WaitCursor;

			Velreto.Server.ResidentFund svcResidentFund = new Velreto.Server.ResidentFund();

			DataView FacilityView = new DataView(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["FacilityAttribute"].Copy(),
				"FacilityID=" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(),"",DataViewRowState.CurrentRows);

			// The files are built before the batch is posted, and the paper file is built in every
			// case. No exception handling surrounds these calls, so if one fails, the calls after
			// it do not run.
			if(iElecFile == 1)
			{
				svcResidentFund.Build1099ElectronicFile(Process1099IntBatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			svcResidentFund.Build1099PaperFile(Process1099IntBatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			svcResidentFund.Process1099IntPost(Process1099IntBatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Entry 0 of the shared list is treated as the panel now shown. It is hidden and
			// removed, and then the replacement panel is appended.
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if(PanelList.Count > 0)
			{
				((System.Windows.Forms.Control)PanelList[0]).Visible = false;		
				PanelList.RemoveAt(0);
			}
		
			PanelProcess1099IntFinish newPanel = new PanelProcess1099IntFinish();
			newPanel.Dock = DockStyle.Fill;
			// Added to the same container as this panel and docked to fill it.
			this.Parent.Controls.Add(newPanel);
			PanelList.Add(newPanel);

			// The finish panel gets the already loaded DataSet, so it doesn't query the batch
			// again.
			newPanel.Initialize(ds, ParentPanel, Process1099IntBatchID);

            Cursor.Current = Cursors.Default;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Same swap as in Post, but the parent panel is put back and re-initialized instead of
			// a new panel being created. Hiding this panel disposes its report through
			// VisibleChanged.
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if(PanelList.Count > 0)
			{
				((System.Windows.Forms.Control)PanelList[0]).Visible = false;		
				PanelList.RemoveAt(0);
			}

			PanelList.Add(ParentPanel);

			ParentPanel.Initialize();	
		}

        // Used to Dispose of current report
        private void PanelProcess1099IntPost_VisibleChanged(object sender, EventArgs e)
        {
            // Disposes the report whenever the panel is hidden. If no report was built yet, the
            // null reference exception is swallowed.
            if (!Visible)
            {
                try
                {
                    objCurrentReport.Dispose();
                }
                catch
                {
                }
            }
        }

	}
}
