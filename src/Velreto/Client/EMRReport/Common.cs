/*
 * Provides shared helpers for the EMR task reports. One helper decides whether a task occurrence
 * falls after a resident's episode end or inside a transfer period. Another reads the report
 * filter XML to build a shift list, and a third tests an occurrence against that list. A fourth
 * turns round hours into clock text. Call GetFilteredShifts first, because its out flag and array
 * are the inputs to IsTaskInShiftFilter.
 */
using System;
using System.Data;
using System.Xml.Serialization;
namespace Velreto.Client.EMRReport
{
public class Common
{
#region Constants
public const string STD_DATE_FORMAT = "M/d/yy h:mm t";
// xEMRScheduleStatusID of a task occurrence, and the workflow message status of a
// transfer-cancelled task (the task completion reports test the same numbers).
public const int TASK_SCHED_STATUS_MISSED = 0;
public const int TASK_SCHED_STATUS_AUTOCANCELLED = 80;
public const int TASK_SCHED_STATUS_CANCELLED = 99;
public const int TASK_SCHED_STATUS_CANCELLEDXFER1 = -900;
// The "Task Completion" report parameter.
public const int TASK_COMPLETION_ALL = 0;
public const int TASK_COMPLETION_COMPLETE = 1;
public const int TASK_COMPLETION_INCOMPLETE = 2;
public const int TASK_COMPLETION_CANCEL = 3;
#endregion Constants


/// <summary>
/// Returns true when the episode ended at or before the occurrence. Unless
/// pblnIncludeDuringTransfer is set, it also returns true for any transfer that began by then whose
/// return BeginDate is unparseable or later. Example: transfer 1/5, return 1/8, occurrence 1/6
/// gives true.
/// </summary>
public static bool IsTaskOccurrenceDuringTransfer(DataRow prowResident, 
DateTime pdtOccurrence, DataTable ptblTaskStatus, string pstrFilter, bool pblnIncludeDuringTransfer)
{
DateTime dtEpisodeEnd;
// EpisodeEndDate is optional, so an absent column or an unparseable value skips this check.
if (prowResident.Table.Columns.Contains("EpisodeEndDate") && DateTime.TryParse(prowResident["EpisodeEndDate"].ToString(), out dtEpisodeEnd))
{
if (dtEpisodeEnd.CompareTo(pdtOccurrence) <= 0)
{
return true;
}
}
if (!pblnIncludeDuringTransfer && prowResident["ResidentTransferXml"] != DBNull.Value)
{
System.Xml.XmlDocument docXmlStatus = new System.Xml.XmlDocument();
docXmlStatus.LoadXml(prowResident["ResidentTransferXml"].ToString());
foreach(System.Xml.XmlNode xEnd in docXmlStatus.DocumentElement.ChildNodes)
{
if (Convert.ToDateTime(xEnd.Attributes["BeginDate"].Value).CompareTo(pdtOccurrence) <= 0)
{
DateTime dtStartDateTime = DateTime.MinValue;
// A missing or unparseable return date counts as a transfer that is still open.
if (!DateTime.TryParse(xEnd.FirstChild.Attributes["BeginDate"].Value, out dtStartDateTime))
{
return true;
}
if (dtStartDateTime.CompareTo(pdtOccurrence) > 0)
{
return true;
}
}
}
}
return false;
}


public static Velreto.Client.EMR.EMRTaskShift[] GetFilteredShifts(System.Xml.XmlDocument pdocFilter,DataTable ptblAllShiftRecords, out bool pblnAllShifts)
{
Velreto.Client.EMR.EMRTaskShift[] parrShifts = new Velreto.Client.EMR.EMRTaskShift[0];
// FILTER OUT BY SHIFT
pblnAllShifts = pdocFilter.SelectSingleNode("/Report/Parameter[@name='Shift']/@textvalue").Value.ToUpper() == "ALL";
if (!pblnAllShifts)
{
	// Start with all the shifts
	parrShifts =Velreto.Client.EMR.EMRTaskShift.ShiftsFromTableContents(ptblAllShiftRecords);
	foreach(Velreto.Client.EMR.EMRTaskShift shift in parrShifts)
	{
		// If the current shift has no filter param, reset its start and end times.
if(pdocFilter.SelectSingleNode("/Report/Parameter[@name='Shift' and @shift"+ shift.FacilityShiftID +"='1']")==null)
		{
			// Unselected shifts stay in the array with both times set to DateTime.MinValue.
			shift.StartTime = DateTime.MinValue;
			shift.EndTime = DateTime.MinValue;
		}
	}
}
return parrShifts;
}


public static bool IsTaskInShiftFilter(bool pblnAllShifts, Velreto.Client.EMR.EMRTaskShift[] parrShifts, DateTime pdtOccurrence)
{
return IsTaskInShiftFilter(pblnAllShifts, parrShifts, pdtOccurrence, int.MinValue);
}


public static bool IsTaskInShiftFilter(bool pblnAllShifts, Velreto.Client.EMR.EMRTaskShift[] parrShifts, DateTime pdtOccurrence, int pintFacilityID)
{
// Starts true when all shifts are selected, then ORs each shift's test. An empty array with the
// flag false gives false.
bool blnInShift = pblnAllShifts;
// otherwise we need to see if this occurrence falls within one of the selected shifts
foreach(Velreto.Client.EMR.EMRTaskShift shift in parrShifts)
{
  blnInShift |= shift.IsDateInShift(pdtOccurrence, pintFacilityID);
}
return blnInShift;
}


/// <summary>
/// Turns 24-hour values into 12-hour text, so "0,13" becomes "12:00 AM, 1:00 PM". A non-numeric
/// entry makes Convert.ToInt32 throw.
/// </summary>
public static string FormatRoundList(string Rounds)
{
string strRet = "";
string[] FormedRounds = Rounds.Split(',');
foreach (string rnd in FormedRounds)

{

if (strRet.Length > 0) strRet += ", ";

if (Convert.ToInt32(rnd) < 12)
{ if (Convert.ToInt32(rnd) == 0)  strRet += "12:00 AM";  else strRet += rnd + ":00 AM"; }

else 
{
if (Convert.ToInt32(rnd) == 12) strRet += "12:00 PM"; else  strRet += (Convert.ToInt32(rnd) - 12).ToString() + ":00 PM";}
}
return strRet;
}
}
}
