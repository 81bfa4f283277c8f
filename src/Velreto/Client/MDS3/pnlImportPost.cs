/*
 * Shows the server's MDS 3.0 import check results as two Crystal reports, an edit report and an
 * error report, and lets the user post the import or go back. pnlImportSelect creates this panel
 * and calls Initialize with the uploaded file's name and the check DataSet. Initialize fills both
 * reports from that one DataSet, and the combo box switches the viewer between them. Posting sends
 * the stored file name to the server, then exports each report to a numbered PDF in a temp folder
 * under the application directory and uploads it. Post and Cancel both replace this panel with a
 * new pnlImportSelect through the cached PanelList, and hiding the panel disposes both reports.
 */
using System;
using System.Collections;
using System.Data;
using System.IO.Compression;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.MDS3
{
    public partial class pnlImportPost : UserControl
    {
        /// <summary>
        /// Check results from the server. Both reports bind to this same DataSet, and Initialize
        /// and btnPost_Click read its first table's row count.
        /// </summary>
        private System.Data.DataSet dsResults;
        /// <summary>
        /// Name returned by the upload in pnlImportSelect. It is set only when Initialize sees at
        /// least one result row, and it is what btnPost_Click posts and what the exported reports
        /// list as File.
        /// </summary>
        private string filename = "";
        /// <summary>
        /// False while Initialize runs, so setting SelectedIndex there does not make the combo
        /// handler set up the reports a second time.
        /// </summary>
        private bool bInitialized = false;
        /// <summary>
        /// Both report objects live as long as the panel and are disposed in the VisibleChanged
        /// handler once the panel is hidden.
        /// </summary>
        rptMDS3ImportEdit objReportEdit = new rptMDS3ImportEdit();
        rptMDS3ImportError objReportError = new rptMDS3ImportError();

        public pnlImportPost()
        {
            InitializeComponent();
        }

        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// With zero rows in the first table, the filename, reports and combo box are left
        /// untouched but the panel is still shown and marked initialized. Tables[0] must exist or
        /// this throws.
        /// </summary>
        public void Initialize(string Filename, DataSet dsResults)
        {
            bInitialized = false;
            this.dsResults = dsResults;

            if (dsResults.Tables[0].Rows.Count > 0)
            {
                filename = Filename;

                // A CheckAccess result above READ_WRITE hides the panel and returns before
                // bInitialized is set, so neither report is set up.
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).
                    CheckAccess("MDS 3.0 Import", "", 0, true) > (int)AccessLevel.READ_WRITE)
                {
                    this.Visible = false;
                    return;
                }

                // Setup Edit Report
                SetupEditReport();
                // Setup Error Report
                SetupErrorReport();
                // The viewer starts on the edit report to match index 0, which is selected below.
                viewer1.ReportSource = objReportEdit;

                cmbReportType.Items.Clear();
                cmbReportType.Items.Add("Edit Report");
                cmbReportType.Items.Add("Error Report");
                // This fires SelectedIndexChanged, which does nothing yet because bInitialized is
                // still false.
                cmbReportType.SelectedIndex = 0;

                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "MDS 3.0 Import");
            }

            Visible = true;
            bInitialized = true;
        }

        /// <summary>
        /// Overwrites the report's formula fields with quoted string literals and then binds
        /// dsResults. Single quotes in names are doubled so they stay inside the formula literal,
        /// so an org unit named A'B becomes 'A''B'. Called from Initialize and again each time the
        /// combo box selects the edit report.
        /// </summary>
        public void SetupEditReport()
        {
            ((FormulaFieldDefinition)((FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text =
                "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CLN158'";
            ((FormulaFieldDefinition)((FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'MDS 3 Import'";
            ((FormulaFieldDefinition)((FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldUserName"]).DataSource).Text =
                "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";


            objReportEdit.SetDataSource(dsResults);
            objReportEdit.Refresh();
        }

        /// <summary>
        /// Same steps as SetupEditReport, applied to the error report with its own report number
        /// and title. Called from Initialize and on each switch to index 1.
        /// </summary>
        public void SetupErrorReport()
        {
            ((FormulaFieldDefinition)((FieldObject)objReportError.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text =
                "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)objReportError.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CLN159'";
            ((FormulaFieldDefinition)((FieldObject)objReportError.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'MDS 3 Import Error'";
            ((FormulaFieldDefinition)((FieldObject)objReportError.ReportDefinition.ReportObjects["fldUserName"]).DataSource).Text =
                "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";


            objReportError.SetDataSource(dsResults);
            objReportError.Refresh();
        }

        /// <summary>
        /// Returns to file selection without posting. PanelList holds the displayed panel at index
        /// 0, which is hidden and removed; a new pnlImportSelect is then appended, added to the
        /// parent and initialized. If the list is empty, nothing is removed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ArrayList alPanels = (ArrayList)Cache.GetCacheObject("PanelList");
            if (alPanels.Count > 0)
            {
                ((Control)alPanels[0]).Visible = false;
                alPanels.RemoveAt(0);
            }
            pnlImportSelect p = new pnlImportSelect();
            p.Dock = DockStyle.Fill;
            alPanels.Add(p);
            this.Parent.Controls.Add(p);
            p.Initialize();
        }

        /// <summary>
        /// Posts the import, saves both reports, then returns to file selection the same way Cancel
        /// does.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Server.MDS objMDS = new Server.MDS();
            objMDS.Timeout = 600000;  // Long time out

            int retVal = objMDS.MDS3_PostMDSImport(
                filename,
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Only a zero return gets special handling here. It shows a message, and the method
            // still goes on to export the reports and return to file selection.
            if (retVal == 0)
            {
                MessageBox.Show("There were no MDS assessments imported.", "Error: MDS 3.0 Import");
            }

            // Reports are exported only when the check produced rows, matching Initialize, which
            // sets up the reports only in that case.
            if (dsResults.Tables[0].Rows.Count > 0)
            {
                // Export Edit Report

                ExportEditReport();

                // Export Error Report

                ExportErrorReport();
            }

            // Go back
            Cursor.Current = Cursors.Default;

            // Same panel swap as btnCancel_Click, except that the new panel is added to the parent
            // before it is appended to PanelList.
            ArrayList alPanels = (ArrayList)Cache.GetCacheObject("PanelList");
            if (alPanels.Count > 0)
            {
                ((Control)alPanels[0]).Visible = false;
                alPanels.RemoveAt(0);
            }
            pnlImportSelect p = new pnlImportSelect();
            p.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(p);
            alPanels.Add(p);
            p.Initialize();


        }

        /// <summary>
        /// Exports the edit report to a PDF under the first unused name and uploads it with a text
        /// block listing report name, file, import time and facility.
        /// </summary>
        private void ExportEditReport()
        {
            string tempFilename;
            ExportOptions objExportOptions = new ExportOptions();
            DiskFileDestinationOptions objDestinationOptions = new DiskFileDestinationOptions();
            int i;
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
            // Probes report0.pdf, report1.pdf and so on. A file that opens is closed and skipped,
            // FileNotFoundException stops the loop at the free index, and any other exception also
            // moves on to the next index. With report0 and report1 present, i ends at 2 and
            // report2.pdf is used; if no probe hits a missing file, i ends at 999999.
            for (i = 0; i < 999999; i++)
            {
                try
                {
                    FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory +
                        "temp\\report" + i +
                        ".pdf", FileMode.Open, FileAccess.Read);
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

            tempFilename = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i + ".pdf";

            // The options object created above is replaced by the report's own ExportOptions, so
            // the format and destination set next are applied to the report that Export uses.
            objExportOptions = this.objReportEdit.ExportOptions;
            objExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
            objExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
            objDestinationOptions.DiskFileName = tempFilename;
            objExportOptions.DestinationOptions = objDestinationOptions;
            this.objReportEdit.Export();

            FileInterface.FormFileUpload frm = new FileInterface.FormFileUpload();

            frm.Show();

            // The time uses a 12-hour clock with an AM/PM marker.
            string ImportParameters =
                "Report Name: MDS 3.0 Edit Import\r\n" +
                "File: " + filename + "\r\n" +
                "Date/Time of Import: " + DateTime.Now.ToString("MM/dd/yyyy hh:mm tt") + "\r\n" +
                "Facility Name: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName + "\r\n";




            // The upload form is already shown before this call. Both reports use the same 43
            // argument and the pdf extension.
            frm.UploadFile(
                tempFilename,
                "AutoSaving Edit Report File. Please wait.",
                43,
                ImportParameters,
                true,
                "pdf",
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);
        }

        /// <summary>
        /// Same steps as ExportEditReport, for the error report. It runs right after the edit
        /// export, so if that PDF is still on disk, the probe moves past it to the next number.
        /// </summary>
        private void ExportErrorReport()
        {
            string tempFilename;
            ExportOptions objExportOptions = new ExportOptions();
            DiskFileDestinationOptions objDestinationOptions = new DiskFileDestinationOptions();
            int i;
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
            for (i = 0; i < 999999; i++)
            {
                try
                {
                    FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory +
                        "temp\\report" + i +
                        ".pdf", FileMode.Open, FileAccess.Read);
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

            tempFilename = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i + ".pdf";

            objExportOptions = this.objReportError.ExportOptions;
            objExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
            objExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
            objDestinationOptions.DiskFileName = tempFilename;
            objExportOptions.DestinationOptions = objDestinationOptions;
            this.objReportError.Export();

            FileInterface.FormFileUpload frm = new FileInterface.FormFileUpload();

            frm.Show();

            string ImportParameters =
                "Report Name: MDS 3.0 Error Import\r\n" +
                "File: " + filename + "\r\n" +
                "Date/Time of Import: " + DateTime.Now.ToString("MM/dd/yyyy hh:mm tt") + "\r\n" +
                "Facility Name: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName + "\r\n";

            frm.UploadFile(
                tempFilename,
                "AutoSaving Error Report File. Please wait.",
                43,
                ImportParameters,
                true,
                "pdf",
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);
        }

        /// <summary>
        /// Rebuilds the chosen report each time it is selected, then points the viewer at it. Index
        /// 1 is the error report; any other index, including -1, falls back to the edit report.
        /// </summary>
        private void cmbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bInitialized)
            {
                int ind = cmbReportType.SelectedIndex;

                if (ind == 1)
                {
                    // Error Report
                    SetupErrorReport();
                    viewer1.ReportSource = objReportError;
                }
                else
                {
                    //Edit Report (default)
                    SetupEditReport();
                    viewer1.ReportSource = objReportEdit;
                }
            }
        }

        /// <summary>
        /// Hiding the panel, as the panel swaps in Cancel and Post do, disposes both reports and
        /// swallows any exception from Dispose. Nothing recreates them here; pnlImportSelect builds
        /// a new pnlImportPost for each check.
        /// </summary>
        private void pnlImportPost_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible == false)
            {
                // Cleanup
                try
                {
                    objReportEdit.Dispose();
                }
                catch
                {
                }

                try
                {
                    objReportError.Dispose();
                }
                catch
                {
                }
            }
        }

    }
}
