/*
 * Lets a report user build a list of programs, shown in a grid, and writes that list as a report
 * parameter. Initialize must run first: it creates the table of chosen programs and a one-row "All
 * Programs" placeholder table, and the grid shows the placeholder whenever nothing is chosen. Add
 * fetches the program catalog once per control and appends the program picked in a dialog. Delete
 * removes the grid's current row. GetResult and SetResult turn the chosen rows into a Parameter
 * element, and read them back, with one Program child per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Security;

using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
    public partial class CtrlProgramMultiSelect : CustomUserControl, iReportParm
    {
        private VelretoButton btnSelect;
        private System.Windows.Forms.GroupBox groupBox1;
        private VelretoButton btnDelete;
        private DataGridCustom dgProg;
        /// <summary>
        /// Programs chosen so far; GetResult writes these rows and SetResult fills them.
        /// </summary>
        private DataTable dtProg;
        /// <summary>
        /// Program catalog from the server, fetched on the first Add click and reused after that.
        /// </summary>
        private DataSet dsProg;
        /// <summary>
        /// Display-only table holding the "All Programs" row; it is never written to the result.
        /// </summary>
        private DataTable dtAllProgs;

        public CtrlProgramMultiSelect()
        {
            InitializeComponent();
        }

        public void Initialize(XmlNode Node)
        {
            groupBox1.Text = Node.SelectSingleNode("@name").Value.ToString();

            // The style is added only once, so repeated Initialize calls do not stack styles. Its
            // mapping name "ProgTab" matches both tables, because the placeholder is a clone.
            if (dgProg.TableStyles.Count == 0)
            {
                DataGridTableStyle dgTable = new DataGridTableStyle();
                dgTable.RowHeadersVisible = false;
                dgTable.MappingName = "ProgTab";

                DataGridTextBoxColumnCustom col = new DataGridTextBoxColumnCustom();
                col.MappingName = "Description";
                col.HeaderText = "Program";
                col.Width = 285;
                dgTable.GridColumnStyles.Add(col);

                dgProg.TableStyles.Add(dgTable);
            }

            // A new table on each call drops any earlier selection.
            dtProg = new DataTable("ProgTab");
            dtProg.Columns.Add(new DataColumn("Program_ID", typeof(string)));
            dtProg.Columns.Add(new DataColumn("Description", typeof(string)));

            dtAllProgs = dtProg.Clone();
            DataRow newRow = dtAllProgs.NewRow();
            newRow["Description"] = "All Programs";
            newRow["Program_ID"] = "";
            dtAllProgs.Rows.Add(newRow);

            // Clearing the data source first makes the grid rebind when it switches between the
            // two tables.
            dgProg.DataSource = null;
            dgProg.DataSource = dtAllProgs;

            // Delete stays off while the placeholder is shown, so the delete handler only runs
            // against chosen rows.
            btnDelete.Enabled = false;
        }

        public string IsValid()
        {
            // always valid
            return "";
        }

        public string GetResult()
        {
            string Result;

            Result = "<Parameter name=\"" + SecurityElement.Escape(groupBox1.Text) + "\">";
            // With nothing chosen the element has no children, for example <Parameter
            // name="X"></Parameter>.
            foreach (DataRow dr in dtProg.Rows)
            {
                Result += "<Program Program_ID=\"" + SecurityElement.Escape(dr["Program_ID"].ToString()) + "\"" +
                           " Description=\"" + SecurityElement.Escape(dr["Description"].ToString()) + "\"/>";
            }
            Result += "</Parameter>";

            return Result;
        }
        public void SetResult(string Node)
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                // Wrapping the fragment gives it a single root, and Program elements under any
                // Parameter are read. A Program missing either attribute throws, which ends the
                // loop with the rows read so far and skips the rebinding.
                xd.LoadXml("<Parameters>" + Node + "</Parameters>");

                dtProg.Clear();
                foreach (XmlNode xn in xd.SelectNodes("Parameters/Parameter/Program"))
                {
                    DataRow newRow = dtProg.NewRow();
                    newRow["Program_ID"] = xn.SelectSingleNode("@Program_ID").Value.ToString();
                    newRow["Description"] = xn.SelectSingleNode("@Description").Value.ToString();
                    dtProg.Rows.Add(newRow);
                }

                if (dtProg.Rows.Count == 0)
                {
                    btnDelete.Enabled = false;
                    dgProg.DataSource = null;
                    dgProg.DataSource = dtAllProgs;
                }
                else
                {
                    btnDelete.Enabled = true;
                    dgProg.DataSource = null;
                    dgProg.DataSource = dtProg;
                }
            }
            catch
            {
                // do nothing
            }
        }


        private void btnSelect_Click(object sender, EventArgs e)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.Server.Client client = new Velreto.Server.Client();
            if (dsProg == null)
            {
                dsProg = client.GetAllPrograms(sc.GenerateKey());
            }

            frmProgramSelect frm = new frmProgramSelect();
            frm.Initialize(dsProg.Tables["Program"], null);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
            if (frm.DialogResult == DialogResult.OK)
            {
                Guid ProgramID = frm.Program_ID;
                // The filter compares the Guid's string form, so picking a program already listed
                // changes nothing.
                if (dtProg.Select("Program_ID='" + ProgramID.ToString() + "'").GetLength(0) == 0)
                {
                    DataRow newRow = dtProg.NewRow();
                    newRow["Program_ID"] = ProgramID.ToString();
                    newRow["Description"] = frm.ProgramDescription;
                    dtProg.Rows.Add(newRow);

                    dgProg.DataSource = null;
                    dgProg.DataSource = dtProg;

                    btnDelete.Enabled = true;
                }
            }
        }

        private void velretoButton1_Click(object sender, EventArgs e)
        {
            // The currency manager for dtProg tracks the grid's current row, so its position
            // indexes the row to remove; it is -1 when the table is empty.
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dtProg];
            if (cm.Position >= 0)
            {
                dtProg.Rows.Remove(dtProg.Rows[cm.Position]);
                if (dtProg.Rows.Count == 0)
                {
                    btnDelete.Enabled = false;
                    dgProg.DataSource = null;
                    dgProg.DataSource = dtAllProgs;
                }
            }
        }

    }
}
