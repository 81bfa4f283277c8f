/*
 * Shows a group attendance charge batch for review before it is posted. Initialize checks access,
 * fetches the batch from the billing server, compares the entered transaction count with the
 * number of detail rows, and binds a report whose header formula fields it fills in. Post calls
 * the server and, on success or after taking over the batch, MovetoNext swaps in the finish panel
 * and hands it the same data set. Navigation goes through the cached PanelList: each handler hides
 * and removes the entry at index 0 before adding the next panel. Hiding this panel disposes its
 * report.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
  /// <summary>
  /// Shows the batch report and allows posting only when the manual and automatic transaction
  /// counts match.
  /// </summary>
  public class PanelGroupAttendanceChargePost : CustomUserControl
  {
    private CrystalReportViewer crystalReportViewer1;
    private VelretoButton btnPost;
    private VelretoButton btnBack;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label lblManual;
    private Label lblAuto;
    private Label lblDifference;
    private Container components;
    /// <summary>
    /// Set by Initialize. Back reinitializes this panel, and MovetoNext passes it to the finish
    /// panel, whose Finish button goes on to this panel's own ParentPanel.
    /// </summary>
    public PanelGroupAttendanceChargeDetail ParentPanel;
    /// <summary>
    /// Set by Initialize and reused by Post, Back and MovetoNext, so Initialize must run before any
    /// button is clicked.
    /// </summary>
    private int ProcessGroupChargeID;
    /// <summary>
    /// Filled by Initialize and stays null until then. MovetoNext passes it on unchanged.
    /// </summary>
    private DataSet dsData;
    /// <summary>
    /// Held so the VisibleChanged handler can dispose the report bound to the viewer.
    /// </summary>
    private ReportClass objEditReport;

    public PanelGroupAttendanceChargePost()
    {
      this.InitializeComponent();
    }

    public bool CheckEditMode()
    {
      return false;
    }

    /// <summary>
    /// Loads the batch, shows the count comparison and the report. A security level above 2 hides
    /// the panel instead.
    /// </summary>
    public void Initialize(int ProcessGroupChargeID, PanelGroupAttendanceChargeDetail ParentPanel)
    {
      if (((SecurityContext) Cache.GetCacheObject("SecurityContext")).CheckAccess("Group Attendance Charge Entry Post", "", 0, true) > (int)AccessLevel.READ_WRITE)
      {
        this.Visible = false;
      }
      else
      {
        Cursor.Current = Cursors.WaitCursor;
        this.ParentPanel = ParentPanel;
        this.ProcessGroupChargeID = ProcessGroupChargeID;
        Velreto.ServerProxy.Billing billing = new Velreto.Server.Billing();
        // This data set is kept and handed to the finish panel, so the posted report reflects the
        // same data.
        this.dsData = billing.ProcessGroupChargePostSelect(this.ProcessGroupChargeID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
        // Each detail row counts as one automatic transaction.
        int count = this.dsData.Tables["DetailInfo"].Rows.Count;
        // Only the first BaseInfo row is read. NumTrans must hold a boxed int and the two date
        // columns must hold DateTime values, or the casts below throw.
        DataRow row = this.dsData.Tables["BaseInfo"].Rows[0];
        int manualCount = (int) row["NumTrans"];
        // Manual count minus detail rows. For example, 12 and 12 gives 0 and enables Post, while
        // 12 and 11 gives 1 and blocks it.
        int difference = manualCount - count;
        this.lblManual.Text = manualCount.ToString();
        this.lblAuto.Text = count.ToString();
        this.lblDifference.Text = difference.ToString();
        // Any nonzero difference, positive or negative, disables posting and shows the difference
        // in red.
        if (difference != 0)
        {
          this.lblDifference.ForeColor = Color.Red;
          this.btnPost.Enabled = false;
        }
        else
        {
          // Reset to black because a panel that was initialized again may still show red from an
          // earlier mismatch.
          this.lblDifference.ForeColor = Color.Black;
          this.btnPost.Enabled = true;
        }
        // Uses the same report class as the finish panel. Here it is titled as the batch report
        // FIN151, while the finish panel builds FIN152 from the same data set.
        RptGroupAttendanceCharge groupAttendanceCharge = new RptGroupAttendanceCharge();
        // Each formula text below is a quoted string literal. Apostrophes in the org unit and user
        // names are doubled, so Bob's Clinic becomes 'Bob''s Clinic', and a null name becomes ''.
        groupAttendanceCharge.SetDataSource(this.dsData);
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + (((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitName ?? "").Replace("'", "''") + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + (((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName ?? "").Replace("'", "''") + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldBatchNum"]).DataSource).Text = "'" + this.ProcessGroupChargeID.ToString() + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource).Text = "'" + ((DateTime) row["BatchDate"]).ToString("MM/dd/yyyy") + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldServiceDate"]).DataSource).Text = "'" + ((DateTime) row["ServiceDate"]).ToString("MM/dd/yyyy") + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Group Attendance Charge Batch'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN151'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldManual"]).DataSource).Text = "'" + manualCount.ToString() + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldAuto"]).DataSource).Text = "'" + count.ToString() + "'";
        ((FormulaFieldDefinition) ((FieldObject) groupAttendanceCharge.ReportDefinition.ReportObjects["fldDiff"]).DataSource).Text = "'" + difference.ToString() + "'";
        this.objEditReport = groupAttendanceCharge;
        this.crystalReportViewer1.ReportSource = groupAttendanceCharge;
        ((SecurityContext) Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Group Attendance Charge Entry Post");
        this.Visible = true;
        Cursor.Current = Cursors.Default;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.crystalReportViewer1 = new CrystalReportViewer();
      this.btnPost = new VelretoButton();
      this.btnBack = new VelretoButton();
      this.label1 = new Label();
      this.label2 = new Label();
      this.label3 = new Label();
      this.label4 = new Label();
      this.lblManual = new Label();
      this.lblAuto = new Label();
      this.lblDifference = new Label();
      this.SuspendLayout();
      this.crystalReportViewer1.ActiveViewIndex = -1;
      this.crystalReportViewer1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
      this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
      this.crystalReportViewer1.Cursor = Cursors.Default;
      this.crystalReportViewer1.EnableDrillDown = false;
      this.crystalReportViewer1.Location = new Point(8, 8);
      this.crystalReportViewer1.Name = "crystalReportViewer1";
      this.crystalReportViewer1.ShowCloseButton = false;
      this.crystalReportViewer1.ShowGroupTreeButton = false;
      this.crystalReportViewer1.ShowParameterPanelButton = false;
      this.crystalReportViewer1.ShowRefreshButton = false;
      this.crystalReportViewer1.Size = new Size(784, 504);
      this.crystalReportViewer1.TabIndex = 0;
      this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
      this.btnPost.AccessibleName = "Post Button";
      this.btnPost.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnPost.BackColor = SystemColors.ButtonFace;
      this.btnPost.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnPost.Icon = "check_green_24";
      this.btnPost.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnPost.Location = new Point(712, 563);
      this.btnPost.Name = "btnPost";
      this.btnPost.Padding = new Padding(0, 0, 15, 0);
      this.btnPost.ReadOnlyDisabled = true;
      this.btnPost.Size = new Size(80, 32);
      this.btnPost.TabIndex = 1;
      this.btnPost.Text = "Post";
      this.btnPost.TextAlign = ContentAlignment.MiddleRight;
      this.btnPost.UseVisualStyleBackColor = false;
      this.btnPost.Click += new EventHandler(this.btnPost_Click);
      this.btnBack.AccessibleName = "Back Button";
      this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnBack.BackColor = SystemColors.ButtonFace;
      this.btnBack.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnBack.Icon = "arrow_back_vista_24";
      this.btnBack.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnBack.Location = new Point(626, 563);
      this.btnBack.Name = "btnBack";
      this.btnBack.Padding = new Padding(0, 0, 12, 0);
      this.btnBack.ReadOnlyDisabled = false;
      this.btnBack.Size = new Size(80, 32);
      this.btnBack.TabIndex = 0;
      this.btnBack.Text = "Back";
      this.btnBack.TextAlign = ContentAlignment.MiddleRight;
      this.btnBack.UseVisualStyleBackColor = false;
      this.btnBack.Click += new EventHandler(this.btnBack_Click);
      this.label1.Anchor = AnchorStyles.Bottom;
      this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte) 0);
      this.label1.Location = new Point(252, 527);
      this.label1.Name = "label1";
      this.label1.Size = new Size(56, 16);
      this.label1.TabIndex = 3;
      this.label1.Text = "Manual";
      this.label2.Anchor = AnchorStyles.Bottom;
      this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte) 0);
      this.label2.Location = new Point(348, 527);
      this.label2.Name = "label2";
      this.label2.Size = new Size(64, 16);
      this.label2.TabIndex = 4;
      this.label2.Text = "Automatic";
      this.label3.Anchor = AnchorStyles.Bottom;
      this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte) 0);
      this.label3.Location = new Point(452, 527);
      this.label3.Name = "label3";
      this.label3.Size = new Size(64, 16);
      this.label3.TabIndex = 5;
      this.label3.Text = "Difference";
      this.label4.Anchor = AnchorStyles.Bottom;
      this.label4.Location = new Point(108, 551);
      this.label4.Name = "label4";
      this.label4.Size = new Size(100, 16);
      this.label4.TabIndex = 6;
      this.label4.Text = "# of Transactions";
      this.lblManual.Anchor = AnchorStyles.Bottom;
      this.lblManual.Location = new Point(260, 551);
      this.lblManual.Name = "lblManual";
      this.lblManual.Size = new Size(80, 16);
      this.lblManual.TabIndex = 7;
      this.lblAuto.Anchor = AnchorStyles.Bottom;
      this.lblAuto.Location = new Point(356, 551);
      this.lblAuto.Name = "lblAuto";
      this.lblAuto.Size = new Size(88, 16);
      this.lblAuto.TabIndex = 8;
      this.lblDifference.Anchor = AnchorStyles.Bottom;
      this.lblDifference.Location = new Point(460, 551);
      this.lblDifference.Name = "lblDifference";
      this.lblDifference.Size = new Size(100, 16);
      this.lblDifference.TabIndex = 9;
      this.Controls.Add(this.lblDifference);
      this.Controls.Add(this.lblAuto);
      this.Controls.Add(this.lblManual);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnBack);
      this.Controls.Add(this.btnPost);
      this.Controls.Add(this.crystalReportViewer1);
      this.Name = "PanelGroupAttendanceChargePost";
      this.Size = new Size(800, 600);
      this.VisibleChanged += new EventHandler(this.PanelGroupAttendanceChargePost_VisibleChanged);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Goes back to the detail panel and reinitializes it for the same batch.
    /// </summary>
    private void btnBack_Click(object sender, EventArgs e)
    {
      ArrayList arrayList = (ArrayList) Cache.GetCacheObject("PanelList");
      if (arrayList.Count > 0)
      {
        ((Control) arrayList[0]).Visible = false;
        arrayList.RemoveAt(0);
      }
      // The detail panel becomes the only current entry.
      arrayList.Add(this.ParentPanel);
      // The detail panel's own ParentPanel is passed back to it, so the chain the finish panel
      // later follows stays intact.
      this.ParentPanel.Initialize(this.ProcessGroupChargeID, this.ParentPanel.ParentPanel);
    }

    /// <summary>
    /// Creates the finish panel in the same container, makes it the only current panel, then
    /// initializes it. It must be added before Initialize so ParentForm is available for the upload
    /// dialog.
    /// </summary>
    private void MovetoNext()
    {
      PanelGroupAttendanceChargeFinish attendanceChargeFinish = new PanelGroupAttendanceChargeFinish();
      attendanceChargeFinish.Dock = DockStyle.Fill;
      // The finish panel goes into the container that holds this panel. When this panel is the
      // entry at index 0, hiding it below disposes its report.
      this.Parent.Controls.Add(attendanceChargeFinish);
      ArrayList arrayList = (ArrayList) Cache.GetCacheObject("PanelList");
      if (arrayList.Count > 0)
      {
        ((Control) arrayList[0]).Visible = false;
        arrayList.RemoveAt(0);
      }
      // The finish panel must be in PanelList before it initializes, so its Finish button can
      // remove it from index 0.
      arrayList.Add(attendanceChargeFinish);
      // Passes the already loaded data set, so the posted report is not fetched from the server a
      // second time.
      attendanceChargeFinish.Initialize(this.ProcessGroupChargeID, this.ParentPanel, this.dsData);
    }

    /// <summary>
    /// Any result of zero or more counts as success and moves straight to the finish panel.
    /// </summary>
    private void btnPost_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      // This one proxy instance serves both the first post call and the takeover retry.
      Velreto.ServerProxy.Billing billing = new Velreto.Server.Billing();
      // The fourth argument 0 asks to post without taking over a batch another user holds.
      int postResult = billing.ProcessGroupChargePost(this.ProcessGroupChargeID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserID, 0, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
      Cursor.Current = Cursors.Default;
      // Negative results are failures. -2 means another user holds the batch, and -900 means the
      // batch state does not allow posting.
      if (postResult < 0)
      {
        if (postResult == -2)
        {
          // Choosing No leaves the panel as it is with nothing posted.
          if (MessageBox.Show("Another User has control of this batch. Would you like to take control?", "Group Charge", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            Cursor.Current = Cursors.WaitCursor;
            // Retries with 1 to take control of the batch and post it.
            int takeOverResult = billing.ProcessGroupChargePost(this.ProcessGroupChargeID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserID, 1, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
            Cursor.Current = Cursors.Default;
            // Any negative retry result, including -900, gets the same generic message, and the
            // panel stays open.
            if (takeOverResult < 0)
            {
              MessageBox.Show("Error posting batch information.");
              return;
            }
            // A successful takeover moves on to the finish panel just like a first-try success.
            this.MovetoNext();
            return;
          }
        }
        else
        {
          if (postResult == -900)
          {
            MessageBox.Show("Batch was in a state that could not be posted.");
            return;
          }
          // Negative results other than -2 and -900 all share this message.
          MessageBox.Show("Error posting batch information.");
          return;
        }
      }
      else
        this.MovetoNext();
    }

    /// <summary>
    /// Releases the report when hidden. Errors are ignored because the report may not exist if
    /// access was denied.
    /// </summary>
    private void PanelGroupAttendanceChargePost_VisibleChanged(object sender, EventArgs e)
    {
      // Only the change to hidden matters. Becoming visible again does not rebuild the report;
      // that happens only through Initialize.
      if (this.Visible)
        return;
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
