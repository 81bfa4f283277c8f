/*
 * Lets a user name a PDF collection letter template, pick its file and save both through the
 * server's upload call. Initialize must run before the form is shown, because it sets the mode,
 * the table of existing templates and the starting ID. Save checks three things in order: the
 * name, that the name is unique, and the file. It then reads the file's bytes, and the ID the
 * server returns replaces CollectionLetterTemplateID before the form closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Adds or replaces an uploaded collection letter template (a PDF file) with its name
	/// (Billing.CollectionLetterTemplate_Upload). Mode 0 adds, 1 edits the template given.
	/// CollectionLetterTemplateID is the saved template, 0 when nothing was saved.
	/// </summary>
	public class frmUploadLetter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		public int CollectionLetterTemplateID;
		private int mode;
		private DataTable dtTemplates;

		public frmUploadLetter()
		{
			InitializeComponent();
		}

		public void Initialize(int mode, DataRow drTemplate, DataTable Templates)
		{
			this.mode = mode;
			dtTemplates = Templates;
			CollectionLetterTemplateID = (mode == 1) ? (int)drTemplate["CollectionLetterTemplateID"] : 0;
			txtName.Text = (mode == 1) ? drTemplate["Template"].ToString() : string.Empty;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog fd = new OpenFileDialog())
			{
				fd.Filter = "pdf files (*.pdf)|*.pdf";
				if (fd.ShowDialog(this) == DialogResult.OK)
					txtFile.Text = fd.FileName;
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			string name = txtName.Text.Trim();
			if (name.Length == 0)
			{
				MessageBox.Show("A template name is required.", "Upload Letter");
				return;
			}
			// Single quotes are doubled so the name stays literal inside the DataTable filter.
			// Skipping rows with the current ID lets an edit keep its own name, while any other
			// row with that name blocks the save.
			if (dtTemplates.Select("Template = '" + name.Replace("'", "''") + "' AND CollectionLetterTemplateID <> " + CollectionLetterTemplateID).Length > 0)
			{
				MessageBox.Show("A template with this name already exists.", "Upload Letter");
				return;
			}
			if ((mode == 0 || txtFile.Text.Length > 0) && !System.IO.File.Exists(txtFile.Text))
			{
				MessageBox.Show("Please choose the PDF file to upload.", "Upload Letter");
				return;
			}
			byte[] document = txtFile.Text.Length > 0 ? System.IO.File.ReadAllBytes(txtFile.Text) : null;
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// The server's return value becomes the template ID, so a caller reading it after OK
			// gets the saved template.
			CollectionLetterTemplateID = new Velreto.Server.Billing().CollectionLetterTemplate_Upload(CollectionLetterTemplateID, sc.OrgUnitID, name, document, sc.UserID, sc.GenerateKey());
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.lblName.Location = new System.Drawing.Point(12, 16);
			this.lblName.Size = new System.Drawing.Size(100, 20);
			this.lblName.Name = "lblName";
			this.lblName.Text = "Template name:";
			this.Controls.Add(this.lblName);
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtName.Location = new System.Drawing.Point(116, 12);
			this.txtName.Size = new System.Drawing.Size(300, 21);
			this.txtName.Name = "txtName";
			this.Controls.Add(this.txtName);
			this.lblFile = new System.Windows.Forms.Label();
			this.lblFile.Location = new System.Drawing.Point(12, 48);
			this.lblFile.Size = new System.Drawing.Size(100, 20);
			this.lblFile.Name = "lblFile";
			this.lblFile.Text = "PDF file:";
			this.Controls.Add(this.lblFile);
			this.txtFile = new System.Windows.Forms.TextBox();
			this.txtFile.Location = new System.Drawing.Point(116, 44);
			this.txtFile.Size = new System.Drawing.Size(264, 21);
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.Controls.Add(this.txtFile);
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnBrowse.Location = new System.Drawing.Point(386, 43);
			this.btnBrowse.Size = new System.Drawing.Size(30, 23);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			this.Controls.Add(this.btnBrowse);
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSave.Location = new System.Drawing.Point(260, 84);
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Controls.Add(this.btnSave);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Location = new System.Drawing.Point(341, 84);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);

			this.ClientSize = new System.Drawing.Size(474, 120);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUploadLetter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Upload Letter Template";
		}
	}
}
