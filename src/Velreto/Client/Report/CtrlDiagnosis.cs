/*
 * Takes a diagnosis as a report parameter, with one box for an ICD-9 code and one for an ICD-10
 * code. Each box is filled by typing or by a search dialog. The version fields mark the boxes 1
 * (ICD-9) and 2 (ICD-10), and only version 1 makes IsValid ask the server Billing service for the
 * code's table ID. GetResult writes both codes, both versions and the resolved ID into one
 * Parameter element, and SetResult restores the codes and versions. xDiagnosisID holds whatever
 * the last IsValid call left, so IsValid must run before GetResult for the ID to be included.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using Velreto.Client.Census;
namespace Velreto.Client.Report
{
	/// <summary>
	/// Summary description for CtrlDiagnosis : UserControl, iReportParm.
	/// </summary>
	public class CtrlDiagnosis : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components = null;

		private TextBox txtText;
		private VelretoButton btnSearch;
		private int Required = 0;
		private VelretoButton btnSearchICD10;
		/// <summary>
		/// 0 means no ICD-9 code has been resolved; only IsValid sets or clears this field.
		/// </summary>
		private int xDiagnosisID = 0;
		private TextBox txtText10;
		/// <summary>
		/// Starts at 0. A search pick, GetResult on non-empty text, or SetResult sets it, and 1
		/// switches on the server check in IsValid.
		/// </summary>
		private int xDiagnosisVersionID = 0;
		/// <summary>
		/// Set to 2 by an ICD-10 pick or by GetResult on a non-empty ICD-10 box. It is only written
		/// out, never checked.
		/// </summary>
		private int xDiagnosisVersionID10 = 0;

		public CtrlDiagnosis()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region iReport Methods
		public void Initialize(XmlNode Node) {
			this.groupBox1.Text = Node.SelectSingleNode("@name").Value ; 
			try {this.Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value) ; }
			catch {} 
		}		

		public string IsValid() {
			string Valid = "" ; 
			// Only the ICD-9 box counts toward Required and validation; the ICD-10 box is not
			// checked here.
			if (this.txtText.Text.Length == 0) { 
				this.xDiagnosisID = 0 ; 
				if (this.Required == 1) Valid = this.groupBox1.Text + " required" ; 
			}
			else {
				// A code typed into a fresh control still has version 0, so it skips the server
				// check until something has set the version to 1.
				if (this.xDiagnosisVersionID == 1) { 
					// check for a valid diagnosis from the diagnosis search table
					int xDiagCodeTableID = (new Server.Billing()).ServiceChargeCheckDiag(this.txtText.Text, (((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey())) ;
					if (xDiagCodeTableID == 0) { 
						Valid = Valid + "Invalid " + this.groupBox1.Text;
					}
					else {
						this.xDiagnosisID = xDiagCodeTableID ; 
					}
				}
				else { 
					// If the version is not 1, the ID is set to 0 so that GetResult sends 0.
					this.xDiagnosisID = 0 ; 
				}

			}
			return Valid ; 
		}

		public string GetResult() {
			if (this.txtText.Text.Length > 0) { 
				// This only ever sets the flag. Emptying a box later does not reset it, so the
				// version written out can belong to an earlier, non-empty entry.
				this.xDiagnosisVersionID = 1 ; 
			}
			if (this.txtText10.Text.Length > 0) { 
				this.xDiagnosisVersionID10 = 2 ; 
			}
			// The codes are concatenated without XML escaping; free-typed codes containing
			// quotes break SetResult later.
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(this.groupBox1.Text) + "\" DiagnosisCode=\"" + this.txtText.Text + "\" xDiagnosisVersionID=\"" + this.xDiagnosisVersionID + "\" xDiagnosisID=\"" + this.xDiagnosisID.ToString() + "\" DiagnosisCode10=\"" + this.txtText10.Text + "\" xDiagnosisVersionID10=\"" + this.xDiagnosisVersionID10 + "\"/>" ; 
		}

		public void SetResult(string Node) {
			try {
				// Parse Value String
				XmlDocument xDoc = new XmlDocument();
				xDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				// If an attribute is missing the line throws, and every field after it keeps its
				// old value. For example, a node with no DiagnosisCode10 restores the ICD-9 code
				// and version but leaves both ICD-10 fields unchanged. xDiagnosisID is not
				// restored here; it comes from the next IsValid call.
				this.txtText.Text = xDoc.SelectSingleNode("Parameters/Parameter/@DiagnosisCode").Value.ToString();
				this.xDiagnosisVersionID = Convert.ToInt32(xDoc.SelectSingleNode("Parameters/Parameter/@xDiagnosisVersionID").Value);
				this.txtText10.Text = xDoc.SelectSingleNode("Parameters/Parameter/@DiagnosisCode10").Value.ToString();
				this.xDiagnosisVersionID10 = Convert.ToInt32(xDoc.SelectSingleNode("Parameters/Parameter/@xDiagnosisVersionID10").Value);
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
			this.btnSearchICD10 = new Velreto.Client.Common.VelretoButton();
			this.btnSearch = new Velreto.Client.Common.VelretoButton();
			this.txtText = new System.Windows.Forms.TextBox();
			this.txtText10 = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtText10);
			this.groupBox1.Controls.Add(this.btnSearchICD10);
			this.groupBox1.Controls.Add(this.btnSearch);
			this.groupBox1.Controls.Add(this.txtText);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// btnSearchICD10
			// 
			this.btnSearchICD10.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSearchICD10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSearchICD10.Icon = "";
			this.btnSearchICD10.Location = new System.Drawing.Point(483, 14);
			this.btnSearchICD10.Name = "btnSearchICD10";
			this.btnSearchICD10.Size = new System.Drawing.Size(108, 23);
			this.btnSearchICD10.TabIndex = 3;
			this.btnSearchICD10.Text = "ICD-10 Code";
			this.btnSearchICD10.UseVisualStyleBackColor = false;
			this.btnSearchICD10.Click += new System.EventHandler(this.btnSearchICD10_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSearch.Icon = "";
			this.btnSearch.Location = new System.Drawing.Point(182, 14);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(108, 23);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "ICD-9 Code";
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(8, 16);
			this.txtText.MaxLength = 100;
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(168, 20);
			this.txtText.TabIndex = 1;
			// 
			// txtText10
			// 
			this.txtText10.Location = new System.Drawing.Point(309, 16);
			this.txtText10.MaxLength = 100;
			this.txtText10.Name = "txtText10";
			this.txtText10.Size = new System.Drawing.Size(168, 20);
			this.txtText10.TabIndex = 4;
			// 
			// CtrlDiagnosis
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlDiagnosis";
			this.Size = new System.Drawing.Size(778, 56);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSearch_Click(object sender, EventArgs e)
		{
			FormDiagCodeSearch frmSearch = new FormDiagCodeSearch();
			frmSearch.StartPosition = FormStartPosition.CenterParent;
			frmSearch.ShowDialog(this.ParentForm);
			// An ID above 0 means the user picked a code. Closing the dialog without a pick leaves
			// the box and version unchanged.
			if (frmSearch.xDiagnosisID > 0)
			{
				this.txtText.Text = frmSearch.DiagCode ; 
				this.xDiagnosisVersionID = 1;
			}
		}

		private void btnSearchICD10_Click(object sender, EventArgs e)
		{
			
			XmlDocument xDoc = new XmlDocument();
			// With no resolver, external DTDs or entities named in the file are not fetched while
			// it loads.
			xDoc.XmlResolver = null;
			// The file is read from the application's startup folder on every click. If it is
			// missing, Load throws out of this handler.
			xDoc.Load(Application.StartupPath + "\\icd10Tabular.xml");
			FormSearchICD10Diagnosis frmSearch = new FormSearchICD10Diagnosis();
			// The pick arrives through this event while the modal dialog is open, not through a
			// value returned by ShowDialog.
			frmSearch.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis);
			// The current ICD-10 text is passed in, so the dialog has the code already in the box.
			frmSearch.Initialize(xDoc, this.txtText10.Text, false);
			frmSearch.StartPosition = FormStartPosition.CenterParent;
			frmSearch.Visible = false;
			frmSearch.ShowDialog(this.ParentForm);
		}
		private void OnSetDiagnosis(object sender, DiagnosisICD10EventArgs e)
		{
			this.txtText10.Text = e.Code;
			// 2 marks the box as holding an ICD-10 code for GetResult.
			this.xDiagnosisVersionID10 = 2;
		}


	}
}
