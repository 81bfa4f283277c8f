/*
 * The caller may call DisableOptions, then shows the dialog and reads ProcessOK and the Include
 * fields once it closes. Closed items and revisions start unticked; descriptions and evaluations
 * start ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// Asks what the printed care plans include. ProcessOK is 1 after Print, 0 after Cancel; each
	/// Include value is 1 when its box is ticked, 0 when not, as RCPMain.GetReport takes them.
	/// </summary>
	public class frmPrintOptions : Form
	{
		private CheckBox chkClosedInfo;
		private CheckBox chkRevisions;
		private CheckBox chkDescription;
		private CheckBox chkEvaluation;
		private Button btnPrint;
		private Button btnCancel;

		public int ProcessOK;
		public int IncludeClosedInfo;
		public int IncludeRevisions;
		public int IncludeDescription;
		public int IncludeEvaluation;

		public frmPrintOptions()
		{
			InitializeComponent();
		}

		/// <summary>Disable = true leaves only the description and evaluation choices open.</summary>
		public void DisableOptions(bool Disable)
		{
			chkClosedInfo.Enabled = !Disable;
			chkRevisions.Enabled = !Disable;
			if (Disable)
			{
				// Unticking here keeps a disabled box from sending 1 when Print reads the Checked
				// states.
				chkClosedInfo.Checked = false;
				chkRevisions.Checked = false;
			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			// The Include fields are written only on Print, so after Cancel they keep their
			// earlier values, 0 on a new form.
			IncludeClosedInfo = chkClosedInfo.Checked ? 1 : 0;
			IncludeRevisions = chkRevisions.Checked ? 1 : 0;
			IncludeDescription = chkDescription.Checked ? 1 : 0;
			IncludeEvaluation = chkEvaluation.Checked ? 1 : 0;
			ProcessOK = 1;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			ProcessOK = 0;
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Each option sits at the same left edge; InitializeComponent places them 24 pixels apart.
		/// </summary>
		private static CheckBox Option(string name, string text, int y, bool ticked)
		{
			CheckBox chk = new CheckBox();
			chk.Name = name;
			chk.Text = text;
			chk.Location = new Point(16, y);
			chk.Size = new Size(240, 20);
			chk.Checked = ticked;
			return chk;
		}

		private void InitializeComponent()
		{
			this.chkClosedInfo = Option("chkClosedInfo", "Include closed problems, goals and approaches", 12, false);
			this.chkRevisions = Option("chkRevisions", "Include revisions", 36, false);
			this.chkDescription = Option("chkDescription", "Include descriptions", 60, true);
			this.chkEvaluation = Option("chkEvaluation", "Include evaluations", 84, true);
			this.btnPrint = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.btnPrint.Location = new Point(100, 116);
			this.btnPrint.Size = new Size(75, 26);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
			this.btnCancel.Location = new Point(184, 116);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.AcceptButton = this.btnPrint;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(272, 152);
			this.Controls.AddRange(new Control[] { this.chkClosedInfo, this.chkRevisions, this.chkDescription, this.chkEvaluation, this.btnPrint, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrintOptions";
			this.ShowInTaskbar = false;
			this.Text = "Print Options";
			this.ResumeLayout(false);
		}
	}
}
