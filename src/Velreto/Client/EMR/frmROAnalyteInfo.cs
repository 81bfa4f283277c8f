/*
 * Edits the Extra string of a read-only lab field, which joins an analyte name and the detail to
 * show with one comma. Initialize splits Extra into the two boxes. OK checks that both are filled,
 * then rebuilds Extra. Commas typed inside either part are replaced with spaces, so the string
 * always has exactly one comma.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The analyte a read-only field shows from a lab result field: Extra is "analyte,detail"
    /// (e.g. "Glucose,Value"); both parts are required.
    /// </summary>
    public class frmROAnalyteInfo : Form
    {
        public string Extra = "";
        private TextBox txtAnalyte;
        private ComboBox cmbDetail;
        private Button btnOK;
        private Button btnCancel;

        public frmROAnalyteInfo()
        {
            Label lblAnalyte = new Label();
            lblAnalyte.Text = "Analyte:";
            lblAnalyte.SetBounds(12, 15, 60, 20);
            txtAnalyte = new TextBox();
            txtAnalyte.Name = "txtAnalyte";
            txtAnalyte.SetBounds(76, 12, 220, 22);
            Label lblShow = new Label();
            lblShow.Text = "Show:";
            lblShow.SetBounds(12, 45, 60, 20);
            cmbDetail = new ComboBox();
            cmbDetail.Name = "cmbDetail";
            // The detail box keeps the default DropDown style, so text other than these five items
            // can be typed.
            cmbDetail.Items.AddRange(new object[] { "Value", "Units", "Range", "Flag", "Date" });
            cmbDetail.SetBounds(76, 42, 220, 22);
            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.SetBounds(140, 76, 75, 26);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(221, 76, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lblAnalyte, txtAnalyte, lblShow, cmbDetail, btnOK, btnCancel });
            this.CancelButton = btnCancel;
            this.Text = "Analyte";
            this.ClientSize = new System.Drawing.Size(308, 112);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        public void Initialize(string Extra)
        {
            this.Extra = Extra;
            // "Glucose,Value" gives two parts. Text with no comma fills only the analyte, and
            // anything after a second comma is ignored.
            string[] parts = Extra.Split(',');
            txtAnalyte.Text = parts[0];
            cmbDetail.Text = parts.Length > 1 ? parts[1] : "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtAnalyte.Text.Trim().Length == 0 || cmbDetail.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the analyte and what to show.");
                return;
            }
            // Commas are turned into spaces after trimming. Analyte "Na, serum" with "Value"
            // becomes "Na  serum,Value", which still splits into exactly two parts.
            Extra = txtAnalyte.Text.Trim().Replace(",", " ") + "," + cmbDetail.Text.Trim().Replace(",", " ");
            this.DialogResult = DialogResult.OK;
        }
    }
}
