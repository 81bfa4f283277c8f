using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.MDS3
{
	/// <summary>
	/// The therapy minutes calculator's layout: the As Of date with Refresh and Close, then one group
	/// per accumulator (A to F) and the rehabilitation summary. Each group holds a row panel per
	/// seven-day window (pnlX0 to pnlX4) whose labels lblX{window}{0..6} Calculation fills: the
	/// window's last day, individual, concurrent, group and total minutes, the weighted minutes and
	/// the days on which 15 minutes were reached.
	/// </summary>
	public partial class frmTherapyMinutesCalc
	{
		private System.ComponentModel.IContainer components = null;
		private Velreto.Client.Common.DateTimePickerCustom dtpAsOfDate;
		private Button btnRefresh;
		private Button btnClose;
		private GroupBox AccumulatorGroupA;
		private GroupBox AccumulatorGroupB;
		private GroupBox AccumulatorGroupC;
		private GroupBox AccumulatorGroupD;
		private GroupBox AccumulatorGroupE;
		private GroupBox AccumulatorGroupF;
		private GroupBox grpSummary;

		public frmTherapyMinutesCalc()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Calculates the windows around the assessment reference date.
		/// </summary>
		public void Initialize(DateTime pdtARD)
		{
			Calculation(pdtARD);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();
			Label lblAsOf = new Label();
			lblAsOf.Text = "As Of Date:";
			lblAsOf.AutoSize = true;
			lblAsOf.Location = new Point(10, 14);
			this.dtpAsOfDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpAsOfDate.Name = "dtpAsOfDate";
			this.dtpAsOfDate.Location = new Point(90, 10);
			this.dtpAsOfDate.Size = new Size(105, 24);
			this.dtpAsOfDate.KeyDown += new KeyEventHandler(this.dtpAsOfDate_KeyDown);
			this.btnRefresh = new Button();
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Location = new Point(205, 10);
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			this.btnClose = new Button();
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "Close";
			this.btnClose.Location = new Point(285, 10);
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.AccumulatorGroupA = NewGroup("A", "A. Speech-Language Pathology and Audiology Services", 45);
			this.AccumulatorGroupB = NewGroup("B", "B. Occupational Therapy", 190);
			this.AccumulatorGroupC = NewGroup("C", "C. Physical Therapy", 335);
			this.AccumulatorGroupD = NewGroup("D", "D. Respiratory Therapy", 480);
			this.AccumulatorGroupE = NewGroup("E", "E. Psychological Therapy", 625);
			this.AccumulatorGroupF = NewGroup("F", "F. Recreational Therapy", 770);
			this.grpSummary = NewGroup("S", "Rehabilitation (A, B and C)", 915);
			this.Controls.AddRange(new Control[] { lblAsOf, this.dtpAsOfDate, this.btnRefresh, this.btnClose,
				this.AccumulatorGroupA, this.AccumulatorGroupB, this.AccumulatorGroupC, this.AccumulatorGroupD,
				this.AccumulatorGroupE, this.AccumulatorGroupF, this.grpSummary });
			this.AutoScroll = true;
			this.ClientSize = new Size(640, 700);
			this.CancelButton = this.btnClose;
			this.Name = "frmTherapyMinutesCalc";
			this.Text = "Therapy Minutes";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private static readonly string[] COLUMNS = { "Window ending", "Individual", "Concurrent", "Group", "Total", "Weighted", "Days 15+" };

		private static GroupBox NewGroup(string pLetter, string pTitle, int pTop)
		{
			GroupBox grp = new GroupBox();
			grp.Name = pLetter == "S" ? "grpSummary" : "AccumulatorGroup" + pLetter;
			grp.Text = pTitle;
			grp.Location = new Point(10, pTop);
			grp.Size = new Size(600, 140);
			for (int col = 0; col < COLUMNS.Length; col++)
				grp.Controls.Add(NewLabel("lbl" + pLetter + "H" + col, COLUMNS[col], col, 18));
			for (int wk = 0; wk < 5; wk++)
			{
				Panel pnl = new Panel();
				pnl.Name = "pnl" + pLetter + wk;
				pnl.Location = new Point(0, 36 + wk * 20);
				pnl.Size = new Size(596, 20);
				pnl.BackColor = (wk % 2 == 0) ? SystemColors.Window : Color.Lavender;
				for (int col = 0; col < COLUMNS.Length; col++)
					pnl.Controls.Add(NewLabel("lbl" + pLetter + wk + col, string.Empty, col, 2));
				grp.Controls.Add(pnl);
			}
			return grp;
		}

		private static Label NewLabel(string pName, string pText, int pColumn, int pTop)
		{
			Label lbl = new Label();
			lbl.Name = pName;
			lbl.Text = pText;
			lbl.Location = new Point(pColumn == 0 ? 6 : 100 + (pColumn - 1) * 80, pTop);
			lbl.Size = new Size(pColumn == 0 ? 92 : 78, 16);
			return lbl;
		}
	}
}
