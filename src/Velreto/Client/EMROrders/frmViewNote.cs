using System;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Shows one administration note (its RTF text) read-only; Close ends it.
	/// </summary>
	public class frmViewNote : Form
	{
		private RichTextBox rtbNote = new RichTextBox();
		private Button btnClose = new Button();

		public frmViewNote()
		{
			Text = "View Note";
			rtbNote.Name = "rtbNote";
			rtbNote.ReadOnly = true;
			rtbNote.Dock = DockStyle.Fill;
			btnClose.Name = "btnClose";
			btnClose.Text = "Close";
			btnClose.Dock = DockStyle.Bottom;
			btnClose.DialogResult = DialogResult.Cancel;
			Controls.Add(rtbNote);
			Controls.Add(btnClose);
			CancelButton = btnClose;
			ClientSize = new System.Drawing.Size(480, 320);
		}

		public void Initialize(string CommentRTF)
		{
			// Notes are stored as RTF; a plain text note is shown as it is.
			if (CommentRTF != null && CommentRTF.StartsWith(@"{\rtf"))
				rtbNote.Rtf = CommentRTF;
			else
				rtbNote.Text = CommentRTF;
		}
	}
}
