using System;
using System.Data;
using System.Net;

namespace Velreto.Client.Common
{
	/// <summary>
	/// Helpers every part shares: time zone conversion of dates and data sets, the headers of each
	/// web service request, and ages.
	/// Time zones are named "local" (this machine), "server" (ServerTimeZone), "facility" (the
	/// logged-in SecurityContext's TimeZone, or the server's when it has none) or by a system time
	/// zone id ("Eastern Standard Time", "America/New_York", or short "Eastern"). A name that is none of these leaves
	/// dates unchanged.
	/// </summary>
	public static partial class CommonFunctions
	{
		/// <summary>
		/// The zone the server keeps its dates in.
		/// </summary>
		public static string ServerTimeZone
		{
			get { return "Eastern Standard Time"; }
		}

		// Windows zone ids that a machine with only IANA ids (Mono on Linux) may not know.
		private static readonly string[,] WindowsZones = new string[,]
		{
			{ "Eastern Standard Time", "America/New_York" },
			{ "Central Standard Time", "America/Chicago" },
			{ "Mountain Standard Time", "America/Denver" },
			{ "US Mountain Standard Time", "America/Phoenix" },
			{ "Pacific Standard Time", "America/Los_Angeles" },
			{ "Alaskan Standard Time", "America/Anchorage" },
			{ "Hawaiian Standard Time", "Pacific/Honolulu" },
			{ "Atlantic Standard Time", "America/Halifax" },
			{ "US Eastern Standard Time", "America/Indiana/Indianapolis" }
		};

		private static TimeZoneInfo FindZone(string Name)
		{
			if (Name == null || Name.Trim().Length == 0)
			{
				return null;
			}
			switch (Name.ToLower())
			{
				case "local":
					return TimeZoneInfo.Local;
				case "server":
					return FindZone(ServerTimeZone);
				case "facility":
					SecurityContext context = Cache.GetCacheObject<SecurityContext>("SecurityContext");
					if (context != null && context.TimeZone.Length > 0)
					{
						return FindZone(context.TimeZone);
					}
					return FindZone(ServerTimeZone);
			}
			try
			{
				return TimeZoneInfo.FindSystemTimeZoneById(Name);
			}
			catch (Exception)
			{
				if (!Name.EndsWith(" Time", StringComparison.OrdinalIgnoreCase))
				{
					// A short name such as "Eastern" stands for its standard zone.
					return FindZone(Name + " Standard Time");
				}
				for (int i = 0; i < WindowsZones.GetLength(0); i++)
				{
					if (string.Equals(WindowsZones[i, 0], Name, StringComparison.OrdinalIgnoreCase))
					{
						try
						{
							return TimeZoneInfo.FindSystemTimeZoneById(WindowsZones[i, 1]);
						}
						catch (Exception)
						{
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The same moment read on the clock of zone ToZone, for Date read on the clock of FromZone.
		/// DateTime.MinValue and MaxValue stay as they are.
		/// </summary>
		public static DateTime TZConvertDate(DateTime Date, string FromZone, string ToZone)
		{
			if (Date == DateTime.MinValue || Date == DateTime.MaxValue)
			{
				return Date;
			}
			TimeZoneInfo from = FindZone(FromZone);
			TimeZoneInfo to = FindZone(ToZone);
			if (from == null || to == null || from.Id == to.Id)
			{
				return DateTime.SpecifyKind(Date, DateTimeKind.Unspecified);
			}
			DateTime unspecified = DateTime.SpecifyKind(Date, DateTimeKind.Unspecified);
			if (from.IsInvalidTime(unspecified))
			{
				// The hour skipped when clocks go forward: read it as the hour after.
				unspecified = unspecified.AddHours(1);
			}
			return DateTime.SpecifyKind(TimeZoneInfo.ConvertTime(unspecified, from, to), DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Converts every DateTime column of every table from FromZone to ToZone, and marks the
		/// columns so the values travel to and from the web services as they are (no shift by the
		/// zone of the machine). "server" to "server" changes no value; it only marks the columns.
		/// </summary>
		public static void TZProcessDataSet(DataSet Data, string FromZone, string ToZone)
		{
			TZProcessDataSet(Data, FromZone, ToZone, null, null);
		}

		/// <summary>
		/// As above, but when Columns names any column, only the named columns are converted.
		/// </summary>
		public static void TZProcessDataSet(DataSet Data, string FromZone, string ToZone, string[] Columns)
		{
			TZProcessDataSet(Data, FromZone, ToZone, Columns, null);
		}

		/// <summary>
		/// As above; DateColumns (such as DOB) hold calendar dates, not moments: they are marked but
		/// never shifted, so a birth date stays the same day in every zone.
		/// </summary>
		public static void TZProcessDataSet(DataSet Data, string FromZone, string ToZone, string[] Columns, string[] DateColumns)
		{
			if (Data == null)
			{
				return;
			}
			foreach (DataTable table in Data.Tables)
			{
				foreach (DataColumn column in table.Columns)
				{
					if (column.DataType != typeof(DateTime))
					{
						continue;
					}
					if (column.DateTimeMode == DataSetDateTime.UnspecifiedLocal || (column.DateTimeMode == DataSetDateTime.Local && table.Rows.Count == 0))
					{
						column.DateTimeMode = DataSetDateTime.Unspecified;
					}
					if (Contains(DateColumns, column.ColumnName))
					{
						continue;
					}
					if (Columns != null && Columns.Length > 0 && !Contains(Columns, column.ColumnName))
					{
						continue;
					}
					bool readOnly = column.ReadOnly;
					column.ReadOnly = false;
					foreach (DataRow row in table.Rows)
					{
						if (row.RowState != DataRowState.Deleted && row[column] != DBNull.Value)
						{
							row[column] = TZConvertDate((DateTime)row[column], FromZone, ToZone);
						}
					}
					column.ReadOnly = readOnly;
				}
			}
		}

		private static bool Contains(string[] Names, string Name)
		{
			if (Names == null)
			{
				return false;
			}
			foreach (string n in Names)
			{
				if (string.Equals(n, Name, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Every web service request accepts a compressed answer.
		/// </summary>
		public static WebRequest AddHeaders(HttpWebRequest Request)
		{
			if (Request != null)
			{
				Request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
			}
			return Request;
		}

		/// <summary>
		/// Whole years from BirthDate to AsOf: the age goes up on the birthday (on 1 March in
		/// years without 29 February for someone born on it).
		/// </summary>
		public static int GetAge(DateTime BirthDate, DateTime AsOf)
		{
			int age = AsOf.Year - BirthDate.Year;
			if (AsOf.Month < BirthDate.Month || (AsOf.Month == BirthDate.Month && AsOf.Day < BirthDate.Day))
			{
				age--;
			}
			return age;
		}
	}
}
