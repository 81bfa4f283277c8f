using System;
using System.Collections.Generic;
using System.Data;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// One of a facility's task shifts as the EMR reports filter by it (Common.GetFilteredShifts,
    /// Common.IsTaskInShiftFilter). Only the time of day of StartTime and EndTime counts; a shift
    /// whose end is at or before its start runs past midnight. A shift with both times cleared
    /// (DateTime.MinValue) holds no occurrence.
    /// </summary>
    public class EMRTaskShift
    {
        public int FacilityShiftID;
        public int FacilityID = int.MinValue;
        public DateTime StartTime = DateTime.MinValue;
        public DateTime EndTime = DateTime.MinValue;

        /// <summary>
        /// One shift per row of the report's shift table (FacilityShiftID, StartTime, EndTime and,
        /// where the table has it, FacilityID). A row without an end time ends where the next
        /// shift of the table begins (the last one where the first begins).
        /// </summary>
        public static EMRTaskShift[] ShiftsFromTableContents(DataTable ptblShifts)
        {
            List<EMRTaskShift> shifts = new List<EMRTaskShift>();
            foreach (DataRow row in ptblShifts.Rows)
            {
                EMRTaskShift shift = new EMRTaskShift();
                shift.FacilityShiftID = Convert.ToInt32(row["FacilityShiftID"]);
                if (ptblShifts.Columns.Contains("FacilityID") && row["FacilityID"] != DBNull.Value)
                    shift.FacilityID = Convert.ToInt32(row["FacilityID"]);
                shift.StartTime = Convert.ToDateTime(row["StartTime"]);
                if (ptblShifts.Columns.Contains("EndTime") && row["EndTime"] != DBNull.Value)
                    shift.EndTime = Convert.ToDateTime(row["EndTime"]);
                shifts.Add(shift);
            }
            for (int i = 0; i < shifts.Count; i++)
            {
                if (!ptblShifts.Columns.Contains("EndTime") || ptblShifts.Rows[i]["EndTime"] == DBNull.Value)
                    shifts[i].EndTime = shifts[(i + 1) % shifts.Count].StartTime;
            }
            return shifts.ToArray();
        }

        /// <summary>
        /// True when the time of day of pdtOccurrence falls in this shift (start included, end
        /// excluded) and, when a facility is given (not int.MinValue), the shift is that facility's.
        /// </summary>
        public bool IsDateInShift(DateTime pdtOccurrence, int pintFacilityID)
        {
            if (StartTime == DateTime.MinValue && EndTime == DateTime.MinValue)
                return false;
            if (pintFacilityID != int.MinValue && FacilityID != int.MinValue && FacilityID != pintFacilityID)
                return false;
            TimeSpan start = StartTime.TimeOfDay;
            TimeSpan end = EndTime.TimeOfDay;
            TimeSpan time = pdtOccurrence.TimeOfDay;
            if (start < end)
                return time >= start && time < end;
            return time >= start || time < end;
        }
    }
}
