/*
 * Fills a fixed-layout row from the constructor arguments and raises OnUpdateAmount with the
 * episode ID and new state when the tick box changes. The constructor sets the starting tick
 * before it sets Initialized, so that first assignment is never reported. The security context
 * must already be cached before a row is built, because the constructor reads it to decide whether
 * the tick box stays enabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using Velreto.Client.Common;

namespace Velreto.Client.Census {
    /// <summary>
    /// One resident row in a group session. It reports tick-box changes through OnUpdateAmount.
    /// </summary>
    public class GroupAttendanceControl : System.Windows.Forms.UserControl {
        /// <summary>
        /// Set once by the constructor and sent as the ID in every OnUpdateAmount call.
        /// </summary>
        public int EpisodeID;
        private System.Windows.Forms.Label lblEpisodeNum;
        private System.Windows.Forms.Label lblResidentNum;
        private System.Windows.Forms.Label lblResidentName;
        private System.Windows.Forms.CheckBox chkAttended;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// False until the constructor has applied the starting tick; it then stays true.
        /// </summary>
        private bool Initialized;
        private Velreto.Client.Common.PanelNotification panelNotification1;
  
        public event UpdateAmountEventHandler OnUpdateAmount;
        public delegate void UpdateAmountEventHandler (object GroupAttendanceControl, GroupAttendanceEventArgs UpdateArgs);
        /// <summary>
        /// ColorNum 0 paints the row Azure. Any other value keeps the default background.
        /// </summary>
        public GroupAttendanceControl(int EpisodeID, string ResidentName, string ResidentNum,string EpisodeNum,bool CheckAttended,int ColorNum) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.EpisodeID = EpisodeID;
            lblResidentName.Text= ResidentName;
            lblResidentNum.Text= ResidentNum;
            lblEpisodeNum.Text= EpisodeNum;
            // Initialized is still false here, so this initial assignment raises no
            // OnUpdateAmount.
            chkAttended.Checked= CheckAttended;
            if (ColorNum==0) this.BackColor= Color.Azure;
            Initialized= true;
            // The cast assumes the security context was already placed in the application cache.
            Velreto.Client.SecurityContext securityContext = (Velreto.Client.SecurityContext) Velreto.Client.Cache.GetCacheObject("SecurityContext");
            // Read-only users see the tick but cannot change it.
            if (securityContext.CheckAccess("Group Attendance Detail","",0,false)==(int) AccessLevel.READ_ONLY) chkAttended.Enabled=false;
        }
        private void chkAttended_CheckedChanged(object sender, System.EventArgs e) {
            // With no listener attached, a change is dropped without notice.
            if(Initialized && OnUpdateAmount!=null) {
                // Sends the episode ID and the new ticked state.
                OnUpdateAmount(this,new GroupAttendanceEventArgs(EpisodeID,chkAttended.Checked));
            }
        }
		#region Component Designer generated code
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
        /// The tick box is anchored to the right edge, and the notification panel docked at the
        /// bottom forms a one-pixel strip under the 16-pixel row.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEpisodeNum = new System.Windows.Forms.Label();
            this.lblResidentNum = new System.Windows.Forms.Label();
            this.lblResidentName = new System.Windows.Forms.Label();
            this.chkAttended = new System.Windows.Forms.CheckBox();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.SuspendLayout();
            // 
            // lblEpisodeNum
            // 
            this.lblEpisodeNum.Location = new System.Drawing.Point(3, 1);
            this.lblEpisodeNum.Name = "lblEpisodeNum";
            this.lblEpisodeNum.Size = new System.Drawing.Size(155, 13);
            this.lblEpisodeNum.TabIndex = 0;
            // 
            // lblResidentNum
            // 
            this.lblResidentNum.Location = new System.Drawing.Point(178, 1);
            this.lblResidentNum.Name = "lblResidentNum";
            this.lblResidentNum.Size = new System.Drawing.Size(155, 13);
            this.lblResidentNum.TabIndex = 1;
            // 
            // lblResidentName
            // 
            this.lblResidentName.Location = new System.Drawing.Point(358, 1);
            this.lblResidentName.Name = "lblResidentName";
            this.lblResidentName.Size = new System.Drawing.Size(291, 13);
            this.lblResidentName.TabIndex = 2;
            // 
            // chkAttended
            // 
            this.chkAttended.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkAttended.AutoSize = true;
            this.chkAttended.Location = new System.Drawing.Point(692, 1);
            this.chkAttended.Name = "chkAttended";
            this.chkAttended.Size = new System.Drawing.Size(15, 14);
            this.chkAttended.TabIndex = 3;
            this.chkAttended.UseVisualStyleBackColor = true;
            this.chkAttended.CheckedChanged += new System.EventHandler(this.chkAttended_CheckedChanged);
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 15);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(768, 1);
            this.panelNotification1.TabIndex = 9;
            // 
            // GroupAttendanceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.chkAttended);
            this.Controls.Add(this.lblResidentName);
            this.Controls.Add(this.lblResidentNum);
            this.Controls.Add(this.lblEpisodeNum);
            this.DoubleBuffered = true;
            this.Name = "GroupAttendanceControl";
            this.Size = new System.Drawing.Size(768, 16);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }

}
