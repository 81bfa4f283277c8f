/*
 * Runs the final step of a billing batch. Initialize stores the batch values, checks "Finish
 * Billing" access, loads the billing journal from the server, then calls SetupReport with saving
 * on for each of three reports. SetupReport builds a Crystal report, either from an XML parameter
 * string passed to a report class or from dsBillingEdit with its formula fields set directly, then
 * exports it to PDF and uploads it. The combo box calls SetupReport again without saving.
 * objCurrentReport holds the report in the viewer and is disposed when a new one replaces it or
 * the panel is hidden. Finish swaps this panel for the parent panel in the cached panel list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.IO;
using System.Data;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;
using Velreto.Client.BillingReport;
using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.Billing
{
	public class PanelProcessBillingFinish : CustomUserControl
	{
		#region Declarations
		private System.ComponentModel.Container components;
		
		private PanelProcessBilling ParentPanel;
		private int ProcessBillingID;
		private string InsuranceName;
		private DateTime BillingDate;
		private Velreto.Client.Common.VelretoButton btnFinish;
		private Velreto.Client.Common.CustomComboBox cmbReport;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private DateTime LastServiceDate;
		private DataSet dsJournal;
		private DateTime CycleStartDate;
		/// <summary>
		/// The report now shown in the viewer, kept so it can be disposed before it is replaced and
		/// when the panel is hidden.
		/// </summary>
		private ReportClass objCurrentReport;
		private string ResidentName;
		/// <summary>
		/// Gate for SetupReport: while false, any report request, including one raised by the combo
		/// box, returns without building anything.
		/// </summary>
		private bool Initialized = false;
		private System.Data.DataSet dsBillingEdit;
		#endregion

		#region Constructor
		public PanelProcessBillingFinish()
		{
			this.InitializeComponent();


		}
		#endregion

		#region Panel Initialization
		public void Initialize(int ProcessBillingID, string InsuranceName, DateTime BillingDate, DateTime LastServiceDate, PanelProcessBilling ParentPanel, DataSet dsBillingEdit, DateTime CycleStartDate, string ResidentName)
		{
			// Reset first so that setting SelectedIndex below raises SelectedIndexChanged without
			// building a report before the journal and batch values are in place.
			this.Initialized = false;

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

			// Check security
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Finish Billing", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				// A CheckAccess result above READ_WRITE hides the panel and returns before any
				// server call, so Initialized stays false and the combo box cannot load reports.
				this.Visible = false;
				return;
			}
			else
			{
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Finish Billing");
			}

			Cursor.Current = Cursors.WaitCursor;

			Velreto.Server.Billing proxy = new Velreto.Server.Billing();
			proxy.Timeout = 300000;

			this.dsJournal = proxy.GetBillingJournal(this.ProcessBillingID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Set only after the journal call returns, so the SetupReport calls below are the
			// first that do any work.
			this.Initialized = true;
			 
			// Each call exports and uploads its report; Billing Post goes last so it is the one
			// left in the viewer, matching combo index 0.
			this.SetupReport("Income Journal", true);
			this.SetupReport("Log Journal", true);
			this.SetupReport("Billing Post", true);

			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}
		#endregion

		#region Leaving Panel
		/// <summary>
		/// Always returns false: the panel holds no edits, so nothing blocks leaving it.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}
		#endregion

		#region Report Loader
		private void SetupReport(string ReportName, bool SaveReport)
		{
			if (!Initialized)
			{
				return;
			}

			//Show Hourglass
			Cursor.Current = Cursors.WaitCursor;
			// Clears the viewer before disposing so it never shows a disposed report; on the first
			// call objCurrentReport is null and the empty catch absorbs the resulting exception.
			try
			{
				crystalReportViewer1.ReportSource = null;
				this.objCurrentReport.Dispose();
			}
			catch
			{}

			ReportClass objReport;
			string param = "";

			switch (ReportName)
			{
				case "Log Journal":

					param = "";

					// The parameter XML escapes facility and user names with
					// SecurityElement.Escape; Begin and End Date are both the billing date, so the
					// journal covers that single day.
					param += "<Report DisplayName=\"FIN220 Log Journal\"";
					param += " SecurityName=\"Log Journal\"";
					param += " TypeDisplayName=\"Billing Reports\"";
					param += " TypeSecurityName=\"Billing Reports\"";
					param += " ModuleName=\"dlls/Velreto.Client.dll\"";
					param += " ClassName=\"Velreto.Client.BillingReport.RLogJournal\"";
					param += " FacilityID=\"" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString() + "\"";
					param += " FacilityName=\"" + System.Security.SecurityElement.Escape(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName) + "\"";
					param += " UserName=\""+System.Security.SecurityElement.Escape(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName)+"\"";
					param += ">";
					param += "<Parameter name=\"Begin Date\" value=\"" + this.BillingDate.ToString("MM/dd/yyyy") + "\"/>";
					param += "<Parameter name=\"End Date\" value=\"" + this.BillingDate.ToString("MM/dd/yyyy") + "\"/>";
					param += "</Report>";

					objReport = new Velreto.Client.BillingReport.RLogJournal().GetReport(4, 97, param);

					break;
				case "Income Journal":

					param = "";

					param += "<Report DisplayName=\"FIN219 Income Journal\"";
					param += " SecurityName=\"Income Journal\"";
					param += " TypeDisplayName=\"Billing Reports\"";
					param += " TypeSecurityName=\"Billing Reports\"";
					param += " ModuleName=\"dlls/Velreto.Client.dll\"";
					param += " ClassName=\"Velreto.Client.BillingReport.RIncomeJournal\"";
					param += " FacilityID=\"" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString() + "\"";
					param += " FacilityName=\"" + System.Security.SecurityElement.Escape(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName) + "\"";
					param += " UserName=\"" + System.Security.SecurityElement.Escape(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName) + "\"";
					param += ">";
					// Every filter is passed with value 0 and text All, except Date Type, which
					// selects Billing Date so the date range applies to billing dates.
					param += "<Parameter name=\"Level of Care\" value=\"0\" textvalue=\"All\"/>";
					param += "<Parameter name=\"Insurance Payor\" MasterID=\"0\" MasterText=\"All\" PayorID=\"0\" PayorText=\"All\" />";
					param += "<Parameter name=\"Begin Date\" value=\"" + this.BillingDate.ToString("MM/dd/yyyy") + "\"/>";
					param += "<Parameter name=\"End Date\" value=\"" + this.BillingDate.ToString("MM/dd/yyyy") + "\"/>";
					param += "<Parameter name=\"Date Type\" value=\"1\" textvalue=\"Billing Date\"/>";
					param += "<Parameter name=\"Unit Selection\" OrgUnitID=\"0\" OrgUnitName=\"" + System.Security.SecurityElement.Escape(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName) + "\"/>";
					param += "</Report>";

					objReport = new Velreto.Client.BillingReport.RIncomeJournal().GetReport(4, 88, param);
					break;

				default:

                    // Any name other than the two journals, including "Billing Post", builds this
                    // report from dsBillingEdit and fills its formula fields as quoted string
                    // literals; single quotes are doubled, so O'Neil becomes 'O''Neil'.
                    RptBillingEditNew objReport2 = new RptBillingEditNew();
                    objReport2.SetDataSource(this.dsBillingEdit);
                    ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                    ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'" + this.InsuranceName.Replace("'", "''") + " Billing Post'";
                    ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldServiceEndDate"]).DataSource).Text = "'" + this.LastServiceDate.ToString("MM/dd/yyyy") + "'";
                    ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldCycleStartDate"]).DataSource).Text = "'" + this.CycleStartDate.ToString("MM/dd/yyyy") + "'";
                    ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldBillDate"]).DataSource).Text = "'" + this.BillingDate.ToString("MM/dd/yyyy") + "'";
                    ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN254'";
                    ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
                    ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldBatchNumber"]).DataSource).Text = "'" + this.ProcessBillingID.ToString() + "'";
                    // fldResidentName is written only for a non-empty name; otherwise the field
                    // keeps the text from the report design.
                    if (this.ResidentName.Length > 0)
                    {
                        ((FormulaFieldDefinition)((FieldObject)objReport2.ReportDefinition.ReportObjects["fldResidentName"]).DataSource).Text = "'Resident: " + this.ResidentName.Replace("'", "''") + "'";
                    }


                    objReport = objReport2;
                    break;
			}

			// Automatically Save Report
			if (SaveReport)
			{
				// Get Unique Name			
				string filename = "";
				int i = 0;
				// Creates the temp folder under the application base directory; an existing folder
				// is left as is.
				Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
				// Probes report0.pdf, report1.pdf and so on: a file that opens counts as taken, as
				// does any other error such as a locked file, and only FileNotFoundException stops
				// the loop. With report0 and report1 present, i ends at 2 and report2.pdf is used.
				for (; i < 999999; i++)
				{
					try
					{
						filename = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";
						FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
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

				// Rebuilt from i so the name matches the one found free; if every probe was taken,
				// i is 999999 and that name is used.
				filename = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + (i).ToString() + ".pdf";

				ExportOptions objExport;
				DiskFileDestinationOptions objFile;
				//Set the destination to a disk file...
				objExport = new ExportOptions();
				objFile = new DiskFileDestinationOptions();
				// The settings are written onto the report's own ExportOptions, which Export reads
				// when it writes the PDF.
				objExport = objReport.ExportOptions;
				objExport.ExportFormatType = ExportFormatType.PortableDocFormat ;
				objExport.ExportDestinationType = ExportDestinationType.DiskFile;
				objFile.DiskFileName = filename;
				objExport.DestinationOptions = objFile;

				//Export to disk...
				objReport.Export();

				FormFileUpload frm = new FormFileUpload();
				frm.StartPosition = FormStartPosition.CenterParent;
				// The upload form is shown modeless, owned by the parent form, and reports
				// progress while UploadFile sends the PDF.
				frm.Show(this.ParentForm);
				// The description stores the report name and batch values, one per line, so the
				// uploaded PDF can be matched to this billing run.
				string strDescription = "Report Name: " + ReportName + "\r\n";
				strDescription += "ProcessBillingID: " + this.ProcessBillingID.ToString() + "\r\n";
				strDescription += "Insurance Name: " + this.InsuranceName.ToString() + "\r\n";
				strDescription += "Bill Date: " + this.BillingDate.ToString("MM/dd/yyyy") + "\r\n";
				strDescription += "Cycle Start Date: " + this.CycleStartDate.ToString("MM/dd/yyyy") + "\r\n";
				strDescription += "Service End Date: " + this.LastServiceDate.ToString("MM/dd/yyyy") + "\r\n";
				frm.UploadFile(filename, "AutoSaving Report File. Please wait.", 3, strDescription, true, "pdf", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);
			}

			// Done whether or not the report was saved, so the viewer always shows the last report
			// built.
			this.objCurrentReport = objReport;
			this.crystalReportViewer1.ReportSource = objReport;
			Cursor.Current = Cursors.Default;
		}
		#endregion
		
		#region Dispose
		/// <summary>
		/// Releases the designer container; the current report is disposed separately when the
		/// panel is hidden.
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
		
		#region Component Initialization
		/// <summary>
		/// The viewer sits between the combo box and the Finish button and is anchored on all
		/// sides, so it takes up any extra room when the panel is resized; the click, selection and
		/// visibility handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnFinish = new VelretoButton();
			this.cmbReport = new Common.CustomComboBox();
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			
			// btnFinish
			this.btnFinish.AccessibleName = "Finish Button";
			this.btnFinish.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnFinish.BackColor = SystemColors.ButtonFace;
			this.btnFinish.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.btnFinish.Icon = "";
			this.btnFinish.Location = new Point(717, 566);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new Size(75, 23);
			this.btnFinish.TabIndex = 0;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Click += new EventHandler(this.btnFinish_Click);

			// cmbReport
			this.cmbReport.AccessibleName = "Report Type";
			this.cmbReport.DrawMode = DrawMode.OwnerDrawFixed;
			this.cmbReport.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbReport.Location = new Point(8, 8);
			this.cmbReport.Name = "cmbReport";
			this.cmbReport.Size = new Size(176, 21);
			this.cmbReport.TabIndex = 1;
			this.cmbReport.SelectedIndexChanged += new EventHandler(this.cmbReport_SelectedIndexChanged);

			// crystalReportViewer1
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
			this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = Cursors.Default;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new Point(8, 32);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.Size = new Size(784, 528);
			this.crystalReportViewer1.TabIndex = 2;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;

			// PanelProcessBillingFinish
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.cmbReport);
			this.Controls.Add(this.btnFinish);
			this.Name = "PanelProcessBillingFinish";
			this.Size = new Size(800, 600);
			this.VisibleChanged += new EventHandler(this.PanelProcessBillingFinish_VisibleChanged);
			this.ResumeLayout(false);
		}
		#endregion

		#region Button Clicks

		//------------------------------------------------------
		// btnFinish Click
		/// <summary>
		/// Moving back to the Main Billing Screen.
		/// </summary>
		//------------------------------------------------------
		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			// The cached panel list is treated as holding the shown panel at index 0: it is hidden
			// and removed, then the parent panel is added and reinitialized. With an empty list
			// the parent panel is only added.
			ArrayList alPanels = (ArrayList)Cache.GetCacheObject("PanelList");
			if (alPanels.Count > 0)
			{
				((Control)alPanels[0]).Visible = false;
				alPanels.RemoveAt(0);
			}

			// Move back to main panel.
			alPanels.Add(this.ParentPanel);
			this.ParentPanel.Initialize();
		}
		#endregion

		#region Combo Box Changes

		//------------------------------------------------------
		// cmbReport_SelectedIndexChanged
		/// <summary>
		/// Change the report if the user wants.
		/// </summary>
		//------------------------------------------------------
		private void cmbReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A user choice rebuilds the selected report without exporting or uploading it again;
			// during Initialize this call returns at once because Initialized is false.
			this.SetupReport(this.cmbReport.Items[this.cmbReport.SelectedIndex].ToString(), false);
		}
		#endregion

		private void PanelProcessBillingFinish_VisibleChanged(object sender, System.EventArgs e)
		{
            // Hiding the panel releases the report resources; the empty catch covers the case
            // where no report was ever built.
            if (!this.Visible)
            {
                try
                {

                    this.objCurrentReport.Dispose();
                }
                catch
                { }
            }
		}
	}
}
