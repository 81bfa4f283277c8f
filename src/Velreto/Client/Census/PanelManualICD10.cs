/*
 * Takes a diagnosis code typed by hand, looks it up in the ICD-10 XML list passed to Initialize,
 * and raises mSetDiagnosis with the code, description and node path, then mClose. Initialize must
 * run first; with a null list, every code is treated as unlisted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Manual page of FormSearchICD10Diagnosis: the user types a code (and, when the code is not in
	/// the tabular list, its description). Accept raises mSetDiagnosis and then mClose, as the
	/// tabular page does.
	/// </summary>
	public class PanelManualICD10 : CustomUserControl, iSearch
	{
		private XmlDocument xdICD10;
		private Label lblCode;
		private Label lblDescription;
		private TextBox txtCode;
		private TextBox txtDescription;
		private Button btnAccept;
		private Button btnClose;

		public event DiagnosisICD10EventHandler mSetDiagnosis;
		public delegate void mCloseEventHandler(object sender, EventArgs e);
		public event mCloseEventHandler mClose;

		public PanelManualICD10()
		{
			InitializeComponent();
		}

		public bool Initialize(XmlDocument xd, string code)
		{
			xdICD10 = xd;
			txtCode.Text = code;
			txtDescription.Text = "";
			return true;
		}

		/// <summary>
		/// A code found in the tabular list takes the list's description and node path; any other
		/// code is handed on with the description typed.
		/// </summary>
		private void btnAccept_Click(object sender, EventArgs e)
		{
			// Trimming and upper-casing let " a00.1 " match a list entry named "A00.1".
			string code = txtCode.Text.Trim().ToUpper();
			if (code.Length == 0)
			{
				MessageBox.Show("Code is required.");
				return;
			}
			string description = txtDescription.Text.Trim();
			string xPath = "";
			// Single quotes are removed before the code goes into the XPath literal, so "A0'1" is
			// looked up as "A01".
			XmlNode xn = xdICD10 == null ? null : xdICD10.SelectSingleNode("//diag[name/text()='" + code.Replace("'", "") + "']");
			if (xn != null)
			{
				XmlNode xnDesc = xn.SelectSingleNode("./desc");
				// A typed description takes priority; the list's description only fills an empty
				// box.
				if (xnDesc != null && description.Length == 0) { description = xnDesc.InnerText; }
				xPath = "//diag[name/text()='" + code + "']";
			}
			if (description.Length == 0)
			{
				MessageBox.Show("Description is required for a code that is not in the list.");
				return;
			}
			// Listeners receive the diagnosis before mClose fires, so they have it before the page
			// closes.
			if (mSetDiagnosis != null) { mSetDiagnosis(this, new DiagnosisICD10EventArgs(code, description, xPath)); }
			if (mClose != null) { mClose(this, new EventArgs()); }
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			if (mClose != null) { mClose(this, e); }
		}

		private void InitializeComponent()
		{
			this.lblCode = new Label();
			this.lblDescription = new Label();
			this.txtCode = new TextBox();
			this.txtDescription = new TextBox();
			this.btnAccept = new Button();
			this.btnClose = new Button();
			this.SuspendLayout();
			this.lblCode.Location = new Point(16, 20);
			this.lblCode.Size = new Size(90, 20);
			this.lblCode.Text = "Code";
			this.txtCode.Location = new Point(110, 18);
			this.txtCode.Size = new Size(120, 20);
			this.txtCode.Name = "txtCode";
			this.lblDescription.Location = new Point(16, 50);
			this.lblDescription.Size = new Size(90, 20);
			this.lblDescription.Text = "Description";
			this.txtDescription.Location = new Point(110, 48);
			this.txtDescription.Size = new Size(500, 20);
			this.txtDescription.Name = "txtDescription";
			this.btnAccept.Location = new Point(110, 84);
			this.btnAccept.Size = new Size(80, 26);
			this.btnAccept.Text = "Accept";
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
			this.btnClose.Location = new Point(200, 84);
			this.btnClose.Size = new Size(80, 26);
			this.btnClose.Text = "Close";
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.btnClose);
			this.Name = "PanelManualICD10";
			this.Size = new Size(966, 536);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
