/*
 * Fills a sorted, filterable grid with codes from the revenue-code service or from a text file,
 * and returns the chosen row when Select is clicked. Each constructor loads the rows through Bind,
 * which fixes dtCode and dvCode; the filter boxes then narrow dvCode, and Select reads the current
 * grid row back out of dvCode. The callback a constructor sets reads strFileName only when it
 * runs, so it reports the file in use at that moment.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Code chooser of the administration forms: revenue codes (Maintenance.GetRevenueCodes), or
	/// the codes of a code file ("hcpcs.txt"…: fixed-width lines, then "code~~description" lines
	/// after a "~~" line). Select hands the chosen code to the form that opened the chooser
	/// through its SetTextbox; opened without a form, the code is left in CodeValue.
	/// </summary>
	public partial class FormServiceCodeChoose : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.DataGridView dgvCode;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnCancel;

		private DataTable dtCode;
		private DataView dvCode;
		/// <summary>
		/// Passed as the file name to SetTextbox, so callers receive "revenue" unless the file-name
		/// constructor replaced it.
		/// </summary>
		private string strFileName = "revenue";
		/// <summary>Hands the chosen code, its description and revenue code ID to the opening form.</summary>
		private delegate void CodeChosenHandler(string Code, string Description, int RevenueCodeID);
		private CodeChosenHandler CodeChosen;
		public string CodeValue;

		/// <summary>Revenue codes; the choice is only kept in CodeValue.</summary>
		public FormServiceCodeChoose()
		{
			InitializeComponent();
			LoadRevenueCodes();
		}

		/// <summary>Revenue codes for a service code.</summary>
		public FormServiceCodeChoose(FormServiceCodeEdit FormIn) : this()
		{
			CodeChosen = delegate(string Code, string Description, int RevenueCodeID) { FormIn.SetTextbox(Code, strFileName); };
		}

		/// <summary>Revenue codes for one row of the RUGS revenue code grid.</summary>
		public FormServiceCodeChoose(FormRUGSRevenueCodes FormIn, int RowIndex) : this()
		{
			CodeChosen = delegate(string Code, string Description, int RevenueCodeID) { FormIn.SetTextbox(Code, Description, strFileName, RevenueCodeID, RowIndex); };
		}

		/// <summary>The codes of the code file FileName ("hcpcs" reads hcpcs.txt) for a service code.</summary>
		public FormServiceCodeChoose(string FileName, FormServiceCodeEdit FormIn)
		{
			InitializeComponent();
			CodeChosen = delegate(string Code, string Description, int RevenueCodeID) { FormIn.SetTextbox(Code, strFileName); };
			// The callback above reads this field when it runs, not when it is made, so setting it
			// afterwards still takes effect.
			strFileName = FileName;
			this.Text = "Choose a " + FileName.ToUpper() + " Code";
			// When "revenue" is passed, LoadRevenueCodes replaces the title set just above with
			// its own.
			if (FileName == "revenue")
				LoadRevenueCodes();
			else if (!LoadFile())
			{
				MessageBox.Show("Error opening file " + strFileName + ".txt.");
				btnSelect.Enabled = false;
			}
		}

		private void LoadRevenueCodes()
		{
			this.Text = "Choose a Revenue Code";
			DataSet ds = new Velreto.Server.Maintenance().GetRevenueCodes(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Bind(ds.Tables["CodeTable"]);
		}

		private bool LoadFile()
		{
			DataTable dt = new DataTable("CodeTable");
			dt.Columns.Add("Code", typeof(string));
			dt.Columns.Add("Description", typeof(string));
			string[] lines;
			try
			{
				// The path is relative, so it resolves against the process's current directory;
				// any read failure returns false, and the caller then disables Select.
				lines = System.IO.File.ReadAllLines(strFileName + ".txt");
			}
			catch
			{
				return false;
			}
			bool dataStart = false;
			foreach (string line in lines)
			{
				if (line == "~~")
					dataStart = true;
				else if (dataStart)
				{
					string[] parts = line.Split(new string[] { "~~" }, StringSplitOptions.None);
					// Only lines with exactly one "~~" are kept: "AB12~~Some text" gives code
					// "AB12", but a line with two "~~" splits into three parts and is dropped.
					if (parts.Length == 2)
						dt.Rows.Add(parts[0].Trim(), parts[1].Trim());
				}
				else if (line.Length >= 6)
					dt.Rows.Add(line.Substring(0, 6).Trim(), line.Substring(6).Trim());
			}
			Bind(dt);
			return true;
		}

		private void Bind(DataTable dt)
		{
			dtCode = dt;
			dvCode = new DataView(dtCode, "", "Code", DataViewRowState.CurrentRows);
			dgvCode.DataSource = dvCode;
			// Other columns, such as xRevenueCodeID, are hidden rather than removed, so that
			// Select can still read them from the view.
			foreach (DataGridViewColumn col in dgvCode.Columns)
				col.Visible = col.Name == "Code" || col.Name == "Description";
		}

		private void txt_TextChanged(object sender, EventArgs e)
		{
			// dvCode is still null when the file failed to load.
			if (dvCode == null) return;
			// Escapes the quote and the LIKE wildcards, so that "A*" is matched as the literal
			// text "A*".
			string code = txtCode.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
			string desc = txtDescription.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
			dvCode.RowFilter = "Code LIKE '" + code + "*' AND Description LIKE '*" + desc + "*'";
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			// The grid is bound to dvCode, so its row index is also an index into the view.
			if (dgvCode.CurrentRow == null || dgvCode.CurrentRow.Index < 0 || dgvCode.CurrentRow.Index >= dvCode.Count)
			{
				MessageBox.Show("Please select a code.");
				return;
			}
			DataRowView drv = dvCode[dgvCode.CurrentRow.Index];
			CodeValue = drv["Code"].ToString();
			// Tables loaded from a file have no xRevenueCodeID column, so their revenue code ID is
			// 0.
			int revenueCodeID = dtCode.Columns.Contains("xRevenueCodeID") && drv["xRevenueCodeID"] != DBNull.Value ? Convert.ToInt32(drv["xRevenueCodeID"]) : 0;
			if (CodeChosen != null)
				CodeChosen(CodeValue, drv["Description"].ToString(), revenueCodeID);
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblCode = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.dgvCode = new System.Windows.Forms.DataGridView();
			this.btnSelect = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvCode)).BeginInit();
			this.SuspendLayout();
			this.lblCode.Location = new System.Drawing.Point(8, 12);
			this.lblCode.Size = new System.Drawing.Size(40, 20);
			this.lblCode.Text = "Code:";
			this.txtCode.Location = new System.Drawing.Point(52, 8);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(80, 21);
			this.txtCode.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.lblDescription.Location = new System.Drawing.Point(140, 12);
			this.lblDescription.Size = new System.Drawing.Size(70, 20);
			this.lblDescription.Text = "Description:";
			this.txtDescription.Location = new System.Drawing.Point(212, 8);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(188, 21);
			this.txtDescription.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.dgvCode.AllowUserToAddRows = false;
			this.dgvCode.AllowUserToDeleteRows = false;
			this.dgvCode.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvCode.Location = new System.Drawing.Point(8, 36);
			this.dgvCode.MultiSelect = false;
			this.dgvCode.Name = "dgvCode";
			this.dgvCode.ReadOnly = true;
			this.dgvCode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvCode.Size = new System.Drawing.Size(392, 250);
			this.btnSelect.Location = new System.Drawing.Point(244, 296);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(325, 296);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(408, 330);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.dgvCode);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormServiceCodeChoose";
			this.ShowInTaskbar = false;
			this.Text = "Choose Code";
			((System.ComponentModel.ISupportInitialize)(this.dgvCode)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
