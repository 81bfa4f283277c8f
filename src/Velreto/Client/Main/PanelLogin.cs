/*
 * Collects a user name and password and passes them to whoever subscribes to LoginClick; the panel
 * never checks them itself. The Login button and Enter in either text box take the same path. On
 * every resize the inner box is re-centred across the panel's width and placed a third of the way
 * down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Main
{
    public delegate void LoginEventHandler(Object sender, LoginEventArgs e);

    /// <summary>The user name and password typed on the login panel.</summary>
    public class LoginEventArgs : EventArgs
    {
        public readonly string Username;
        public readonly string Password;

        public LoginEventArgs(string Username, string Password)
        {
            this.Username = Username;
            this.Password = Password;
        }
    }

    /// <summary>
    /// The login panel FormStart lays over the main window while nobody is logged in. The Login
    /// button (or Enter) raises LoginClick with what was typed; FormStart does the login and keeps
    /// or removes the panel.
    /// </summary>
    public class PanelLogin : Panel
    {
        public event LoginEventHandler LoginClick;

        private TextBox txtUsername;
        private TextBox txtPassword;
        private Button btnLogin;
        private Panel pnlBox;

        public PanelLogin()
        {
            InitializeComponent();
        }

        public Control UsernameControl
        {
            get { return txtUsername; }
        }

        public Control PasswordControl
        {
            get { return txtPassword; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = SystemColors.Window;

            pnlBox = new Panel();
            pnlBox.Size = new Size(340, 170);
            pnlBox.BorderStyle = BorderStyle.FixedSingle;
            pnlBox.Anchor = AnchorStyles.None;

            Label lblTitle = new Label();
            lblTitle.Text = "Please log in";
            lblTitle.Font = new Font("Verdana", 12F, FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(1, 86, 149);
            lblTitle.Location = new Point(16, 12);
            lblTitle.Size = new Size(300, 24);
            pnlBox.Controls.Add(lblTitle);

            Label lblUsername = new Label();
            lblUsername.Text = "Username:";
            lblUsername.Font = new Font("Verdana", 9F);
            lblUsername.Location = new Point(16, 52);
            lblUsername.Size = new Size(90, 20);
            pnlBox.Controls.Add(lblUsername);

            txtUsername = new TextBox();
            txtUsername.Name = "txtUsername";
            txtUsername.Location = new Point(110, 50);
            txtUsername.Size = new Size(200, 20);
            txtUsername.TabIndex = 0;
            pnlBox.Controls.Add(txtUsername);

            Label lblPassword = new Label();
            lblPassword.Text = "Password:";
            lblPassword.Font = new Font("Verdana", 9F);
            lblPassword.Location = new Point(16, 84);
            lblPassword.Size = new Size(90, 20);
            pnlBox.Controls.Add(lblPassword);

            txtPassword = new TextBox();
            txtPassword.Name = "txtPassword";
            txtPassword.Location = new Point(110, 82);
            txtPassword.Size = new Size(200, 20);
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.TabIndex = 1;
            txtPassword.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtUsername.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            pnlBox.Controls.Add(txtPassword);

            btnLogin = new Button();
            btnLogin.Name = "btnLogin";
            btnLogin.Text = "Login";
            btnLogin.Location = new Point(230, 120);
            btnLogin.Size = new Size(80, 28);
            btnLogin.TabIndex = 2;
            btnLogin.Click += new EventHandler(btnLogin_Click);
            pnlBox.Controls.Add(btnLogin);

            this.Controls.Add(pnlBox);
            this.Resize += new EventHandler(PanelLogin_Resize);
            this.ResumeLayout(false);
        }

        private void PanelLogin_Resize(object sender, EventArgs e)
        {
            // For example, on an 800 by 600 panel the 340 by 170 box lands at (230, 143). On a
            // panel smaller than the box, the box stays at the top-left edge.
            pnlBox.Location = new Point(Math.Max(0, (this.Width - pnlBox.Width) / 2), Math.Max(0, (this.Height - pnlBox.Height) / 3));
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Marking the key as handled stops the text box from acting on Enter itself.
                e.Handled = true;
                btnLogin_Click(sender, EventArgs.Empty);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // With no subscriber, clicking does nothing. The user name is trimmed, but the
            // password is passed exactly as typed.
            if (LoginClick != null)
                LoginClick(this, new LoginEventArgs(txtUsername.Text.Trim(), txtPassword.Text));
        }
    }
}
