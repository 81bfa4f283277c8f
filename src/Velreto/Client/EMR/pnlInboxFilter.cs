/*
 * Builds a fixed column of buttons, a status list, three check boxes and a subject box inside
 * pnlFilter. Every button except Refresh raises ButtonPressed with the clicked button as sender.
 * Refresh packs the status and check box choices into InboxFilterEventArgs and raises
 * RefreshPressed. The subject text is not in those arguments; it is read through Filter. ShowInbox
 * swaps in a fresh PanelInbox and clears both events first, so handlers from a replaced inbox stop
 * receiving them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The inbox's filter and action buttons. The inbox (PanelInbox) takes it in Initialize, reads
    /// Filter as its row filter, handles the buttons (matched by Name) and reloads on Refresh.
    /// From the menu, ShowInbox lays out the filter beside a new inbox.
    /// </summary>
    public class pnlInboxFilter : CustomUserControl
    {
        public event EventHandler ButtonPressed;
        public event EventHandler<InboxFilterEventArgs> RefreshPressed;

        private Button btnMessage;
        private Button btnContext;
        private Button btnPref;
        private Button btnPrint;
        private Button btnRefresh;
        private ComboBox cmbStatus;
        private CheckBox chkMessages;
        private CheckBox chkTasks;
        private CheckBox chkShowAll;
        private TextBox txtSubject;
        private Panel pnlFilter;
        private PanelInbox objInbox;

        public pnlInboxFilter()
        {
            // Created first because NewButton and NewCheck add their controls to it.
            pnlFilter = new Panel();
            // The buttons sit 32 pixels apart, which leaves 4 pixels between 28-pixel-high
            // buttons.
            btnMessage = NewButton("btnMessage", "New Message", 8);
            btnContext = NewButton("btnContext", "Message Context", 40);
            btnPref = NewButton("btnPref", "Preferences", 72);
            btnPrint = NewButton("btnPrint", "Print", 104);
            Label lblStatus = new Label();
            lblStatus.Text = "Status:";
            lblStatus.SetBounds(8, 144, 170, 18);
            cmbStatus = new ComboBox();
            cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatus.Items.AddRange(new object[] { "Open", "All" });
            cmbStatus.SelectedIndex = 0;
            cmbStatus.SetBounds(8, 164, 170, 24);
            // These defaults match what Initialize restores.
            chkMessages = NewCheck("chkMessages", "Messages", 196, true);
            chkTasks = NewCheck("chkTasks", "Tasks", 220, false);
            chkShowAll = NewCheck("chkShowAll", "All recipients", 244, false);
            Label lblSubject = new Label();
            lblSubject.Text = "Subject contains:";
            lblSubject.SetBounds(8, 272, 170, 18);
            txtSubject = new TextBox();
            txtSubject.Name = "txtSubject";
            txtSubject.SetBounds(8, 292, 170, 22);
            btnRefresh = NewButton("btnRefresh", "Refresh", 324);
            // NewButton wires every button to button_Click. Refresh is rewired so that it raises
            // RefreshPressed and not ButtonPressed.
            btnRefresh.Click -= new EventHandler(button_Click);
            btnRefresh.Click += new EventHandler(btnRefresh_Click);
            // Only the labels, the status list and the subject box are added here; the helpers
            // have already added the buttons and check boxes.
            pnlFilter.Controls.AddRange(new Control[] { lblStatus, cmbStatus, lblSubject, txtSubject });
            pnlFilter.Dock = DockStyle.Fill;
            this.Controls.Add(pnlFilter);
            this.Size = new Size(190, 600);
        }

        private Button NewButton(string Name, string Text, int Top)
        {
            Button b = new Button();
            b.Name = Name;
            b.Text = Text;
            b.SetBounds(8, Top, 170, 28);
            b.Click += new EventHandler(button_Click);
            pnlFilter.Controls.Add(b);
            return b;
        }

        private CheckBox NewCheck(string Name, string Text, int Top, bool Checked)
        {
            CheckBox c = new CheckBox();
            c.Name = Name;
            c.Text = Text;
            c.Checked = Checked;
            c.SetBounds(8, Top, 170, 22);
            pnlFilter.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// The inbox's row filter over MessageList: the subject text typed, escaped for a DataView.
        /// </summary>
        public string Filter
        {
            get
            {
                string s = txtSubject.Text.Trim();
                if (s.Length == 0)
                {
                    // An empty row filter shows every row of the view.
                    return "";
                }
                // Characters that have meaning in a DataView LIKE are escaped. "[" is replaced
                // before "*" and "%", so the brackets those two gain are not escaped again. For
                // example, 50% o'clock becomes Subject LIKE '%50[%] o''clock%'.
                s = s.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                return "Subject LIKE '%" + s + "%'";
            }
        }

        public void Initialize()
        {
            // Puts back the constructor's defaults without raising RefreshPressed. Any reload is
            // left to the inbox.
            cmbStatus.SelectedIndex = 0;
            chkMessages.Checked = true;
            chkTasks.Checked = false;
            chkShowAll.Checked = false;
            txtSubject.Text = "";
        }

        /// <summary>
        /// The Inbox screen from the menu: this filter beside a new inbox (EpisodeOnly 1: only the
        /// current resident's messages).
        /// </summary>
        public void ShowInbox(int EpisodeOnly)
        {
            // The old inbox is removed and disposed so that only one inbox sits beside the filter.
            if (objInbox != null)
            {
                this.Controls.Remove(objInbox);
                objInbox.Dispose();
            }
            // Setting the events to null drops every subscriber, including any outside the inbox.
            ButtonPressed = null;
            RefreshPressed = null;
            // The filter is docked left at 190 pixels and the inbox fills the rest. BringToFront
            // makes the inbox docked last, so Fill takes only the space left over.
            pnlFilter.Dock = DockStyle.Left;
            pnlFilter.Width = 190;
            objInbox = new PanelInbox();
            objInbox.Dock = DockStyle.Fill;
            this.Controls.Add(objInbox);
            objInbox.BringToFront();
            // Only an EpisodeOnly of 1 limits the inbox to the current resident; any other number
            // shows all.
            objInbox.Initialize(this, EpisodeOnly == 1);
        }

        public bool CheckEditMode()
        {
            return false;
        }

        private void button_Click(object sender, EventArgs e)
        {
            // With no subscriber, for example before ShowInbox or right after it clears the
            // events, a click does nothing.
            if (ButtonPressed != null)
            {
                ButtonPressed(sender, e);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (RefreshPressed != null)
            {
                InboxFilterEventArgs args = new InboxFilterEventArgs();
                // The index matches the list order: 0 is Open and 1 is All.
                args.CurrentStatus = cmbStatus.SelectedIndex;
                args.ShowMessage = chkMessages.Checked;
                args.ShowTask = chkTasks.Checked;
                // This panel offers no unit choice, so UnitID is always int.MinValue.
                args.UnitID = int.MinValue;
                args.showall = chkShowAll.Checked;
                RefreshPressed(this, args);
            }
        }
    }
}
