/*
 * Shows one claim as a single row of labels with a resubmit checkbox, and reports when that
 * checkbox is toggled. The full constructor formats the passed values into the labels, keeps the
 * ARID and then sets Initialized. After that, each change to the checkbox, whether made by the
 * user or through SetChecked, raises OnUpdateAmount with the ARID and the new checked state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	public class ClaimOmissionControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.CheckBox chkResubmit;
		private System.Windows.Forms.Label lblBalance;
		private System.Windows.Forms.Label lblNAMI;
		private System.Windows.Forms.Label lblReimburse;
		private System.Windows.Forms.Label lblAllowance;
		private System.Windows.Forms.Label lblCharge;
		private System.Windows.Forms.Label lblQuantity;
		private System.Windows.Forms.Label lblService;
		private System.Windows.Forms.Label lblServiceDate;
		private System.Windows.Forms.Label lblEpisode;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblVoid;
		private decimal Balance;
		private int ARID;
		private decimal ChargeAmount;
		/// <summary>
		/// Stays 0 until the full constructor finishes, and the checkbox handler raises nothing
		/// while it is 0. A row built with the parameterless constructor therefore never raises
		/// OnUpdateAmount.
		/// </summary>
		private int Initialized = 0;
		private Velreto.Client.Common.PanelNotification panelNotification1;
		private System.ComponentModel.Container components = null;

		public ClaimOmissionControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public delegate void UpdateAmountEventHandler(Object ClaimOmissionControl, MedicaidVoidEventArgs UpdateArgs);
		public event UpdateAmountEventHandler OnUpdateAmount;

		public ClaimOmissionControl(int ARID, string ResidentName, string EpisodeNum, DateTime ServiceDate, string Service, int Quantity, decimal ChargeAmount, decimal Allowance, decimal Reimburse, decimal NAMI, decimal Balance, string Void, bool Checked)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Balance = Balance;
			this.ARID = ARID;
			this.ChargeAmount = ChargeAmount;

			lblName.Text = ResidentName;
			lblEpisode.Text = EpisodeNum;
			// The "C" formats below follow the current culture's currency symbol and decimal
			// places.
			lblServiceDate.Text = ServiceDate.ToString("MM/dd/yyyy");
			lblService.Text = Service;
			lblQuantity.Text = Quantity.ToString();
			lblCharge.Text = ChargeAmount.ToString("C");
			lblAllowance.Text = Allowance.ToString("C");
			lblReimburse.Text = Reimburse.ToString("C");
			lblNAMI.Text = NAMI.ToString("C");
			lblBalance.Text = Balance.ToString("C");
			lblVoid.Text = Void;
			// The checkbox is set before Initialized becomes 1, so a row created already checked
			// does not raise OnUpdateAmount.
			chkResubmit.Checked=Checked;
			Initialized = 1;
		}
		public bool GetChecked()
		{
			return chkResubmit.Checked;
		}		
		/// <summary>
		/// After construction this raises OnUpdateAmount, but only when CheckFlag differs from the
		/// current state, because CheckedChanged fires only on a change.
		/// </summary>
		public void SetChecked(bool CheckFlag)
		{
			chkResubmit.Checked=CheckFlag;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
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
            this.chkResubmit = new System.Windows.Forms.CheckBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblNAMI = new System.Windows.Forms.Label();
            this.lblReimburse = new System.Windows.Forms.Label();
            this.lblAllowance = new System.Windows.Forms.Label();
            this.lblCharge = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.lblServiceDate = new System.Windows.Forms.Label();
            this.lblEpisode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblVoid = new System.Windows.Forms.Label();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.SuspendLayout();
            // 
            // chkResubmit
            // 
            this.chkResubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkResubmit.Location = new System.Drawing.Point(733, -1);
            this.chkResubmit.Name = "chkResubmit";
            this.chkResubmit.Size = new System.Drawing.Size(16, 24);
            this.chkResubmit.TabIndex = 22;
            this.chkResubmit.CheckedChanged += new System.EventHandler(this.chkResubmit_CheckedChanged);
            // 
            // lblBalance
            // 
            this.lblBalance.AccessibleName = "Balance";
            this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalance.Location = new System.Drawing.Point(637, 5);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(72, 13);
            this.lblBalance.TabIndex = 21;
            this.lblBalance.Text = "$XXXXX.XX";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNAMI
            // 
            this.lblNAMI.AccessibleName = "Monthly Income";
            this.lblNAMI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNAMI.Location = new System.Drawing.Point(477, 5);
            this.lblNAMI.Name = "lblNAMI";
            this.lblNAMI.Size = new System.Drawing.Size(72, 13);
            this.lblNAMI.TabIndex = 20;
            this.lblNAMI.Text = "$XXXXX.XX";
            this.lblNAMI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReimburse
            // 
            this.lblReimburse.AccessibleName = "Reimburse";
            this.lblReimburse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReimburse.Location = new System.Drawing.Point(557, 5);
            this.lblReimburse.Name = "lblReimburse";
            this.lblReimburse.Size = new System.Drawing.Size(72, 13);
            this.lblReimburse.TabIndex = 19;
            this.lblReimburse.Text = "$XXXXX.XX";
            this.lblReimburse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAllowance
            // 
            this.lblAllowance.AccessibleName = "Allowance";
            this.lblAllowance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAllowance.Location = new System.Drawing.Point(397, 5);
            this.lblAllowance.Name = "lblAllowance";
            this.lblAllowance.Size = new System.Drawing.Size(72, 13);
            this.lblAllowance.TabIndex = 18;
            this.lblAllowance.Text = "$XXXXX.XX";
            this.lblAllowance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCharge
            // 
            this.lblCharge.AccessibleName = "Charge Amount";
            this.lblCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCharge.Location = new System.Drawing.Point(317, 5);
            this.lblCharge.Name = "lblCharge";
            this.lblCharge.Size = new System.Drawing.Size(72, 13);
            this.lblCharge.TabIndex = 17;
            this.lblCharge.Text = "$XXXXX.XX";
            this.lblCharge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AccessibleName = "Quantity";
            this.lblQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuantity.Location = new System.Drawing.Point(293, 5);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(16, 13);
            this.lblQuantity.TabIndex = 16;
            this.lblQuantity.Text = "XXX";
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblService
            // 
            this.lblService.AccessibleName = "Service";
            this.lblService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblService.Location = new System.Drawing.Point(205, 5);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(80, 13);
            this.lblService.TabIndex = 15;
            this.lblService.Text = "XXXXXXXXXX";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblServiceDate
            // 
            this.lblServiceDate.AccessibleName = "Service Date";
            this.lblServiceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServiceDate.Location = new System.Drawing.Point(125, 5);
            this.lblServiceDate.Name = "lblServiceDate";
            this.lblServiceDate.Size = new System.Drawing.Size(72, 13);
            this.lblServiceDate.TabIndex = 14;
            this.lblServiceDate.Text = "XX/XX/XXXX";
            this.lblServiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEpisode
            // 
            this.lblEpisode.AccessibleName = "Episode";
            this.lblEpisode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEpisode.Location = new System.Drawing.Point(61, 5);
            this.lblEpisode.Name = "lblEpisode";
            this.lblEpisode.Size = new System.Drawing.Size(56, 13);
            this.lblEpisode.TabIndex = 13;
            this.lblEpisode.Text = "XXXXXX";
            this.lblEpisode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.AccessibleName = "Resident Name";
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(0, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(42, 13);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "XXXXX";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVoid
            // 
            this.lblVoid.AccessibleName = "Void Check";
            this.lblVoid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoid.Location = new System.Drawing.Point(717, 5);
            this.lblVoid.Name = "lblVoid";
            this.lblVoid.Size = new System.Drawing.Size(16, 13);
            this.lblVoid.TabIndex = 23;
            this.lblVoid.Text = "XXX";
            this.lblVoid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 23);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(752, 1);
            this.panelNotification1.TabIndex = 24;
            // 
            // ClaimOmissionControl
            // 
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.lblVoid);
            this.Controls.Add(this.chkResubmit);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblNAMI);
            this.Controls.Add(this.lblReimburse);
            this.Controls.Add(this.lblAllowance);
            this.Controls.Add(this.lblCharge);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.lblServiceDate);
            this.Controls.Add(this.lblEpisode);
            this.Controls.Add(this.lblName);
            this.DoubleBuffered = true;
            this.Name = "ClaimOmissionControl";
            this.Size = new System.Drawing.Size(752, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		private void chkResubmit_CheckedChanged(object sender, System.EventArgs e)
		{
			// Skips the call when no handler is attached.
			if (Initialized==1 && OnUpdateAmount != null)
			{
				OnUpdateAmount(this, new MedicaidVoidEventArgs(ARID, chkResubmit.Checked));
			}
		}
	}
}
