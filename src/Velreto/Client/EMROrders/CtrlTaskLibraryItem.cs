/*
 * Shows one task library entry as a single row. Initialize fills the labels from a DataRow and a
 * view of criteria rows, tints the background by task type, and hides the inactive marker or the
 * delete button depending on flags. The resize handlers shorten text that wraps and keep the full
 * text in the label's Tag, and the hover handlers show that Tag as a wrapped tooltip. Delete, edit
 * and frequency-mapping actions are not done here; they are passed to subscribers through the
 * three events, with this control as the sender.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.EMROrders
{
    public partial class CtrlTaskLibraryItem : UserControl
    {
        /// <summary>
        /// Set from the row so that event subscribers can tell which library item sent the event.
        /// </summary>
        public int EMRTaskLibraryID;

        private DataRow drItem;

        public delegate void DeleteHandler(object ControlField, EventArgs DeleteArgs);
        public event DeleteHandler OnDelete;

        public delegate void EditHandler(object ControlField, EventArgs EditArgs);
        public event EditHandler OnEdit;

        public delegate void EditFrequencyHandler(object ControlField, EventArgs EditFrequencyArgs);
        public event EditFrequencyHandler OnEditFrequency;

        public CtrlTaskLibraryItem()
        {
            InitializeComponent();
        }

        public void Initialize(DataRow drEMRTaskLibraryItem, DataView dvCriteria)
        {
            drItem = drEMRTaskLibraryItem;

            EMRTaskLibraryID = ((int)drItem["EMRTaskLibraryID"]);
            lblTask.Text = drItem["Description"].ToString();

            lblType.Text = drItem["TaskTypeDescription"].ToString();
            // Type 1 turns the background yellow and type 2 light blue; 0 and any other value keep
            // the default colour.
            switch ((int)drItem["TaskType"])
            {
                case 1: //Order
                    this.BackColor = Color.FromArgb(255, 246, 165);
                    break;
                case 2: //Note
                    this.BackColor = Color.FromArgb(219, 238, 255);
                    break;
                case 0:
                    break;
            }

            // A nonzero flag requires the Recurrence column to hold XML with a
            // /RecurrencePattern/Description text node; if the node is missing, SelectSingleNode
            // returns null and reading Value throws.
            if ((int)drItem["RecurrenceFlag"] == 0)
            {
                lblTime.Text = "No Default";
            }
            else
            {
                XmlDocument xdRecurrence = new XmlDocument();
                xdRecurrence.LoadXml(drItem["Recurrence"].ToString());
                lblTime.Text = xdRecurrence.SelectSingleNode("/RecurrencePattern/Description/text()").Value.ToString();
            }

            string sDocumentTitle = "";

            // Each description is followed by ", ", so "A" and "B" give "A, B, " and the last two
            // characters are cut below; an empty view leaves the label blank.
            foreach (DataRowView row in dvCriteria)
            {
                sDocumentTitle = sDocumentTitle + row["Description"].ToString() + ", ";
            }

            if (sDocumentTitle.Length > 0)
            {
                lblDocumentTitle.Text = sDocumentTitle.Substring(0, sDocumentTitle.Length - 2);
            }

            if ((int)drItem["Inactive"] == 0)
                lblInactive.Visible = false;

            // Items with a nonzero Used count get no delete button.
            if ((int)drItem["Used"] > 0)
                btnDelete.Visible = false;
        }

        /// <summary>
        /// The event is raised only after the user answers Yes; removing the item is left to the
        /// subscriber.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete this Library Item?", "Delete Library Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (OnDelete != null)
                {
                    OnDelete(this, new EventArgs());
                }
            }
        }

        private void lblTime_Resize(object sender, EventArgs e)
        {
            Label theSender = (Label)sender;
            // Runs only once the label has wrapped past 26 px and holds more than 54 characters.
            // The 50 kept characters plus " ..." make 54, so a later resize does not truncate
            // again or overwrite the Tag.
            if (theSender.Height > 26 && theSender.Text.Length > 54)
            {
                lblTime.Tag = theSender.Text;
                string strNewTextOne = theSender.Text.Substring(0, 50) + " ...";
                lblTime.Text = strNewTextOne;
            }
        }

        /// <summary>
        /// Adds words until the current line is longer than length, then breaks, so a line can run
        /// one word past the limit. For example, length 5 and "aaa bbb ccc" give "aaa bbb \r\nccc
        /// \r\n".
        /// </summary>
        private string ToolTipChop(string In, int length)
        {
            string[] strIn = In.Split(' ');

            string strOut = "";
            string strLine = "";

            foreach (string str in strIn)
            {
                strLine = strLine + str + " ";
                if (strLine.Length > length)
                {
                    strOut = strOut + strLine + "\r\n";
                    strLine = "";
                }
            }

            return strOut + strLine + "\r\n";
        }

        /// <summary>
        /// If the text was never truncated, Tag is null and ToString throws, so the catch shows no
        /// tooltip; a new ToolTip is created on every hover.
        /// </summary>
        private void lblTime_MouseHover(object sender, EventArgs e)
        {
            try
            {
                Label theSender = (Label)sender;
                ToolTip toolTipTime = new ToolTip();
                toolTipTime.SetToolTip(theSender, ToolTipChop(theSender.Tag.ToString(), 50));
                toolTipTime.ReshowDelay = 0;
                toolTipTime.UseFading = true;
            }
            catch
            {
                // no tooltip - this is ok
            }
        }

        private void lblDocumentTitle_Resize(object sender, EventArgs e)
        {
            Label theSender = (Label)sender;
            // Same scheme with a limit of 40: 36 kept characters plus " ..." is 40, which does not
            // trigger truncation again.
            if (theSender.Height > 26 && theSender.Text.Length > 40)
            {
                lblDocumentTitle.Tag = theSender.Text;
                string strNewTextOne = theSender.Text.Substring(0, 36) + " ...";
                lblDocumentTitle.Text = strNewTextOne;
            }
        }

        private void lblDocumentTitle_MouseHover(object sender, EventArgs e)
        {
            try
            {
                Label theSender = (Label)sender;
                ToolTip toolTipTime = new ToolTip();
                toolTipTime.SetToolTip(theSender, ToolTipChop(theSender.Tag.ToString(), 36));
                toolTipTime.ReshowDelay = 0;
                toolTipTime.UseFading = true;
            }
            catch
            {
                // no tooltip - this is ok
            }
        }

        /// <summary>
        /// The "Edit Task" menu entry raises OnEdit; the "Map Frequency" entry below raises
        /// OnEditFrequency.
        /// </summary>
        private void createTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OnEdit != null)
            {
                OnEdit(this, new EventArgs());
            }
        }

        private void editFrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OnEditFrequency != null)
            {
                OnEditFrequency(this, new EventArgs());
            }
        }
    }
}
