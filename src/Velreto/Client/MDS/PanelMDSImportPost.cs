/*
 * Takes the string returned by the upload step, asks the server's MDS service to turn it into an
 * import DataSet, and shows that data in a Crystal Reports viewer as either an edit report or an
 * error report, chosen in the combo box. Post sends the same DataSet back through SetMDSImport,
 * exports the edit report to a PDF named after the returned tracker number, uploads that PDF with
 * a descriptive note, and returns to a fresh PanelMDSImport; Cancel returns without sending
 * anything. dsMDSImport, filename and bInitialized carry state from Initialize to the later
 * handlers, and both report objects are disposed once the panel is hidden.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.IO;
using Velreto.Client.MDSReport;

namespace Velreto.Client.MDS
{
	public class PanelMDSImportPost : System.Windows.Forms.UserControl
	{
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.CustomComboBox cmbReportType;
		private Velreto.Client.Common.VelretoButton btnPost;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer1;
		private System.Data.DataSet dsMDSImport;

		/// <summary>
		/// Both reports are created with the panel, rebuilt from dsMDSImport whenever they are
		/// selected, and disposed in PanelMDSImportPost_VisibleChanged when the panel becomes
		/// hidden.
		/// </summary>
		private RptMDSImportEdit objReportEdit = new RptMDSImportEdit();
		private RptMDSImportError objReportError = new RptMDSImportError();

		/// <summary>
		/// Stays false while Initialize fills the combo box, so the SelectedIndexChanged events
		/// raised by Items.Clear and SelectedIndex=0 do not rebuild the edit report a second time.
		/// </summary>
		private bool bInitialized = false;
		/// <summary>
		/// Kept only to name the source file in the note attached to the exported PDF in
		/// btnPost_Click.
		/// </summary>
		private string filename="";

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelMDSImportPost(){InitializeComponent();}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
				if(components!=null)
					components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.cmbReportType = new Velreto.Client.Common.CustomComboBox();
            this.btnPost = new Velreto.Client.Common.VelretoButton();
            this.viewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 563);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbReportType
            // 
            this.cmbReportType.AccessibleName = "Report Type";
            this.cmbReportType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportType.Location = new System.Drawing.Point(8, 8);
            this.cmbReportType.Name = "cmbReportType";
            this.cmbReportType.Size = new System.Drawing.Size(128, 21);
            this.cmbReportType.TabIndex = 6;
            this.cmbReportType.SelectedIndexChanged += new System.EventHandler(this.cmbReportType_SelectedIndexChanged);
            // 
            // btnPost
            // 
            this.btnPost.AccessibleName = "Post Button";
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 563);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnPost.ReadOnlyDisabled = false;
            this.btnPost.Size = new System.Drawing.Size(80, 32);
            this.btnPost.TabIndex = 5;
            this.btnPost.Text = "Post";
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // viewer1
            // 
            this.viewer1.ActiveViewIndex = -1;
            this.viewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.viewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.viewer1.EnableDrillDown = false;
            this.viewer1.Location = new System.Drawing.Point(8, 32);
            this.viewer1.Name = "viewer1";
            this.viewer1.ShowCloseButton = false;
            this.viewer1.ShowGroupTreeButton = false;
            this.viewer1.ShowParameterPanelButton = false;
            this.viewer1.ShowRefreshButton = false;
            this.viewer1.Size = new System.Drawing.Size(784, 528);
            this.viewer1.TabIndex = 4;
            this.viewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // PanelMDSImportPost
            // 
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cmbReportType);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.viewer1);
            this.DoubleBuffered = true;
            this.Name = "PanelMDSImportPost";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelMDSImportPost_VisibleChanged);
            this.ResumeLayout(false);

		}
		#endregion

		#region Public Methods
		public void Initialize(string Filename)
		{
			// Reset first so that the early return on denied access also leaves the combo handler
			// inert.
			bInitialized=false;

			filename=Filename;

			if(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Import Post","",0,true)>(int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				this.Visible=false;
				return;
			}

            Velreto.Server.MDS objMDS = new Velreto.Server.MDS();
            // Raised from the default because the server parses the whole file in this single
            // call.
            objMDS.Timeout = 600000;

            // The returned DataSet must contain an "MDSHeader" table with at least one row, since
            // SetupEditReport reads Rows[0] right away.
            dsMDSImport = objMDS.GetMDSImport(
                Filename,
                ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// The edit report is built and shown before the combo is filled, matching the index 0
			// selected below.
			SetupEditReport();
			viewer1.ReportSource=objReportEdit;

			cmbReportType.Items.Clear();
			cmbReportType.Items.Add("Edit Report");
			cmbReportType.Items.Add("Error Report");
			cmbReportType.SelectedIndex=0;


			((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"MDS Import Post");
			
			this.Visible=true;

			bInitialized=true;
		}

		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Each header field is a formula field whose text is set to a single-quoted string
		/// literal; quotes inside the facility and user names are doubled so the literal stays
		/// valid, for example O'Neil becomes 'O''Neil'. CreationDate must be a DateTime because it
		/// is cast before being formatted as MM/dd/yyyy. The data source is bound after the
		/// formulas are set, and Refresh then redraws the report.
		/// </summary>
		public void SetupEditReport()
		{


			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition oField;

			oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldFacility"]).DataSource);
			oField.Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

			oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource);
			oField.Text = "'CLN156'";

			oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldReportName"]).DataSource);
			oField.Text = "'MDS Import'";

			oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldUser"]).DataSource);
			oField.Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
            
            oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldMedicareProviderNumber"]).DataSource);
			oField.Text = "'" + dsMDSImport.Tables["MDSHeader"].Rows[0]["McrProviderNumber"].ToString() + "'";
			
			oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldMedicaidProviderNUmber"]).DataSource);
			oField.Text = "'" + dsMDSImport.Tables["MDSHeader"].Rows[0]["McdProviderNumber"].ToString() + "'";
			
			oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportEdit.ReportDefinition.ReportObjects["fldFileCreationDate"]).DataSource);
			oField.Text = "'" + ((DateTime)dsMDSImport.Tables["MDSHeader"].Rows[0]["CreationDate"]).ToString("MM/dd/yyyy") + "'";

			objReportEdit.SetDataSource(dsMDSImport);
			objReportEdit.Refresh();
		}

		/// <summary>
		/// Sets the same facility, report number, report name and user fields as the edit report,
		/// without the provider numbers or file date, and binds the same dsMDSImport.
		/// </summary>
		public void SetupErrorReport()
		{


			CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition oField;

			oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportError.ReportDefinition.ReportObjects["fldFacility"]).DataSource);
			oField.Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

			oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportError.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource);
			oField.Text = "'CLN157'";

			oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportError.ReportDefinition.ReportObjects["fldReportName"]).DataSource);
			oField.Text = "'MDS Import Error'";

			oField = ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReportError.ReportDefinition.ReportObjects["fldUser"]).DataSource);
			oField.Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

			objReportError.SetDataSource(dsMDSImport);
			objReportError.Refresh();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Swaps back to a new PanelMDSImport in the same way as the import step; the loaded
		/// DataSet is never sent to the server.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ArrayList aList = (ArrayList)Cache.GetCacheObject("PanelList");
			if(aList.Count>0)
			{
				((Control)aList[0]).Visible=false;
				aList.RemoveAt(0);
			}
			Velreto.Client.MDS.PanelMDSImport objPanel = new PanelMDSImport();
			objPanel.Dock=DockStyle.Fill;
			aList.Add(objPanel);
			this.Parent.Controls.Add(objPanel);

			objPanel.Initialize();

		}

		/// <summary>
		/// Saves the DataSet, then archives the edit report as a PDF and returns to the import
		/// panel, all while the wait cursor is shown.
		/// </summary>
		private void btnPost_Click(object sender, System.EventArgs e)
		{
			Cursor.Current=Cursors.WaitCursor;

            Velreto.Server.MDS objMDS = new Velreto.Server.MDS();
            objMDS.Timeout = 600000;

			int iTracker = objMDS.SetMDSImport(dsMDSImport, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			
			// A negative tracker is treated as a failed save: the user is told, and the panel
			// stays as it is, with nothing exported or uploaded.
			if(iTracker<0)
			{
				MessageBox.Show("There was a problem saving your MDS's.","Error: MDS Import");
				return;
			}

			
			string sFile;
			// Makes sure the temp folder under the application directory exists; the call does
			// nothing if the folder is already there.
			Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
			for(int iFileCt=0;iFileCt<999999;iFileCt++)
			{
				try
				{
					sFile = AppDomain.CurrentDomain.BaseDirectory + @"temp\report" + iFileCt.ToString() + ".pdf";
					FileStream stream = new FileStream(sFile,FileMode.Open,FileAccess.Read);
					stream.Close();
				}
				catch(System.IO.FileNotFoundException)
				{
					break;
				}
				catch
				{
				}
			}
			// The PDF is named from the tracker, so a tracker of 57 gives report57.pdf in that
			// temp folder.
			sFile = AppDomain.CurrentDomain.BaseDirectory + @"temp\report" + iTracker.ToString() +  ".pdf";

			CrystalDecisions.Shared.ExportOptions optExport = new CrystalDecisions.Shared.ExportOptions();
			CrystalDecisions.Shared.DiskFileDestinationOptions optDest = new CrystalDecisions.Shared.DiskFileDestinationOptions();

			// The settings are written onto the edit report's own ExportOptions, which Export then
			// reads; the edit report is exported whichever report the combo shows.
			optExport = objReportEdit.ExportOptions;
			optExport.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
			optExport.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
			optDest.DiskFileName = sFile;
			optExport.DestinationOptions = optDest;
			objReportEdit.Export();

			Velreto.Client.FileInterface.FormFileUpload objFileUpload = new Velreto.Client.FileInterface.FormFileUpload();
			objFileUpload.Show();

			// The note names the source file, the current local time in 12-hour form with AM/PM,
			// and the facility.
			string sNote = "Report Name: MDS Import\r\n";
			sNote = sNote + "File: " + filename + "\r\n";
			sNote = sNote + "Date/Time of Import: " + DateTime.Now.ToString("MM/dd/yyyy hh:mm tt") + "\r\n";
			sNote = sNote + "Facility Name: " + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName + "\r\n";


			objFileUpload.UploadFile(
				sFile, "AutoSaving Report File. Please wait.",
				43, sNote,
				true, "pdf",
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);

			Cursor.Current=Cursors.Default;


			// Same panel swap as Cancel, done after the upload finishes.
			ArrayList aList = (ArrayList)Cache.GetCacheObject("PanelList");
			if(aList.Count>0)
			{
				((Control)aList[0]).Visible=false;
				aList.RemoveAt(0);
			}
			Velreto.Client.MDS.PanelMDSImport objPanel = new PanelMDSImport();
			objPanel.Dock=DockStyle.Fill;
			this.Parent.Controls.Add(objPanel);
			aList.Add(objPanel);

			objPanel.Initialize();


		}

		/// <summary>
		/// Ignored until Initialize has finished; index 1 shows the error report, and any other
		/// index, including -1, shows the edit report, with the chosen report's formulas and data
		/// rebuilt on each change.
		/// </summary>
		private void cmbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!bInitialized)
				return;

			switch(cmbReportType.SelectedIndex)
			{
				case 1://Error Report
					SetupErrorReport();
					viewer1.ReportSource=objReportError;
					break;
				default://Edit Report
					SetupEditReport();
					viewer1.ReportSource=objReportEdit;
					break;
			}
		}
		/// <summary>
		/// Any hide, whether from a panel swap or from the access check in Initialize, disposes
		/// both reports, and exceptions from Dispose are swallowed.
		/// </summary>
		private void PanelMDSImportPost_VisibleChanged(object sender, System.EventArgs e)
		{
			if(!this.Visible)
			{
				try{objReportEdit.Dispose();}catch{}
				try{objReportError.Dispose();}catch{}
			}
		}
		#endregion
	}
}
