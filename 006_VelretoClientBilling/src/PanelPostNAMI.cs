using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Velreto.Client.Common;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
  /// <summary>
  /// Shows the monthly income charges a process run built and posts them; Back returns to the
  /// process date, Post moves on to the finish step.
  /// </summary>
  public class PanelPostNAMI : CustomUserControl
  {
    private CrystalReportViewer crystalReportViewer1;
    private VelretoButton btnPost;
    private VelretoButton btnBack;
    private Container components;
    private PanelProcessNAMI ParentPanel;
    private int ProcessNAMILogID;
    private DataSet dsData;
    private DateTime NAMIDate;
    private ReportClass objEditReport;

    public PanelPostNAMI()
    {
      this.InitializeComponent();
    }

    public bool CheckEditMode()
    {
      return false;
    }

    /// <summary>
    /// Shows the charges of the run (the data set the process step returned). A security level
    /// above 2 hides the panel instead.
    /// </summary>
    public void Initialize(int ProcessNAMILogID, DataSet dsData, PanelProcessNAMI ParentPanel, DateTime NAMIDate)
    {
      SecurityContext sc = (SecurityContext) Cache.GetCacheObject("SecurityContext");
      this.ParentPanel = ParentPanel;
      if (sc.CheckAccess("Post Monthly Income", "", 0, true) > 2)
      {
        this.Visible = false;
        return;
      }
      this.ProcessNAMILogID = ProcessNAMILogID;
      this.dsData = dsData;
      this.NAMIDate = NAMIDate;
      RptProcessNAMINew rpt = new RptProcessNAMINew();
      rpt.SetDataSource(this.dsData);
      ((FormulaFieldDefinition) ((FieldObject) rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + (sc.OrgUnitName ?? "").Replace("'", "''") + "'";
      ((FormulaFieldDefinition) ((FieldObject) rpt.ReportDefinition.ReportObjects["fldProcessDate"]).DataSource).Text = "'" + this.NAMIDate.ToString("MM/dd/yyyy") + "'";
      ((FormulaFieldDefinition) ((FieldObject) rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Process Monthly Income'";
      ((FormulaFieldDefinition) ((FieldObject) rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN251'";
      ((FormulaFieldDefinition) ((FieldObject) rpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + (sc.UserName ?? "").Replace("'", "''") + "'";
      this.objEditReport = rpt;
      this.crystalReportViewer1.ReportSource = rpt;
      sc.SetPanelSecurity(this.Controls, "Post Monthly Income");
      this.Visible = true;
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
      this.SuspendLayout();
      this.crystalReportViewer1.ActiveViewIndex = -1;
      this.crystalReportViewer1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
      this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
      this.crystalReportViewer1.Location = new Point(8, 8);
      this.crystalReportViewer1.Name = "crystalReportViewer1";
      this.crystalReportViewer1.ShowCloseButton = false;
      this.crystalReportViewer1.ShowGroupTreeButton = false;
      this.crystalReportViewer1.ShowRefreshButton = false;
      this.crystalReportViewer1.Size = new Size(784, 544);
      this.crystalReportViewer1.TabIndex = 2;
      this.btnPost.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnPost.BackColor = SystemColors.ButtonFace;
      this.btnPost.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnPost.Icon = "check_green_24";
      this.btnPost.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnPost.Location = new Point(712, 563);
      this.btnPost.Name = "btnPost";
      this.btnPost.Size = new Size(80, 32);
      this.btnPost.TabIndex = 1;
      this.btnPost.Text = "Post";
      this.btnPost.TextAlign = ContentAlignment.MiddleRight;
      this.btnPost.UseVisualStyleBackColor = false;
      this.btnPost.Click += new EventHandler(this.btnPost_Click);
      this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnBack.BackColor = SystemColors.ButtonFace;
      this.btnBack.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnBack.Icon = "arrow_back_vista_24";
      this.btnBack.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnBack.Location = new Point(626, 563);
      this.btnBack.Name = "btnBack";
      this.btnBack.Size = new Size(80, 32);
      this.btnBack.TabIndex = 0;
      this.btnBack.Text = "Back";
      this.btnBack.TextAlign = ContentAlignment.MiddleRight;
      this.btnBack.UseVisualStyleBackColor = false;
      this.btnBack.Click += new EventHandler(this.btnBack_Click);
      this.Controls.Add(this.btnBack);
      this.Controls.Add(this.btnPost);
      this.Controls.Add(this.crystalReportViewer1);
      this.Name = "PanelPostNAMI";
      this.Size = new Size(800, 600);
      this.VisibleChanged += new EventHandler(this.PanelPostNAMI_VisibleChanged);
      this.ResumeLayout(false);
    }

    /// <summary>Back to the process date, for another month.</summary>
    private void btnBack_Click(object sender, EventArgs e)
    {
      ArrayList panelList = (ArrayList) Cache.GetCacheObject("PanelList");
      if (panelList.Count > 0)
      {
        ((Control) panelList[0]).Visible = false;
        panelList.RemoveAt(0);
      }
      panelList.Add(this.ParentPanel);
      this.ParentPanel.Initialize();
    }

    /// <summary>
    /// Posts the run on a worker (StatusClass.ProcessNAMIPost) while the progress form shows;
    /// -2: another user holds the run (take control on Yes), any other negative result fails.
    /// </summary>
    private void btnPost_Click(object sender, EventArgs e)
    {
      int result = this.Post(0);
      if (result == -2)
      {
        if (MessageBox.Show("Another User has control of that Monthly Income Process. Would you like to take control?", "Post Monthly Income", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
          return;
        result = this.Post(1);
      }
      if (result < 0)
      {
        MessageBox.Show("Error posting Monthly Income");
        return;
      }
      PanelFinishNAMI finish = new PanelFinishNAMI();
      finish.Dock = DockStyle.Fill;
      this.Parent.Controls.Add(finish);
      ArrayList panelList = (ArrayList) Cache.GetCacheObject("PanelList");
      if (panelList.Count > 0)
      {
        ((Control) panelList[0]).Visible = false;
        panelList.RemoveAt(0);
      }
      panelList.Add(finish);
      finish.Initialize(this.ProcessNAMILogID, this.dsData, this.ParentPanel, this.NAMIDate);
    }

    private int Post(int mode)
    {
      StatusClass.Stopped = 0;
      Thread postThread = new Thread(new ParameterizedThreadStart(StatusClass.ProcessNAMIPost));
      postThread.Start(new int[2] { this.ProcessNAMILogID, mode });
      FormProcessBillingProgress progress = new FormProcessBillingProgress(this.ProcessNAMILogID, 1);
      progress.StartPosition = FormStartPosition.CenterParent;
      progress.Show(this.ParentForm);
      while (StatusClass.Stopped == 0)
        progress.UpdateStatusSingle();
      progress.Close();
      return StatusClass.ReturnStatus;
    }

    private void PanelPostNAMI_VisibleChanged(object sender, EventArgs e)
    {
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
