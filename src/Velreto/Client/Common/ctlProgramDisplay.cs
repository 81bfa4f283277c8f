/*
 * Keeps one selected program as a Guid and shows its description. ShowProgram looks the
 * description up in the two program tables whenever the ID or either table is set, so the three
 * can be assigned in any order. Select builds a small list dialog on the fly from one table sorted
 * by Description, and writes the picked row's Program_ID back through the property. Clear sets
 * Guid.Empty, which empties the box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Shows one program by name and lets the user pick another or clear it. dtQ lists the
    /// programs the resident qualifies for and dtA all programs (both with Program_ID and
    /// Description); Select offers dtQ, or dtA when DefaultToAll is set or dtQ is empty.
    /// Program_ID is Guid.Empty when no program is chosen.
    /// </summary>
    public class ctlProgramDisplay : UserControl
    {
        private Guid program_ID = Guid.Empty;
        private DataTable mdtA;
        private DataTable mdtQ;
        private TextBox txtProgram;
        public Button btnSelect;
        public Button btnClear;

        public bool DefaultToAll { get; set; }

        public DataTable dtA
        {
            get { return mdtA; }
            set { mdtA = value; ShowProgram(); }
        }

        public DataTable dtQ
        {
            get { return mdtQ; }
            set { mdtQ = value; ShowProgram(); }
        }

        public Guid Program_ID
        {
            get { return program_ID; }
            set { program_ID = value; ShowProgram(); }
        }

        public ctlProgramDisplay()
        {
            // sized first: the anchored box and buttons keep their places from this size on
            Size = new Size(526, 29);
            txtProgram = new TextBox();
            btnSelect = new Button();
            btnClear = new Button();
            txtProgram.ReadOnly = true;
            txtProgram.Location = new Point(0, 4);
            txtProgram.Size = new Size(360, 20);
            txtProgram.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            btnSelect.Text = "Select";
            btnSelect.Location = new Point(366, 2);
            btnSelect.Size = new Size(75, 24);
            btnSelect.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            btnSelect.Click += new EventHandler(btnSelect_Click);
            btnClear.Text = "Clear";
            btnClear.Location = new Point(446, 2);
            btnClear.Size = new Size(75, 24);
            btnClear.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            btnClear.Click += new EventHandler(btnClear_Click);
            Controls.Add(txtProgram);
            Controls.Add(btnSelect);
            Controls.Add(btnClear);
        }

        /// <summary>
        /// Searches dtQ before dtA and stops at the first matching row, so a program listed in both
        /// shows dtQ's Description. Rows whose Program_ID is not a Guid, such as DBNull, are
        /// skipped, and an ID found in neither table leaves the box empty.
        /// </summary>
        private void ShowProgram()
        {
            txtProgram.Text = "";
            if (program_ID == Guid.Empty) { return; }
            foreach (DataTable dt in new DataTable[] { mdtQ, mdtA })
            {
                if (dt == null || !dt.Columns.Contains("Program_ID")) { continue; }
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Program_ID"] is Guid && (Guid)dr["Program_ID"] == program_ID)
                    {
                        txtProgram.Text = dr["Description"].ToString();
                        return;
                    }
                }
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // For example, with DefaultToAll off and 3 rows in dtQ, the list shows those 3. If dtQ
            // is null or has 0 rows, dtA is used instead; if the chosen table is null, nothing
            // opens.
            DataTable dt = (DefaultToAll || mdtQ == null || mdtQ.Rows.Count == 0) ? mdtA : mdtQ;
            if (dt == null) { return; }
            using (Form f = new Form())
            {
                ListBox lst = new ListBox();
                Button btnOK = new Button();
                f.Text = "Select Program";
                f.StartPosition = FormStartPosition.CenterParent;
                f.Size = new Size(400, 360);
                lst.Dock = DockStyle.Fill;
                lst.DisplayMember = "Description";
                // The empty row filter keeps every current row, and the view sorts by Description
                // without reordering the table itself.
                lst.DataSource = new DataView(dt, "", "Description", DataViewRowState.CurrentRows);
                btnOK.Text = "OK";
                btnOK.Dock = DockStyle.Bottom;
                btnOK.DialogResult = DialogResult.OK;
                // Double-clicking an item closes the dialog as OK, just as the OK button does.
                lst.DoubleClick += delegate { f.DialogResult = DialogResult.OK; };
                f.Controls.Add(lst);
                f.Controls.Add(btnOK);
                f.AcceptButton = btnOK;
                // Nothing changes on Cancel or when no item is selected. The cast requires the
                // picked row's Program_ID to hold a Guid.
                if (f.ShowDialog(this) == DialogResult.OK && lst.SelectedItem != null)
                {
                    Program_ID = (Guid)((DataRowView)lst.SelectedItem)["Program_ID"];
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            Program_ID = Guid.Empty;
        }
    }
}
