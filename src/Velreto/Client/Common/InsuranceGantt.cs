using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
	//Delegates
	public delegate void GanttBarEventHandler(GanttBar pBar);

	/// <summary>
	/// Draws one column of DAY_PIXEL_WIDTH pixels per payout day; runs of consecutive days form a
	/// GanttBar, and a break in dates closes the bar and leaves a labelled gap.
	/// </summary>
	public class InsuranceGantt : System.Windows.Forms.Control
	{
		#region Fields
		/// <summary>
		/// With 6 pixels a day, 100 consecutive days make a bar 600 pixels wide.
		/// </summary>
		private const int DAY_PIXEL_WIDTH = 6;
		private const int GANTT_BAR_HEIGHT = 11;
		private const string DATE_FORMAT = "M/d";

		private Color mBarTopColor = Color.FromArgb(228, 255, 255);
		private Color mBarBottomColor = Color.FromArgb(85, 116, 159);
		private Color mBorderColor = Color.FromArgb(177, 204, 242);
		private Color mGreyBarTopColor = Color.FromArgb(244, 244, 244);
		private Color mGreyBarBottomColor = Color.FromArgb(78, 78, 78);
		private Color mFutureTopColor = Color.FromArgb(255, 255, 238);
		private Color mFutureBottomColor = Color.FromArgb(146, 124, 72);

		/// <summary>
		/// Set only by OnPaint once days are drawn; while false, a click raises LoadChart instead
		/// of BarClicked.
		/// </summary>
		private bool mblnIsLoaded = false;		

		/// <summary>
		/// Rebuilt on every paint, so bar hit-testing always matches what was last drawn.
		/// </summary>
		private List<GanttBar> mBars = new List<GanttBar>();

		private System.Drawing.Point mMouseLocation = new Point(0, 0);
		/// <summary>
		/// MinValue means unset; OnPaint then takes the first payout day as admittance.
		/// </summary>
		private DateTime mdtAdmittance = DateTime.MinValue;

		private Image mimgEnd = null;
		
		private GanttBar mCurrentMouseOverBar = null;

		private bool mblnShowMDSSchedule = false;

		private List<DateTime> mlstPayoutDays = null;
		private List<MDSEvent> mlstMDSEvents = null;

		private bool mblnIsOngoing = false;
		#endregion

		#region Events
		public event GanttBarEventHandler BarClicked;
		public event EventHandler LoadChart;
		#endregion

		#region Properties
		public bool ShowMDSSchedule
		{
			get { return mblnShowMDSSchedule; }
			set { mblnShowMDSSchedule = value; }
		}

		[System.ComponentModel.Category("Gantt Dates"),
		System.ComponentModel.Description(@"All dates that the insurance is in effect. For Medicare A, this would be all days from 1 to 100, skipping dates that resident is out on transfer."),
		System.ComponentModel.Browsable(false)]
		public System.Collections.Generic.List<DateTime> InsurancePayoutDays
		{
			// Never returns null; a list is created on first read.
			get
			{
				if (mlstPayoutDays == null)
					mlstPayoutDays = new List<DateTime>();
					
				return mlstPayoutDays;
			}
			set { mlstPayoutDays = value; }
		}

		[System.ComponentModel.Category("Gantt Dates"),
		System.ComponentModel.Description("")]
		public DateTime AdmittanceDate
		{
			get { return mdtAdmittance; }
			set { mdtAdmittance = value; }
		}

		[System.ComponentModel.Category("Gantt Dates"),
		System.ComponentModel.Description("Optional dates that MDS assessments will occur. If this property is populated, the bar will display the events."),
		System.ComponentModel.Browsable(false)]
		public List<MDSEvent> MDSEvents
		{
			get
			{
				if (mlstMDSEvents == null)
					mlstMDSEvents = new List<MDSEvent>();

				return mlstMDSEvents;
			}
			set { mlstMDSEvents = value; }
		}

		public bool IsOngoing
		{
			get { return mblnIsOngoing; }
			set { mblnIsOngoing = value; }
		}
		#endregion

		#region Constructors
		public InsuranceGantt()
		{
			Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point);
			DoubleBuffered = true;
			
			mimgEnd = Velreto.Client.Common.Properties.Resources.gantt_end;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Dropping both lists makes the next paint show the "Click to load timeline..." prompt and
		/// clear the loaded flag.
		/// </summary>
		public void Reset()
		{
			if (mlstPayoutDays != null)
				mlstPayoutDays.Clear();
			mlstPayoutDays = null;
			
			if (mlstMDSEvents != null)
				mlstMDSEvents.Clear();
			mlstMDSEvents = null;

			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

			// Reset the collection of bars on every paint
			mBars.Clear();
			
			//Rendering setup
			int x = 0;
			// The slanted date labels are drawn above this line, from y = 0.
			int top = 35;
			int barTop = top + 2;
			int ganttLeft = 7;
			int m_x = ganttLeft;
						
			//This is all used for the graph itself
			int daysCounted = 0;
			GanttBar gb = new GanttBar();
			int barLeft = m_x;
			Font f;
			
			if (DesignMode)
			{
				//Simply render the example chart if in design mode
				LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, barTop, DAY_PIXEL_WIDTH, GANTT_BAR_HEIGHT), mBarTopColor, mBarBottomColor, LinearGradientMode.Vertical);
				
				e.Graphics.FillRectangle(brush, new Rectangle(m_x, barTop, Width - this.mimgEnd.Width, GANTT_BAR_HEIGHT));
				e.Graphics.DrawImage(this.mimgEnd, new Point(0, top));
				e.Graphics.DrawImage(this.mimgEnd, new Point(Width - this.mimgEnd.Width, top));
				return;
			}

			//Draw text outline onto graph
			f = new Font("Verdana", 7.5f, FontStyle.Regular);

			// An empty or null list shows the prompt and marks the chart unloaded, so the next
			// click asks for data again.
			if (mlstPayoutDays == null || mlstPayoutDays.Count == 0)
			{
				ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, mBorderColor, ButtonBorderStyle.Solid);
				e.Graphics.DrawString("Click to load timeline...", new Font(f, FontStyle.Bold), Brushes.Black, ganttLeft, 10);
				//Assume that loadchart has not been called - this is a virgin btn not loaded
				mblnIsLoaded = false;
				return;
			}
			
			//Make sure we're actually doing stuff, if VELLABEX days are not
			//present, then we don't want to do anything
			if (mlstPayoutDays.Count > 0)
			{
				DateTime admittance = mdtAdmittance;
				if (admittance == DateTime.MinValue)
					admittance = mlstPayoutDays[0];

				Bitmap bmp;

				MDSEvent tMDS;
				Color borderColor = mBorderColor;

				//Set up the first label, indicating the first day
				DateTime ptrDate = mlstPayoutDays[0];

				DateTime curDate = mlstPayoutDays[0];
				bmp = this.GetSlantText(curDate.ToString(DATE_FORMAT), f);
				e.Graphics.DrawImage(bmp, new Point(ganttLeft - 6, x));
				bmp.Dispose();

				// Assumes the payout days are sorted ascending; a date earlier than its
				// predecessor never counts as a gap.
				for (int i = 0; i < mlstPayoutDays.Count; i++)
				{
					//Have to use ptrdate in the case that we're on the first date that has been jumped
					curDate = mlstPayoutDays[i];
					// A gap exists when two listed days are more than one day apart, e.g. 3/5 then
					// 3/9.
					if (curDate.Subtract(ptrDate).Days > 1)
					{
						//Render end bar - we have a gap between days here
						curDate = ptrDate.AddDays(1);

						// A gap of exactly one missing day gets one label and 12 pixels of space;
						// longer gaps get labels for the first missing day and the resumed day and
						// 24 pixels.
						if (curDate.CompareTo(mlstPayoutDays[i].AddDays(-1)) == 0)
						{
							curDate = ptrDate.AddDays(1);
							bmp = this.GetSlantText(curDate.ToString(DATE_FORMAT), f);
							e.Graphics.DrawImage(bmp, new Point(m_x, x));
							bmp.Dispose();
							
							m_x += DAY_PIXEL_WIDTH * 2;
						}
						else
						{
							curDate = ptrDate.AddDays(1);
							bmp = this.GetSlantText(curDate.ToString(DATE_FORMAT), f);
							e.Graphics.DrawImage(bmp, new Point(m_x-6, x));
							bmp.Dispose();

							curDate = mlstPayoutDays[i];
							curDate = curDate.AddDays(-1);

							curDate = curDate.AddDays(1);
							bmp = this.GetSlantText(curDate.ToString(DATE_FORMAT), f);
							e.Graphics.DrawImage(bmp, new Point(m_x + 18, x));
							bmp.Dispose();
						
							m_x += DAY_PIXEL_WIDTH * 4;
						}

						// The bar just ended spans daysCounted days from barLeft; its end date is
						// the last day before the gap.
						Rectangle r = new Rectangle(barLeft, barTop, daysCounted * DAY_PIXEL_WIDTH, GANTT_BAR_HEIGHT);

						gb.Dimensions = r;
						gb.EndDate = ptrDate;
						mBars.Add(gb);

						borderColor = IsMouseInRectangle(r) ? Color.Orange : mBorderColor;

						ControlPaint.DrawBorder(e.Graphics, r, borderColor, ButtonBorderStyle.Solid);

						daysCounted = 0;
						barLeft = m_x;
						gb = new GanttBar();
					}

					if (gb.BeginDate == DateTime.MinValue)
						gb.BeginDate = mlstPayoutDays[i];

					// Days before admittance are drawn grey and skip MDS and admit markers.
					if (mlstPayoutDays[i] < admittance)
					{
						LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, barTop, DAY_PIXEL_WIDTH, GANTT_BAR_HEIGHT), mGreyBarTopColor, mGreyBarBottomColor, LinearGradientMode.Vertical);
						e.Graphics.FillRectangle(brush, new Rectangle(m_x, barTop, DAY_PIXEL_WIDTH, GANTT_BAR_HEIGHT));
					}
					else
					{
						// An assessment day is filled with its status colour instead of the
						// gradient and is recorded on the current bar.
						if (IsMDSEventDate(mlstPayoutDays[i], out tMDS))
						{
							e.Graphics.DrawString(tMDS.Description, f, Brushes.Black, m_x - 2, barTop + GANTT_BAR_HEIGHT);
							e.Graphics.DrawString(mlstPayoutDays[i].ToString(DATE_FORMAT), f, Brushes.Gray, m_x - 2, barTop + GANTT_BAR_HEIGHT + 13);

							//Render the ARD bar
							e.Graphics.FillRectangle(tMDS.ARDColor, m_x, barTop, DAY_PIXEL_WIDTH, GANTT_BAR_HEIGHT);
							gb.MDSEvents.Add(tMDS);
						}
						else if (mlstPayoutDays[i] < DateTime.Today)
						{
							LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, barTop, DAY_PIXEL_WIDTH, GANTT_BAR_HEIGHT), mBarTopColor, mBarBottomColor, LinearGradientMode.Vertical);
							e.Graphics.FillRectangle(brush, new Rectangle(m_x, barTop, DAY_PIXEL_WIDTH, GANTT_BAR_HEIGHT));
						}
						else
						{
							LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, barTop, DAY_PIXEL_WIDTH, GANTT_BAR_HEIGHT), mFutureTopColor, mFutureBottomColor, LinearGradientMode.Vertical);
							e.Graphics.FillRectangle(brush, new Rectangle(m_x, barTop, DAY_PIXEL_WIDTH, GANTT_BAR_HEIGHT));
						}
					
						// The admit marker is skipped on the first day, where the bar's own start
						// already shows it.
						if (mlstPayoutDays[i] == admittance && i != 0)
						{
							//Drawn after the MDS event day so that the text does not disappear
							//behind the ARD bar (if a schedule for that day exists)
							e.Graphics.DrawString("Admit", f, Brushes.Gray, m_x - 12, barTop + GANTT_BAR_HEIGHT);
							e.Graphics.DrawString(admittance.ToString(DATE_FORMAT), f, Brushes.Gray, m_x - 12, barTop + GANTT_BAR_HEIGHT + 13);
							
							//Draw a little pen next to the grey bar and mark admittance
							e.Graphics.FillRectangle(new Pen(mBorderColor, 1).Brush, m_x, barTop, 1, GANTT_BAR_HEIGHT);
						}
					}

					//Count up the days we've made since the last label
					daysCounted++;

					//Jump x forward
					m_x += DAY_PIXEL_WIDTH;

					// Remembered so the next iteration can detect a gap.
					ptrDate = mlstPayoutDays[i];

					//If the end has been reached, close the bar
					if (i == mlstPayoutDays.Count - 1)
					{
						Rectangle r = new Rectangle(barLeft, barTop, daysCounted * DAY_PIXEL_WIDTH, GANTT_BAR_HEIGHT);

						gb.Dimensions = r;
						gb.EndDate = ptrDate;
						mBars.Add(gb);

						borderColor = IsMouseInRectangle(r) ? Color.Orange : mBorderColor;

						ControlPaint.DrawBorder(e.Graphics, r, borderColor, ButtonBorderStyle.Solid);
					}
				}

				//Write final day marker
				if (mblnIsOngoing)
				{
					e.Graphics.DrawString("(ongoing...)", f, Brushes.DimGray, m_x - 30, top - f.Size - 10);
				}
				else
				{
					curDate = mlstPayoutDays[mlstPayoutDays.Count - 1];
					bmp = this.GetSlantText(curDate.ToString(DATE_FORMAT), f);
					e.Graphics.DrawImage(bmp, new Point(m_x - 6, x));
					bmp.Dispose();

					//Write concluding 'end' endcap
					e.Graphics.DrawImage(mimgEnd, new Point(m_x - mimgEnd.Width / 2, top));
				}
				//Write beginning 'end' endcap
				e.Graphics.DrawImage(mimgEnd, new Point(0, top));

				//Set loaded flag so we can render mousemove, only if days are present
				mblnIsLoaded = true;
			}
		}

		/// <summary>
		/// Returns a 30x35 bitmap with the text rotated 60 degrees counter-clockwise; the caller
		/// must dispose it.
		/// </summary>
		private Bitmap GetSlantText(string pText, Font pFont)
		{
			Bitmap bmp = new Bitmap(30, 35);
			Graphics g = Graphics.FromImage(bmp);
			
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			Point[] ps = {new Point(0, 29),
						  new Point(0, 35),
						  new Point(30, 35),
						  new Point(30, 0),
						  new Point(14, 0)};

			g.FillPolygon(Brushes.White, ps);

			//Counter-clockwise, mirrored
			g.TranslateTransform(0, 30);
			g.RotateTransform(-60);
			g.DrawString(pText, pFont, Brushes.Gray, 0, 0);

			g.Dispose();

			return bmp;
		}

		/// <summary>
		/// Only the entry into a bar and the exit from a bar invalidate, so the orange hover border
		/// is redrawn without repainting on every move.
		/// </summary>
		protected override void  OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (mblnIsLoaded)
			{
				// With no BarClicked subscriber there is no hover feedback at all.
				if (BarClicked == null)
					return;

				mMouseLocation = e.Location;
				//Go through all bars, see if one is in this location. Toggle cursor based on ref
				//to the bar we're looking at
				foreach (GanttBar gb in mBars)
				{
					if (IsMouseInRectangle(gb.Dimensions))
					{
						Cursor.Current = Cursors.Hand;

						//If we are still on the SAME bar now, stop fooling around
						if (mCurrentMouseOverBar == gb)
							return;

						// Moving directly from one bar to another switches the hovered bar and
						// redraws both.
						if (mCurrentMouseOverBar != null)
							Invalidate(mCurrentMouseOverBar.Dimensions);
						mCurrentMouseOverBar = gb;
						Invalidate(gb.Dimensions);

						return;
					}
				}

				//If we didn't return above, this means we weren't on a bar, change back to normal
				//so we can see the nice colors again
				if (mCurrentMouseOverBar != null)
				{
					Invalidate(mCurrentMouseOverBar.Dimensions);
					
					Cursor.Current = Cursors.Default;
					mCurrentMouseOverBar = null;
				}
			}
			else
				Cursor.Current = Cursors.Hand;
		}

		/// <summary>
		/// A click only reaches BarClicked when MouseMove has already marked a bar as hovered.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			if (mblnIsLoaded)
			{
				//If no mousemove invalidated the bar, or we have no BarClicked event set, 
				//return here - the user misclicked
				if (mCurrentMouseOverBar == null)
					return;

				//Foor safety, do a double check to make sure the mouse is on the last known bar, since MouseMove
				//keeps track of this
				if (mCurrentMouseOverBar.Dimensions.Contains(mMouseLocation))
				{
					if (BarClicked != null)
						BarClicked(mCurrentMouseOverBar);
				}
			}

			//Chart not loaded, so use this as a trigger
			else
			{
				//Raise the event so we can load the chart
				if (LoadChart != null)
				{
					// Repaints so the newly loaded days are drawn and the loaded flag set.
					LoadChart(this, new EventArgs());
					Invalidate();
				}
			}
		}

		private bool IsMouseInRectangle(Rectangle pRect)
		{
			return pRect.Contains(mMouseLocation);
		}

		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			Invalidate();
		}

		/// <summary>
		/// Returns true if the pdtARDToFind matches an MDSEvent's ARD.
		/// If true, the MDSEvent is set to the out parameter
		/// </summary>
		/// <param name="pdtARDToFind"></param>
		/// <param name="pFoundEvent"></param>
		/// <returns></returns>
		private bool IsMDSEventDate(DateTime pdtARDToFind, out MDSEvent pFoundEvent)
		{
			pFoundEvent = null;
			if (mlstMDSEvents == null)
				return false;

			// Matches on exact DateTime equality, so an ARD carrying a time part will never match
			// a payout day.
			pFoundEvent = mlstMDSEvents.Find(delegate(MDSEvent evt) {return evt.ARD == pdtARDToFind;});

			return (pFoundEvent != null);
		}
		#endregion
	}

	/// <summary>
	/// One continuous run of payout days with its screen rectangle for hit-testing.
	/// </summary>
	public class GanttBar
	{
		#region Variables
		private Rectangle mRect = new Rectangle(0, 0, 0, 0);
		private DateTime mdtBegin = DateTime.MinValue;
		private DateTime mdtEnd = DateTime.MinValue;

		private List<MDSEvent> mlstMDSEvents = null;
		#endregion

		#region Properties
		public Rectangle Dimensions
		{
			get { return mRect; }
			set { mRect = value; }
		}
		public DateTime BeginDate
		{
			get { return mdtBegin; }
			set { mdtBegin = value; }
		}
		public DateTime EndDate
		{
			get { return mdtEnd; }
			set { mdtEnd = value; }
		}
		/// <summary>
		/// Never returns null; a list is created on first read.
		/// </summary>
		public List<MDSEvent> MDSEvents
		{
			get
			{
				if (mlstMDSEvents == null)
					mlstMDSEvents = new List<MDSEvent>();

				return mlstMDSEvents;
			}
		}
		#endregion
		#region Constructors
		public GanttBar()
		{

		}
		public GanttBar(Rectangle pRect, DateTime pBegin, DateTime pEnd)
		{
			mRect = pRect;
			mdtBegin = pBegin;
			mdtEnd = pEnd;
		}
		#endregion
	}

	[Serializable]
	public class MDSEvent
	{
		public enum AssessmentStatus {Incomplete, InProgress, Complete, Submitted};
		private bool mblnIsVELLABEX = false;
		private string mstrDescription = String.Empty;
		private DateTime mdtARD = DateTime.MinValue;
		private DateTime mdtWindowOpen = DateTime.MinValue;
		private DateTime mdtWindowClose = DateTime.MinValue;
		private AssessmentStatus mAssessmentStatus;
		private bool mblnCanCombine = false;
		#region Properties
		public bool IsVELLABEX
		{
			get { return mblnIsVELLABEX; }
			set { mblnIsVELLABEX = value; }
		}
		public string Description
		{
			get { return mstrDescription; }
			set { mstrDescription = value; }
		}
		public DateTime ARD
		{
			get { return mdtARD; }
			set { mdtARD = value; }
		}
		public DateTime WindowOpen
		{
			get { return mdtWindowOpen; }
			set { mdtWindowOpen = value; }
		}
		public DateTime WindowClose
		{
			get { return mdtWindowClose; }
			set { mdtWindowClose = value; }
		}
		public AssessmentStatus Status
		{
			get { return mAssessmentStatus; }
			set { mAssessmentStatus = value; }
		}
		public bool CanCombine
		{
			get { return mblnCanCombine; }
			set { mblnCanCombine = value; }
		}
		/// <summary>
		/// Complete, Submitted and any other status share the same green.
		/// </summary>
		public System.Drawing.Brush ARDColor
		{ 
			get 
			{ 
				switch (this.Status)
				{
					case AssessmentStatus.Incomplete:
						return System.Drawing.Brushes.OrangeRed;
					case AssessmentStatus.InProgress:
						return System.Drawing.Brushes.DodgerBlue;
					case AssessmentStatus.Complete:
						return System.Drawing.Brushes.ForestGreen;
					case AssessmentStatus.Submitted:
						return Brushes.ForestGreen;
					default:
						return System.Drawing.Brushes.ForestGreen; 
				}
			
			}
		}
		#endregion
		#region Constructors
		public MDSEvent(bool pIsVELLABEX, string pDescription, DateTime pARD, DateTime pWindowOpen, DateTime pWindowClose, AssessmentStatus pAssessmentStatus, bool pCanCombine)
		{
			mblnIsVELLABEX = pIsVELLABEX;
			mstrDescription = pDescription;
			mdtARD = pARD;
			mdtWindowOpen = pWindowOpen;
			mdtWindowClose = pWindowClose;
			mAssessmentStatus = pAssessmentStatus;
			mblnCanCombine = pCanCombine;
		}
		#endregion
	}
}
