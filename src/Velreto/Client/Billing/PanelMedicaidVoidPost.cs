/*
 * Shows a Medicaid void batch as a Crystal report and lets the user post the batch, as one step in
 * a chain of panels. Initialize checks access and loads the batch tables into dsDetail from the
 * server. It then calls SetupReport, which uses PopulateData to copy one table into dsReport and
 * binds the result to the viewer. Navigation goes through the cached "PanelList" ArrayList: the
 * current panel sits at index 0, and each move hides and removes it, then adds the next panel.
 * Posting moves on to a finish panel, while Back and Cancel re-initialize the parent or
 * grandparent panel.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

using Velreto.ServerProxy;
using Velreto.Client.PrintDoc;

namespace Velreto.Client.Billing
{
	public class PanelMedicaidVoidPost : Velreto.Client.Common.CustomUserControl
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Batch id used in every server call here and passed on to whichever panel comes next.
		/// </summary>
		private	int											ProcessMedicaidVoidID;

		private	CustomComboBox								cmbReportType;

		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

		private VelretoButton btnBack;
		private VelretoButton btnPost;
		private VelretoButton btnCancel;

		public	PanelMedicaidVoidDetail							ParentPanel;
		/// <summary>
		/// Server result holding the VoidBase, VoidDetail and VoidError tables; it is also handed
		/// to the finish panel.
		/// </summary>
		private	DataSet											dsDetail;
		private	DataSet											dsReport;

		/// <summary>
		/// Stops SetupReport from building a report while Initialize is still setting the combo's
		/// SelectedIndex, which fires the change event.
		/// </summary>
		private	bool											Initialized = false;
		private System.Windows.Forms.Label lblNoException;
		/// <summary>
		/// The report now bound to the viewer, kept so it can be disposed when it is replaced or
		/// the panel is hidden.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objCurrentReport;

		#region Constructor / Destructor
		//----------------------------------------------------------------------
		public PanelMedicaidVoidPost()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region General Functions
		//----------------------------------------------------------------------
		public bool CheckEditMode()
		{
			// Always false, so callers see this panel as never holding unsaved edits.
			return false;
		}

		//------------------------------------------------------------------------------
		public void Initialize (			int								ProcessMedicaidVoidID,
											PanelMedicaidVoidDetail			ParentPanel)
		{
			Initialized = false;
			// An access level numerically above READ_WRITE hides the panel and returns before any
			// data is loaded.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Medicaid Electronic Void Post", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Medicaid Electronic Void Post");
			//Save the data to the class level variable
			this.ProcessMedicaidVoidID	= ProcessMedicaidVoidID;
			this.ParentPanel			= ParentPanel;

			//Get the proper data from the server
			Velreto.Server.Billing	Facility	= new Velreto.Server.Billing();
			dsDetail = Facility.ProcessMedicaidVoidPostSelect (ProcessMedicaidVoidID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey() );

			cmbReportType.Items.Clear();
			cmbReportType.Items.Add("Electronic Void Batch Report");
			cmbReportType.Items.Add("Claim Reference Exception Report");
			cmbReportType.SelectedIndex = 0;
			// When exceptions exist, the exception report opens first and the selector is offered;
			// with none, only the batch report is shown, with the label in place of the selector.
			if (dsDetail.Tables["VoidError"].Rows.Count > 0)
			{
				lblNoException.Visible = false;
				cmbReportType.Visible = true;
				cmbReportType.SelectedIndex = 1;
				Initialized = true;
				SetupReport(1);
			}
			else
			{
				lblNoException.Visible = true;
				cmbReportType.Visible = false;
				Initialized = true;
				SetupReport(0);
			}
			Visible = true ;
			// At READ_ONLY access the report selector stays enabled, so switching reports is still
			// possible.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Medicaid Electronic Void Post", "", 0, true) == (int)AccessLevel.READ_ONLY)
			{
				cmbReportType.Enabled = true;
			}

			Cursor.Current = Cursors.Default;
		}

		//-----------------------------------------------------------------------
		private void SetupReport(int ReportType)
		{
			// Does nothing before Initialize has loaded dsDetail.
			if (Initialized)
			{
				//Create a new report
				try
				{
					// Detaches and disposes the previous report. On the first call
					// objCurrentReport is null, and the resulting exception is swallowed by the
					// empty catch.
					this.crystalReportViewer1.ReportSource = null;
					objCurrentReport.Dispose();
				}
				catch
				{}
				RptMedicaidVoid rpt = new RptMedicaidVoid();
				// Fills dsReport, which must exist before SetDataSource binds it.
				PopulateData(ReportType);

				//Load the Dataset into the report  
				rpt.SetDataSource(dsReport);

				(rpt.ReportDefinition.ReportObjects["fldFacility"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
					"'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
				(rpt.ReportDefinition.ReportObjects["fldUsername"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
					"'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
					
				// Only the first VoidBase row supplies the header values, and at least one row
				// must exist. Each formula value is wrapped in single quotes with embedded quotes
				// doubled, so a name like O'Neil becomes 'O''Neil'.
				DataRow drBase = dsDetail.Tables["VoidBase"].Rows[0];
				(rpt.ReportDefinition.ReportObjects["fldBatchNum"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
					"'" + ProcessMedicaidVoidID.ToString() + "'";
				(rpt.ReportDefinition.ReportObjects["fldBatchDate"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
					"'" + ((DateTime)drBase["BatchDate"]).ToString("MM/dd/yyyy") + "'";
				(rpt.ReportDefinition.ReportObjects["fldBeginDate"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
					"'" + ((DateTime)drBase["BeginDate"]).ToString("MM/dd/yyyy") + "'";
				(rpt.ReportDefinition.ReportObjects["fldEndDate"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
					"'" + ((DateTime)drBase["EndDate"]).ToString("MM/dd/yyyy") + "'";
				(rpt.ReportDefinition.ReportObjects["fldToBalance"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
					"'" + Convert.ToDecimal(drBase["ToBalance"]).ToString("C") + "'";
				(rpt.ReportDefinition.ReportObjects["fldFromBalance"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
					"'" + Convert.ToDecimal(drBase["FromBalance"]).ToString("C") + "'";

				// 1 selects the exception report; any other value gives the batch report.
				if(ReportType == 1)
				{
					(rpt.ReportDefinition.ReportObjects["fldReportName"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
						"'Claim Reference Exception Report'";
					(rpt.ReportDefinition.ReportObjects["fldReportNum"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
						"'FIN263'";
				}
				else
				{
					(rpt.ReportDefinition.ReportObjects["fldReportName"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
						"'Electronic Void Batch Report'";
					(rpt.ReportDefinition.ReportObjects["fldReportNum"].DataSource as CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition).Text = 
						"'FIN259'";
				}

				// Stored so the next SetupReport call or the VisibleChanged handler can dispose
				// it.
				objCurrentReport = rpt;
				this.crystalReportViewer1.ReportSource = rpt;
			}
		}

		//-----------------------------------------------------------------------
		public void PopulateData (int Type)
		{
			// A new DataSet is built on every call. The table is copied so renaming it leaves
			// dsDetail unchanged, and the copy is renamed VoidReport so one report layout can bind
			// to either source.
			dsReport = new DataSet("ReportDS");
			if(Type == 1)
			{
				dsReport.Tables.Add(dsDetail.Tables["VoidError"].Copy());
				dsReport.Tables["VoidError"].TableName = "VoidReport";
			}
			else
			{
				dsReport.Tables.Add(dsDetail.Tables["VoidDetail"].Copy());
				dsReport.Tables["VoidDetail"].TableName = "VoidReport";
			}
		}

		#endregion

		#region Component Designer generated code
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmbReportType = new Velreto.Client.Common.CustomComboBox();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btnBack = new Velreto.Client.Common.VelretoButton();
            this.btnPost = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.lblNoException = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbReportType
            // 
            this.cmbReportType.AccessibleName = "Report Type";
            this.cmbReportType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportType.Location = new System.Drawing.Point(8, 8);
            this.cmbReportType.Name = "cmbReportType";
            this.cmbReportType.Size = new System.Drawing.Size(304, 21);
            this.cmbReportType.TabIndex = 0;
            this.cmbReportType.SelectedIndexChanged += new System.EventHandler(this.cmbReportType_SelectedIndexChanged);
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.EnableDrillDown = false;
            this.crystalReportViewer1.Location = new System.Drawing.Point(8, 32);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowParameterPanelButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(784, 526);
            this.crystalReportViewer1.TabIndex = 1;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // btnBack
            // 
            this.btnBack.AccessibleName = "Back Button";
            this.btnBack.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Icon = "arrow_back_vista_24";
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(540, 564);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnBack.ReadOnlyDisabled = false;
            this.btnBack.Size = new System.Drawing.Size(80, 32);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnPost
            // 
            this.btnPost.AccessibleName = "Post Button";
            this.btnPost.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 564);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnPost.ReadOnlyDisabled = true;
            this.btnPost.Size = new System.Drawing.Size(80, 32);
            this.btnPost.TabIndex = 3;
            this.btnPost.Text = "Post";
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 564);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblNoException
            // 
            this.lblNoException.AutoSize = true;
            this.lblNoException.Location = new System.Drawing.Point(5, 11);
            this.lblNoException.Name = "lblNoException";
            this.lblNoException.Size = new System.Drawing.Size(210, 13);
            this.lblNoException.TabIndex = 13;
            this.lblNoException.Text = "No Claim Reference Exceptions Generated";
            // 
            // PanelMedicaidVoidPost
            // 
            this.Controls.Add(this.lblNoException);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.cmbReportType);
            this.Name = "PanelMedicaidVoidPost";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelMedicaidVoidPost_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion

		#region Events
		#region Click
		/// <summary>
		/// Replaces this panel with its parent and re-initializes the parent with the same batch
		/// id.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			//Remove the current panel
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(ParentPanel);
			ParentPanel.Initialize(ProcessMedicaidVoidID, ParentPanel.ParentPanel);
		}

		/// <summary>
		/// Skips a level and returns to the grandparent panel, which is initialized with the batch
		/// id only.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			//Remove the current panel
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(ParentPanel.ParentPanel);
			ParentPanel.ParentPanel.Initialize(ProcessMedicaidVoidID);
		}
		#endregion

		/// <summary>
		/// Index 0 is the batch report and index 1 the exception report, matching the item order
		/// set in Initialize.
		/// </summary>
		private void cmbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetupReport(cmbReportType.SelectedIndex);
		}


		#region Miscellaneous code

		/// <summary>
		/// The finish panel is added to this panel's container and swapped into PanelList. It
		/// receives dsDetail and this panel.
		/// </summary>
		private void MovetoNext()
		{
			PanelMedicaidVoidFinish newFinishPanel = new PanelMedicaidVoidFinish();
			newFinishPanel.Dock = DockStyle.Fill;
			Parent.Controls.Add(newFinishPanel);

			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			//Remove the current panel
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(newFinishPanel);
			newFinishPanel.Initialize(ProcessMedicaidVoidID, dsDetail, this);
		}

		private void btnPost_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			Velreto.Server.Billing	Facility	= new Velreto.Server.Billing();
			// The fourth argument is 0 on the first attempt. A result of -2 asks the user, and a
			// Yes retries with 1; -900 and other negative results report an error and cancel.
			int resultCount = Facility.ProcessMedicaidVoidPost(ProcessMedicaidVoidID, 
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
				0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			Cursor.Current = Cursors.Default;
			if (resultCount < 0)
			{
				if (resultCount == -2)
				{
					DialogResult result = MessageBox.Show("Another User has control of this batch. Would you like to take control?", "Medicaid Void",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					// Answering No leaves the user on this panel without posting.
					if(result == DialogResult.Yes)
					{
						Cursor.Current = Cursors.WaitCursor;
						resultCount = Facility.ProcessMedicaidVoidPost(ProcessMedicaidVoidID, 
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
							1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
						Cursor.Current = Cursors.Default;
						if (resultCount < 0)
						{
							MessageBox.Show("Error posting batch information.");
							btnCancel_Click(this, new EventArgs());
							return;
						}
						else
						{
							MovetoNext();
							return;
						}
					}
				}
				else
					if (resultCount == -900)
				{
					MessageBox.Show("Batch was in a state that could not be posted.");
					btnCancel_Click(this, new EventArgs());
					return;
				}
				else
				{
					MessageBox.Show("Error posting batch information.");
					btnCancel_Click(this, new EventArgs());
					return;
				}
			}
			else
				MovetoNext();
		}

		#endregion

		/// <summary>
		/// Releases the current report whenever the panel is hidden; the empty catch covers the
		/// case where no report was built yet.
		/// </summary>
		private void PanelMedicaidVoidPost_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!Visible)
			{
				try
				{
					objCurrentReport.Dispose();
				}
				catch
				{}
			}
		}
		#endregion
	}
}
