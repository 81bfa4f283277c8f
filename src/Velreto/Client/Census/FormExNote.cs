using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Shows and edits the extended note of a resident activity: a note longer than the 600
	/// characters the activity panels' note boxes hold. OK stores a note that is still long as the
	/// extended note; a note cut down to 600 characters or fewer is handed back in NewNote for the
	/// panel's own note box instead. NewNote is "" when nothing is handed back.
	/// </summary>
	public class FormExNote : System.Windows.Forms.Form
	{
		private const int ShortNoteLength = 600;
		private TextBox txtNote;
		private Label lblCount;
		private Button btnOK;
		private Button btnCancel;
		private int NoteType;
		private int SpanID;
		public string NewNote = "";

		public FormExNote()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads the extended note of the activity (NoteType says which kind of activity, SpanID
		/// which one). The panel name titles the dialog.
		/// </summary>
		public void Initialize(string PanelName, int NoteType, int SpanID, int Reserved1, int Reserved2)
		{
			this.NoteType = NoteType;
			this.SpanID = SpanID;
			this.Text = "Extended Note - " + PanelName;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet ds = new Velreto.Server.Client().ExtendedNoteSelect(NoteType, SpanID, sContext.GenerateKey());
			txtNote.Text = "";
			if (ds != null && ds.Tables.Contains("ExtendedNote") && ds.Tables["ExtendedNote"].Rows.Count > 0)
				txtNote.Text = ds.Tables["ExtendedNote"].Rows[ds.Tables["ExtendedNote"].Rows.Count - 1]["Note"].ToString();
			ShowCount();
		}

		private void ShowCount()
		{
			lblCount.Text = txtNote.Text.Length + " characters" + (txtNote.Text.Length > ShortNoteLength ? " (kept as an extended note)" : "");
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string note = txtNote.Text;
			if (note.Length <= ShortNoteLength)
			{
				NewNote = note;
			}
			else
			{
				SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				new Velreto.Server.Client().ExtendedNoteUpdate(NoteType, SpanID, note, sContext.GenerateKey());
				NewNote = "";
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			NewNote = "";
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.txtNote = new TextBox();
			this.lblCount = new Label();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.txtNote.Multiline = true;
			this.txtNote.ScrollBars = ScrollBars.Vertical;
			this.txtNote.Location = new Point(8, 8);
			this.txtNote.Size = new Size(520, 300);
			this.txtNote.Name = "txtNote";
			this.txtNote.TextChanged += delegate { ShowCount(); };
			this.lblCount.Location = new Point(8, 316);
			this.lblCount.Size = new Size(340, 20);
			this.btnOK.Location = new Point(372, 312);
			this.btnOK.Size = new Size(75, 26);
			this.btnOK.Text = "OK";
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(453, 312);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(536, 346);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormExNote";
			this.Text = "Extended Note";
			this.ResumeLayout(false);
		}
	}
}
