using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Dose calculator of a medication round (pnlSchedulingMedRound's Calc button): the number of
	/// doses for the order's days, from its begin date through its end date, at a chosen number of
	/// doses a day, kept within the drug's doses-per-day range where it has one. OK hands the
	/// number back as DosesSelected.
	/// </summary>
	public class frmDoseCalculator : Form
	{
		private Label lblPeriod = new Label();
		private Label lblPerDay = new Label();
		private NumericUpDown numPerDay = new NumericUpDown();
		private Label lblResult = new Label();
		private Velreto.Client.Common.VelretoButton btnOK = new Velreto.Client.Common.VelretoButton();
		private Velreto.Client.Common.VelretoButton btnCancel = new Velreto.Client.Common.VelretoButton();
		private int intDays;

		public frmDoseCalculator()
		{
			this.Text = "Dose Calculator";
			this.ClientSize = new Size(320, 130);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			lblPeriod.Name = "lblPeriod"; lblPeriod.Location = new Point(12, 12); lblPeriod.Size = new Size(296, 18);
			lblPerDay.Text = "Doses a day:"; lblPerDay.Location = new Point(12, 40); lblPerDay.Size = new Size(90, 18);
			numPerDay.Name = "numPerDay"; numPerDay.Location = new Point(104, 38); numPerDay.Width = 60; numPerDay.Minimum = 1; numPerDay.Maximum = 24;
			numPerDay.ValueChanged += new EventHandler(numPerDay_ValueChanged);
			lblResult.Name = "lblResult"; lblResult.Location = new Point(12, 68); lblResult.Size = new Size(296, 18);
			btnOK.Name = "btnOK"; btnOK.Text = "OK"; btnOK.Size = new Size(80, 26); btnOK.Location = new Point(138, 96);
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.Name = "btnCancel"; btnCancel.Text = "Cancel"; btnCancel.Size = new Size(80, 26); btnCancel.Location = new Point(226, 96);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { lblPeriod, lblPerDay, numPerDay, lblResult, btnOK, btnCancel });
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		/// <summary>
		/// The doses for the order's days at the chosen rate (0 when the order has no begin or no end).
		/// </summary>
		public int DosesSelected
		{
			get { return intDays * Convert.ToInt32(numPerDay.Value); }
		}

		/// <summary>
		/// BeginDate/EndDate: the round's begin and the order's end (DateTime.MinValue: none).
		/// DosesPerDayLow/High: the drug's range (0: none). Doses: the round's current number, from
		/// which the starting rate is taken.
		/// </summary>
		public void Initialize(DateTime BeginDate, DateTime EndDate, decimal DosesPerDayLow, decimal DosesPerDayHigh, int Doses)
		{
			intDays = (BeginDate == DateTime.MinValue || EndDate == DateTime.MinValue || EndDate.Date < BeginDate.Date) ? 0 : (EndDate.Date - BeginDate.Date).Days + 1;
			lblPeriod.Text = intDays == 0 ? "The order has no begin and end date to count from."
				: BeginDate.ToString("MM/dd/yyyy") + " - " + EndDate.ToString("MM/dd/yyyy") + ": " + intDays + " day" + (intDays != 1 ? "s" : "");
			if (DosesPerDayLow > 0)
			{
				numPerDay.Minimum = Math.Ceiling(DosesPerDayLow);
			}
			if (DosesPerDayHigh > 0 && Math.Floor(DosesPerDayHigh) >= numPerDay.Minimum)
			{
				numPerDay.Maximum = Math.Floor(DosesPerDayHigh);
			}
			decimal decRate = intDays == 0 ? numPerDay.Minimum : Math.Round((decimal)Doses / intDays);
			numPerDay.Value = Math.Max(numPerDay.Minimum, Math.Min(numPerDay.Maximum, decRate));
			numPerDay_ValueChanged(this, EventArgs.Empty);
			btnOK.Enabled = intDays > 0;
		}

		private void numPerDay_ValueChanged(object sender, EventArgs e)
		{
			lblResult.Text = "Doses: " + DosesSelected;
		}
	}
}
