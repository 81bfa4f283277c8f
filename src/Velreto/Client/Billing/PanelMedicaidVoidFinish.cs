/*
 * Builds the electronic void post report from the void detail data and fills its header fields
 * from the cached security context and the first VoidBase row. It then exports the report to a
 * numbered PDF in the temp folder, uploads that file through FormFileUpload, and shows the report
 * in the viewer. Finish hands control back to the panel two levels above ParentPanel through the
 * shared PanelList, and hiding this control disposes the report.
 */
using System;
using System.Data;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;

namespace Velreto.Client.Billing
{
	public class PanelMedicaidVoidFinish : CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private VelretoButton btnFinish;
		private PanelMedicaidVoidPost ParentPanel;
		/// <summary>
		/// Holds the report shown in the viewer so that it can be disposed when the panel is
		/// hidden. It stays null until Initialize reaches its end.
		/// </summary>
		private ReportClass objEditReport=null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelMedicaidVoidFinish()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Always reports that nothing is being edited.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(int ProcessMedicaidVoidID, DataSet dsDetail, PanelMedicaidVoidPost ParentPanel)
		{
            // An access level above READ_WRITE hides the panel and returns before any report is
            // built, exported or uploaded.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Medicaid Electronic Void Finish") > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }

			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Medicaid Electronic Void Finish");
			this.ParentPanel=ParentPanel;

			RptMedicaidVoid rptMedicaidVoid=new RptMedicaidVoid();
			DataSet dsReport=new DataSet("ReportDS");
			// A DataTable can belong to only one DataSet, so the table is copied. Renaming the
			// copy leaves the table in dsDetail unchanged.
			dsReport.Tables.Add(dsDetail.Tables["VoidDetail"].Copy());
			dsReport.Tables["VoidDetail"].TableName="VoidReport";
			rptMedicaidVoid.SetDataSource(dsReport);

			((FormulaFieldDefinition) ((FieldObject) rptMedicaidVoid.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition) ((FieldObject) rptMedicaidVoid.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			// Only the first VoidBase row is read, so an empty table throws here. The date casts
			// need non-null DateTime values. Every formula text is wrapped in single quotes so the
			// report treats it as a string literal, and apostrophes are doubled first, so O'Neil
			// becomes 'O''Neil'.
			DataRow Base=dsDetail.Tables["VoidBase"].Rows[0];
			((FormulaFieldDefinition) ((FieldObject) rptMedicaidVoid.ReportDefinition.ReportObjects["fldBatchNum"]).DataSource).Text = "'" + ProcessMedicaidVoidID + "'";
			((FormulaFieldDefinition) ((FieldObject) rptMedicaidVoid.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource).Text = "'" + ((DateTime)Base["BatchDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition) ((FieldObject) rptMedicaidVoid.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + ((DateTime)Base["BeginDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition) ((FieldObject) rptMedicaidVoid.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + ((DateTime)Base["EndDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition) ((FieldObject) rptMedicaidVoid.ReportDefinition.ReportObjects["fldToBalance"]).DataSource).Text = "'" + Convert.ToDecimal(Base["ToBalance"]).ToString("C") + "'";
			((FormulaFieldDefinition) ((FieldObject) rptMedicaidVoid.ReportDefinition.ReportObjects["fldFromBalance"]).DataSource).Text = "'" + Convert.ToDecimal(Base["FromBalance"]).ToString("C") + "'";
			((FormulaFieldDefinition) ((FieldObject) rptMedicaidVoid.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Electronic Void Post Report'";
			((FormulaFieldDefinition) ((FieldObject) rptMedicaidVoid.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN260'";

			#region PDF Export
			string SaveFile;
			int I;
			// CreateDirectory does nothing when the folder already exists.
			Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
			for (I=0;I<999999;I++)
			{
				try
				{
					SaveFile=AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + I + ".pdf";
					FileStream fs = new FileStream(SaveFile,FileMode.Open,FileAccess.Read);
					fs.Close();
				}
				catch(FileNotFoundException)
				{
					break;
				}
				catch(Exception )
				{
				}

			}
			// The path is rebuilt after the loop because the compiler does not count the
			// assignment inside the loop as definite.
			SaveFile=AppDomain.CurrentDomain.BaseDirectory + "temp\\report" +I + ".pdf";
			ExportOptions exportOption=new ExportOptions();
			DiskFileDestinationOptions diskDestinationOption=new DiskFileDestinationOptions();

			// The settings go onto the report's own ExportOptions, which is what Export reads.
			ExportOptions current=rptMedicaidVoid.ExportOptions;
			current.ExportFormatType=ExportFormatType.PortableDocFormat;
			current.ExportDestinationType=ExportDestinationType.DiskFile;

			diskDestinationOption.DiskFileName=SaveFile;
			current.DestinationOptions=diskDestinationOption;
			// The PDF must be on disk before UploadFile below reads SaveFile.
			rptMedicaidVoid.Export();
			#endregion

			#region Upload Report
			FormFileUpload ffu=new FormFileUpload();
			ffu.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
			// Show makes the upload form modeless, so the code continues while it is displayed.
			ffu.Show(ParentForm);

			string Description="Report Name: Electronic Void Post Report\r\n";
			Description+="Batch ID: " + ProcessMedicaidVoidID + "\r\n";
			Description+="Batch Date: " + ((DateTime)Base["BatchDate"]).ToString("MM/dd/yyyy") + "\r\n";
			Description+="Begin Date: " + ((DateTime)Base["BeginDate"]).ToString("MM/dd/yyyy") + "\r\n";
			Description+="End Date: " + ((DateTime)Base["EndDate"]).ToString("MM/dd/yyyy") + "\r\n";
			Description+="From Balance: " + Convert.ToDecimal(Base["FromBalance"]).ToString("C") + "\r\n";
			Description+="To Balance: " + Convert.ToDecimal(Base["ToBalance"]).ToString("C") + "\r\n";

            ffu.UploadFile(SaveFile, "AutoSaving Report File. Please wait.", 17, Description, true, "pdf", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);
			#endregion

			objEditReport=rptMedicaidVoid;
			crystalReportViewer1.ReportSource=rptMedicaidVoid;
			Visible=true;

			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnFinish = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 8);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 550);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// btnFinish
			// 
			this.btnFinish.AccessibleName = "Finish Button";
			this.btnFinish.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnFinish.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnFinish.Icon = "";
			this.btnFinish.Location = new System.Drawing.Point(717, 564);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(75, 23);
			this.btnFinish.TabIndex = 1;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// PanelMedicaidVoidFinish
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelMedicaidVoidFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelMedicaidVoidFinish_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnFinish_Click(object sender, EventArgs e)
		{
			// PanelList is shared through the cache, and its first entry is treated as the panel
			// currently shown. When the list is not empty, that panel is hidden and removed. The
			// grandparent panel is then appended and reinitialized.
			System.Collections.ArrayList al=(System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
            if (al.Count > 0)
            {
                ((System.Windows.Forms.Control)al[0]).Visible = false;
                al.RemoveAt(0);
            }
			al.Add(ParentPanel.ParentPanel.ParentPanel);
			ParentPanel.ParentPanel.ParentPanel.Initialize();
		}

		private void PanelMedicaidVoidFinish_VisibleChanged(object sender, EventArgs e)
		{
			// Disposing the report when the panel hides frees the report. Any exception is
			// discarded, including the one raised when objEditReport is still null.
			if(Visible==false)
			{
				try
				{
					objEditReport.Dispose();
				}
				catch {}
			}
		}
	}
}
