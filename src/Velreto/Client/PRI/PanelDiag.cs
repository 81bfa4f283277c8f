/*
 * Loads one PRI's diagnosis row from the server, shows it, and lets the user edit it in place.
 * Initialize fetches the DataSet, fills the controls through SetUpPanel and drops to read-only.
 * Edit switches to write mode. Save copies the text boxes into the row and sends the DataSet back
 * only when it holds changes, and Cancel rolls the row back. The assessor fields go into the same
 * row through SetAssessor, so Save and Cancel treat them like the typed codes. Every access to the
 * row assumes the PRI table holds at least one row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// PRI diagnosis section: primary and secondary diagnosis codes and the assessor who signs the
	/// PRI (chosen in FormAssessor among those valid on the assessment date, handed back through
	/// SetAssessor). Edit / Save / Cancel as in the other section panels.
	/// </summary>
	public class PanelDiag : CustomUserControl, iPRISetup
	{
		private TextBox txtPrimary;
		private TextBox txtSecondary;
		private Label lblAssessor;
		private VelretoButton btnAssessor;
		private VelretoButton btnEdit;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		/// <summary>
		/// Holds the server's copy of the row between Initialize and Save; its original values are
		/// the point Cancel rolls back to.
		/// </summary>
		private DataSet dsPRIDiag = new DataSet();
		private Velreto.Server.PRI objPRI = new Velreto.Server.PRI();
		private int PRIID;
		/// <summary>
		/// Set by MakeWrite and cleared by MakeReadOnly, so it marks edit mode rather than a real
		/// difference from the stored values.
		/// </summary>
		private bool DataChanged = false;
		private bool AlwaysReadOnly = false;

		public PanelDiag()
		{
			txtPrimary = NewText("PrimaryDiagnosis", "Primary Diagnosis (ICD code)", 16);
			txtSecondary = NewText("SecondaryDiagnosis", "Secondary Diagnosis (ICD code)", 48);
			Label l = new Label();
			l.Text = "Assessor";
			l.Location = new Point(16, 83);
			l.Size = new Size(200, 16);
			this.Controls.Add(l);
			lblAssessor = new Label();
			lblAssessor.Name = "lblAssessor";
			lblAssessor.Location = new Point(224, 83);
			lblAssessor.Size = new Size(240, 16);
			this.Controls.Add(lblAssessor);
			btnAssessor = NewButton("Assessor Button", "Choose", "go_24", 472, 76);
			btnAssessor.Click += new EventHandler(btnAssessor_Click);
			btnEdit = NewButton("Edit Button", "Edit", "edit_24", 224, 120);
			btnSave = NewButton("Save Button", "Save", "save_24", 310, 120);
			btnCancel = NewButton("Cancel Button", "Cancel", "cancel_24", 396, 120);
			btnEdit.Click += delegate { MakeWrite(); };
			btnSave.Click += new EventHandler(btnSave_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			this.Name = "PanelDiag";
			this.Size = new Size(776, 170);
		}

		private TextBox NewText(string name, string caption, int y)
		{
			Label l = new Label();
			l.Text = caption;
			l.Location = new Point(16, y + 3);
			l.Size = new Size(200, 16);
			this.Controls.Add(l);
			TextBox t = new TextBox();
			t.Name = "txt" + name;
			t.AccessibleName = name;
			// Caps both diagnosis boxes at 10 characters.
			t.MaxLength = 10;
			t.Location = new Point(224, y);
			t.Size = new Size(120, 20);
			this.Controls.Add(t);
			return t;
		}

		private VelretoButton NewButton(string accessibleName, string text, string icon, int x, int y)
		{
			VelretoButton b = new VelretoButton();
			b.AccessibleName = accessibleName;
			b.Text = text;
			b.Icon = icon;
			b.Location = new Point(x, y);
			b.Size = new Size(80, 32);
			this.Controls.Add(b);
			return b;
		}

		public bool Initialize(int PRIID, bool AlwaysReadOnly)
		{
			// A level from CheckAccess above READ_WRITE hides the panel and returns false before
			// any data is fetched.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Diagnosis", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}
			// Stored before MakeReadOnly runs, because MakeReadOnly reads it to keep Edit
			// disabled.
			this.AlwaysReadOnly = AlwaysReadOnly;
			this.PRIID = PRIID;
			dsPRIDiag = objPRI.GetPRIDiag(PRIID, ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			SetUpPanel();
			MakeReadOnly();
			return true;
		}

		/// <summary>True from Edit until Save or Cancel.</summary>
		public bool GetDataChanged()
		{
			return DataChanged;
		}

		/// <summary>
		/// Called by FormAssessor with the chosen assessor; kept in the row until Save.
		/// </summary>
		public void SetAssessor(string LastName, string FirstName, string AssessorNumber, int AssessorID)
		{
			DataRow priRow = dsPRIDiag.Tables["PRI"].Rows[0];
			priRow["AssessorID"] = AssessorID;
			priRow["AssessorNumber"] = AssessorNumber;
			priRow["AssessorLastName"] = LastName;
			priRow["AssessorFirstName"] = FirstName;
			ShowAssessor(priRow);
		}

		private void ShowAssessor(DataRow priRow)
		{
			// An empty number blanks the label, and a DBNull number also gives empty text through
			// ToString. Otherwise number N, last name L and first name F show as "N  L, F".
			lblAssessor.Text = priRow["AssessorNumber"].ToString().Length == 0 ? "" :
				priRow["AssessorNumber"] + "  " + priRow["AssessorLastName"] + ", " + priRow["AssessorFirstName"];
		}

		private void SetUpPanel()
		{
			DataRow priRow = dsPRIDiag.Tables["PRI"].Rows[0];
			txtPrimary.Text = priRow["PrimaryDiagnosis"].ToString();
			txtSecondary.Text = priRow["SecondaryDiagnosis"].ToString();
			ShowAssessor(priRow);
		}

		private void MakeReadOnly()
		{
			btnEdit.Enabled = true;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Diagnosis");
			// Applied after SetPanelSecurity, so AlwaysReadOnly wins over whatever that call set
			// for Edit. The lines below likewise force the other controls off whatever it set.
			if (AlwaysReadOnly)
				btnEdit.Enabled = false;
			txtPrimary.ReadOnly = true;
			txtSecondary.ReadOnly = true;
			btnAssessor.Enabled = false;
			btnSave.Enabled = false;
			btnCancel.Enabled = false;
			DataChanged = false;
		}

		private void MakeWrite()
		{
			txtPrimary.ReadOnly = false;
			txtSecondary.ReadOnly = false;
			btnAssessor.Enabled = true;
			btnSave.Enabled = true;
			btnCancel.Enabled = true;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Diagnosis");
			// Edit goes off after SetPanelSecurity, so it stays disabled whatever that call set.
			// The controls enabled above are left as SetPanelSecurity leaves them.
			btnEdit.Enabled = false;
			DataChanged = true;
		}

		private void btnAssessor_Click(object sender, EventArgs e)
		{
			DataRow priRow = dsPRIDiag.Tables["PRI"].Rows[0];
			// With no assessment date, the chooser filters assessors against today instead.
			DateTime assessmentDate = priRow["AssessmentDate"] == DBNull.Value ? DateTime.Today : (DateTime)priRow["AssessmentDate"];
			FormAssessor frm = new FormAssessor(this, assessmentDate);
			frm.ShowDialog(this.ParentForm);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			DataRow priRow = dsPRIDiag.Tables["PRI"].Rows[0];
			// Blank or all-space text is stored as DBNull rather than an empty string; other text
			// is stored trimmed.
			priRow["PrimaryDiagnosis"] = txtPrimary.Text.Trim().Length > 0 ? (object)txtPrimary.Text.Trim() : DBNull.Value;
			priRow["SecondaryDiagnosis"] = txtSecondary.Text.Trim().Length > 0 ? (object)txtSecondary.Text.Trim() : DBNull.Value;
			// Skips the server round trip when nothing, typed or chosen, changed the row.
			if (dsPRIDiag.HasChanges())
				objPRI.SetPRIDiag(dsPRIDiag, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// Makes the saved values the new baseline, so a later Cancel rolls back only to this
			// Save and not to the values first loaded.
			dsPRIDiag.AcceptChanges();
			MakeReadOnly();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				// Also undoes any assessor chosen since the last Save. The typed codes were never
				// written to the row, so SetUpPanel reloads them from it. Answering No leaves the
				// panel in edit mode.
				dsPRIDiag.RejectChanges();
				SetUpPanel();
				MakeReadOnly();
			}
		}
	}
}
