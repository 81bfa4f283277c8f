/*
 * A WinForms panel for the last step of a 1099-INT batch. Its Initialize method fills a Crystal
 * report from the batch DataSet, exports it to a new PDF in the temp folder, uploads that PDF with
 * a notes summary, and shows the report in the viewer. The Finish button swaps this panel for the
 * parent panel in the cached "PanelList". Hiding the panel disposes the report that Initialize
 * stored.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.IO;
using System.Globalization;

using Velreto.Client.Common;
using Velreto.Client.PrintDoc;

namespace Velreto.Client.ResidentFund
{
	public class PanelProcess1099IntFinish : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
		private Velreto.Client.Common.VelretoButton btnFinish;
		private PanelProcess1099Int ParentPanel;
		private int Process1099IntBatchID = 0;
        /// <summary>
        /// Kept so the VisibleChanged handler can dispose the report shown in the viewer.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport = null;


		public PanelProcess1099IntFinish()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Requires a "BatchInfo" table with at least one row, because row 0 is read for Year,
		/// Fund, MinIntAmount, UserName and SortOrder.
		/// </summary>
		public void Initialize(DataSet ds, PanelProcess1099Int ParentPanel, int BatchID)
		{
		
			// Set up security.
			SecurityContext SecurityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// An access level numerically above READ_WRITE hides the panel and returns before the
			// cursor changes, so nothing is built or uploaded.
			if (SecurityContext.CheckAccess("1099 Reporting Finish", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible=false;
				return;
			}

			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
		
			SecurityContext.SetPanelSecurity(this.Controls,"1099 Reporting Finish");

			this.ParentPanel=ParentPanel;
		
			Process1099IntBatchID = BatchID;
			
			Rpt1099Int myReport = new Rpt1099Int();
			myReport.SetDataSource(ds);

            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + SecurityContext.OrgUnitName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'1099-INT Report'";
			((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldYear"]).DataSource).Text = "'" + ds.Tables["BatchInfo"].Rows[0]["Year"].ToString() + "'";
			((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldFund"]).DataSource).Text = "'" + ds.Tables["BatchInfo"].Rows[0]["Fund"].ToString().Replace("'", "''") + "'";

			// Fixed en-US currency format, so a MinIntAmount of 10 prints as $10.00 whatever the
			// machine's culture.
			NumberFormatInfo numInfo = new CultureInfo("en-US", false).NumberFormat;
			((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldMinimumInt"]).DataSource).Text 
				= "'" + double.Parse(ds.Tables["BatchInfo"].Rows[0]["MinIntAmount"].ToString()).ToString("C", numInfo) + "'";

			((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN457'";
			((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + SecurityContext.UserName.Replace("'", "''") + "'";
			
			// -----------------------------------------------------------
			// Find a name for the temp file that doesn't already exist.
			// -----------------------------------------------------------
			string tempFile;
			// Declared outside the loop so the chosen index survives the break.
			int i = 0;
			Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
			// Probes report0.pdf, report1.pdf and so on. If report0 and report1 exist, opening
			// report2 throws FileNotFoundException and i stops at 2. Other errors, such as a
			// locked file, move on to the next index.
			for (i=0; i<999999; i++)
			{
				// see if this fileName exists already
				try
				{
					tempFile = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";
					FileStream f = new FileStream(tempFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					f.Close();
					// if it doesn't throw an exception, then it was found, so we want to try another Filename
				}
				catch (FileNotFoundException)
				{
					// this is the one we want to use!
					break;
				}
				catch
				{
					// ignore other exceptions and try the next Filename
				}
			}
			// Rebuilt from i because an assignment inside the try does not make tempFile
			// definitely assigned. This also sets a name if the loop runs out at 999999.
			tempFile = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";
			ExportOptions Export = new ExportOptions();
			DiskFileDestinationOptions DiskFile = new DiskFileDestinationOptions();
			// The report's own ExportOptions are configured, so Export writes the PDF to tempFile.
			ExportOptions CrExportOptions = myReport.ExportOptions;
			CrExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
			CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
			DiskFile.DiskFileName = tempFile;
			CrExportOptions.DestinationOptions = DiskFile;
			myReport.Export();

			FileInterface.FormFileUpload myFileUpload = new FileInterface.FormFileUpload();
			myFileUpload.StartPosition = FormStartPosition.CenterParent;
			// Shown modeless over the parent form while UploadFile runs.
			myFileUpload.Show(this.ParentForm);

			DataRow dr = ds.Tables["BatchInfo"].Rows[0];
			NumberFormatInfo nf = new CultureInfo("en-US", false).NumberFormat;
			// The notes use the batch row's UserName, not the signed-in user.
			string notes = "1099 Interest - Post Report \r\n";
			notes += "Year = " + dr["Year"].ToString() + "\r\n";
			notes += "User = " + dr["UserName"].ToString() + "\r\n";
			notes += "Fund = " + dr["Fund"].ToString() + "\r\n";
			notes += "Min Interest Amount = " + double.Parse(dr["MinIntAmount"].ToString()).ToString("C", nf) + "\r\n";
			notes += "Sort Order = " + dr["SortOrder"].ToString() + "\r\n";
            myFileUpload.UploadFile(tempFile, "AutoSaving Report File. Please wait.", 
							46
							,notes
							, true, "pdf", SecurityContext.UserID);
			this.objEditReport=myReport;
			// The viewer shows the same report object that was exported.
			viewer.ReportSource = myReport;
			this.Visible=true;

			System.Windows.Forms.Cursor.Current = Cursors.Default;
		
		}

		public bool CheckEditMode()
		{
			// Always false; nothing on this panel is editable.
			return false;
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btnFinish = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            // 
            // viewer
            // 
            this.viewer.ActiveViewIndex = -1;
            this.viewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.viewer.EnableDrillDown = false;
            this.viewer.Location = new System.Drawing.Point(8, 8);
            this.viewer.Name = "viewer";
            this.viewer.ShowCloseButton = false;
            this.viewer.ShowGroupTreeButton = false;
            this.viewer.ShowParameterPanelButton = false;
            this.viewer.ShowRefreshButton = false;
            this.viewer.Size = new System.Drawing.Size(784, 550);
            this.viewer.TabIndex = 1;
            this.viewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // btnFinish
            // 
            this.btnFinish.AccessibleName = "Finish Button";
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinish.Icon = "";
            this.btnFinish.Location = new System.Drawing.Point(717, 564);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.ReadOnlyDisabled = false;
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 2;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // PanelProcess1099IntFinish
            // 
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.viewer);
            this.DoubleBuffered = true;
            this.Name = "PanelProcess1099IntFinish";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelProcess1099IntFinish_VisibleChanged);
            this.ResumeLayout(false);

		}
		#endregion


		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			
			// Return to the previous panel.
			ArrayList lol = (ArrayList)Cache.GetCacheObject("PanelList");
			// With an empty list nothing is removed; the parent panel is still appended and
			// re-initialized.
			if (lol.Count>0)
			{
				((Control)lol[0]).Visible=false;
				lol.RemoveAt(0);
			}
			lol.Add(ParentPanel);
			ParentPanel.Initialize();

		}

		private void PanelProcess1099IntFinish_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible==false)
			{
				// Get rid of the report (to cleanup temp files)
				try
				{
					// Any exception is swallowed. This includes the null report when the panel is
					// hidden by the access check before a report exists.
					objEditReport.Dispose();
				}
				catch
				{
				}
			}
		}


	}
}
