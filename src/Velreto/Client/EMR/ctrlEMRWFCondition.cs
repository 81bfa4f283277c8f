/*
 * Edits one workflow condition held as attributes on an XML node that the caller owns. Initialize
 * builds the choices for the test box from the event's field columns and the episode tokens, then
 * shows the node's saved test, operator and value. After loading, every edit writes the node again
 * through RebuildNode. The node therefore always matches the screen, and the caller can read
 * ConditionNode without asking first. The X button only raises OnDelete, and the owner must remove
 * the row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// One condition row of a workflow event (frmEMRWFEventCondtional): the event field (or resident
    /// token) tested, the operator and the value. ConditionNode holds the row as
    /// &lt;Condition TestType Test TestDesc Operator Value ValueType ValueDesc /&gt;; RebuildNode writes the
    /// row's choices into it. Event fields are the columns of the event's table in the event data
    /// set (the table named for the event, else the first), tested as /EventData/Column/text().
    /// </summary>
    public class ctrlEMRWFCondition : UserControl
    {
        public delegate void DeleteHandler(object ctrlCondition, EventArgs RefreshArgs);
        public event DeleteHandler OnDelete;

        private XmlNode mxnCondition;
        private ComboBox cmbTest;
        private ComboBox cmbOperator;
        private TextBox txtValue;
        private Button btnDelete;
        /// <summary>
        /// Starts true so that changes made while setting up, before a node exists, never reach
        /// RebuildNode.
        /// </summary>
        private bool mblnLoading = true;

        public XmlNode ConditionNode
        {
            get { return mxnCondition; }
        }

        public ctrlEMRWFCondition()
        {
            cmbTest = new ComboBox();
            cmbTest.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items are rows of the Tests table built in Initialize: the description is shown and
            // the XPath or token string is the value.
            cmbTest.DisplayMember = "TestDesc";
            cmbTest.ValueMember = "Test";
            cmbTest.SetBounds(0, 3, 220, 24);
            cmbOperator = new ComboBox();
            cmbOperator.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOperator.Items.AddRange(new object[] { "=", "<>", "<", ">", "<=", ">=", "Contains" });
            cmbOperator.SetBounds(226, 3, 80, 24);
            txtValue = new TextBox();
            txtValue.SetBounds(312, 3, 200, 22);
            btnDelete = new Button();
            btnDelete.Text = "X";
            btnDelete.SetBounds(518, 2, 28, 26);
            // Only raised; the owner has to take the control and its node away.
            btnDelete.Click += delegate(object s, EventArgs e) { if (OnDelete != null) OnDelete(this, e); };
            // All three inputs share one handler, so any edit rewrites the whole node.
            cmbTest.SelectedIndexChanged += new EventHandler(Row_Changed);
            cmbOperator.SelectedIndexChanged += new EventHandler(Row_Changed);
            txtValue.TextChanged += new EventHandler(Row_Changed);
            this.Controls.AddRange(new Control[] { cmbTest, cmbOperator, txtValue, btnDelete });
            this.Size = new Size(550, 30);
        }

        public void Initialize(XmlNode Condition, DataRow drEvent, DataSet dsEventFields, DataSet dsEpisodeTokens)
        {
            mblnLoading = true;
            mxnCondition = Condition;
            DataTable dtTests = new DataTable("Tests");
            dtTests.Columns.Add("Test");
            dtTests.Columns.Add("TestDesc");
            dtTests.Columns.Add("TestType");
            DataTable dtEvent = null;
            if (dsEventFields != null && dsEventFields.Tables.Count > 0)
            {
                string name = drEvent != null && drEvent.Table.Columns.Contains("Description") ? drEvent["Description"].ToString() : "";
                // Uses the table named for the event's Description, and the first table when no
                // table has that name or the event row lacks the column.
                dtEvent = dsEventFields.Tables.Contains(name) ? dsEventFields.Tables[name] : dsEventFields.Tables[0];
                foreach (DataColumn dc in dtEvent.Columns)
                {
                    // A column named Status becomes the test "/EventData/Status/text()", shown as
                    // "Status", of type Event.
                    dtTests.Rows.Add("/EventData/" + dc.ColumnName + "/text()", dc.ColumnName, "Event");
                }
            }
            if (dsEpisodeTokens != null && dsEpisodeTokens.Tables.Count > 0 && dsEpisodeTokens.Tables[0].Columns.Count > 0)
            {
                DataTable dtTokens = dsEpisodeTokens.Tables[0];
                foreach (DataRow dr in dtTokens.Rows)
                {
                    string token = dr[0].ToString();
                    // The first column holds the token. The second, when it exists, is the label
                    // shown; otherwise the token itself is shown.
                    dtTests.Rows.Add(token, dtTokens.Columns.Count > 1 ? dr[1].ToString() : token, "Token");
                }
            }
            string test = Attr("Test");
            // A saved test found in neither list gets a row built from its stored attributes, so
            // it still shows and is not lost. Single quotes are doubled to keep the Select
            // expression valid.
            if (test.Length > 0 && dtTests.Select("Test = '" + test.Replace("'", "''") + "'").Length == 0)
            {
                dtTests.Rows.Add(test, Attr("TestDesc"), Attr("TestType"));
            }
            // Binding raises selection changes, which mblnLoading still holds back here.
            cmbTest.DataSource = dtTests;
            if (test.Length > 0)
                cmbTest.SelectedValue = test;
            else
                cmbTest.SelectedIndex = -1;
            // No stored operator clears the choice. A stored operator missing from the list also
            // leaves nothing selected.
            cmbOperator.SelectedItem = Attr("Operator").Length > 0 ? (object)Attr("Operator") : null;
            // This TextChanged is also ignored, because mblnLoading is reset only on the next
            // line.
            txtValue.Text = Attr("Value");
            mblnLoading = false;
        }

        /// <summary>Each choice goes into ConditionNode at once, so Save reads what is shown.</summary>
        private void Row_Changed(object sender, EventArgs e)
        {
            if (!mblnLoading)
            {
                RebuildNode();
            }
        }

        private string Attr(string Name)
        {
            // A missing attribute reads as an empty string, so a new, empty node loads as a blank
            // row.
            XmlAttribute xa = mxnCondition.Attributes[Name];
            return xa == null ? "" : xa.Value;
        }

        /// <summary>
        /// A field and an operator must be chosen.
        /// </summary>
        public bool isValid()
        {
            // An empty value still counts as valid.
            return cmbTest.SelectedIndex >= 0 && cmbOperator.SelectedIndex >= 0;
        }

        public void RebuildNode()
        {
            // The node must be an element, because attributes are set on it directly.
            XmlElement xe = (XmlElement)mxnCondition;
            DataRowView drv = cmbTest.SelectedItem as DataRowView;
            // With no test chosen, TestType, Test and TestDesc are all written as empty strings.
            xe.SetAttribute("TestType", drv == null ? "" : drv["TestType"].ToString());
            xe.SetAttribute("Test", drv == null ? "" : drv["Test"].ToString());
            xe.SetAttribute("TestDesc", drv == null ? "" : drv["TestDesc"].ToString());
            xe.SetAttribute("Operator", cmbOperator.SelectedItem == null ? "" : cmbOperator.SelectedItem.ToString());
            xe.SetAttribute("Value", txtValue.Text);
            // The value is always stored as text, and its description is the same text.
            xe.SetAttribute("ValueType", "Text");
            xe.SetAttribute("ValueDesc", txtValue.Text);
        }
    }
}
