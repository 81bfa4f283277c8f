using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Velreto.Client.Report;
using Xunit;

namespace Velreto.Client.Tests
{
    /// <summary>
    /// The report part (035) against the server stand-in: the criteria controls built from a
    /// report definition the Report service returns, their result given to the report class, and
    /// the report's rows in the viewer.
    /// </summary>
    [Collection("ServerStandIn")]
    public class ReportTests
    {
        static readonly object Gate = new object();

        public ReportTests(ServerStandInFixture server)
        {
            lock (Gate)
            {
                // What FormStart sets up after login, for the sets the report screens read.
                Cache.URL = server.Url;
                foreach (string name in new[] { "OrgUnitSupport", "ClientSupport", "StatusSupport", "ResidentActivitySupport" })
                    if (!Cache.CheckCacheExists(name)) Cache.AddtoCache(name, "Get" + name, 0);
                if (!Cache.CheckCacheExists("SecurityContext")) Cache.AddtoCache("SecurityContext", "", -1);
                SecurityContext sc = new SecurityContext();
                Assert.Equal(SecurityContext.LoginReturnCodes.LOGIN_SUCCESS, sc.Login("admin", "admin123", -1));
                Cache.SetCacheObject("SecurityContext", sc);
            }
        }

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

        static void Choose(Control criterion, string name)
        {
            ComboBox box = Find<ComboBox>(criterion);
            box.SelectedIndex = box.Items.Cast<DataRowView>().ToList().FindIndex(r => r["Name"].ToString() == name);
        }

        /// <summary>The criteria controls of a definition, by the type names PanelCriteria maps.</summary>
        static List<iReportParm> Criteria(XmlDocument definition)
        {
            var controls = new List<iReportParm>();
            foreach (XmlNode node in definition.SelectNodes("/Report/ReportParameters/Parameter"))
            {
                string type = node.SelectSingleNode("@type").Value;
                iReportParm control = type == "OrgUnit" ? new OrgUnitSelect()
                    : type == "Dropdown" ? new CtrlDropDown()
                    : (iReportParm)Activator.CreateInstance(typeof(iReportParm).Assembly.GetType("Velreto.Client.Report.Ctrl" + type));
                control.Initialize(node);
                controls.Add(control);
            }
            return controls;
        }

        static string Request(XmlDocument definition, IEnumerable<iReportParm> criteria)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            XmlElement report = definition.DocumentElement;
            return "<Report DisplayName=\"" + report.GetAttribute("DisplayName") + "\" ModuleName=\"" + report.GetAttribute("ModuleName") + "\" ClassName=\"" + report.GetAttribute("ClassName") + "\""
                + " FacilityName=\"" + sc.OrgUnitName + "\" UserName=\"" + sc.UserName + "\" FacilityID=\"" + sc.OrgUnitID + "\" TimeZone=\"" + sc.TimeZone + "\">"
                + string.Concat(criteria.Select(c => c.GetResult())) + "</Report>";
        }

        [Fact]
        public void ChosenCriteriaRunTheReportAndTheViewerShowsItsRows()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            XmlDocument definition = new XmlDocument();
            definition.LoadXml(new Velreto.Server.Report().GetReportParms(1, sc.GenerateKey()));
            List<iReportParm> criteria = Criteria(definition);
            Choose(criteria.OfType<CtrlReligion>().Single(), "Catholic");
            Assert.All(criteria, c => Assert.Equal("", c.IsValid()));

            // The report class the definition names, as PanelViewReport loads it.
            object reportMaker = typeof(iReportParm).Assembly.CreateInstance(definition.DocumentElement.GetAttribute("ClassName"));
            ReportClass report = (ReportClass)reportMaker.GetType().GetMethod("GetReport").Invoke(reportMaker, new object[] { 1, 1, Request(definition, criteria) });

            Form form = new Form();
            CrystalReportViewer viewer = new CrystalReportViewer();
            form.Controls.Add(viewer);
            form.Show();
            viewer.ReportSource = report;
            DataGridView grid = Find<DataGridView>(viewer);
            Assert.Equal(new[] { "Baker, Alice", "Diaz, Carmen" },
                grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["ResidentName"].Value.ToString()).OrderBy(n => n));
            Assert.Equal("'Religion: Catholic'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text);
            Assert.Equal("'Unit Selected: Maple Grove Care Center'", ((FormulaFieldDefinition)((FieldObject)report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text);
            form.Dispose();
        }

        [Fact]
        public void RequiredCriterionLeftEmptyIsNamedUntilChosen()
        {
            XmlDocument definition = new XmlDocument();
            definition.LoadXml("<Parameter type=\"Religion\" name=\"Religion\" required=\"1\" />");
            CtrlReligion religion = new CtrlReligion();
            religion.Initialize(definition.DocumentElement);
            Assert.Equal("Religion required", religion.IsValid());
            Choose(religion, "Jewish");
            Assert.Equal("", religion.IsValid());
            Assert.Contains("value=\"3\" textvalue=\"Jewish\"", religion.GetResult());
        }

        [Fact]
        public void LevelOfCareOffersAllFirstAndGivesTheChosenLevel()
        {
            XmlDocument definition = new XmlDocument();
            definition.LoadXml("<Parameter type=\"LevelofCare\" name=\"Level Of Care\" />");
            CtrlLevelofCare level = new CtrlLevelofCare();
            level.Initialize(definition.DocumentElement);
            Assert.Equal("<Parameter name=\"Level Of Care\" value=\"0\" textvalue=\"All\"/>", level.GetResult());
            Choose(level, "Assisted Living");
            Assert.Equal("<Parameter name=\"Level Of Care\" value=\"3\" textvalue=\"Assisted Living\"/>", level.GetResult());
        }

        [Fact]
        public void UnitSelectionSurvivesARerun()
        {
            XmlDocument definition = new XmlDocument();
            definition.LoadXml("<Parameter type=\"OrgUnit\" name=\"Unit Selection\" />");
            OrgUnitSelect unit = new OrgUnitSelect();
            unit.Initialize(definition.DocumentElement);
            string saved = unit.GetResult();
            Assert.Equal("<Parameter name=\"Unit Selection\" OrgUnitID=\"1\" OrgUnitName=\"Maple Grove Care Center\"/>", saved);
            OrgUnitSelect again = new OrgUnitSelect();
            again.Initialize(definition.DocumentElement);
            again.SetResult(saved);
            Assert.Equal(saved, again.GetResult());
        }

        [Fact]
        public void AgeRangesMustNotOverlapSkipARowOrFollowAnOpenEnd()
        {
            XmlDocument definition = new XmlDocument();
            definition.LoadXml("<Parameter type=\"RangeSetup\" name=\"Age\" minrange=\"2\" maxrange=\"3\" allowoverlap=\"0\" />");
            CtrlRange ranges = new CtrlRange();
            ranges.Initialize(definition.DocumentElement);
            Action<int, string, string> set = (n, from, to) => { ranges.Controls.Find("F" + n, true)[0].Text = from; ranges.Controls.Find("T" + n, true)[0].Text = to; };

            // The facility's own ranges (0-64, 65 and over) fill the boxes and pass.
            Assert.Equal("<Parameter name=\"Age\"><Range number=\"1\" to=\"64\" from=\"0\"/><Range number=\"2\" to=\"\" from=\"65\"/></Parameter>", ranges.GetResult());
            Assert.Equal("", ranges.IsValid());
            set(2, "60", "80");
            Assert.Equal("Age ranges can not overlap.", ranges.IsValid());
            set(1, "", ""); set(3, "81", "");
            Assert.Equal("Age ranges must be entered from top to bottom", ranges.IsValid());
            set(1, "0", ""); set(2, "65", "80"); set(3, "", "");
            Assert.Equal("Age max range must be last", ranges.IsValid());
            set(2, "", "");
            Assert.Equal("Age requires at least 2 ranges", ranges.IsValid());
        }
    }
}
