/*
 * The constructor loads the field security rows for one panel, group and facility. It stacks one
 * PanelFieldSecurityControl per field inside a scrolling panel. dtFields keeps the levels as
 * loaded, so Save compares each control against it and calls the server only for fields whose
 * level changed. NumFields counts the controls built. FieldExists tells the caller whether any
 * control holds a level above 0.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Field level security of one panel for one group and facility: a PanelFieldSecurityControl
	/// for each field of the panel (UserAdmin.GetAccessAssignments_Field). Save sends the fields
	/// whose level changed. NumFields tells the caller whether the panel has fields at all;
	/// FieldExists is 1 while any field holds a level.
	/// </summary>
	public class FormFieldSecurityEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPanel;
		private System.Windows.Forms.Panel pnlFields;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		private int xPanelID;
		private int FacilityID;
		private int GroupID;
		private DataTable dtFields;
		public int NumFields;
		public int FieldExists;

		public FormFieldSecurityEdit(int xPanelID, int FacilityID, int GroupID, string PanelName)
		{
			InitializeComponent();
			this.xPanelID = xPanelID;
			this.FacilityID = FacilityID;
			this.GroupID = GroupID;
			lblPanel.Text = PanelName;
			Velreto.Server.UserAdmin ua = new Velreto.Server.UserAdmin();
			dtFields = ua.GetAccessAssignments_Field(xPanelID, FacilityID, GroupID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables["PanelSecurity"];
			// Accumulates control heights, so each control sits directly below the one before it.
			int top = 0;
			foreach (DataRow dr in dtFields.Rows)
			{
				// Rows with xFieldID 0 get no control and are not counted in NumFields.
				if ((int)dr["xFieldID"] == 0) continue;
				PanelFieldSecurityControl c = new PanelFieldSecurityControl((int)dr["xFieldID"], dr["FieldName"].ToString(), (int)dr["xSecurityLevel"]);
				c.Top = top;
				c.Width = pnlFields.ClientSize.Width - 20;
				top += c.Height;
				pnlFields.Controls.Add(c);
				NumFields++;
			}
			FieldExists = CountSet();
		}

		private int CountSet()
		{
			// Returns 1 at the first control with a level above 0. It returns 0 when none has one
			// or the panel holds no controls.
			foreach (PanelFieldSecurityControl c in pnlFields.Controls)
				if (c.xSecurityLevel > 0) return 1;
			return 0;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			Velreto.Server.UserAdmin ua = new Velreto.Server.UserAdmin();
			string key = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();
			foreach (PanelFieldSecurityControl c in pnlFields.Controls)
			{
				DataRow[] rows = dtFields.Select("xFieldID = " + c.xFieldID);
				// A control with no matching row is always sent. A loaded level of 0 against a
				// control level of 2 is sent, and equal levels are skipped.
				if (rows.Length == 0 || (int)rows[0]["xSecurityLevel"] != c.xSecurityLevel)
					ua.SetAccessAssignmentFieldSecurity(xPanelID, c.xFieldID, c.xSecurityLevel, FacilityID, GroupID, key);
			}
			// The recount reflects the levels now shown in the controls, not the ones loaded at
			// construction.
			FieldExists = CountSet();
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblPanel = new System.Windows.Forms.Label();
			this.pnlFields = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblPanel.Location = new System.Drawing.Point(8, 8);
			this.lblPanel.Size = new System.Drawing.Size(440, 20);
			this.pnlFields.AutoScroll = true;
			this.pnlFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFields.Location = new System.Drawing.Point(8, 32);
			this.pnlFields.Name = "pnlFields";
			this.pnlFields.Size = new System.Drawing.Size(460, 300);
			this.btnSave.Location = new System.Drawing.Point(312, 342);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(393, 342);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(476, 376);
			this.Controls.Add(this.lblPanel);
			this.Controls.Add(this.pnlFields);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFieldSecurityEdit";
			this.ShowInTaskbar = false;
			this.Text = "Field Security";
			this.ResumeLayout(false);
		}
	}
}
