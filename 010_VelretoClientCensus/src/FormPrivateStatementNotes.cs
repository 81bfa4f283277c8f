using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Shows and edits the note printed on the current resident's private pay statement at the
	/// facility the user works in. OK stores it; Cancel leaves it as it was.
	/// </summary>
	public class FormPrivateStatementNotes : System.Windows.Forms.Form
	{
		private TextBox txtNote;
		private Button btnOK;
		private Button btnCancel;
		private int ClientID;
		private int FacilityID;

		public FormPrivateStatementNotes()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads the statement note of the resident in the client context.
		/// </summary>
		public void Initialize()
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			ClientID = cContext.ID;
			FacilityID = sContext.OrgUnitID;
			this.Text = "Private Statement Note - " + cContext.LastName + ", " + cContext.FirstName;
			DataSet ds = new Velreto.Server.Client().ResInsPrivateStatementNoteSelect(ClientID, FacilityID, sContext.GenerateKey());
			txtNote.Text = "";
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Contains("Note"))
				txtNote.Text = ds.Tables[0].Rows[0]["Note"].ToString();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			new Velreto.Server.Client().ResInsurancePrivateNoteUpdate(ClientID, FacilityID, txtNote.Text.Trim(), sContext.GenerateKey());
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
			this.txtNote.Size = new Size(440, 160);
			this.txtNote.Name = "txtNote";
			this.btnOK.Location = new Point(292, 176);
			this.btnOK.Size = new Size(75, 26);
			this.btnOK.Text = "OK";
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(373, 176);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(456, 210);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPrivateStatementNotes";
			this.Text = "Private Statement Note";
			this.ResumeLayout(false);
		}
	}
}
