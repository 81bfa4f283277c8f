/*
 * Holds one free text criterion. Initialize reads the caption, the required flag and a default
 * from the definition, and IsValid checks the required flag. GetResult and SetResult carry the
 * text to and from a Parameter element's value attribute.
 */
using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// A free text criterion. The definition gives its name, whether it is required and a default;
	/// the result is the text as the value attribute.
	/// </summary>
	public class CtrlTextbox : CustomUserControl, iReportParm
	{
		private GroupBox groupBox1;
		private TextBox txtValue;
		private int Required;

		public CtrlTextbox()
		{
			this.groupBox1 = new GroupBox();
			this.txtValue = new TextBox();
			this.groupBox1.Location = new Point(8, 0);
			this.groupBox1.Size = new Size(768, 48);
			this.txtValue.Location = new Point(8, 18);
			this.txtValue.Size = new Size(216, 20);
			this.groupBox1.Controls.Add(this.txtValue);
			this.Controls.Add(this.groupBox1);
			this.Size = new Size(778, 48);
		}

		public void Initialize(XmlNode Node)
		{
			groupBox1.Text = Node.SelectSingleNode("@name").Value;
			// required and default are optional: a missing attribute, or a required that is not a
			// number, throws here and is swallowed, leaving Required at 0 and the box empty.
			try
			{
				Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch
			{
			}
			try
			{
				txtValue.Text = Node.SelectSingleNode("@default").Value;
			}
			catch
			{
			}
		}

		public string IsValid()
		{
			// Whitespace alone counts as empty; the empty string means valid.
			if (Required == 1 && txtValue.Text.Trim().Length == 0)
				return groupBox1.Text + " required";
			return "";
		}

		public string GetResult()
		{
			// Escaping lets quotes, ampersands and angle brackets in the text survive, and LoadXml
			// in SetResult turns them back.
			return "<Parameter name=\"" + SecurityElement.Escape(groupBox1.Text) + "\" value=\"" + SecurityElement.Escape(txtValue.Text) + "\"/>";
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml("<Parameters>" + Node + "</Parameters>");
				txtValue.Text = xmlDoc.SelectSingleNode("Parameters/Parameter/@value").Value;
			}
			catch
			{
			}
		}
	}
}
