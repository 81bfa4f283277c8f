/*
 * Shows one row per episode, with its episode number, resident number and name, plus two check
 * boxes that pick a single or double charge. The constructor fills the labels and ticks the box
 * for the given charge type while Initialized is false, so no event fires during setup. After
 * that, each user change updates ChargeType and raises OnUpdateAmount with the episode ID and the
 * new charge type. A charge type of 0 means neither box is ticked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
	public class GroupChargeControl	: System.Windows.Forms.UserControl
	{	
		public delegate void UpdateAmountEventHandler(Object GroupChargeControl, GroupChargeEventArgs UpdateArgs);
		public event UpdateAmountEventHandler OnUpdateAmount;
		private System.Windows.Forms.Label lblEpisodeNum;
		private System.Windows.Forms.Label lblResidentNum;
		private System.Windows.Forms.Label lblResidentName;
		private System.Windows.Forms.CheckBox chkHalf;
		private System.Windows.Forms.CheckBox chkFull;

		private System.ComponentModel.Container components = null;
		private int EpisodeID;
		private int ChargeType;
		private Velreto.Client.Common.PanelNotification panelNotification1;
		private bool Initialized;

		public GroupChargeControl(string EpisodeNumber, string ClientNumber, string ResidentName, int EpisodeID, int ChargeType, int ColorNum)
		{
			InitializeComponent();
			// Initialized stays false until the constructor ends, so setting Checked below does
			// not raise OnUpdateAmount.
			Initialized = false;

			lblEpisodeNum.Text = EpisodeNumber;
			lblResidentNum.Text = ClientNumber;
			lblResidentName.Text = ResidentName;
			
			this.EpisodeID = EpisodeID;
			this.ChargeType = ChargeType;
			chkHalf.Checked = false;
			chkFull.Checked = false;
			
			// A charge type that is neither SINGLE nor DOUBLE leaves both boxes clear.
			if (this.ChargeType == (int)Velreto.Client.BillingReport.ChargeType.SINGLE)
			{
				chkHalf.Checked = true;
			}
			else if (this.ChargeType == (int)Velreto.Client.BillingReport.ChargeType.DOUBLE)
			{
				chkFull.Checked = true;
			}
			
			// Only ColorNum 0 changes the background; any other value keeps the inherited color.
			if (ColorNum == 0)
			{
				this.BackColor = Color.Azure;
			}
			Initialized = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblEpisodeNum = new System.Windows.Forms.Label();
			this.lblResidentNum = new System.Windows.Forms.Label();
			this.lblResidentName = new System.Windows.Forms.Label();
			this.chkHalf = new System.Windows.Forms.CheckBox();
			this.chkFull = new System.Windows.Forms.CheckBox();
			this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
			this.SuspendLayout();
			// 
			// lblEpisodeNum
			// 
			this.lblEpisodeNum.AccessibleName = "Episode #";
			this.lblEpisodeNum.Location = new System.Drawing.Point(0, 5);
			this.lblEpisodeNum.Name = "lblEpisodeNum";
			this.lblEpisodeNum.Size = new System.Drawing.Size(160, 18);
			this.lblEpisodeNum.TabIndex = 0;
			// 
			// lblResidentNum
			// 
			this.lblResidentNum.AccessibleName = "Resident #";
			this.lblResidentNum.Location = new System.Drawing.Point(168, 5);
			this.lblResidentNum.Name = "lblResidentNum";
			this.lblResidentNum.Size = new System.Drawing.Size(168, 18);
			this.lblResidentNum.TabIndex = 1;
			// 
			// lblResidentName
			// 
			this.lblResidentName.AccessibleName = "Resident Name";
			this.lblResidentName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblResidentName.Location = new System.Drawing.Point(352, 5);
			this.lblResidentName.Name = "lblResidentName";
			this.lblResidentName.Size = new System.Drawing.Size(266, 15);
			this.lblResidentName.TabIndex = 2;
			this.lblResidentName.Text = "value";
			// 
			// chkHalf
			// 
			this.chkHalf.AccessibleName = "Full Day";
			this.chkHalf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkHalf.Location = new System.Drawing.Point(624, 0);
			this.chkHalf.Name = "chkHalf";
			this.chkHalf.Size = new System.Drawing.Size(16, 24);
			this.chkHalf.TabIndex = 3;
			this.chkHalf.CheckedChanged += new System.EventHandler(this.chkHalf_CheckedChanged);
			// 
			// chkFull
			// 
			this.chkFull.AccessibleName = "Half Day";
			this.chkFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkFull.Location = new System.Drawing.Point(704, 0);
			this.chkFull.Name = "chkFull";
			this.chkFull.Size = new System.Drawing.Size(16, 24);
			this.chkFull.TabIndex = 4;
			this.chkFull.CheckedChanged += new System.EventHandler(this.chkFull_CheckedChanged);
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
			this.panelNotification1.TabIndex = 5;
			// 
			// GroupChargeControl
			// 
			this.Controls.Add(this.panelNotification1);
			this.Controls.Add(this.chkFull);
			this.Controls.Add(this.chkHalf);
			this.Controls.Add(this.lblResidentName);
			this.Controls.Add(this.lblResidentNum);
			this.Controls.Add(this.lblEpisodeNum);
			this.Name = "GroupChargeControl";
			this.Size = new System.Drawing.Size(768, 24);
			this.ResumeLayout(false);

		}
		#endregion

		private void chkHalf_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Initialized)
			{
				if (chkHalf.Checked)
				{
					// Clearing chkFull fires chkFull_CheckedChanged, which does nothing because
					// chkHalf is already checked, so only one event is raised.
					chkFull.Checked = false;
					ChargeType = (int)Velreto.Client.BillingReport.ChargeType.SINGLE;
					if (OnUpdateAmount != null)
					{
						OnUpdateAmount(this, new GroupChargeEventArgs(EpisodeID, ChargeType));
					}
				}
				else if (!chkFull.Checked)
				{
					// Reached only when both boxes are now clear, so the episode has no charge.
					ChargeType = 0;	// Remove Charge
					if (OnUpdateAmount != null)
					{
						OnUpdateAmount(this, new GroupChargeEventArgs(EpisodeID, ChargeType));
					}
				}
			}
		}

		private void chkFull_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Initialized)
			{
				if (chkFull.Checked)
				{
					// Mirrors chkHalf: the other handler runs but raises nothing, since chkFull is
					// checked.
					chkHalf.Checked = false;
					ChargeType = (int)Velreto.Client.BillingReport.ChargeType.DOUBLE;
					if (OnUpdateAmount != null)
					{
						OnUpdateAmount(this, new GroupChargeEventArgs(EpisodeID, ChargeType));
					}
				}
				else if (!chkHalf.Checked)
				{
					ChargeType = 0;	// Remove Charge
					if (OnUpdateAmount != null)
					{
						OnUpdateAmount(this, new GroupChargeEventArgs(EpisodeID, ChargeType));
					}
				}
			}		
		}
	}

	public class GroupChargeEventArgs : System.EventArgs
	{
		/// <summary>
		/// EventID carries the episode ID and EventFlag the charge type, or 0 when removed.
		/// </summary>
		public readonly int EventID;
		public readonly int EventFlag;

		public GroupChargeEventArgs(int EventID, int EventFlag)
		{
			this.EventID = EventID;
			this.EventFlag = EventFlag;
		}
	}
}
