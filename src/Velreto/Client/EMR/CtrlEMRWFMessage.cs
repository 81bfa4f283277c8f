/*
 * Renders one message row. Initialize picks an icon and background from the message type and
 * priority, fills every label, hides them all, then walks a comma-separated column list, placing
 * each named label left to right and widening the control to fit. For type 1 rows, each placed
 * label is coloured by SetLabelColor, which reads the due and warn dates that Initialize stores
 * before the layout loop. Clicking the subject link raises OnMessageClick with the id saved at the
 * end of Initialize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    public partial class CtrlEMRWFMessage : CustomUserControl
    {
        /// <summary>
        /// Holds zero until Initialize finishes, and is the value carried by every OnMessageClick
        /// event.
        /// </summary>
        private int MessageID;
        /// <summary>
        /// Read only by SetLabelColor, so these must be assigned before any label is coloured.
        /// </summary>
        private Nullable<DateTime> _dueDate;
        private Nullable<DateTime> _warnDate;

        public CtrlEMRWFMessage()
        {
            InitializeComponent();
        }

        public delegate void MessageClickEventHandler(object CtrlEMRWFMessage, MessageClickEventArgs MessageArgs);
        public event MessageClickEventHandler OnMessageClick;

        /// <summary>
        /// Passes null for both dates. SetLabelColor then falls back to far-future dates, so labels
        /// keep their existing colour.
        /// </summary>
        public void Initialize(int MessageID, int MessageType, string Subject, string From, string Received, string Priority,
            string Status, string ResidentName, string EpisodeNumber,
            string ResidentNumber, string Order)
        {
            Initialize(MessageID, MessageType, Subject, From, Received, Priority,
                Status, ResidentName, EpisodeNumber, ResidentNumber, Order, null, null);
        }
        public void Initialize(int MessageID, int MessageType, string Subject, string From, string Received, string Priority,
            string Status, string ResidentName, string EpisodeNumber,
            string ResidentNumber, string Order, DateTime? DueDate, DateTime? WarnDate)
        {
            // For type 0, the priority chooses the icon. "high" gives image 2 and a reddish
            // background, "low" gives image 3 with the background unchanged, and anything else
            // gives image 0 and a yellow background. Other types use MessageType itself as the
            // image index, so it must lie within the four images loaded in InitializeComponent.
            if (MessageType == 0)
            {
                switch (Priority.Trim().ToLower())
                {
                    case "high": pictureBox1.Image = imageList1.Images[2];
                        BackColor = Color.FromArgb(255, 215, 200);
                        break;
                    case "low": pictureBox1.Image = imageList1.Images[3];
                        break;
                    default: pictureBox1.Image = imageList1.Images[0];
                        BackColor = Color.FromArgb(255, 246, 165);
                        break;
                }
            }
            else
                pictureBox1.Image = imageList1.Images[MessageType];
            lblSubject.Text = Subject;


            lblFrom.Text = From;
            lblReceived.Text = Received;
            lblPriority.Text = Priority;
            lblStatus.Text = Status;
            lblEpisodeNum.Text = EpisodeNumber;
            lblResidentName.Text = ResidentName;
            lblResidentNum.Text = ResidentNumber;

            // Every label is hidden first, so only the columns named in Order appear, even when
            // Initialize runs again on the same control.
            lblSubject.Visible = false;
            lblFrom.Visible = false;
            lblReceived.Visible = false;
            lblPriority.Visible = false;
            lblStatus.Visible = false;
            lblEpisodeNum.Visible = false;
            lblResidentName.Visible = false;
            lblResidentNum.Visible = false;
            lblDueDate.Visible = false;
            // Uses 12-hour time with an AM/PM marker. The text is empty when there is no due date.
            lblDueDate.Text = DueDate.HasValue ? ((DateTime)DueDate).ToString("MM/dd/yyyy hh:mm tt") : "";
            _dueDate = DueDate;
            _warnDate = WarnDate;
            
            string[] OrderArray;
            // Tokens are matched exactly and case-sensitively, with no trimming. In "Subject,
            // From" the second token is " From", which falls to the default case and is skipped.
            OrderArray = Order.Split(',');

            // Starts right of the 22-pixel icon at x=3. For Order "Subject,From,Priority", labels
            // land at 31, 254 and 489, and the final BaseX of 557 becomes the control width.
            int BaseX = 31;
            for (int i = 0; i < OrderArray.Length; i++)
            {
                switch (OrderArray[i])
                {
                    case "Subject":
                        lblSubject.Location = new Point(BaseX, lblSubject.Location.Y);
                        lblSubject.Visible = true;
                        BaseX += 223;
                        if (MessageType == 1)
                            SetLabelColor(lblSubject);
                        // When the subject measures wider than its label, the label is moved to
                        // the top and stretched to Height-2 (28 at the designer height of 30), so
                        // the text has room for a second line.
                        if (this.CreateGraphics().MeasureString(lblSubject.Text, lblSubject.Font).Width > lblSubject.Width)
                        {
                            lblSubject.Top = 1 - 1;
                            lblSubject.Height = this.Height - 2;
                        }
                        break;
                    case "From":
                        lblFrom.Location = new Point(BaseX, lblFrom.Location.Y);
                        lblFrom.Visible = true;
                        BaseX += 235;
                        if (MessageType == 1)
                            SetLabelColor(lblFrom);
                        break;
                    case "Received":
                        lblReceived.Location = new Point(BaseX, lblReceived.Location.Y);
                        lblReceived.Visible = true;
                        BaseX += 118;
                        if (MessageType == 1)
                            SetLabelColor(lblReceived);
                        break;
                    case "Priority":
                        lblPriority.Location = new Point(BaseX, lblPriority.Location.Y);
                        lblPriority.Visible = true;
                        BaseX += 68;
                        if (MessageType == 1)
                            SetLabelColor(lblPriority);
                        else if (Priority.Trim().ToLower() == "high")
                        {
                            lblPriority.ForeColor = Color.Red;
                            lblPriority.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
                        }
                        break;
                    case "Status":
                        lblStatus.Location = new Point(BaseX, lblStatus.Location.Y);
                        lblStatus.Visible = true;
                        BaseX += 63;
                        if (MessageType == 1)
                            SetLabelColor(lblStatus);
                        break;
                    case "ResidentName":
                        lblResidentName.Location = new Point(BaseX, lblResidentName.Location.Y);
                        lblResidentName.Visible = true;
                        BaseX += 200;
                        if (MessageType == 1)
                            SetLabelColor(lblResidentName);
                        break;
                    case "ResidentNum":
                        lblResidentNum.Location = new Point(BaseX, lblResidentNum.Location.Y);
                        lblResidentNum.Visible = true;
                        BaseX += 100;
                        if (MessageType == 1)
                            SetLabelColor(lblResidentNum);
                        break;
                    case "EpisodeNum":
                        lblEpisodeNum.Location = new Point(BaseX, lblEpisodeNum.Location.Y);
                        lblEpisodeNum.Visible = true;
                        BaseX += 100;
                        if (MessageType == 1)
                            SetLabelColor(lblEpisodeNum);
                        break;
                    case "DueDate":
                        lblDueDate.Location = new Point(BaseX, lblDueDate.Location.Y);
                        lblDueDate.Visible = true;
                        BaseX += 118;
                        if (MessageType == 1)
                            SetLabelColor(lblDueDate);
                        break;
                    default: break;
                }
            }

            // Only the width changes. A repeated token moves the same label again and still adds
            // its width, so the control ends up wider than its visible columns.
            this.Size = new Size(BaseX, this.Height);
            this.MessageID = MessageID;
        }

        /// <summary>
        /// Compares the current time with the stored dates. It sets red once the due time is
        /// reached, dark goldenrod once only the warn time is reached, and otherwise leaves the
        /// current colour. A missing due date falls back to 100 years ahead and a missing warn date
        /// to 99 years ahead, so absent dates never trigger a colour.
        /// </summary>
        private void SetLabelColor(Label label)
        {
            Color clr = label.ForeColor;
            DateTime dDue = _dueDate.HasValue ? _dueDate.Value : DateTime.Today.AddYears(100);
            DateTime dWarn = _warnDate.HasValue ? _warnDate.Value : DateTime.Today.AddYears(99);
            if (DateTime.Now.CompareTo(dDue) >= 0) clr = Color.Red;
            else if (DateTime.Now.CompareTo(dWarn) >= 0) clr = Color.DarkGoldenrod;
            label.ForeColor = clr;
        }

        /// <summary>
        /// Fires only when there are subscribers, passing this control and the id stored by
        /// Initialize.
        /// </summary>
        private void lblSubject_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OnMessageClick != null)
                OnMessageClick(this, new MessageClickEventArgs(MessageID));
        }
    }
    /// <summary>
    /// Carries the clicked message's id as a readonly field set once by the constructor.
    /// </summary>
    public class MessageClickEventArgs : EventArgs
    {
        public readonly int MessageID;

        public MessageClickEventArgs(int MessageID)
        {
            this.MessageID = MessageID;
        }
    }
}
