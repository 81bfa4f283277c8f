using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// A note in a text box with OK and Cancel: the base of the insurance span's notes and the private
	/// statement note. OK calls SaveNote and closes; Cancel leaves the note as it was.
	/// </summary>
	public class FormNoteEdit : System.Windows.Forms.Form
	{
		protected TextBox txtNote;
		private Button btnOK;
		private Button btnCancel;

		protected FormNoteEdit(string Name, string Caption, int NoteHeight)
		{
			InitializeComponent(NoteHeight);
			this.Name = Name;
			this.Text = Caption;
		}

		/// <summary>Stores the note (txtNote) on the server.</summary>
		protected virtual void SaveNote()
		{
		}

		protected void btnOK_Click(object sender, EventArgs e)
		{
			SaveNote();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent(int NoteHeight)
		{
			this.txtNote = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.txtNote.Multiline = true;
			this.txtNote.ScrollBars = ScrollBars.Vertical;
			this.txtNote.Location = new Point(8, 8);
			this.txtNote.Size = new Size(440, NoteHeight);
			this.txtNote.Name = "txtNote";
			this.btnOK.Location = new Point(292, NoteHeight + 16);
			this.btnOK.Size = new Size(75, 26);
			this.btnOK.Text = "OK";
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(373, NoteHeight + 16);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(456, NoteHeight + 50);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ResumeLayout(false);
		}
	}
}
