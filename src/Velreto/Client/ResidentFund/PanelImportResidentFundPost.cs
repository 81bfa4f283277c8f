/*
 * Shows two Crystal reports for an imported resident fund batch and lets the user post the batch
 * or go back. Initialize must run first: it checks access, stores the batch DataSet and parent
 * panel, and builds an edit report and an error report from that DataSet. It opens the error
 * report when ErrorInfo has rows. After that, the combo switches the viewer between the two
 * reports, Post sends the DataSet to the server and swaps in the finish panel, Cancel swaps the
 * parent panel back in, and hiding the panel disposes both reports.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

using Velreto.Client.Common;

namespace Velreto.Client.ResidentFund
{
	/// <summary>
	/// Summary description for PanelImportResidentFundPost.
	/// </summary>
	public class PanelImportResidentFundPost : CustomUserControl
	{
		private VelretoButton btnPost;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;
		private System.Data.DataSet dsData;
		private CustomComboBox cmbReport;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		public PanelImportResidentFund ParentPanel;
		/// <summary>
		/// Stays false while Initialize fills and preselects the combo, so the SelectedIndexChanged
		/// events raised there leave the viewer alone until both reports exist.
		/// </summary>
		private bool Initialized = false;
		/// <summary>
		/// Built in Initialize and disposed when the panel is hidden; combo index 1 shows this
		/// report, and any other index shows the edit report.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objErrorReport;
		private System.Windows.Forms.Label lblNoException;
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;

		public PanelImportResidentFundPost()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		#region Overrides
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbReport = new Velreto.Client.Common.CustomComboBox();
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnPost = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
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
			this.cmbReport.Size = new System.Drawing.Size(208, 21);
			this.cmbReport.TabIndex = 0;
			this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 38);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 520);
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
			this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPost.Location = new System.Drawing.Point(626, 564);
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
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(712, 564);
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
			this.lblNoException.Location = new System.Drawing.Point(5, 11);
			this.lblNoException.Name = "lblNoException";
			this.lblNoException.Size = new System.Drawing.Size(104, 13);
			this.lblNoException.TabIndex = 11;
			this.lblNoException.Text = "No Errors Generated";
			// 
			// PanelImportResidentFundPost
			// 
			this.Controls.Add(this.lblNoException);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPost);
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.cmbReport);
			this.Name = "PanelImportResidentFundPost";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelImportResidentFundPost_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Always returns false; this panel keeps no edit state.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// The DataSet needs BatchInfo, DetailInfo and ErrorInfo tables, and BatchInfo needs at
		/// least one row because BatchDate is read from row 0. Without access, the panel is hidden
		/// and nothing else is set up.
		/// </summary>
		public void Initialize(DataSet dsData, PanelImportResidentFund ParentPanel)
		{
			Initialized = false;
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Import Resident Fund Post", "", 0, true) == (int)AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}
			Cursor.Current = Cursors.WaitCursor;

			// Item order matters: index 0 is the edit report and index 1 is the error report,
			// which is what cmbReport_SelectedIndexChanged relies on.
			cmbReport.Items.Clear();
			cmbReport.Items.Add("Edit Report");
			cmbReport.Items.Add("Error Report");
			cmbReport.SelectedIndex = 0;

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Import Resident Fund Post");
            
			this.dsData = dsData;
			this.ParentPanel = ParentPanel;

			// Report 1, Edit
			RptImportResidentFund objEdit = new RptImportResidentFund();
			((FormulaFieldDefinition)((FieldObject)objEdit.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)objEdit.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource).Text = "'" + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)objEdit.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Import Resident Fund Batch Report'";
			((FormulaFieldDefinition)((FieldObject)objEdit.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN455'";
			((FormulaFieldDefinition)((FieldObject)objEdit.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			// The formula texts above are quoted string literals, so single quotes in names are
			// doubled: A'B becomes 'A''B'. The edit report gets its two tables bound one by one.
			objEdit.Database.Tables["BatchInfo"].SetDataSource(dsData.Tables["BatchInfo"]);
			objEdit.Database.Tables["DetailInfo"].SetDataSource(dsData.Tables["DetailInfo"]);
			objEditReport = objEdit;
		

			// Report 2, Error
			RptImportResidentFundError objError = new RptImportResidentFundError();
			((FormulaFieldDefinition)((FieldObject)objError.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)objError.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource).Text = "'" + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)objError.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Import Resident Fund Error Report'";
			((FormulaFieldDefinition)((FieldObject)objError.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN456'";
			((FormulaFieldDefinition)((FieldObject)objError.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			// The error report takes the whole DataSet instead of single tables.
			objError.SetDataSource(dsData);
			objErrorReport = objError;

			// Setting SelectedIndex to 1 here changes nothing in the viewer, because Initialized
			// is still false, so the source is assigned directly.
			if (dsData.Tables["ErrorInfo"].Rows.Count > 0)
			{
				lblNoException.Visible = false;
				cmbReport.Visible = true;
				cmbReport.SelectedIndex = 1;
				crystalReportViewer1.ReportSource = objErrorReport;
			}
			else
			{
				lblNoException.Visible = true;
				cmbReport.Visible = true;
				crystalReportViewer1.ReportSource = objEditReport;
			}
			this.Visible = true;
			Initialized = true;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// PanelList is a shared cached list whose first entry counts as the panel on screen: that
		/// entry is hidden and removed, then the parent takes its place and is re-initialized.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ArrayList objArray = (ArrayList)Cache.GetCacheObject("PanelList");
			if ( objArray.Count > 0 )
			{
				((Control)objArray[0]).Visible = false;
				objArray.RemoveAt(0);
			}
			objArray.Add(ParentPanel);
			ParentPanel.Initialize();
		}

		private void cmbReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Initialized)
			{
				if (cmbReport.SelectedIndex == 1)
					crystalReportViewer1.ReportSource = objErrorReport;
				else
					crystalReportViewer1.ReportSource = objEditReport;
			}
		}

		/// <summary>
		/// The DataSet goes through TZProcessDataSet before the server post. The finish panel is
		/// then added to this panel's container, swapped into PanelList the same way Cancel does
		/// it, and given the same DataSet and this panel.
		/// </summary>
		private void btnPost_Click(object sender, System.EventArgs e)
		{
			Velreto.Server.ResidentFund rfServer = new Velreto.Server.ResidentFund();
			Cursor.Current = Cursors.WaitCursor;
			CommonFunctions.TZProcessDataSet(dsData, "server", "server");
			rfServer.PostImportResidentFund(dsData, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Cursor.Current = Cursors.Default;
			PanelImportResidentFundFinish objPanel = new PanelImportResidentFundFinish();
			objPanel.Size = new Size(800, 600);
			objPanel.Location = new Point(180, 92);
			this.Parent.Controls.Add(objPanel);
			ArrayList al = (ArrayList)Cache.GetCacheObject("PanelList");
			if (al.Count > 0)
			{
				((Control)al[0]).Visible = false;
				al.RemoveAt(0);
			}
			al.Add(objPanel);
			objPanel.Initialize(dsData, this);
		}

		/// <summary>
		/// Reports are disposed only on hiding. Each Dispose has its own catch, so a failure on one
		/// report, or one never built, does not skip the other or escape the handler.
		/// </summary>
		private void PanelImportResidentFundPost_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.Visible)
			{
				try
				{
					// Dispose reports
					objEditReport.Dispose();
				}
				catch {}
				try
				{
					objErrorReport.Dispose();
				}
				catch {}
			}
		}
	}
}
