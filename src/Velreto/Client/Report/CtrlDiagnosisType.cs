/*
 * Offers a drop-down of diagnosis statuses as a report parameter. Initialize builds a Name/Value
 * table from the xDiagnosisStatus rows in the cached ResidentActivitySupport DataSet, can put an
 * "All" row with value "0" first, binds the table to the combo and applies the default. IsValid
 * checks for a selection only when Required is 1. GetResult writes the selected value and its
 * display name, and SetResult selects again by value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Xml;
using System.Data;
using Velreto.Client.Common ; 
namespace Velreto.Client.Report
{
	/// <summary>
	/// Summary description for CtrlDiagnosisType : UserControl, iReportParm.
	/// </summary>
	public class CtrlDiagnosisType : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;

		private int Required = 0;
		private CustomComboBox cmbChoice;
		/// <summary>
		/// Holds both columns as strings, so defaults, saved values and filter lookups all compare
		/// by text.
		/// </summary>
		private DataTable dtChoice ; 
		private System.ComponentModel.Container components = null;
		public CtrlDiagnosisType()
		{
			InitializeComponent();
		}

		#region iReport Methods
		public void Initialize(XmlNode Node) {
			this.groupBox1.Text = Node.SelectSingleNode("@name").Value ; 
			try {this.Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value) ; }
			catch {} 
			string Default = "" ; 
			try { Default = Node.SelectSingleNode("@default").Value ; } 
			catch {}
			// Combo Box 
			this.dtChoice = new DataTable("Choice") ; 
			this.dtChoice.Columns.Add("Name",typeof(string));
			this.dtChoice.Columns.Add("Value",typeof(string));
			try {
				// The "All" row is added only when @all is exactly "1". If the attribute is
				// missing, .Value throws and the catch skips the row.
				if (Node.SelectSingleNode("@all").Value == "1") { 
					DataRow rNew = this.dtChoice.NewRow() ; 
					rNew["Name"] = "All" ; 
					rNew["Value"] = "0" ; 
					this.dtChoice.Rows.Add(rNew) ; 
				}
			}
			catch {} 
			foreach(DataRow rDD in ((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xDiagnosisStatus"].Rows) {
				// Only IDs above 0 are listed. The cast needs an int column, and this loop has no
				// try, so any other type throws out of Initialize.
				if ((int)rDD["xDiagnosisStatusID"] > 0) { 
					DataRow rNew = this.dtChoice.NewRow() ;
					rNew["Name"] = rDD["Description"].ToString() ; 
					rNew["Value"] = rDD["xDiagnosisStatusID"].ToString() ; 
					this.dtChoice.Rows.Add(rNew) ; 
				}
			}
			this.cmbChoice.DataSource = this.dtChoice; 
			this.cmbChoice.DisplayMember = "Name" ; 
			this.cmbChoice.ValueMember = "Value";
			// Binding selects the first row by itself. Setting -1 clears that, so with no default
			// nothing is chosen and a required field fails IsValid.
			this.cmbChoice.SelectedIndex = -1 ; 
			// Set the initial default
			if (Default.Length > 0) {
				// The default is matched against the Value column, so "0" picks "All" when that
				// row exists.
				try {this.cmbChoice.SelectedValue = Default ; }
				catch {} 
			}
		}		

		public string IsValid() {
			string Valid = "" ; 
			if (Required == 1 && this.cmbChoice.SelectedIndex == -1) Valid = this.groupBox1.Text + " required"; 
			return Valid ; 
		}

		public string GetResult() {
			string Value = "" ;
			string TextValue = "" ; 
			if (this.cmbChoice.SelectedIndex > -1) { 
				try {Value = this.cmbChoice.SelectedValue.ToString(); }
				catch {} 
				try {
					// Finds the display name for the chosen value. The value is quoted inside the
					// filter expression, and it is always digits or "0".
					DataRow[] row = this.dtChoice.Select("Value='" + Value + "'");
					if (row.GetLength(0) > 0) {
						TextValue = row[0]["Name"].ToString();
					}
				}
				catch {} 
			}
			// Value comes from int IDs or "0", so it is written without escaping. The caption and
			// the display name may hold any text, so both are escaped.
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(this.groupBox1.Text) + "\" value=\"" + Value + "\" textvalue=\"" + System.Security.SecurityElement.Escape(TextValue) + "\"/>" ; 
		}

		public void SetResult(string Node) {
			try {
				// Parse Value String
				XmlDocument xDoc = new XmlDocument();
				xDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				// Only @value is read back; textvalue is worked out again from the table the next
				// time GetResult runs.
				this.cmbChoice.SelectedValue = xDoc.SelectSingleNode("Parameters/Parameter/@value").Value.ToString(); 
			}
			catch {}

		}

		#endregion
		#region Component Designer generated code
		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		/// 
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbChoice = new Velreto.Client.Common.CustomComboBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cmbChoice});
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cmbChoice
			// 
			this.cmbChoice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChoice.Location = new System.Drawing.Point(8, 24);
			this.cmbChoice.Name = "cmbChoice";
			this.cmbChoice.Size = new System.Drawing.Size(216, 21);
			this.cmbChoice.TabIndex = 0;
			// 
			// CtrlDropDown
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1});
			this.Name = "CtrlDropDown";
			this.Size = new System.Drawing.Size(778, 64);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
