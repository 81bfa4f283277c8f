/*
 * Keeps an editable list of dashboard assignments. Initialize fills it from assignment XML,
 * IsDirty reports pending edits, Save writes each item and drops the deleted ones, and GetResult
 * serializes what is left. Each item's Action value decides how Save and GetResult treat it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace Velreto.Client.Dashboard
{
    public class DashboardAssignments : List<DashboardAssignment>
    {
        public bool IsDirty()
        {
            // Any item whose Action is not NoChange counts as an edit, so a list that has no
            // items, or only unchanged items, is clean.
            List<DashboardAssignment> matches = FindAll(delegate(DashboardAssignment match)
            {
                return match.Action != Velreto.Client.Dashboard.EditAction.NoChange;
            });
            return (matches.Count > 0);
        }

        public void Save()
        {
            // Each item saves itself, including items marked Delete, and only then leaves the
            // list.
            for (int i = 0; i < this.Count; i++)
            {
                DashboardAssignment assignment = this[i];
                bool deleted = (assignment.Action == EditAction.Delete);
                assignment.Save();
                // Removing shifts later items down by one, so i is stepped back to visit the
                // shifted item. For example, in [A, B(delete), C], B is removed at i=1, i falls to
                // 0, and the loop increments it to 1, which is C.
                if (deleted) { this.RemoveAt(i); i--; }
            }
        }

        public void Initialize(string xml)
        {
            // Reloading replaces the whole list. Malformed XML makes LoadXml throw after the list
            // has already been cleared.
            this.Clear();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // The document is sorted by subsection name, then dashboard name, before any items are
            // built, so list order follows that sort and not the source order.
            Velreto.Client.Common.CommonXml.SortDocument(ref doc, new List<string>() { "@subsectionname", "@dashboardname" });
            foreach (XmlNode node in doc.SelectNodes("//assignment"))
            {
                DashboardAssignment assignment = new DashboardAssignment();
                assignment.Initialize(node);
                this.Add(assignment);
            }
        }

        /// <summary>
        /// Items marked Delete are left out. An empty list yields just the
        /// "&lt;assignments&gt;&lt;/assignments&gt;" wrapper.
        /// </summary>
        public string GetResult()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<assignments>");
            for (int i = 0; i < this.Count; i++)
            {
                DashboardAssignment assignment = this[i];
                if (assignment.Action != Velreto.Client.Dashboard.EditAction.Delete)
                {
                    sb.Append(assignment.GetResult());
                }
            }
            sb.Append("</assignments>");

            return sb.ToString();
        }
    }

}
