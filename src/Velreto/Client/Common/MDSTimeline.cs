/*
 * Draws a Gantt-style schedule of MDSEvent windows, six pixels per day from BeginDate. VELLABEX
 * bars sit in a row above a horizontal line and OBRA bars in a row below it, under a month and
 * year header. LoadMDSEvents turns the events into GanttBar rectangles: on the next paint when no
 * LoadTimeline handler is attached, or after each click when one is. OnPaint draws the calendar,
 * bars and labels, then per-day overlays, then the line, and sets mblnIsLoaded. OnMouseMove and
 * OnMouseClick check that flag before tracking bars and raising BarClicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;

namespace Velreto.Client.Common
{
    public class MDSTimeline : Control
    {
        /// <summary>
        /// Raised on click with the GanttBar under the mouse; while nothing subscribes, OnMouseMove
        /// skips hover tracking, so no bar becomes current and clicks never reach bars.
        /// </summary>
        public event GanttBarEventHandler BarClicked;
        /// <summary>
        /// A subscriber switches the control to load-on-click mode: an empty timeline paints a
        /// prompt, every click raises this event and then rebuilds the bars, and OnPaint stops
        /// building bars on its own.
        /// </summary>
        public event EventHandler LoadTimeline;

        /// <summary>
        /// Day i starts at x = TIMELINE_LEFT + i * 6, so with 100 days the first day sits at 10,
        /// the last at 604 and the line ends at 610.
        /// </summary>
        public const int DAY_PIXEL_WIDTH = 6;
        private const int GANTT_BAR_HEIGHT = 11;
        private const string DATE_FORMAT = "M/d";
        /// <summary>
        /// With bars 11 tall, VELLABEX bars span y 33 to 44 and OBRA bars y 58 to 69, so this line
        /// at 51 runs in the gap between the rows.
        /// </summary>
        private const int TIMELINE_TOP = 51;
        private const int TIMELINE_LEFT = 10;
        /// <summary>
        /// VELLABEX bars sit above the timeline line at TIMELINE_TOP and OBRA bars below it; the label
        /// offsets in DrawMDSEventBars depend on this split.
        /// </summary>
        private const int VELLABEX_TOP_OFFSET = 33;
        private const int OBRA_TOP_OFFSET = 58;

        /// <summary>
        /// True only after a paint that drew events; the prompt paint resets it, and it gates hover
        /// tracking and BarClicked dispatch.
        /// </summary>
        private bool mblnIsLoaded;
        private Font mfntLabels = new Font("Verdana", 7.5F, FontStyle.Regular); 
        private Color mBarTopColor = Color.FromArgb(228, 255, 255);
        private Color mBarBottomColor = Color.FromArgb(85, 116, 159);
        private Color mBorderColor = Color.FromArgb(177, 204, 242);
        private Pen mpenCalendarText = new Pen(Color.FromArgb(111, 141, 176));
        private Image mimgEnd;

        /// <summary>
        /// One bar per event whose WindowOpen falls on a displayed day; rebuilt by LoadMDSEvents,
        /// cleared by the MDSEvents setter and Reset.
        /// </summary>
        private List<GanttBar> mBars = new List<GanttBar>();
        /// <summary>
        /// Bar last found under the mouse; the click handler only raises BarClicked for this bar.
        /// </summary>
        private GanttBar mCurrentMouseOverBar;
        private Point mMouseLocation = new Point(0, 0);

        /// <summary>
        /// Today's date at midnight by default; ARD and WindowOpen lookups compare exact DateTime
        /// values against BeginDate plus whole days, so an event date only matches if its time of
        /// day equals BeginDate's.
        /// </summary>
        private DateTime mdtBegin = System.DateTime.Today;
        [Category("MDS Dates")]
        [Description("The date from which the schedule should begin; defaults to today.")]
        [Browsable(false)]
        public DateTime BeginDate
        {
            get { return mdtBegin; }
            set { mdtBegin = value; }
        }
        private int mintDaysDisplayed = 100;
        [Category("MDS Dates")]
        [Description("The number of days to display from BeginDate; defaults to 100.")]
        public int DaysDisplayed
        {
            get { return mintDaysDisplayed; }
            set { mintDaysDisplayed = value; }
        }
        private List<MDSEvent> mlstMDSEvents = new List<MDSEvent>();
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MDSEvent> MDSEvents
        { 
            get
            {
                // Recreating the list here lets LoadMDSEvents and loaders that add items after
                // Reset work on an empty list instead of null.
                if (mlstMDSEvents == null)
                {
                    mlstMDSEvents = new List<MDSEvent>();
                }
                return mlstMDSEvents;
            }
            set
            {
                // Keeps the caller's list object itself, so later changes to it show through;
                // clearing mBars makes the next paint rebuild bars when no LoadTimeline handler is
                // attached.
                mlstMDSEvents = value;
                mBars.Clear();
            }
        }

        public MDSTimeline()
        {
            Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point);
            DoubleBuffered = true;
            mimgEnd = Properties.Resources.gantt_end;
        }

        /// <summary>
        /// Clear runs on the current list object, so a list passed to MDSEvents is emptied for its
        /// owner too; with a LoadTimeline handler the field is then dropped and the repaint shows
        /// the load prompt.
        /// </summary>
        public void Reset()
        {
            if (mlstMDSEvents != null)
            {
                mlstMDSEvents.Clear();
            }
            if (LoadTimeline != null)
            {
                mlstMDSEvents = null;
            }
            mBars.Clear();
            Invalidate();
        }
        public void AutoSize()
        {
            // For 100 days this gives 624: the 10 px left margin, 600 px of days and 14 px after
            // the line's right end.
            this.Width = (DaysDisplayed * DAY_PIXEL_WIDTH) + 24;
        }
        /// <summary>
        /// Design mode shows only the bare line and border; an empty timeline shows the load prompt
        /// only when a LoadTimeline handler exists, and a non-empty one draws every layer.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            if (this.DesignMode)
            {
                DrawTimeline(e.Graphics);
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, mBorderColor, ButtonBorderStyle.Solid);
                return;
            }

            // Without a LoadTimeline handler, bars are built here on the first paint after events
            // were set or bars were cleared.
            if (LoadTimeline == null && mlstMDSEvents.Count > 0 && mBars.Count == 0)
            {
                LoadMDSEvents();
            }
            if (mlstMDSEvents == null || mlstMDSEvents.Count == 0)
            {
                if (LoadTimeline != null)
                {
                    DrawTimeline(e.Graphics);
                    e.Graphics.FillRectangle(Brushes.White, this.ClientRectangle);
                    ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, mBorderColor, ButtonBorderStyle.Solid);
                    e.Graphics.DrawString("Click to load timeline...", new Font(mfntLabels, FontStyle.Bold), Brushes.Black, 7f, 10f);
                    mblnIsLoaded = false;
                }
            }
            else if (mlstMDSEvents.Count > 0)
            {
                DrawCalendar(e.Graphics);
                DrawMDSEventBars(e.Graphics);

                MDSEvent evt;
                Pen prWindowOpen = new Pen(Color.FromArgb(80, Color.GreenYellow));
                for (int i = 0; i < mintDaysDisplayed; i++)
                {
                    DateTime dt = mdtBegin.AddDays(i);
                    // intLeft is the day's x; the overlap square below spans y 31 to 71, covering
                    // both bar rows, and the yellow band y 44 to 58 fills exactly the gap between
                    // the two rows.
                    int intLeft = TIMELINE_LEFT + (i * DAY_PIXEL_WIDTH);
                    // Days inside a combinable VELLABEX window and a combinable OBRA window at the same
                    // time get a highlight square and a yellow band.
                    if ((IsDateInEventSpan(dt, true, true) && IsDateInEventSpan(dt, false, true)))
                    {
                        // square
                        e.Graphics.FillRectangle(prWindowOpen.Brush, new Rectangle(intLeft, 31, DAY_PIXEL_WIDTH, 40));
                        // bar
                        e.Graphics.FillRectangle(Brushes.Yellow, new Rectangle(intLeft, 44, DAY_PIXEL_WIDTH, 14));
                    }

                    // Only the first event with this exact ARD in each group is used; its ARDColor
                    // fills a 10 px strip at the top of that bar row, over the bar.
                    if (IsMDSEventARD(dt, true, out evt))
                    {
                        e.Graphics.FillRectangle(
                            evt.ARDColor,
                            intLeft,
                            VELLABEX_TOP_OFFSET,
                            DAY_PIXEL_WIDTH,
                            10
                        );
                    }
                    if (IsMDSEventARD(dt, false, out evt))
                    {
                        e.Graphics.FillRectangle(
                            evt.ARDColor,
                            intLeft,
                            OBRA_TOP_OFFSET,
                            DAY_PIXEL_WIDTH,
                            10
                        );
                    }

                }

                DrawTimeline(e.Graphics);

                mblnIsLoaded = true;
            }
        }

        /// <summary>
        /// Draws a 2 px line at y 51 from x 10 to the end of the last day, with the end-cap image
        /// centred on each end.
        /// </summary>
        private void DrawTimeline(Graphics g)
        {
            int intRight = TIMELINE_LEFT + (mintDaysDisplayed * DAY_PIXEL_WIDTH);
            Pen prTimeline = new Pen(Color.Gainsboro, 2);
            g.DrawLine(
                prTimeline,
                new Point(TIMELINE_LEFT, TIMELINE_TOP),
                new Point(intRight, TIMELINE_TOP)
                );
            g.DrawImage(mimgEnd,
                new Point(TIMELINE_LEFT - (mimgEnd.Width / 2), TIMELINE_TOP - (mimgEnd.Height / 2)));
            g.DrawImage(mimgEnd,
                new Point(intRight - (mimgEnd.Width / 2), TIMELINE_TOP - (mimgEnd.Height / 2)));
        }

        /// <summary>
        /// Draws a 14 px header box across all days and a bottom rule at y 86, and at each month
        /// start a vertical separator plus, where they fit, the month name and year.
        /// </summary>
        private void DrawCalendar(Graphics g)
        {
            int intHeightOfCalendar = 86; // 72 + 14
            Pen prRectangle = new Pen(Color.Gainsboro, 1);
            g.DrawRectangle(prRectangle, new Rectangle(TIMELINE_LEFT, 0, mintDaysDisplayed * DAY_PIXEL_WIDTH, 14));
            g.DrawLine(prRectangle, TIMELINE_LEFT, intHeightOfCalendar, TIMELINE_LEFT + (mintDaysDisplayed * DAY_PIXEL_WIDTH), intHeightOfCalendar);

            int intLastMonth = int.MinValue;
            int intLastYear = int.MinValue;
            bool blnDrawYear = true;
            for (int i = 0; i < mintDaysDisplayed; i++)
            {
                DateTime dt = mdtBegin.AddDays(i);
                // First displayed day of a month: draw the separator and decide which labels fit
                // in the month's visible width.
                if (intLastMonth == int.MinValue || intLastMonth != dt.Month)
                {
                    intLastMonth = dt.Month;
                    float intLeft = TIMELINE_LEFT + (i * DAY_PIXEL_WIDTH);
                    g.DrawLine(prRectangle,
                        intLeft,
                        0f,
                        intLeft,
                        intHeightOfCalendar
                        );
                    float intStringMeasure = g.MeasureString(dt.ToString("MMM"), mfntLabels).Width;
                    float intStringMeasureWithYear = g.MeasureString(dt.ToString("MMM yyyy"), mfntLabels).Width;
                    float intRightPixel = intLeft;
                    // Walks to the month's last displayed day; a 31-day month starting at day 0
                    // ends at 10 + 30 * 6 = 190.
                    for (int d = i + 1; d < mintDaysDisplayed; d++)
                    {
                        if (dt.AddDays(d - i).Month != intLastMonth) { break; }
                        intRightPixel += DAY_PIXEL_WIDTH;
                    }

                    // The month name is drawn 4 px right of the separator only if, after a one-day
                    // gap, it ends left of intRightPixel, so short month tails get no label.
                    if (intLeft + DAY_PIXEL_WIDTH + intStringMeasure < intRightPixel)
                    {
                        g.DrawString(dt.ToString("MMM"), mfntLabels, mpenCalendarText.Brush, 8 + ((i + 1) * DAY_PIXEL_WIDTH), 1);
                    }
                    // Only set at a month start, so the year label can appear only on the first
                    // day of a month wide enough for "MMM yyyy".
                    blnDrawYear = (intLeft + DAY_PIXEL_WIDTH + intStringMeasureWithYear < intRightPixel);

                }
                // intLastYear only advances when the year is actually drawn, so a year that
                // doesn't fit in its first month is tried again at the next month start.
                if (intLastYear == int.MinValue || intLastYear != dt.Year)
                {
                    if (blnDrawYear)
                    {
                        intLastYear = dt.Year;
                        g.DrawString(dt.ToString("yyyy"), mfntLabels, mpenCalendarText.Brush, 12 + ((i + 4) * DAY_PIXEL_WIDTH), 1);
                    }
                }
            }
        }

        /// <summary>
        /// Two passes: the first draws each bar with its open and close day numbers, the second
        /// draws every description, so descriptions sit on top of all bars.
        /// </summary>
        private void DrawMDSEventBars(Graphics g)
        {
            int intRightTimelineEdge = TIMELINE_LEFT + (mintDaysDisplayed * DAY_PIXEL_WIDTH);
            MDSEvent evt;

            #region Draw Bars
            foreach (GanttBar bar in mBars)
            {
                evt = bar.MDSEvents[0];
                float intTextWidth = g.MeasureString(bar.MDSEvents[0].WindowOpen.Day.ToString(), mfntLabels).Width;
                float intTextWidthRight = g.MeasureString(bar.MDSEvents[0].WindowClose.Day.ToString(), mfntLabels).Width;
                // VELLABEX labels go above the bar and OBRA labels below it, matching their positions
                // around the timeline.
                float intBarTop = bar.MDSEvents[0].IsVELLABEX ? (bar.Dimensions.Top - GANTT_BAR_HEIGHT - 4) : (bar.Dimensions.Top + GANTT_BAR_HEIGHT + 2);
                float intBarLeft = bar.Dimensions.Left - 2.5f;
                // Right-aligns the close day to the bar's right edge: for a bar ending at x 100
                // with a 10.4 px label, the text starts at 100 - 10 + 2 = 92.
                float intBarRight = (bar.Dimensions.Left + bar.Dimensions.Width) - ((float)Math.Floor(intTextWidthRight)) + 2;

                // open/close date
                if (evt.WindowOpen.Date != evt.WindowClose)
                {
                    g.FillRectangle(Brushes.White, new RectangleF(
                        intBarLeft,
                        intBarTop - 3,
                        intTextWidth,
                        18
                        ));
                    g.FillRectangle(Brushes.White, new RectangleF(
                        intBarRight,
                        intBarTop - 3,
                        intTextWidthRight,
                        18
                        ));

                    g.DrawString(
                        bar.MDSEvents[0].WindowOpen.Day.ToString(),
                        mfntLabels,
                        mpenCalendarText.Brush,
                        intBarLeft,
                        intBarTop
                        );
                    g.DrawString(
                        bar.MDSEvents[0].WindowClose.Day.ToString(),
                        mfntLabels,
                        mpenCalendarText.Brush,
                        intBarRight,
                        intBarTop
                        );
                }

                LinearGradientBrush brGanttBar = new LinearGradientBrush(
                    bar.Dimensions, mBarTopColor, mBarBottomColor, LinearGradientMode.Vertical
                    );
                g.FillRectangle(brGanttBar, bar.Dimensions);
                ControlPaint.DrawBorder(g,
                    bar.Dimensions,
                    mBorderColor,
                    ButtonBorderStyle.Solid);
            }
            #endregion
            #region Draw Text
            foreach (GanttBar bar in mBars)
            {
                evt = bar.MDSEvents[0];
                float intTextWidth = g.MeasureString(evt.Description, mfntLabels).Width;
                // Centres the description on the bar, clamped to x 0 on the left and, below,
                // shifted so it ends 2 px before the line's right end.
                float intLeft = Math.Max(
                    0,
                    bar.Dimensions.Left + (bar.Dimensions.Width / 2f) - (intTextWidth / 2));
                float intTop = evt.IsVELLABEX ? (bar.Dimensions.Top - GANTT_BAR_HEIGHT - 4) : (bar.Dimensions.Top + GANTT_BAR_HEIGHT + 2);
                if ((intLeft + intTextWidth) > intRightTimelineEdge)
                {
                    intLeft = intRightTimelineEdge - intTextWidth - 2;
                }
                g.DrawString(
                    evt.Description,
                    mfntLabels,
                    Brushes.Black,
                    intLeft,
                    intTop);
            }
            #endregion
        }

        /// <summary>
        /// While loaded with BarClicked subscribers, tracks the bar under the mouse and redraws the
        /// old and new bar areas on change; before loading, the hand cursor shows everywhere.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.DesignMode)
            {
                return;
            }

            if (mblnIsLoaded)
            {
                if (this.BarClicked == null)
                {
                    return;
                }

                mMouseLocation = e.Location;
                // The first bar containing the point wins; events opening the same day in the same
                // group get bars at the same position.
                foreach (GanttBar bar in mBars)
                {
                    if (IsMouseInRectangle(bar.Dimensions))
                    {
                        Cursor.Current = Cursors.Hand;
                        // Moving straight from one bar onto another makes the new bar current and
                        // redraws both.
                        if (mCurrentMouseOverBar == bar)
                        {
                            return;
                        }
                        else if (mCurrentMouseOverBar != null)
                        {
                            this.Invalidate(mCurrentMouseOverBar.Dimensions);
                        }
                        mCurrentMouseOverBar = bar;
                        this.Invalidate(bar.Dimensions);
                        return;
                    }
                }

                // The mouse left every bar: the former bar is redrawn and cleared, so a later
                // click raises nothing.
                if (mCurrentMouseOverBar != null)
                {
                    this.Invalidate(mCurrentMouseOverBar.Dimensions);
                    Cursor.Current = Cursors.Default;
                    mCurrentMouseOverBar = null;
                }
            }
            else
            {
                Cursor.Current = Cursors.Hand;
            }
        }

        /// <summary>
        /// BarClicked goes to the tracked bar only if the stored mouse position is still inside it;
        /// then any LoadTimeline handler is raised on every click, bars included, and bars are
        /// rebuilt.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (this.DesignMode)
            {
                return;
            }

            // A click on the bar under the mouse goes to BarClicked.
            if (mblnIsLoaded && mCurrentMouseOverBar != null && IsMouseInRectangle(mCurrentMouseOverBar.Dimensions) && BarClicked != null)
            {
                BarClicked(mCurrentMouseOverBar);
            }

            if (LoadTimeline != null)
            {
                LoadTimeline(this, new EventArgs());
                LoadMDSEvents();
                Invalidate();
            }
        }

        /// <summary>
        /// Tests the position saved by OnMouseMove, which stops updating when BarClicked has no
        /// subscribers.
        /// </summary>
        private bool IsMouseInRectangle(Rectangle pRect)
        {
            return pRect.Contains(mMouseLocation);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Invalidate();
        }

        #region Timeline Specific Code
        /// <summary>
        /// Adds a bar for every event whose WindowOpen equals a displayed day, VELLABEX in the
        /// upper row and OBRA in the lower; events opening outside the range get no bar.
        /// </summary>
        private void LoadMDSEvents()
        {
            mBars.Clear();
            if (MDSEvents.Count > 0)
            {
                List<MDSEvent> foundEvents;
                // this loop goes through each displayed day; it starts drawing Timeline Bars
                // when it encounters an Event Begin (WindowOpen = current date)
                for (int i = 0; i < mintDaysDisplayed; i++)
                {
                    DateTime dt = mdtBegin.AddDays(i);
                    int intBarLeft = TIMELINE_LEFT + (i * DAY_PIXEL_WIDTH);

                    if (IsMDSEventBegin(dt, true, out foundEvents))
                    {
                        foreach (MDSEvent evt in foundEvents)
                        {
                            AddMDSEventBar(
                                evt,
                                intBarLeft,
                                VELLABEX_TOP_OFFSET
                                );
                        }
                    }
                    if (IsMDSEventBegin(dt, false, out foundEvents))
                    {
                        foreach (MDSEvent evt in foundEvents)
                        {
                            AddMDSEventBar(
                                evt,
                                intBarLeft,
                                OBRA_TOP_OFFSET
                                );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The bar keeps the full window dates; its width counts days from the later of WindowOpen
        /// and BeginDate through WindowClose inclusive, so open = close gives 6 px and a five-day
        /// window 30 px.
        /// </summary>
        private void AddMDSEventBar(MDSEvent evt, int pBarLeft, int pBarTop)
        {
            GanttBar bar = new GanttBar();
            bar.BeginDate = evt.WindowOpen;
            bar.EndDate = evt.WindowClose;
            DateTime dt = evt.WindowOpen;
            if (evt.WindowOpen < mdtBegin)
            {
                dt = mdtBegin;
            }
            bar.Dimensions = new Rectangle(
                pBarLeft,
                pBarTop,
                ((evt.WindowClose.Subtract(dt).Days + 1) * DAY_PIXEL_WIDTH),
                GANTT_BAR_HEIGHT
                );
            bar.MDSEvents.Add(evt);
            mBars.Add(bar);
        }

        /// <summary>
        /// Returns the first event, in list order, whose ARD exactly equals the date in the given
        /// group; later matches are ignored.
        /// </summary>
        private bool IsMDSEventARD(DateTime pdtARDToFind, bool pIsVELLABEX, out MDSEvent pFoundEvent)
        {
            MDSEvent evt = mlstMDSEvents.Find(delegate(MDSEvent evtToFind)
            {
                return (
                    evtToFind.ARD == pdtARDToFind &&
                    evtToFind.IsVELLABEX == pIsVELLABEX
                    );
            });
            pFoundEvent = evt;
            return (evt != null);
        }

        /// <summary>
        /// Returns every event in the group whose WindowOpen exactly equals the date; the list is
        /// empty, not null, when none match.
        /// </summary>
        private bool IsMDSEventBegin(DateTime pdtWindowOpenToFind, bool pIsVELLABEX, out List<MDSEvent> pFoundEvents)
        {
            List<MDSEvent> events = mlstMDSEvents.FindAll(delegate(MDSEvent evtToFind)
            {
                return (
                    evtToFind.WindowOpen == pdtWindowOpenToFind &&
                    evtToFind.IsVELLABEX == pIsVELLABEX
                    );
            });
            pFoundEvents = events;
            return (events.Count > 0);
        }

        /// <summary>
        /// True if any event in the group has a window containing the date, both ends inclusive;
        /// with pAllowCombineOnly, events whose CanCombine is false are ignored.
        /// </summary>
        private bool IsDateInEventSpan(DateTime pdtToFind, bool pIsVELLABEX, bool pAllowCombineOnly)
        {
            MDSEvent evt = mlstMDSEvents.Find(delegate(MDSEvent evtToFind)
            {
                if (pAllowCombineOnly && !evtToFind.CanCombine)
                {
                    return false;
                }
                if (evtToFind.IsVELLABEX != pIsVELLABEX)
                {
                    return false;
                }
                return (
                    evtToFind.WindowOpen <= pdtToFind &&
                    evtToFind.WindowClose >= pdtToFind
                    );
            });
            return evt != null;
        }

        #endregion

    }
}
