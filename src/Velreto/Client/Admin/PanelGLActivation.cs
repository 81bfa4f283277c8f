/*
 * Lets an admin start the server-side GL activation and follow its progress. The Proceed button
 * asks the Billing service to activate, then CheckStatus reads the status DataSet into an
 * activation code and a percent, and UpdateUIStatus maps those onto the button, progress bar and
 * label. While the code is 1 or 2, a BackgroundWorker polls the status every five seconds and
 * reports the percent back to the UI thread, and a run that ends without being cancelled refreshes
 * the UI once more. Showing the panel starts polling and hiding it cancels polling.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Data;
using Telerik.WinControls.UI;
using System.Threading;

namespace Velreto.Client.Admin
{
	public class PanelGLActivation : Common.CustomUserControl, iFacilityGLSetup
	{
		/// <summary>
		/// A single worker is reused for every polling run, and RunWorkerAsync throws while a
		/// previous run is still busy.
		/// </summary>
		private BackgroundWorker b = new BackgroundWorker();
		private bool editmode;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private ProgressBar pbStatus;
        private Label label2;
        private DataSet dsStatus;
        private VelretoButton btnProceed;
        private RichTextBox richTextBox1;
        private RichTextBox richTextBox2;

		public PanelGLActivation()
		{
			InitializeComponent();

			b.DoWork += new System.ComponentModel.DoWorkEventHandler(this.b_DoWork);
			b.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.b_RunWorkerCompleted);
			b.ProgressChanged += new ProgressChangedEventHandler(b_ProgressChanged);

			b.WorkerSupportsCancellation = true;
			b.WorkerReportsProgress = true;

		}

		private void b_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A percent of 0 means activation is queued but no progress has been recorded yet.
			if (e.ProgressPercentage == 0)
			{
				pbStatus.Value = 0;
				label2.Text = "GL Activation initiated and waiting to process.";
			}
			else
			{
				pbStatus.Value = e.ProgressPercentage;
				label2.Text = "GL Activation processing: " + e.ProgressPercentage.ToString() + "% complete";
			}

		}

		public bool Initialize()
		{
			bool OK = true;

			return OK;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelGLActivation));
			this.btnProceed = new Velreto.Client.Common.VelretoButton();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.pbStatus = new System.Windows.Forms.ProgressBar();
			this.label2 = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnProceed
			// 
			this.btnProceed.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnProceed.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnProceed.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnProceed.Icon = "tool_24";
			this.btnProceed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnProceed.Location = new System.Drawing.Point(357, 279);
			this.btnProceed.Name = "btnProceed";
			this.btnProceed.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.btnProceed.ReadOnlyDisabled = false;
			this.btnProceed.Size = new System.Drawing.Size(88, 32);
			this.btnProceed.TabIndex = 12;
			this.btnProceed.Text = "Proceed";
			this.btnProceed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnProceed.UseVisualStyleBackColor = false;
			this.btnProceed.Click += new System.EventHandler(this.btnProceed_Click);
			// 
			// radLabel1
			// 
			this.radLabel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.radLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radLabel1.Location = new System.Drawing.Point(96, 359);
			this.radLabel1.Name = "radLabel1";
			// 
			// 
			// 
			this.radLabel1.RootElement.AccessibleDescription = null;
			this.radLabel1.RootElement.AccessibleName = null;
			this.radLabel1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 100, 18);
			this.radLabel1.Size = new System.Drawing.Size(637, 181);
			this.radLabel1.TabIndex = 14;
			this.radLabel1.Text = resources.GetString("radLabel1.Text");
			this.radLabel1.Visible = false;
			// 
			// pbStatus
			// 
			this.pbStatus.Location = new System.Drawing.Point(156, 320);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(489, 24);
			this.pbStatus.Step = 5;
			this.pbStatus.TabIndex = 15;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(256, 347);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(288, 23);
			this.label2.TabIndex = 16;
			this.label2.Text = "Status";
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richTextBox1.Location = new System.Drawing.Point(96, 39);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(625, 157);
			this.richTextBox1.TabIndex = 17;
			this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
			// 
			// richTextBox2
			// 
			this.richTextBox2.BackColor = System.Drawing.SystemColors.Window;
			this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richTextBox2.ForeColor = System.Drawing.Color.Red;
			this.richTextBox2.Location = new System.Drawing.Point(96, 202);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.ReadOnly = true;
			this.richTextBox2.Size = new System.Drawing.Size(625, 36);
			this.richTextBox2.TabIndex = 18;
			this.richTextBox2.Text = "Once you upgrade to the new General Ledger functionality you cannot revert back. " +
    "\nPlease be sure your mapping is complete and you want to proceed.";
			// 
			// PanelGLActivation
			// 
			this.AccessibleDescription = "";
			this.AccessibleName = "UpgradeGL";
			this.Controls.Add(this.richTextBox2);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pbStatus);
			this.Controls.Add(this.btnProceed);
			this.Controls.Add(this.radLabel1);
			this.Name = "PanelGLActivation";
			this.Size = new System.Drawing.Size(795, 560);
			this.VisibleChanged += new System.EventHandler(this.PanelGLActivation_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public bool EditMode
		{
			get { return this.editmode; }
		}

		// FormStart asks the shown panel by reflection before another screen opens.
		public bool CheckEditMode() { return this.editmode; }

		private void btnProceed_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("You are about to upgrade your GL System, this action may slow down the system for several hours, Proceed?",
				"Upgrade GL System?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				Velreto.Server.Billing billingSvc = new Velreto.Server.Billing();
				((Velreto.ServerProxy.Billing)billingSvc).GLActivate(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// UpdateUIStatus returns true only for codes 1 and 2, so polling starts only while
				// activation is pending or running.
				if (UpdateUIStatus())
				{
					object[] objArray = new object[1];
					objArray[0] = "";
					this.b.RunWorkerAsync(objArray);
				}

			}
		}

		private void b_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;

			bool GLInProgress = true;

			while (GLInProgress)
			{
				if (worker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				
				// Sleeping before each check keeps status queries at least five seconds apart, and
				// a cancel is only seen after the current sleep ends.
				System.Threading.Thread.Sleep(5 * 1000);
				int GLActivation;
				int PercentComplete;
				// This runs on the worker thread, and it writes the shared dsStatus field as well
				// as the out values.
				GLInProgress = this.CheckStatus(out GLActivation, out PercentComplete);

				if (GLInProgress)
				{
					// A finished state is not reported here; the loop ends and
					// b_RunWorkerCompleted refreshes the UI through UpdateUIStatus.
					worker.ReportProgress(PercentComplete);
				}

			}
			
		}

		private bool UpdateUIStatus()
		{
			int GLActivation;
			int PercentComplete;
			bool GLInProgress = this.CheckStatus(out GLActivation, out PercentComplete);

			// Code 0 means activation was never started, and this includes an unreadable status.
			// For example, code 2 with 40 percent gives a bar at 40 and the text "40% complete".
			if (GLActivation == 0)
			{
				btnProceed.Enabled = true;
				label2.Text = "GL Activation has not yet been initiated.";
			}
			else
			{
				btnProceed.Enabled = false;

				if (GLActivation == 10)
				{
					pbStatus.Value = 100;
					label2.Text = "GL Activation Complete";
				}
				else if ((GLActivation == 1) | (PercentComplete == 0))
				{
					pbStatus.Value = 0;
					label2.Text = "GL Activation initiated and waiting to process.";
				}
				else
				{
					pbStatus.Value = PercentComplete;
					label2.Text = "GL Activation processing: " + PercentComplete.ToString() + "% complete";
				}		
			}

			return GLInProgress;

		}

		private void b_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancelled run came from hiding the panel or from KillWorkerThread, so the UI is
			// not refreshed.
			if (! e.Cancelled)
			{
				this.UpdateUIStatus();
			}

		}

		/// <summary>
		/// CancelAsync only sets a flag, and the polling loop exits at its next check.
		/// </summary>
		public void KillWorkerThread()
		{
			try
			{
				this.b.CancelAsync();
			}
			catch
			{
				//do nothing
			}
		}

		private void PanelGLActivation_VisibleChanged(object sender, System.EventArgs e)
		{
			if (! DesignMode)
			{
				if (Visible)
				{
					// The status is refreshed each time the panel is shown, and polling starts
					// only if activation is still pending or running.
					if (UpdateUIStatus())
					{
						object[] objArray = new object[1];
						objArray[0] = "";
						try
						{
							this.b.RunWorkerAsync(objArray);
						}
						catch
						{
							//do nothing
						}
					}
				}
				else
				{
					try
					{
						this.b.CancelAsync();
					}
					catch
					{
						//do nothing
					}
				}
			}
		}

		private bool CheckStatus(out int GLActivation, out int PercentComplete)
		{
			Velreto.Server.Billing billingSvc = new Velreto.Server.Billing();
			dsStatus = ((Velreto.ServerProxy.Billing)billingSvc).GLStatusSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			//the GL status is inferred indirectly: the status result holds both
			//the GLActivation setting as a column and the status of all locations

			//if we can't interrogate the system setting, we can't be in the middle of any upgrade
			try
			{
				// A missing table, a missing row, a null value or a non-int value throws here and
				// is treated as code 0.
				GLActivation=(int)dsStatus.Tables[1].Rows[0]["GLActivation"];
			}
			catch
			{
				GLActivation=0;
			}

			PercentComplete=0;
			if (GLActivation==2 && dsStatus.Tables[0].Rows.Count>0)
			{ 
				DataRow row=dsStatus.Tables[0].Rows[0];
				// The percent is Status1/Status2*100, rounded to even. For example, 3/8 gives
				// 37.5, which becomes 38.
				PercentComplete=Convert.ToInt32((Convert.ToDecimal(row["Status1"]))/Convert.ToDecimal(row["Status2"])*100);
			}

			//the remainder of determining progress is handled in the UI,
			//so return a flag telling whether we need to keep checking
			bool rtn=false;
			// Codes 1 and 2 mean the caller should keep polling, and any other code stops it.
			if ((GLActivation==1)|(GLActivation==2))
			{
				rtn=true;//We still have more work to do
			}

			return rtn;
		}
	}
}
