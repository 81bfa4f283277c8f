/*
 * Edits three options of a workflow action (subject, task text and days until due), stored as
 * child elements of an ActionParms XML document. InitializeXML must run before the form is shown:
 * it adopts the caller's document, or a fresh empty one, and fills the fields from it. Save writes
 * the fields back into that same document object, so a caller holding the passed document sees the
 * changes, and sets ValidatedOption before closing with OK. Cancel leaves both the document and
 * ValidatedOption untouched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The options of a "create administrative task" workflow action: the task's subject, text and
    /// the days until it is due, kept in ActionParms (&lt;ActionParms&gt;&lt;Subject/&gt;&lt;Message/&gt;&lt;DueDays/&gt;
    /// &lt;/ActionParms&gt;). ValidatedOption is true once they were saved with a subject.
    /// </summary>
    public class FormEMRWFAdminTaskCreate : Form
    {
        /// <summary>
        /// Holds the caller's own document rather than a copy, unless InitializeXML had to make a
        /// new one, so the caller should read this field after the dialog closes.
        /// </summary>
        public XmlDocument ActionParms;
        public bool ValidatedOption = false;
        private int mintActionTypeID;
        private DataRow mdrEvent;
        private TextBox txtSubject;
        private TextBox txtMessage;
        private NumericUpDown numDueDays;
        private Button btnSave;
        private Button btnCancel;

        public FormEMRWFAdminTaskCreate()
        {
            Label lblSubject = new Label();
            lblSubject.Text = "Subject:";
            lblSubject.SetBounds(12, 15, 70, 20);
            txtSubject = new TextBox();
            txtSubject.Name = "txtSubject";
            txtSubject.SetBounds(88, 12, 320, 22);
            Label lblTask = new Label();
            lblTask.Text = "Task:";
            lblTask.SetBounds(12, 45, 70, 20);
            txtMessage = new TextBox();
            txtMessage.Name = "txtMessage";
            txtMessage.Multiline = true;
            txtMessage.SetBounds(88, 42, 320, 100);
            Label lblDueDays = new Label();
            lblDueDays.Text = "Due in days:";
            lblDueDays.SetBounds(12, 153, 75, 20);
            numDueDays = new NumericUpDown();
            numDueDays.Name = "numDueDays";
            // Minimum stays at the NumericUpDown default of 0, so due days range from 0 to 365.
            numDueDays.Maximum = 365;
            numDueDays.SetBounds(88, 150, 60, 22);
            btnSave = new Button();
            btnSave.Name = "btnSave";
            btnSave.Text = "Save";
            btnSave.SetBounds(252, 184, 75, 26);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(333, 184, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lblSubject, txtSubject, lblTask, txtMessage, lblDueDays, numDueDays, btnSave, btnCancel });
            this.CancelButton = btnCancel;
            this.Text = "Administrative Task";
            this.ClientSize = new System.Drawing.Size(420, 220);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        public void InitializeXML(int xEMRWFActionTypeID, XmlDocument inActionParms, DataRow drEvent)
        {
            mintActionTypeID = xEMRWFActionTypeID;
            mdrEvent = drEvent;
            ActionParms = inActionParms;
            // A null document, or one with no root, is replaced so that Value and SetValue can
            // always rely on a DocumentElement.
            if (ActionParms == null || ActionParms.DocumentElement == null)
            {
                ActionParms = new XmlDocument();
                ActionParms.LoadXml("<ActionParms />");
            }
            txtSubject.Text = Value("Subject");
            txtMessage.Text = Value("Message");
            int days;
            // A missing or non-numeric DueDays shows 0, and larger numbers are capped, so "400"
            // shows 365.
            numDueDays.Value = int.TryParse(Value("DueDays"), out days) ? Math.Min(days, 365) : 0;
        }

        private string Value(string Name)
        {
            // SelectSingleNode with a bare name finds the first child element of that name
            // directly under the root; a missing one reads as the empty string.
            XmlNode xn = ActionParms.DocumentElement.SelectSingleNode(Name);
            return xn == null ? "" : xn.InnerText;
        }

        private void SetValue(string Name, string Text)
        {
            XmlNode xn = ActionParms.DocumentElement.SelectSingleNode(Name);
            // A missing option element is created and appended, so saving a document that lacked
            // DueDays adds it.
            if (xn == null)
            {
                xn = ActionParms.CreateElement(Name);
                ActionParms.DocumentElement.AppendChild(xn);
            }
            xn.InnerText = Text;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtSubject.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the task's subject.", "Administrative Task");
                return;
            }
            // The subject is stored trimmed, while the task text is stored as typed, including
            // leading and trailing spaces and line breaks.
            SetValue("Subject", txtSubject.Text.Trim());
            SetValue("Message", txtMessage.Text);
            // The decimal value is written with no decimal places, so 14 is stored as "14".
            SetValue("DueDays", numDueDays.Value.ToString());
            // Set before DialogResult closes the form, so a caller checking it after ShowDialog
            // returns sees true only after a successful save.
            ValidatedOption = true;
            this.DialogResult = DialogResult.OK;
        }
    }
}
