using Velreto.Client.Common;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
  /// <summary>
  /// Shows the monthly income charges a process run built and posts them; Back returns to the
  /// process date, Post moves on to the finish step.
  /// </summary>
  public class PanelPostNAMI : PanelReportStep
  {
    private VelretoButton btnPost;
    private VelretoButton btnBack;
    private PanelProcessNAMI ParentPanel;
    private int ProcessNAMILogID;
    private DataSet dsData;
    private DateTime NAMIDate;

    public PanelPostNAMI()
      : base("PanelPostNAMI")
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Shows the charges of the run (the data set the process step returned). A security level
    /// above 2 hides the panel instead.
    /// </summary>
    public void Initialize(int ProcessNAMILogID, DataSet dsData, PanelProcessNAMI ParentPanel, DateTime NAMIDate)
    {
      SecurityContext sc = (SecurityContext) Cache.GetCacheObject("SecurityContext");
      this.ParentPanel = ParentPanel;
      if (sc.CheckAccess("Post Monthly Income", "", 0, true) > (int)AccessLevel.READ_WRITE)
      {
        this.Visible = false;
        return;
      }
      this.ProcessNAMILogID = ProcessNAMILogID;
      this.dsData = dsData;
      this.NAMIDate = NAMIDate;
      RptProcessNAMINew rpt = new RptProcessNAMINew();
      rpt.SetDataSource(this.dsData);
      SetReportField(rpt, "fldProcessDate", this.NAMIDate.ToString("MM/dd/yyyy"));
      SetReportField(rpt, "fldReportName", "Process Monthly Income");
      SetReportField(rpt, "fldReportNumber", "FIN251");
      this.ShowReport(rpt);
      sc.SetPanelSecurity(this.Controls, "Post Monthly Income");
      this.Visible = true;
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.btnBack = this.AddButton("Back", "arrow_back_vista_24", 626, 0, new EventHandler(this.btnBack_Click));
      this.btnPost = this.AddButton("Post", "check_green_24", 712, 1, new EventHandler(this.btnPost_Click));
      this.ResumeLayout(false);
    }

    /// <summary>Back to the process date, for another month.</summary>
    private void btnBack_Click(object sender, EventArgs e)
    {
      PanelSwitch.Show(this.ParentPanel);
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
      PanelSwitch.Show(finish);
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
  }
}
