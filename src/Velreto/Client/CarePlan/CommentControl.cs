/*
 * Shows one care plan comment as a read-only RTF box with date, clinician, type, discipline and
 * topic labels, and edit, history, delete, 24-hour and select controls. The constructor fills the
 * labels and chooses which actions stay available from the type text and the readOnly and
 * SelectMode flags. Each action click raises its event with both IDs. The 24-hour button and its
 * context menu item also pass the selected RTF. HighlightKeyword recolours text that the
 * constructor has already loaded, so call it after construction. The two EventArgs classes at the
 * end carry the IDs to listeners.
 */
using System.Data;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// Summary description for CommentControl.
	/// </summary>
	public class CommentControl : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblClinician;
		private System.Windows.Forms.RichTextBox txtComment;
		private Velreto.Client.Common.VelretoButton btnEdit;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set only by the constructor and copied into the args of every event this control raises.
        /// </summary>
        public int CPCommentsID;
		private System.Windows.Forms.Label lblType;
		private Velreto.Client.Common.VelretoButton btnHistory;
		private System.Windows.Forms.Label lblDiscipline;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private Velreto.Client.Common.VelretoButton btn24Hour;
		/// <summary>
		/// Attached to txtComment as its right-click menu. Its single item runs the same handler as
		/// btn24Hour, so both must be disabled together to block the 24-hour path.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Shown as a toggle button and visible only in select mode. Its CheckedChanged handler
        /// stays wired either way.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSelect;
        private System.Windows.Forms.Label lblTopic;
        /// <summary>
        /// Set only by the constructor and sent next to CPCommentsID in every event.
        /// </summary>
        public int CPCommentSetID;
        private Velreto.Client.Common.PanelNotification panelNotification1;
        /// <summary>
        /// Each event pairs with a delegate type declared right after it. All of them take this
        /// control as the sender.
        /// </summary>
        public event EditCommentEventHandler OnEditComment;
        public delegate void EditCommentEventHandler(object CommentControl, EditCommentEventArgs EditCommentArgs);
        public event CommentHistoryEventHandler OnCommentHistory;
        public delegate void CommentHistoryEventHandler(object CommentControl, EditCommentEventArgs CommentHistoryArgs);
        public event CommentDeleteEventHandler OnCommentDelete;
        public delegate void CommentDeleteEventHandler(object CommentControl, EditCommentEventArgs CommentDeleteArgs);
        public event CommentAdd24EventHandler OnCommentAdd24;
        public delegate void CommentAdd24EventHandler(object CommentControl, Add24CommentEventArgs CommentAdd24Args);
        public event CommentSelectEventHandler OnCommentSelect;
        public delegate void CommentSelectEventHandler(object CommentControl, EditCommentEventArgs CommentSelectArgs);
        /// <summary>
        /// Shorthand for an editable comment without the select toggle: readOnly and SelectMode are
        /// both false.
        /// </summary>
        public CommentControl(int CPCommentsID, int CPCommentSetID, string Date, string CommentRTF, string Clinicians, string Type, string Disciplines, string Topics)
            : this(CPCommentsID, CPCommentSetID, Date, CommentRTF, Clinicians, Type, Disciplines, Topics, false, false)
		{
		}
        /// <summary>
        /// CommentRTF goes into RichTextBox.Rtf, so it must be RTF markup rather than plain text.
        /// </summary>
        public CommentControl(int CPCommentsID, int CPCommentSetID, string Date, string CommentRTF, string Clinicians, string Type, string Disciplines, string Topics, bool readOnly, bool SelectMode)
        {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			

            this.CPCommentsID = CPCommentsID;
            this.CPCommentSetID = CPCommentSetID;
			
			// Read-only does not hide this toggle, so a read-only comment can still be selected
			// when SelectMode is true.
			chkSelect.Visible = SelectMode;
			
			// Setting Rtf replaces the whole box content. Any earlier highlighting is lost, which
			// is why HighlightKeyword must come afterwards.
			txtComment.Rtf = CommentRTF;
			
			lblDate.Text = Date;
			lblClinician.Text = Clinicians;
			lblType.Text = Type;
			lblDiscipline.Text = Disciplines;
			lblTopic.Text = Topics;
			
			// A comment that is already a 24-hour note cannot start another one. Both the button
			// and the context menu are disabled. The match is exact and case-sensitive.
			if (Type == "24 Hour")
			{
				// Disabling the button alone would leave the menu item working, since it calls the
				// click handler directly.
				btn24Hour.Enabled = false;
				contextMenuStrip1.Enabled = false;
			}
			
			// Read-only hides edit, delete and 24-hour, but history stays available.
			if (readOnly)
			{
				// The chained assignment sets all three Visible properties to false in one
				// statement.
				btnEdit.Visible = btnDelete.Visible = btn24Hour.Visible = false;
				// The 24-hour button is only hidden, so the menu is disabled too. This keeps the
				// 24-hour path closed.
				contextMenuStrip1.Enabled = false;
			}
		}
		/// <summary>
		/// Highlighting writes a background colour into the RTF, and 24-hour notes are built from
		/// SelectedRtf. For that reason both entry points are turned off once any keyword is
		/// passed, even an empty one. A null array throws.
		/// </summary>
		public void HighlightKeyword(string[] Keywords)
		{
			if (Keywords.Length > 0)
			{
				btn24Hour.Enabled = false;
				contextMenuStrip1.Enabled = false;
			}
			for (int i = 0; i < Keywords.Length; i++)
			{
				// Empty keywords are skipped because an empty string matches at every position.
				if (Keywords[i].Length > 0)
				{
					// The search ignores case by upper-casing both sides. Positions found in the
					// upper-cased copy are used directly as positions in the box.
					int Start = txtComment.Text.ToUpper().IndexOf(Keywords[i].ToUpper());
					// IndexOf returns -1 when no further match exists, which ends the loop for
					// this keyword.
					while(Start >= 0)
					{						
						// Select and SelectionBackColor work from code even though the box is
						// ReadOnly. The selection stays on the last match after the loop.
						txtComment.Select(Start, Keywords[i].Length);
						txtComment.SelectionBackColor = System.Drawing.Color.LightBlue;
						// Restarting at Start + 1 also finds overlapping hits. For example, "aa"
						// in "aaa" is coloured at 0 and at 1.
						Start = txtComment.Text.ToUpper().IndexOf(Keywords[i].ToUpper(), Start + 1);
					}
				}
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components owns contextMenuStrip1, because the menu was created with
				// this.components. Disposing the container therefore releases the menu.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call disposes the child controls added in InitializeComponent.
			base.Dispose(disposing);
		}

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentControl));
            this.lblDate = new System.Windows.Forms.Label();
            this.lblClinician = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.lblType = new System.Windows.Forms.Label();
            this.btnHistory = new Velreto.Client.Common.VelretoButton();
            this.lblDiscipline = new System.Windows.Forms.Label();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btn24Hour = new Velreto.Client.Common.VelretoButton();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.lblTopic = new System.Windows.Forms.Label();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(0, 3);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(170, 15);
            this.lblDate.TabIndex = 0;
            // 
            // lblClinician
            // 
            this.lblClinician.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClinician.Location = new System.Drawing.Point(176, 3);
            this.lblClinician.Name = "lblClinician";
            this.lblClinician.Size = new System.Drawing.Size(505, 15);
            this.lblClinician.TabIndex = 1;
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.BackColor = System.Drawing.SystemColors.Info;
            this.txtComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComment.ContextMenuStrip = this.contextMenuStrip1;
            this.txtComment.Location = new System.Drawing.Point(0, 38);
            this.txtComment.Name = "txtComment";
            this.txtComment.ReadOnly = true;
            this.txtComment.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(692, 50);
            this.txtComment.TabIndex = 2;
            this.txtComment.Text = "";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(171, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem1.Text = "Add 24 Hour Note";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "note_yellow_19";
            this.btnEdit.Location = new System.Drawing.Point(701, 52);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(38, 34);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(0, 20);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(170, 15);
            this.lblType.TabIndex = 6;
            // 
            // btnHistory
            // 
            this.btnHistory.AccessibleName = "History Button";
            this.btnHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHistory.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHistory.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHistory.Icon = "";
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.Location = new System.Drawing.Point(745, 52);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(38, 34);
            this.btnHistory.TabIndex = 4;
            this.btnHistory.UseVisualStyleBackColor = false;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // lblDiscipline
            // 
            this.lblDiscipline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDiscipline.Location = new System.Drawing.Point(176, 20);
            this.lblDiscipline.Name = "lblDiscipline";
            this.lblDiscipline.Size = new System.Drawing.Size(324, 15);
            this.lblDiscipline.TabIndex = 7;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_24";
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(789, 52);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(38, 34);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btn24Hour
            // 
            this.btn24Hour.AccessibleName = "24 Hour Button";
            this.btn24Hour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn24Hour.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn24Hour.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn24Hour.Icon = "";
            this.btn24Hour.Image = ((System.Drawing.Image)(resources.GetObject("btn24Hour.Image")));
            this.btn24Hour.Location = new System.Drawing.Point(745, 7);
            this.btn24Hour.Name = "btn24Hour";
            this.btn24Hour.Size = new System.Drawing.Size(82, 38);
            this.btn24Hour.TabIndex = 9;
            this.btn24Hour.UseVisualStyleBackColor = false;
            this.btn24Hour.Click += new System.EventHandler(this.btn24Hour_Click);
            // 
            // chkSelect
            // 
            this.chkSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chkSelect.Image = ((System.Drawing.Image)(resources.GetObject("chkSelect.Image")));
            this.chkSelect.Location = new System.Drawing.Point(701, 7);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(38, 38);
            this.chkSelect.TabIndex = 10;
            this.chkSelect.UseVisualStyleBackColor = false;
            this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // lblTopic
            // 
            this.lblTopic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTopic.Location = new System.Drawing.Point(506, 20);
            this.lblTopic.Name = "lblTopic";
            this.lblTopic.Size = new System.Drawing.Size(186, 15);
            this.lblTopic.TabIndex = 11;
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.ControlLight;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 91);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(833, 1);
            this.panelNotification1.TabIndex = 12;
            // 
            // CommentControl
            // 
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.chkSelect);
            this.Controls.Add(this.lblTopic);
            this.Controls.Add(this.btn24Hour);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.lblDiscipline);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblClinician);
            this.Controls.Add(this.lblDate);
            this.Name = "CommentControl";
            this.Size = new System.Drawing.Size(833, 92);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
		
		
		/// <summary>
		/// Edit, history, delete and select raise their event only when a handler is attached, and
		/// they pass both IDs.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (OnEditComment != null)
			{
				OnEditComment(this, new EditCommentEventArgs(this.CPCommentsID, this.CPCommentSetID));
			}
		}

		/// <summary>
		/// Unlike edit and delete, history stays visible in read-only mode, so this event can fire
		/// for any comment.
		/// </summary>
		private void btnHistory_Click(object sender, System.EventArgs e)
		{
			if (OnCommentHistory != null)
			{
				OnCommentHistory(this, new EditCommentEventArgs(this.CPCommentsID, this.CPCommentSetID));
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (OnCommentDelete != null)
			{
				OnCommentDelete(this, new EditCommentEventArgs(this.CPCommentsID, this.CPCommentSetID));
			}
		}

		/// <summary>
		/// A selection is required. The payload is the selected RTF with its formatting, not plain
		/// text.
		/// </summary>
		private void btn24Hour_Click(object sender, System.EventArgs e)
		{			
			// Any non-empty selection passes, including whitespace only. For example, selecting a
			// single space still raises the event.
			if (txtComment.SelectedText.Length > 0)
			{
                // If there is a selection but no handler, the click does nothing and shows no
                // message.
                if (OnCommentAdd24 != null)
                {
                    OnCommentAdd24(this, new Add24CommentEventArgs(this.CPCommentsID, this.CPCommentSetID, txtComment.SelectedRtf));
                }
			}
			else
			{
				// The warning appears only when nothing is selected, whether or not a handler is
				// attached.
				MessageBox.Show("You must have text selected to create a 24 hour progress note.");
			}
		}

		/// <summary>
		/// The menu item runs the same path as the button, including the selection check.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			// The sender passed is this control, not the menu item. btn24Hour_Click never reads
			// its sender.
			btn24Hour_Click(this, new EventArgs());
		}

		/// <summary>
		/// This fires on both check and uncheck, and the args do not carry the checked state.
		/// </summary>
		private void chkSelect_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking and then unchecking raises two events with identical args. Listeners must
			// read the toggle state themselves.
			if (OnCommentSelect != null)
            {
                OnCommentSelect(this, new EditCommentEventArgs(this.CPCommentsID, this.CPCommentSetID));
			}
		}
	}
    /// <summary>
    /// Shared by the edit, history, delete and select events. The readonly fields fix both IDs when
    /// the args are created.
    /// </summary>
    public class EditCommentEventArgs : EventArgs
    {
        public readonly int CPCommentsID;
        public readonly int CPCommentSetID;

        public EditCommentEventArgs(int CPCommentsID, int CPCommentSetID)
        {
            this.CPCommentsID = CPCommentsID;
            this.CPCommentSetID = CPCommentSetID;
        }
    }

    /// <summary>
    /// SelectedText receives RTF from btn24Hour_Click.
    /// </summary>
    public class Add24CommentEventArgs : EventArgs
    {
        public readonly int CPCommentsID;
        public readonly int CPCommentSetID;
        public readonly string SelectedText;

        /// <summary>
        /// SelectedText holds RTF markup, so load it through a RichTextBox.Rtf and do not display
        /// it as plain text.
        /// </summary>
        public Add24CommentEventArgs(int CPCommentsID, int CPCommentSetID, string SelectedText)
        {
            this.CPCommentsID = CPCommentsID;
            this.CPCommentSetID = CPCommentSetID;
            this.SelectedText = SelectedText;
        }
    }
}
