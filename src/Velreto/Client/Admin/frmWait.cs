/*
 * Builds a small fixed dialog whose only control is a bold label that fills it, centred on screen
 * and kept above other windows. With no control box and no taskbar entry, the window gives the
 * user no way to close it, so it stays until the code that showed it closes it.
 */
using System.Windows.Forms;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// The small "Please wait" window StatusClass.ShowPleaseWait shows while a long server job
	/// (GL activation or reprocessing) runs.
	/// </summary>
	public class frmWait : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblWait;

		public frmWait()
		{
			this.lblWait = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.lblWait.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblWait.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblWait.Text = "Please wait...";
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ClientSize = new System.Drawing.Size(240, 80);
			this.ControlBox = false;
			this.Controls.Add(this.lblWait);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmWait";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Processing";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
