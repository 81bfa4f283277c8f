/*
 * Shows a small status window with a progress bar and a status line for a billing run, identified
 * by the process ID and process type given to the constructor. UpdateStatus polls the billing
 * server in an endless loop: it wakes every half second and fetches status once at least five
 * seconds have passed. When that loop ends through an exception, the window closes.
 * UpdateStatusSingle does one fetch and display pass and leaves the window open. Both read the
 * first row of the ProcessBillingStatus table: ProcessStatusInt1 over ProcessStatusInt2 gives the
 * bar percentage, and Description gives the text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;

using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Summary description for FormProcessBillingProgress.
	/// </summary>
	public class FormProcessBillingProgress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar pbStatus;
		private System.Windows.Forms.Label label1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// Both values are passed as they are to GetProcessBillingStatus on every status fetch.
		/// </summary>
		private int ProcessID;
		private int ProcessType;

		public FormProcessBillingProgress(int ProcessID, int ProcessType)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.ProcessID = ProcessID;
			this.ProcessType = ProcessType;

			// Centering runs after InitializeComponent, so the form's final size is known when its
			// position is worked out.
			this.CenterToScreen();
		}
        

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProcessBillingProgress));
			this.pbStatus = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pbStatus
			// 
			this.pbStatus.Location = new System.Drawing.Point(8, 32);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(288, 24);
			this.pbStatus.Step = 5;
			this.pbStatus.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(262, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Please wait while billing data is processed.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 61);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(288, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "Status";
			// 
			// FormProcessBillingProgress
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(304, 91);
			this.ControlBox = false;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pbStatus);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormProcessBillingProgress";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Status";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Billing Process Stuff

		/// <summary>
		/// The while loop has no exit of its own. This call keeps running until an exception ends
		/// it, and then the finally block closes the form.
		/// </summary>
		public void UpdateStatus()
		{
			try
			{
                Velreto.Client.Common.Trace.TraceEntry("Billing", "FormProcessBillingProgress:UpdateStatus", new string[0], new object[0]);
				
				Velreto.Server.Billing TheBillingMgr = new Velreto.Server.Billing();
				DataSet dsStatus;

				// Starting ten seconds in the past makes the five-second check pass on the first
				// iteration, so the first status fetch happens at once.
				DateTime dtLastUpdated = DateTime.Now.AddSeconds(-10);

                Velreto.Client.Common.Trace.TraceStep("Starting Thread Loop");
				while (true)
				{
					// Refresh every 5 seconds..
					if (DateTime.Compare(dtLastUpdated,DateTime.Now.AddSeconds(-5)) < 0)
					{
						dtLastUpdated = DateTime.Now;

                        Velreto.Client.Common.Trace.TraceStep("Getting Status");
						dsStatus = TheBillingMgr.GetProcessBillingStatus(this.ProcessID,this.ProcessType,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
						
						Velreto.Client.Common.Trace.TraceStep("Got Status");
						DataRow drStatus = null;
						// With no status row, drStatus stays null and only the Refresh below runs,
						// so the bar and label keep their last values.
						if (dsStatus.Tables["ProcessBillingStatus"].Rows.Count > 0)
						{
							drStatus = dsStatus.Tables["ProcessBillingStatus"].Rows[0];
						}

                        Velreto.Client.Common.Trace.TraceStep("Checking Row");
						if (drStatus != null)
						{
                            Velreto.Client.Common.Trace.TraceStep("Valid Row Found");
							// A total of zero takes the else branch, which shows the description
							// with an empty bar instead of dividing by zero.
							if (Convert.ToInt32(drStatus["ProcessStatusInt2"]) != 0)
							{
                                Velreto.Client.Common.Trace.TraceStep("Calculating Progress Bar");
								decimal decPercent = 0.0M;
								// For 1 done out of 3, this gives 1/3*100 = 33.33…, which the
								// "##0" format below rounds to "33" before parsing it back to an
								// int. The last 0 in the format makes a zero percentage print as
								// "0" rather than an empty string.
								decPercent = (Convert.ToDecimal(drStatus["ProcessStatusInt1"])/Convert.ToDecimal(drStatus["ProcessStatusInt2"]))*100;

                                Velreto.Client.Common.Trace.TraceStep("Setting PB Value");
								this.pbStatus.Value = Convert.ToInt32(decPercent.ToString("##0"));
						
                                Velreto.Client.Common.Trace.TraceStep("Setting Label");
								this.label2.Text = drStatus["Description"].ToString();
							}
							else
							{
                                Velreto.Client.Common.Trace.TraceStep("No Progress Bar, Updating Display");
								this.pbStatus.Value = 0;
								this.label2.Text = drStatus["Description"].ToString();
							}
						}
                        Velreto.Client.Common.Trace.TraceStep("Refreshing");
						// Refresh repaints the form and its controls at once, so the new bar value
						// and text show on each fetch.
						this.Refresh();
					}
					// The half-second sleep keeps the loop from spinning. Status is still fetched
					// only when five seconds or more have passed since the last fetch.
					System.Threading.Thread.Sleep(500);
				}
			}
			catch (Exception exception)
			{
                Velreto.Client.Common.Trace.TraceStep(exception.Message);
                // Returning here does not skip the finally block, so the trace exit and Close
                // still run.
                return;
			}
            finally
            {
                Velreto.Client.Common.Trace.TraceExit("Billing", "FormProcessBillingProgress:UpdateStatus", "");
                // Close sits in finally, so the window closes however the loop ends.
                Close();
            }
		}
        
        public void UpdateStatusSingle()
        {
            try
            {
                Velreto.Client.Common.Trace.TraceEntry("Billing", "FormProcessBillingProgress:UpdateStatusSingle", new string[0], new object[0]);

                Velreto.Server.Billing TheBillingMgr = new Velreto.Server.Billing();
                DataSet dsStatus;
                DataRow drStatus = null;

                // dtLastUpdated is local and starts ten seconds back, so the five-second check
                // below always passes and each call fetches status once.
                DateTime dtLastUpdated = DateTime.Now.AddSeconds(-10);

                // Refresh every 5 seconds..
                if (DateTime.Compare(dtLastUpdated, DateTime.Now.AddSeconds(-5)) < 0)
                {
                    dtLastUpdated = DateTime.Now;

                    Velreto.Client.Common.Trace.TraceStep("Getting Status");
                    dsStatus = TheBillingMgr.GetProcessBillingStatus(this.ProcessID, this.ProcessType, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                    Velreto.Client.Common.Trace.TraceStep("Got Status");
                    if (dsStatus.Tables["ProcessBillingStatus"].Rows.Count > 0)
                    {
                        drStatus = dsStatus.Tables["ProcessBillingStatus"].Rows[0];
                    }

                    Velreto.Client.Common.Trace.TraceStep("Checking Row");
                    if (drStatus != null)
                    {
                        Velreto.Client.Common.Trace.TraceStep("Valid Row Found");
                        if (Convert.ToInt32(drStatus["ProcessStatusInt2"]) != 0)
                        {
                            Velreto.Client.Common.Trace.TraceStep("Calculating Progress Bar");
                            decimal decPercent = 0.0M;
                            decPercent = (Convert.ToDecimal(drStatus["ProcessStatusInt1"]) / Convert.ToDecimal(drStatus["ProcessStatusInt2"])) * 100;

                            Velreto.Client.Common.Trace.TraceStep("Setting PB Value");
                            this.pbStatus.Value = Convert.ToInt32(decPercent.ToString("##0"));

                            Velreto.Client.Common.Trace.TraceStep("Setting Label");
                            this.label2.Text = drStatus["Description"].ToString();
                        }
                        else
                        {
                            Velreto.Client.Common.Trace.TraceStep("No Progress Bar, Updating Display");
                            this.pbStatus.Value = 0;
                            this.label2.Text = drStatus["Description"].ToString();
                        }
                    }
                    Velreto.Client.Common.Trace.TraceStep("Refreshing");
                    this.Refresh();
                }

                // The sleep runs after the display update, so each call returns at least 500 ms
                // after it starts.
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception exception)
            {
                Velreto.Client.Common.Trace.TraceStep(exception.Message);
                // Errors are traced and then swallowed. Unlike UpdateStatus, this method does not
                // close the form.
                return;
            }
        }
       #endregion
    }
}
