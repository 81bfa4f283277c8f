/*
 * Lets a user pick a month and start the monthly income process on the server. Initialize applies
 * the cached SecurityContext's rights to the panel and switches the date picker to month-only
 * entry. The Next button validates the date and calls ProcessNAMIStart, which returns either a
 * positive record count or a negative status code. On success it runs
 * StatusClass.ProcessNAMICharges on a worker thread while a progress form polls until
 * StatusClass.Stopped turns nonzero. It then replaces itself with a PanelPostNAMI, both in the
 * parent control and in the cached PanelList.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for starting the monthly income process.
	/// </summary>
	public class PanelProcessNAMI : CustomUserControl 
  {
    private System.Windows.Forms.Label label1;
    private VelretoButton btnNext;
    private Velreto.Client.Common.DateTimePickerCustom dtpcNAMIDate;
    private System.Windows.Forms.GroupBox groupBox1;
    private VelretoButton btnHelp;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

    public PanelProcessNAMI()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

    public void Initialize()
    {
      // Access levels above 2 hide the panel, and it stays hidden for them.
      int iAccessLevel = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Process Monthly Income", "", 0, true);
      if (iAccessLevel > (int)AccessLevel.READ_WRITE)
        Visible = false;
      ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Process Monthly Income");

      // Starting empty means IsValid reports the date as required until the user picks a month.
      dtpcNAMIDate.Text = "";
      dtpcNAMIDate.MonthOnly = true;
      

      this.Visible = iAccessLevel <= (int)AccessLevel.READ_WRITE;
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
    /// <summary>
    /// Returns false in every case.
    /// </summary>
    public bool CheckEditMode()
    {      
      return false;
    }
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.label1 = new System.Windows.Forms.Label();
      this.dtpcNAMIDate = new Velreto.Client.Common.DateTimePickerCustom();
      this.btnNext = new Velreto.Client.Common.VelretoButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnHelp = new Velreto.Client.Common.VelretoButton();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(254, 44);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(74, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Process Date:";
      // 
      // dtpcNAMIDate
      // 
      this.dtpcNAMIDate.AccessibleName = "Process Date";
      this.dtpcNAMIDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.dtpcNAMIDate.Location = new System.Drawing.Point(334, 42);
      this.dtpcNAMIDate.LowCalendar = 0;
      this.dtpcNAMIDate.MonthOnly = false;
      this.dtpcNAMIDate.Name = "dtpcNAMIDate";
      this.dtpcNAMIDate.Size = new System.Drawing.Size(104, 24);
      this.dtpcNAMIDate.TabIndex = 1;
      // 
      // btnNext
      // 
      this.btnNext.AccessibleName = "Next Button";
      this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnNext.Icon = "arrow_fwd_vista_24";
      this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnNext.Location = new System.Drawing.Point(698, 212);
      this.btnNext.Name = "btnNext";
      this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
      this.btnNext.ReadOnlyDisabled = true;
      this.btnNext.Size = new System.Drawing.Size(80, 32);
      this.btnNext.TabIndex = 2;
      this.btnNext.Text = "Next";
      this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnNext.UseVisualStyleBackColor = false;
      this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.btnHelp);
      this.groupBox1.Controls.Add(this.btnNext);
      this.groupBox1.Controls.Add(this.dtpcNAMIDate);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Location = new System.Drawing.Point(8, 8);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(784, 250);
      this.groupBox1.TabIndex = 3;
      this.groupBox1.TabStop = false;
      // 
      // btnHelp
      // 
      this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnHelp.Icon = "help_24";
      this.btnHelp.Location = new System.Drawing.Point(453, 34);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.ReadOnlyDisabled = false;
      this.btnHelp.Size = new System.Drawing.Size(32, 32);
      this.btnHelp.TabIndex = 3;
      this.btnHelp.UseVisualStyleBackColor = false;
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // PanelProcessNAMI
      // 
      this.Controls.Add(this.groupBox1);
      this.Name = "PanelProcessNAMI";
      this.Size = new System.Drawing.Size(800, 296);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);

    }
		#endregion
    /// <summary>
    /// Collects error lines in sError and treats an empty result as valid. On failure it shows
    /// every error in one message box and returns false.
    /// </summary>
    private bool IsValid()
    {
      string sError = "";

      if (dtpcNAMIDate.Text.Length > 0)
      {
        try
        {
          DateTime dtTest = DateTime.Parse(dtpcNAMIDate.Text);
          // Rewrites the picker text to the first of the parsed month, so the later parses in
          // btnNext_Click read that day. For example, 3/17/2024 becomes 3/01/2024.
          dtpcNAMIDate.Text = dtTest.ToString("M/01/yyyy");
        }
        catch
        {
          sError += "Invalid Monthly Income Date\r\n";
        }
      }
      else
      {
        sError += "Monthly Income Date required\r\n";
      }


      if (sError.Length > 0)
      {
        MessageBox.Show(sError);
        return false;
      }
      else
      {
        return true;
      }
    }

    private void btnNext_Click(object sender, System.EventArgs e)
    {
      if (IsValid() == true)
      {
        Cursor.Current = Cursors.WaitCursor;
        Velreto.Server.Billing serverBilling = new Velreto.Server.Billing();
        serverBilling.Timeout = 300000;
        // The fourth argument is 0 on this first attempt and 1 on the retry after the user agrees
        // to take control.
        int lRecordCount = serverBilling.ProcessNAMIStart(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
            DateTime.SpecifyKind(DateTime.Parse(dtpcNAMIDate.Text), DateTimeKind.Unspecified), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, 0,
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
        Cursor.Current = Cursors.Default;
        // The -74 code is tested before the general non-positive branch, so it gets its own
        // message.
        if (lRecordCount == -74)
        {
          MessageBox.Show("Information can not be added to a closed transaction period.");
          return;
        }
        else if (lRecordCount <= 0)
        {
          // Only -10, -900 and -2 have handling here. Any other zero or negative code returns
          // silently.
          if (lRecordCount == -10)
          {
            MessageBox.Show("Monthly Income can not be processed before the Facility Begin Date. Please use Monthly Income corrections to enter prior Monthly Income charges.");
            return;
          }
          else if (lRecordCount == -900)
          {
            MessageBox.Show("Monthly Income has already been processed for the month you have entered.");
            return;
          }
          else if (lRecordCount == -2)
          {
            // A -2 code offers to take over the process. Answering Yes repeats the call with 1 as
            // the fourth argument, and answering No returns.
            if (MessageBox.Show("Another User has control of that Monthly Income Process. Would you like to take control?", "Process Monthly Income", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
              Cursor.Current = Cursors.WaitCursor;
              lRecordCount = serverBilling.ProcessNAMIStart(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
                  DateTime.Parse(this.dtpcNAMIDate.Text), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, 1,
                  ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
              Cursor.Current = Cursors.Default;
              if (lRecordCount == -74)
              {
                MessageBox.Show("Information can not be added to a closed transaction period.");
                return;
              }
              else if (lRecordCount == -900)
              {
                MessageBox.Show("Monthly Income has already been processed for the month you have entered.");
                return;
              }
              else if (lRecordCount <= 0)
              {
                MessageBox.Show("Error processing Monthly Income");
                return;
              }
            }
            else
            {
              return;
            }
          }
          else
          {
            return;
          }
        }
        // Reaching this point means lRecordCount is positive. Stopped is reset before the worker
        // starts, so the loop below waits for that worker to set it.
        StatusClass.Stopped = 0;
        Thread siThread = new Thread(new ParameterizedThreadStart(StatusClass.ProcessNAMICharges));

        // The worker receives a two-element int array: the record count and a zero.
        object objStatus = new int[2] { lRecordCount, 0 };
        siThread.Start(objStatus);
        FormProcessBillingProgress frmProcessBilling = new FormProcessBillingProgress(lRecordCount, 1);
        frmProcessBilling.StartPosition = FormStartPosition.CenterParent;
        frmProcessBilling.Show(this.ParentForm);
        // Runs on the UI thread, calling UpdateStatusSingle repeatedly until the worker sets
        // Stopped to a nonzero value.
        while (StatusClass.Stopped == 0)
        {
          frmProcessBilling.UpdateStatusSingle();
        }
        frmProcessBilling.Close();

        // Read only after Stopped changes, so it holds whatever the worker stored in
        // StatusClass.dsReturn.
        DataSet dsReturn = StatusClass.dsReturn;
        siThread.Abort();
        PanelPostNAMI ppn = new PanelPostNAMI();
        ppn.Dock = DockStyle.Fill;
        this.Parent.Controls.Add(ppn);
        ArrayList alPanelList = (ArrayList)Cache.GetCacheObject("PanelList");
        // Hides the first entry of the cached panel list and removes it, then appends the new
        // panel.
        if (alPanelList.Count > 0)
        {
          ((Control)alPanelList[0]).Visible = false;
          alPanelList.RemoveAt(0);
        }
        alPanelList.Add(ppn);
        // Hands over the record count, the worker's DataSet, this panel and the first-of-month
        // process date.
        ppn.Initialize(lRecordCount, dsReturn, this, DateTime.Parse(this.dtpcNAMIDate.Text));
      }
    }

    private void btnHelp_Click(object sender, System.EventArgs e)
    {
      // Opens the compiled help file at the process date topic.
      Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Processing_NAMI_Amounts.htm#ProcessDate");
    }


  }
}
