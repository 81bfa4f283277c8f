/*
 * The panel is the finish step of a billing run. Initialize checks access, loads the billing
 * journal, then builds three Crystal reports through SetupReport, saving each as a PDF under the
 * application's temp folder and uploading it. The report picked in the combo box is then shown in
 * the viewer. SetupReport does nothing until Initialize sets Initialized, and the single
 * objCurrentReport field lets each new report dispose the one before it. Finish hands control back
 * to the parent panel through the cached PanelList.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using I = Velreto.Client.Common;
using SP = Velreto.Server;
using T = Telerik.WinControls.UI;
using Velreto.Client.FileInterface;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.BillingReport;

namespace Velreto.Client.Billing
{
	public partial class PanelExportGLFinish : Velreto.Client.Common.CustomUserControl
	{
        private PanelProcessBilling ParentPanel;
        private int ProcessBillingID;
        private string InsuranceName;
		private DateTime BillingDate;
        
		private DateTime LastServiceDate;
		private DataSet dsJournal;
		private DateTime CycleStartDate;
		/// <summary>
		/// Report now in the viewer; it is disposed when another report replaces it or when the
		/// panel is hidden.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objCurrentReport;
		private string ResidentName;
		/// <summary>
		/// Gate for SetupReport, so combo box events fired while the panel is being set up do not
		/// build reports.
		/// </summary>
		private bool Initialized = false;
		private DataSet dsBillingEdit;

        public PanelExportGLFinish()
		{
			InitializeComponent();
        }

        /// <summary>
        /// Every value stored here feeds the report parameters and the upload comment in
        /// SetupReport, so they must be set before any report is built.
        /// </summary>
        public void Initialize(int ProcessBillingID, string InsuranceName, DateTime BillingDate, DateTime LastServiceDate, PanelProcessBilling ParentPanel, DataSet dsBillingEdit, DateTime CycleStartDate, string ResidentName)
        {
			// Setting SelectedIndex below raises cmbReport_SelectedIndexChanged; with the flag
			// false, SetupReport returns at once and nothing is built or uploaded before the
			// journal is loaded.
			Initialized = false; // To prevent force checkout error
			this.ProcessBillingID = ProcessBillingID;
			this.InsuranceName = InsuranceName;
			this.BillingDate = BillingDate;
			this.LastServiceDate = LastServiceDate;
            this.ParentPanel = ParentPanel;
			this.CycleStartDate = CycleStartDate;
			this.ResidentName = ResidentName;
			this.dsBillingEdit = dsBillingEdit;

			cmbReport.Items.Clear();
			cmbReport.Items.Add("Billing Post");
			cmbReport.Items.Add("Income Journal");
			cmbReport.Items.Add("Log Journal");
			cmbReport.SelectedIndex = 0;

			// A level numerically greater than READ_WRITE hides the panel and returns, so no
			// journal is fetched and no report is saved.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Finish Billing", "", 0, true) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Finish Billing");

			Cursor.Current = Cursors.WaitCursor;

			SP.Billing objProxy = new SP.Billing();
			objProxy.Timeout = 300000;
			dsJournal = objProxy.GetBillingJournal(this.ProcessBillingID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			Initialized = true;

			// Each call exports and uploads its report. Billing Post runs last so it stays in the
			// viewer, which matches combo index 0 chosen above.
			SetupReport("Income Journal", true);
			SetupReport("Log Journal", true);
			SetupReport("Billing Post", true);

			this.Visible = true;
			Cursor.Current = Cursors.Default;
        }

		/// <summary>
		/// Always returns false, so callers never see this panel as being in edit mode.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Picks a report by name: the two journal names get their own branch, and any other name
		/// falls to the default Billing Post branch. When SaveReport is true it also exports a PDF
		/// and uploads it, and it finally puts the report in the viewer.
		/// </summary>
		private void SetupReport(string ReportName, bool SaveReport)
		{
			if (!Initialized)
				return;

			Cursor.Current = Cursors.WaitCursor;

			// On the first call objCurrentReport is null; the NullReferenceException from Dispose
			// is caught by the empty catch.
			try
			{
				crystalReportViewer1.ReportSource = null;
				objCurrentReport.Dispose();
			}
			catch
			{
			}

			string strFilterXml;
			ReportClass objReport;
			switch (ReportName)
			{
				case "Log Journal":
					// Attribute values built from user and facility names pass through
					// SecurityElement.Escape, so quotes or ampersands in them keep the XML well
					// formed. Begin and End Date are both BillingDate, so the report covers that
					// single day.
					strFilterXml = "<Report DisplayName=\"FIN220 Log Journal\"";

					// Turns on user permissions for individual reports
					strFilterXml += " SecurityName=\"Log Journal\"";
					strFilterXml += " TypeDisplayName=\"Billing Reports\"";
					strFilterXml += " TypeSecurityName=\"Billing Reports\"";

					strFilterXml += " ModuleName=\"dlls/Velreto.Client.dll\"";
					strFilterXml += " ClassName=\"Velreto.Client.BillingReport.RLogJournal\"";

					strFilterXml += " FacilityID=\"" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString() + "\"";
					strFilterXml += " FacilityName=\"" + System.Security.SecurityElement.Escape(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName) + "\"";
					strFilterXml += " UserName=\"" + System.Security.SecurityElement.Escape(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName) + "\"";
					strFilterXml += ">";
					strFilterXml += "<Parameter name=\"Begin Date\" value=\"" + BillingDate.ToString("MM/dd/yyyy") + "\"/>";
					strFilterXml += "<Parameter name=\"End Date\" value=\"" + BillingDate.ToString("MM/dd/yyyy") + "\"/>";
					strFilterXml += "</Report>";

					objReport = new RLogJournal().GetReport(4, 97, strFilterXml);
					break;

				case "Income Journal":
					strFilterXml = "<Report DisplayName=\"FIN219 Income Journal\"";

					// Turns on user permissions for individual reports
					strFilterXml += " SecurityName=\"Income Journal\"";
					strFilterXml += " TypeDisplayName=\"Billing Reports\"";
					strFilterXml += " TypeSecurityName=\"Billing Reports\"";

					strFilterXml += " ModuleName=\"dlls/Velreto.Client.dll\"";
					strFilterXml += " ClassName=\"Velreto.Client.BillingReport.RIncomeJournal\"";

					strFilterXml += " FacilityID=\"" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString() + "\"";
					strFilterXml += " FacilityName=\"" + System.Security.SecurityElement.Escape(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName) + "\"";
					strFilterXml += " UserName=\"" + System.Security.SecurityElement.Escape(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName) + "\"";
					strFilterXml += ">";

					strFilterXml += "<Parameter name=\"Level of Care\" value=\"0\" textvalue=\"All\"/>";
					strFilterXml += "<Parameter name=\"Insurance Payor\" MasterID=\"0\" MasterText=\"All\" PayorID=\"0\" PayorText=\"All\" />";
					strFilterXml += "<Parameter name=\"Begin Date\" value=\"" + BillingDate.ToString("MM/dd/yyyy") + "\"/>";
					strFilterXml += "<Parameter name=\"End Date\" value=\"" + BillingDate.ToString("MM/dd/yyyy") + "\"/>";
					strFilterXml += "<Parameter name=\"Date Type\" value=\"1\" textvalue=\"Billing Date\"/>";
					strFilterXml += "<Parameter name=\"Unit Selection\" OrgUnitID=\"0\" OrgUnitName=\"" + System.Security.SecurityElement.Escape(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName) + "\"/>";
					strFilterXml += "</Report>";

					objReport = new RIncomeJournal().GetReport(4, 88, strFilterXml);
					break;


				default:
					// Formula texts are Crystal string literals in single quotes, so any quote
					// inside a value is doubled. For example, A'B becomes 'A''B'.
					RptBillingEditNew objBillingEdit = new RptBillingEditNew();
					objBillingEdit.SetDataSource(dsBillingEdit);
					((FormulaFieldDefinition)((FieldObject)objBillingEdit.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
					((FormulaFieldDefinition)((FieldObject)objBillingEdit.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'" + InsuranceName.Replace("'", "''") + " Billing Post'";
					((FormulaFieldDefinition)((FieldObject)objBillingEdit.ReportDefinition.ReportObjects["fldServiceEndDate"]).DataSource).Text = "'" + LastServiceDate.ToString("MM/dd/yyyy") + "'";
					((FormulaFieldDefinition)((FieldObject)objBillingEdit.ReportDefinition.ReportObjects["fldCycleStartDate"]).DataSource).Text = "'" + CycleStartDate.ToString("MM/dd/yyyy") + "'";
					((FormulaFieldDefinition)((FieldObject)objBillingEdit.ReportDefinition.ReportObjects["fldBillDate"]).DataSource).Text = "'" + BillingDate.ToString("MM/dd/yyyy") + "'";
					((FormulaFieldDefinition)((FieldObject)objBillingEdit.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN254'";
					((FormulaFieldDefinition)((FieldObject)objBillingEdit.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
					((FormulaFieldDefinition)((FieldObject)objBillingEdit.ReportDefinition.ReportObjects["fldBatchNumber"]).DataSource).Text = "'" + ProcessBillingID.ToString() + "'";
					// The resident line is set only for a non-empty name; otherwise the field
					// keeps its value from the report definition.
					if (ResidentName.Length > 0)
					{
						((FormulaFieldDefinition)((FieldObject)objBillingEdit.ReportDefinition.ReportObjects["fldResidentName"]).DataSource).Text = "'Resident: " + ResidentName.Replace("'", "''") + "'";
					}
					objReport = objBillingEdit;
					break;
			}

			if (SaveReport)
			{
				string strFileName;
				int i = 0;

				// Probes report0.pdf, report1.pdf and so on. An open that succeeds means the name
				// is taken, so the loop moves on. FileNotFoundException stops the loop with i at
				// the first free name, and any other error also moves on. For example, if report0
				// and report1 exist but report2 does not, i stops at 2.
				for (; i < 999999; i++)
				{
					try
					{
						strFileName = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";
						FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
						fs.Close();
					}
					catch (FileNotFoundException)
					{
						break;
					}
					catch
					{
					}
				}

				// The name is rebuilt after the loop because strFileName is not definitely
				// assigned on every path out of it.
				strFileName = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";

				CrystalDecisions.Shared.ExportOptions objOptions = new CrystalDecisions.Shared.ExportOptions();
				CrystalDecisions.Shared.DiskFileDestinationOptions objDiskOption = new CrystalDecisions.Shared.DiskFileDestinationOptions();

				// The settings go onto the report's own ExportOptions, so Export writes the PDF to
				// strFileName.
				objOptions = objReport.ExportOptions;
				objOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
				objOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
				objDiskOption.DiskFileName = strFileName;
				objOptions.DestinationOptions = objDiskOption;
				objReport.Export();

				// The upload form is shown modeless over the parent form, and the comment records
				// which report and billing run the file belongs to.
				FormFileUpload objFormFile = new FormFileUpload();
				objFormFile.StartPosition = FormStartPosition.CenterParent;
				objFormFile.Show(this.ParentForm);
				string strComment;
				strComment = "Report Name: " + ReportName + "\r\n";
				strComment += "ProcessBillingID: " + ProcessBillingID.ToString() + "\r\n";
				strComment += "Insurance Name: " + InsuranceName.ToString() + "\r\n";
				strComment += "Bill Date: " + BillingDate.ToString("MM/dd/yyyy") + "\r\n";
				strComment += "Cycle Start Date: " + CycleStartDate.ToString("MM/dd/yyyy") + "\r\n";
				strComment += "Service End Date: " + LastServiceDate.ToString("MM/dd/yyyy") + "\r\n";

				objFormFile.UploadFile(strFileName, "AutoSaving Report File. Please wait.", 3, strComment, true, "pdf", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);
			}

			// Recording the report here lets the next SetupReport call, or hiding the panel,
			// dispose it.
			objCurrentReport = objReport;
			crystalReportViewer1.ReportSource = objReport;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// In the shared PanelList, the first panel is hidden and removed, and the parent panel is
		/// appended and re-initialized. With an empty list, only the append and Initialize happen.
		/// </summary>
		private void btnFinish_Click(object sender, System.EventArgs e)
        {
            System.Collections.ArrayList arrPanels = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
            if (arrPanels.Count > 0)
            {
                ((Control)arrPanels[0]).Visible = false;
                arrPanels.RemoveAt(0);
            }
            arrPanels.Add(ParentPanel);

            ParentPanel.Initialize();
        }



		#region Event Handler

		/// <summary>
		/// Rebuilds the chosen report with SaveReport false, so switching reports only displays it
		/// and does not export or upload another PDF.
		/// </summary>
		private void cmbReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetupReport(this.cmbReport.Items[this.cmbReport.SelectedIndex].ToString(), false);
		}

		/// <summary>
		/// Hiding the panel releases the current report. The empty catch covers the case where no
		/// report was built yet and objCurrentReport is null.
		/// </summary>
		private void PanelProcessBillingFinish_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.Visible)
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
		#endregion

    }
}
