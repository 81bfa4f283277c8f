/*
 * Shows the progress notes of the current episode as a top-down column of CommentControl
 * instances. The caller runs Initialize, which stores the source ID, client context and read-only
 * flag and then calls LoadComments. LoadComments refetches the notes, rebuilds the panel, converts
 * each note body to RTF and joins each note's clinicians, disciplines and topics from their
 * cross-reference tables with JoinRows. Add, and each control's edit event, go through
 * EditComment, which opens the editor and reloads the list afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// The progress notes of the current episode (CPCommentsSelect over the last year), one
    /// CommentControl each, newest first. Unless ReadOnly, Add and a note's Edit open
    /// frmAddEditComments; new notes take the caller's source (SourceContextID, e.g. a census
    /// activity type, 0 for none).
    /// </summary>
    public partial class frmComments : Form
    {
        private FlowLayoutPanel pnlComments;
        private Button btnAdd;
        private int mintSourceContextID;
        private ClientContext mobjClientContext;
        private bool mblnReadOnly;
        /// <summary>
        /// The last fetched dataset. JoinRows reads it, and EditComment passes it to the editor.
        /// </summary>
        private DataSet mdsComments;

        public frmComments()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The context must not be null, because its names and episode are read right away.
        /// </summary>
        public void Initialize(int SourceContextID, ClientContext cContext, bool ReadOnly)
        {
            mintSourceContextID = SourceContextID;
            mobjClientContext = cContext;
            mblnReadOnly = ReadOnly;
            btnAdd.Enabled = !ReadOnly;
            this.Text = "Progress Notes - " + cContext.LastName + ", " + cContext.FirstName;
            LoadComments();
        }

        private void LoadComments()
        {
            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Fetches the notes from one year before today up to tomorrow, so today's notes are
            // included.
            mdsComments = new Velreto.Server.Careplan().CPCommentsSelect(DateTime.Today.AddYears(-1), DateTime.Today.AddDays(1),
                mobjClientContext.EpisodeID, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, sContext.OrgUnitID, 0, sContext.GenerateKey());

            pnlComments.SuspendLayout();
            // The panel is cleared first so that reloading after an edit does not stack duplicate
            // controls.
            pnlComments.Controls.Clear();
            if (mdsComments != null && mdsComments.Tables.Contains("CPComments"))
            {
                foreach (DataRow drComment in mdsComments.Tables["CPComments"].Select("", "Date DESC"))
                {
                    int intCommentsID = Convert.ToInt32(drComment["CPCommentsID"]);
                    string strRTF = Convert.ToString(drComment["CommentRTF"]);
                    // Base64 bodies are decoded as ASCII. If the text is not Base64, the
                    // FormatException is swallowed and the raw text is kept.
                    try { strRTF = Encoding.ASCII.GetString(Convert.FromBase64String(strRTF)); }
                    catch (FormatException) { }
                    // Text that is not RTF is wrapped in a minimal RTF group. Backslashes are
                    // escaped first so the escapes added for braces are not doubled. For example,
                    // a{b becomes {\rtf1 a\{b}.
                    if (!strRTF.StartsWith("{\\rtf"))
                        strRTF = "{\\rtf1 " + strRTF.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}") + "}";

                    CommentControl ctlComment = new CommentControl(intCommentsID, Convert.ToInt32(drComment["CPCommentSetID"]),
                        Convert.ToDateTime(drComment["Date"]).ToString("MM/dd/yyyy hh:mm tt"), strRTF,
                        JoinRows("XREFCPCommentsClinician", intCommentsID, "ClinicianLastName"),
                        Convert.ToString(drComment["TypeText"]),
                        JoinRows("XREFCPCommentsDiscipline", intCommentsID, "DisciplineText"),
                        JoinRows("XREFCPCommentsTopic", intCommentsID, "Description"),
                        mblnReadOnly, false);
                    // Each control is 25 pixels narrower than the panel's client area.
                    ctlComment.Width = pnlComments.ClientSize.Width - 25;
                    ctlComment.OnEditComment += new CommentControl.EditCommentEventHandler(ctlComment_OnEditComment);
                    pnlComments.Controls.Add(ctlComment);
                }
            }
            pnlComments.ResumeLayout();
        }

        /// <summary>
        /// Joins the column values of every row in the table that belongs to the note, separated by
        /// ", ". Two clinician rows A and B give "A, B". A missing table or column gives an empty
        /// string.
        /// </summary>
        private string JoinRows(string pstrTable, int pintCommentsID, string pstrColumn)
        {
            if (!mdsComments.Tables.Contains(pstrTable) || !mdsComments.Tables[pstrTable].Columns.Contains(pstrColumn))
                return string.Empty;
            StringBuilder sbValues = new StringBuilder();
            foreach (DataRow dr in mdsComments.Tables[pstrTable].Select("CPCommentsID = " + pintCommentsID))
                sbValues.Append((sbValues.Length > 0 ? ", " : "") + Convert.ToString(dr[pstrColumn]));
            return sbValues.ToString();
        }

        private void EditComment(int pintCommentsID, int pintCommentSetID)
        {
            frmAddEditComments frmEdit = new frmAddEditComments();
            // lock period -1: no time window (0 would refuse every note)
            if (frmEdit.Initialize(pintCommentsID == 0 ? mintSourceContextID : 0, mdsComments, pintCommentsID, pintCommentSetID, mblnReadOnly,
                mobjClientContext.EpisodeID, mobjClientContext.ID, null, -1))
            {
                frmEdit.StartPosition = FormStartPosition.CenterParent;
                frmEdit.ShowDialog(this);
                LoadComments();
            }
        }

        private void ctlComment_OnEditComment(object CommentControl, EditCommentEventArgs EditCommentArgs)
        {
            EditComment(EditCommentArgs.CPCommentsID, EditCommentArgs.CPCommentSetID);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            EditComment(0, 0);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            pnlComments = new FlowLayoutPanel();
            pnlComments.FlowDirection = FlowDirection.TopDown;
            pnlComments.WrapContents = false;
            pnlComments.AutoScroll = true;
            pnlComments.Location = new Point(8, 8);
            pnlComments.Size = new Size(704, 420);
            pnlComments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(pnlComments);

            btnAdd = new Button();
            btnAdd.Text = "Add Note";
            btnAdd.Location = new Point(8, 436);
            btnAdd.Size = new Size(90, 26);
            btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            this.Controls.Add(btnAdd);

            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Location = new Point(622, 436);
            btnClose.Size = new Size(90, 26);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnClose);

            this.CancelButton = btnClose;
            this.ClientSize = new Size(720, 470);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "frmComments";
            this.Text = "Progress Notes";
            this.ResumeLayout(false);
        }
    }
}
