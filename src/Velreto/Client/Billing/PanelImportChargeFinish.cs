/*
 * Chooses the report class and its title fields from FileType, binds it to the DataSet the post
 * panel passed in and shows it through the base report step. FileType 0 gives RptImportCharge and
 * any other value RptAncillaryReversal. The post panel is kept so Finish can go back through its
 * ParentPanel to the import panel.
 */
using System;
using System.Data;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Import Ancillary Charges, last step: the posted batch's report (the rows the post panel sent);
	/// Finish goes back to the import panel for the next file.
	/// </summary>
	public class PanelImportChargeFinish : PanelReportStep
	{
		private VelretoButton btnFinish;
		private PanelImportChargePost ParentPanel;

		public PanelImportChargeFinish()
			: base("PanelImportChargeFinish")
		{
			InitializeComponent();
		}

		public void Initialize(DataSet dsData, PanelImportChargePost ParentPanel, int FileType)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Without access the panel hides itself before anything is stored or shown.
			if (sContext.CheckAccess("Import Ancillary Charges Finish", "", 0, true) == (int)AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}
			this.ParentPanel = ParentPanel;
			ReportClass objReport = FileType == 0 ? (ReportClass)new RptImportCharge() : new RptAncillaryReversal();
			SetReportField(objReport, "fldReportName", FileType == 0 ? "Import Charges Post Report" : "Ancillary Reversal Post Report");
			SetReportField(objReport, "fldReportNum", FileType == 0 ? "FIN156" : "FIN164");
			objReport.SetDataSource(dsData);
			ShowReport(objReport);
			sContext.SetPanelSecurity(this.Controls, "Import Ancillary Charges Finish");
			this.Visible = true;
		}

		private void btnFinish_Click(object sender, EventArgs e)
		{
			PanelSwitch.Show(ParentPanel.ParentPanel);
			// Initialize runs after the import panel is shown, clearing the file path and
			// resetting the batch date for the next file.
			ParentPanel.ParentPanel.Initialize();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.btnFinish = AddButton("Finish", "", 712, 1, new EventHandler(this.btnFinish_Click));
			this.ResumeLayout(false);
		}
	}
}
