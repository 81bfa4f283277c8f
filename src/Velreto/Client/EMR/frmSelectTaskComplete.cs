/*
 * Initialize copies each criterion into a two-column table whose Value joins the criterion and
 * schedule IDs, binds that table to the list, and makes dtResult an empty copy of its columns. OK
 * puts the chosen row into dtResult and closes with OK. Skip closes with Cancel and leaves
 * dtResult empty. Initialize must run before OK, since dtResult is created there.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Asks which open task the saved document completes: one row a task criterion (DisplayName);
    /// dtResult holds the chosen row's Value, "EMRTaskCriteriaID-TaskScheduleID".
    /// </summary>
    public class frmSelectTaskComplete : Form
    {
        private Label lblPrompt;
        private ListBox lstTasks;
        private Button btnOK;
        private Button btnCancel;
        public DataTable dtResult;

        public frmSelectTaskComplete()
        {
            lblPrompt = new Label();
            lstTasks = new ListBox();
            btnOK = new Button();
            btnCancel = new Button();
            lblPrompt.Text = "Select the task this document completes:";
            lblPrompt.SetBounds(12, 9, 400, 20);
            lstTasks.SetBounds(12, 32, 400, 160);
            lstTasks.DisplayMember = "DisplayName";
            lstTasks.ValueMember = "Value";
            btnOK.Text = "OK";
            btnOK.SetBounds(256, 200, 75, 26);
            btnOK.Click += new EventHandler(btnOK_Click);
            // This is the dialog's cancel button, labelled Skip: choosing no task is a normal
            // outcome.
            btnCancel.Text = "Skip";
            btnCancel.SetBounds(337, 200, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Text = "Complete Task";
            this.ClientSize = new System.Drawing.Size(424, 238);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblPrompt, lstTasks, btnOK, btnCancel });
        }

        public void Initialize(DataTable dtCriteria)
        {
            DataTable dt = new DataTable("Tasks");
            dt.Columns.Add("DisplayName");
            dt.Columns.Add("Value");
            foreach (DataRow dr in dtCriteria.Rows)
            {
                // Both columns hold strings. For example, criterion 12 on schedule 345 gives the
                // Value "12-345".
                dt.Rows.Add(dr["DisplayName"].ToString(), dr["EMRTaskCriteriaID"].ToString() + "-" + dr["TaskScheduleID"].ToString());
            }
            lstTasks.DataSource = dt;
            // Clone copies only the columns, so dtResult starts with no rows.
            dtResult = dt.Clone();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstTasks.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a task.");
                return;
            }
            // Clearing first keeps dtResult at one row at most.
            dtResult.Rows.Clear();
            // ItemArray copies the values, so the result row belongs to dtResult and not to the
            // list's table.
            dtResult.Rows.Add(((DataRowView)lstTasks.SelectedItem).Row.ItemArray);
            this.DialogResult = DialogResult.OK;
        }
    }
}
