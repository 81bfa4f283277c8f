/*
 * Lets the user tick which diagnosis types a report covers, turns the ticks into a Parameter
 * element, and reads them back from one. The Types table drives all of it, one check box per row.
 * A row's first column is the attribute name, and its second is both the caption and the text
 * value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// The diagnosis types a diagnosis report lists (its "Diagnosis Type" parameter): one check box
	/// each, given as isAdmission, isPrimary, isInterim, isHistorical, isDischarge, isMedicare
	/// (1 or 0) with the ticked names as textvalue. All are ticked to begin with.
	/// </summary>
	public class CtrlDiagnosisTypeMultiSelect : CustomUserControl, iReportParm
	{
		/// <summary>
		/// Adding a row adds a check box, an attribute and a text value with no other change. Boxes
		/// step 110 px across, so the sixth starts at x 558.
		/// </summary>
		private static readonly string[,] Types = {
			{ "isAdmission", "Admission" }, { "isPrimary", "Primary" }, { "isInterim", "Interim" },
			{ "isHistorical", "Historical" }, { "isDischarge", "Discharge" }, { "isMedicare", "Medicare" } };

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox[] chkType;
		private int Required;

		public CtrlDiagnosisTypeMultiSelect()
		{
			InitializeComponent();
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;
			// A missing or non-numeric required attribute leaves Required at 0, so IsValid accepts
			// no ticks at all.
			try
				{ Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value); }
				catch {}
		}

		public string IsValid()
		{
			if (Required == 1 && Array.TrueForAll(chkType, c => !c.Checked))
				return groupBox1.Text + ": At least one Diagnosis Type is required";
			return "";
		}

		public string GetResult()
		{
			// Example: with only Admission and Primary ticked, the result is <Parameter name="…"
			// isAdmission="1" isPrimary="1" isInterim="0" isHistorical="0" isDischarge="0"
			// isMedicare="0" textvalue="Admission, Primary"/>.
			string Result = "<Parameter name=\"" + System.Security.SecurityElement.Escape(groupBox1.Text) + "\"";
			string TextValue = "";
			for (int i = 0; i < chkType.Length; i++)
			{
				Result += " " + Types[i, 0] + "=\"" + (chkType[i].Checked ? "1" : "0") + "\"";
				if (chkType[i].Checked)
					TextValue += (TextValue.Length > 0 ? ", " : "") + Types[i, 1];
			}
			return Result + " textvalue=\"" + TextValue + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument XmlDoc = new XmlDocument();
				// Wraps the fragment in a root so it parses, and each box reads its attribute from
				// the first Parameter. A missing attribute throws and the error is swallowed,
				// leaving that box and the ones after it unchanged.
				XmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				for (int i = 0; i < chkType.Length; i++)
					chkType[i].Checked = XmlDoc.SelectSingleNode("Parameters/Parameter/@" + Types[i, 0]).Value == "1";
			}
			catch { }
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkType = new System.Windows.Forms.CheckBox[Types.GetLength(0)];
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			for (int i = 0; i < chkType.Length; i++)
			{
				this.chkType[i] = new System.Windows.Forms.CheckBox();
				this.chkType[i].Name = "chk" + Types[i, 1];
				this.chkType[i].Text = Types[i, 1];
				this.chkType[i].AccessibleName = Types[i, 1];
				this.chkType[i].Checked = true;
				this.chkType[i].Location = new System.Drawing.Point(8 + i * 110, 20);
				this.chkType[i].Size = new System.Drawing.Size(104, 24);
				this.groupBox1.Controls.Add(this.chkType[i]);
			}
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 52);
			this.groupBox1.TabStop = false;
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlDiagnosisTypeMultiSelect";
			this.Size = new System.Drawing.Size(778, 56);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
