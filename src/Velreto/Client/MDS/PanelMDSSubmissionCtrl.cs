/*
 * Shows one assessment as a row of labels with a status drop-down, and reports moves into and out
 * of Ready To Process (value 3) to the owning PanelMDSSubmissionStatus through UpdateItems. The
 * full constructor binds the combo to a local table of statuses, selects the starting status and
 * keeps the owner. Each commit from the user is either refused and reverted, or sends +1 or -1
 * when the value crosses 3 and then updates lastStatus, so the owner can keep a running count.
 * SubmissionStatus gives the current value.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Summary description for PanelSubmissionCtrl.
	/// </summary>
	public class PanelMDSSubmissionCtrl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblEpisodeNumber;
		private System.Windows.Forms.Label lblResidentNumber;
		private System.Windows.Forms.Label lblResidentName;
		private System.Windows.Forms.Label lblMDSDate;
		private System.Windows.Forms.Label lblPrimaryReason;
		private System.Windows.Forms.Label lblAssessmentCode;
		private System.Windows.Forms.Label lblCorrection;
		private System.Windows.Forms.Label lblRUGSIII;
		private Velreto.Client.Common.CustomComboBox cmbStatus;
		private Velreto.Client.Common.PanelNotification panelNotification1;

		/// <summary>
		/// Owner that is told of each move into or out of status 3.
		/// </summary>
		private PanelMDSSubmissionStatus p;
		int iCurrent=0;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// When 0, a choice of Ready To Process is refused.
		/// </summary>
		private int changestatus;
		/// <summary>
		/// Last accepted value, compared with the new one to tell whether the value entered or left
		/// 3.
		/// </summary>
		private int lastStatus;
		public PanelMDSSubmissionCtrl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// One row per assessment. Status is a row value from 0 to 3, or -1. A ChangeStatus of 0
		/// blocks choosing Ready To Process.
		/// </summary>
		public PanelMDSSubmissionCtrl(string EpisodeNumber, string ClientNumber, string ResidentName, string MDSDate, string PrimaryReason, string AssessmentCode,string Correction, string RUGS, int Status, int ChangeStatus, PanelMDSSubmissionStatus p)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Each row control builds its own table, so status lists are not shared between rows.
			DataTable tbl = new DataTable("xStatus");
			tbl.Columns.Add("xStatusID", typeof(int));
			tbl.Columns.Add("Description", typeof(string));
			tbl.Rows.Add(0, "");
			tbl.Rows.Add(1, "Exclude From Processing");
			tbl.Rows.Add(2, "Exclude From All Processing");
			tbl.Rows.Add(3, "Ready To Process");
			// The table is bound before SelectedValue is set, so the value can be matched to a
			// row.
			cmbStatus.DataSource = tbl;
			cmbStatus.DisplayMember = "Description";
			cmbStatus.ValueMember = "xStatusID";
			lblEpisodeNumber.Text = EpisodeNumber;
			lblResidentNumber.Text = ClientNumber;
			lblResidentName.Text = ResidentName;
			lblMDSDate.Text = MDSDate;
			lblPrimaryReason.Text = PrimaryReason;
			lblAssessmentCode.Text = AssessmentCode;
			lblCorrection.Text = Correction;
			lblRUGSIII.Text = RUGS;
			// The -1 row is added only here, and the combo is locked, so a -1 status stays visible
			// but cannot be picked again.
			if (Status == -1)
			{
				tbl.Rows.Add(-1, "Validation Errors");
				cmbStatus.Enabled = false;
			}
			cmbStatus.SelectedValue = Status;
			// iCurrent is set only here, so a refused choice always reverts to the starting
			// status, not to the last accepted one.
			iCurrent = (int)cmbStatus.SelectedValue;
			lastStatus = iCurrent;
			changestatus = ChangeStatus;
			this.p = p;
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

		private void InitializeComponent()
		{
			this.lblEpisodeNumber = new System.Windows.Forms.Label();
			this.lblResidentNumber = new System.Windows.Forms.Label();
			this.lblResidentName = new System.Windows.Forms.Label();
			this.lblMDSDate = new System.Windows.Forms.Label();
			this.lblPrimaryReason = new System.Windows.Forms.Label();
			this.lblAssessmentCode = new System.Windows.Forms.Label();
			this.lblCorrection = new System.Windows.Forms.Label();
			this.lblRUGSIII = new System.Windows.Forms.Label();
			this.cmbStatus = new Velreto.Client.Common.CustomComboBox();
			this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
			this.SuspendLayout();
			// 
			// lblEpisodeNumber
			// 
			this.lblEpisodeNumber.Location = new System.Drawing.Point(0, 5);
			this.lblEpisodeNumber.Name = "lblEpisodeNumber";
			this.lblEpisodeNumber.Size = new System.Drawing.Size(64, 19);
			this.lblEpisodeNumber.TabIndex = 0;
			// 
			// lblResidentNumber
			// 
			this.lblResidentNumber.Location = new System.Drawing.Point(72, 5);
			this.lblResidentNumber.Name = "lblResidentNumber";
			this.lblResidentNumber.Size = new System.Drawing.Size(80, 19);
			this.lblResidentNumber.TabIndex = 1;
			// 
			// lblResidentName
			// 
			this.lblResidentName.Location = new System.Drawing.Point(160, 5);
			this.lblResidentName.Name = "lblResidentName";
			this.lblResidentName.Size = new System.Drawing.Size(128, 19);
			this.lblResidentName.TabIndex = 2;
			// 
			// lblMDSDate
			// 
			this.lblMDSDate.Location = new System.Drawing.Point(296, 5);
			this.lblMDSDate.Name = "lblMDSDate";
			this.lblMDSDate.Size = new System.Drawing.Size(64, 19);
			this.lblMDSDate.TabIndex = 3;
			// 
			// lblPrimaryReason
			// 
			this.lblPrimaryReason.Location = new System.Drawing.Point(368, 5);
			this.lblPrimaryReason.Name = "lblPrimaryReason";
			this.lblPrimaryReason.Size = new System.Drawing.Size(32, 19);
			this.lblPrimaryReason.TabIndex = 4;
			// 
			// lblAssessmentCode
			// 
			this.lblAssessmentCode.Location = new System.Drawing.Point(408, 5);
			this.lblAssessmentCode.Name = "lblAssessmentCode";
			this.lblAssessmentCode.Size = new System.Drawing.Size(40, 19);
			this.lblAssessmentCode.TabIndex = 5;
			// 
			// lblCorrection
			// 
			this.lblCorrection.Location = new System.Drawing.Point(456, 5);
			this.lblCorrection.Name = "lblCorrection";
			this.lblCorrection.Size = new System.Drawing.Size(56, 19);
			this.lblCorrection.TabIndex = 6;
			// 
			// lblRUGSIII
			// 
			this.lblRUGSIII.Location = new System.Drawing.Point(530, 5);
			this.lblRUGSIII.Name = "lblRUGSIII";
			this.lblRUGSIII.Size = new System.Drawing.Size(40, 19);
			this.lblRUGSIII.TabIndex = 7;
			// 
			// cmbStatus
			// 
			this.cmbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStatus.Location = new System.Drawing.Point(576, 2);
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.Size = new System.Drawing.Size(184, 21);
			this.cmbStatus.TabIndex = 8;
			this.cmbStatus.SelectionChangeCommitted += new System.EventHandler(this.cmbStatus_SelectionChangeCommitted);
			// 
			// panelNotification1
			// 
			this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
			this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelNotification1.Location = new System.Drawing.Point(0, 23);
			this.panelNotification1.Name = "panelNotification1";
			this.panelNotification1.Size = new System.Drawing.Size(768, 1);
			this.panelNotification1.TabIndex = 10;
			// 
			// PanelMDSSubmissionCtrl
			// 
			this.Controls.Add(this.panelNotification1);
			this.Controls.Add(this.cmbStatus);
			this.Controls.Add(this.lblRUGSIII);
			this.Controls.Add(this.lblCorrection);
			this.Controls.Add(this.lblAssessmentCode);
			this.Controls.Add(this.lblPrimaryReason);
			this.Controls.Add(this.lblMDSDate);
			this.Controls.Add(this.lblResidentName);
			this.Controls.Add(this.lblResidentNumber);
			this.Controls.Add(this.lblEpisodeNumber);
			this.Name = "PanelMDSSubmissionCtrl";
			this.Size = new System.Drawing.Size(768, 24);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A change to 3 is refused and reverted when changestatus is 0. No count update is sent
		/// for a refused change.
		/// </summary>
		private void cmbStatus_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if ((int)cmbStatus.SelectedValue == 3)
			{
				if (changestatus==0)
				{
					MessageBox.Show("Invalid status selection.  MDS has validation errors.");
					// Setting SelectedValue in code does not raise SelectionChangeCommitted again,
					// so the revert does not re-enter this handler.
					cmbStatus.SelectedValue = this.iCurrent;
					return;
				}
			}
			// The owner gets +1 when the value moves to 3 and -1 when it moves away from 3.
			int newStatus = (int)cmbStatus.SelectedValue;
			// Example: 0 to 3 sends +1, 3 to 1 sends -1, and 1 to 2 sends nothing.
			if (newStatus == 3 && lastStatus != 3)
				p.UpdateItems(1);
			else if (newStatus != 3 && lastStatus == 3)
				p.UpdateItems(-1);
			lastStatus = newStatus;
		}
		/// <summary>
		/// Reads the combo's current value, which may be -1 for a row that started with validation
		/// errors.
		/// </summary>
		public int SubmissionStatus
		{
			get{return (int)this.cmbStatus.SelectedValue;}
		}
	}
}
