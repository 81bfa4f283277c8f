/*
 * Collects the begin and end dates of an assessment period and moves on to the submission status
 * step. Initialize checks the user's access through the cached SecurityContext and, when access is
 * allowed, shows the panel with both dates blank. The Next button validates both dates, then hides
 * this panel. It builds a PanelMDSSubmissionStatus from the parsed dates and this panel, docks it
 * in the same parent and records it in the cached PanelList.
 */
using System;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Summary description for PanelMDSSubmission.
	/// </summary>
	public class PanelMDSSubmission : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.GroupBox grpMDSSubmission;
		private System.Windows.Forms.Label lblBeginDate;
		/// <summary>
		/// Each picker's Text is the only store for its date: ClearUI empties it, and IsValid and
		/// btnNext_Click parse it.
		/// </summary>
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private System.Windows.Forms.Label lblEndDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		private Velreto.Client.Common.VelretoButton btnNext;

		private System.ComponentModel.Container components = null;

		public PanelMDSSubmission() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region IVelreto Members

		/// <summary>
		/// Always returns false; the panel keeps no edit state.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		#endregion

		public bool Initialize()
		{
			// A result above 2 hides the panel and returns false. The date fields are cleared only
			// when the panel is shown.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Processing","",0, true) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}
			else
			{
				Visible = true;
				ClearUI();
				return true;
			}
		}
		/// <summary>
		/// An empty Text fails DateTime.Parse, so after Initialize the Next button is refused until
		/// both dates are entered.
		/// </summary>
		private void ClearUI()
		{
			dtpBeginDate.Text = "";
			dtpEndDate.Text = "";
		}
		/// <summary>
		/// Both dates are checked before returning, so a single message lists every date that fails
		/// to parse.
		/// </summary>
		private bool IsValid()
		{
			bool b = true;
			string errstring = "";
			try
			{
				DateTime.Parse(dtpBeginDate.Text);
			}
			catch
			{
				b = false;
				errstring += "Invalid Begin Date\n";
			}
			try
			{
				DateTime.Parse(dtpEndDate.Text);
			}
			catch
			{
				b = false;
				errstring += "Invalid End Date\n";
			}
			if (!b)
			{
				// With both pickers empty, the message has two lines: Invalid Begin Date and
				// Invalid End Date.
				System.Windows.Forms.MessageBox.Show(errstring,"Error: MDS Submission");
			}
			return b;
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
			this.grpMDSSubmission = new System.Windows.Forms.GroupBox();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.grpMDSSubmission.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpMDSSubmission
			// 
			this.grpMDSSubmission.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.grpMDSSubmission.Controls.Add(this.btnNext);
			this.grpMDSSubmission.Controls.Add(this.dtpEndDate);
			this.grpMDSSubmission.Controls.Add(this.lblEndDate);
			this.grpMDSSubmission.Controls.Add(this.dtpBeginDate);
			this.grpMDSSubmission.Controls.Add(this.lblBeginDate);
			this.grpMDSSubmission.Location = new System.Drawing.Point(8, 8);
			this.grpMDSSubmission.Name = "grpMDSSubmission";
			this.grpMDSSubmission.Size = new System.Drawing.Size(784, 250);
			this.grpMDSSubmission.TabIndex = 0;
			this.grpMDSSubmission.TabStop = false;
			// 
			// btnNext
			// 
			this.btnNext.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(698, 212);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.dtpEndDate.Location = new System.Drawing.Point(315, 140);
			this.dtpEndDate.LowCalendar = 0;
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(152, 24);
			this.dtpEndDate.TabIndex = 3;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblEndDate.Location = new System.Drawing.Point(315, 124);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(168, 16);
			this.lblEndDate.TabIndex = 2;
			this.lblEndDate.Text = "End Date of Assessment Period";
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.dtpBeginDate.Location = new System.Drawing.Point(315, 76);
			this.dtpBeginDate.LowCalendar = 0;
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(152, 24);
			this.dtpBeginDate.TabIndex = 1;
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblBeginDate.Location = new System.Drawing.Point(315, 60);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(184, 16);
			this.lblBeginDate.TabIndex = 0;
			this.lblBeginDate.Text = "Begin Date of Assessment Period";
			// 
			// PanelMDSSubmission
			// 
			this.Controls.Add(this.grpMDSSubmission);
			this.Name = "PanelMDSSubmission";
			this.Size = new System.Drawing.Size(800, 275);
			this.grpMDSSubmission.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// When validation fails nothing else happens, so this panel stays visible with the
			// error already shown.
			if (IsValid())
			{
				Visible = false;
				// Both texts were already parsed in IsValid, so these calls get strings known to
				// parse.
				PanelMDSSubmissionStatus panel = new PanelMDSSubmissionStatus(DateTime.Parse(this.dtpBeginDate.Text),DateTime.Parse(this.dtpEndDate.Text),this);
				panel.Initialize();
				// The next panel takes this panel's parent and fills it, taking its place on
				// screen.
				panel.Parent = Parent;
				panel.Dock = System.Windows.Forms.DockStyle.Fill;
				// The first entry is dropped before the new panel is appended, so a list holding
				// one panel still holds one afterwards.
				if (((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
				{
					((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
				}
				((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Add(panel);
			}
		}
	}
}
