/*
 * Lets the user preview an imported pricing DataSet in a Crystal report and then post it or cancel
 * back to the parent panel. Initialize must run first: it checks access, fills the report list,
 * stores the DataSet and parent panel, and only then sets Initialized so that SetupReport will
 * build a report. SetupReport disposes the report currently bound to the viewer and binds a new
 * one, and the same field is disposed again when the control is hidden. Post and Cancel each hide
 * and remove the first entry of the cached "PanelList", then append and initialize the next panel.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Summary description for PanelImportPricingPost.
	/// </summary>
	public class PanelImportPricingPost : Velreto.Client.Common.CustomUserControl
	{
		private Velreto.Client.Common.CustomComboBox cmbReport;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.VelretoButton btnPost;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private DataSet dsData;
		/// <summary>
		/// Set by Initialize; Cancel returns to this panel, and Post reads its ImportType to choose
		/// the posting call.
		/// </summary>
		public PanelImportPricing ParentPanel;
		// Whether the Panel is initialized
		private bool Initialized;
		/// <summary>
		/// The report bound to the viewer, kept so it can be disposed before it is replaced or when
		/// the control is hidden; it is null until the first report is built.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objCurrentReport;
		private System.Windows.Forms.Label lblNoException;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor
		public PanelImportPricingPost()
		{
			InitializeComponent();
		}
		#endregion

		#region Authentication Routine
		public bool CheckEditMode()
		{
			return false;	// Don't want to prompt for password here since entry is not through this panel
		}
		#endregion

		#region Initialize
		public void Initialize(DataSet dsData, PanelImportPricing ParentPanel)
		{
			// Cleared first because setting SelectedIndex below raises SelectedIndexChanged, and
			// SetupReport ignores that call while this is false, so no report is built before
			// dsData is assigned.
			Initialized = false;

			// AuthenticationCheck
			if(((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("Import Ancillary Rates Post", "", 0, true)==(int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
			{
				// Returning here leaves dsData and ParentPanel at whatever values an earlier call
				// gave them.
				this.Visible = false;
				return;
			}
			this.cmbReport.Items.Clear();
			this.cmbReport.Items.Add("Edit Report"); 
			this.cmbReport.Items.Add("Error Report");
			this.cmbReport.SelectedIndex=0;

			this.dsData = dsData;
			this.ParentPanel = ParentPanel;
			//If ErrorInfo table has records then set defaults on errors.
			if(dsData.Tables["ErrorInfo"].Rows.Count>0)
			{
				// When ErrorInfo has rows, the error report is preselected; for example, 3 error
				// rows give index 1, so the "Error Report" branch below runs.
				this.cmbReport.SelectedIndex=1;
				lblNoException.Visible=false;
			}
			else
			{
				// With no errors the combo is hidden and the label, placed at nearly the same
				// spot, is shown instead, so only the edit report can be displayed.
				this.cmbReport.Visible=false;
				lblNoException.Visible=true;
			}
			Initialized=true;
			// The report is built here explicitly because the index changes above happened while
			// Initialized was false.
			if(this.cmbReport.SelectedIndex == 1)
			{
				this.SetupReport("Error Report");
			}
			else
			{
				this.SetupReport("Edit Report");
			}
			this.Visible = true;
		}
		#endregion

		#region Report Setup
		private void SetupReport(string ReportName)
		{
			if(Initialized)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				try
				{
					// This is needed else the next time around, Crystal has trouble loading datatables
					this.crystalReportViewer1.ReportSource = null;
					// On the first call objCurrentReport is null, and the empty catch swallows the
					// resulting exception.
					this.objCurrentReport.Dispose();
				}
				catch{}
				// Names must match the combo items exactly; any other name leaves the viewer
				// without a report source.
				switch(ReportName)
				{
					case "Edit Report":
						RptImportPricing OpenReport = new RptImportPricing();
						// Formula fields take Crystal formula text, so values are wrapped in
						// single quotes and embedded quotes are doubled, for example A'B becomes
						// 'A''B'.
						OpenReport.SetDataSource(this.dsData);
						((FormulaFieldDefinition)((FieldObject)OpenReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text= "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
						((FormulaFieldDefinition)((FieldObject)OpenReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text= "'Import Ancillary Rates Report'";
						((FormulaFieldDefinition)((FieldObject)OpenReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text= "'ADM351'";
						((FormulaFieldDefinition)((FieldObject)OpenReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text= "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
						// Kept so that the next SetupReport call, or hiding the control, can
						// dispose it.
						this.objCurrentReport=OpenReport;
						this.crystalReportViewer1.ReportSource=OpenReport;
						break;
					case "Error Report":
						RptImportPricingError OpenReportOther = new RptImportPricingError();
						OpenReportOther.SetDataSource(this.dsData);
						((FormulaFieldDefinition)((FieldObject)OpenReportOther.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text= "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
						((FormulaFieldDefinition)((FieldObject)OpenReportOther.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text= "'Import Ancillary Rates Error Report'";
						((FormulaFieldDefinition)((FieldObject)OpenReportOther.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text= "'ADM352'";
						((FormulaFieldDefinition)((FieldObject)OpenReportOther.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text= "'" + ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
						this.objCurrentReport=OpenReportOther;
						this.crystalReportViewer1.ReportSource=OpenReportOther;
						break;
					default:
						break;
				}
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}
		#endregion

		#region Dispose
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
			this.cmbReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReport.Location = new System.Drawing.Point(8, 8);
			this.cmbReport.Name = "cmbReport";
			this.cmbReport.Size = new System.Drawing.Size(216, 21);
			this.cmbReport.TabIndex = 0;
			this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 40);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 512);
			this.crystalReportViewer1.TabIndex = 1;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// btnPost
			// 
			this.btnPost.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.lblNoException.Location = new System.Drawing.Point(13, 11);
			this.lblNoException.Name = "lblNoException";
			this.lblNoException.Size = new System.Drawing.Size(196, 13);
			this.lblNoException.TabIndex = 7;
			this.lblNoException.Text = "No Import Pricing Exceptions Generated";
			// 
			// PanelImportPricingPost
			// 
			this.Controls.Add(this.lblNoException);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPost);
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.cmbReport);
			this.Name = "PanelImportPricingPost";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelImportPricingPost_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The first list entry is treated as the panel currently shown; it is hidden and
			// removed before the parent panel is appended and reinitialized.
			ArrayList pl = (ArrayList)Velreto.Client.Cache.GetCacheObject("PanelList");
			if(pl.Count>0)
			{
				((Control)pl[0]).Visible = false;
				pl.RemoveAt(0);
			}
			pl.Add(this.ParentPanel);
			this.ParentPanel.Initialize();
		}

		private void cmbReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The item text becomes the report name, so the combo items and the SetupReport cases
			// must stay in step.
			this.SetupReport(this.cmbReport.Items[this.cmbReport.SelectedIndex].ToString());
		}

		private void btnPost_Click(object sender, System.EventArgs e)
		{
			Velreto.Server.Maintenance vendor = new Velreto.Server.Maintenance();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// ImportType 2 uses the CSV posting call and any other value uses PostImportPrices;
			// both receive the org unit ID and a generated key from the cached SecurityContext.
			if(ParentPanel.ImportType != 2)
			{
				vendor.PostImportPrices(this.dsData, 
										((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, 
										((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			else
			{
				vendor.PostImportPricesCSV(this.dsData, 
												((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, 
												((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			PanelImportPricingFinish pe = new PanelImportPricingFinish();
			pe.Dock = DockStyle.Fill;
			// The finish panel joins the same container as this panel and then replaces this panel
			// as the first list entry.
			this.Parent.Controls.Add(pe);

			ArrayList pl = (ArrayList)Velreto.Client.Cache.GetCacheObject("PanelList");
			if(pl.Count>0)
			{
				((Control)pl[0]).Visible = false;
				pl.RemoveAt(0);
			}
			pl.Add(pe);
			// Initialized only after it is registered, receiving the same DataSet and this panel.
			pe.Initialize(this.dsData, this);
		}

		private void PanelImportPricingPost_VisibleChanged(object sender, System.EventArgs e)
		{
			// Hiding, including when Post or Cancel swaps this panel out, releases the current
			// report; the empty catch covers the case where no report was ever built.
			if(!this.Visible)
			{
				try
				{
					this.objCurrentReport.Dispose();
				}
				catch{}
			}
		}
	}
}
