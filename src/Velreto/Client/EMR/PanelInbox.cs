/*
 * Shows a paged list of message rows from the server, with clickable column headers that re-sort
 * it and a scroll bar that steps by whole pages instead of pixels. Initialize reads the cached
 * contexts, hooks the filter panel's events and loads the column order through ResetPrefs.
 * ResetData then fetches rows, builds the filtered and sorted DataView, works out the page count
 * and lays out the header. MovetoPage rebuilds the row controls for DisplayPage from that view.
 * The methods share SortOrder, DescFlag, DisplayPage, Order and dvData, so the order is
 * ResetPrefs, then ResetData, then MovetoPage: ResetData splits Order and MovetoPage reads dvData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMR
{
    public partial class PanelInbox : CustomUserControl
    {
        /// <summary>
        /// Set by Initialize; ResetData reads its Filter expression as the DataView row filter, so
        /// it must be assigned before any reload.
        /// </summary>
        private pnlInboxFilter inboxFilter;
        SecurityContext sContext;
        ClientContext cContext;
        /// <summary>
        /// One-based page number. ResetData clamps it down when the list shrinks below it.
        /// </summary>
        int DisplayPage = 1;
        /// <summary>
        /// Rows per page. Page 3 covers view rows 28 to 41.
        /// </summary>
        int RecordsperPage = 14;
        int NumPages;
        /// <summary>
        /// Sent to the server by ResetData, except that the value 1 is sent as -1.
        /// </summary>
        int CurrentStatus = 0;
        DateTime LastActiveRefresh = DateTime.MinValue;
        DataSet dsData;
        DataView dvData;
        /// <summary>
        /// Column names in sort priority. The first entry is the primary key and is the only one
        /// that can get DESC, when DescFlag is 1.
        /// </summary>
        LinkedList<string> SortOrder = new LinkedList<string>();
        int DescFlag = 0;
        /// <summary>
        /// int.MinValue means no unit was chosen. ResetData sends Math.Max(0, value), so that case
        /// goes to the server as 0.
        /// </summary>
        int mintFilterUnitID = int.MinValue;
        bool ShowMessage = false;
        bool ShowTask = false;
        /// <summary>
        /// Comma-separated column names. They set the header layout in ResetData and are passed to
        /// each row control.
        /// </summary>
        string Order;
        bool EpisodeOnly = true;
        bool bShowAll = false;
        /// <summary>
        /// Records whether panel1 has taken over the scroll bar's width, so the width is added or
        /// removed only once per change of state.
        /// </summary>
        bool PanelWidened = false;
        

        public PanelInbox()
        {
            InitializeComponent();
        }

        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// Steps run in a fixed order. The contexts come first because ResetPrefs and ResetData use
        /// sContext, and ResetPrefs comes before ResetData because ResetData splits Order.
        /// </summary>
        public void Initialize(pnlInboxFilter filter, bool EpisodeOnly)
        {
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            this.EpisodeOnly = EpisodeOnly;
            inboxFilter = filter;
            filter.Initialize();
            filter.ButtonPressed += new EventHandler(filter_ButtonPressed);
            filter.RefreshPressed += new EventHandler<InboxFilterEventArgs>(filter_RefreshPressed);

            ResetPrefs();

            ResetSortOrder();
            // With the default SortOrder this sorts CreateDate descending, so the newest messages
            // come first.
            DescFlag = 1;
            ShowMessage = true;
            ShowTask = false;

            DisplayPage = 1;
            CurrentStatus = 0;
            ResetData();
            MovetoPage();

            ResetLinks();
            this.Visible = true;
        }

        /// <summary>
        /// Copies every filter setting from the event, then returns to page 1 with the default
        /// newest-first sort and reloads.
        /// </summary>
        void filter_RefreshPressed(object sender, InboxFilterEventArgs e)
        {
            CurrentStatus = e.CurrentStatus;
            ShowMessage = e.ShowMessage;
            ShowTask = e.ShowTask;
            mintFilterUnitID = e.UnitID;
            bShowAll = e.showall;
            DisplayPage = 1;
            ResetSortOrder();
            DescFlag = 1;
            ResetData();
            MovetoPage();

            ResetLinks();
        }

        /// <summary>
        /// Default sort chain. CreateDate is the primary key and the rest break ties in this order.
        /// </summary>
        void ResetSortOrder()
        {
            this.SortOrder.Clear();
            SortOrder.AddFirst("CreateDate");
            SortOrder.AddLast("StatusText");
            SortOrder.AddLast("xEMRWFMessagePriorityID");
            SortOrder.AddLast("Sender");
            SortOrder.AddLast("Subject");
        }

        /// <summary>
        /// Dispatches on the sender's control Name. Senders that are not Buttons, and unknown
        /// names, are ignored.
        /// </summary>
        void filter_ButtonPressed(object sender, EventArgs e)
        {
            if (!(sender is Button))
                return;

            Button b = (Button)sender;

            switch (b.Name)
            {
                case "btnMessage":
                    btnMessage_Click(b, e);
                    break;
                case "btnContext":
                    btnContext_Click(b, e);
                    break;
                case "btnPref":
                    btnPref_Click(b, e);
                    break;
                case "btnPrint":
                    btnPrint_Click(b, e);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the user's saved column choices. An empty result falls back to a fixed default,
        /// which leaves out DueDate.
        /// </summary>
        public void ResetPrefs()
        {
            DataSet ds = new Velreto.Server.EMR().EMRGetMyInbox(sContext.UserID, EpisodeOnly ? 1 : 0, sContext.GenerateKey());

            if (ds.Tables["MyInbox"].Rows.Count == 0)
            {
                Order = "Subject,From,Received,Priority,Status,ResidentName,ResidentNum,EpisodeNum";
                return;
            }

            Order = "";
            // Rows are joined in FieldOrder order. Rows (Subject, 1) and (Priority, 2) give
            // "Subject,Priority".
            foreach (DataRowView drv in new DataView(ds.Tables["MyInbox"], "", "FieldOrder", DataViewRowState.CurrentRows))
            {
                if (Order.Length > 0)
                {
                    Order += ",";
                }

                Order += drv["FieldName"].ToString();
            }


        }

        public void ResetData()
        {
            Cursor.Current = Cursors.WaitCursor;
            panel1.AutoScrollPosition = new Point(0, 0);
            // Passes the current episode only when EpisodeOnly is set, and 0 otherwise.
            dsData = new Server.EMR().MessageSelect(sContext.UserID, EpisodeOnly ? cContext.EpisodeID : 0, CurrentStatus == 1 ? -1 : CurrentStatus, sContext.OrgUnitID, Math.Max(0, mintFilterUnitID), bShowAll ? 1 : 0, sContext.GenerateKey());

            // append sort options to the final sort string specified as a parameter
            string fullSortString = "";
            int cnt = 0;
            // Builds the DataView sort string. The default chain with DescFlag 1 gives "CreateDate
            // DESC, StatusText, xEMRWFMessagePriorityID, Sender, Subject".
            foreach (string s in SortOrder)
            {
                if (fullSortString.Length > 0)
                    fullSortString += ", ";

                fullSortString += s;

                if (cnt == 0 && DescFlag == 1)
                {
                    fullSortString += " DESC";
                }
                cnt++;
            }

            dvData = new DataView(dsData.Tables["MessageList"], inboxFilter.Filter, fullSortString, DataViewRowState.CurrentRows);

            // Ceiling division. 30 rows give 30 / 14 = 2 with remainder 2, so 3 pages. 28 rows
            // give exactly 2, and 0 rows give 0.
            NumPages = dvData.Count / RecordsperPage;
            if (dvData.Count % RecordsperPage > 0)
                NumPages++;

            // With one page or none, the scroll bar is hidden and panel1 grows into its space.
            // PanelWidened stops the width from being added twice on repeated reloads.
            if (NumPages <= 1)
            {
                vScrollBar1.Enabled = false;
                vScrollBar1.Visible = false;
                if (!PanelWidened)
                {
                    this.panel1.Width += vScrollBar1.Width;
                    PanelWidened = true;
                }
            }
            else
            {
                vScrollBar1.Enabled = true;
                vScrollBar1.Visible = true;
                if (PanelWidened)
                {
                    this.panel1.Width -= vScrollBar1.Width;
                    PanelWidened = false;
                }
                // With Minimum 1 and LargeChange 1, each scroll bar value is a page number from 1
                // to NumPages.
                vScrollBar1.Maximum = NumPages;
            }

            // An empty list gives NumPages 0, so DisplayPage falls back to 1 rather than 0.
            if (NumPages < DisplayPage)
            {
                DisplayPage = NumPages < 1 ? 1 : NumPages;
            }

            // Every header is hidden and moved to x 0 first, so any column missing from Order
            // stays hidden after the layout loop.
            lblSubject.Location = new Point(0, 6);
            lblSubject.Visible = false;

            lblFrom.Location = new Point(0, 6);
            lblFrom.Visible = false;

            lblReceived.Location = new Point(0, 6);
            lblReceived.Visible = false;

            lblPriority.Location = new Point(0, 6);
            lblPriority.Visible = false;

            lblStatus.Location = new Point(0, 6);
            lblStatus.Visible = false;

            lblResidentName.Location = new Point(0, 6);
            lblResidentName.Visible = false;

            lblResidentNum.Location = new Point(0, 6);
            lblResidentNum.Visible = false;

            lblEpisodeNum.Location = new Point(0, 6);

            lblDueDate.Visible = false;
            lblDueDate.Location = new Point(0, 6); 
            
            lblEpisodeNum.Visible = false;

            panel1.AutoScrollPosition = new Point(0, 0);

            // Places each listed column at the running x, then moves x on by that column's fixed
            // width. "Subject,From,Received" puts Subject at 31, From at 254 and Received at 489,
            // ending at 607. Names that match no case are skipped.
            string[] fieldList = Order.Split(',');
            int currentX = 31;
            for (int i = 0; i < fieldList.Length; i++)
            {
                switch (fieldList[i])
                {
                    case "Subject":
                        lblSubject.Location = new Point(currentX, lblSubject.Location.Y);
                        lblSubject.Visible = true;
                        currentX += 223;
                        break;

                    case "From":
                        lblFrom.Location = new Point(currentX, lblFrom.Location.Y);
                        lblFrom.Visible = true;
                        currentX += 235;

                        break;
                    case "Received":
                        lblReceived.Location = new Point(currentX, lblReceived.Location.Y);
                        lblReceived.Visible = true;
                        currentX += 118;

                        break;
                    case "Priority":
                        lblPriority.Location = new Point(currentX, lblPriority.Location.Y);
                        lblPriority.Visible = true;
                        currentX += 68;

                        break;
                    case "Status":
                        lblStatus.Location = new Point(currentX, lblStatus.Location.Y);
                        lblStatus.Visible = true;
                        currentX += 63;

                        break;
                    case "ResidentName":
                        lblResidentName.Location = new Point(currentX, lblResidentName.Location.Y);
                        lblResidentName.Visible = true;
                        currentX += 200;

                        break;

                    case "ResidentNum":
                        lblResidentNum.Location = new Point(currentX, lblResidentNum.Location.Y);
                        lblResidentNum.Visible = true;
                        currentX += 100;
                        
                        break;

                    case "EpisodeNum":
                        lblEpisodeNum.Location = new Point(currentX, lblEpisodeNum.Location.Y);
                        lblEpisodeNum.Visible = true;
                        currentX += 100;                        
                        break;

                    case "DueDate":
                        lblDueDate.Location = new Point(currentX, lblDueDate.Location.Y);
                        lblDueDate.Visible = true;
                        currentX += 118;
                        break;

                    default:
                        break;
                }

            }

            // The header ends at the right edge of the last placed column.
            pnlHeader.Width = currentX;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the visible rows for DisplayPage from dvData. The old row controls are removed
        /// and disposed first.
        /// </summary>
        private void MovetoPage()
        {
            Cursor.Current = Cursors.WaitCursor;
            Hashtable ht = new Hashtable();
            int i = 0;
            // Existing row controls are collected before any are removed, so panel1.Controls is
            // not changed while it is being enumerated.
            foreach (Control c2 in panel1.Controls)
            {
                if (c2 is CtrlEMRWFMessage)
                {
                    ht.Add(i, c2);
                    i++;
                }
            }
            foreach (object key in ht.Keys)
            {
                try
                {
                    panel1.Controls.Remove((Control)ht[key]);
                    ((Control)ht[key]).Dispose();
                }
                catch { }
            }

            panel1.SuspendLayout();

            lblPage.Text = DisplayPage.ToString();

            // View index is 14 * (DisplayPage - 1) + i2, so page 2 shows rows 14 to 27. On the
            // last page the count check stops early at dvData.Count.
            for (int i2 = 0; i2 < RecordsperPage; i2++)
            {
                if (RecordsperPage * (DisplayPage - 1) + i2 < dvData.Count)
                {
                    DataRowView drv = dvData[RecordsperPage * (DisplayPage - 1) + i2];
                    CtrlEMRWFMessage crc = new CtrlEMRWFMessage();

                    DateTime? dtDue = null;
                    DateTime? dtWarning = null;

                    // Database nulls become null nullable dates, and only real values are cast.
                    if (drv["DueDate"] != DBNull.Value)
                    {
                        dtDue = (DateTime?)drv["DueDate"];
                    }

                    if (drv["WarningDate"] != DBNull.Value)
                    {
                        dtWarning = (DateTime?)drv["WarningDate"];
                    }

                    // CreateDate is parsed from its string form and reformatted as MM/dd/yyyy
                    // hh:mm tt before it reaches the row control.
                    crc.Initialize(
                        (int)drv["EMRWFMessageID"], 
                        (int)drv["MessageType"],
                        drv["Subject"].ToString(),
                        drv["Sender"].ToString(),
                        DateTime.Parse(drv["CreateDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt"),
                        drv["PriorityText"].ToString(),
                        drv["StatusText"].ToString(),
                        drv["ResidentName"].ToString(),
                        drv["EpisodeNumber"].ToString(),
                        drv["ResidentNumber"].ToString(),
                        Order,
                        dtDue,
                        dtWarning
                       );
                    crc.OnMessageClick += new CtrlEMRWFMessage.MessageClickEventHandler(crc_OnMessageClick);

                    panel1.Controls.Add(crc);
                    // Rows are spaced 32 pixels apart. The first row sits at y 32, below the
                    // 26-pixel header.
                    crc.Location = new Point(0, ((i2 + 1) * 32));
                    

                }
            }

            panel1.ResumeLayout(false);
            panel1.PerformLayout();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the message detail modally. If the dialog returns a link, that link is followed
        /// and the list is not refreshed. Otherwise the list reloads only when the dialog asks,
        /// keeping the current page and sort.
        /// </summary>
        void crc_OnMessageClick(object CtrlEMRWFMessage, MessageClickEventArgs MessageArgs)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmMessageDetail frmMsg = new frmMessageDetail();

            frmMsg.Initialize(MessageArgs.MessageID, EpisodeOnly);
            frmMsg.StartPosition = FormStartPosition.CenterParent;
            Cursor.Current = Cursors.Default;
            frmMsg.ShowDialog(this);

            if (frmMsg.ActiveLink.Length > 0)
            {
                Common.ProcessLink(frmMsg.ActiveLink, frmMsg.EpisodeID);
              
            }
            else
            if (frmMsg.RefreshInbox)
            {
                ResetData();
                MovetoPage();
                ResetLinks();
            }

        }

        /// <summary>
        /// Same reset as a filter refresh, but it keeps the current filter values.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            DisplayPage = 1;
            ResetSortOrder();
            DescFlag = 1;
            ResetData();
            MovetoPage();
            ResetLinks();
        }

        /// <summary>
        /// Acts only on EndScroll, so dragging the thumb does not rebuild the rows at every
        /// position it passes. It also skips the rebuild when the page number is unchanged.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {

            if (e.Type == ScrollEventType.EndScroll)
            {
                if (DisplayPage != vScrollBar1.Value)
                {
                    DisplayPage = vScrollBar1.Value;
                    MovetoPage();
                }
            }
        }

        /// <summary>
        /// Only updates the hidden page label. Reloading is left to the Scroll handler.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            lblPage.Text = vScrollBar1.Value.ToString();
        }

        /// <summary>
        /// Clears the visited state on every header. Each sort handler then marks its own label, so
        /// only the active sort column shows as visited.
        /// </summary>
        private void ResetLinks()
        {
            lblSubject.LinkVisited = false;
            lblFrom.LinkVisited = false;
            lblReceived.LinkVisited = false;
            lblPriority.LinkVisited = false;
            lblStatus.LinkVisited = false;
            lblResidentName.LinkVisited = false;
            lblResidentNum.LinkVisited = false;
            lblEpisodeNum.LinkVisited = false;
            lblDueDate.LinkVisited = false;
        }

        /// <summary>
        /// Clicking the current primary column flips the direction. Any other column moves to the
        /// front and keeps the current DescFlag. From the default chain, clicking Subject gives
        /// Subject, CreateDate, StatusText, xEMRWFMessagePriorityID, Sender.
        /// </summary>
        private void ClickSort(string SortName)
        {
            if (SortOrder.First.Value == SortName)
            {
                DescFlag = DescFlag == 1 ? 0 : 1;
            }
            else
            {
                try
                {
                    // A name not yet in the list, such as DueDate, is simply added at the front,
                    // which makes the chain one entry longer.
                    SortOrder.Remove(SortName);
                }
                catch
                {

                }
                SortOrder.AddFirst(SortName);

            }
        }

        /// <summary>
        /// The sort key is a data column name, which can differ from the label: From sorts on
        /// Sender and Received on CreateDate. Every header click returns to page 1.
        /// </summary>
        private void lblSubject_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("Subject");
            lblSubject.LinkVisited = true;

            DisplayPage = 1;
            ResetData();
            MovetoPage();

        }

        private void lblFrom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("Sender");
            lblFrom.LinkVisited = true;

            DisplayPage = 1;
            ResetData();
            MovetoPage();
        }

        private void lblReceived_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("CreateDate");
            lblReceived.LinkVisited = true;

            DisplayPage = 1;
            ResetData();
            MovetoPage();
        }

        private void lblPriority_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("xEMRWFMessagePriorityID");
            lblPriority.LinkVisited = true;

            DisplayPage = 1;
            ResetData();
            MovetoPage();
        }

        private void lblStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("StatusText");
            lblStatus.LinkVisited = true;

            DisplayPage = 1;
            ResetData();
            MovetoPage();
        }

        private void btnContext_Click(object sender, EventArgs e)
        {
            ResetLinks();

            frmMessageContext context = new frmMessageContext();
            context.Initialize();
            context.ShowDialog(this);

            // Only a saved context reloads the list.
            if (context.RefreshData == 1)
            {
                DisplayPage = 1;
                ResetData();
                MovetoPage();
            }
        }

        private void lblResidentName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("ResidentName");
            lblResidentName.LinkVisited = true;

            DisplayPage = 1;
            ResetData();
            MovetoPage();
        }

        private void lblResidentNum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("ResidentNumber");
            lblResidentNum.LinkVisited = true;

            DisplayPage = 1;
            ResetData();
            MovetoPage();
        }

        private void lblEpisodeNum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("EpisodeNumber");
            lblEpisodeNum.LinkVisited = true;

            DisplayPage = 1;
            ResetData();
            MovetoPage();
        }

        /// <summary>
        /// On OK the column order is reloaded before the data, so ResetData lays out the header
        /// with the new preferences.
        /// </summary>
        private void btnPref_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmMyPrefs myprefs = new frmMyPrefs();
            myprefs.Initialize(EpisodeOnly);
            myprefs.StartPosition = FormStartPosition.CenterParent;

            Cursor.Current = Cursors.Default;

            if (myprefs.ShowDialog(this) == DialogResult.OK)
            {
                ResetPrefs();
                DisplayPage = 1;
                ResetData();
                MovetoPage();
            }
        }

        /// <summary>
        /// Opens the send dialog modally. The inbox is not reloaded afterward.
        /// </summary>
        private void btnMessage_Click(object sender, EventArgs e)
        {
            frmManualMessage f = new frmManualMessage();
            f.Text = "Send Message";
            f.Initialize(0);
            f.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            f.ShowDialog(this);

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            string status = "All";

            // The report is built from the whole current dvData, so it follows the active filter
            // and sort and covers every page, not just the visible one.
            rptMessageList rpt = MessageUtility.GetMessageListReport(sContext.OrgUnitID, "", status, dvData);

            frmViewReport frm = new frmViewReport();
            frm.Initialize(new string[] { "Task List" }, new ReportClass[] { rpt });
            Cursor.Current = Cursors.Default;
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            frm.ShowDialog(this);

        }

        /// <summary>
        /// Parameterless overload. It has no effect.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Sorts on DueDate. That column is not in the default chain, so the first click adds it to
        /// the front.
        /// </summary>
        private void lblDueDate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("DueDate");
            lblDueDate.LinkVisited = true;

            DisplayPage = 1;
            ResetData();
            MovetoPage();
        }
    }
}
