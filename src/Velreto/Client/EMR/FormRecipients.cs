/*
 * A two-list picker. Initialize copies the already chosen recipients into dtRecipients and puts
 * every other ID and Name row from the given DataSet into an available table, and the arrow
 * buttons move the selected rows between the two tables. Each list is bound to a Name-sorted view
 * of its table, so moves show at once. Initialize must be called before the dialog is shown;
 * afterwards the caller reads dtRecipients, which holds the moves however the dialog was closed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Picks recipients (users, roles: every table of the given DataSet with ID and Name columns);
    /// dtRecipients holds the chosen ID, Name rows when the dialog closes.
    /// </summary>
    public class FormRecipients : Form
    {
        private ListBox lstAvailable;
        private ListBox lstSelected;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnOK;
        /// <summary>
        /// Always a new table with string ID and Name columns, never the Selected table passed in,
        /// so moves leave the caller's table unchanged.
        /// </summary>
        public DataTable dtRecipients;

        public FormRecipients()
        {
            lstAvailable = new ListBox();
            lstSelected = new ListBox();
            btnAdd = new Button();
            btnRemove = new Button();
            btnOK = new Button();
            lstAvailable.SetBounds(12, 12, 220, 260);
            lstAvailable.SelectionMode = SelectionMode.MultiExtended;
            lstSelected.SetBounds(300, 12, 220, 260);
            lstSelected.SelectionMode = SelectionMode.MultiExtended;
            btnAdd.Text = ">>";
            btnAdd.SetBounds(240, 100, 52, 26);
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnRemove.Text = "<<";
            btnRemove.SetBounds(240, 136, 52, 26);
            btnRemove.Click += new EventHandler(btnRemove_Click);
            btnOK.Text = "OK";
            btnOK.SetBounds(445, 282, 75, 26);
            btnOK.DialogResult = DialogResult.OK;
            this.Text = "Recipients";
            this.ClientSize = new System.Drawing.Size(532, 318);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.AcceptButton = btnOK;
            this.Controls.AddRange(new Control[] { lstAvailable, lstSelected, btnAdd, btnRemove, btnOK });
        }

        public void Initialize(DataSet Users, DataTable Selected)
        {
            dtRecipients = new DataTable("Recipients");
            dtRecipients.Columns.Add("ID", typeof(string));
            dtRecipients.Columns.Add("Name", typeof(string));
            if (Selected != null)
            {
                foreach (DataRow dr in Selected.Rows)
                {
                    // Rows marked deleted in the caller's table are skipped, since their current
                    // values can no longer be read.
                    if (dr.RowState != DataRowState.Deleted)
                        dtRecipients.Rows.Add(dr["ID"].ToString(), dr["Name"].ToString());
                }
            }
            // Clone copies the ID and Name columns without any rows.
            DataTable dtAll = dtRecipients.Clone();
            if (Users != null)
            {
                foreach (DataTable dt in Users.Tables)
                {
                    // Tables lacking either column are ignored, so the DataSet can mix recipient
                    // tables with other tables.
                    if (!dt.Columns.Contains("ID") || !dt.Columns.Contains("Name")) continue;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // IDs are compared as text, and single quotes are doubled for the filter
                        // expression, so an ID of O'B becomes 'O''B'. An ID found in two tables
                        // appears twice in the available list.
                        if (dtRecipients.Select("ID = '" + dr["ID"].ToString().Replace("'", "''") + "'").Length == 0)
                            dtAll.Rows.Add(dr["ID"].ToString(), dr["Name"].ToString());
                    }
                }
            }
            Bind(lstAvailable, dtAll);
            Bind(lstSelected, dtRecipients);
        }

        private static void Bind(ListBox lb, DataTable dt)
        {
            lb.DataSource = new DataView(dt, "", "Name", DataViewRowState.CurrentRows);
            lb.DisplayMember = "Name";
            lb.ValueMember = "ID";
        }

        private static void Move(ListBox From, ListBox To)
        {
            DataTable dtFrom = ((DataView)From.DataSource).Table;
            DataTable dtTo = ((DataView)To.DataSource).Table;
            // The selection is copied first because deleting rows changes SelectedItems while it
            // is being enumerated.
            foreach (DataRowView drv in new System.Collections.ArrayList(From.SelectedItems))
            {
                dtTo.Rows.Add(drv["ID"], drv["Name"]);
                drv.Row.Delete();
            }
            // AcceptChanges removes the deleted rows from the source table for good. As a result,
            // neither table holds deleted rows, and the rows moved in remain in the Added state.
            dtFrom.AcceptChanges();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Move(lstAvailable, lstSelected);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Move(lstSelected, lstAvailable);
        }
    }
}
