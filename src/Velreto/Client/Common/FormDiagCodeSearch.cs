/*
 * Loads diagnosis codes from a fixed-width text file into a DataView sorted by code and shows them
 * in a list that filters as the user types. The Load handler builds the table once, the text box
 * changes only the view's RowFilter, and Select or a double click copies the chosen row into the
 * three public fields and closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Picks one ICD-9 diagnosis code (the diagnosis criterion of the reports, the ancillary
    /// correction of billing). The codes come from icd9.txt in the working folder, in the
    /// fixed-width layout FormSearchDiagnosis reads (ID 0-5, description 6-55, code 56 on); typing
    /// narrows the list by code or description. On Select, xDiagnosisID, DiagCode and DiagDesc
    /// hold the pick; xDiagnosisID stays 0 when the dialog is closed without one.
    /// </summary>
    public class FormDiagCodeSearch : Form
    {
        public int xDiagnosisID = 0;
        public string DiagCode = "";
        public string DiagDesc = "";

        private TextBox txtSearch;
        private ListBox lstCodes;
        private VelretoButton btnSelect;
        private VelretoButton btnCancel;
        private DataView dvCodes;

        public FormDiagCodeSearch()
        {
            this.txtSearch = new TextBox();
            this.lstCodes = new ListBox();
            this.btnSelect = new VelretoButton();
            this.btnCancel = new VelretoButton();
            this.txtSearch.Location = new Point(8, 8);
            this.txtSearch.Size = new Size(420, 20);
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.lstCodes.Location = new Point(8, 34);
            this.lstCodes.Size = new Size(420, 280);
            this.lstCodes.DoubleClick += new EventHandler(this.btnSelect_Click);
            this.btnSelect.Location = new Point(260, 322);
            this.btnSelect.Size = new Size(80, 28);
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnCancel.Location = new Point(348, 322);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lstCodes);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ClientSize = new Size(436, 358);
            this.Text = "Diagnosis Code Search";
            this.Load += new EventHandler(this.FormDiagCodeSearch_Load);
        }

        private void FormDiagCodeSearch_Load(object sender, EventArgs e)
        {
            DataTable dtCodes = new DataTable("xDiagnosis");
            dtCodes.Columns.Add("xDiagnosisID", typeof(int));
            dtCodes.Columns.Add("Code", typeof(string));
            dtCodes.Columns.Add("Description", typeof(string));
            // An expression column computed by the table, so the list shows code and description
            // together without a second copy to keep in step.
            dtCodes.Columns.Add("Display", typeof(string), "Code + '  ' + Description");
            try
            {
                foreach (string line in System.IO.File.ReadAllLines("icd9.txt"))
                {
                    // Lines of 56 characters or fewer have no code part and are skipped.
                    if (line.Length <= 56)
                        continue;
                    // The first six characters must parse as a whole number; a line that fails
                    // throws, and the catch ends the load, keeping the rows read before it.
                    dtCodes.Rows.Add(new object[] { int.Parse(line.Substring(0, 6).Trim()), line.Substring(56).Trim(), line.Substring(6, 50).Trim() });
                }
            }
            catch
            {
                MessageBox.Show("Invalid ICD9 File");
            }
            // Built even after a failed read, so the filter handler always has a view, possibly an
            // empty one.
            dvCodes = new DataView(dtCodes, "", "Code", DataViewRowState.CurrentRows);
            lstCodes.DataSource = dvCodes;
            lstCodes.DisplayMember = "Display";
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Doubled quotes keep a typed apostrophe inside the filter's string literal. Typing
            // 250 keeps codes that start with 250 and descriptions that contain 250 anywhere;
            // clearing the box shows all rows again.
            string text = txtSearch.Text.Replace("'", "''");
            dvCodes.RowFilter = text.Length == 0 ? "" : "Code LIKE '" + text + "*' OR Description LIKE '*" + text + "*'";
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Select or a double click with no row chosen does nothing and leaves the fields as
            // they were.
            if (lstCodes.SelectedIndex < 0)
                return;
            DataRowView row = (DataRowView)lstCodes.SelectedItem;
            xDiagnosisID = (int)row["xDiagnosisID"];
            DiagCode = row["Code"].ToString();
            DiagDesc = row["Description"].ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
