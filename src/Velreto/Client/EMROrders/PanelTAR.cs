using System;
using System.Data;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The chart's treatment administration record tab: the TAR filter (dates, general and
	/// treatment orders) above the resident's TAR (panelTar1). The filter's refresh loads the
	/// facility's TAR as the EMR report builds it (EMRReport.RTar, RptResidentTARbyOrgUnit) and
	/// keeps the chosen resident's rows.
	/// </summary>
	public class PanelTAR : Velreto.Client.Common.CustomUserControl
	{
		private ucETARFilter tarFilter;
		private panelTar1 tarReport;
		private EMRChartData ChartData;

		public PanelTAR()
		{
			this.tarFilter = new ucETARFilter(AdministrationType.Treatment);
			this.tarReport = new panelTar1();
			this.SuspendLayout();
			this.tarFilter.Dock = DockStyle.Top;
			this.tarFilter.Name = "tarFilter";
			this.tarFilter.FilterUpdated += new EventHandler<AdminHistoryFilterEventArgs>(tarFilter_FilterUpdated);
			this.tarReport.Dock = DockStyle.Fill;
			this.tarReport.Name = "tarReport";
			this.Controls.Add(this.tarReport);
			this.Controls.Add(this.tarFilter);
			this.Name = "PanelTAR";
			this.BackColor = SystemColors.Window;
			this.Size = new Size(784, 550);
			this.ResumeLayout(false);
		}

		public void Initialize(EMRChartData objChartData)
		{
			ChartData = objChartData;
		}

		private void tarFilter_FilterUpdated(object sender, AdminHistoryFilterEventArgs e)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Unit 0 is the whole facility; every resident status, sorted by name.
			string Params = string.Format("<Report FacilityID=\"{0}\">"
				+ "<Parameter name=\"Unit Selection\" OrgUnitID=\"0\" OrgUnitName=\"{1}\"/>"
				+ "<Parameter name=\"Begin Date\" value=\"{2}\"/><Parameter name=\"End Date\" value=\"{3}\"/>"
				+ "<Parameter name=\"Status\" InHouse=\"1\" LOA=\"1\" Hospital=\"1\" Discharged=\"1\" textvalue=\"All\"/>"
				+ "<Parameter name=\"Treatments Type\" General=\"{4}\" Treatment-Nursing=\"{5}\" Treatment-Medication=\"{6}\" Treatment-Therapy=\"{7}\"/>"
				+ "<Parameter name=\"Type\" Scheduled=\"{8}\" PRN=\"{9}\"/>"
				+ "<Parameter name=\"Sort Order\" value=\"1\" textvalue=\"Resident Name\"/></Report>",
				sContext.OrgUnitID, SecurityElement.Escape(sContext.OrgUnitName), e.BeginDate.ToString("MM/dd/yyyy"), e.EndDate.ToString("MM/dd/yyyy"),
				e.General ? 1 : 0, e.NursingTreatment ? 1 : 0, e.MedTreatment ? 1 : 0, e.Appointment ? 1 : 0, e.Scheduled ? 1 : 0, e.PRN ? 1 : 0);
			Velreto.Client.EMRReport.RTar rTar = new Velreto.Client.EMRReport.RTar();
			rTar.GetReport(0, 0, Params);

			DataSet tarData = rTar.dsData;
			DataTable dtTAR = tarData.Tables["TAR"];
			string notResident = "ResidentNumber <> '" + ChartData.cc.ClientNumber.Replace("'", "''") + "'";
			foreach (DataRow dr in dtTAR.Select(notResident))
			{
				dr.Delete();
			}
			foreach (DataRow dr in tarData.Tables["Detail"].Select(notResident))
			{
				dr.Delete();
			}
			tarData.AcceptChanges();
			// The resident's allergies and diagnoses come on each of its TAR rows.
			DataTable dtAllergy = tarData.Tables.Add("Allergy");
			dtAllergy.Columns.Add("Allergy");
			DataTable dtDiagnosis = tarData.Tables.Add("Diagnosis");
			dtDiagnosis.Columns.Add("Diagnosis");
			if (dtTAR.Rows.Count > 0)
			{
				dtAllergy.Rows.Add(dtTAR.Rows[0]["Allergy"]);
				dtDiagnosis.Rows.Add(dtTAR.Rows[0]["Diagnosis"]);
			}
			tarReport.Initialize(tarData, rTar.ShowDetail, e);
		}
	}
}
