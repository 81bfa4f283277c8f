/*
 * Runs and shows a multi-facility report. Initialize keeps its arguments for the two buttons,
 * reads ModuleName and ClassName from the Report element of the parameter XML, creates that class
 * by reflection, calls its GetReport, and hands the returned ReportClass to the viewer. Back and
 * Cancel both swap the panel held in the cached PanelList: Back re-initializes the criteria panel
 * with the same parameters, and Cancel re-initializes the report list two panels up.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Shows a multi-facility report: loads the report class the request names (ModuleName,
	/// ClassName), calls its GetReport(type, id, parameter XML) and puts the result in the viewer.
	/// Back returns to the criteria with the same values, Cancel to the report selection.
	/// </summary>
	public class PanelViewReportMulti : CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private VelretoButton btnBack;
		private VelretoButton btnCancel;
		private int ReportType;
		private int ReportID;
		private string Params;
		private string TypeSecurity;
		private string ReportSecurity;
		private PanelCriteriaMulti ParentPanel;
		public CrystalDecisions.CrystalReports.Engine.ReportClass objReport;

		public PanelViewReportMulti()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnBack = new VelretoButton();
			this.btnCancel = new VelretoButton();
			this.SuspendLayout();
			this.crystalReportViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.crystalReportViewer1.Location = new Point(0, 0);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.Size = new Size(800, 552);
			this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnBack.Location = new Point(626, 558);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(80, 32);
			this.btnBack.Text = "Back";
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new Point(712, 558);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 32);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelViewReportMulti";
			this.Size = new Size(800, 600);
			this.ResumeLayout(false);
		}

		public void Initialize(int ReportType, int ReportID, string Params, PanelCriteriaMulti ParentPanel, string TypeSecurity, string ReportSecurity)
		{
			// Kept for Back (the criteria again, with these parameters) and Cancel (report selection).
			this.ReportType = ReportType;
			this.ReportID = ReportID;
			this.Params = Params;
			this.ParentPanel = ParentPanel;
			this.TypeSecurity = TypeSecurity;
			this.ReportSecurity = ReportSecurity;
			this.ReportType = ReportType;
			this.ReportID = ReportID;
			this.Params = Params;
			this.ParentPanel = ParentPanel;
			this.TypeSecurity = TypeSecurity;
			this.ReportSecurity = ReportSecurity;

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Params);
			string ModuleName = doc.SelectSingleNode("/Report/@ModuleName").Value;
			string ClassName = doc.SelectSingleNode("/Report/@ClassName").Value;

			// An empty ModuleName means the report class lives in this assembly, as in
			// PanelViewReport.
			Assembly ReportAssembly = (ModuleName.Length == 0) ? this.GetType().Assembly : Assembly.LoadFrom(ModuleName);
			// CreateInstance looks ClassName up as a full type name and uses its public
			// parameterless constructor.
			object objGetReport = ReportAssembly.CreateInstance(ClassName);

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// The call is late-bound: the class needs a public instance GetReport taking (int,
				// int, string) and returning a ReportClass, or this call or the cast throws.
				objReport = (CrystalDecisions.CrystalReports.Engine.ReportClass)objGetReport.GetType().InvokeMember("GetReport",
					BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, objGetReport, new object[] { ReportType, ReportID, Params });
			}
			finally
			{
				// The cursor is restored in finally so a failing report does not leave the wait
				// cursor showing.
				Cursor.Current = Cursors.Default;
			}
			crystalReportViewer1.ReportSource = objReport;
			this.Visible = true;
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// PanelList holds the panel on show; this one is hidden and replaced by the criteria
			// panel.
			ArrayList prevPane = (ArrayList)Cache.GetCacheObject("PanelList");
			if (prevPane.Count > 0)
			{
				((Control)prevPane[0]).Visible = false;
				prevPane.RemoveAt(0);
			}
			prevPane.Add(ParentPanel);
			// Params goes back as the last argument so the criteria reappear with the values just
			// run, and ParentPanel.ParentPanel is handed back so the criteria panel keeps its link
			// to the report list.
			ParentPanel.Initialize(ReportType, ReportID, ParentPanel.ParentPanel, TypeSecurity, ReportSecurity, Params);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			ArrayList prevPane = (ArrayList)Cache.GetCacheObject("PanelList");
			if (prevPane.Count > 0)
			{
				((Control)prevPane[0]).Visible = false;
				prevPane.RemoveAt(0);
			}
			// Skips the criteria panel and returns to the panel that opened it;
			// Initialize(ReportType) reloads that panel's report list.
			prevPane.Add(ParentPanel.ParentPanel);
			ParentPanel.ParentPanel.Initialize(ReportType);
		}

		public bool CheckEditMode()
		{
			return false;
		}
	}
}
