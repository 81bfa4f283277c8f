using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Import Ancillary Charges, last step: the posted batch's report (the rows the post panel sent);
	/// Finish goes back to the import panel for the next file.
	/// </summary>
	public class PanelImportChargeFinish : CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private VelretoButton btnFinish;
		private PanelImportChargePost ParentPanel;
		private ReportClass objReport;

		public PanelImportChargeFinish()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(DataSet dsData, PanelImportChargePost ParentPanel, int FileType)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (sContext.CheckAccess("Import Ancillary Charges Finish", "", 0, true) == (int)AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}
			this.ParentPanel = ParentPanel;
			objReport = FileType == 0 ? (ReportClass)new RptImportCharge() : new RptAncillaryReversal();
			objReport.ReportDefinition.ReportObjects["fldFacility"].DataSource.Text = "'" + sContext.OrgUnitName + "'";
			objReport.ReportDefinition.ReportObjects["fldReportName"].DataSource.Text = FileType == 0 ? "'Import Charges Post Report'" : "'Ancillary Reversal Post Report'";
			objReport.ReportDefinition.ReportObjects["fldReportNum"].DataSource.Text = FileType == 0 ? "'FIN156'" : "'FIN164'";
			objReport.ReportDefinition.ReportObjects["fldUsername"].DataSource.Text = "'" + sContext.UserName + "'";
			objReport.SetDataSource(dsData);
			crystalReportViewer1.ReportSource = objReport;
			sContext.SetPanelSecurity(this.Controls, "Import Ancillary Charges Finish");
			this.Visible = true;
		}

		private void btnFinish_Click(object sender, EventArgs e)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(ParentPanel.ParentPanel);
			ParentPanel.ParentPanel.Initialize();
		}

		private void PanelImportChargeFinish_VisibleChanged(object sender, EventArgs e)
		{
			if (!Visible)
			{
				try { objReport.Dispose(); }
				catch { }
			}
		}

		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnFinish = new VelretoButton();
			this.SuspendLayout();
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new Point(8, 8);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new Size(784, 548);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			this.btnFinish.AccessibleName = "Finish Button";
			this.btnFinish.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnFinish.BackColor = SystemColors.ButtonFace;
			this.btnFinish.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.btnFinish.Icon = "";
			this.btnFinish.Location = new Point(712, 564);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new Size(80, 32);
			this.btnFinish.TabIndex = 1;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelImportChargeFinish";
			this.Size = new Size(800, 600);
			this.VisibleChanged += new EventHandler(this.PanelImportChargeFinish_VisibleChanged);
			this.ResumeLayout(false);
		}
	}
}
