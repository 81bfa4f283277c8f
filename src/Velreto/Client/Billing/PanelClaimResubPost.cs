/*
 * Builds the batch report for a claim resubmit batch from the server's data set, shows it in a
 * viewer, and lets the user post the batch, step back to the detail panel or cancel. Moving
 * between panels goes through the cached "PanelList" array list: when the list is not empty, the
 * entry at index 0 is hidden and removed, then the next panel is added and its Initialize loads
 * it. The buttons rely on BatchID and ParentPanel, which Initialize stores. A successful post
 * creates the finish panel and passes it this panel as its parent, and that panel stores a PDF of
 * the posted batch.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
namespace Velreto.Client.Billing
{
	/// <summary>
	/// Shows the batch report before posting and offers Post, Back and Cancel; a batch held by
	/// another user can be taken over from here.
	/// </summary>
	public class PanelClaimResubPost :Velreto.Client.Common.CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.VelretoButton btnPost;
		private Velreto.Client.Common.VelretoButton btnBack;
		private Velreto.Client.Common.VelretoButton btnCancel;
		/// <summary>
		/// Public because the finish panel reaches through it, as
		/// ParentPanel.ParentPanel.ParentPanel, to get back to the start of the flow.
		/// </summary>
		public PanelClaimResubDetail ParentPanel;
		private int BatchID;
		/// <summary>
		/// Held only so the VisibleChanged handler can dispose the report that the viewer shows;
		/// each Initialize call sets a new one.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;
		private System.ComponentModel.Container components = null;

		public PanelClaimResubPost()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Same access rule as the finish screen: a level above 2 hides the panel and stops. Row 0
		/// of BaseInfo must exist, since the header fields read it without a check.
		/// </summary>
		public void Initialize(int BatchID, PanelClaimResubDetail ParentPanel)
		{
			// Checked before anything else, so when access is denied the fields keep their earlier
			// values and no server call is made.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Claims Resubmit Post",System.String.Empty,SystemDefiniedStatus.New,true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			// Back, Cancel, Post and the reload after a failed post all use this stored BatchID
			// rather than a fresh argument.
			this.BatchID = BatchID;
			this.ParentPanel = ParentPanel;
			Velreto.ServerProxy.Billing objServer = new Velreto.Server.Billing();
	
			// The data set must hold a BaseInfo table; only its first row feeds the header formula
			// fields, while the whole set is the report's data source.
			DataSet ds = objServer.ProcessClaimResubBatchSelect(BatchID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			RptClaimResubBatch rpt = new RptClaimResubBatch();
			// Same report class as the finish screen; the formula lines below set report number
			// FIN257 and the pre-post report name, where the finish screen sets FIN258.
			rpt.SetDataSource(ds);
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN257'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'Claim Resubmit Batch'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldUserName"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldBatchNumber"].DataSource).Text = "'" + this.BatchID.ToString() + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldBatchDate"].DataSource).Text = "'" + ((DateTime)ds.Tables["BaseInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldBeginDate"].DataSource).Text = "'" + ((DateTime)ds.Tables["BaseInfo"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldEndDate"].DataSource).Text = "'" + ((DateTime)ds.Tables["BaseInfo"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldFromBalance"].DataSource).Text = "'" + Convert.ToDecimal(ds.Tables["BaseInfo"].Rows[0]["FromBalance"]).ToString("C") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldToBalance"].DataSource).Text = "'" + Convert.ToDecimal(ds.Tables["BaseInfo"].Rows[0]["ToBalance"]).ToString("C") + "'";

			
			
			// Saved before the viewer is bound, so hiding the panel later disposes exactly the
			// report on screen.
			this.objEditReport=rpt;
			
			
			crystalReportViewer1.ReportSource=rpt;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"Claims Resubmit Post");
			Cursor.Current = Cursors.Default;
		}
		public bool CheckEditMode()
		{
			// Returns false in every case, so a caller asking about pending edits on this screen
			// is told there are none.
			return false;
		}

		

		#region Component Designer generated code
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
		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnPost = new Velreto.Client.Common.VelretoButton();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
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
			// btnPost
			// 
			this.btnPost.AccessibleName = "Post Button";
			this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPost.Icon = "check_green_24";
			this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPost.Location = new System.Drawing.Point(626, 564);
			this.btnPost.Name = "btnPost";
			this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.btnPost.ReadOnlyDisabled = true;
			this.btnPost.Size = new System.Drawing.Size(80, 32);
			this.btnPost.TabIndex = 1;
			this.btnPost.Text = "Post";
			this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPost.UseVisualStyleBackColor = false;
			this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
			// 
			// btnBack
			// 
			this.btnBack.AccessibleName = "Back Button";
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(712, 564);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// PanelClaimResubPost
			// 
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnPost);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelClaimResubPost";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelClaimResubPost_VisibleChanged);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Back reloads the detail panel for the same batch, passing its own parent along.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// Hiding the panel at index 0 fires its VisibleChanged handler; when that panel is
			// this one, its report is disposed.
			ArrayList objPanelList=(ArrayList)Cache.GetCacheObject("PanelList");
			if(objPanelList.Count > 0)
			{
				((UserControl)objPanelList[0]).Visible = false;
				objPanelList.RemoveAt(0);
			}
			objPanelList.Add(this.ParentPanel);
			// Passing ParentPanel.ParentPanel keeps the detail panel's own link to the panel above
			// it, so its Back and Cancel still work.
			ParentPanel.Initialize(this.BatchID,ParentPanel.ParentPanel);
		}

		/// <summary>
		/// Cancel drops to the panel above the detail panel and reloads it for this batch. Post
		/// also calls it when a batch can't be posted.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ArrayList objPanelList=(ArrayList)Cache.GetCacheObject("PanelList");
			if(objPanelList.Count > 0)
			{
				((UserControl)objPanelList[0]).Visible = false;
				objPanelList.RemoveAt(0);
			}
			objPanelList.Add(ParentPanel.ParentPanel);
			// The panel above the detail panel takes only the batch ID, so it reloads with this
			// batch.
			this.ParentPanel.ParentPanel.Initialize(BatchID);
		}

		/// <summary>
		/// Negative return values are errors: -900 means the batch status can't be posted, -2 means
		/// another user holds it, and any other negative value is a general failure. Zero or
		/// positive means the batch posted.
		/// </summary>
		private void btnPost_Click(object sender, System.EventArgs e)
		{

			Velreto.ServerProxy.Billing objServer = new Velreto.Server.Billing();
			
			
			Cursor.Current = Cursors.WaitCursor;
			// The 0 argument posts without taking over a batch held by someone else.
			int returnValue = objServer.PostClaimResub(BatchID,
														((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
														((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
														0,
														((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Cursor.Current = Cursors.Default;
			// Traced: -900 shows the status message and goes back as on Cancel; -2 asks to take
			// control; -1 shows a generic error and reloads; 0 or more opens the finish panel.
			if(returnValue < 0)
			{
				if(returnValue==-900)
				{
					MessageBox.Show("This batch is currently in a status that can't be posted.");
					// The batch can't move forward from this screen, so the flow goes back as on
					// Cancel.
					this.btnCancel_Click(this,new EventArgs());
					return;
				}
				else if(returnValue==-2)
				{
					// Answering No returns with this panel still shown and the batch untouched.
					if(MessageBox.Show("Another User has control of this batch. Would you like to take control?","Claim Resub Batch",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
					{
						Cursor.Current = Cursors.WaitCursor;
						// Retried with 1 only after the user agrees to take control. A second -2
						// falls into the general error path.
						returnValue = objServer.PostClaimResub(BatchID,
																((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
																((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
																1,
																((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
						Cursor.Current = Cursors.Default;
						if(returnValue < 0)
						{
							if(returnValue==-900)
							{
								MessageBox.Show("This batch is currently in a status that can't be posted.");
								this.btnCancel_Click(this,new EventArgs());
								return;
							}
							MessageBox.Show("Error Posting Batch");
							// Reloads this panel so the report shows the batch as the server now
							// has it.
							Initialize(BatchID,ParentPanel);
							return;
						}
						else
						{
							// Same panel swap as on a first-try success further below.
							ArrayList objPanelList=(ArrayList)Cache.GetCacheObject("PanelList");
							if(objPanelList.Count > 0)
							{
								((UserControl)objPanelList[0]).Visible = false;
								objPanelList.RemoveAt(0);
							}
							// A new finish panel is built on each successful post and docked to
							// fill the container that holds this panel.
							PanelClaimResubFinish objEditPanelClaimResubFinish=new PanelClaimResubFinish();
							objEditPanelClaimResubFinish.Dock=DockStyle.Fill;
							// The finish panel is added to this panel's parent before its
							// Initialize runs. Initialize uploads the PDF right away.
							this.Parent.Controls.Add(objEditPanelClaimResubFinish);
							objPanelList.Add(objEditPanelClaimResubFinish);
							// Passing this lets the finish panel reach the detail panel and the
							// panel above it through the ParentPanel chain.
							objEditPanelClaimResubFinish.Initialize(BatchID,this);
							return;
						}
					}
					else
						return;
				}
				else
				{
					// Any negative value other than -900 and -2, for example -1, lands here: a
					// generic message, then Initialize rebuilds this panel's report.
					MessageBox.Show("Error Posting Batch");
					Initialize(BatchID,ParentPanel);
					return;
				}
			}
			else
			{
				ArrayList objPanelList=(ArrayList)Cache.GetCacheObject("PanelList");
				if(objPanelList.Count > 0)
				{
					((UserControl)objPanelList[0]).Visible = false;
					objPanelList.RemoveAt(0);
				}
				// The first call succeeded, so the flow moves on to the finish panel without
				// asking the user anything.
				PanelClaimResubFinish objEditPanelClaimResubFinish=new PanelClaimResubFinish();
				objEditPanelClaimResubFinish.Dock=DockStyle.Fill;
				this.Parent.Controls.Add(objEditPanelClaimResubFinish);
				objPanelList.Add(objEditPanelClaimResubFinish);
				// By now this panel has been hidden, if it was at index 0, and its report
				// disposed; the finish panel builds its own report.
				objEditPanelClaimResubFinish.Initialize(this.BatchID,this);
			}
		}

		/// <summary>
		/// Hiding frees the report, as on the finish screen; this also happens when the panel list
		/// swaps this panel out.
		/// </summary>
		private void PanelClaimResubPost_VisibleChanged(object sender, System.EventArgs e)
		{
			if(Visible == false)
			{
				// The try also covers objEditReport being null when Initialize returned early on
				// the access check, so the event passes quietly.
				try
				{
					this.objEditReport.Dispose();
				}
				catch
				{}
			} 
		}
	}
}
