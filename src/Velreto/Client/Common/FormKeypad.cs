/*
 * Number pad dialog whose buttons and typed keys both feed one text box, allowing at most one
 * decimal point. OK and Cancel close through their DialogResult with no check, so EnteredValue can
 * be empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// On-screen number pad: digits (and a decimal point when ShowDecimal), Clear, OK and Cancel.
    /// EnteredValue holds what was keyed; IsMasked shows it as dots (a PIN).
    /// </summary>
    public class FormKeypad : Form
    {
        private TextBox txtValue;
        private Button btnDecimal;

        public FormKeypad()
        {
            InitializeComponent();
        }

        public bool IsMasked
        {
            get { return txtValue.UseSystemPasswordChar; }
            set { txtValue.UseSystemPasswordChar = value; }
        }

        public bool ShowDecimal
        {
            get { return btnDecimal.Visible; }
            set { btnDecimal.Visible = value; }
        }

        public string EnteredValue
        {
            get { return txtValue.Text; }
        }

        /// <summary>
        /// Lays out the twelve keys three to a row: key i goes to column i % 3 and row i / 3, so C
        /// (index 9) lands at column 0, row 3. The point button is kept so ShowDecimal can hide it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            txtValue = new TextBox();
            txtValue.Location = new Point(10, 10);
            txtValue.Size = new Size(196, 26);
            txtValue.Font = new Font("Verdana", 12F);
            txtValue.TextAlign = HorizontalAlignment.Right;
            txtValue.KeyPress += new KeyPressEventHandler(txtValue_KeyPress);
            this.Controls.Add(txtValue);

            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "C", "0", "." };
            for (int i = 0; i < keys.Length; i++)
            {
                Button btn = new Button();
                btn.Text = keys[i];
                btn.Font = new Font("Verdana", 12F, FontStyle.Bold);
                btn.Size = new Size(60, 44);
                btn.Location = new Point(10 + (i % 3) * 68, 46 + (i / 3) * 50);
                btn.Click += new EventHandler(btnKey_Click);
                if (keys[i] == ".") btnDecimal = btn;
                this.Controls.Add(btn);
            }

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Size = new Size(94, 30);
            btnOK.Location = new Point(10, 250);
            btnOK.DialogResult = DialogResult.OK;
            this.Controls.Add(btnOK);

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Size = new Size(94, 30);
            btnCancel.Location = new Point(112, 250);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnCancel);

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(216, 290);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "FormKeypad";
            this.ResumeLayout(false);
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            string strKey = ((Button)sender).Text;
            if (strKey == "C")
                txtValue.Text = string.Empty;
            else if (strKey != "." || txtValue.Text.IndexOf(".") < 0)
                txtValue.Text += strKey;
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits (and one point when decimals are shown) can be typed.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)
                || (ShowDecimal && e.KeyChar == '.' && txtValue.Text.IndexOf(".") < 0));
        }
    }
}
