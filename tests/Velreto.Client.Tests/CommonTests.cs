/*
 * Checks the shared client helpers by calling them with fixed inputs. They cover the key=value
 * settings file reader and writer, the entry formatters and checks for dates, social security
 * numbers, ZIP codes and phone numbers, time zone shifts of single values and whole data sets, and
 * age in whole years. They also cover mouse handling on the MDS timeline control. Each settings
 * test works on its own uniquely named file in the temp folder, and Dispose deletes that file
 * after the test. The timeline test paints the control onto a bitmap, then feeds it mouse events
 * through reflection, because its event handlers are non-public.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Velreto.Client.Common;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Rules of the shared Common part: the 6NApp.info settings file, the entry formatting
    /// helpers, and the time zone and age helpers every part calls.
    /// </summary>
    public class CommonTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the name gives each test instance its own file, since xUnit builds a fresh
        /// class instance for every test; the "N" format keeps dashes and braces out of the name.
        /// </summary>
        private readonly string configFile = Path.Combine(Path.GetTempPath(), "6NApp-" + Guid.NewGuid().ToString("N") + ".info");

        public void Dispose()
        {
            // File.Delete does not throw when the file is absent, so tests that never wrote the
            // file still end without error.
            File.Delete(configFile);
        }

        [Fact]
        public void AppConfiguration_ReadsKeyCaseInsensitivelyAndSkipsComments()
        {
            // The first line starts with an asterisk and must be skipped as a comment, and the
            // live line uses a lower-case key, so reading URL gives the second value only if keys
            // match regardless of case.
            File.WriteAllText(configFile, "*URL=http://old.example\r\nurl=http://127.0.0.1:8080\r\nSTATION=NURSE1\r\n");

            Assert.Equal("http://127.0.0.1:8080", AppConfiguration.ReadConfigurationValue("URL", null, configFile));
            Assert.Equal("NURSE1", AppConfiguration.ReadConfigurationValue("station", null, configFile));
            // A key absent from the file and a file that does not exist both give an empty string,
            // not null or an exception.
            Assert.Equal("", AppConfiguration.ReadConfigurationValue("PRINTER", null, configFile));
            Assert.Equal("", AppConfiguration.ReadConfigurationValue("URL", null, configFile + ".missing"));
        }

        [Fact]
        public void AppConfiguration_WriteReplacesTheKeyLineAndAppendsANewKey()
        {
            // The last line has no trailing line break, so appending PRINTER must start a fresh
            // line; otherwise STATION would read back with PRINTER run onto it.
            File.WriteAllText(configFile, "URL=http://127.0.0.1:8080\r\nSTATION=NURSE1");

            AppConfiguration.WriteConfigurationValue("URL", "http://127.0.0.1:9090", configFile);
            AppConfiguration.WriteConfigurationValue("PRINTER", "Ward2", configFile);

            Assert.Equal("http://127.0.0.1:9090", AppConfiguration.ReadConfigurationValue("URL", null, configFile));
            Assert.Equal("NURSE1", AppConfiguration.ReadConfigurationValue("STATION", null, configFile));
            Assert.Equal("Ward2", AppConfiguration.ReadConfigurationValue("PRINTER", null, configFile));
            // The old port must be gone from the file, which shows the URL line was replaced in
            // place rather than a second URL line being added.
            Assert.DoesNotContain("8080", File.ReadAllText(configFile));
        }

        [Fact]
        public void AppConfiguration_KeepsValuesWithEqualsSignsAndWritesTheLineTheReaderReads()
        {
            // The REPORTURL value holds its own equals sign, so the reader must split only at the
            // first one; the lower-case url line checks that writing URL replaces a line whose key
            // differs only in case.
            File.WriteAllText(configFile, "REPORTURL=http://127.0.0.1:8080/report?id=7\r\nurl=http://127.0.0.1:8080\r\n");

            Assert.Equal("http://127.0.0.1:8080/report?id=7", AppConfiguration.ReadConfigurationValue("REPORTURL", null, configFile));

            AppConfiguration.WriteConfigurationValue("URL", "http://127.0.0.1:9090", configFile);

            Assert.Equal("http://127.0.0.1:9090", AppConfiguration.ReadConfigurationValue("URL", null, configFile));
            // Rewriting URL must leave REPORTURL untouched, so key matching must not hit a longer
            // key that merely contains URL.
            Assert.Equal("http://127.0.0.1:8080/report?id=7", AppConfiguration.ReadConfigurationValue("REPORTURL", null, configFile));
        }

        /// <summary>
        /// Two-digit years are expanded by value, 45 taking the 19 prefix and 03 the 20 prefix;
        /// eight bare digits and dash separators are also accepted, while an impossible month or
        /// day, or a lone year, gives the text Error.
        /// </summary>
        [Theory]
        [InlineData("1/2/45", "01/02/1945")]
        [InlineData("1/2/03", "01/02/2003")]
        [InlineData("01022003", "01/02/2003")]
        [InlineData("12-31-1999", "12/31/1999")]
        [InlineData("13/45/2003", "Error")]
        [InlineData("2003", "Error")]
        public void Format_TextDate_ExpandsShortDatesAndRejectsBadOnes(string typed, string shown)
        {
            Assert.Equal(shown, Format.TextDate(typed));
        }

        [Fact]
        public void Format_SsnZipAndPhoneEntries()
        {
            // Nine digits with spaces come back dashed; a number whose first part is all zeros
            // fails CheckSSN, and TextSSN then returns bare digits. Nine ZIP digits get a dash
            // after the fifth, and four digits fail CheckZIP.
            Assert.Equal("078-05-1120", Format.TextSSN("078 05 1120"));
            Assert.False(Format.CheckSSN("000-12-3456"));
            Assert.Equal("000123456", Format.TextSSN("000-12-3456"));
            Assert.Equal("12345-6789", Format.TextZIP("123456789"));
            Assert.False(Format.CheckZIP("1234"));
            Assert.True(Format.CheckPhone("(555) 123-4567"));
        }

        [Fact]
        public void TZConvertDate_ConvertsBetweenZonesAndKeepsTheEmptyDate()
        {
            // A winter and a summer noon make both standard and daylight-saving offsets count.
            DateTime winterNoon = new DateTime(2026, 1, 15, 12, 0, 0);
            DateTime summerNoon = new DateTime(2026, 7, 15, 12, 0, 0);

            // Eastern to Pacific in winter is three hours back, so noon becomes nine.
            Assert.Equal(new DateTime(2026, 1, 15, 9, 0, 0), CommonFunctions.TZConvertDate(winterNoon, "Eastern Standard Time", "Pacific Standard Time"));
            // The name "server" stands for the server's own zone; the expected ten o'clock puts
            // that zone two hours ahead of Mountain time in summer, while server to server changes
            // nothing and short names like Eastern and Central are accepted.
            Assert.Equal(new DateTime(2026, 7, 15, 10, 0, 0), CommonFunctions.TZConvertDate(summerNoon, "server", "Mountain Standard Time"));
            Assert.Equal(winterNoon, CommonFunctions.TZConvertDate(winterNoon, "server", "server"));
            Assert.Equal(new DateTime(2026, 1, 15, 11, 0, 0), CommonFunctions.TZConvertDate(winterNoon, "Eastern", "Central"));
            // DateTime.MinValue marks an empty date and must come back unchanged instead of being
            // shifted.
            Assert.Equal(DateTime.MinValue, CommonFunctions.TZConvertDate(DateTime.MinValue, "server", "Pacific Standard Time"));
        }

        [Fact]
        public void TZProcessDataSet_ShiftsOnlyTheNamedColumnsAndNeverTheDates()
        {
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("Episode");
            table.Columns.Add("AdmitDate", typeof(DateTime));
            table.Columns.Add("DischargeDate", typeof(DateTime));
            table.Columns.Add("DOB", typeof(DateTime));
            table.Rows.Add(new DateTime(2026, 1, 15, 8, 0, 0), new DateTime(2026, 2, 1, 8, 0, 0), new DateTime(1940, 6, 15));
            // The second row's DischargeDate is DBNull, which checks that empty cells are passed
            // over.
            table.Rows.Add(new DateTime(2026, 3, 2, 23, 0, 0), DBNull.Value, new DateTime(1951, 1, 1));

            // The fourth argument lists the columns to shift and the fifth the date-only columns
            // to leave alone; AdmitDate moves Eastern to Pacific, so 8:00 becomes 5:00 and 23:00
            // becomes 20:00 on the same day.
            CommonFunctions.TZProcessDataSet(ds, "Eastern Standard Time", "Pacific Standard Time", new string[] { "AdmitDate" }, new string[] { "DOB" });

            Assert.Equal(new DateTime(2026, 1, 15, 5, 0, 0), table.Rows[0]["AdmitDate"]);
            Assert.Equal(new DateTime(2026, 3, 2, 20, 0, 0), table.Rows[1]["AdmitDate"]);
            Assert.Equal(new DateTime(2026, 2, 1, 8, 0, 0), table.Rows[0]["DischargeDate"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["DischargeDate"]);
            Assert.Equal(new DateTime(1940, 6, 15), table.Rows[0]["DOB"]);
            // The date-only column ends with DateTimeMode Unspecified, the DataSet mode that
            // attaches no zone offset to its values.
            Assert.Equal(DataSetDateTime.Unspecified, table.Columns["DOB"].DateTimeMode);

            // Without column lists the call also shifts DischargeDate, which the first call left
            // alone: AdmitDate goes from 5:00 back to 8:00 and DischargeDate from 8:00 to 11:00.
            CommonFunctions.TZProcessDataSet(ds, "Pacific Standard Time", "Eastern Standard Time");

            Assert.Equal(new DateTime(2026, 1, 15, 8, 0, 0), table.Rows[0]["AdmitDate"]);
            Assert.Equal(new DateTime(2026, 2, 1, 11, 0, 0), table.Rows[0]["DischargeDate"]);
        }

        /// <summary>
        /// Age rises only on the birthday itself; for someone born on a leap day, a non-leap year's
        /// new age begins on the first of March, not the last day of February.
        /// </summary>
        [Theory]
        [InlineData("1940-06-15", "2026-06-14", 85)]
        [InlineData("1940-06-15", "2026-06-15", 86)]
        [InlineData("2000-02-29", "2026-02-28", 25)]
        [InlineData("2000-02-29", "2026-03-01", 26)]
        public void GetAge_GoesUpOnTheBirthday(string born, string asOf, int age)
        {
            Assert.Equal(age, CommonFunctions.GetAge(DateTime.Parse(born), DateTime.Parse(asOf)));
        }

        /// <summary>The MDS timeline: a click on a bar, after moving onto it from the bar beside it, reaches BarClicked with that bar.</summary>
        [Fact]
        public void MDSTimeline_ClickOnABar_RaisesBarClickedWithThatBar()
        {
            DateTime begin = new DateTime(2026, 1, 1);
            using (MDSTimeline timeline = new MDSTimeline())
            using (Bitmap bmp = new Bitmap(700, 100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                timeline.BeginDate = begin;
                timeline.Size = new Size(700, 100);
                // Each event takes a description, a target day, a window start and end, a status
                // and a flag; the first window runs from the start to day 7 and the second from
                // day 8 to day 14.
                timeline.MDSEvents.Add(new MDSEvent(false, "5 Day", begin.AddDays(5), begin, begin.AddDays(7), MDSEvent.AssessmentStatus.Incomplete, true));
                timeline.MDSEvents.Add(new MDSEvent(false, "14 Day", begin.AddDays(13), begin.AddDays(8), begin.AddDays(14), MDSEvent.AssessmentStatus.Incomplete, true));
                List<string> clicked = new List<string>();
                timeline.BarClicked += delegate(GanttBar bar) { clicked.Add(bar.MDSEvents[0].Description); };
                // The control is painted onto the bitmap before any mouse event, as it would be
                // once shown on screen.
                Invoke(timeline, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 700, 100)));
                // OBRA bars sit 58 pixels down; the first covers days 0-7 (x 10-57), the second days 8-14 (x 58-99)
                Invoke(timeline, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 30, 62, 0));
                // The second move crosses from the first bar onto the second, so the click must
                // act on the bar now under the pointer, not the one hovered first.
                Invoke(timeline, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 70, 62, 0));
                Invoke(timeline, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 70, 62, 0));
                // Exactly one BarClicked event, carrying the 14 Day bar, is expected.
                Assert.Equal(new[] { "14 Day" }, clicked.ToArray());
            }
        }

        /// <summary>
        /// Calls a non-public instance method by name with one event argument; GetMethod returns
        /// null for a wrong name, so a renamed handler fails the test with a null reference.
        /// </summary>
        private static void Invoke(object owner, string method, EventArgs e)
        {
            owner.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(owner, new object[] { e });
        }
    }
}
