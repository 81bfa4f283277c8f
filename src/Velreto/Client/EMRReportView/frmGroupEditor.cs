/*
 * Adds and removes groups on a C1Report directly while the dialog is open. Initialize fills the
 * column list from the view's Columns, or from its DetailColumns for a subreport, and lists the
 * report's current groups. Add creates a group on the chosen column with a visible header holding
 * a field for that column's value. Remove deletes the group at the selected list position. Each
 * change takes effect at once, so there is nothing to roll back, and OK only closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.C1Report;
using Velreto.Client.EMRData;

namespace Velreto.Client.EMRReportView
{
    /// <summary>
    /// Edits the groups of the report being designed (frmReportViewer's Grouping button): a column
    /// of the view (of its detail columns for the details subreport) is added as a group, sorted
    /// ascending, with a header showing the column's value; a listed group is removed. OK keeps
    /// the changes (they are made on the report as they are chosen).
    /// </summary>
    public class frmGroupEditor : Form
    {
        /// <summary>
        /// This is the report whose Groups collection the buttons change directly.
        /// </summary>
        private C1Report mReport;
        private ListBox lstGroups = new ListBox();
        private ComboBox cboColumn = new ComboBox();
        private Button btnAdd = new Button();
        private Button btnRemove = new Button();
        private Button btnOK = new Button();

        public frmGroupEditor()
        {
            Text = "Grouping";
            ClientSize = new Size(400, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            lstGroups.SetBounds(12, 12, 376, 160);
            Controls.Add(lstGroups);
            cboColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            // The combobox holds ColumnSettings objects and shows each one's DisplayText.
            cboColumn.DisplayMember = "DisplayText";
            cboColumn.SetBounds(12, 184, 250, 21);
            Controls.Add(cboColumn);
            btnAdd.Text = "Add";
            btnAdd.SetBounds(268, 183, 58, 23);
            btnAdd.Click += new EventHandler(btnAdd_Click);
            Controls.Add(btnAdd);
            btnRemove.Text = "Remove";
            btnRemove.SetBounds(330, 183, 58, 23);
            btnRemove.Click += new EventHandler(btnRemove_Click);
            Controls.Add(btnRemove);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(313, 226, 75, 24);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }

        public void Initialize(ReportView pdvReport, C1Report pReport, bool pblnIsSubReport)
        {
            mReport = pReport;
            cboColumn.Items.Clear();
            // A subreport offers the view's detail columns; the main report offers its ordinary
            // columns.
            foreach (ColumnSettings col in (pblnIsSubReport ? pdvReport.DetailColumns : pdvReport.Columns))
                cboColumn.Items.Add(col);
            // The first column is preselected when there is one. With no columns nothing is
            // selected, and Add does nothing.
            if (cboColumn.Items.Count > 0) cboColumn.SelectedIndex = 0;
            ShowList();
        }

        /// <summary>
        /// Lists each group's GroupBy in collection order, so a list index matches a group's
        /// position, which btnRemove_Click relies on.
        /// </summary>
        private void ShowList()
        {
            lstGroups.Items.Clear();
            foreach (Group g in mReport.Groups)
                lstGroups.Items.Add(g.GroupBy);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ColumnSettings col = cboColumn.SelectedItem as ColumnSettings;
            if (col == null) return;
            // The group name is "grp" plus the data member with its spaces removed. For example,
            // "Room Number" gives "grpRoomNumber". Adding the same column a second time finds that
            // name already present and does nothing.
            string name = "grp" + col.DataMember.Replace(" ", "");
            if (mReport.Groups.Contains(name)) return;
            Group group = mReport.Groups.Add(name, col.DataMember, SortEnum.Ascending);
            group.SectionHeader.Visible = true;
            group.SectionHeader.Height = 300;
            // The header field's expression is the column name in brackets, for example "[Room
            // Number]", and Calculated makes the report evaluate it for each group.
            Field field = group.SectionHeader.Fields.Add("fld" + name, "[" + col.DataMember + "]", 0, 0, 4320, 240);
            field.Calculated = true;
            ShowList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstGroups.SelectedIndex < 0) return;
            int i = 0;
            // The loop walks the groups to the selected position, then removes that group by its
            // name.
            foreach (Group g in mReport.Groups)
            {
                if (i++ == lstGroups.SelectedIndex)
                {
                    mReport.Groups.Remove(g.Name);
                    break;
                }
            }
            ShowList();
        }
    }
}
