/*
 * Builds, saves and shows the group attendance charge post report for one batch, then returns to
 * an earlier panel when Finish is clicked. Initialize checks access, fills the report's formula
 * fields from the "BaseInfo" and "DetailInfo" tables, exports it to a numbered PDF under the
 * application's temp folder, uploads that file and binds the report to the viewer. The report
 * object is kept in objEditReport so that it can be disposed when the panel becomes hidden. The
 * Finish handler swaps the cached "PanelList" entry for the parent panel's own parent and
 * re-initializes it.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;
using Velreto.ServerProxy;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
  public class PanelGroupAttendanceChargeFinish : CustomUserControl
  {
    private CrystalReportViewer crystalReportViewer1;
    private VelretoButton btnFinish;
    private ReportClass objEditReport;
    private Container components;
    private PanelGroupAttendanceChargeDetail ParentPanel;

    public PanelGroupAttendanceChargeFinish()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Always reports false, so there is never unsaved editing to guard.
    /// </summary>
    public bool CheckEditMode()
    {
      return false;
    }

    public void Initialize(int ProcessGroupChargeID, PanelGroupAttendanceChargeDetail ParentPanel, DataSet dsData)
    {
      // When the returned level compares above AccessLevel.READ_WRITE, the panel hides and nothing
      // below runs, so no report is exported or uploaded.
      if (((SecurityContext) Cache.GetCacheObject("SecurityContext")).CheckAccess("Group Attendance Charge Entry Finish", "", 0, true) > (int)AccessLevel.READ_WRITE)
      {
        this.Visible = false;
      }
      else
      {
        Cursor.Current = Cursors.WaitCursor;
        this.ParentPanel = ParentPanel;
        // Expects at least one "BaseInfo" row; the batch values come from its first row only.
        DataRow row = dsData.Tables["BaseInfo"].Rows[0];
        int manualCount = (int) row["NumTrans"];
        int autoCount = dsData.Tables["DetailInfo"].Rows.Count;
        // Manual count minus auto count, e.g. NumTrans 10 with 8 "DetailInfo" rows gives 2; it can
        // be negative.
        int difference = manualCount - autoCount;
        RptGroupAttendanceCharge groupAttendanceCharge = new RptGroupAttendanceCharge();
        // Each formula is set to a single-quoted literal, and the names have their apostrophes
        // doubled so they stay inside that literal.
        groupAttendanceCharge.SetDataSource(dsData);
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + (((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitName ?? "").Replace("'", "''") + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + (((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName ?? "").Replace("'", "''") + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldBatchNum"]).DataSource).Text = "'" + ProcessGroupChargeID.ToString() + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource).Text = "'" + ((DateTime) row["BatchDate"]).ToString("MM/dd/yyyy") + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldServiceDate"]).DataSource).Text = "'" + ((DateTime) row["ServiceDate"]).ToString("MM/dd/yyyy") + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Group Attendance Charge Post'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN152'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldManual"]).DataSource).Text = "'" + manualCount.ToString() + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldAuto"]).DataSource).Text = "'" + autoCount.ToString() + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldDiff"]).DataSource).Text = "'" + difference.ToString() + "'";
        // Fallback name used only if the search below finds no free number.
        string reportPDFpath1 = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + (object) 999999 + ".pdf";
        int fileNumber = 0;
        // Probes report0.pdf, report1.pdf and so on; a file that opens means the number is taken,
        // and any error other than FileNotFoundException also moves on to the next number.
        while (fileNumber < 999999)
        {
          try
          {
            string path = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + (object) fileNumber + ".pdf";
            new FileStream(path, FileMode.Open, FileAccess.Read).Close();
          }
          catch (FileNotFoundException ex)
          {
            // The first missing file gives the name, and the loop stops with fileNumber still at
            // that number.
            reportPDFpath1 = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + (object) fileNumber + ".pdf";
            break;
          }
          catch
          {
          }
          ++fileNumber;
        }
        // Rebuilt from fileNumber, so it names the same file as reportPDFpath1 both after a break
        // and after the full search ends at 999999.
        string reportPDFpath2 = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + (object) fileNumber + ".pdf";
        DiskFileDestinationOptions fileDestinationOptions = new DiskFileDestinationOptions();
        ExportOptions exportOptions = groupAttendanceCharge.ExportOptions;
        exportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
        exportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
        fileDestinationOptions.DiskFileName = reportPDFpath2;
        exportOptions.DestinationOptions = fileDestinationOptions;
        // Export has to finish writing the PDF before the upload below reads it.
        groupAttendanceCharge.Export();
        FormFileUpload formFileUpload = new FormFileUpload();
        ((Form) formFileUpload).StartPosition = FormStartPosition.CenterParent;
        ((Form) formFileUpload).Show(this.ParentForm);
        // The description sent with the upload repeats the batch values from the first "BaseInfo"
        // row, plus its Notes.
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.AppendLine("Report Name: Group Attendance Charge Post Report");
        stringBuilder.AppendLine("Batch ID: " + ProcessGroupChargeID.ToString());
        stringBuilder.AppendLine("Batch Date: " + ((DateTime) row["BatchDate"]).ToString("MM/dd/yyyy"));
        stringBuilder.AppendLine("Service Date: " + ((DateTime) row["ServiceDate"]).ToString("MM/dd/yyyy"));
        stringBuilder.AppendLine("Notes: " + row["Notes"].ToString());
        formFileUpload.UploadFile(reportPDFpath1, "AutoSaving Report File. Please wait.", 33, stringBuilder.ToString(), true, "pdf", ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserID);
        // Kept so that the VisibleChanged handler can dispose this report later.
        this.objEditReport = groupAttendanceCharge;
        this.crystalReportViewer1.ReportSource = groupAttendanceCharge;
        ((SecurityContext) Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Group Attendance Charge Entry Finish");
        this.Visible = true;
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Disposes designer components only; the report is disposed when the panel is hidden.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.crystalReportViewer1 = new CrystalReportViewer();
      this.btnFinish = new VelretoButton();
      this.SuspendLayout();
      this.crystalReportViewer1.ActiveViewIndex = -1;
      this.crystalReportViewer1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
      this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
      this.crystalReportViewer1.Cursor = Cursors.Default;
      this.crystalReportViewer1.Location = new Point(8, 8);
      this.crystalReportViewer1.Name = "crystalReportViewer1";
      this.crystalReportViewer1.ShowCloseButton = false;
      this.crystalReportViewer1.ShowGroupTreeButton = false;
      this.crystalReportViewer1.ShowParameterPanelButton = false;
      this.crystalReportViewer1.ShowRefreshButton = false;
      this.crystalReportViewer1.Size = new Size(784, 550);
      this.crystalReportViewer1.TabIndex = 0;
      this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
      this.btnFinish.AccessibleName = "Finish Button";
      this.btnFinish.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnFinish.BackColor = SystemColors.ButtonFace;
      this.btnFinish.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnFinish.Icon = "";
      this.btnFinish.Location = new Point(717, 564);
      this.btnFinish.Name = "btnFinish";
      this.btnFinish.Size = new Size(75, 23);
      this.btnFinish.TabIndex = 1;
      this.btnFinish.Text = "Finish";
      this.btnFinish.UseVisualStyleBackColor = false;
      this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
      this.Controls.Add(this.btnFinish);
      this.Controls.Add(this.crystalReportViewer1);
      this.Name = "PanelGroupAttendanceChargeFinish";
      this.Size = new Size(800, 600);
      this.VisibleChanged += new EventHandler(this.PanelGroupAttendanceChargeFinish_VisibleChanged);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Hides and drops the first cached panel if the list has one, appends the parent panel's own
    /// parent and re-initializes it; with an empty list it only appends.
    /// </summary>
    private void btnFinish_Click(object sender, EventArgs e)
    {
      ArrayList arrayList = (ArrayList) Cache.GetCacheObject("PanelList");
      if (arrayList.Count > 0)
      {
        ((Control) arrayList[0]).Visible = false;
        arrayList.RemoveAt(0);
      }
      arrayList.Add((object) this.ParentPanel.ParentPanel);
      this.ParentPanel.ParentPanel.Initialize();
    }

    /// <summary>
    /// Runs on every visibility change but acts only when the panel becomes hidden.
    /// </summary>
    private void PanelGroupAttendanceChargeFinish_VisibleChanged(object sender, EventArgs e)
    {
      if (this.Visible)
        return;
      // Errors are swallowed, including a null report when Initialize never reached the point
      // where objEditReport is set.
      try
      {
        this.objEditReport.Dispose();
      }
      catch
      {
      }
    }
  }
}
