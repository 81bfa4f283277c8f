using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Other RUGs of an acuity record (PanelAcuity3): one case mix per RUG type (xRUGType) beside
	/// the record's own. Each chosen case mix gets the record's AI code appended to make its HIPPS
	/// code. RUGSelections is the record's score table with the alternate rows (xRUGTypeID > 0) as
	/// chosen; the primary row (xRUGTypeID 0) is kept as given.
	/// </summary>
	public class frmAlternateRUGs : System.Windows.Forms.Form
	{
		private DataGridView dgRUGs;
		private Button btnOK;
		private Button btnCancel;
		private DataTable mdtRUGs;
		private int mintSpanID;
		private string mstrAICode;
		public DataTable RUGSelections;

		public frmAlternateRUGs()
		{
			InitializeComponent();
		}

		/// <summary>
		/// From ESEffectiveDate on (when the record takes effect on or after it) the case mix codes
		/// starting with "SE" read "ES", as on the acuity panel.
		/// </summary>
		public void Initialize(DataTable xRUGType, DataTable xAcuity, DataTable AcuityScore, int SpanID, string AICode, DateTime ESEffectiveDate, DateTime EffectiveDate)
		{
			mintSpanID = SpanID;
			mstrAICode = AICode;
			RUGSelections = AcuityScore.Copy();

			if (ESEffectiveDate != DateTime.MinValue && EffectiveDate >= ESEffectiveDate)
			{
				foreach (DataRow drow in xAcuity.Rows)
				{
					if (drow["Code"].ToString().StartsWith("SE"))
					{
						drow["Description"] = drow["Description"].ToString().Replace("SE", "ES");
						drow["Code"] = drow["Code"].ToString().Replace("SE", "ES");
					}
				}
				xAcuity.AcceptChanges();
			}
			DataRow none = xAcuity.NewRow();
			none["xAcuityID"] = 0;
			none["Code"] = "";
			none["Description"] = "";
			xAcuity.Rows.InsertAt(none, 0);

			mdtRUGs = new DataTable("RUGs");
			mdtRUGs.Columns.Add("xRUGTypeID", typeof(int));
			mdtRUGs.Columns.Add("RUGType", typeof(string));
			mdtRUGs.Columns.Add("xAcuityID", typeof(int));
			foreach (DataRow type in xRUGType.Select("xRUGTypeID > 0", "xRUGTypeID"))
			{
				DataRow[] chosen = RUGSelections.Select("xRUGTypeID = " + type["xRUGTypeID"]);
				mdtRUGs.Rows.Add(type["xRUGTypeID"], type["Description"], chosen.Length > 0 && chosen[0]["xAcuityID"] != DBNull.Value ? chosen[0]["xAcuityID"] : 0);
			}

			DataGridViewTextBoxColumn colType = new DataGridViewTextBoxColumn();
			colType.DataPropertyName = "RUGType";
			colType.HeaderText = "RUG Type";
			colType.ReadOnly = true;
			DataGridViewComboBoxColumn colCaseMix = new DataGridViewComboBoxColumn();
			colCaseMix.DataPropertyName = "xAcuityID";
			colCaseMix.HeaderText = "Case Mix";
			colCaseMix.DataSource = xAcuity;
			colCaseMix.ValueMember = "xAcuityID";
			colCaseMix.DisplayMember = "Description";
			dgRUGs.AutoGenerateColumns = false;
			dgRUGs.Columns.Add(colType);
			dgRUGs.Columns.Add(colCaseMix);
			dgRUGs.DataSource = mdtRUGs;
			mdtRUGs.AcceptChanges();
			this.xAcuity = xAcuity;
		}

		private DataTable xAcuity;

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A case mix still open in its list is taken by its id: Mono's grid parses the shown
			// description as the id, so EndEdit alone leaves the row unchanged.
			ComboBox open = dgRUGs.EditingControl as ComboBox;
			int openRow = dgRUGs.CurrentCell != null ? dgRUGs.CurrentCell.RowIndex : -1;
			object openValue = open != null ? open.SelectedValue : null;
			dgRUGs.EndEdit();
			if (openValue != null && openRow >= 0)
				mdtRUGs.DefaultView[openRow]["xAcuityID"] = openValue;
			foreach (DataRow rug in mdtRUGs.Rows)
			{
				DataRow[] chosen = RUGSelections.Select("xRUGTypeID = " + rug["xRUGTypeID"]);
				int xAcuityID = rug["xAcuityID"] == DBNull.Value ? 0 : (int)rug["xAcuityID"];
				if (xAcuityID == 0)
				{
					foreach (DataRow drow in chosen)
						RUGSelections.Rows.Remove(drow);
					continue;
				}
				DataRow score = chosen.Length > 0 ? chosen[0] : RUGSelections.NewRow();
				score["AcuityID"] = mintSpanID;
				score["xRUGTypeID"] = rug["xRUGTypeID"];
				score["xAcuityID"] = xAcuityID;
				score["HIPPS"] = xAcuity.Select("xAcuityID = " + xAcuityID)[0]["Code"] + mstrAICode;
				if (chosen.Length == 0)
					RUGSelections.Rows.Add(score);
			}
			RUGSelections.AcceptChanges();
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
			this.dgRUGs = new DataGridView();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.dgRUGs)).BeginInit();
			this.SuspendLayout();
			this.dgRUGs.Location = new Point(8, 8);
			this.dgRUGs.Size = new Size(400, 200);
			this.dgRUGs.AllowUserToAddRows = false;
			this.dgRUGs.AllowUserToDeleteRows = false;
			this.dgRUGs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.btnOK.Location = new Point(252, 216);
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(333, 216);
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(416, 247);
			this.Controls.Add(this.dgRUGs);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Text = "Other RUGs";
			((System.ComponentModel.ISupportInitialize)(this.dgRUGs)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
