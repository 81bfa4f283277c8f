/*
 * Shows a batch after a successful post, saves the same report as a PDF and uploads it, then
 * returns to the batch panel on Finish. Initialize recomputes the manual and calculated attendee
 * counts, loads the report data and sets the report's formula fields. It then exports the report
 * to a new numbered PDF under the application's temp folder, starts an upload through
 * FormFileUpload with a text summary, and finally shows the report in the viewer. The report is
 * kept in objEditReport and disposed when the panel is hidden, and Finish swaps this panel for a
 * new batch panel in the shared PanelList cache entry.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;
using Velreto.ServerProxy;

namespace Velreto.Client.Census
{
   public class PanelGroupAttendancePostFinish : System.Windows.Forms.UserControl
   {
      private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
      private System.ComponentModel.Container components;
      private System.Data.DataSet ds;
      private Velreto.Server.Client c;
      private int GroupAttendanceBatchID;
      private VelretoButton btnFinish;
      private bool editmode;
      private System.Data.DataSet dsBatch;

      /// <summary>
      /// Stores the batch ID and the dataset passed by the post panel; the report itself is built
      /// only when Initialize runs.
      /// </summary>
      public PanelGroupAttendancePostFinish(int GroupAttendanceBatchID, System.Data.DataSet dsBatch)
      {
         //required for Windows form designer support
         InitializeComponent();
         this.dsBatch = dsBatch;
         this.GroupAttendanceBatchID = GroupAttendanceBatchID;
      }
      public void Initialize()
      {	
         c = new Velreto.Server.Client();
         /**************************************************************************************************
         * Get Trans information -
         * ******************************************************************************************/
         ds =  c.GetGroupAttendancePost(GroupAttendanceBatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

         // Same counts as on the post panel: the detail row count against the Attendees value of
         // the first batch row. Here they only feed the report's formula fields.
         int Calc = ds.Tables["GroupAttendanceDetail"].Rows.Count;
         int Manual = (int)ds.Tables["GroupAttendanceBatch"].Rows[0]["Attendees"];

         /**************************************************************************************************
         * Set Datasource for Batch report - 
         * ******************************************************************************************/
         ds = c.GetGroupAttendanceReport(GroupAttendanceBatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
         // ds now holds the report dataset. Its first table's first row supplies the BatchNotes
         // used later in the upload summary.
         RptGroupAttendanceBatch rpt = new RptGroupAttendanceBatch();	
         rpt.SetDataSource(ds);
	   	   
         /**************************************************************************************************
         * Set formulas for Batch report - 
         * ******************************************************************************************/
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName ?? "").Replace("'", "''") + "'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldNumber"]).DataSource).Text = "'FIN152'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldTitle"]).DataSource).Text = "'Group Attendance Post Report'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + (((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName ?? "").Replace("'", "''") + "'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldManualTrans"]).DataSource).Text = "'" + Manual.ToString() + "'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldCalculatedTrans"]).DataSource).Text = "'" + Calc.ToString() + "'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldDiffTrans"]).DataSource).Text = "'" + (Manual - Calc).ToString() + "'";

         // Create a unique file name for the PDF report file.
         string sFileName = null;
         // Probes report0.pdf, report1.pdf and so on in order, and uses the first index whose file
         // is not found.
         int i = 0;
         // CreateDirectory does nothing when the folder already exists. The path is built by plain
         // concatenation, so it relies on BaseDirectory ending with a separator.
         Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
         // Any other exception, such as a locked or unreadable file, also moves on to the next
         // index. If no index below 999999 is free, the loop ends with i at 999999.
         while (i < 999999)
         {
            try
            {
               sFileName = AppDomain.CurrentDomain.BaseDirectory + @"temp\report" + i.ToString() + ".pdf";
               // A file that opens counts as taken. With report0.pdf and report1.pdf present, both
               // opens succeed, report2.pdf throws FileNotFoundException, and index 2 is chosen.
               FileStream file = new FileStream(sFileName, FileMode.Open, FileAccess.Read);
               file.Close();
               i++;
            }
            catch (FileNotFoundException)
            {
               // Use the current Report.
               break;
            }
            catch
            {
               // Catch non-file-present errors.
               i++;
            }
         }
         // Rebuilt from the final i, so the name is right whether the loop broke out or ran to its
         // limit.
         sFileName = AppDomain.CurrentDomain.BaseDirectory + @"temp\report" + i.ToString() + ".pdf";
         
         // Set up a temporary location to export our report to a PDF file.
         ExportOptions CrExportOptions;
         // The settings below are made on the report's own ExportOptions, so they apply to
         // rpt.Export(). The braces only group them.
         DiskFileDestinationOptions CrDiskFileDestinationOptions = new DiskFileDestinationOptions();
         CrExportOptions = rpt.ExportOptions;
         {
            CrExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
            CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
            CrDiskFileDestinationOptions.DiskFileName = sFileName;
            CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
         }
         // The export must finish before the upload below reads sFileName.
         rpt.Export();

         // Upload the PDF report file.
         FormFileUpload f = new FormFileUpload();
         f.StartPosition = FormStartPosition.CenterParent;
         // Show, not ShowDialog, opens the upload form over the parent form without waiting for it
         // to close.
         f.Show(this.ParentForm);
         // Summary text sent with the file, one line each for the report name, batch ID, today's
         // date as MM/dd/yyyy and the batch notes. Reading the notes throws if the report
         // dataset's first table is empty.
         StringBuilder More = new StringBuilder();
         More.AppendLine("Report Name: Group Attendance Post");
         More.AppendLine("Batch ID: " + this.GroupAttendanceBatchID.ToString());
         More.AppendLine("Transaction Date: " + DateTime.Today.ToString("MM/dd/yyyy"));
         More.AppendLine("Notes: " + ds.Tables[0].Rows[0]["BatchNotes"].ToString());
         // Passes the PDF path, a waiting message, the summary, the extension and the current
         // user's ID, together with the literal values shown.
         f.UploadFile(sFileName, "AutoSaving Report File. Please wait.", 23, More.ToString(), true, "pdf", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);

         // Prepare the on-screen report view.
         this.objEditReport = rpt;
         // The report is shown only after the upload call returns, and the panel then makes itself
         // visible.
         viewer.ReportSource = rpt;
         this.Visible = true;
      }

      public bool CheckEditMode()
      {
         return editmode;
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
         this.btnFinish = new VelretoButton();
         this.SuspendLayout();
         // 
         // viewer
         // 
         this.viewer.ActiveViewIndex = -1;
         this.viewer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
         this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.viewer.Cursor = System.Windows.Forms.Cursors.Default;
         this.viewer.EnableDrillDown = false;
         this.viewer.Location = new System.Drawing.Point(8, 8);
         this.viewer.Name = "viewer";
         this.viewer.ShowCloseButton = false;
         this.viewer.ShowGroupTreeButton = false;
         this.viewer.ShowParameterPanelButton = false;
         this.viewer.ShowRefreshButton = false;
         this.viewer.Size = new System.Drawing.Size(784, 551);
         this.viewer.TabIndex = 0;
         this.viewer.TabStop = false;
         this.viewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
         // 
         // btnFinish
         // 
         this.btnFinish.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
         this.btnFinish.BackColor = System.Drawing.SystemColors.ButtonFace;
         this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnFinish.Icon = "";
         this.btnFinish.Location = new System.Drawing.Point(717, 565);
         this.btnFinish.Name = "btnFinish";
         this.btnFinish.Size = new System.Drawing.Size(75, 23);
         this.btnFinish.TabIndex = 8;
         this.btnFinish.Text = "Finish";
         this.btnFinish.UseVisualStyleBackColor = false;
         this.btnFinish.Click += new EventHandler(btnFinish_Click);
         // 
         // PanelGroupAttendancePostFinish
         // 
         this.Controls.Add(this.btnFinish);
         this.Controls.Add(this.viewer);
         this.Name = "PanelGroupAttendancePostFinish";
         this.Size = new System.Drawing.Size(800, 600);
         this.VisibleChanged += new EventHandler(PanelGroupAttendancePostFinish_VisibleChanged);
         this.ResumeLayout(false);
      }
      #endregion


      /// <summary>
      /// Set near the end of Initialize. If Initialize fails before that point, it stays null, and
      /// disposing it in the visibility handler throws and is swallowed.
      /// </summary>
      CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport = null;

      private void btnFinish_Click(object sender, EventArgs e)
      {
         // The new batch panel is initialized, placed in this panel's parent and filled to it
         // before it is registered and shown.
         PanelGroupAttendanceBatch p = new PanelGroupAttendanceBatch();
         p.Initialize();
         p.Parent = this.Parent;
         p.Dock = DockStyle.Fill;

         // Replaces the first PanelList entry, if there is one, with the batch panel.
         if (((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
         {
            ((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
         }
         ((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Add(p);
            
         // Hiding fires VisibleChanged, which disposes this panel's report.
         this.Visible = false;
         p.Visible = true;
      }

      private void PanelGroupAttendancePostFinish_VisibleChanged(object sender, EventArgs e)
      {
         // Only the change to hidden disposes the report.
         if (!this.Visible)
         {
            try
            {
               // Dispose of the object.
               objEditReport.Dispose();
            }
            catch
            {
               // Ignore the error, which happens when the RPT class fails to initialize in the Initialize method.
            }
         }
      }
   }
}
