/*
 * Builds one plain-text document from a letter table and shows it read-only in a fixed-width font.
 * Initialize reads each row through Read, which turns missing columns and DBNull into empty
 * strings. It writes through AppendLines, which adds only non-empty values, so rows lacking some
 * columns still print without blank gaps for the absent parts.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Shows collection letters as text, one letter for each row of the letter table (the
    /// template preview of the administration part, the letter batch of collections): the
    /// facility heading, the addressee, the resident, the notes with the aged balances, and the
    /// closing.
    /// </summary>
    public class frmPreviewLetter : Form
    {
        private TextBox txtLetter;
        private Label lblTitle;

        public frmPreviewLetter()
        {
            InitializeComponent();
        }

        public void Initialize(DataSet dsLetter, string Title)
        {
            Initialize(dsLetter, Title, string.Empty);
        }

        public void Initialize(DataSet dsLetter, string Title, string SubTitle)
        {
            this.Text = Title;
            lblTitle.Text = SubTitle;
            StringBuilder sb = new StringBuilder();
            // Uses the table named Info when there is one, otherwise the first table; the DataSet
            // must hold at least one table.
            DataTable dt = dsLetter.Tables.Contains("Info") ? dsLetter.Tables["Info"] : dsLetter.Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                // The dashed separator goes between letters only, never before the first one.
                if (sb.Length > 0)
                    sb.AppendLine().AppendLine(new string('-', 60)).AppendLine();
                AppendLines(sb, row, "FacilityName", "FacilityAddress1", "FacilityAddress2", "FacilityCityStateZip", "FacilityPhone", "FacilityFax");
                sb.AppendLine();
                AppendLines(sb, row, "ContactName", "ContactAddress1", "ContactAddress2", "ContactCityStateZip");
                sb.AppendLine();
                string resident = Read(row, "ResidentName");
                if (resident.Length > 0)
                    sb.AppendLine("Re: " + resident + (Read(row, "ResidentID").Length > 0 ? " (" + Read(row, "ResidentID") + ")" : string.Empty)).AppendLine();
                AppendLines(sb, row, "Note1");
                // Up to nine aged-balance lines, StatusLevel1 through StatusLevel9. A level prints
                // with its aging and amount only when the level name itself is non-empty, so
                // missing levels leave no line.
                for (int i = 1; i <= 9; i++)
                {
                    string level = Read(row, "StatusLevel" + i);
                    if (level.Length > 0)
                        sb.AppendLine("    " + level + "  " + Read(row, "StatusLevel" + i + "Aging") + "  " + Read(row, "StatusLevel" + i + "Amount"));
                }
                AppendLines(sb, row, "Note2", "CustomNote");
                sb.AppendLine();
                AppendLines(sb, row, "Closing");
            }
            txtLetter.Text = sb.ToString();
        }

        private static string Read(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
                return string.Empty;
            // Values are trimmed, so a value made only of spaces counts as empty in AppendLines.
            return row[column].ToString().Trim();
        }

        private static void AppendLines(StringBuilder sb, DataRow row, params string[] columns)
        {
            foreach (string column in columns)
            {
                string value = Read(row, column);
                if (value.Length > 0)
                    sb.AppendLine(value);
            }
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.txtLetter = new TextBox();
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Height = 22;
            this.txtLetter.Dock = DockStyle.Fill;
            this.txtLetter.Multiline = true;
            this.txtLetter.ReadOnly = true;
            this.txtLetter.ScrollBars = ScrollBars.Both;
            this.txtLetter.BackColor = System.Drawing.SystemColors.Window;
            this.txtLetter.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.ClientSize = new System.Drawing.Size(640, 560);
            this.Controls.Add(this.txtLetter);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmPreviewLetter";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
