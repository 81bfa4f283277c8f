/*
 * Runs general ledger processing for the current organization unit. The user picks an interface
 * type, a cycle start date and an end date, the server processes the GL records, and a GL batch is
 * then created and handed to a PanelCreateGLPost panel that replaces this one. btnNext_Click
 * checks the dates, counts mapped records and picks one of two paths: a queued server job polled
 * by the cancellable worker b, or a direct processing call on bg1 watched by the poller bg2. Both
 * pollers read progress through CheckStatus, which refreshes the shared dsStatus and
 * GLExportTypeID fields, and both end in GoToBatchPost only while ContinuetoPost is still set. A
 * second area lists posted batches in rgvData; selecting one sets ProcessGLBatchID and
 * AlreadyExported, which btnSend_Click uses to export it through the class that GLExport returns
 * for the export type.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
	public partial class PanelCreateGL : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.GroupBox grpProcess;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		private Velreto.Client.Common.CustomComboBox cmbType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.VelretoButton btnNext;
		private Velreto.Client.Common.VelretoButton btnHelp;
		private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.ProgressBar pbStatus;
		/// <summary>
		/// Polling worker for the queued large-job path and for resuming a job that Initialize
		/// finds running. It is created once and reused, so RunWorkerAsync must not be called while
		/// it is still busy, or BackgroundWorker throws InvalidOperationException.
		/// </summary>
		private BackgroundWorker b = new BackgroundWorker();
		/// <summary>
		/// Set just before either processing path starts. The completion handlers move on to batch
		/// creation only while it is still true, and Initialize and hiding the panel reset it to
		/// false.
		/// </summary>
		private bool ContinuetoPost;
		/// <summary>
		/// Exception from the direct processing call on bg1. bg1_RunWorkerCompleted stores it and
		/// bg2_RunWorkerCompleted reports it; btnNext_Click clears it before each direct run.
		/// </summary>
		private Exception bg1Error;
		private System.Windows.Forms.GroupBox grpIntegration;
		private Telerik.WinControls.UI.RadGridView rgvData;
		private System.Windows.Forms.Label lblQBD2;
		private System.Windows.Forms.Label lblQBD;
		private Velreto.Client.Common.VelretoButton btnSend;
		/// <summary>
		/// Export type read from the status data on every CheckStatus call. A value of 0 hides the
		/// integration group in Initialize, and btnSend_Click passes it to SendExport.
		/// </summary>
		private int GLExportTypeID;
		/// <summary>
		/// BatchID of the grid row selected last, set in rgvData_SelectionChanged and exported by
		/// btnSend_Click.
		/// </summary>
		private int ProcessGLBatchID;
		/// <summary>
		/// True when the selected row has a non-empty ExportLog; it makes btnSend_Click show the
		/// stronger resend warning.
		/// </summary>
		private bool AlreadyExported;
		/// <summary>
		/// Latest result of RefreshData. Table 0 holds the running job's status row, if there is
		/// one, and table 1 holds the activation level and export type.
		/// </summary>
		private DataSet dsStatus;
		/// <summary>
		/// Security context cached by Initialize. PopulateDataGrid, the cell formatter and the
		/// selection handler use it for their access checks, so Initialize must run before any of
		/// them.
		/// </summary>
		private Velreto.Client.SecurityContext sc;
		/// <summary>
		/// View over the posted-batch query, sorted by BatchDate descending. Each PopulateDataGrid
		/// call rebuilds it, and the selection handler indexes into it.
		/// </summary>
		private DataView dvGridData;
        private Panel panel1;
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Handlers are attached once here, so every run of b, whether from Initialize or
		/// btnNext_Click, reports through the same three methods. Progress reporting and
		/// cancellation are switched on because b_DoWork calls ReportProgress and checks
		/// CancellationPending.
		/// </summary>
		public PanelCreateGL()
		{
			InitializeComponent();
			// configure background worker
			b.DoWork += new DoWorkEventHandler(b_DoWork);
			b.RunWorkerCompleted += new RunWorkerCompletedEventHandler(b_RunWorkerCompleted);
			b.ProgressChanged += new ProgressChangedEventHandler(b_ProgressChanged);
			b.WorkerSupportsCancellation = true;
			b.WorkerReportsProgress = true;
		}

		/// <summary>
		/// Runs on the UI thread, because BackgroundWorker raises ProgressChanged there, so it can
		/// set the controls directly. A report of 0 percent shows the initiated text instead of a
		/// figure; a report of 40 with status 2 shows "GL Updating records: 40% complete".
		/// </summary>
		private void b_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if ((e.ProgressPercentage == 0))
			{
				pbStatus.Value = 0;
				lblStatus.Text = "GL Processing initiated.";
			}
			else
			{
				pbStatus.Value = e.ProgressPercentage;
				// UserState always arrives as the boxed ProcessStatus int from b_DoWork, so the
				// cast cannot fail for reports raised there.
				lblStatus.Text = ((int)e.UserState == 2 ? "GL Updating records: " : "GL Processing records: ")  + e.ProgressPercentage.ToString() + "% complete";
			}
		}

		/// <summary>
		/// Polls the server until no job is reported. The local b shadows the field but is the same
		/// worker, since only the field's DoWork is wired to this method. Any exception from
		/// CheckStatus ends the loop and reaches b_RunWorkerCompleted as e.Error.
		/// </summary>
		private void b_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker b = (sender as BackgroundWorker);
			// Starts true so the body runs at least once; after that it holds CheckStatus's
			// result, so the loop continues while a job is still reported.
			bool Stop = true;
			while (Stop)
			{
				if ((b.CancellationPending))
				{
					// Setting e.Cancel makes b_RunWorkerCompleted see Cancelled, so it neither
					// posts nor changes the screen.
					e.Cancel = true;
					break;
				}
				// Waits five seconds between polls so the status service is not hammered.
				// Cancellation is only noticed at the top of the loop, so a cancel can take up to
				// one full sleep plus one call to take effect.
				System.Threading.Thread.Sleep(5000);
				int GLActivation;
				int PercentComplete;
				int ProcessStatus;
				// CheckStatus makes a web service call on this worker thread. The loop ends when
				// it reports no pending job; the completed handler then decides whether to post
				// the batch or return to the idle UI.
				Stop = CheckStatus(out GLActivation, out PercentComplete, out ProcessStatus);
				if (Stop)
				{
					// The status code is passed as UserState so b_ProgressChanged can tell
					// updating (2) from processing, on the UI thread.
					b.ReportProgress(PercentComplete, ProcessStatus);
				}
			}
		}
		/// <summary>
		/// Called on the UI thread from the completion handlers and from the refusal prompts in
		/// btnNext_Click. Refresh repaints the status text before CreateGLBatch blocks the thread
		/// with its server call, and the returned BatchID goes straight to MoveToNext.
		/// </summary>
		private void GoToBatchPost()
		{
			lblStatus.Text = "Creating Batch Information...Please Wait";
			this.Refresh();
			int BatchID = CreateGLBatch();
			MoveToNext(BatchID);
		}
		private void b_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancelled run, from the panel being hidden or KillWorkerThread, must neither post
			// nor touch the UI mode.
			if (!e.Cancelled)
			{
				if (e.Error != null)
				{
					Velreto.Client.Common.frmUnityError fue = new Common.frmUnityError();
					fue.Initialize(e.Error);
					fue.ShowDialog(this.Parent);
					// After an error the screen goes back to idle mode, so the user can enter
					// dates and try again.
					SetUIMode(2);
				}
				else if (ContinuetoPost)
				{
					GoToBatchPost();
				}
				else
				{
					// No posting was requested, so the screen only returns to idle.
					SetUIMode(2);
				}
			}
		}

		/// <summary>
		/// Lets the hosting code stop polling. CancelAsync only raises the cancellation flag, and
		/// b_DoWork sees it at the top of its next loop. Any exception from CancelAsync is ignored.
		/// </summary>
		public void KillWorkerThread()
		{
			try
			{
				b.CancelAsync();
			}
			catch
			{ 
			}
		}
		/// <summary>
		/// Always returns false, so the panel never reports an edit in progress.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Called on the UI thread from Initialize and on the worker threads of b and bg2, so the
		/// dsStatus and GLExportTypeID fields it sets are written from different threads. Each call
		/// makes one GLStatusSelect request through RefreshData. It returns true while a status row
		/// exists whose ProcessStatus is 0 or above.
		/// </summary>
		private bool CheckStatus(out int GLActivation, out int PercentComplete, out int ProcessStatus)
		{
			RefreshData();
			// Table 1 must hold at least one row, because the activation level and export type are
			// read from it unconditionally. This also refreshes GLExportTypeID on every poll, and
			// btnSend_Click and Initialize use that value.
			GLActivation = (int)dsStatus.Tables[1].Rows[0]["GLActivation"];
			GLExportTypeID = (int)dsStatus.Tables[1].Rows[0]["GLExportTypeID"];
			PercentComplete = 0;
			ProcessStatus = -1;
			if (dsStatus.Tables[0].Rows.Count > 0)
			{
				DataRow dr = dsStatus.Tables[0].Rows[0];
				// Percent of work done from the two status counters, rounded to a whole number:
				// 250 of 1000 gives 25. A zero Status2 throws DivideByZeroException, so the server
				// must never return a row with a zero total.
				PercentComplete = Convert.ToInt32((Convert.ToDecimal(dr["Status1"]) / Convert.ToDecimal(dr["Status2"])) * 100);
				// ProcessStatus is converted through ToString first, so the column can hold any
				// value whose text parses as an integer.
				ProcessStatus = Convert.ToInt32(dr["ProcessStatus"].ToString());
			}

			bool Unlocked = false;
			// A missing status row leaves ProcessStatus at -1, and that reads as "no job running".
			// So true means a job exists and the callers keep polling; false means nothing is
			// pending.
			if (ProcessStatus >= 0)
			{
				Unlocked = true;
			}

			return Unlocked;

		}

		/// <summary>
		/// Prepares the panel each time it is shown, in this order: security check, reset of the
		/// inputs, one status check, integration group visibility, screen mode, then the
		/// posted-batch grid. The order matters because CheckStatus sets GLExportTypeID, which the
		/// visibility test and GetExportClass both read, and sc must be set before PopulateDataGrid
		/// runs.
		/// </summary>
		public void Initialize()
		{
			sc = (Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Access level 3 hides the whole panel.
			if (sc.CheckAccess(this.AccessibleName, "", 0,true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}
			ContinuetoPost = false;
			// The item order fixes the value that CreateGLBatch and MoveToNext send: index 0 is
			// Billing and index 1 is Resident Fund.
			cmbType.Items.Clear();
			cmbType.Items.Add("Billing");
			cmbType.Items.Add("Resident Fund");
			cmbType.SelectedIndex = 0;
			// Both dates start empty, so IsValid rejects Next until the user fills them in.
			dtpEndDate.Text = "";
            dtpcBeginDate.Text = "";
			int GLActivation = 0;
			int PercentComplete = 0;
			int ProcessStatus = -1;
			Cursor.Current = Cursors.WaitCursor;
			bool ProcessRunning = CheckStatus(out GLActivation, out PercentComplete, out ProcessStatus);
			Cursor.Current = Cursors.Default;

			if (GLExportTypeID == 0)
			{
				grpIntegration.Visible = false;
			}
			else
			{
				grpIntegration.Visible = true;
			}

			// An activation level below 10 locks the screen. Otherwise a running job resumes
			// progress polling, and anything else leaves the screen ready for input.
			if ((GLActivation < 10))
			{
				SetUIMode(0);
			}
			else if ((ProcessRunning))
			{
				SetUIMode(1);
				pbStatus.Value = PercentComplete;
				lblStatus.Text = (ProcessStatus == 2 ?  "GL Updating records: " : "GL Processing records: ") + PercentComplete.ToString() + "% complete";
				object[] obj = { "" };
				// Resumes polling a job that was already running. ContinuetoPost is false here, so
				// completion only returns the UI to idle.
				b.RunWorkerAsync(obj);

			}
			else
			{
				SetUIMode(2);
			}
			Cursor.Current = Cursors.WaitCursor;
			PopulateDataGrid();
			Cursor.Current = Cursors.Default;
			this.Visible = true;
			// GetExportClass sits outside the try, so a failure there propagates out of
			// Initialize; only CheckExistingError is guarded.
			iExportInterface iEI = GLExport.GetExportClass(GLExportTypeID);
			try
			{
			// Any failure while checking for an earlier export error is swallowed, so the panel
			// still opens.
			if (iEI.CheckExistingError())
			{
				Cursor.Current = Cursors.WaitCursor;
				PopulateDataGrid();
				Cursor.Current = Cursors.Default;
			}
			}
			catch
			{ }
		}
		/// <summary>
		/// Sets the screen for one of three states: 0 when GL is not activated, 1 while processing
		/// runs, and any other value for idle input. Modes 0 and 1 lock the dates, the type, Next
		/// and the integration group, and idle unlocks them. SetPanelSecurity runs last on every
		/// call, after the mode's own settings are applied.
		/// </summary>
		private void SetUIMode(int Mode)
		{
			if (Mode == 0)
			{
				lblStatus.Visible = true;
				lblStatus.Text = "GL has not yet been activated. Please contact your System Administrator.";
				pbStatus.Visible = false;
				dtpcBeginDate.SetReadOnly(true);
				dtpEndDate.SetReadOnly(true);
				cmbType.Enabled = false;
				btnNext.Enabled = false;
				grpIntegration.Enabled = false;
			}
			else if (Mode == 1)
			{
				lblStatus.Visible = true;
				lblStatus.Text = "Processing GL Records";
				pbStatus.Visible = true;
				pbStatus.Value = 0;
				dtpcBeginDate.SetReadOnly(true);
				dtpEndDate.SetReadOnly(true);
				cmbType.Enabled = false;
				btnNext.Enabled = false;
				grpIntegration.Enabled = false;
			}
			else
			{
				lblStatus.Visible = true;
				lblStatus.Text = "";
				pbStatus.Visible = false;
				dtpcBeginDate.SetReadOnly(false);
				dtpEndDate.SetReadOnly(false);
				cmbType.Enabled = true;
				btnNext.Enabled = true;
				grpIntegration.Enabled = true;
			}
			((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Create GL");
		}
		
		/// <summary>
		/// Collects every problem before showing a single message box, so a missing end date and an
		/// invalid start date appear together as two lines. Empty text counts as missing, and
		/// non-empty text must pass CheckValidDate. It returns true only when the text is empty.
		/// </summary>
		private bool IsValid()
		{
			string Rslt = "";
			if (dtpEndDate.Text.Length > 0)
			{
				if (!dtpEndDate.CheckValidDate())
				{
					Rslt += "Invalid End Date\r\n";
				}
			}
			else
			{
				Rslt += "End Date required\r\n";
			}

            if (dtpcBeginDate.Text.Length > 0)
            {
                if (!dtpcBeginDate.CheckValidDate())
                {
                    Rslt += "Invalid Cycle Start Date\r\n";
                }
            }
            else
            {
                Rslt += "Cycle Start Date required\r\n";
            }

            if (Rslt.Length == 0)
            {
                // Only reached when both dates parsed as valid, so Parse should not throw here.
                // Equal dates are allowed.
                if (DateTime.Parse(dtpcBeginDate.Text) > DateTime.Parse(dtpEndDate.Text))	
                {
                    Rslt += "Cycle Start Date must be before End Date\r\n";
                }
            }

			if (Rslt.Length > 0)
			{
				MessageBox.Show(Rslt);
				return false;
			} 
			else
			{
				return true;
			}

		}

		/// <summary>
		/// Standard dispose pattern: components is disposed only on explicit disposal, and the base
		/// class then finishes disposing.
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
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.grpProcess = new System.Windows.Forms.GroupBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pbStatus = new System.Windows.Forms.ProgressBar();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnHelp = new Velreto.Client.Common.VelretoButton();
            this.btnNext = new Velreto.Client.Common.VelretoButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbType = new Velreto.Client.Common.CustomComboBox();
            this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label3 = new System.Windows.Forms.Label();
            this.grpIntegration = new System.Windows.Forms.GroupBox();
            this.rgvData = new Telerik.WinControls.UI.RadGridView();
            this.lblQBD2 = new System.Windows.Forms.Label();
            this.lblQBD = new System.Windows.Forms.Label();
            this.btnSend = new Velreto.Client.Common.VelretoButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpProcess.SuspendLayout();
            this.grpIntegration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvData.MasterTemplate)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpProcess
            // 
            this.grpProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpProcess.Controls.Add(this.lblStatus);
            this.grpProcess.Controls.Add(this.pbStatus);
            this.grpProcess.Controls.Add(this.dtpcBeginDate);
            this.grpProcess.Controls.Add(this.btnHelp);
            this.grpProcess.Controls.Add(this.btnNext);
            this.grpProcess.Controls.Add(this.label2);
            this.grpProcess.Controls.Add(this.label1);
            this.grpProcess.Controls.Add(this.cmbType);
            this.grpProcess.Controls.Add(this.dtpEndDate);
            this.grpProcess.Controls.Add(this.label3);
            this.grpProcess.Location = new System.Drawing.Point(8, 8);
            this.grpProcess.Name = "grpProcess";
            this.grpProcess.Size = new System.Drawing.Size(784, 250);
            this.grpProcess.TabIndex = 0;
            this.grpProcess.TabStop = false;
            this.grpProcess.Text = "General Ledger Processing";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(228, 212);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(288, 35);
            this.lblStatus.TabIndex = 18;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbStatus
            // 
            this.pbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbStatus.Location = new System.Drawing.Point(132, 185);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(489, 24);
            this.pbStatus.Step = 5;
            this.pbStatus.TabIndex = 17;
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.AccessibleName = "Cycle Start Date";
            this.dtpcBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtpcBeginDate.Location = new System.Drawing.Point(272, 97);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new System.Drawing.Size(120, 24);
            this.dtpcBeginDate.TabIndex = 1;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Icon = "help_24";
            this.btnHelp.Location = new System.Drawing.Point(432, 49);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ReadOnlyDisabled = false;
            this.btnHelp.Size = new System.Drawing.Size(32, 32);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleName = "Next Button";
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Icon = "arrow_fwd_vista_24";
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(681, 203);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnNext.ReadOnlyDisabled = true;
            this.btnNext.Size = new System.Drawing.Size(80, 32);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "Next";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Location = new System.Drawing.Point(269, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "End Date";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Location = new System.Drawing.Point(269, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Interface Type";
            // 
            // cmbType
            // 
            this.cmbType.AccessibleName = "Interface Type";
            this.cmbType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(272, 56);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(144, 21);
            this.cmbType.TabIndex = 0;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.AccessibleName = "End Date";
            this.dtpEndDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtpEndDate.Location = new System.Drawing.Point(272, 143);
            this.dtpEndDate.LowCalendar = 0;
            this.dtpEndDate.MonthOnly = false;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(120, 24);
            this.dtpEndDate.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(269, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Cycle Start Date";
            // 
            // grpIntegration
            // 
            this.grpIntegration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpIntegration.Controls.Add(this.lblQBD2);
            this.grpIntegration.Controls.Add(this.lblQBD);
            this.grpIntegration.Controls.Add(this.btnSend);
            this.grpIntegration.Controls.Add(this.panel1);
            this.grpIntegration.Location = new System.Drawing.Point(8, 264);
            this.grpIntegration.Name = "grpIntegration";
            this.grpIntegration.Size = new System.Drawing.Size(784, 322);
            this.grpIntegration.TabIndex = 1;
            this.grpIntegration.TabStop = false;
            this.grpIntegration.Text = "General Ledger Integration";
            // 
            // rgvData
            // 
            this.rgvData.BackColor = System.Drawing.SystemColors.Control;
            this.rgvData.Cursor = System.Windows.Forms.Cursors.Default;
            this.rgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgvData.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rgvData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rgvData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rgvData.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.rgvData.MasterTemplate.AllowAddNewRow = false;
            this.rgvData.MasterTemplate.AllowCellContextMenu = false;
            this.rgvData.MasterTemplate.AllowColumnChooser = false;
            this.rgvData.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rgvData.MasterTemplate.AllowDeleteRow = false;
            this.rgvData.MasterTemplate.AllowDragToGroup = false;
            this.rgvData.MasterTemplate.AllowRowResize = false;
            this.rgvData.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.rgvData.MasterTemplate.EnableGrouping = false;
            sortDescriptor1.Direction = System.ComponentModel.ListSortDirection.Descending;
            sortDescriptor1.PropertyName = "BatchDate";
            this.rgvData.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.rgvData.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.rgvData.Name = "rgvData";
            this.rgvData.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // 
            // 
            this.rgvData.RootElement.ControlBounds = new System.Drawing.Rectangle(20, 34, 240, 150);
            this.rgvData.ShowGroupPanel = false;
            this.rgvData.ShowGroupPanelScrollbars = false;
            this.rgvData.Size = new System.Drawing.Size(741, 235);
            this.rgvData.TabIndex = 21;
            this.rgvData.Text = "radGridView1";
            this.rgvData.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvData_CellFormatting_1);
            this.rgvData.ValueChanged += new System.EventHandler(this.rgvData_ValueChanged);
            this.rgvData.SelectionChanged += new System.EventHandler(this.rgvData_SelectionChanged);
            this.rgvData.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.rgvData_CommandCellClick);
            // 
            // lblQBD2
            // 
            this.lblQBD2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQBD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQBD2.ForeColor = System.Drawing.Color.Red;
            this.lblQBD2.Location = new System.Drawing.Point(339, 292);
            this.lblQBD2.Name = "lblQBD2";
            this.lblQBD2.Size = new System.Drawing.Size(339, 16);
            this.lblQBD2.TabIndex = 20;
            this.lblQBD2.Text = "Select the batch you would like to export and click send.";
            // 
            // lblQBD
            // 
            this.lblQBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQBD.ForeColor = System.Drawing.Color.Red;
            this.lblQBD.Location = new System.Drawing.Point(339, 272);
            this.lblQBD.Name = "lblQBD";
            this.lblQBD.Size = new System.Drawing.Size(339, 16);
            this.lblQBD.TabIndex = 19;
            this.lblQBD.Text = "QuickBooks Desktop needs to be running and set to this facility.";
            // 
            // btnSend
            // 
            this.btnSend.AccessibleName = "Next Button";
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Icon = "go_24";
            this.btnSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSend.Location = new System.Drawing.Point(681, 274);
            this.btnSend.Name = "btnSend";
            this.btnSend.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnSend.ReadOnlyDisabled = true;
            this.btnSend.Size = new System.Drawing.Size(80, 32);
            this.btnSend.TabIndex = 19;
            this.btnSend.Text = "Send";
            this.btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.rgvData);
            this.panel1.Location = new System.Drawing.Point(20, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(741, 235);
            this.panel1.TabIndex = 22;
            // 
            // PanelCreateGL
            // 
            this.AccessibleName = "Create GL";
            this.Controls.Add(this.grpIntegration);
            this.Controls.Add(this.grpProcess);
            this.Name = "PanelCreateGL";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelCreateGL_VisibleChanged);
            this.grpProcess.ResumeLayout(false);
            this.grpProcess.PerformLayout();
            this.grpIntegration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgvData.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvData)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Creates the GL batch on the server from the interface type and the end date only, and
		/// returns its BatchID. The security context is read from the cache once for each argument,
		/// and GenerateKey is called once for this request.
		/// </summary>
		private int CreateGLBatch()
		{
			Velreto.Server.Billing s = new Velreto.Server.Billing();
			// Twenty-minute timeout, because batch creation can be long running.
			s.Timeout = 1200000;
			Cursor.Current = Cursors.WaitCursor;
			// SelectedIndex is sent as the interface type: 0 for Billing, 1 for Resident Fund, in
			// the order Initialize adds them.
			int BatchID = s.GLCreateBatch(cmbType.SelectedIndex, Convert.ToDateTime(dtpEndDate.Text), ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// If GLCreateBatch throws, this line is skipped and the exception goes to the caller
			// with the wait cursor still set.
			Cursor.Current = Cursors.Default;
			return BatchID;
		}
		/// <summary>
		/// Replaces this panel with a new PanelCreateGLPost in the same parent container.
		/// this.Parent must be set, because the new panel is added to its Controls. The new panel
		/// is added and listed before Initialize is called on it.
		/// </summary>
		private void MoveToNext(int BatchID)
		{
			PanelCreateGLPost PBP = new PanelCreateGLPost();
			PBP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Parent.Controls.Add(PBP);
			// PanelList holds the panel being shown. The current one is hidden and replaced by the
			// post panel, so the list keeps at most one entry here.
			ArrayList PL = ((ArrayList)Cache.GetCacheObject("PanelList"));
			if (PL.Count > 0)
			{
				((Control)PL[0]).Visible = false;
				PL.RemoveAt(0);
			}

			PL.Add(PBP);

			// The post panel gets this panel as its caller, plus the cycle start date. Only the
			// end date went to batch creation.
			PBP.Initialize(BatchID, cmbType.SelectedIndex, this, Convert.ToDateTime(dtpcBeginDate.Text));
		}
		/// <summary>
		/// Checks the dates, then counts mapped GL records with GLMappingVerification to choose a
		/// processing path. btnNext is disabled first so a second click cannot start another run
		/// while this one is being set up.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if (this.IsValid())
			{
				btnNext.Enabled = false;
				lblStatus.Text = "Checking GL Record Status...";
				this.Refresh();
                int RecCount = 0;
                Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
                m.Timeout = 1200000;
                try
                {
                    DataSet ds = m.GLMappingVerification(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, Convert.ToDateTime(dtpEndDate.Text),
                        ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    if (ds != null)
                    {
                        // Qty is summed across every mapping row into one record count. When the
                        // verification call fails, the count stays 0 and the small-job path below
                        // is taken.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // Convert.ToInt32 throws on a DBNull Qty. That exception is caught
                            // below like a failed call, and the sum reached so far is kept.
                            RecCount = RecCount + Convert.ToInt32(dr["Qty"]);
                        }
                    }
                }
                catch(Exception xe)
                {
                    // The error is shown, but the method still goes on with the count reached so
                    // far.
                    Velreto.Client.Common.frmUnityError fue = new Common.frmUnityError();
                    fue.Initialize(xe);
                    fue.ShowDialog(this.Parent);
                }
				lblStatus.Text = "Requesting GL Record Processing...";
				this.Refresh();
                // Above 10000 mapped records the server is asked to queue the job and this panel
                // polls it with the cancellable worker b. Otherwise the records are processed by a
                // direct long call (bg1) while bg2 polls the status.
                if (RecCount > 10000)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Velreto.Server.Billing s = new Velreto.Server.Billing();
                    // Five-minute timeout for the request that queues the job.
                    s.Timeout = 300000;
                    int Retval = s.GLRequestProcess(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
                        ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, Convert.ToDateTime(dtpEndDate.Text),
                        ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    Cursor.Current = Cursors.Default;
                    // 0 means the job was queued. -1 and -2 are refusals, and the user can still
                    // build the batch without the processing step. Any other value leaves the UI
                    // as is, with btnNext already disabled.
                    if (Retval == 0)
                    {
                        // ContinuetoPost is set before b starts, so b_RunWorkerCompleted calls
                        // GoToBatchPost when polling ends.
                        ContinuetoPost = true;
                        SetUIMode(1);
                        object[] obj = { "" };
                        b.RunWorkerAsync(obj);
                    }
                    else if (Retval == -1)
                    {
                        if (MessageBox.Show("Error requesting GL Processing. Another Job has already been submitted. Do you want to continue the batch without processing errors?", "Continue Batch?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            GoToBatchPost();
                        }

                    }
                    else if (Retval == -2)
                    {
                        if (MessageBox.Show("The system is unable to process the GL records at this time because it is busy with another task. If this problem continues, please contact support. Do you want to continue the batch without processing errors?", "Continue Batch?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            GoToBatchPost();
                        }
                    }
                }
                else
                {
                    lblStatus.Text = "Requesting GL Record Processing...";
                    this.Refresh();
                    // Set before the workers start so bg2_RunWorkerCompleted moves on to posting.
                    // Hiding the panel clears it and stops that move.
                    ContinuetoPost = true;
                    bg1Error = null;
                    // bg1 and bg2 are local, and neither supports cancellation. Only the panel's
                    // visibility ends bg2's loop early, and bg1 runs until its server call
                    // returns.
                    BackgroundWorker bg1 = new BackgroundWorker();
                    bg1.DoWork += new DoWorkEventHandler(bg1_DoWork);
                    bg1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg1_RunWorkerCompleted);
                    // The end date is converted here on the UI thread and passed as the worker
                    // argument, and bg1_DoWork casts it back to DateTime.
                    bg1.RunWorkerAsync(Convert.ToDateTime(dtpEndDate.Text));
                    BackgroundWorker bg2 = new BackgroundWorker();
                    bg2.DoWork += new DoWorkEventHandler(bg2_DoWork);
                    bg2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg2_RunWorkerCompleted);
                    bg2.RunWorkerAsync();
                }
			}
		}
		/// <summary>
		/// Runs on the UI thread when bg2's polling loop ends. The integration group that
		/// bg1_DoWork disabled is turned back on first. If both errors are set, e.Error is shown,
		/// because ?? takes its left side. With no error and ContinuetoPost cleared, nothing else
		/// changes on screen.
		/// </summary>
		private void bg2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			grpIntegration.Enabled = true;
			if (e.Error != null || bg1Error != null)
			{
				Velreto.Client.Common.frmUnityError fue = new Common.frmUnityError();
				fue.Initialize(e.Error ?? bg1Error);
				fue.ShowDialog(this.Parent);
				SetUIMode(2);
			}
			else if (ContinuetoPost)
			{
				GoToBatchPost();
			}
		}
		private void bg1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread. e.Error is null when GLProcessRecords returned normally.
			bg1Error = e.Error;
		}
		/// <summary>
		/// Exports one processed batch with the exporter that GLExport returns for ExportType, then
		/// reloads the grid from the server.
		/// </summary>
		public void SendExport(int ProcessGLID, int ExportType)
		{
			iExportInterface iEI = GLExport.GetExportClass(ExportType);
			iEI.ExportTransactions(ProcessGLID);
			PopulateDataGrid();//Rebind the grid
		}
		/// <summary>
		/// After the first delay the loop calls CheckStatus back to back with no pause, so each
		/// pass is one status request. this.Visible is read on this worker thread.
		/// </summary>
		private void bg2_DoWork(object sender, DoWorkEventArgs e)
		{
			int GLActivation = 0;
			int PercentComplete = 0;
			int ProcessStatus = -1;
			// Gives bg1's server call time to register a status row before the first check.
			// Without this delay the first check could find no job and end polling at once.
			System.Threading.Thread.Sleep(10000);
			// Stops once the server reports no job or the panel is hidden. Each UI update is
			// marshalled with Invoke, because this runs off the UI thread.
			while ((CheckStatus(out GLActivation, out PercentComplete, out ProcessStatus)) && this.Visible)
			{
				if (PercentComplete == 0)
				{
					// Invoke blocks the worker until SetProgress has run on the UI thread.
					this.Invoke(new SetProgressDelegate(SetProgress), new Object[] { "GL Processing initiated...", 0 });
				}
				else
				{
					this.Invoke(new SetProgressDelegate(SetProgress), new Object[] { (ProcessStatus == 2 ? "GL Updating records: " : "GL Processing records: ") + PercentComplete.ToString() + "% complete...", PercentComplete });
				}
			}
		}
		/// <summary>
		/// These delegate types let the workers reach SetProgress and SetControlEnabled through
		/// Control.Invoke.
		/// </summary>
		public delegate void SetProgressDelegate(string Status, int Value);
		private void SetProgress(string Status, int Value)
		{
			lblStatus.Text = Status;
			pbStatus.Value = Value;
		}
		public delegate void SetControlEnabledDelegate(Control c, bool Enabled);
		private void SetControlEnabled(Control c, bool Enabled)
		{
			c.Enabled = Enabled;
		}
		/// <summary>
		/// Makes the direct processing call for the small-job path, using the end date from
		/// e.Argument as set in btnNext_Click.
		/// </summary>
		private void bg1_DoWork(object sender, DoWorkEventArgs e)
		{
			// The integration group is disabled from the worker through Invoke.
			// bg2_RunWorkerCompleted turns it back on.
			this.Invoke(new SetControlEnabledDelegate(SetControlEnabled), new Object[] { grpIntegration, false });
			Velreto.Server.Billing s = new Velreto.Server.Billing();
			// Forty-minute timeout for the synchronous processing call. Any failure is recorded
			// by bg1_RunWorkerCompleted.
			s.Timeout = 2400000;
			s.GLProcessRecords(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, (DateTime)e.Argument,
                ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the compiled help file at the topic for this screen.
			Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "About_General_Ledger_Processing.htm#Type");
		}
		/// <summary>
		/// Runs on every show and hide, and returns early in designer mode. Showing the panel does
		/// nothing here.
		/// </summary>
		private void PanelCreateGL_VisibleChanged(object sender, System.EventArgs e)
		{
			if(DesignMode)
				return;//Small workaround to open the control in the IDE

			if (!this.Visible)
			{
				// Hiding the panel stops any pending move to posting and asks the polling worker
				// to stop.
				ContinuetoPost = false;
				try
				{
					b.CancelAsync();
				}
				catch
				{ }
			}

		}
		/// <summary>
		/// Replaces dsStatus with a fresh status query for the current organization unit. No
		/// timeout is set here, unlike the long-running calls.
		/// </summary>
		private void RefreshData()
		{
			Velreto.Server.Billing s = new Velreto.Server.Billing();
			dsStatus = s.GLStatusSelect( ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}
		/// <summary>
		/// Reloads the posted batches and rebuilds every column. When the query returns no rows,
		/// the columns are cleared and DataSource is not reassigned.
		/// </summary>
		private void PopulateDataGrid()
		{
			Velreto.Server.Billing s = new Velreto.Server.Billing();
			DataSet Tdata = s.GLPostedBatchSelect(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// The empty row filter keeps every current row, and the view's sort matches the grid's
			// BatchDate descending sort descriptor from InitializeComponent.
			dvGridData = new DataView(Tdata.Tables[0], "", "BatchDate DESC", System.Data.DataViewRowState.CurrentRows);
			rgvData.Columns.Clear();
			if (dvGridData.Count > 0)
			{
                Telerik.WinControls.UI.GridViewTextBoxColumn dc20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                dc20.FieldName = "BatchID";
                dc20.HeaderText = "Batch #";
                dc20.MinWidth = 50;
                dc20.ReadOnly = true;
                this.AddGridViewColumn(dc20);
                Telerik.WinControls.UI.GridViewTextBoxColumn dc23 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                dc23.FieldName = "BatchDate";
                dc23.HeaderText = "Batch Date";
                dc23.FormatString = "{0:MM/dd/yyyy}";
                dc23.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                dc23.MinWidth = 100;
                dc23.ReadOnly = true;
                this.AddGridViewColumn(dc23);
                Telerik.WinControls.UI.GridViewTextBoxColumn dc40 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                dc40.FieldName = "InterfaceType";
                dc40.HeaderText = "Interface Type";
                dc40.MinWidth = 100;
                dc40.ReadOnly = true;
                this.AddGridViewColumn(dc40);
                Telerik.WinControls.UI.GridViewTextBoxColumn dc26 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                dc26.FieldName = "EndDate";
                dc26.HeaderText = "End Date";
                dc26.FormatString = "{0:MM/dd/yyyy}";
                dc26.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                dc26.MinWidth = 100;
                dc26.ReadOnly = true;
                this.AddGridViewColumn(dc26);
                Telerik.WinControls.UI.GridViewTextBoxColumn dc28 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                dc28.FieldName = "Transactions";
                dc28.HeaderText = "Transactions";
                dc28.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                dc28.MinWidth = 80;
                dc28.ReadOnly = true;
                this.AddGridViewColumn(dc28);
                Telerik.WinControls.UI.GridViewTextBoxColumn dc341 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                dc341.FieldName = "SentDate";
                dc341.HeaderText = "Sent Date";
                dc341.FormatString = "{0:MM/dd/yyyy}";
                dc341.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                dc341.MinWidth = 100;
                dc341.ReadOnly = true;
                this.AddGridViewColumn(dc341);
                // ExportStatus is bound to an image column, but the image comes from
                // rgvData_CellFormatting_1, based on the integer value.
                Telerik.WinControls.UI.GridViewImageColumn dc30 = new Telerik.WinControls.UI.GridViewImageColumn();
                dc30.FieldName = "ExportStatus";
                dc30.HeaderText = "Export Status";
                dc30.MinWidth = 75;
                dc30.ReadOnly = true;
                this.AddGridViewColumn(dc30);
                // Command column that shows a View button in each row; a click reaches
                // rgvData_CommandCellClick.
                Telerik.WinControls.UI.GridViewCommandColumn dc31 = new Telerik.WinControls.UI.GridViewCommandColumn();
                dc31.FieldName = "ExportLog";
                dc31.UseDefaultText = true;
                dc31.DefaultText = "View";
                dc31.HeaderText = "Log";
                dc31.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                dc31.MinWidth = 50;
                dc31.ReadOnly = true;
                this.AddGridViewColumn(dc31);
				// Level 2 on "Lock" makes the lock column editable. Columns are rebuilt only when
				// the view has rows, so an empty result leaves the grid with no columns.
				if (sc.CheckAccess(this.AccessibleName, "Lock", 0, false) == (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
				{
                    Telerik.WinControls.UI.GridViewCheckBoxColumn cbc41 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
                    cbc41.FieldName = "Lock";
                    cbc41.HeaderText = "Lock";
                    cbc41.MinWidth = 50;
                    cbc41.ReadOnly = false;
                    this.AddGridViewColumn(cbc41);
				}
				else
				{
                    Telerik.WinControls.UI.GridViewCheckBoxColumn cbc4 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
                    cbc4.FieldName = "Lock";
                    cbc4.HeaderText = "Lock";
                    cbc4.MinWidth = 50;
                    cbc4.ReadOnly = true;
                    this.AddGridViewColumn(cbc4);
				}
				rgvData.DataSource = dvGridData;
			}
		}

        private void AddGridViewColumn(Telerik.WinControls.UI.GridViewDataColumn column)
        {
            rgvData.Columns.Add(column);
        }

		/// <summary>
		/// Exports the batch chosen in the grid after a confirmation. grpProcess is disabled and a
		/// wait cursor shown while the synchronous export runs. Answering No skips the export but
		/// still restores both.
		/// </summary>
		private void btnSend_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			grpProcess.Enabled = false;
			if (!AlreadyExported)
			{
				if (MessageBox.Show("Please verify that QuickBooks Desktop is running and set to this facility. Proceed?", "QuickBooks Export?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					SendExport(ProcessGLBatchID, GLExportTypeID);
				}
			}
			else
			{
				if (MessageBox.Show("You are attempting to send a batch that has already been sent to QuickBooks. " + "\r\n\r\n" + "Please verify that QuickBooks Desktop is running and set to this facility. Proceed?", "QuickBooks Export?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					SendExport(ProcessGLBatchID, GLExportTypeID);
				}
			}
			grpProcess.Enabled = true;
			this.Cursor = Cursors.Default;
		}

        private void rgvData_CellFormatting_1(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
		{
            // Column indexes follow the order of columns added in PopulateDataGrid: 6 is
            // ExportStatus, 7 is ExportLog and 8 is Lock.
            if (e.CellElement.ColumnIndex == 6) //Status Icon
			{
            // -1 shows the red icon and any positive value shows the green one. Zero shows none.
            if ((int)e.CellElement.RowInfo.Cells["ExportStatus"].Value == -1)
				{
                    e.CellElement.Image = Velreto.Client.Common.Properties.Resources.redchk_16;
				}
			else if ((int)e.CellElement.RowInfo.Cells["ExportStatus"].Value > 0)
				{
                    e.CellElement.Image = Velreto.Client.Common.Properties.Resources.greenchk_16;
				
				}
			}
            if (e.CellElement.ColumnIndex == 7) //Log Button
			{
                // An empty ExportLog disables the View button, so a row with no log path cannot
                // open a download.
                if (((System.Data.DataRowView)e.Row.DataBoundItem)["ExportLog"].ToString().Length > 0)
				{
                    e.CellElement.Enabled = true;
				}
				else
				{
                    e.CellElement.Enabled = false;
				}
			}
            if (e.CellElement.ColumnIndex == 8) //Enable Lock checkbox
			{
				// This is the same Lock access test as in PopulateDataGrid, repeated for each
				// formatted cell.
				if (sc.CheckAccess(this.AccessibleName, "Lock", 0, false) == (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
				{
                    e.CellElement.Enabled = true;
				}
				else
				{
                    e.CellElement.Enabled = false;
				}
			}
		}
        
		/// <summary>
		/// Runs on each selection change and records what btnSend_Click needs: the batch id,
		/// whether the batch was already exported, and whether sending is allowed. BatchID and Lock
		/// must be non-null int values, because the unboxing casts throw otherwise.
		/// </summary>
		private void rgvData_SelectionChanged(object sender, System.EventArgs e)
		{
			// The binding position indexes dvGridData directly, which assumes the grid's order
			// matches the view's "BatchDate DESC" sort.
			int i = rgvData.BindingContext[dvGridData].Position;
			DataRowView drv = dvGridData[i];
			ProcessGLBatchID = (int)(drv["BatchID"]);
			// A non-empty export log marks the batch as already sent, and the user gets a stronger
			// warning before resending.
			if (dvGridData[i]["ExportLog"].ToString().Length == 0)
			{
				AlreadyExported = false;
			}
			else
			{
				AlreadyExported = true;
			}
			// Sending is allowed only for unlocked batches, and only when the user has level 2
			// access to "Send".
			if ((int)dvGridData[i]["Lock"] == 0 && sc.CheckAccess(this.AccessibleName, "Send", 0, false) == (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				btnSend.Enabled = true;
			}
			else
			{
				btnSend.Enabled = false;
			}
		}

        private void rgvData_CommandCellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
		{
            // ExportLog holds the path that is handed to FormFileDownload.
            string FilePath = ((System.Data.DataRowView)e.Row.DataBoundItem)["ExportLog"].ToString();
			// The download runs on its own thread so the dialog below can show while DownloadFile
			// runs.
			Client.FileInterface.FormFileDownload f = new Client.FileInterface.FormFileDownload(new string[] { FilePath }, false);
			System.Threading.Thread tv = new System.Threading.Thread(new System.Threading.ThreadStart(f.DownloadFile));
			tv.Start();
			// ShowDialog blocks until the download form closes. The download thread is then
			// aborted whether or not it has finished.
			f.ShowDialog(); //blocks process
			tv.Abort(); //kill thread
		}
	}
}
