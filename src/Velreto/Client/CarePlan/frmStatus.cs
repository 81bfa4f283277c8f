using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// The small window shown while StatusClass runs a server call; the caller loops on
	/// UpdateStatusSingle until the call has returned.
	/// </summary>
	public class frmStatus : Form
	{
		private Label lblStatus;
		private ProgressBar pbStatus;

		public frmStatus()
		{
			InitializeComponent();
		}

		/// <summary>Moves the bar on, lets the window repaint and waits a little.</summary>
		public void UpdateStatusSingle()
		{
			pbStatus.Value = pbStatus.Value >= pbStatus.Maximum ? pbStatus.Minimum : pbStatus.Value + 1;
			Application.DoEvents();
			Thread.Sleep(100);
		}

		private void InitializeComponent()
		{
			this.lblStatus = new Label();
			this.pbStatus = new ProgressBar();
			this.SuspendLayout();
			this.lblStatus.Location = new Point(12, 12);
			this.lblStatus.Size = new Size(256, 20);
			this.lblStatus.Text = "Loading care plans, please wait...";
			this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
			this.pbStatus.Location = new Point(12, 40);
			this.pbStatus.Size = new Size(256, 18);
			this.pbStatus.Maximum = 20;
			this.ClientSize = new Size(280, 72);
			this.ControlBox = false;
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.pbStatus);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "frmStatus";
			this.ShowInTaskbar = false;
			this.Text = "Processing";
			this.ResumeLayout(false);
		}
	}
}
