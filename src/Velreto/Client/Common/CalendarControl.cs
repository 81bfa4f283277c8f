/*
 * Wraps a MonthCalendar showing three months and adds a two-line colour legend beneath it. Callers
 * set the legend with Initialize, fill the bold dates with ClearSelectedDates and AddSelectedDate,
 * then call BuildCalendar to push them to the calendar; nothing changes on screen until then. The
 * mBuilding flag is raised around every programmatic SetDate, so the control's own moves do not
 * reach subscribers as user clicks or page changes. mFirstDate is shared by BuildCalendar and the
 * page handler and tracks the first month shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Three months of calendar from FirstDate (stacked when Vertical = 1, side by side when 0).
    /// Dates added with AddSelectedDate (appointments, meetings) show in bold once BuildCalendar
    /// runs; a legend under the months names the two colours given to Initialize. Clicking a day
    /// raises CalendarControl_DateClick, double-clicking CalendarControl_DateDoubleClick, paging to
    /// other months CalendarControl_DateRangeChanged.
    /// </summary>
    public class CalendarControl : UserControl
    {
        public delegate void SelectedDateClick(object CalendarControl, SelectedDateEventArgs SDArgs);
        public delegate void SelectedDateDoubleClick(object CalendarControl, SelectedDateEventArgs SDArgs);
        public delegate void DateRangeChanged(object CalendarControl, EventArgs eArgs);

        public event SelectedDateClick CalendarControl_DateClick;
        public event SelectedDateDoubleClick CalendarControl_DateDoubleClick;
        public event DateRangeChanged CalendarControl_DateRangeChanged;

        private MonthCalendar calMonths;
        private Label lblSingle;
        private Label lblMultiple;
        /// <summary>
        /// Holds dates only, because AddSelectedDate strips the time, so they line up with calendar
        /// days; duplicates are not removed.
        /// </summary>
        private List<DateTime> mSelectedDates = new List<DateTime>();
        private DateTime mFirstDate;
        private int mVertical;
        /// <summary>
        /// True while this control moves the selection itself; the date handlers then stay silent.
        /// </summary>
        private bool mBuilding;

        public CalendarControl()
        {
            calMonths = new MonthCalendar();
            calMonths.MaxSelectionCount = 1;
            calMonths.Location = new Point(0, 0);
            calMonths.DateSelected += new DateRangeEventHandler(calMonths_DateSelected);
            calMonths.DateChanged += new DateRangeEventHandler(calMonths_DateChanged);
            calMonths.DoubleClick += new EventHandler(calMonths_DoubleClick);
            lblSingle = new Label();
            lblMultiple = new Label();
            lblSingle.AutoSize = true;
            lblMultiple.AutoSize = true;
            Controls.Add(calMonths);
            Controls.Add(lblSingle);
            Controls.Add(lblMultiple);
            // Set last because its setter lays out the legend, which needs the calendar and both
            // labels to exist.
            Vertical = 1;
        }

        /// <summary>1 stacks the three months, 0 lays them side by side.</summary>
        public int Vertical
        {
            get { return mVertical; }
            set
            {
                mVertical = value;
                // Any value other than 1 gives the side-by-side layout; the legend is moved
                // because its offset depends on the number of month rows.
                calMonths.CalendarDimensions = value == 1 ? new Size(1, 3) : new Size(3, 1);
                PlaceLegend();
            }
        }

        /// <summary>First day shown.</summary>
        public DateTime FirstDate
        {
            get { return mFirstDate; }
            // Only stored; the calendar shows it after the next BuildCalendar.
            set { mFirstDate = value; }
        }

        public DateTime SelectedDate
        {
            get { return calMonths.SelectionStart; }
        }

        public void Initialize(string SingleText, Color SingleColor, string MultipleText, Color MultipleColor, bool ShowLegend)
        {
            lblSingle.Text = SingleText;
            lblSingle.BackColor = SingleColor;
            lblMultiple.Text = MultipleText;
            lblMultiple.BackColor = MultipleColor;
            lblSingle.Visible = ShowLegend;
            lblMultiple.Visible = ShowLegend;
            // With no first date yet, it defaults to the first of the current month, so any day in
            // May opens the view on May 1.
            if (mFirstDate == DateTime.MinValue || mFirstDate.Ticks == 0)
                mFirstDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            PlaceLegend();
        }

        public void ClearSelectedDates()
        {
            mSelectedDates.Clear();
        }

        public void AddSelectedDate(DateTime dt)
        {
            mSelectedDates.Add(dt.Date);
        }

        /// <summary>Shows the three months from dtFirst with the added dates in bold.</summary>
        public void BuildCalendar(DateTime dtFirst)
        {
            mBuilding = true;
            // Only the year and month of dtFirst are used, so 17 March starts the view on 1 March;
            // a zero-tick (default) date keeps the current first month.
            if (dtFirst.Ticks != 0)
                mFirstDate = new DateTime(dtFirst.Year, dtFirst.Month, 1);
            calMonths.BoldedDates = mSelectedDates.ToArray();
            // Keeps the current selection when it lies in the three months shown, otherwise moves
            // it to the first day: with a first date of 1 March, 10 May stays, but 1 June (1 March
            // plus three months) moves to 1 March.
            calMonths.SetDate(calMonths.SelectionStart < mFirstDate || calMonths.SelectionStart >= mFirstDate.AddMonths(3) ? mFirstDate : calMonths.SelectionStart);
            mBuilding = false;
        }

        public void SetDateSelected(DateTime dt)
        {
            mBuilding = true;
            // Selects the day without raising CalendarControl_DateClick or a range change, since
            // mBuilding is set around SetDate.
            calMonths.SetDate(dt.Date);
            mBuilding = false;
        }

        private void PlaceLegend()
        {
            Size size = calMonths.SingleMonthSize;
            // The legend sits below the month rows: with months 150 pixels high, the stacked
            // layout puts the labels at 454 and 474, the side-by-side one at 154 and 174.
            int intHeight = size.Height * calMonths.CalendarDimensions.Height;
            lblSingle.Location = new Point(2, intHeight + 4);
            lblMultiple.Location = new Point(2, intHeight + 24);
        }

        private void calMonths_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Only the user's clicks reach subscribers; selections made by BuildCalendar or
            // SetDateSelected are dropped.
            if (!mBuilding && CalendarControl_DateClick != null)
                CalendarControl_DateClick(this, new SelectedDateEventArgs(e.Start));
        }

        private void calMonths_DateChanged(object sender, DateRangeEventArgs e)
        {
            if (mBuilding)
                return;
            // Paging moves the selection and raises DateChanged. The start of the fully visible
            // range tells whether the months shown changed, and only then is mFirstDate updated
            // and the range event raised.
            DateTime dtFirstShown = calMonths.GetDisplayRange(true).Start;
            if (dtFirstShown != mFirstDate)
            {
                mFirstDate = dtFirstShown;
                if (CalendarControl_DateRangeChanged != null)
                    CalendarControl_DateRangeChanged(this, EventArgs.Empty);
            }
        }

        private void calMonths_DoubleClick(object sender, EventArgs e)
        {
            // Not gated by mBuilding, and it reports the current selection rather than the point
            // double-clicked.
            if (CalendarControl_DateDoubleClick != null)
                CalendarControl_DateDoubleClick(this, new SelectedDateEventArgs(calMonths.SelectionStart));
        }
    }
}
