/*
 * Holds a task's recurrence rule, converts it to and from a RecurrencePattern XML string,
 * describes it in English and expands it into concrete date-times. LoadRecurrence fills the fields
 * from XML and GetRecurrence writes them back. GetOccurrences does the expansion, and
 * GetNumOccurrences, GetNextOccurrence and GetMissedAppointment call it with different windows.
 * Every expansion method reads the instance fields, so the pattern must be loaded or set first,
 * and the three-argument GetOccurrences overwrites it. CheckRecurChanges loads a second instance
 * from stored XML and compares it with this one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Velreto.Client.EMR
{
	/// <summary>
	/// Summary description for TaskRecurrence.
	/// </summary>
	public class TaskRecurrence
	{
		/// <summary>
		/// Selects the pattern: 0 every Interval days, 1 every weekday, 2 day DayOfMonth every
		/// Interval months, 3 the Instance-th masked weekday every Interval months, 4 masked
		/// weekdays every Interval weeks, 5 yearly on MonthOfYear and DayOfMonth, 6 yearly
		/// Instance-th masked weekday of MonthOfYear; any other value describes nothing and yields
		/// no occurrences.
		/// </summary>
		private int mRecurrenceType = 0;
		private int mDayOfMonth = 0;
		/// <summary>
		/// One bit per weekday: 1 Sunday, 2 Monday, 4 Tuesday, 8 Wednesday, 16 Thursday, 32 Friday,
		/// 64 Saturday; types 3 and 6 expect exactly one bit.
		/// </summary>
		private int mDayOfWeekMask = 0;
		private int mInstance = 0;
		private int mInterval = 0;
		private int mMonthOfYear = 0;
		/// <summary>
		/// When Occurrences is positive it caps the count, which is measured from the pattern
		/// start; zero or less means no count limit.
		/// </summary>
		private bool mNoEndDate = true;
		private int mOccurrences = 0;
		/// <summary>
		/// Defaults come from the clock at construction; expansion uses only the date part,
		/// combined with StartTime's hour and minute.
		/// </summary>
		private DateTime mPatternStartDate = System.DateTime.Now;
		private DateTime mPatternEndDate = System.DateTime.Now.AddDays(1.0);
		private DateTime mStartTime = System.DateTime.Today;
		private DateTime mEndTime = System.DateTime.Today;
		private int mDuration = 0;

		public int RecurrenceType
		{
			get
			{
				return this.mRecurrenceType;
			}
			set
			{
				this.mRecurrenceType = value;
			}
		}

		public int DayOfMonth
		{
			get
			{
				return this.mDayOfMonth;
			}
			set
			{
				this.mDayOfMonth = value;
			}
		}

		public int DayOfWeekMask
		{
			get
			{
				return this.mDayOfWeekMask;
			}
			set
			{
				this.mDayOfWeekMask = value;
			}
		}

		public int Instance
		{
			get
			{
				return this.mInstance;
			}
			set
			{
				this.mInstance = value;
			}
		}

		public int Interval
		{
			get
			{
				return this.mInterval;
			}
			set
			{
				this.mInterval = value;
			}
		}

		public int MonthOfYear
		{
			get
			{
				return this.mMonthOfYear;
			}
			set
			{
				this.mMonthOfYear = value;
			}
		}

		public int Occurrences
		{
			get
			{
				return this.mOccurrences;
			}
			set
			{
				this.mOccurrences = value;
			}
		}

		public bool NoEndDate
		{
			get
			{
				return this.mNoEndDate;
			}
			set
			{
				this.mNoEndDate = value;
			}
		}

		public DateTime PatternStartDate
		{
			get
			{
				return this.mPatternStartDate;
			}
			set
			{
				this.mPatternStartDate = value;
			}
		}

		public DateTime PatternEndDate
		{
			get
			{
				return this.mPatternEndDate;
			}
			set
			{
				this.mPatternEndDate = value;
			}
		}

		public DateTime StartTime
		{
			get
			{
				return this.mStartTime;
			}
			set
			{
				this.mStartTime = value;
			}
		}

		public DateTime EndTime
		{
			get
			{
				return this.mEndTime;
			}
			set
			{
				this.mEndTime = value;
			}
		}

		public int Duration
		{
			get
			{
				return this.mDuration;
			}
			set
			{
				this.mDuration = value;
			}
		}

		/// <summary>
		/// Builds text such as "Occurs every 2 weeks on Mon, Wed, Fri effective &lt;start date&gt;
		/// at 09:00 AM, 5 times" for type 4 with Interval 2, mask 42 and Occurrences 5.
		/// </summary>
		public string GetDescription()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("Occurs ");

			switch (mRecurrenceType)
			{
				case 0: 
					// Interval 1 gives "every 1 day"; only values above 1 add the plural.
					sb.Append("every " + mInterval.ToString() + " day" + (mInterval > 1 ? "s" : ""));
					break;
				case 1:
					sb.Append("every week day");
					break;
				case 2:
					sb.Append("day " + mDayOfMonth.ToString() + " of every " + mInterval.ToString() + " month" + (mInterval > 1 ? "s" : ""));
					break;
				case 3:
					sb.Append("the " + this.GetInstanceName() + " " + this.GetDayMaskName() + " of every " + mInterval.ToString() + " month" + (mInterval > 1 ? "s" : ""));
					break;
				case 4:
					// An Interval of 1 or less omits the week count, giving just "every Mon, Wed".
					sb.Append("every " + (mInterval > 1 ? mInterval.ToString() + " weeks on " : "") + this.GetDayMaskName());
					break;
				case 5:
					sb.Append("every " + this.GetMonthName() + " " + this.DayOfMonth.ToString());
					break;
				case 6:
					sb.Append("the " + this.GetInstanceName() + " " + this.GetDayMaskName() + " of " + this.GetMonthName());
					break;
			}
			sb.Append(" effective " + mPatternStartDate.ToString("MM/dd/yyyy"));
			// The end date is shown only when there is no occurrence count and the pattern has an
			// end date.
			if (mOccurrences <= 0 && mNoEndDate ==  false)
			{
				sb.Append(" until " + mPatternEndDate.ToString("MM/dd/yyyy"));
			}
			sb.Append(" at " + mStartTime.ToString("hh:mm tt"));
			
			if (mOccurrences > 0)
			{
				sb.Append(", " + mOccurrences.ToString() + " times");

			}
			return sb.ToString();
		}

		/// <summary>
		/// Values outside 1 to 12 give an empty string, which leaves a blank month in the type 5
		/// and 6 descriptions.
		/// </summary>
		public string GetMonthName()
		{
			string sMonthName = "";
			
			switch(mMonthOfYear)
			{
				case 1:
					sMonthName = "January";
					break;
				case 2:
					sMonthName = "February";
					break;
				case 3:
					sMonthName = "March";
					break;
				case 4:
					sMonthName = "April";
					break;
				case 5:
					sMonthName = "May";
					break;
				case 6:
					sMonthName = "June";
					break;
				case 7:
					sMonthName = "July";
					break;
				case 8:
					sMonthName = "August";
					break;
				case 9:
					sMonthName = "September";
					break;
				case 10:
					sMonthName = "October";
					break;
				case 11:
					sMonthName = "November";
					break;
				case 12:
					sMonthName = "December";
					break;

			}
			return sMonthName;
		}

		/// <summary>
		/// A value of 5 reads as "last", and anything outside 1 to 5 gives an empty string.
		/// </summary>
		public string GetInstanceName()
		{
			string sInstanceName = "";
			
			switch(mInstance)
			{
				case 1:
					sInstanceName = "first";
					break;
				case 2:
					sInstanceName = "second";
					break;
				case 3:
					sInstanceName = "third";
					break;
				case 4:
					sInstanceName = "fourth";
					break;
				case 5:
					sInstanceName = "last";
					break;
			}
			return sInstanceName;
		}


		/// <summary>
		/// Lists the masked days starting from Sunday; for example, mask 65 gives "Sun, Sat", mask
		/// 2 gives "Mon" and mask 0 gives an empty string.
		/// </summary>
		public string GetDayMaskName()
		{

			StringBuilder sb = new StringBuilder();

			if ((mDayOfWeekMask & 1) == 1)
			{
				sb.Append("Sun, ");
			}
			if ((mDayOfWeekMask & 2) == 2)
			{
				sb.Append("Mon, ");
			}
			if ((mDayOfWeekMask & 4) == 4)
			{
				sb.Append("Tue, ");
			}
			if ((mDayOfWeekMask & 8) == 8)
			{
				sb.Append("Wed, ");
			}
			if ((mDayOfWeekMask & 16) == 16)
			{
				sb.Append("Thu, ");
			}
			if ((mDayOfWeekMask & 32) == 32)
			{
				sb.Append("Fri, ");
			}
			if ((mDayOfWeekMask & 64) == 64)
			{
				sb.Append("Sat");
			}

			// Every day except Saturday is appended with ", ", so the trim removes the separator
			// left after the last day.
			return sb.ToString().TrimEnd(new char[]{',',' '});
		}


		/// <summary>
		/// An empty string returns with the fields unchanged. The first eleven elements must be
		/// present and parseable, or the null node or parse error propagates; only EndTime and
		/// Duration have fallbacks.
		/// </summary>
		public void LoadRecurrence(string RecurrencePattern)
		{
			if (RecurrencePattern.Length == 0)
			{
				return;
			}
			XmlDocument doc = new XmlDocument();
			// With a null resolver, LoadXml does not fetch external resources that the document
			// references.
			doc.XmlResolver = null;
			doc.LoadXml(RecurrencePattern);

			mRecurrenceType = System.Convert.ToInt32(doc.SelectSingleNode("RecurrencePattern/RecurrenceType/text()").Value.ToString());
			mDayOfMonth = System.Convert.ToInt32(doc.SelectSingleNode("RecurrencePattern/DayOfMonth/text()").Value.ToString());
			mDayOfWeekMask = System.Convert.ToInt32(doc.SelectSingleNode("RecurrencePattern/DayOfWeekMask/text()").Value.ToString());
			mInstance = System.Convert.ToInt32(doc.SelectSingleNode("RecurrencePattern/Instance/text()").Value.ToString());
			mInterval = System.Convert.ToInt32(doc.SelectSingleNode("RecurrencePattern/Interval/text()").Value.ToString());
			mMonthOfYear = System.Convert.ToInt32(doc.SelectSingleNode("RecurrencePattern/MonthOfYear/text()").Value.ToString());
			// The value is lowercased before comparison, so the "True" or "False" written by
			// bool.ToString reads back correctly.
			mNoEndDate = (doc.SelectSingleNode("RecurrencePattern/NoEndDate/text()").Value.ToString().ToLower() == "true" ? true : false);
			// The element is spelled Occurences both here and in GetRecurrence, and the two must
			// stay identical for the count to round-trip.
			mOccurrences = System.Convert.ToInt32(doc.SelectSingleNode("RecurrencePattern/Occurences/text()").Value.ToString());
			// Dates are parsed with the current culture, matching the culture-formatted
			// DateTime.ToString output that GetRecurrence writes.
			mPatternStartDate = System.DateTime.Parse(doc.SelectSingleNode("RecurrencePattern/PatternStartDate/text()").Value.ToString());
			mPatternEndDate = System.DateTime.Parse(doc.SelectSingleNode("RecurrencePattern/PatternEndDate/text()").Value.ToString());
			mStartTime = System.DateTime.Parse(doc.SelectSingleNode("RecurrencePattern/StartTime/text()").Value.ToString());
			// When EndTime is missing, SelectSingleNode returns null and the catch uses StartTime
			// plus 59 minutes; GetRecurrence writes no EndTime, so its own output always takes
			// this path.
			try
			{
				mEndTime = System.DateTime.Parse(doc.SelectSingleNode("RecurrencePattern/EndTime/text()").Value.ToString());
			}
			catch
			{
				mEndTime = System.DateTime.Parse(doc.SelectSingleNode("RecurrencePattern/StartTime/text()").Value.ToString());
				mEndTime = mEndTime.AddMinutes(59);
			}

			try
			{
				// Divides the stored integer by 600000000 with truncation, so 36000000000 gives
				// 60; a missing or non-numeric element falls back to 59, and GetRecurrence writes
				// no Duration.
				mDuration = System.Convert.ToInt32(System.Convert.ToInt64(doc.SelectSingleNode("RecurrencePattern/Duration/text()").Value.ToString()) / 600000000);
			}
			catch
			{
				mDuration = 59;
			}	

		}

		/// <summary>
		/// Determines if the recurrence has changed.
		/// Returns 0 if the change does not change the number of administrations left.
		/// Returns 1 if the recurrence pattern itself has changed.
		/// Returns 2 if the change lessens the number of administrations left.
		/// </summary>
		public int CheckRecurChanges(string ExistingRecurrence, int NumberOfAdministrations, DateTime LastAdminDate)
		{
			bool bSame = true;
			int iChanged = 0;
			
			// An empty ExistingRecurrence leaves OldState at its construction defaults, which are
			// then used for the comparison.
			TaskRecurrence OldState = new TaskRecurrence();
			OldState.LoadRecurrence(ExistingRecurrence);

			bSame = (this.mRecurrenceType == OldState.mRecurrenceType);
            if (bSame) { bSame = (this.mDayOfWeekMask == OldState.DayOfWeekMask); }
			if (bSame) { bSame = (this.mInstance == OldState.Instance); }
			if (bSame) { bSame = (this.mDayOfMonth == OldState.DayOfMonth); }
			if (bSame) { bSame = (this.mInterval == OldState.Interval); }
			if (bSame) { bSame = (this.mMonthOfYear == OldState.MonthOfYear); }
			// The start date is compared by calendar day and the start time by hour and minute
			// only.
			if (bSame) { bSame = (this.mPatternStartDate.ToString("MM/dd/yyyy") == OldState.PatternStartDate.ToString("MM/dd/yyyy")); }
			if (bSame) { bSame = (this.mStartTime.ToString("HHmm") == OldState.StartTime.ToString("HHmm")); }

			// A difference in any pattern field returns 1 and skips the administration checks;
			// Occurrences, NoEndDate and PatternEndDate are not part of this comparison.
			if(!bSame)
				iChanged = 1;

			if (iChanged == 0)
			{
				//Begin: Number of Administrations Cannot Be Lessened
				if (mOccurrences != OldState.Occurrences)
				{
					// Returns 2 when the new count is positive, either lower than the old count or
					// replacing an unlimited one, and below NumberOfAdministrations; for example,
					// old 10 and new 5 with 6 administrations gives 2, but with 4 administrations
					// gives 0.
					if (((mOccurrences > 0) && (mOccurrences < OldState.Occurrences || OldState.Occurrences <= 0)))
					{
						if (mOccurrences < NumberOfAdministrations)
						{
							iChanged = 2;
						}
					}
				}
				else if (DateTime.Compare(this.mPatternEndDate,OldState.PatternEndDate) != 0 )
				{
					// This is reached only when the counts are equal: the new end date is extended
					// to 11:59:59 PM of its day, and the result is 2 if that falls at or before
					// LastAdminDate.
					if (DateTime.Compare(DateTime.Parse(this.mPatternEndDate.ToString("MM/dd/yyyy") + " 11:59:59 PM"), LastAdminDate) <= 0)
					{
						iChanged = 2;
					}
				}
				//End: Number of Administrations Cannot Be Lessened
			}
			return iChanged;
		}

		/// <summary>
		/// Writes the XML that LoadRecurrence reads, with culture-formatted dates; it adds a
		/// Description element that LoadRecurrence ignores and omits EndTime and Duration.
		/// </summary>
		public string GetRecurrence()
		{
			StringBuilder sb = new StringBuilder();
			
			sb.Append("<RecurrencePattern>");
			sb.Append("<RecurrenceType>" + mRecurrenceType.ToString() + "</RecurrenceType>");
			sb.Append("<DayOfMonth>" + mDayOfMonth.ToString() + "</DayOfMonth>");
			sb.Append("<DayOfWeekMask>" + mDayOfWeekMask.ToString() + "</DayOfWeekMask>");
			sb.Append("<Instance>" + mInstance.ToString() + "</Instance>");
			sb.Append("<Interval>" + mInterval.ToString() + "</Interval>");
			sb.Append("<MonthOfYear>" + mMonthOfYear.ToString() + "</MonthOfYear>");
			sb.Append("<NoEndDate>" + mNoEndDate.ToString() + "</NoEndDate>");
			sb.Append("<Occurences>" + mOccurrences.ToString() + "</Occurences>");
			sb.Append("<PatternStartDate>" + mPatternStartDate.ToString() + "</PatternStartDate>");
			sb.Append("<PatternEndDate>" + mPatternEndDate.ToString() + "</PatternEndDate>");
			sb.Append("<StartTime>" + mStartTime.ToString() + "</StartTime>");

			sb.Append("<Description>" + GetDescription() + "</Description>");
			sb.Append("</RecurrencePattern>");

			return sb.ToString();

		}

		/// <summary>
		/// Loads RecurrencePattern into this instance first, so later calls use that pattern.
		/// </summary>
		public List<DateTime> GetOccurrences(DateTime BeginDate, DateTime EndDate, string RecurrencePattern)
		{
			this.LoadRecurrence(RecurrencePattern);
			return this.GetOccurrences(BeginDate, EndDate);
		}

		/// <summary>
		/// Widens the window from BeginDate one day at a time until it holds more than
		/// NumOccurrences entries, so the returned list has at least NumOccurrences + 1 items.
		/// </summary>
		public List<DateTime> GetNumOccurrences(DateTime BeginDate, int NumOccurrences)
		{
			double dDays = 1.0;
			while (this.GetOccurrences(BeginDate, BeginDate.AddDays(dDays)).Count <= NumOccurrences)
			{
				dDays++;
			}
			return this.GetOccurrences(BeginDate, BeginDate.AddDays(dDays));
		}

		/// <summary>
		/// Keeps dtDate's calendar day and takes StartTime's hour and minute, so a date at 3:17 PM
		/// with StartTime 08:30 becomes that date at 08:30.
		/// </summary>
		private DateTime GetTaskDate(DateTime dtDate)
		{
			return System.DateTime.Parse(dtDate.ToString("MM/dd/yyyy") + " " + mStartTime.ToString("HH:mm"));
		}

		/// <summary>
		/// Finds the Instance-th match, within the month beginning at dtMonthStart, of the weekday
		/// selected by the mask; callers always pass the 1st, and a mask with zero or several bits
		/// counts as Sunday.
		/// </summary>
		private DateTime GetMonthlyDate(DateTime dtMonthStart)
		{
			DayOfWeek dayOfWeek = DayOfWeek.Sunday;

			switch (mDayOfWeekMask)
			{
				case 1:
					dayOfWeek = DayOfWeek.Sunday;
					break;
				case 2:
					dayOfWeek = DayOfWeek.Monday;
					break;
				case 4:
					dayOfWeek = DayOfWeek.Tuesday;
					break;
				case 8:
					dayOfWeek = DayOfWeek.Wednesday;
					break;
				case 16:
					dayOfWeek = DayOfWeek.Thursday;
					break;
				case 32:
					dayOfWeek = DayOfWeek.Friday;
					break;
				case 64:
					dayOfWeek = DayOfWeek.Saturday;
					break;
			}

			DateTime dtFound = System.DateTime.MinValue;
			int iFound = 0;
			for (DateTime dtDay = dtMonthStart; dtDay.Month == dtMonthStart.Month; dtDay = dtDay.AddDays(1.0))
			{
				if (dtDay.DayOfWeek == dayOfWeek)
				{
					dtFound = dtDay;
					iFound++;
					// The loop stops at the match for Instance 1 to 4; for 5 or any other value it
					// runs to the month's end and keeps the last match. Every weekday occurs at
					// least four times per month, so a search from the 1st never returns MinValue.
					if (iFound == mInstance && mInstance < 5)
					{
						break;
					}
				}
			}
			return dtFound;
		}

		/// <summary>
		/// Uses the same bit layout as GetDayMaskName.
		/// </summary>
		private bool CheckDayMask(DateTime dtDate)
		{
			bool bMatch = false;

			switch (dtDate.DayOfWeek)
			{
				case DayOfWeek.Sunday:
					bMatch = ((mDayOfWeekMask & 1) == 1);
					break;
				case DayOfWeek.Monday:
					bMatch = ((mDayOfWeekMask & 2) == 2);
					break;
				case DayOfWeek.Tuesday:
					bMatch = ((mDayOfWeekMask & 4) == 4);
					break;
				case DayOfWeek.Wednesday:
					bMatch = ((mDayOfWeekMask & 8) == 8);
					break;
				case DayOfWeek.Thursday:
					bMatch = ((mDayOfWeekMask & 16) == 16);
					break;
				case DayOfWeek.Friday:
					bMatch = ((mDayOfWeekMask & 32) == 32);
					break;
				case DayOfWeek.Saturday:
					bMatch = ((mDayOfWeekMask & 64) == 64);
					break;
			}
			return bMatch;
		}

		/// <summary>
		/// Returns all task occurrences between BeginDate and EndDate, sorted
		/// </summary>
		public List<DateTime> GetOccurrences(DateTime BeginDate, DateTime EndDate)
		{
			List<DateTime> occurrences = new List<DateTime>();
			// Expansion starts at the pattern start rather than BeginDate, so iCount includes
			// occurrences before the window and an Occurrences limit counts from the pattern
			// start.
			DateTime dtStart = this.GetTaskDate(mPatternStartDate);
			// Uses EndDate unless the pattern has an earlier end date, in which case it uses that
			// date at StartTime.
			DateTime dtEnd = (mNoEndDate || this.GetTaskDate(mPatternEndDate) > EndDate) ? EndDate : this.GetTaskDate(mPatternEndDate);
			DateTime dtCurrent = dtStart;
			DateTime dtPeriod;
			int iCount = 0;

			switch (mRecurrenceType)
			{
				case 0:
					// With no count and a one-day step every day matches, so the walk may jump to
					// BeginDate's day; a larger interval must step from the start to keep its
					// phase.
					if (mOccurrences <= 0 && mInterval <= 1)
					{
						dtCurrent = (dtCurrent < this.GetTaskDate(BeginDate)) ? this.GetTaskDate(BeginDate) : dtCurrent;
					}
					while (dtCurrent <= dtEnd)
					{
						iCount++;
						if (DateTime.Compare(dtCurrent, BeginDate) >= 0 && DateTime.Compare(dtCurrent, EndDate) <= 0)
						{
							occurrences.Add(dtCurrent);
						}
						if (mOccurrences > 0 && iCount >= mOccurrences)
						{
							break;
						}
						// An Interval of 0 or less steps one day.
						dtCurrent = dtCurrent.AddDays(mInterval > 0 ? mInterval : 1);
					}
					break;
				case 1:
					// Every weekday matches whatever the start, so without a count limit the walk
					// jumps straight to BeginDate's day.
					if (mOccurrences <= 0)
					{
						dtCurrent = (dtCurrent < this.GetTaskDate(BeginDate)) ? this.GetTaskDate(BeginDate) : dtCurrent;
					}
					while (dtCurrent <= dtEnd)
					{
						if (dtCurrent.DayOfWeek != DayOfWeek.Saturday && dtCurrent.DayOfWeek != DayOfWeek.Sunday)
						{
							iCount++;
							if (DateTime.Compare(dtCurrent, BeginDate) >= 0 && DateTime.Compare(dtCurrent, EndDate) <= 0)
							{
								occurrences.Add(dtCurrent);
							}
							if (mOccurrences > 0 && iCount >= mOccurrences)
							{
								break;
							}
						}
						dtCurrent = dtCurrent.AddDays(1.0);
					}
					break;
				case 2:
					dtPeriod = DateTime.Parse(dtStart.ToString("MM") + "/01/" + dtStart.ToString("yyyy"));
					dtCurrent = this.GetTaskDate(dtPeriod);
					while (dtCurrent <= dtEnd)
					{
						// Matches DayOfMonth or the month's last day, so large values clamp;
						// DayOfMonth 31 yields the 30th in April and the 28th or 29th in February.
						if (dtCurrent.Day == mDayOfMonth || dtCurrent.Month != dtCurrent.AddDays(1.0).Month)
						{
							// A match earlier than the pattern start is not counted, but the walk
							// still advances to the next period.
							if (DateTime.Compare(dtCurrent, dtStart) >= 0 && DateTime.Compare(dtCurrent, dtEnd) <= 0)
							{
								iCount++;
								if (DateTime.Compare(dtCurrent, BeginDate) >= 0 && DateTime.Compare(dtCurrent, EndDate) <= 0)
								{
									occurrences.Add(dtCurrent);
								}
								if (mOccurrences > 0 && iCount >= mOccurrences)
								{
									break;
								}
							}
							// The period stays on the 1st, so AddMonths never clamps; an Interval
							// of 0 or less steps one month.
							dtPeriod = dtPeriod.AddMonths(mInterval > 0 ? mInterval : 1);
							dtCurrent = this.GetTaskDate(dtPeriod);
						}
						else
						{
							dtCurrent = dtCurrent.AddDays(1.0);
						}
					}
					break;
				case 3:
					dtPeriod = DateTime.Parse(dtStart.ToString("MM") + "/01/" + dtStart.ToString("yyyy"));
					while (dtPeriod <= dtEnd)
					{
						// Dates outside the range from pattern start to end are skipped without
						// being counted.
						dtCurrent = this.GetTaskDate(this.GetMonthlyDate(dtPeriod));
						if (DateTime.Compare(dtCurrent, dtStart) >= 0 && DateTime.Compare(dtCurrent, dtEnd) <= 0)
						{
							iCount++;
							if (DateTime.Compare(dtCurrent, BeginDate) >= 0 && DateTime.Compare(dtCurrent, EndDate) <= 0)
							{
								occurrences.Add(dtCurrent);
							}
							if (mOccurrences > 0 && iCount >= mOccurrences)
							{
								break;
							}
						}
						dtPeriod = dtPeriod.AddMonths(mInterval > 0 ? mInterval : 1);
					}
					break;
				case 4:
					// There is no jump to BeginDate here, because both the count and the week
					// phase depend on the pattern start.
					while (dtCurrent <= dtEnd)
					{
						if (this.CheckDayMask(dtCurrent))
						{
							iCount++;
							if (DateTime.Compare(dtCurrent, BeginDate) >= 0 && DateTime.Compare(dtCurrent, EndDate) <= 0)
							{
								occurrences.Add(dtCurrent);
							}
							if (mOccurrences > 0 && iCount >= mOccurrences)
							{
								break;
							}
						}
						// Weeks run from Sunday to Saturday, and after each Saturday the walk
						// skips Interval - 1 whole weeks; with Interval 2, a Saturday is followed
						// by the Sunday eight days later.
						if (dtCurrent.DayOfWeek == DayOfWeek.Saturday && mInterval > 1)
						{
							dtCurrent = dtCurrent.AddDays(7 * (mInterval - 1));
						}
						dtCurrent = dtCurrent.AddDays(1.0);
					}
					break;
				case 5:
					// Begins on the 1st of MonthOfYear in the pattern start year and uses type 2's
					// day-or-last-day rule, so DayOfMonth 29 in February gives the 28th outside
					// leap years.
					dtPeriod = DateTime.Parse(mMonthOfYear.ToString() + "/01/" + dtStart.ToString("yyyy"));
					dtCurrent = this.GetTaskDate(dtPeriod);
					while (dtCurrent <= dtEnd)
					{
						if (dtCurrent.Day == mDayOfMonth || dtCurrent.Month != dtCurrent.AddDays(1.0).Month)
						{
							if (DateTime.Compare(dtCurrent, dtStart) >= 0 && DateTime.Compare(dtCurrent, dtEnd) <= 0)
							{
								iCount++;
								if (DateTime.Compare(dtCurrent, BeginDate) >= 0 && DateTime.Compare(dtCurrent, EndDate) <= 0)
								{
									occurrences.Add(dtCurrent);
								}
								if (mOccurrences > 0 && iCount >= mOccurrences)
								{
									break;
								}
							}
							dtPeriod = dtPeriod.AddYears(1);
							dtCurrent = this.GetTaskDate(dtPeriod);
						}
						else
						{
							dtCurrent = dtCurrent.AddDays(1.0);
						}
					}
					break;
				case 6:
					// Works like type 3 but visits MonthOfYear once per year, starting from the
					// pattern start year.
					dtPeriod = DateTime.Parse(mMonthOfYear.ToString() + "/01/" + dtStart.ToString("yyyy"));
					while (dtPeriod <= dtEnd)
					{
						dtCurrent = this.GetTaskDate(this.GetMonthlyDate(dtPeriod));
						if (DateTime.Compare(dtCurrent, dtStart) >= 0 && DateTime.Compare(dtCurrent, dtEnd) <= 0)
						{
							iCount++;
							if (DateTime.Compare(dtCurrent, BeginDate) >= 0 && DateTime.Compare(dtCurrent, EndDate) <= 0)
							{
								occurrences.Add(dtCurrent);
							}
							if (mOccurrences > 0 && iCount >= mOccurrences)
							{
								break;
							}
						}
						dtPeriod = dtPeriod.AddYears(1);
					}
					break;
			}

			// The branches already add dates in ascending order, and sorting guarantees the order
			// that GetNextOccurrence relies on when it takes the first entry.
			occurrences.Sort();
			return occurrences;
		}

		/// <summary>
		/// Returns the latest occurrence from BeginDate up to now, but only when BeginDate falls
		/// today; otherwise, or when there is no occurrence, it returns DateTime.MinValue.
		/// </summary>
		public DateTime GetMissedAppointment(DateTime BeginDate)
		{
			DateTime dtOccurrence = System.DateTime.MinValue;

			if (BeginDate.Date == System.DateTime.Today)
			{
				foreach (DateTime dtTest in GetOccurrences(BeginDate, System.DateTime.Now))
				{
					if (System.DateTime.Compare(dtTest, dtOccurrence) > 0)
					{
						dtOccurrence = dtTest;
					}
				}
			}
			return dtOccurrence;
		}

		/// <summary>
		/// Returns the next task occurrence after the BeginDate and before EndDate
		/// </summary>
		public DateTime GetNextOccurrence(DateTime BeginDate, DateTime EndDate)
		{
			DateTime dtOccurrence = System.DateTime.MinValue;
			List<DateTime> dt = this.GetOccurrences(BeginDate, EndDate);
			if (dt.Count > 0)
			{
				dtOccurrence = dt[0];
			}
			return dtOccurrence;
		}

		/// <summary>
		/// Accepts a single RecurrencePattern document or a root holding several RecurrencePattern
		/// children, and joins their start times as "h:mm tt" separated by spaces, for example
		/// "8:00 AM 8:00 PM"; start times that fail to parse are omitted.
		/// </summary>
		public static string GetSummaryDescription(string pattern)
		{
			XmlDocument summaryDoc = new XmlDocument();
			summaryDoc.XmlResolver = null;
			StringBuilder sb = new StringBuilder();
			string query = "RecurrencePattern/StartTime";
			summaryDoc.LoadXml(pattern);

			// SelectNodes runs from DocumentElement, so for a RecurrencePattern root the path must
			// be relative to that root.
			if (summaryDoc.DocumentElement.Name == "RecurrencePattern")
				query = "StartTime";

			foreach (XmlNode startTime in summaryDoc.DocumentElement.SelectNodes(query))
			{
				if (sb.Length > 0)
					sb.Append(" ");

				DateTime taskStartTime;
				if (DateTime.TryParse(startTime.InnerText, out taskStartTime))
					sb.Append(taskStartTime.ToString("h:mm tt"));
			}
			return sb.ToString();
		}
	}
}
