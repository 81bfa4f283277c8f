/*
 * Shows a group attendance batch before posting. It compares the batch's entered attendee count
 * with its number of detail rows, allows posting only when the two match, and renders the batch
 * report in an embedded Crystal viewer. The caller builds the panel with a batch ID and the panel
 * it came from, then calls Initialize, which loads the data, fills the labels, sets up the report
 * and makes the panel visible. Each button swaps this panel for another in the shared PanelList
 * cache entry and then hides it, and hiding disposes the report held in objEditReport.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;
using Velreto.ServerProxy;

namespace Velreto.Client.Census
{
   public class PanelGroupAttendancePost : System.Windows.Forms.UserControl
   {
      private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
      private System.ComponentModel.Container components;
      private System.Data.DataSet ds;
      /// <summary>
      /// Server proxy, created anew by Initialize and again on each Post click.
      /// </summary>
      private Velreto.Server.Client c;
      private int GroupAttendanceBatchID;
      private Label lblManual;
      private Label lblCalculated;
      private Label lblDifference;
      private Label lblAttendees;
      private Label lblManualAmount;
      private Label lblCalculatedAmount;
      private Label lblDifferenceAmount;
      /// <summary>
      /// Read from the batch row in Initialize. Back treats 1 as a quick-entry batch and any other
      /// value as a detail batch, including the default 0 left when the read fails.
      /// </summary>
      private int BatchType;
      private VelretoButton btnCancel;
      private VelretoButton btnBack;
      private VelretoButton btnPost;
      /// <summary>
      /// The panel that led here. Back casts it to the quick or detail panel according to
      /// BatchType, so it must be of the matching type.
      /// </summary>
      private CustomUserControl p; 
      private bool editmode;
      /// <summary>
      /// Only stores its arguments; nothing is loaded or shown until Initialize is called.
      /// </summary>
      public PanelGroupAttendancePost(int GroupAttendanceBatchID, CustomUserControl p)
      {
         //required for Windows form designer support
         InitializeComponent();
         this.GroupAttendanceBatchID = GroupAttendanceBatchID;
         this.p = p; 
      }
      public void Initialize()
      {
         c = new Velreto.Server.Client();
         /**************************************************************************************************
         * Get Trans information- 
         * ******************************************************************************************/
         ds =  c.GetGroupAttendancePost(GroupAttendanceBatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

         // The calculated count is the number of detail rows, while the manual count comes from
         // the Attendees column of the first batch row; an empty batch table throws here.
         int Calc = ds.Tables["GroupAttendanceDetail"].Rows.Count;
         int Manual = (int)ds.Tables["GroupAttendanceBatch"].Rows[0]["Attendees"];

			try 
			{
				// A missing, null or non-int BatchType is swallowed and leaves the field
				// unchanged.
				BatchType = (int)ds.Tables["GroupAttendanceBatch"].Rows[0]["BatchType"];
			} 
			catch {}

         lblManualAmount.Text = Manual.ToString();
         lblCalculatedAmount.Text = Calc.ToString();
         lblDifferenceAmount.Text = (Manual - Calc).ToString();
         // Posting is allowed only when the counts match: with 12 manual and 10 detail rows the
         // difference reads 2 in red and Post stays disabled.
         if(Manual - Calc != 0)
         {
            btnPost.Enabled = false;
            lblDifferenceAmount.ForeColor = System.Drawing.Color.Red;
         }
         else
         {
            btnPost.Enabled = true;
         }

         /**************************************************************************************************
         * Set Datasource for Batch report - 
         * ******************************************************************************************/
         ds = c.GetGroupAttendanceReport(GroupAttendanceBatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
          // ds now holds the report dataset rather than the post dataset, and this report dataset
          // is what a later Post hands to the finish panel.
          RptGroupAttendanceBatch rpt = new RptGroupAttendanceBatch();	
         // Each formula field below gets a quoted string literal. Single quotes in the
         // organisation and user names are doubled and null names become empty, so each formula
         // text stays a single literal.
         rpt.SetDataSource(ds);
	   	   
         /**************************************************************************************************
         * Set formulas for Batch report - 
         * ******************************************************************************************/
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName ?? "").Replace("'", "''") + "'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldNumber"]).DataSource).Text = "'FIN151'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldTitle"]).DataSource).Text = "'Group Attendance Batch Report'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + (((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName ?? "").Replace("'", "''") + "'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldManualTrans"]).DataSource).Text = "'" + Manual.ToString() + "'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldCalculatedTrans"]).DataSource).Text = "'" + Calc.ToString() + "'";
         ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldDiffTrans"]).DataSource).Text = "'" + (Manual - Calc).ToString() + "'";
         // Kept so the VisibleChanged handler can dispose the report once the panel is hidden.
         objEditReport = rpt;

         //** Enable/Disallow security controls **//
         ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, this.AccessibleName);

         // Setting the report source is the last step before the panel shows itself, so callers
         // need not set Visible.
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
         this.lblManual = new Label();
         this.lblCalculated = new Label();
         this.lblDifference = new Label();
         this.lblAttendees = new Label();
         this.lblManualAmount = new Label();
         this.lblCalculatedAmount = new Label();
         this.lblDifferenceAmount = new Label();
         this.btnCancel = new VelretoButton();
         this.btnBack = new VelretoButton();
         this.btnPost = new VelretoButton();
         this.SuspendLayout();
         // 
         // viewer
         // 
         this.viewer.ActiveViewIndex = -1;
         this.viewer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
         this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.viewer.Cursor = System.Windows.Forms.Cursors.Default;
         this.viewer.EnableDrillDown = false;
         this.viewer.Location = new System.Drawing.Point(16, 16);
         this.viewer.Name = "viewer";
         this.viewer.ShowCloseButton = false;
         this.viewer.ShowGroupTreeButton = false;
         this.viewer.ShowParameterPanelButton = false;
         this.viewer.ShowRefreshButton = false;
		 this.viewer.Size = new System.Drawing.Size(768, 456);
         this.viewer.TabIndex = 0;
         this.viewer.TabStop = false;
         this.viewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
         // 
         // lblManual
         // 
         this.lblManual.Anchor = AnchorStyles.Bottom;
         this.lblManual.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
         this.lblManual.Location = new Point(344, 496);
         this.lblManual.Name = "lblManual";
         this.lblManual.Size = new Size(64, 16);
         this.lblManual.TabIndex = 1;
         this.lblManual.Text = "Manual";
         // 
         // lblCalculated
         // 
         this.lblCalculated.Anchor = AnchorStyles.Bottom;
         this.lblCalculated.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
         this.lblCalculated.Location = new Point(424, 496);
         this.lblCalculated.Name = "lblCalculated";
         this.lblCalculated.Size = new Size(88, 16);
         this.lblCalculated.TabIndex = 2;
         this.lblCalculated.Text = "Calculated";
         // 
         // lblDifference
         // 
         this.lblDifference.Anchor = AnchorStyles.Bottom;
         this.lblDifference.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
         this.lblDifference.Location = new Point(528, 496);
         this.lblDifference.Name = "lblDifference";
         this.lblDifference.Size = new Size(128, 16);
         this.lblDifference.TabIndex = 3;
         this.lblDifference.Text = "Difference";
         // 
         // lblAttendees
         // 
         this.lblAttendees.Anchor = AnchorStyles.Bottom;
         this.lblAttendees.Location = new Point(160, 520);
         this.lblAttendees.Name = "lblAttendees";
         this.lblAttendees.Size = new Size(160, 16);
         this.lblAttendees.TabIndex = 4;
         this.lblAttendees.Text = "Number of Attendees";
         // 
         // lblManualAmount
         // 
         this.lblManualAmount.Anchor = AnchorStyles.Bottom;
         this.lblManualAmount.Location = new Point(344, 520);
         this.lblManualAmount.Name = "lblManualAmount";
         this.lblManualAmount.Size = new Size(64, 16);
         this.lblManualAmount.TabIndex = 5;
         // 
         // lblCalculatedAmount
         // 
         this.lblCalculatedAmount.Anchor = AnchorStyles.Bottom;
         this.lblCalculatedAmount.Location = new Point(424, 520);
         this.lblCalculatedAmount.Name = "lblCalculatedAmount";
         this.lblCalculatedAmount.Size = new Size(88, 16);
         this.lblCalculatedAmount.TabIndex = 6;
         // 
         // lblDifferenceAmount
         // 
         this.lblDifferenceAmount.Anchor = AnchorStyles.Bottom;
         this.lblDifferenceAmount.Location = new Point(528, 520);
         this.lblDifferenceAmount.Name = "lblDifferenceAmount";
         this.lblDifferenceAmount.Size = new Size(104, 16);
         this.lblDifferenceAmount.TabIndex = 7;
         // 
         // btnCancel
         // 
         this.btnCancel.AccessibleName = "Cancel Button";
         this.btnCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
         this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
         this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnCancel.Icon = "cancel_24";
         this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnCancel.Location = new System.Drawing.Point(704, 555);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
         this.btnCancel.ReadOnlyDisabled = false;
         this.btnCancel.Size = new System.Drawing.Size(80, 32);
         this.btnCancel.TabIndex = 17;
         this.btnCancel.Text = "Cancel";
         this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnCancel.UseVisualStyleBackColor = false;
         this.btnCancel.Click += new EventHandler(btnCancel_Click);
         // 
         // btnBack
         // 
         this.btnBack.AccessibleName = "Back Button";
         this.btnBack.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
         this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
         this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnBack.Icon = "arrow_back_vista_24";
         this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnBack.Location = new System.Drawing.Point(532, 555);
         this.btnBack.Name = "btnBack";
         this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
         this.btnBack.ReadOnlyDisabled = false;
         this.btnBack.Size = new System.Drawing.Size(80, 32);
         this.btnBack.TabIndex = 15;
         this.btnBack.Text = "Back";
         this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnBack.UseVisualStyleBackColor = false;
         this.btnBack.Click += new EventHandler(btnBack_Click);
         // 
         // btnPost
         // 
         this.btnPost.AccessibleName = "Post Button";
         this.btnPost.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
         this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
         this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnPost.Icon = "go_24";
         this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnPost.Location = new System.Drawing.Point(618, 555);
         this.btnPost.Name = "btnPost";
         this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
         this.btnPost.ReadOnlyDisabled = true;
         this.btnPost.Size = new System.Drawing.Size(80, 32);
         this.btnPost.TabIndex = 16;
         this.btnPost.Text = "Post";
         this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.btnPost.UseVisualStyleBackColor = false;
         this.btnPost.Click += new EventHandler(btnPost_Click);
         // 
         // PanelGroupAttendancePost
         // 
         this.AccessibleName = "Group Attendance Charge Entry Post";
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.btnBack);
         this.Controls.Add(this.btnPost);
         this.Controls.Add(this.lblDifferenceAmount);
         this.Controls.Add(this.lblCalculatedAmount);
         this.Controls.Add(this.lblManualAmount);
         this.Controls.Add(this.lblAttendees);
         this.Controls.Add(this.lblDifference);
         this.Controls.Add(this.lblCalculated);
         this.Controls.Add(this.lblManual);
         this.Controls.Add(this.viewer);
         this.Name = "PanelGroupAttendancePost";
         this.Size = new System.Drawing.Size(800, 600);
         this.VisibleChanged += new EventHandler(PanelGroupAttendancePost_VisibleChanged);
         this.ResumeLayout(false);
      }
		#endregion


      /// <summary>
      /// Null until Initialize reaches its assignment. Disposing it while null throws, and the
      /// visibility handler swallows that.
      /// </summary>
      CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport = null;


      private void btnBack_Click(object sender, EventArgs e)
      {
         // BatchType 1 re-initializes the previous panel as a quick-entry panel with this batch
         // and its own pBatch; otherwise it is re-initialized as a detail panel. A panel of the
         // wrong type throws InvalidCastException.
         if (BatchType == 1)
         {
            ((PanelGroupAttendanceQuick)p).Initialize(this.GroupAttendanceBatchID, ((PanelGroupAttendanceQuick)p).pBatch);
         }
         else
         {
            ((PanelGroupAttendanceDetail)p).Initialize();			
         }

			// Replaces the first PanelList entry, if there is one, with the returned panel, so a
			// one-entry list still holds one entry naming the current panel.
			if(((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
			{
				((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
			}
			((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Add(p);
			// Hiding fires VisibleChanged first, which disposes this panel's report.
			this.Visible = false;
			p.Visible = true;
		}

      private void btnPost_Click(object sender, EventArgs e)
      {
         c = new Velreto.Server.Client();

         // The server result is cast to int and 0 is taken as success. Any other value shows an
         // error and leaves this panel in place, so the user can retry or go back.
         if(0 == (int)c.SetGroupAttendancePost(this.GroupAttendanceBatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()))
         {
            // The finish panel receives ds, which at this point holds the report dataset loaded in
            // Initialize, not the post dataset.
            PanelGroupAttendancePostFinish p1 = new PanelGroupAttendancePostFinish(this.GroupAttendanceBatchID, ds);
            p1.Parent = this.Parent;
            p1.Dock = DockStyle.Fill;

            if(((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
            {
               ((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
            }
            ((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Add(p1);
            
            this.Visible = false;
            // The finish panel's Initialize makes it visible, so no Visible assignment is needed
            // here.
            p1.Initialize();
         }
         else
         {
            MessageBox.Show("There was a problem with your post.", "Error: Group Attendance Post");
         }		
      }

      private void btnCancel_Click(object sender, EventArgs e)
      {
         // The batch panel is initialized once with no arguments before it is placed, and again
         // with this batch ID after this panel is hidden.
         PanelGroupAttendanceBatch p = new PanelGroupAttendanceBatch();
         p.Initialize();
         p.Parent = this.Parent;
         p.Dock = DockStyle.Fill;

         if(((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
         {
            ((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
         }
         ((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Add(p);
			
         this.Visible = false;
         p.Initialize(this.GroupAttendanceBatchID);
      }

      private void PanelGroupAttendancePost_VisibleChanged(object sender, EventArgs e)
      {
         // Only the change to hidden releases the report; becoming visible does nothing.
         if (!this.Visible)
         {
            try
            {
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
