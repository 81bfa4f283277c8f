/*
 * A progress window for a report run: a fixed, centred dialog with no control box, whose label and
 * bar SetBar updates.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Report
{
	/// <summary>
	/// The progress window StatusClassMulti shows while a multi-facility report runs: a label and
	/// a bar that SetBar moves.
	/// </summary>
	public class frmWaitMulti : Form
	{
		private Label lblStatus;
		private ProgressBar pbStatus;

		public frmWaitMulti()
		{
			this.lblStatus = new Label();
			this.pbStatus = new ProgressBar();
			this.lblStatus.Location = new Point(12, 12);
			this.lblStatus.Size = new Size(300, 20);
			this.lblStatus.Text = "Please wait...";
			this.pbStatus.Location = new Point(12, 40);
			this.pbStatus.Size = new Size(300, 20);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.pbStatus);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(324, 72);
		}

		public void SetBar(int Set, int Max, string Label)
		{
			// A Max of 0 or less becomes 1, and Set is clamped into 0..Maximum because ProgressBar
			// throws on a value outside its range; for example, SetBar(15, 10, "") shows a full
			// bar of 10.
			this.pbStatus.Maximum = Max > 0 ? Max : 1;
			this.pbStatus.Value = System.Math.Max(0, System.Math.Min(Set, this.pbStatus.Maximum));
			// An empty label keeps the previous text.
			if (Label.Length > 0)
				this.lblStatus.Text = Label;
		}
	}
}
