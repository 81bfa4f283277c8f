using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.Report
{
	/// <summary>
	/// A line of text in the criteria list (the definition's text attribute, or its name). It
	/// gives no parameter and is always valid.
	/// </summary>
	public class CtrlLabel : CustomUserControl, iReportParm
	{
		private Label lblText;

		public CtrlLabel()
		{
			this.lblText = new Label();
			this.lblText.Location = new Point(8, 4);
			this.lblText.Size = new Size(760, 20);
			this.Controls.Add(this.lblText);
			this.Size = new Size(778, 26);
		}

		public void Initialize(XmlNode Node)
		{
			XmlNode text = Node.SelectSingleNode("@text");
			lblText.Text = (text != null) ? text.Value : Node.SelectSingleNode("@name").Value;
		}

		public string IsValid()
		{
			return "";
		}

		public string GetResult()
		{
			return "";
		}

		public void SetResult(string Node)
		{
		}
	}
}
