/*
 * Lets the user tick ICD-9, ICD-10 or both for a report, turns the ticks into a Parameter element
 * and back, and demands at least one tick when the definition marks it required.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Which code sets a diagnosis report shows (its "Diagnosis Version" parameter): ICD-9 and
	/// ICD-10 check boxes, given as ICD-9 and ICD-10 attributes (1 or 0). ICD-10 is ticked to begin with.
	/// </summary>
	public class CtrlDiagnosisVersion : CustomUserControl, iReportParm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkICD9;
		private System.Windows.Forms.CheckBox chkICD10;
		private int Required;

		public CtrlDiagnosisVersion()
		{
			InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;
			// A missing or non-numeric required attribute leaves Required at 0, so no tick is
			// demanded.
			try
				{ Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value); }
				catch {}
		}

		public string IsValid()
		{
			if (Required == 1 && !chkICD9.Checked && !chkICD10.Checked)
				return groupBox1.Text + ": ICD-9 or ICD-10 is required";
			return "";
		}

		public string GetResult()
		{
			// Both ticked gives "ICD-9, ICD-10". Neither gives an empty text value, which IsValid
			// rejects only when Required is 1.
			string TextValue = chkICD9.Checked && chkICD10.Checked ? "ICD-9, ICD-10" : chkICD9.Checked ? "ICD-9" : chkICD10.Checked ? "ICD-10" : "";
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\" ICD-9=\"" + (chkICD9.Checked ? "1" : "0") + "\" ICD-10=\"" + (chkICD10.Checked ? "1" : "0") + "\" textvalue=\"" + TextValue + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument XmlDoc = new XmlDocument();
				XmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				// ICD-9 is applied first, so if the ICD-10 attribute is missing, the swallowed
				// error leaves ICD-9 updated and ICD-10 as it was.
				chkICD9.Checked = XmlDoc.SelectSingleNode("Parameters/Parameter/@ICD-9").Value == "1";
				chkICD10.Checked = XmlDoc.SelectSingleNode("Parameters/Parameter/@ICD-10").Value == "1";
			}
			catch { }
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkICD9 = new System.Windows.Forms.CheckBox();
			this.chkICD10 = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			this.chkICD9.Location = new System.Drawing.Point(8, 20);
			this.chkICD9.Name = "chkICD9";
			this.chkICD9.Size = new System.Drawing.Size(80, 24);
			this.chkICD9.Text = "ICD-9";
			this.chkICD10.Checked = true;
			this.chkICD10.Location = new System.Drawing.Point(96, 20);
			this.chkICD10.Name = "chkICD10";
			this.chkICD10.Size = new System.Drawing.Size(80, 24);
			this.chkICD10.Text = "ICD-10";
			this.groupBox1.Controls.Add(this.chkICD9);
			this.groupBox1.Controls.Add(this.chkICD10);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 52);
			this.groupBox1.TabStop = false;
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlDiagnosisVersion";
			this.Size = new System.Drawing.Size(778, 56);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
