using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Report
{
	/// <summary>
	/// The small "please wait" window shown while a report is built.
	/// </summary>
	public class frmTestWait : Form
	{
		private Label lblWait;

		public frmTestWait()
		{
			this.lblWait = new Label();
			this.lblWait.Dock = DockStyle.Fill;
			this.lblWait.TextAlign = ContentAlignment.MiddleCenter;
			this.lblWait.Text = "Please wait...";
			this.Controls.Add(this.lblWait);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Size = new Size(240, 90);
			this.Text = "Report";
		}
	}
}
