/*
 * Runs MDS reports end to end against the shared server fixture and checks what they list. The
 * constructor points the static Cache at the server, registers the support sets the criteria
 * controls read, logs in as admin and stores that session in the cache, where each test reads it
 * back. The first test builds one criteria control per Parameter node of the report's definition
 * and joins their results into a Report request. It passes that request to the class the
 * definition names, then inspects the viewer's grid and formula fields. The second test calls the
 * schedule class directly with hand-built requests and compares the ARD dates it loads.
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
using Velreto.Client.Report;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// MDS reports against the server stand-in, logged in as the administrator at Maple Grove:
    /// a report of the MDS Reports list (menu MDS > MDS Reports, report type 5) run from its own
    /// criteria controls, as the report selection screen runs it, and shown in the viewer.
    /// </summary>
    [Collection("ServerStandIn")]
    public class MDSReportTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so this runs before each one; the Cache it
        /// fills is static and outlives the instance, hence the existence check before each
        /// registration.
        /// </summary>
        public MDSReportTests(ServerStandInFixture server)
        {
            Cache.URL = server.Url;
            foreach (string name in new[] { "OrgUnitSupport", "ClientSupport", "StatusSupport", "ResidentActivitySupport" })
                if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "Get" + name, 0);
            if (!Cache.CheckCacheExists("SecurityContext"))
                Cache.AddtoCache("SecurityContext", "", -1);
            SecurityContext context = new SecurityContext();
            Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, context.Login("admin", "admin123", -1));
            Cache.SetCacheObject("SecurityContext", context);
        }

        /// <summary>
        /// Depth-first search below root: each child is tested before its own children and before
        /// later siblings, so the first match in that order wins. Root itself is never tested, and
        /// null comes back when nothing matches.
        /// </summary>
        static T Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) return (T)c;
                T inner = Find<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void IncompleteAssessmentReportRunsFromItsCriteriaAndShowsOnlyAssessmentsInError()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            DataSet list = new Velreto.Server.Report().GetReportList(5, sc.OrgUnitID, sc.GenerateKey());
            Assert.Contains("MDS Incomplete Assessment", list.Tables["ReportList"].Rows.Cast<DataRow>().Select(r => r["DisplayName"].ToString()));

            XmlDocument definition = new XmlDocument();
            definition.LoadXml(new Velreto.Server.Report().GetReportParms(60, sc.GenerateKey()));
            var criteria = new List<iReportParm>();
            foreach (XmlNode node in definition.SelectNodes("/Report/ReportParameters/Parameter"))
            {
                string type = node.SelectSingleNode("@type").Value;
                // Two parameter types map to named classes. Every other type is looked up by
                // reflection as "Velreto.Client.Report.Ctrl" plus the type, so a type X needs a
                // class CtrlX in the assembly of iReportParm; otherwise Activator.CreateInstance
                // throws on the null type.
                iReportParm control = type == "OrgUnit" ? new OrgUnitSelect()
                    : type == "Dropdown" ? new CtrlDropDown()
                    : (iReportParm)Activator.CreateInstance(typeof(iReportParm).Assembly.GetType("Velreto.Client.Report.Ctrl" + type));
                control.Initialize(node);
                criteria.Add(control);
            }
            // An empty IsValid string means the control accepts its value, so every criterion must
            // be valid on its defaults before any is set.
            Assert.All(criteria, c => Assert.Equal("", c.IsValid()));
            // The assessments are picked by their date: the period the two 2024 assessments fall in.
            criteria[1].SetResult("<Parameter name=\"Assessment Begin Date\" value=\"01/01/2024\"/>");
            // Indexes 1 and 2 rely on the definition listing the begin and end dates as its second
            // and third parameters.
            criteria[2].SetResult("<Parameter name=\"Assessment End Date\" value=\"04/30/2024\"/>");
            XmlElement report = definition.DocumentElement;
            // The criteria results are joined in definition order inside a Report element that
            // carries the report name and the session's facility, user and time zone.
            string request = "<Report DisplayName=\"" + report.GetAttribute("DisplayName") + "\" FacilityName=\"" + sc.OrgUnitName + "\" UserName=\"" + sc.UserName
                + "\" FacilityID=\"" + sc.OrgUnitID + "\" TimeZone=\"" + sc.TimeZone + "\">" + string.Concat(criteria.Select(c => c.GetResult())) + "</Report>";

            // The report class the definition names, as the report viewer loads it.
            object reportMaker = typeof(Velreto.Client.MDSReport.RMDSIncompleteAssessmentReport).Assembly.CreateInstance(report.GetAttribute("ClassName"));
            ReportClass rpt = (ReportClass)reportMaker.GetType().GetMethod("GetReport").Invoke(reportMaker, new object[] { 5, 60, request });

            // The viewer is put on a shown form before it receives the report; the grid lookup
            // below walks the viewer's child controls and skips the grid's empty new-row
            // placeholder.
            Form form = new Form();
            CrystalReportViewer viewer = new CrystalReportViewer();
            form.Controls.Add(viewer);
            form.Show();
            viewer.ReportSource = rpt;
            DataGridView grid = Find<DataGridView>(viewer);
            // Of the two assessments only the one with validation errors (status -1) is listed.
            Assert.Equal(new[] { "Baker, J" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["ResidentName"].Value.ToString()).ToArray());
            // Formula texts hold quoted literals, so a count of one reads '1'; the assessment type
            // shows All because that criterion kept its default.
            Assert.Equal("'1'", ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldAssessmentCount"]).DataSource).Text);
            Assert.Equal("'Assessment Type: All'", ((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text);
            form.Dispose();
        }

        [Fact]
        public void MDSScheduleListsOnlyTheRowsWhoseARDFallsBetweenTheBeginAndEndDates()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Only the dates vary between runs. The ARD values come from the maker's dsData
            // Schedule table after GetReport, not from the returned report, and each must be a
            // non-null DateTime for the cast.
            Func<string, string, DateTime[]> run = (begin, end) =>
            {
                string request = "<Report FacilityName=\"" + sc.OrgUnitName + "\" FacilityID=\"" + sc.OrgUnitID + "\">"
                    + "<Parameter name=\"Unit Selection\" OrgUnitID=\"" + sc.OrgUnitID + "\" OrgUnitName=\"" + sc.OrgUnitName + "\"/>"
                    + "<Parameter name=\"Begin Date\" value=\"" + begin + "\"/><Parameter name=\"End Date\" value=\"" + end + "\"/>"
                    + "<Parameter name=\"Status\" value=\"0\" textvalue=\"All\"/><Parameter name=\"Schedule Type\" value=\"3\"/>"
                    + "<Parameter name=\"Enable Merging\"><Choice name=\"Enable Merging\" value=\"0\"/></Parameter><Parameter name=\"Sort Order\" value=\"2\"/></Report>";
                Velreto.Client.MDSReport.RMDSSchedule maker = new Velreto.Client.MDSReport.RMDSSchedule();
                maker.GetReport(5, 64, request);
                return maker.dsData.Tables["Schedule"].Rows.Cast<DataRow>().Select(r => (DateTime)r["ARD"]).ToArray();
            };
            // A range wide enough to take in every planned row finds the earliest ARD; Min throws
            // on an empty sequence, so the data must hold at least one row.
            DateTime first = run("01/01/1990", "12/31/2040").Min();
            // The day after the first planned ARD: the row planned for the day before is not listed.
            DateTime day = first.AddDays(1);
            // Example: with the earliest ARD on day D, the range D+1 to D+1 must return only rows
            // dated D+1, so the row on D drops out; Assert.All also passes when no row falls on
            // D+1.
            Assert.All(run(day.ToString("MM/dd/yyyy"), day.ToString("MM/dd/yyyy")), ard => Assert.Equal(day, ard));
            // A range ending the day before D must return nothing, which checks the end bound as
            // the line above checks the begin bound.
            Assert.Empty(run("01/01/1990", first.AddDays(-1).ToString("MM/dd/yyyy")));
        }
    }
}
