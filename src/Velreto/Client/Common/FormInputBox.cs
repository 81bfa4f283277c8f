/*
 * Modal prompt that shows a question, takes an answer from a text box or an optional digit pad,
 * and checks it on OK before closing. OK has no DialogResult of its own, so its handler can keep
 * the form open on a bad number; Cancel closes through its DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Asks one question and takes a typed answer. With IsWholeNumberAnswer only a whole number
    /// (or nothing) is accepted; ShowNumericKeypad adds digit buttons. ValueEntered holds the
    /// answer (pre-filled when set before showing).
    /// </summary>
    public class FormInputBox : Form
    {
        private Label lblQuestion;
        private TextBox txtValue;
        private FlowLayoutPanel pnlKeypad;
        private Button btnOK;
        private Button btnCancel;

        public bool IsWholeNumberAnswer { get; set; }

        public string QuestionText
        {
            get { return lblQuestion.Text; }
            set { lblQuestion.Text = value; }
        }

        public bool ShowNumericKeypad
        {
            get { return pnlKeypad.Visible; }
            set { pnlKeypad.Visible = value; }
        }

        public string ValueEntered
        {
            // Trimmed on read, so an answer of only spaces comes back empty.
            get { return txtValue.Text.Trim(); }
            set { txtValue.Text = value; }
        }

        public FormInputBox()
        {
            lblQuestion = new Label();
            txtValue = new TextBox();
            pnlKeypad = new FlowLayoutPanel();
            btnOK = new Button();
            btnCancel = new Button();
            lblQuestion.Location = new Point(12, 12);
            lblQuestion.Size = new Size(320, 48);
            txtValue.Location = new Point(12, 66);
            txtValue.Size = new Size(120, 20);
            pnlKeypad.Location = new Point(150, 64);
            pnlKeypad.Size = new Size(182, 72);
            pnlKeypad.Visible = false;
            for (int i = 0; i <= 9; i++)
            {
                Button key = new Button();
                key.Text = i.ToString();
                key.Size = new Size(30, 30);
                // Each digit button appends its caption to the end of the text, whatever the caret
                // position.
                key.Click += delegate(object sender, EventArgs e) { txtValue.Text += ((Button)sender).Text; };
                pnlKeypad.Controls.Add(key);
            }
            btnOK.Text = "OK";
            btnOK.Location = new Point(176, 144);
            btnOK.Size = new Size(75, 26);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(257, 144);
            btnCancel.Size = new Size(75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(lblQuestion);
            Controls.Add(txtValue);
            Controls.Add(pnlKeypad);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(344, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int value;
            // An empty answer passes even when a whole number is required. int.TryParse accepts
            // "-5" but rejects "1.5" and values past the int range such as "3000000000", and the
            // form then stays open.
            if (IsWholeNumberAnswer && ValueEntered.Length > 0 && !int.TryParse(ValueEntered, out value))
            {
                MessageBox.Show("Please enter a whole number.");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
