/*
 * Shows one payment batch's header and hands off to the standard posting panel. Initialize must
 * run first, because it stores the batch ID and the return panel that both buttons use. Next docks
 * a new posting panel into this panel's parent and passes itself as the panel to come back to.
 * Cancel shows the batch panel again and reloads it for the same batch.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Detail step of an unapplied cash batch: the batch's entered amount, then on to
	/// PanelPaymentPostStandard (payment mode 1), which returns here on Back and to the batch panel
	/// on Cancel and Finish.
	/// </summary>
	public class PanelUnappliedCash : CustomUserControl
	{
		public PanelPaymentBatch ParentPanel;
		private int ProcessPaymentLogID;
		private System.Windows.Forms.Label lblBatch;
		private VelretoButton btnNext;
		private VelretoButton btnCancel;

		public PanelUnappliedCash()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(int ProcessPaymentLogID, PanelPaymentBatch ParentPanel)
		{
			this.ProcessPaymentLogID = ProcessPaymentLogID;
			this.ParentPanel = ParentPanel;
			// An access level above READ_WRITE hides the panel and skips the load, so the label
			// stays blank.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Process Payment Detail Standard", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}
			DataSet dsPayments = new Velreto.Server.Billing().GetPaymentDetail(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// Only the first PaymentLog row is read, and the total is shown in the current
			// culture's currency format.
			DataRow drwBatch = dsPayments.Tables["PaymentLog"].Rows[0];
			lblBatch.Text = "Batch " + ProcessPaymentLogID.ToString() + ": " + drwBatch["PayorName"].ToString() + " "
				+ Convert.ToDecimal(drwBatch["TotalAmount"]).ToString("C");
			this.Visible = true;
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			PanelPaymentPostStandard PanelPost = new PanelPaymentPostStandard();
			PanelPost.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(PanelPost);
			PanelSwitch.Show(PanelPost);
			PanelPost.Initialize(ProcessPaymentLogID, this, 1);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			PanelSwitch.Show(ParentPanel);
			ParentPanel.Initialize(ProcessPaymentLogID);
		}

		private void InitializeComponent()
		{
			this.lblBatch = new System.Windows.Forms.Label();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			this.lblBatch.Location = new System.Drawing.Point(16, 16);
			this.lblBatch.Name = "lblBatch";
			this.lblBatch.Size = new System.Drawing.Size(600, 20);
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(624, 560);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnNext.Location = new System.Drawing.Point(712, 560);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.Text = "Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			this.Controls.Add(this.lblBatch);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNext);
			this.Name = "PanelUnappliedCash";
			this.Size = new System.Drawing.Size(800, 600);
			this.ResumeLayout(false);
		}
	}
}
