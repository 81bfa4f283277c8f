/*
 * One row in a resubmission list, showing an assessment's episode, resident, dates, reason and
 * type in labels and carrying its MDSID. Every change to the row's checkbox, whether from the user
 * or from the CheckState setter, is reported as 1 or 0 to the detail panel passed in as parent.
 * The parameterless constructor builds only the layout and sets no parent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velreto.Client.MDS
{
	public class PanelMDSResubmissionCtrl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblEpisodeNumber;
		private System.Windows.Forms.Label lblResidentName;
		private System.Windows.Forms.Label lblMDSDate;
		private System.Windows.Forms.Label lblSubmissionDate;
		private System.Windows.Forms.Label lblPrimaryReason;
		private System.Windows.Forms.Label lblAssessmentCode;
		private System.Windows.Forms.CheckBox chkClearDate;
		private System.Windows.Forms.Label lblResidentNumber;
		/// <summary>
		/// Identifier of the row's assessment, set by the constructor or the MDSID property and
		/// never shown on screen.
		/// </summary>
		private int mdsid;
		

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Velreto.Client.Common.PanelNotification panelNotification1;
		/// <summary>
		/// Detail panel whose UpdateItems receives each checkbox change, so the parent can track
		/// the ticked rows.
		/// </summary>
		private PanelMDSResubmissionDetail p;
		

		
		private System.ComponentModel.Container components = null;

		public PanelMDSResubmissionCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public PanelMDSResubmissionCtrl(string EpisodeNumber,string ResidentNumber,string ResidentName, DateTime MDSDate, DateTime SubmissionDate, string PrimaryReason, string AssessmentType, int MDSID, PanelMDSResubmissionDetail parentpanel)
		{
			InitializeComponent();
			this.lblEpisodeNumber.Text = EpisodeNumber;
			this.lblResidentNumber.Text=ResidentNumber;
			this.lblResidentName.Text = ResidentName;
			// The MM/dd/yyyy format gives both dates two-digit months and days, so March 7 shows
			// as 03/07 followed by the four-digit year.
			this.lblMDSDate.Text = MDSDate.ToString("MM/dd/yyyy");
			this.lblSubmissionDate.Text = SubmissionDate.ToString("MM/dd/yyyy");
			this.lblPrimaryReason.Text = PrimaryReason;
			this.lblAssessmentCode.Text = AssessmentType;
			this.mdsid = MDSID;
			this.p = parentpanel;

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
		/// Exposes the checkbox as 1 for checked and 0 for unchecked. The setter treats any value
		/// other than 1 as unchecked, so 2 or -1 clears the box. Setting a different state raises
		/// CheckedChanged and so notifies the parent.
		/// </summary>
		public int CheckState
		{
			get
			{
				if (this.chkClearDate.Checked)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (value==1)
				{
					this.chkClearDate.Checked=true;
				}
				else
				{
					chkClearDate.Checked=false;
				}
			}
				
		}

		public int MDSID
		{
			get
			{
				return this.mdsid;
			}
			set
			{
				this.mdsid = value;
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblEpisodeNumber = new System.Windows.Forms.Label();
			this.lblResidentName = new System.Windows.Forms.Label();
			this.lblMDSDate = new System.Windows.Forms.Label();
			this.lblSubmissionDate = new System.Windows.Forms.Label();
			this.lblPrimaryReason = new System.Windows.Forms.Label();
			this.lblAssessmentCode = new System.Windows.Forms.Label();
			this.chkClearDate = new System.Windows.Forms.CheckBox();
			this.lblResidentNumber = new System.Windows.Forms.Label();
			this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
			this.SuspendLayout();
			// 
			// lblEpisodeNumber
			// 
			this.lblEpisodeNumber.Location = new System.Drawing.Point(0, 5);
			this.lblEpisodeNumber.Name = "lblEpisodeNumber";
			this.lblEpisodeNumber.Size = new System.Drawing.Size(84, 17);
			this.lblEpisodeNumber.TabIndex = 0;
			// 
			// lblResidentName
			// 
			this.lblResidentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblResidentName.Location = new System.Drawing.Point(208, 5);
			this.lblResidentName.Name = "lblResidentName";
			this.lblResidentName.Size = new System.Drawing.Size(150, 17);
			this.lblResidentName.TabIndex = 1;
			// 
			// lblMDSDate
			// 
			this.lblMDSDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMDSDate.Location = new System.Drawing.Point(358, 5);
			this.lblMDSDate.Name = "lblMDSDate";
			this.lblMDSDate.Size = new System.Drawing.Size(72, 17);
			this.lblMDSDate.TabIndex = 2;
			// 
			// lblSubmissionDate
			// 
			this.lblSubmissionDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSubmissionDate.Location = new System.Drawing.Point(430, 5);
			this.lblSubmissionDate.Name = "lblSubmissionDate";
			this.lblSubmissionDate.Size = new System.Drawing.Size(88, 17);
			this.lblSubmissionDate.TabIndex = 3;
			// 
			// lblPrimaryReason
			// 
			this.lblPrimaryReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPrimaryReason.Location = new System.Drawing.Point(558, 5);
			this.lblPrimaryReason.Name = "lblPrimaryReason";
			this.lblPrimaryReason.Size = new System.Drawing.Size(32, 17);
			this.lblPrimaryReason.TabIndex = 4;
			// 
			// lblAssessmentCode
			// 
			this.lblAssessmentCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblAssessmentCode.Location = new System.Drawing.Point(632, 5);
			this.lblAssessmentCode.Name = "lblAssessmentCode";
			this.lblAssessmentCode.Size = new System.Drawing.Size(32, 17);
			this.lblAssessmentCode.TabIndex = 5;
			// 
			// chkClearDate
			// 
			this.chkClearDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkClearDate.AutoSize = true;
			this.chkClearDate.Location = new System.Drawing.Point(737, 5);
			this.chkClearDate.Name = "chkClearDate";
			this.chkClearDate.Size = new System.Drawing.Size(15, 14);
			this.chkClearDate.TabIndex = 9;
			this.chkClearDate.CheckedChanged += new System.EventHandler(this.chkClearDate_CheckedChanged);
			// 
			// lblResidentNumber
			// 
			this.lblResidentNumber.Location = new System.Drawing.Point(84, 5);
			this.lblResidentNumber.Name = "lblResidentNumber";
			this.lblResidentNumber.Size = new System.Drawing.Size(124, 17);
			this.lblResidentNumber.TabIndex = 10;
			// 
			// panelNotification1
			// 
			this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
			this.panelNotification1.BorderColor = System.Drawing.SystemColors.ControlLight;
			this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.ControlLight;
			this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelNotification1.Location = new System.Drawing.Point(0, 23);
			this.panelNotification1.Name = "panelNotification1";
			this.panelNotification1.Size = new System.Drawing.Size(776, 1);
			this.panelNotification1.TabIndex = 11;
			// 
			// PanelMDSResubmissionCtrl
			// 
			this.Controls.Add(this.panelNotification1);
			this.Controls.Add(this.lblResidentNumber);
			this.Controls.Add(this.chkClearDate);
			this.Controls.Add(this.lblAssessmentCode);
			this.Controls.Add(this.lblPrimaryReason);
			this.Controls.Add(this.lblSubmissionDate);
			this.Controls.Add(this.lblMDSDate);
			this.Controls.Add(this.lblResidentName);
			this.Controls.Add(this.lblEpisodeNumber);
			this.Name = "PanelMDSResubmissionCtrl";
			this.Size = new System.Drawing.Size(776, 24);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void chkClearDate_CheckedChanged(object sender, System.EventArgs e)
		{
			// The parent gets the new state as 1 or 0, not which row changed.
			this.p.UpdateItems(this.chkClearDate.Checked?1:0);
			
		}
	}
}
