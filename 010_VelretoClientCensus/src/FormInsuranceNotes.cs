using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Shows and edits the notes of one saved insurance span. OK stores the note on the server
	/// and hands the whole text back in FullNote, which the insurance panel shows in the span's
	/// detail and flags in its grid.
	/// </summary>
	public class FormInsuranceNotes : System.Windows.Forms.Form
	{
		private TextBox txtNote;
		private Button btnOK;
		private Button btnCancel;
		private int XREFInsuranceSpanID;
		public string FullNote = "";

		public FormInsuranceNotes()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads the span's current notes.
		/// </summary>
		public void Initialize(int XREFInsuranceSpanID)
		{
			this.XREFInsuranceSpanID = XREFInsuranceSpanID;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet ds = new Velreto.Server.Client().ResInsNoteSelect(XREFInsuranceSpanID, sContext.GenerateKey());
			txtNote.Text = "";
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Contains("Notes"))
				txtNote.Text = ds.Tables[0].Rows[0]["Notes"].ToString();
			FullNote = txtNote.Text;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			new Velreto.Server.Client().ResInsuranceNoteUpdate(XREFInsuranceSpanID, txtNote.Text.Trim(), sContext.GenerateKey());
			FullNote = txtNote.Text.Trim();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.txtNote = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.txtNote.Multiline = true;
			this.txtNote.ScrollBars = ScrollBars.Vertical;
			this.txtNote.Location = new Point(8, 8);
			this.txtNote.Size = new Size(440, 220);
			this.txtNote.Name = "txtNote";
			this.btnOK.Location = new Point(292, 236);
			this.btnOK.Size = new Size(75, 26);
			this.btnOK.Text = "OK";
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(373, 236);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(456, 270);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInsuranceNotes";
			this.Text = "Insurance Notes";
			this.ResumeLayout(false);
		}
	}
}
