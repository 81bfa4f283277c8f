/*
 * Runs a fixed-size dialog that edits two text properties of a ReportView in place. Initialize
 * keeps the view and copies its Title and Description into the text boxes. OK writes the boxes
 * straight back into that same object before closing. Cancel, or Escape through CancelButton,
 * closes the dialog without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMRReportView
{
    /// <summary>
    /// Edits a report view's title and description (frmReportViewer's "Edit Description"). OK
    /// writes both back to the view; Cancel leaves it as it was.
    /// </summary>
    public class frmEditDescription : Form
    {
        /// <summary>
        /// This is the view passed to Initialize, which must run before OK is clicked, because OK
        /// writes into it.
        /// </summary>
        private ReportView mdvReport;
        private TextBox txtTitle = new TextBox();
        private TextBox txtDescription = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public frmEditDescription()
        {
            Text = "Report Description";
            ClientSize = new Size(420, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(new Label { Text = "Title", Location = new Point(12, 12), AutoSize = true });
            txtTitle.SetBounds(12, 30, 396, 20);
            Controls.Add(txtTitle);
            Controls.Add(new Label { Text = "Description", Location = new Point(12, 58), AutoSize = true });
            txtDescription.Multiline = true;
            txtDescription.ScrollBars = ScrollBars.Vertical;
            txtDescription.SetBounds(12, 76, 396, 110);
            Controls.Add(txtDescription);
            btnOK.Text = "OK";
            btnOK.SetBounds(252, 196, 75, 24);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            // Cancel closes the dialog through its DialogResult alone and never touches the view.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(333, 196, 75, 24);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            // Enter triggers OK, so it saves both fields as well.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public void Initialize(ReportView pdvReport)
        {
            mdvReport = pdvReport;
            txtTitle.Text = pdvReport.Title;
            txtDescription.Text = pdvReport.Description;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The edits go into the caller's object itself, so the caller sees them as soon as the
            // dialog closes with OK.
            mdvReport.Title = txtTitle.Text;
            mdvReport.Description = txtDescription.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
