/*
 * Drives PanelAmbulette and two reservation reports directly on the test thread, after the
 * constructor sets up the cache and contexts for every test. Each panel sits in a throwaway Form.
 * Private controls are reached by reflection through Field. Each test saves through one panel,
 * then opens a fresh one to see what the server now returns. Message boxes are answered by a
 * message filter that stays installed for one action only. The report tests build criteria
 * controls from the server's report definition, assemble the request XML, run the report class
 * through reflection and show it in a CrystalReportViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.Report;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// Transportation against the server stand-in: the Transportation Reservations screen
    /// (PanelAmbulette, opened as the Census menu opens it: Initialize for the chosen resident)
    /// books, edits and cancels a resident's ambulette reservation; the screen's checks refuse a
    /// reservation with required fields left empty or a service date outside the episode; the two
    /// reservation reports of the report list run with their criteria and show their rows.
    /// </summary>
    [Collection("ServerStandIn")]
    public class TransportationTests
    {
        /// <summary>
        /// The report test reads the server's call log through this fixture; its Url points the
        /// client at the server.
        /// </summary>
        readonly ServerStandInFixture server;

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one.
        /// </summary>
        public TransportationTests(ServerStandInFixture server)
        {
            this.server = server;
            // What FormStart sets up after login for this screen: the contexts and the cached lists.
            Cache.URL = server.Url;
            // The cache outlives one test, so each entry is added only when missing.
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            if (!Cache.CheckCacheExists("ClientContext"))
                Cache.AddtoCache("ClientContext", "", -1);
            // Each list is cached under its own name with its loader name, for example
            // "GetTransportationSupport".
            foreach (string name in new[] { "TransportationSupport", "OrgUnitSupport" })
                if (!Cache.CheckCacheExists(name))
                    Cache.AddtoCache(name, "Get" + name, 0);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", 1));
            // The logged-in context replaces the cached one that the panel reads.
            Cache.SetCacheObject("SecurityContext", context);
            // Episode 1 is the default resident; a test that needs another calls Resident again
            // before opening the panel.
            Resident(1);
        }

        /// <summary>
        /// Replaces the cached ClientContext, so only panels opened after the call see the new
        /// episode.
        /// </summary>
        static void Resident(int episodeID)
        {
            ClientContext resident = new ClientContext();
            resident.Set(episodeID, 1);
            Cache.SetCacheObject("ClientContext", resident);
        }

        /// <summary>
        /// Finds an instance field, public or not, by its exact name; a wrong name makes GetField
        /// return null and the call throw.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// The panel is put on a shown host before Initialize, as the menu opens it; a false result
        /// fails the test.
        /// </summary>
        static PanelAmbulette Open(Form host)
        {
            PanelAmbulette panel = new PanelAmbulette();
            host.Controls.Add(panel);
            host.Show();
            Assert.True(panel.Initialize());
            return panel;
        }

        static DataTable Reservations(PanelAmbulette panel)
        {
            // The grid's DataSource is the DataTable of the resident's reservations as loaded by
            // Initialize.
            return (DataTable)Field<DataGridCustom>(panel, "dgAmbulette").DataSource;
        }

        static DataRow Reservation(PanelAmbulette panel, string notes)
        {
            // Matches on Notes, so each test uses notes of its own; null when absent, and it
            // throws if two rows share the text.
            return Reservations(panel).Rows.Cast<DataRow>().SingleOrDefault(r => r["Notes"].ToString() == notes);
        }

        static void Click(PanelAmbulette panel, string button)
        {
            // PerformClick runs the button's click handler synchronously, so any save or delete
            // has finished when this returns.
            Field<Button>(panel, button).PerformClick();
        }

        /// <summary>Enters a reservation into the scheduling fields as a user would.</summary>
        static void Enter(PanelAmbulette panel, string serviceDate, int pickup, int dropOff, string appointment, int ampm, int company, string notes)
        {
            Field<DateTimePickerCustom>(panel, "dtpServiceDate").Text = serviceDate;
            Field<ComboBox>(panel, "cmbPickupSite").SelectedValue = pickup;
            Field<ComboBox>(panel, "cmbDropoffSite").SelectedValue = dropOff;
            Field<TextBox>(panel, "txtAppointmentTime").Text = appointment;
            Field<ComboBox>(panel, "cmbAMPM").SelectedValue = ampm;
            // Pickup time is left empty, which is why the saved row's PickupTime reads back as
            // DBNull.
            Field<TextBox>(panel, "txtPickupTime").Text = "";
            // Round trip 1 and wheelchair 0 come back as "Yes" and "No" in the RTDesc and WCDesc
            // columns.
            Field<ComboBox>(panel, "cmbRoundTrip").SelectedValue = 1;
            Field<ComboBox>(panel, "cmbWheelchair").SelectedValue = 0;
            Field<ComboBox>(panel, "cmbMedicaidCode").SelectedValue = 2;
            Field<ComboBox>(panel, "cmbTransportationCompany").SelectedValue = company;
            Field<ComboBox>(panel, "cmbEscortName").SelectedValue = 1;
            Field<ComboBox>(panel, "cmbAppointmentType").SelectedValue = 3;
            Field<TextBox>(panel, "txtNotes").Text = notes;
        }

        /// <summary>
        /// Answers the message box the next action shows with the button named, and gives back the
        /// caption of each box answered (a box left open would hang the run). The box is answered
        /// from the first message its loop takes, before any message-box closer that another test
        /// left running can close it unanswered.
        /// </summary>
        static List<string> Answer(string button, Action action)
        {
            // The filter is installed before the action and removed in finally, so it never
            // answers boxes of a later action.
            BoxAnswer answer = new BoxAnswer(button);
            Application.AddMessageFilter(answer);
            try { action(); }
            finally { Application.RemoveMessageFilter(answer); }
            return answer.Captions;
        }

        /// <summary>
        /// A message filter that answers every modal box it sees open, once each.
        /// </summary>
        class BoxAnswer : IMessageFilter
        {
            readonly string button;
            /// <summary>
            /// Remembers boxes already handled, so a box that is still closing isn't clicked a
            /// second time.
            /// </summary>
            readonly HashSet<Form> answered = new HashSet<Form>();
            public readonly List<string> Captions = new List<string>();

            public BoxAnswer(string button) { this.button = button; }

            public bool PreFilterMessage(ref Message m)
            {
                // ToList copies the open forms first, because clicking or closing a box changes
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                {
                    // "&" is stripped so button texts with mnemonics still match, for example
                    // "&Yes" matches "Yes".
                    Button choice = Controls(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                    answered.Add(box);
                    Captions.Add(box.Text);
                    // a box without that button is closed, so an unexpected one cannot hang the run
                    if (choice != null)
                        choice.PerformClick();
                    else
                        box.Close();
                }
                // Returning false lets every message go on to its window.
                return false;
            }
        }

        /// <summary>
        /// Walks every nested control depth first, each parent before its children.
        /// </summary>
        static IEnumerable<Control> Controls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control inner in Controls(c))
                    yield return inner;
            }
        }

        [Fact]
        public void ReservationBookedForAResidentComesBackWhenTheScreenIsOpenedAgain()
        {
            using (Form host = new Form())
            {
                PanelAmbulette panel = Open(host);
                Click(panel, "btnAdd");
                Enter(panel, "12/28/2026", 1, 2, "10:15", 1, 2, "Booked: orthopedic consult");
                Click(panel, "btnSave");
                // The save left edit mode, so it was accepted.
                Assert.False(panel.CheckEditMode());
            }
            using (Form host = new Form())
            {
                PanelAmbulette panel = Open(host);
                DataRow booked = Reservation(panel, "Booked: orthopedic consult");
                Assert.NotNull(booked);
                Assert.Equal(new DateTime(2026, 12, 28), booked["ServiceDate"]);
                Assert.Equal(new TimeSpan(10, 15, 0), ((DateTime)booked["AppointmentTime"]).TimeOfDay);
                Assert.Equal(2, booked["xTransportationCompanyID"]);
                // Drop-off id 2 is also what the DDesc description below is looked up from.
                Assert.Equal(2, booked["xDropOffSiteID"]);
                // the grid's description columns come back named from the ids
                Assert.Equal("Miami Valley Hospital", booked["DDesc"]);
                Assert.Equal("Gem City Medical Transport", booked["TDesc"]);
                Assert.Equal(DBNull.Value, booked["PickupTime"]);
                // and the columns the server's select adds, as the seeded rows carry them (grid and report)
                Assert.Equal(new object[] { "Yes", "No", "Baker, Alice", 1 }, new[] { booked["RTDesc"], booked["WCDesc"], booked["ResidentName"], booked["HasNotes"] });
                // the seed reservations of the same resident are still listed beside it
                Assert.NotNull(Reservation(panel, "Cardiology follow-up; bring the medication list"));
            }
        }

        [Fact]
        public void EditedReservationShowsTheNewValuesWhenReopened()
        {
            using (Form host = new Form())
            {
                PanelAmbulette panel = Open(host);
                DataGridCustom grid = Field<DataGridCustom>(panel, "dgAmbulette");
                // Setting CurrentRowIndex to the row whose id is 2 loads it into the fields, which
                // the next assert checks.
                grid.CurrentRowIndex = Reservations(panel).Rows.IndexOf(Reservations(panel).Rows.Cast<DataRow>().Single(r => (int)r["AmbuletteReservationID"] == 2));
                Assert.Equal("01:00", Field<TextBox>(panel, "txtAppointmentTime").Text);
                Click(panel, "btnEdit");
                Assert.True(panel.CheckEditMode());
                Field<TextBox>(panel, "txtPickupTime").Text = "11:40";
                Field<ComboBox>(panel, "cmbAMPMPickup").SelectedValue = 1;
                Field<ComboBox>(panel, "cmbEscortName").SelectedValue = 2;
                Field<TextBox>(panel, "txtNotes").Text = "Dialysis: leave 20 minutes earlier";
                Click(panel, "btnSave");
                Assert.False(panel.CheckEditMode());
            }
            using (Form host = new Form())
            {
                PanelAmbulette panel = Open(host);
                DataRow edited = Reservation(panel, "Dialysis: leave 20 minutes earlier");
                // The edited row keeps id 2, so the save updated it rather than adding a row.
                Assert.Equal(2, edited["AmbuletteReservationID"]);
                Assert.Equal(new TimeSpan(11, 40, 0), ((DateTime)edited["PickupTime"]).TimeOfDay);
                Assert.Equal(2, edited["xEscortID"]);
                // The service date wasn't touched and comes back unchanged.
                Assert.Equal(new DateTime(2026, 12, 22), edited["ServiceDate"]);
            }
        }

        [Fact]
        public void CancelledReservationIsGoneOnceTheDeleteIsConfirmed()
        {
            using (Form host = new Form())
            {
                PanelAmbulette panel = Open(host);
                Click(panel, "btnAdd");
                Enter(panel, "12/30/2026", 1, 4, "08:30", 1, 3, "Cancel me: eye clinic");
                Click(panel, "btnSave");
                // Initialize selected the row just saved; Delete asks first
                Assert.Equal("Cancel me: eye clinic", Field<TextBox>(panel, "txtNotes").Text);
                // Exactly one box, the delete confirmation, was shown and answered "Yes".
                Assert.Equal(new[] { "Delete Item?" }, Answer("Yes", () => Click(panel, "btnDelete")));
                Assert.Null(Reservation(panel, "Cancel me: eye clinic"));
            }
            using (Form host = new Form())
            {
                PanelAmbulette panel = Open(host);
                // A fresh load confirms the delete reached the server, while other reservations
                // remain.
                Assert.Null(Reservation(panel, "Cancel me: eye clinic"));
                Assert.NotNull(Reservation(panel, "Cardiology follow-up; bring the medication list"));
            }
        }

        [Fact]
        public void ReservationWithRequiredFieldsLeftEmptyIsNotSaved()
        {
            using (Form host = new Form())
            {
                PanelAmbulette panel = Open(host);
                // Counted before the failed save, so the unchanged count shows nothing was added.
                int before = Reservations(panel).Rows.Count;
                Click(panel, "btnAdd");
                // Pickup site 0, an empty appointment time and company 0 leave required fields
                // unset.
                Enter(panel, "12/29/2026", 0, 2, "", 1, 0, "Never saved");
                Assert.Equal(new[] { "Error: Ambulette Tracking" }, Answer("OK", () => Click(panel, "btnSave")));
                // the entry stays open for correction and nothing reached the server
                Assert.True(panel.CheckEditMode());
                Assert.Equal(before, Reservations(panel).Rows.Count);
            }
            using (Form host = new Form())
            {
                // A fresh panel confirms nothing with these notes was stored.
                Assert.Null(Reservation(Open(host), "Never saved"));
            }
        }

        [Fact]
        public void ServiceDateOutsideAClosedEpisodeIsRefusedAndInsideItIsBooked()
        {
            // Clara Dunn's first stay ran from 06/10/2023 to 09/30/2023.
            Resident(3);
            using (Form host = new Form())
            {
                PanelAmbulette panel = Open(host);
                Click(panel, "btnAdd");
                Enter(panel, "10/01/2023", 1, 2, "09:00", 1, 1, "Day after discharge");
                // A date one day past the episode's end is refused with an error box.
                Assert.Equal(new[] { "Error: Ambulette Tracking" }, Answer("OK", () => Click(panel, "btnSave")));
                Assert.Null(Reservation(panel, "Day after discharge"));

                // The same entry is still in edit mode, so only the date is corrected before
                // saving again.
                Field<DateTimePickerCustom>(panel, "dtpServiceDate").Text = "09/30/2023";
                Click(panel, "btnSave");
                Assert.False(panel.CheckEditMode());
                // The booking is stored under the resident's closed episode 3.
                Assert.Equal(3, Reservation(panel, "Day after discharge")["EpisodeID"]);
            }
        }

        /// <summary>The report's criteria controls, built from its definition in the report list.</summary>
        static List<iReportParm> Criteria(XmlDocument definition)
        {
            // One control per Parameter node, in the definition's order, which is also the order
            // their results join the request.
            var controls = new List<iReportParm>();
            foreach (XmlNode node in definition.SelectNodes("/Report/ReportParameters/Parameter"))
            {
                string type = node.SelectSingleNode("@type").Value;
                // The type attribute picks the class; other types map by name, for example "Date"
                // to CtrlDate. An unknown name gives a null type, and CreateInstance then throws.
                iReportParm control = type == "OrgUnit" ? new OrgUnitSelect()
                    : type == "Dropdown" ? new CtrlDropDown()
                    : (iReportParm)Activator.CreateInstance(typeof(iReportParm).Assembly.GetType("Velreto.Client.Report.Ctrl" + type));
                control.Initialize(node);
                controls.Add(control);
            }
            return controls;
        }

        /// <summary>Runs the report the list names with the criteria as PanelCriteria hands them on, shown in the viewer.</summary>
        static List<DataGridView> Run(int reportID, Action<List<iReportParm>> choose, out ReportClass report)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            XmlDocument definition = new XmlDocument();
            // The definition is fetched with a key generated from the logged-in context.
            definition.LoadXml(new Velreto.Server.Report().GetReportParms(reportID, sc.GenerateKey()));
            List<iReportParm> criteria = Criteria(definition);
            // The first and last date controls get the begin and end of the range; choose runs
            // afterwards, so it can change them.
            criteria.OfType<CtrlDate>().First().SetResult("<Parameter name=\"Begin Date\" value=\"12/01/2026\"/>");
            criteria.OfType<CtrlDate>().Last().SetResult("<Parameter name=\"End Date\" value=\"12/31/2026\"/>");
            choose(criteria);
            // An empty string from IsValid means the criterion is acceptable; every control must
            // pass before the report runs.
            Assert.All(criteria, c => Assert.Equal("", c.IsValid()));
            XmlElement head = definition.DocumentElement;
            // Attributes come from the definition's root and the logged-in context; criteria
            // results are concatenated inside the Report element.
            string request = "<Report DisplayName=\"" + head.GetAttribute("DisplayName") + "\" ModuleName=\"" + head.GetAttribute("ModuleName") + "\" ClassName=\"" + head.GetAttribute("ClassName") + "\""
                + " FacilityName=\"" + sc.OrgUnitName + "\" UserName=\"" + sc.UserName + "\" FacilityID=\"" + sc.OrgUnitID + "\" TimeZone=\"" + sc.TimeZone + "\">"
                + string.Concat(criteria.Select(c => c.GetResult())) + "</Report>";
            // ClassName names the report's type in the client assembly; GetReport is called with
            // 1, the report id and the request.
            object maker = typeof(PanelAmbulette).Assembly.CreateInstance(head.GetAttribute("ClassName"));
            report = (ReportClass)maker.GetType().GetMethod("GetReport").Invoke(maker, new object[] { 1, reportID, request });

            Form form = new Form();
            CrystalReportViewer viewer = new CrystalReportViewer();
            form.Controls.Add(viewer);
            form.Show();
            viewer.ReportSource = report;
            // The grids found inside the viewer once the report is set are returned for the rows
            // to be checked.
            return Controls(viewer).OfType<DataGridView>().ToList();
        }

        static string Formula(ReportClass report, string field)
        {
            // Reads the text of the formula behind a named field object, so header values can be
            // checked without rendering.
            return ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects[field]).DataSource).Text;
        }

        static void Choose(ComboBox box, string name)
        {
            // Selects the item whose Description matches; no match gives -1, which clears the
            // selection.
            box.SelectedIndex = box.Items.Cast<DataRowView>().ToList().FindIndex(r => r["Description"].ToString() == name);
        }

        [Fact]
        public void CompanyReportShowsTheChosenCompanysReservations()
        {
            ReportClass report;
            List<DataGridView> grids = Run(70, criteria =>
                Choose(Controls(criteria.OfType<CtrlTransportationCompany>().Single()).OfType<ComboBox>().Single(), "CareVan Transit"), out report);
            // Only the grid bound to the AmbuletteReservation table holds the reservation rows.
            DataGridView rows = grids.Single(g => ((DataTable)g.DataSource).TableName == "AmbuletteReservation");
            Assert.Contains("Cataract surgery, daughter meets him there", rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Notes"].Value.ToString()));
            // Every row belongs to company 3, the one chosen, so no other company's reservations
            // leaked in.
            Assert.All(rows.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(3, r.Cells["xTransportationCompanyID"].Value));
            // The report's number and its criteria are echoed as quoted literals in its formulas.
            Assert.Equal("'TRAN100'", Formula(report, "fldNumber"));
            Assert.Equal("'CareVan Transit'", Formula(report, "fldTransportationCompany"));
            Assert.Equal("'12/01/2026'", Formula(report, "fldBeginDate"));
            Assert.Equal("'12/31/2026'", Formula(report, "fldEndDate"));
            Assert.Equal("'(937) 555-0100'", Formula(report, "fldPhoneNumber"));
            Assert.Equal("'(937) 555-0199'", Formula(report, "fldFaxNumber"));
        }

        [Fact]
        public void ResidentReportListsOnlyTheChosenResidentsWithAllCompanies()
        {
            ReportClass report;
            List<DataGridView> grids = Run(71, criteria =>
            {
                criteria.OfType<CtrlMultipleEpisodeSearch>().Single().SetResult("<Parameter name=\"Episodes\">"
                    + "<Episode ResidentNumber=\"1002\" EpisodeNumber=\"1\" EpisodeName=\"Cole, Bernard\" EpisodeID=\"2\"/></Parameter>");
                Choose(Controls(criteria.OfType<CtrlTransportationCompany>().Single()).OfType<ComboBox>().Single(), "All");
            }, out report);
            // the chosen residents reach the server as one episode list, "All" as company 0
            string call = server.Log.Split('\n').Last(l => l.Contains("Transportation.GetReservationReportByEpisode("));
            // (the log shortens a long argument after 77 characters)
            Assert.Contains("Episodes=\"<episodes><episode><episodeid>2</episodeid></episode></episodes>", call);
            // Choosing "All" sends company 0 rather than leaving the argument out.
            Assert.Contains("xTransportationCompanyID=0,", call);
            DataGridView rows = grids.Single(g => ((DataTable)g.DataSource).TableName == "AmbuletteReservation");
            Assert.NotEmpty(rows.Rows.Cast<DataGridViewRow>());
            // Only the chosen episode's resident appears, while the rows may come from any
            // company.
            Assert.All(rows.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Cole, Bernard", r.Cells["ResidentName"].Value));
            Assert.Equal("'TRAN101'", Formula(report, "fldNumber"));
            Assert.Equal("'All'", Formula(report, "fldTransportationCompany"));
        }
    }
}
